using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// The version history window, an MDI child opened from the menu and after an upgrade
    /// (MainForm.MainFormLoad). Its caption is the menu item's text, which
    /// MainForm.ActivateExistingChild matches against.
    /// </summary>
    public class HistoryForm : LocalForm
    {

        public HistoryForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "HistoryForm";
            RightToLeft = RightToLeft.Yes;
            Text = "تاریخچه مشترکین";
            ResumeLayout(false);
        }
    }
}
