using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Framework
{
    /// <summary>
    /// Changes a user's password (MainForm.passwordMenuClick), shown modally.
    /// </summary>
    public class UserPassForm : LocalForm
    {
        /// <summary>
        /// The user whose password is changed (MainForm passes User.CurrentUser.ID).
        /// </summary>
        private readonly int _userId;
        private Button closeButton;

        public UserPassForm(int userId)
        {
            InitializeComponent();
            _userId = userId;
        }

        private void InitializeComponent()
        {
            closeButton = new Button();
            SuspendLayout();
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new Point(288, 165);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(100, 23);
            closeButton.TabIndex = 0;
            closeButton.Text = "بستن";
            closeButton.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size(400, 200);
            Controls.Add(closeButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserPassForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تغییر گذرواژه";
            ResumeLayout(false);
        }
    }
}
