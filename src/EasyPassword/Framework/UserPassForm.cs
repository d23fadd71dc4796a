/*
 * Changes one user's password in a modal dialog. okButton_Click first runs the validator, which
 * only requires the new password. It then reloads the user with User.Get and checks two things in
 * order: the typed current password against the stored one, and the new password against its
 * repeat. A failed check shows an error, selects the faulty box and keeps the dialog open. On
 * success the user is written back with User.Update, User.CurrentUser is brought into step if it
 * is the same user, and the dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyPassword.Framework
{
    /// <summary>
    /// Changes a user's password (MainForm.passwordMenuClick), shown modally. The current
    /// password must match the stored one, and the new one be typed twice alike; it is saved with
    /// User.Update, which keeps the rest of the user as User.Get read it.
    /// </summary>
    public class UserPassForm : LocalForm
    {
        /// <summary>
        /// The user whose password is changed (MainForm passes User.CurrentUser.ID).
        /// </summary>
        private readonly int _userId;

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private ValidatorExtender validator;
        private Label currentPasswordLabel;
        private TextBox currentPasswordTextBox;
        private Label newPasswordLabel;
        private TextBox newPasswordTextBox;
        private Label repeatPasswordLabel;
        private TextBox repeatPasswordTextBox;

        public UserPassForm(int userId)
        {
            InitializeComponent();
            _userId = userId;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (!validator.Validate())
            {
                return;
            }
            // The user is read fresh from storage rather than taken from User.CurrentUser. The
            // comparison then uses the stored password, and Update writes back the other fields
            // exactly as they were read.
            User user = User.Get(_userId);
            // User.GetQueryFields trims the password when it is saved, so the typed one is
            // compared trimmed, as LoginForm does.
            if (user.Password != currentPasswordTextBox.Text.Trim())
            {
                MessageBoxFa.Show("گذرواژه فعلی نادرست است", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                currentPasswordTextBox.SelectAll();
                currentPasswordTextBox.Focus();
                return;
            }
            // This comparison is exact and untrimmed, so "abc" and "abc " count as different here
            // even though saving would trim both to "abc".
            if (newPasswordTextBox.Text != repeatPasswordTextBox.Text)
            {
                MessageBoxFa.Show("گذرواژه جدید و تکرار آن یکسان نیستند", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                repeatPasswordTextBox.SelectAll();
                repeatPasswordTextBox.Focus();
                return;
            }
            user.Password = newPasswordTextBox.Text;
            User.Update(user);
            // Only the in-memory copy is patched, and it is trimmed to match what saving stores.
            // For example, a new password of "abc " leaves CurrentUser.Password as "abc".
            if (User.CurrentUser.ID == _userId)
            {
                User.CurrentUser.Password = user.Password.Trim();
            }
            MessageBoxFa.Show("گذرواژه تغییر کرد", "تغییر گذرواژه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the validator, so disposing it also releases the validator.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            okButton = new Button();
            cancelButton = new Button();
            validator = new ValidatorExtender(components);
            currentPasswordLabel = new Label();
            currentPasswordTextBox = new TextBox();
            newPasswordLabel = new Label();
            newPasswordTextBox = new TextBox();
            repeatPasswordLabel = new Label();
            repeatPasswordTextBox = new TextBox();
            SuspendLayout();
            // currentPasswordLabel
            currentPasswordLabel.AutoSize = true;
            currentPasswordLabel.Location = new Point(248, 23);
            currentPasswordLabel.Name = "currentPasswordLabel";
            currentPasswordLabel.Size = new Size(75, 13);
            currentPasswordLabel.TabIndex = 0;
            currentPasswordLabel.Text = "گذرواژه فعلی :";
            // currentPasswordTextBox
            currentPasswordTextBox.Location = new Point(12, 20);
            currentPasswordTextBox.MaxLength = 255;
            currentPasswordTextBox.Name = "currentPasswordTextBox";
            currentPasswordTextBox.Size = new Size(230, 21);
            currentPasswordTextBox.TabIndex = 1;
            currentPasswordTextBox.UseSystemPasswordChar = true;
            // newPasswordLabel
            newPasswordLabel.AutoSize = true;
            newPasswordLabel.Location = new Point(248, 50);
            newPasswordLabel.Name = "newPasswordLabel";
            newPasswordLabel.Size = new Size(75, 13);
            newPasswordLabel.TabIndex = 2;
            newPasswordLabel.Text = "گذرواژه جدید :";
            // newPasswordTextBox
            newPasswordTextBox.Location = new Point(12, 47);
            newPasswordTextBox.MaxLength = 255;
            newPasswordTextBox.Name = "newPasswordTextBox";
            validator.SetRequired(newPasswordTextBox, true);
            newPasswordTextBox.Size = new Size(230, 21);
            newPasswordTextBox.TabIndex = 3;
            newPasswordTextBox.UseSystemPasswordChar = true;
            // repeatPasswordLabel
            repeatPasswordLabel.AutoSize = true;
            repeatPasswordLabel.Location = new Point(248, 77);
            repeatPasswordLabel.Name = "repeatPasswordLabel";
            repeatPasswordLabel.Size = new Size(75, 13);
            repeatPasswordLabel.TabIndex = 4;
            repeatPasswordLabel.Text = "تکرار گذرواژه :";
            // repeatPasswordTextBox
            repeatPasswordTextBox.Location = new Point(12, 74);
            repeatPasswordTextBox.MaxLength = 255;
            repeatPasswordTextBox.Name = "repeatPasswordTextBox";
            repeatPasswordTextBox.Size = new Size(230, 21);
            repeatPasswordTextBox.TabIndex = 5;
            repeatPasswordTextBox.UseSystemPasswordChar = true;
            // okButton
            okButton.Location = new Point(86, 110);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 6;
            okButton.Text = "ذخیره";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // cancelButton
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(167, 110);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 7;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // UserPassForm
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(340, 148);
            Controls.Add(currentPasswordLabel);
            Controls.Add(currentPasswordTextBox);
            Controls.Add(newPasswordLabel);
            Controls.Add(newPasswordTextBox);
            Controls.Add(repeatPasswordLabel);
            Controls.Add(repeatPasswordTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserPassForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تغییر گذرواژه";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
