/*
 * Checks the start-up log-in. A name that is blank after trimming is refused before any lookup.
 * Otherwise the whole user list is loaded and the first user whose name matches, ignoring case, is
 * taken. That user's stored password is compared with the trimmed typed one. On a match the user
 * is published as User.CurrentUser and the dialog result is set to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyPassword
{
    /// <summary>
    /// The start-up log-in (Program.Main). The user name and password are checked against the
    /// Users table through User.GetList; the matching user becomes User.CurrentUser and the
    /// window closes with DialogResult.OK. A refused log-in leaves the window open. It runs before
    /// Utils.InitValues, so nothing here reads Utils.DisplayData.
    /// </summary>
    public class LoginForm : LocalForm
    {
        private Label userNameLabel;
        private TextBox userNameTextBox;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private Button okButton;
        private Button cancelButton;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string userName = userNameTextBox.Text.Trim();
            // A name such as "   " trims to "" and is refused here, without loading the user list.
            if (userName == "")
            {
                MessageBoxFa.Show("نام کاربری را وارد کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                userNameTextBox.Focus();
                return;
            }
            // User names compare without regard to case, as the database compares them
            // (User.CheckDuplicate). User.GetQueryFields trims the password when it is saved, so
            // the typed one is trimmed too.
            User user = User.GetList().Find(u => string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase));
            // An unknown name and a wrong password give the same message, so the message does not
            // reveal which of the two failed.
            if (user == null || user.Password != passwordTextBox.Text.Trim())
            {
                MessageBoxFa.Show("نام کاربری یا گذرواژه نادرست است", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                passwordTextBox.SelectAll();
                passwordTextBox.Focus();
                return;
            }
            User.CurrentUser = user;
            // There is no Close call here: setting DialogResult alone ends the dialog. Cancel
            // closes through cancelButton.DialogResult, with no handler of its own.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            userNameLabel = new Label();
            userNameTextBox = new TextBox();
            passwordLabel = new Label();
            passwordTextBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            userNameLabel.AutoSize = true;
            userNameLabel.Location = new Point(258, 23);
            userNameLabel.Name = "userNameLabel";
            userNameLabel.Size = new Size(65, 13);
            userNameLabel.TabIndex = 0;
            userNameLabel.Text = "نام کاربری :";
            userNameTextBox.Location = new Point(12, 20);
            userNameTextBox.Name = "userNameTextBox";
            userNameTextBox.Size = new Size(228, 21);
            userNameTextBox.TabIndex = 1;
            passwordLabel.AutoSize = true;
            passwordLabel.Location = new Point(258, 56);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new Size(52, 13);
            passwordLabel.TabIndex = 2;
            passwordLabel.Text = "گذرواژه :";
            passwordTextBox.Location = new Point(12, 53);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.Size = new Size(228, 21);
            passwordTextBox.TabIndex = 3;
            passwordTextBox.UseSystemPasswordChar = true;
            okButton.Location = new Point(122, 95);
            okButton.Name = "okButton";
            okButton.Size = new Size(100, 25);
            okButton.TabIndex = 4;
            okButton.Text = "ورود";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(228, 95);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(100, 25);
            cancelButton.TabIndex = 5;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(340, 135);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(passwordTextBox);
            Controls.Add(passwordLabel);
            Controls.Add(userNameTextBox);
            Controls.Add(userNameLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginForm";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ورود به نرم افزار";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
