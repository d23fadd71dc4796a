/*
 * Shows a dialog that creates or edits a user and chooses which of the main window's menu items
 * that user will not see. On Load it walks the first open MainForm's menu strip. Each drop-down
 * item with a string Tag goes into the checked list, and its tag goes into tags at the same index.
 * When editing, it then fills the text boxes and ticks the items whose tags are in the stored
 * AccessList. Saving validates, rebuilds AccessList from the ticked indices, and writes the user
 * through User.Insert or User.Update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyPassword.Properties;

namespace EasyPassword.Framework
{
    /// <summary>
    /// Adds or edits a user (UserListForm). The ticked menu items are the ones hidden from the
    /// user: their "menu,item" tags, which MainForm.ApplyMenuPermissions gives the main window's
    /// items, are saved as User.AccessList. UserListForm reloads on DialogResult.OK.
    /// </summary>
    public class UserAddForm : LocalForm
    {
        /// <summary>
        /// 0 adds a user; any other value is the id of the user to edit.
        /// </summary>
        private readonly int _id;
        /// <summary>
        /// The tag of each item of accessListBox, in the same order.
        /// </summary>
        private readonly List<string> tags = new List<string>();

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private ValidatorExtender validator;
        private Label userNameLabel;
        private TextBox userNameTextBox;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private Label firstNameLabel;
        private TextBox firstNameTextBox;
        private Label lastNameLabel;
        private TextBox lastNameTextBox;
        private Label accessLabel;
        private CheckedListBox accessListBox;

        public UserAddForm(int id)
        {
            InitializeComponent();
            _id = id;
        }

        private void UserAddForm_Load(object sender, EventArgs e)
        {
            // The items of the main window's menus, as the main window has tagged them.
            foreach (Form form in Application.OpenForms)
            {
                // Only a MainForm that has a menu strip is read, and the break after it stops at
                // the first one found.
                if (!(form is MainForm) || form.MainMenuStrip == null)
                    continue;
                foreach (ToolStripItem menu in form.MainMenuStrip.Items)
                {
                    if (!(menu is ToolStripMenuItem))
                        continue;
                    // Only the direct drop-down items of each top menu are read; items without a
                    // string Tag are not offered.
                    foreach (ToolStripItem item in ((ToolStripMenuItem)menu).DropDownItems)
                    {
                        if (item.Tag is string)
                        {
                            tags.Add((string)item.Tag);
                            // Each entry shows the top menu's text and the item's text, joined by
                            // a dash.
                            accessListBox.Items.Add(menu.Text + " - " + item.Text);
                        }
                    }
                }
                break;
            }
            if (_id != 0)
            {
                User user = User.Get(_id);
                userNameTextBox.Text = user.UserName;
                passwordTextBox.Text = user.Password;
                firstNameTextBox.Text = user.FirstName;
                lastNameTextBox.Text = user.LastName;
                // This must follow the menu walk, since tags and the list's items have to exist
                // before any box is ticked.
                for (int i = 0; i < tags.Count; i++)
                    accessListBox.SetItemChecked(i, user.AccessList.Contains(tags[i]));
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (!validator.Validate())
            {
                return;
            }

            // The user name is saved trimmed; the password and names are saved as typed.
            User user = new User(_id, userNameTextBox.Text.Trim())
            {
                Password = passwordTextBox.Text,
                FirstName = firstNameTextBox.Text,
                LastName = lastNameTextBox.Text,
                AccessList = new List<string>()
            };
            // AccessList is built fresh from the ticked boxes, so a stored tag that no current
            // menu item carries is not kept after a save.
            foreach (int i in accessListBox.CheckedIndices)
                user.AccessList.Add(tags[i]);
            if (_id == 0)
            {
                User.Insert(user);
            }
            else
            {
                User.Update(user);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // Only the user-name box is judged here; for the password box, also marked required,
            // PerformDefault is left untouched.
            if (e.Control.Name != "userNameTextBox")
            {
                return;
            }
            e.PerformDefault = false;
            if (userNameTextBox.Text.Trim() == "")
            {
                // The messages use the label's own text, so they follow whatever the label shows.
                e.ErrorString = Resources.PleaseEnter + userNameLabel.Text;
                e.ValidateOK = false;
                return;
            }
            // The edited user is left out of the check by its id.
            if (User.CheckDuplicate(_id, userNameTextBox.Text))
            {
                e.ErrorString = userNameLabel.Text + Resources.AlreadyExists;
                e.ValidateOK = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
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
            userNameLabel = new Label();
            userNameTextBox = new TextBox();
            passwordLabel = new Label();
            passwordTextBox = new TextBox();
            firstNameLabel = new Label();
            firstNameTextBox = new TextBox();
            lastNameLabel = new Label();
            lastNameTextBox = new TextBox();
            accessLabel = new Label();
            accessListBox = new CheckedListBox();
            SuspendLayout();
            // userNameLabel
            userNameLabel.AutoSize = true;
            userNameLabel.Location = new Point(318, 23);
            userNameLabel.Name = "userNameLabel";
            userNameLabel.Size = new Size(60, 13);
            userNameLabel.TabIndex = 0;
            userNameLabel.Text = "نام کاربری";
            // userNameTextBox
            userNameTextBox.Location = new Point(12, 20);
            userNameTextBox.MaxLength = 255;
            userNameTextBox.Name = "userNameTextBox";
            validator.SetRequired(userNameTextBox, true);
            userNameTextBox.Size = new Size(300, 21);
            userNameTextBox.TabIndex = 1;
            // passwordLabel
            passwordLabel.AutoSize = true;
            passwordLabel.Location = new Point(318, 50);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new Size(45, 13);
            passwordLabel.TabIndex = 2;
            passwordLabel.Text = "گذرواژه";
            // passwordTextBox
            passwordTextBox.Location = new Point(12, 47);
            passwordTextBox.MaxLength = 255;
            passwordTextBox.Name = "passwordTextBox";
            validator.SetRequired(passwordTextBox, true);
            passwordTextBox.Size = new Size(300, 21);
            passwordTextBox.TabIndex = 3;
            passwordTextBox.UseSystemPasswordChar = true;
            // firstNameLabel
            firstNameLabel.AutoSize = true;
            firstNameLabel.Location = new Point(318, 77);
            firstNameLabel.Name = "firstNameLabel";
            firstNameLabel.Size = new Size(20, 13);
            firstNameLabel.TabIndex = 4;
            firstNameLabel.Text = "نام";
            // firstNameTextBox
            firstNameTextBox.Location = new Point(12, 74);
            firstNameTextBox.MaxLength = 255;
            firstNameTextBox.Name = "firstNameTextBox";
            firstNameTextBox.Size = new Size(300, 21);
            firstNameTextBox.TabIndex = 5;
            // lastNameLabel
            lastNameLabel.AutoSize = true;
            lastNameLabel.Location = new Point(318, 104);
            lastNameLabel.Name = "lastNameLabel";
            lastNameLabel.Size = new Size(70, 13);
            lastNameLabel.TabIndex = 6;
            lastNameLabel.Text = "نام خانوادگی";
            // lastNameTextBox
            lastNameTextBox.Location = new Point(12, 101);
            lastNameTextBox.MaxLength = 255;
            lastNameTextBox.Name = "lastNameTextBox";
            lastNameTextBox.Size = new Size(300, 21);
            lastNameTextBox.TabIndex = 7;
            // accessLabel
            accessLabel.AutoSize = true;
            accessLabel.Location = new Point(318, 131);
            accessLabel.Name = "accessLabel";
            accessLabel.Size = new Size(75, 13);
            accessLabel.TabIndex = 8;
            accessLabel.Text = "منوهای پنهان";
            // accessListBox
            accessListBox.CheckOnClick = true;
            accessListBox.FormattingEnabled = true;
            accessListBox.Location = new Point(12, 128);
            accessListBox.Name = "accessListBox";
            accessListBox.Size = new Size(300, 184);
            accessListBox.TabIndex = 9;
            // okButton
            okButton.Location = new Point(156, 325);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 10;
            okButton.Text = "ذخیره";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // cancelButton
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(237, 325);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 11;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // validator
            validator.ValidatePro += validator_ValidatePro;
            // UserAddForm
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(400, 360);
            Controls.Add(userNameLabel);
            Controls.Add(userNameTextBox);
            Controls.Add(passwordLabel);
            Controls.Add(passwordTextBox);
            Controls.Add(firstNameLabel);
            Controls.Add(firstNameTextBox);
            Controls.Add(lastNameLabel);
            Controls.Add(lastNameTextBox);
            Controls.Add(accessLabel);
            Controls.Add(accessListBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserAddForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "کاربر";
            Load += UserAddForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
