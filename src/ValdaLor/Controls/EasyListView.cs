using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Controls
{
    public class EasyListView : ObjectListView
    {
        /// <summary>
        /// Puts the current currency (CurrencyLabel.Currency) in place of "تومان" in the column
        /// headers.
        /// </summary>
        public void UpdateCurrency()
        {
            ListView lv = this;
            Utils.EditListViewCurrency(ref lv);
        }
    }
}
