using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// The version history window, an MDI child opened from the menu and after an upgrade
    /// (MainForm.MainFormLoad): shows Spec.GetHistory(). Its caption is the menu item's text,
    /// which MainForm.ActivateExistingChild matches against.
    /// </summary>
    public class HistoryForm : LocalForm
    {
        private RichTextBox historyTextBox;

        public HistoryForm()
        {
            InitializeComponent();
            historyTextBox.Text = Spec.GetHistory();
        }

        private void InitializeComponent()
        {
            historyTextBox = new RichTextBox();
            SuspendLayout();
            historyTextBox.BackColor = SystemColors.Window;
            historyTextBox.Dock = DockStyle.Fill;
            historyTextBox.Name = "historyTextBox";
            historyTextBox.ReadOnly = true;
            historyTextBox.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Controls.Add(historyTextBox);
            Name = "HistoryForm";
            RightToLeft = RightToLeft.Yes;
            Text = "تاریخچه مشترکین";
            ResumeLayout(false);
        }
    }
}
