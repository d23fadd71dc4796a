using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Report
{
    /// <summary>
    /// The users' entries report (administrator only), an MDI child.
    /// </summary>
    public class UserLogReportForm : LocalForm
    {

        public UserLogReportForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "UserLogReportForm";
            RightToLeft = RightToLeft.Yes;
            Text = "گزارش ثبت های کاربران";
            ResumeLayout(false);
        }
    }
}
