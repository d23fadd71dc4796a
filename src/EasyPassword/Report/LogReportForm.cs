using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Report
{
    /// <summary>
    /// The deleted-items report (administrator only), an MDI child.
    /// </summary>
    public class LogReportForm : LocalForm
    {

        public LogReportForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "LogReportForm";
            RightToLeft = RightToLeft.Yes;
            Text = "گزارش موارد حذف شده";
            ResumeLayout(false);
        }
    }
}
