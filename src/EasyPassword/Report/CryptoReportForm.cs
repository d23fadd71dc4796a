using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Report
{
    /// <summary>
    /// The crypto record report (MainForm.cryptoReportMenuClick), an MDI child.
    /// </summary>
    public class CryptoReportForm : LocalForm
    {

        public CryptoReportForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "CryptoReportForm";
            RightToLeft = RightToLeft.Yes;
            Text = "گزارش رمزهای رمزنگاری";
            ResumeLayout(false);
        }
    }
}
