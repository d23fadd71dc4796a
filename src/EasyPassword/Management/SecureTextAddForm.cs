/*
 * Shows a modal dialog that creates or edits a secure text: name, group, multi-line content, tag
 * and description, all in one group box. The constructor stores the id; Load binds the groups of
 * the Text kind to the combo box and, for a nonzero id, fills the controls from the stored text.
 * OK runs the validator, whose ValidatePro handler checks the name and the group, then builds a
 * SecureText from the controls and inserts or updates it by id. The selected combo index is used
 * directly as an index into the groups list, so the two are rebound together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;
using EasyPassword.Framework;
using ValdaLor.Controls;
using EasyPassword.Properties;

namespace EasyPassword.Management
{
    /// <summary>
    /// Adds or edits a secure text. The lists reload on DialogResult.OK; closing the window returns
    /// Cancel.
    /// </summary>
    public class SecureTextAddForm : LocalForm
    {
        /// <summary>
        /// 0 adds a secure text; any other value is the id of the text to edit.
        /// </summary>
        private int id;
        /// <summary>
        /// Groups of the Text kind as last loaded; combo index i maps to groups[i].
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
        private Label contentLabel;
        private TextBox contentTextBox;
        private Label tagLabel;
        private TextBox tagTextBox;
        private Label descLabel;
        private TextBox descTextBox;

        public SecureTextAddForm(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void SecureTextAddForm_Load(object sender, EventArgs e)
        {
            // The kind must match the one passed to GroupAddForm in addGroupButton_Click.
            groups = Group.GetList((int)InfoTypes.Text);
            // Binding precedes selection, since the index chosen below is a position in groups.
            UiHelpers.ComboBoxHelper.BindComboBox(groups, ref groupComboBox);
            if (id != 0)
            {
                var d = SecureText.Get(id);
                nameTextBox.Text = d.Name;
                // The text's group is selected by its position in groups, found from the stored
                // group id.
                groupComboBox.SelectedIndex = UiHelpers.ComboBoxHelper.ListGetIndex(d.GroupInfo.ID, groups.ToArray());
                contentTextBox.Text = d.Content;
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
            // A failed check in ValidatePro stops here, so nothing is saved and the dialog stays
            // open.
            if (!validator.Validate())
            {
                return;
            }

            // Built with id -1; the edit branch writes the form's id in before Update. The group
            // comes from groups at the selected combo index, which validation has checked is not
            // -1.
            var data = new SecureText(-1, nameTextBox.Text)
            {
                GroupInfo = new Group(groups[groupComboBox.SelectedIndex].ID,
                    groups[groupComboBox.SelectedIndex].Name),
                Content = contentTextBox.Text,
                Tag = tagTextBox.Text,
                Desc = descTextBox.Text
            };

            if (id == 0)
            {
                SecureText.Insert(data);
            }
            else
            {
                data.ID = id;
                SecureText.Update(data);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void addGroupButton_Click(object sender, EventArgs e)
        {
            var d = new GroupAddForm(0, (int)InfoTypes.Text);
            if (d.ShowDialog() == DialogResult.OK)
            {
                groups = Group.GetList((int)InfoTypes.Text);
                UiHelpers.ComboBoxHelper.BindComboBox(groups, ref groupComboBox);
                // Selects the last item of the reloaded list, e.g. index 4 when five groups come
                // back.
                groupComboBox.SelectedIndex = groupComboBox.Items.Count - 1;
            }
        }

        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // Dispatch is by control Name, matching the Name values set in InitializeComponent;
            // other controls leave the event unchanged.
            switch (e.Control.Name)
            {
                case "nameTextBox":
                    // Setting PerformDefault to false leaves this control's check to the code
                    // below.
                    e.PerformDefault = false;
                    // Trim makes a name of only spaces count as empty; returning skips the
                    // duplicate lookup.
                    if (nameTextBox.Text.Trim() == "")
                    {
                        e.ErrorString = Resources.PleaseEnter + Resources.Name;
                        e.ValidateOK = false;
                        return;
                    }

                    // The current ID is passed so an edited text does not match itself.
                    if (SecureText.CheckDuplicate(id, nameTextBox.Text.Trim()))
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

                    // Typed text that matches no list entry leaves SelectedIndex at -1; this check
                    // keeps okButton_Click from indexing groups with -1.
                    if (groupComboBox.SelectedIndex == -1)
                    {
                        e.ErrorString = Resources.PleaseSelectFormList + Resources.Group;
                        e.ValidateOK = false;
                    }

                    break;
            }
        }

        /// <summary>
        /// Disposing components also frees the validator created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. SetRequired marks only nameTextBox and groupComboBox, the two controls
        /// the validator handler checks. The content box is multi-line with a vertical scroll bar
        /// and, unlike the name and tag boxes, sets no MaxLength.
        /// </summary>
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
            contentLabel = new Label();
            contentTextBox = new TextBox();
            tagLabel = new Label();
            tagTextBox = new TextBox();
            descLabel = new Label();
            descTextBox = new TextBox();
            basicGroupBox.SuspendLayout();
            SuspendLayout();
            // okButton
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Location = new Point(476, 326);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "تایید";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // cancelButton
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(557, 326);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // validator
            validator.ValidatePro += validator_ValidatePro;
            // basicGroupBox
            basicGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            basicGroupBox.Controls.Add(nameLabel);
            basicGroupBox.Controls.Add(nameTextBox);
            basicGroupBox.Controls.Add(groupLabel);
            basicGroupBox.Controls.Add(groupComboBox);
            basicGroupBox.Controls.Add(addGroupButton);
            basicGroupBox.Controls.Add(contentLabel);
            basicGroupBox.Controls.Add(contentTextBox);
            basicGroupBox.Controls.Add(tagLabel);
            basicGroupBox.Controls.Add(tagTextBox);
            basicGroupBox.Controls.Add(descLabel);
            basicGroupBox.Controls.Add(descTextBox);
            basicGroupBox.Location = new Point(12, 5);
            basicGroupBox.Name = "basicGroupBox";
            basicGroupBox.Size = new Size(620, 313);
            basicGroupBox.TabIndex = 0;
            basicGroupBox.TabStop = false;
            // nameLabel
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(511, 34);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new Size(37, 13);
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
            groupLabel.Location = new Point(226, 34);
            groupLabel.Name = "groupLabel";
            groupLabel.Size = new Size(31, 13);
            groupLabel.TabIndex = 2;
            groupLabel.Text = "گروه";
            // groupComboBox
            groupComboBox.HighlightMatches = false;
            groupComboBox.IntegralHeight = false;
            groupComboBox.Location = new Point(70, 31);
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
            // contentLabel
            contentLabel.AutoSize = true;
            contentLabel.Location = new Point(511, 61);
            contentLabel.Name = "contentLabel";
            contentLabel.Size = new Size(51, 13);
            contentLabel.TabIndex = 5;
            contentLabel.Text = "متن رمز";
            // contentTextBox
            contentTextBox.AcceptsReturn = true;
            contentTextBox.Location = new Point(70, 58);
            contentTextBox.Multiline = true;
            contentTextBox.Name = "contentTextBox";
            contentTextBox.ScrollBars = ScrollBars.Vertical;
            contentTextBox.Size = new Size(435, 140);
            contentTextBox.TabIndex = 6;
            // tagLabel
            tagLabel.AutoSize = true;
            tagLabel.Location = new Point(511, 207);
            tagLabel.Name = "tagLabel";
            tagLabel.Size = new Size(40, 13);
            tagLabel.TabIndex = 7;
            tagLabel.Text = "برچسب";
            // tagTextBox
            tagTextBox.Location = new Point(70, 204);
            tagTextBox.MaxLength = 255;
            tagTextBox.Name = "tagTextBox";
            tagTextBox.Size = new Size(435, 21);
            tagTextBox.TabIndex = 8;
            // descLabel
            descLabel.AutoSize = true;
            descLabel.Location = new Point(511, 234);
            descLabel.Name = "descLabel";
            descLabel.Size = new Size(51, 13);
            descLabel.TabIndex = 9;
            descLabel.Text = "توضیحات";
            // descTextBox
            descTextBox.AcceptsReturn = true;
            descTextBox.Location = new Point(70, 231);
            descTextBox.Multiline = true;
            descTextBox.Name = "descTextBox";
            descTextBox.Size = new Size(435, 70);
            descTextBox.TabIndex = 10;
            // SecureTextAddForm
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(644, 361);
            Controls.Add(basicGroupBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SecureTextAddForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "متن رمز";
            Load += SecureTextAddForm_Load;
            basicGroupBox.ResumeLayout(false);
            basicGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
