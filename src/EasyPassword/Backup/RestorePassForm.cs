using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyPassword.Backup
{
    /// <summary>
    /// Asks for the admin password of a backup before RestoreForm restores it. OK closes the window
    /// with DialogResult.OK only when the typed password is the backup's UserPassword, or its
    /// UserPassword2 where that is set; a wrong one is refused with a message and the window stays.
    /// RestoreForm goes on only on DialogResult.OK; closing the window returns Cancel.
    /// </summary>
    public class RestorePassForm : LocalForm
    {
        /// <summary>
        /// The backup's stored admin password values (Users.UserPassword and UserPassword2), read by RestoreForm.
        /// </summary>
        private readonly string _adminPass1;
        private readonly string _adminPass2;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private Button okButton;
        private Button cancelButton;

        public RestorePassForm(string adminPass1, string adminPass2)
        {
            InitializeComponent();
            _adminPass1 = adminPass1;
            _adminPass2 = adminPass2;
        }

        /// <summary>
        /// The password is trimmed as User.GetQueryFields trims it when it is saved.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            string password = passwordTextBox.Text.Trim();
            if (password == _adminPass1 || (_adminPass2 != "" && password == _adminPass2))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBoxFa.Show("گذرواژه مدیر فایل پشتیبان نادرست است", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            passwordTextBox.SelectAll();
            passwordTextBox.Focus();
        }

        private void InitializeComponent()
        {
            passwordLabel = new Label();
            passwordTextBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            passwordLabel.Location = new Point(12, 9);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new Size(316, 15);
            passwordLabel.TabIndex = 0;
            passwordLabel.Text = "گذرواژه مدیر در فایل پشتیبان را وارد کنید :";
            passwordTextBox.Location = new Point(12, 30);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.Size = new Size(316, 21);
            passwordTextBox.TabIndex = 1;
            passwordTextBox.UseSystemPasswordChar = true;
            okButton.Location = new Point(122, 66);
            okButton.Name = "okButton";
            okButton.Size = new Size(100, 25);
            okButton.TabIndex = 2;
            okButton.Text = "تایید";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(228, 66);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(100, 25);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(340, 105);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(passwordTextBox);
            Controls.Add(passwordLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RestorePassForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "گذرواژه فایل پشتیبان";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
