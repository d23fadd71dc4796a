/*
 * A modal dialog that creates a phone-book entry when _id is 0 and edits one otherwise. On load it
 * fills the group combo from Tell.GetGroups. For an edit, it then copies the stored entry into the
 * fields. On OK the validator runs, with validator_ValidatePro replacing the name check: the name
 * must not be blank and must not belong to another entry. A new Tell is then built from the fields
 * and inserted or updated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyPassword.Properties;

namespace EasyPassword.Tools
{
    /// <summary>
    /// Adds or edits an entry of the phone and address book. TellListForm reloads on
    /// DialogResult.OK; closing the window returns Cancel. The group is free text; the combo
    /// offers the groups of Tell.GetGroups, which the list window filters by.
    /// </summary>
    public class TellAddForm : LocalForm
    {
        /// <summary>
        /// 0 adds an entry; any other value is the id of the entry to edit.
        /// </summary>
        private readonly int _id;

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private ValidatorExtender validator;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label groupLabel;
        private EasyCompletionComboBox groupComboBox;
        private Label phoneLabel;
        private TextBox phoneTextBox;
        private Label mobileLabel;
        private TextBox mobileTextBox;
        private Label faxLabel;
        private TextBox faxTextBox;
        private Label descLabel;
        private TextBox descTextBox;

        public TellAddForm(int id)
        {
            InitializeComponent();
            _id = id;
        }

        private void TellAddForm_Load(object sender, EventArgs e)
        {
            // The groups are added before the entry's own group is set as the combo's text.
            foreach (string group in Tell.GetGroups())
                groupComboBox.Items.Add(group);
            if (_id != 0)
            {
                Tell item = Tell.Get(_id);
                nameTextBox.Text = item.Name;
                groupComboBox.Text = item.Group;
                phoneTextBox.Text = item.Phone;
                mobileTextBox.Text = item.Mobile;
                faxTextBox.Text = item.Fax;
                descTextBox.Text = item.Desc;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (!validator.Validate())
            {
                return;
            }

            // Tell.DefineFields trims every field, so none may be null; a text box gives "".
            Tell item = new Tell(_id, nameTextBox.Text)
            {
                Group = groupComboBox.Text,
                Phone = phoneTextBox.Text,
                Mobile = mobileTextBox.Text,
                Fax = faxTextBox.Text,
                Desc = descTextBox.Text
            };
            if (_id == 0)
            {
                Tell.Insert(item);
            }
            else
            {
                Tell.Update(item);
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
            // Other controls keep the validator's default check; only the name gets the rules
            // below.
            if (e.Control.Name != "nameTextBox")
            {
                return;
            }
            // Turning off the default check makes this handler the only check on the name.
            e.PerformDefault = false;
            // Only spaces, such as "   ", counts as blank after Trim.
            if (nameTextBox.Text.Trim() == "")
            {
                e.ErrorString = Resources.PleaseEnter + Resources.Name;
                e.ValidateOK = false;
                return;
            }
            // The edited entry is left out of the check by its id.
            if (Tell.CheckDuplicate(_id, nameTextBox.Text))
            {
                e.ErrorString = Resources.Name + Resources.AlreadyExists;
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

        /// <summary>
        /// Only the name is marked required, and the ValidatePro handler is attached near the end.
        /// The phone, mobile and fax boxes are set left-to-right inside the right-to-left form.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            okButton = new Button();
            cancelButton = new Button();
            validator = new ValidatorExtender(components);
            nameLabel = new Label();
            nameTextBox = new TextBox();
            groupLabel = new Label();
            groupComboBox = new EasyCompletionComboBox();
            phoneLabel = new Label();
            phoneTextBox = new TextBox();
            mobileLabel = new Label();
            mobileTextBox = new TextBox();
            faxLabel = new Label();
            faxTextBox = new TextBox();
            descLabel = new Label();
            descTextBox = new TextBox();
            SuspendLayout();
            // nameLabel
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(318, 23);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new Size(24, 13);
            nameLabel.TabIndex = 0;
            nameLabel.Text = "نام :";
            // nameTextBox
            nameTextBox.Location = new Point(12, 20);
            nameTextBox.MaxLength = 255;
            nameTextBox.Name = "nameTextBox";
            validator.SetRequired(nameTextBox, true);
            nameTextBox.Size = new Size(300, 21);
            nameTextBox.TabIndex = 1;
            // groupLabel
            groupLabel.AutoSize = true;
            groupLabel.Location = new Point(318, 50);
            groupLabel.Name = "groupLabel";
            groupLabel.Size = new Size(30, 13);
            groupLabel.TabIndex = 2;
            groupLabel.Text = "گروه :";
            // groupComboBox
            groupComboBox.HighlightMatches = false;
            groupComboBox.IntegralHeight = false;
            groupComboBox.Location = new Point(12, 47);
            groupComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            groupComboBox.Name = "groupComboBox";
            groupComboBox.Size = new Size(300, 21);
            groupComboBox.TabIndex = 3;
            // phoneLabel
            phoneLabel.AutoSize = true;
            phoneLabel.Location = new Point(318, 77);
            phoneLabel.Name = "phoneLabel";
            phoneLabel.Size = new Size(30, 13);
            phoneLabel.TabIndex = 4;
            phoneLabel.Text = "تلفن :";
            // phoneTextBox
            phoneTextBox.Location = new Point(12, 74);
            phoneTextBox.MaxLength = 255;
            phoneTextBox.Name = "phoneTextBox";
            phoneTextBox.RightToLeft = RightToLeft.No;
            phoneTextBox.Size = new Size(300, 21);
            phoneTextBox.TabIndex = 5;
            // mobileLabel
            mobileLabel.AutoSize = true;
            mobileLabel.Location = new Point(318, 104);
            mobileLabel.Name = "mobileLabel";
            mobileLabel.Size = new Size(40, 13);
            mobileLabel.TabIndex = 6;
            mobileLabel.Text = "همراه :";
            // mobileTextBox
            mobileTextBox.Location = new Point(12, 101);
            mobileTextBox.MaxLength = 255;
            mobileTextBox.Name = "mobileTextBox";
            mobileTextBox.RightToLeft = RightToLeft.No;
            mobileTextBox.Size = new Size(300, 21);
            mobileTextBox.TabIndex = 7;
            // faxLabel
            faxLabel.AutoSize = true;
            faxLabel.Location = new Point(318, 131);
            faxLabel.Name = "faxLabel";
            faxLabel.Size = new Size(30, 13);
            faxLabel.TabIndex = 8;
            faxLabel.Text = "نمابر :";
            // faxTextBox
            faxTextBox.Location = new Point(12, 128);
            faxTextBox.MaxLength = 255;
            faxTextBox.Name = "faxTextBox";
            faxTextBox.RightToLeft = RightToLeft.No;
            faxTextBox.Size = new Size(300, 21);
            faxTextBox.TabIndex = 9;
            // descLabel
            descLabel.AutoSize = true;
            descLabel.Location = new Point(318, 158);
            descLabel.Name = "descLabel";
            descLabel.Size = new Size(50, 13);
            descLabel.TabIndex = 10;
            descLabel.Text = "نشانی و توضیحات :";
            // descTextBox
            descTextBox.Location = new Point(12, 155);
            descTextBox.MaxLength = 255;
            descTextBox.Multiline = true;
            descTextBox.Name = "descTextBox";
            descTextBox.Size = new Size(300, 60);
            descTextBox.TabIndex = 11;
            // okButton
            okButton.Location = new Point(156, 228);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 12;
            okButton.Text = "ذخیره";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // cancelButton
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(237, 228);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 13;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // validator
            validator.ValidatePro += validator_ValidatePro;
            // TellAddForm
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(420, 265);
            Controls.Add(nameLabel);
            Controls.Add(nameTextBox);
            Controls.Add(groupLabel);
            Controls.Add(groupComboBox);
            Controls.Add(phoneLabel);
            Controls.Add(phoneTextBox);
            Controls.Add(mobileLabel);
            Controls.Add(mobileTextBox);
            Controls.Add(faxLabel);
            Controls.Add(faxTextBox);
            Controls.Add(descLabel);
            Controls.Add(descTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TellAddForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تلفن و نشانی";
            Load += TellAddForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
