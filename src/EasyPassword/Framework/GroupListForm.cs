using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Framework
{
    /// <summary>
    /// The group management window (MainForm.groupMenuClick), an MDI child. Its caption is the menu
    /// item's text, which MainForm.ActivateExistingChild matches against.
    /// </summary>
    public class GroupListForm : LocalForm
    {

        public GroupListForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "GroupListForm";
            RightToLeft = RightToLeft.Yes;
            Text = "مدیریت کاربر گروه";
            ResumeLayout(false);
        }
    }
}
