using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// The subscribers' comments window (MainForm.commentMenuClick), an MDI child. Its caption is
    /// the menu item's text, which MainForm.ActivateExistingChild matches against.
    /// </summary>
    public class CommentListForm : LocalForm
    {

        public CommentListForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "CommentListForm";
            RightToLeft = RightToLeft.Yes;
            Text = "اظهارنظر مشترکین";
            ResumeLayout(false);
        }
    }
}
