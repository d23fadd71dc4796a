using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Framework
{
    /// <summary>
    /// The user management window (MainForm.userMenuClick), an MDI child. Its caption is the menu
    /// item's text, which MainForm.ActivateExistingChild matches against.
    /// </summary>
    public class UserListForm : LocalForm
    {

        public UserListForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "UserListForm";
            RightToLeft = RightToLeft.Yes;
            Text = "مدیریت کاربران";
            ResumeLayout(false);
        }
    }
}
