using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Report
{
    /// <summary>
    /// The personal records report (MainForm.personalReportMenuClick), an MDI child.
    /// </summary>
    public class PersonalReportForm : LocalForm
    {

        public PersonalReportForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "PersonalReportForm";
            RightToLeft = RightToLeft.Yes;
            Text = "گزارش اطلاعات شخصی";
            ResumeLayout(false);
        }
    }
}
