using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Tools
{
    /// <summary>
    /// The reminder list, an MDI child. Its caption is the menu item's text, which
    /// MainForm.ActivateExistingChild matches against.
    /// </summary>
    public class ReminderListForm : LocalForm
    {
        /// <summary>
        /// True when MainForm opens it at start-up because reminders are due; false from the menu.
        /// </summary>
        private readonly bool _onlyDue;

        public ReminderListForm(bool onlyDue)
        {
            InitializeComponent();
            _onlyDue = onlyDue;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "ReminderListForm";
            RightToLeft = RightToLeft.Yes;
            Text = "یادآوری امور";
            ResumeLayout(false);
        }
    }
}
