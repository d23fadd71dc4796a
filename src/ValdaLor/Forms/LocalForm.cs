using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Base of the program's windows: a right-to-left Persian form. Only the reading order is
    /// right-to-left: the derived forms place their controls in plain coordinates (captions to
    /// the right of their boxes), so the layout is not mirrored.
    /// </summary>
    public class LocalForm : Form
    {
        public LocalForm()
        {
            RightToLeft = RightToLeft.Yes;
        }
    }
}
