/*
 * Sorts ListView rows by the text of one column, comparing numerically when both texts parse as
 * doubles and as strings otherwise. The sort column and direction are kept in the comparer, and
 * UpdateComparer changes them between sorts.
 */
using System.Collections;
using System.Windows.Forms;

namespace ValdaLor.Code
{
    public class ListViewItemComparer : IComparer
    {
        private int col;
        private bool asc = true;
        public ListViewItemComparer()
        {
            col = 0;
        }
        public ListViewItemComparer(int column)
        {
            asc = true;
            col = column;
        }
        /// <summary>
        /// Calling this again with the current column reverses the direction, while any other
        /// column starts at ascending. For example, with column 2 ascending, UpdateComparer(2)
        /// makes it descending, and UpdateComparer(3) then gives column 3 ascending.
        /// </summary>
        public void UpdateComparer(int column)
        {
            if (col == column)
                asc = !asc;
            else
                asc = true;
            col = column;
        }
        public int Compare(object x, object y)
        {
            // Null items come first when ascending and last when descending.
            if (x == null && y == null)
                return 0;
            if (x == null)
            {
                if (!asc)
                    return 1;
                return -1;
            }
            if (y == null)
            {
                if (!asc)
                    return -1;
                return 1;
            }
            string one = ((ListViewItem)x).SubItems[col].Text;
            string two = ((ListViewItem)y).SubItems[col].Text;
            // A trailing minus is moved to the front so that text such as "5-" parses as -5.
            if ((one.Length > 0) && (one[one.Length - 1] == '-'))
                one = "-" + one.Remove(one.Length - 1);
            if ((two.Length > 0) && (two[two.Length - 1] == '-'))
                two = "-" + two.Remove(two.Length - 1);
            double valOne, valTwo;
            if (double.TryParse(one, out valOne) && double.TryParse(two, out valTwo))
            {
                int retOne = -1;
                if (valOne == valTwo)
                    retOne = 0;
                else if (valOne > valTwo)
                    retOne = 1;
                if (!asc)
                    return retOne * -1;
                else
                    return retOne;
            }
            // This fallback compares the unmodified cell texts, not the rewritten ones.
            int ret = string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            if (!asc)
                return ret * -1;
            else
                return ret;
        }
    }
}
