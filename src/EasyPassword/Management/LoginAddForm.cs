/*
 * Creates or edits one site login. Load fills the group combo box from the login-type groups and,
 * when editing, copies the stored login into the fields. On OK the validator checks the required
 * fields, and validator_ValidatePro adds checks on the name and the group. A Login is then built
 * from the fields and either inserted or updated under _id. The groups list is shared by Load, the
 * add-group button and OK. Its order must match the combo box items, because the selected index is
 * used to pick from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static ValdaLor.Code.Utils;
using ValdaLor.Forms;
using EasyPassword.Framework;
using ValdaLor.Controls;
using EasyPassword.Properties;

namespace EasyPassword.Management
{
    /// <summary>
    /// Adds or edits a site login. The lists reload on DialogResult.OK; closing the window returns
    /// Cancel.
    /// </summary>
    public class LoginAddForm : LocalForm
    {
        /// <summary>
        /// 0 adds a site login; any other value is the id of the login to edit.
        /// </summary>
        private readonly int _id;
        /// <summary>
        /// Kept in the same order as groupComboBox's items. Each reload must be followed by a
        /// rebind, as addGroupButton_Click does, or okButton_Click would pick a group from a list
        /// whose order no longer matches the combo box.
        /// </summary>
        private List<Group> groups;

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private ValidatorExtender validator;
        private GroupBox basicGroupBox;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label groupLabel;
        private EasyCompletionComboBox groupComboBox;
        private Button addGroupButton;
        private Label urlLabel;
        private TextBox urlTextBox;
        private Label usernameLabel;
        private TextBox usernameTextBox;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private Button showPasswordButton;
        private Label emailLabel;
        private TextBox emailTextBox;
        private Label mobileLabel;
        private TextBox mobileTextBox;
        private Label tagLabel;
        private TextBox tagTextBox;
        private Label descLabel;
        private TextBox descTextBox;

        public LoginAddForm(int id)
        {
            InitializeComponent();
            _id = id;
            // As in the other entry forms, the password opens unmasked unless ShowPercent is 2.
            if (DisplayData.ShowPercent != 2)
            {
                // The designer sets PasswordChar to '*'. Setting it to '\0' shows the text in
                // plain form.
                passwordTextBox.PasswordChar = '\0';
            }
        }

        private void LoginAddForm_Load(object sender, EventArgs e)
        {
            groups = Group.GetList((int)InfoTypes.Login);
            UiHelpers.ComboBoxHelper.BindComboBox(groups, ref groupComboBox);
            if (_id != 0)
            {
                var d = Login.Get(_id);
                nameTextBox.Text = d.Name;
                // GetIndexById turns the stored group id into a position in groups. For example,
                // with groups [id 4, id 7] and a login in group 7, the selected index becomes 1.
                groupComboBox.SelectedIndex = UiHelpers.ComboBoxHelper.GetIndexById(d.GroupInfo.ID, groups.ToArray());
                urlTextBox.Text = d.Url;
                usernameTextBox.Text = d.Username;
                passwordTextBox.Text = d.Password;
                emailTextBox.Text = d.Email;
                mobileTextBox.Text = d.Mobile;
                tagTextBox.Text = d.Tag;
                descTextBox.Text = d.Desc;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Once validation passes, the group handler has ensured SelectedIndex is not -1, so
            // the groups lookup below stays in range.
            if (!validator.Validate())
            {
                return;
            }

            // The id given here is -1. The edit branch overwrites it with _id before calling
            // Update. The group is copied as a new Group carrying the selected id and name.
            var data = new Login(-1, nameTextBox.Text)
            {
                GroupInfo = new Group(groups[groupComboBox.SelectedIndex].ID, groups[groupComboBox.SelectedIndex].Name),
                Url = urlTextBox.Text,
                Username = usernameTextBox.Text,
                Password = passwordTextBox.Text,
                Email = emailTextBox.Text,
                Mobile = mobileTextBox.Text,
                Tag = tagTextBox.Text,
                Desc = descTextBox.Text
            };

            if (_id == 0)
            {
                Login.Insert(data);
            }
            else
            {
                data.ID = _id;
                Login.Update(data);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void addGroupButton_Click(object sender, EventArgs e)
        {
            var d = new GroupAddForm(0, (int)InfoTypes.Login);
            if (d.ShowDialog() == DialogResult.OK)
            {
                groups = Group.GetList((int)InfoTypes.Login);
                UiHelpers.ComboBoxHelper.BindComboBox(groups, ref groupComboBox);
                // Rebinding replaces the items, so the selection is set again, this time to the
                // last entry of the reloaded list.
                groupComboBox.SelectedIndex = groupComboBox.Items.Count - 1;
            }
        }

        private void showPasswordButton_Click(object sender, EventArgs e)
        {
            // Switches between masked ('*') and plain ('\0') display. If the form opened unmasked,
            // the first click masks the text.
            passwordTextBox.PasswordChar = passwordTextBox.PasswordChar == '*' ? '\0' : '*';
        }

        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "nameTextBox":
                    // PerformDefault is cleared only for the two controls handled in this switch.
                    // Any other control keeps its default handling.
                    e.PerformDefault = false;
                    if (nameTextBox.Text.Trim() == "")
                    {
                        e.ErrorString = Resources.PleaseEnter + Resources.Name;
                        e.ValidateOK = false;
                        return;
                    }

                    // The name is checked in trimmed form, so " Mail " is looked up as "Mail",
                    // even though okButton_Click stores it untrimmed. _id is passed along with it.
                    if (Login.CheckDuplicate(_id, nameTextBox.Text.Trim()))
                    {
                        e.ErrorString = Resources.Name + Resources.AlreadyExists;
                        e.ValidateOK = false;
                    }

                    break;
                case "groupComboBox":
                    e.PerformDefault = false;
                    if (groupComboBox.Text == "")
                    {
                        e.ErrorString = Resources.PleaseSelect + Resources.Group;
                        e.ValidateOK = false;
                        return;
                    }

                    // If the box holds text but SelectedIndex is -1, the text did not select any
                    // list item. That gets the "select from list" message instead of the "please
                    // select" one.
                    if (groupComboBox.SelectedIndex == -1)
                    {
                        e.ErrorString = Resources.PleaseSelectFormList + Resources.Group;
                        e.ValidateOK = false;
                    }

                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the validator created on it.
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
            basicGroupBox = new GroupBox();
            nameLabel = new Label();
            nameTextBox = new TextBox();
            groupLabel = new Label();
            groupComboBox = new EasyCompletionComboBox();
            addGroupButton = new Button();
            urlLabel = new Label();
            urlTextBox = new TextBox();
            usernameLabel = new Label();
            usernameTextBox = new TextBox();
            passwordLabel = new Label();
            passwordTextBox = new TextBox();
            showPasswordButton = new Button();
            emailLabel = new Label();
            emailTextBox = new TextBox();
            mobileLabel = new Label();
            mobileTextBox = new TextBox();
            tagLabel = new Label();
            tagTextBox = new TextBox();
            descLabel = new Label();
            descTextBox = new TextBox();
            basicGroupBox.SuspendLayout();
            SuspendLayout();
            // okButton
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Location = new Point(476, 270);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "تایید";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // cancelButton
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(557, 270);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // validator
            validator.ValidatePro += validator_ValidatePro;
            // basicGroupBox
            basicGroupBox.Controls.Add(nameLabel);
            basicGroupBox.Controls.Add(nameTextBox);
            basicGroupBox.Controls.Add(groupLabel);
            basicGroupBox.Controls.Add(groupComboBox);
            basicGroupBox.Controls.Add(addGroupButton);
            basicGroupBox.Controls.Add(urlLabel);
            basicGroupBox.Controls.Add(urlTextBox);
            basicGroupBox.Controls.Add(usernameLabel);
            basicGroupBox.Controls.Add(usernameTextBox);
            basicGroupBox.Controls.Add(passwordLabel);
            basicGroupBox.Controls.Add(passwordTextBox);
            basicGroupBox.Controls.Add(showPasswordButton);
            basicGroupBox.Controls.Add(emailLabel);
            basicGroupBox.Controls.Add(emailTextBox);
            basicGroupBox.Controls.Add(mobileLabel);
            basicGroupBox.Controls.Add(mobileTextBox);
            basicGroupBox.Controls.Add(tagLabel);
            basicGroupBox.Controls.Add(tagTextBox);
            basicGroupBox.Controls.Add(descLabel);
            basicGroupBox.Controls.Add(descTextBox);
            basicGroupBox.Location = new Point(12, 5);
            basicGroupBox.Name = "basicGroupBox";
            basicGroupBox.Size = new Size(620, 255);
            basicGroupBox.TabIndex = 0;
            basicGroupBox.TabStop = false;
            // nameLabel
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(510, 34);
            nameLabel.Name = "nameLabel";
            nameLabel.TabIndex = 0;
            nameLabel.Text = "نام";
            // nameTextBox
            nameTextBox.Location = new Point(355, 31);
            nameTextBox.MaxLength = 255;
            nameTextBox.Name = "nameTextBox";
            validator.SetRequired(nameTextBox, true);
            nameTextBox.Size = new Size(150, 21);
            nameTextBox.TabIndex = 1;
            // groupLabel
            groupLabel.AutoSize = true;
            groupLabel.Location = new Point(225, 34);
            groupLabel.Name = "groupLabel";
            groupLabel.TabIndex = 2;
            groupLabel.Text = "گروه";
            // groupComboBox
            groupComboBox.HighlightMatches = false;
            groupComboBox.IntegralHeight = false;
            groupComboBox.Location = new Point(70, 32);
            groupComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            groupComboBox.Name = "groupComboBox";
            validator.SetRequired(groupComboBox, true);
            groupComboBox.Size = new Size(150, 21);
            groupComboBox.TabIndex = 3;
            // addGroupButton
            addGroupButton.Image = Resources.Add_13;
            addGroupButton.Location = new Point(43, 31);
            addGroupButton.Name = "addGroupButton";
            addGroupButton.Size = new Size(21, 21);
            addGroupButton.TabIndex = 4;
            addGroupButton.UseVisualStyleBackColor = true;
            addGroupButton.Click += addGroupButton_Click;
            // urlLabel
            urlLabel.AutoSize = true;
            urlLabel.Location = new Point(510, 61);
            urlLabel.Name = "urlLabel";
            urlLabel.TabIndex = 5;
            urlLabel.Text = "آدرس سایت";
            // urlTextBox
            urlTextBox.Location = new Point(70, 58);
            urlTextBox.MaxLength = 255;
            urlTextBox.Name = "urlTextBox";
            urlTextBox.RightToLeft = RightToLeft.No;
            urlTextBox.Size = new Size(435, 21);
            urlTextBox.TabIndex = 6;
            // usernameLabel
            usernameLabel.AutoSize = true;
            usernameLabel.Location = new Point(510, 88);
            usernameLabel.Name = "usernameLabel";
            usernameLabel.TabIndex = 7;
            usernameLabel.Text = "نام کاربری";
            // usernameTextBox
            usernameTextBox.Location = new Point(355, 85);
            usernameTextBox.MaxLength = 255;
            usernameTextBox.Name = "usernameTextBox";
            usernameTextBox.RightToLeft = RightToLeft.No;
            usernameTextBox.Size = new Size(150, 21);
            usernameTextBox.TabIndex = 8;
            // passwordLabel
            passwordLabel.AutoSize = true;
            passwordLabel.Location = new Point(225, 88);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.TabIndex = 9;
            passwordLabel.Text = "رمز عبور";
            // passwordTextBox
            passwordTextBox.Location = new Point(70, 85);
            passwordTextBox.MaxLength = 255;
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.RightToLeft = RightToLeft.No;
            passwordTextBox.Size = new Size(150, 21);
            passwordTextBox.TabIndex = 10;
            // showPasswordButton
            showPasswordButton.Image = Resources.Pass_13;
            showPasswordButton.Location = new Point(43, 85);
            showPasswordButton.Name = "showPasswordButton";
            showPasswordButton.Size = new Size(21, 21);
            showPasswordButton.TabIndex = 11;
            showPasswordButton.UseVisualStyleBackColor = true;
            showPasswordButton.Click += showPasswordButton_Click;
            // emailLabel
            emailLabel.AutoSize = true;
            emailLabel.Location = new Point(510, 115);
            emailLabel.Name = "emailLabel";
            emailLabel.TabIndex = 12;
            emailLabel.Text = "ایمیل";
            // emailTextBox
            emailTextBox.Location = new Point(355, 112);
            emailTextBox.MaxLength = 255;
            emailTextBox.Name = "emailTextBox";
            emailTextBox.RightToLeft = RightToLeft.No;
            emailTextBox.Size = new Size(150, 21);
            emailTextBox.TabIndex = 13;
            // mobileLabel
            mobileLabel.AutoSize = true;
            mobileLabel.Location = new Point(225, 115);
            mobileLabel.Name = "mobileLabel";
            mobileLabel.TabIndex = 14;
            mobileLabel.Text = "موبایل";
            // mobileTextBox
            mobileTextBox.Location = new Point(70, 112);
            mobileTextBox.MaxLength = 255;
            mobileTextBox.Name = "mobileTextBox";
            mobileTextBox.RightToLeft = RightToLeft.No;
            mobileTextBox.Size = new Size(150, 21);
            mobileTextBox.TabIndex = 15;
            // tagLabel
            tagLabel.AutoSize = true;
            tagLabel.Location = new Point(510, 142);
            tagLabel.Name = "tagLabel";
            tagLabel.TabIndex = 16;
            tagLabel.Text = "برچسب";
            // tagTextBox
            tagTextBox.Location = new Point(70, 139);
            tagTextBox.MaxLength = 255;
            tagTextBox.Name = "tagTextBox";
            tagTextBox.Size = new Size(435, 21);
            tagTextBox.TabIndex = 17;
            // descLabel
            descLabel.AutoSize = true;
            descLabel.Location = new Point(510, 169);
            descLabel.Name = "descLabel";
            descLabel.TabIndex = 18;
            descLabel.Text = "توضیحات";
            // descTextBox
            descTextBox.AcceptsReturn = true;
            descTextBox.Location = new Point(70, 166);
            descTextBox.Multiline = true;
            descTextBox.Name = "descTextBox";
            descTextBox.Size = new Size(435, 75);
            descTextBox.TabIndex = 19;
            // LoginAddForm
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(644, 305);
            Controls.Add(basicGroupBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginAddForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ورود به سایت";
            Load += LoginAddForm_Load;
            basicGroupBox.ResumeLayout(false);
            basicGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
