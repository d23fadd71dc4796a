using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Report
{
    /// <summary>
    /// The phone and address book report, opened from TellListForm as an MDI child.
    /// </summary>
    public class TellReportForm : LocalForm
    {

        public TellReportForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "TellReportForm";
            RightToLeft = RightToLeft.Yes;
            Text = "گزارش تلفن و نشانی";
            ResumeLayout(false);
        }
    }
}
