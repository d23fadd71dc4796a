using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Report
{
    /// <summary>
    /// The bank account report (MainForm.accountReportMenuClick), an MDI child.
    /// </summary>
    public class AccountReportForm : LocalForm
    {

        public AccountReportForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "AccountReportForm";
            RightToLeft = RightToLeft.Yes;
            Text = "گزارش حساب های بانکی";
            ResumeLayout(false);
        }
    }
}
