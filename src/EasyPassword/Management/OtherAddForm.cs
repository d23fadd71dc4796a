/*
 * Shows a modal dialog that creates or edits an "other info" record: name, group, tag and
 * description on the first tab, and nine free-text info fields on the second. The constructor
 * stores the id. Load binds the groups of the Other kind to the combo box and, for a nonzero id,
 * fills every control from the stored record. OK runs the validator, whose ValidatePro handler
 * checks the name and the group, then builds an Other from the controls and inserts or updates it
 * by id. The groups list and the combo box are shared state: the selected combo index is used
 * directly as an index into groups.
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
    /// Adds or edits an "other info" record. The lists reload on DialogResult.OK; closing the
    /// window returns Cancel.
    /// </summary>
    public class OtherAddForm : LocalForm
    {
        /// <summary>
        /// 0 adds a record; any other value is the id of the record to edit.
        /// </summary>
        private int id;
        /// <summary>
        /// Groups of the Other kind as last loaded; combo index i maps to groups[i], so this list
        /// and the combo box are always rebound together.
        /// </summary>
        private List<Group> groups;

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private ValidatorExtender validator;
        private TabControl tabControl;
        private TabPage basicTabPage;
        private GroupBox basicGroupBox;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label groupLabel;
        private EasyCompletionComboBox groupComboBox;
        private Button addGroupButton;
        private Label tagLabel;
        private TextBox tagTextBox;
        private Label descLabel;
        private TextBox descTextBox;
        private TabPage infoTabPage;
        private GroupBox infoGroupBox;
        private Label info1Label;
        private TextBox info1TextBox;
        private Label info2Label;
        private TextBox info2TextBox;
        private Label info3Label;
        private TextBox info3TextBox;
        private Label info4Label;
        private TextBox info4TextBox;
        private Label info5Label;
        private TextBox info5TextBox;
        private Label info6Label;
        private TextBox info6TextBox;
        private Label info7Label;
        private TextBox info7TextBox;
        private Label info8Label;
        private TextBox info8TextBox;
        private Label info9Label;
        private TextBox info9TextBox;

        /// <summary>
        /// InitializeComponent runs first so the controls exist; the id is read later by Load, OK
        /// and validation.
        /// </summary>
        public OtherAddForm(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void OtherAddForm_Load(object sender, EventArgs e)
        {
            // The kind must match the one passed to GroupAddForm in addGroupButton_Click.
            groups = Group.GetList((int)InfoTypes.Other);
            // Binding comes before any selection, because the index chosen below is a position in
            // groups and only means something once the combo box holds that same list.
            UiHelpers.ComboBoxHelper.BindComboBox(groups, ref groupComboBox);
            if (id != 0)
            {
                var d = Other.Get(id);
                nameTextBox.Text = d.Name;
                // The record's group is selected by its position in groups, found from the group
                // id, not by its name.
                groupComboBox.SelectedIndex = UiHelpers.ComboBoxHelper.ListGetIndex(d.GroupInfo.ID, groups.ToArray());
                info1TextBox.Text = d.Info1;
                info2TextBox.Text = d.Info2;
                info3TextBox.Text = d.Info3;
                info4TextBox.Text = d.Info4;
                info5TextBox.Text = d.Info5;
                info6TextBox.Text = d.Info6;
                info7TextBox.Text = d.Info7;
                info8TextBox.Text = d.Info8;
                info9TextBox.Text = d.Info9;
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
            // Validate raises ValidatePro for the required controls; if any check fails, nothing
            // is saved and the dialog stays open.
            if (!validator.Validate())
            {
                return;
            }

            // The record is built with id -1; the edit branch writes the form's id into it before
            // Update. The group is copied from groups at the selected combo index, which
            // validation has checked is not -1.
            var data = new Other(-1, nameTextBox.Text)
            {
                GroupInfo = new Group(groups[groupComboBox.SelectedIndex].ID,
                    groups[groupComboBox.SelectedIndex].Name),
                Info1 = info1TextBox.Text,
                Info2 = info2TextBox.Text,
                Info3 = info3TextBox.Text,
                Info4 = info4TextBox.Text,
                Info5 = info5TextBox.Text,
                Info6 = info6TextBox.Text,
                Info7 = info7TextBox.Text,
                Info8 = info8TextBox.Text,
                Info9 = info9TextBox.Text,
                Tag = tagTextBox.Text,
                Desc = descTextBox.Text
            };

            if (id == 0)
            {
                Other.Insert(data);
            }
            else
            {
                // Update relies on data carrying the stored id.
                data.ID = id;
                Other.Update(data);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void addGroupButton_Click(object sender, EventArgs e)
        {
            var d = new GroupAddForm(0, (int)InfoTypes.Other);
            if (d.ShowDialog() == DialogResult.OK)
            {
                groups = Group.GetList((int)InfoTypes.Other);
                UiHelpers.ComboBoxHelper.BindComboBox(groups, ref groupComboBox);
                // Selects the last item of the reloaded list, e.g. index 3 when four groups come
                // back.
                groupComboBox.SelectedIndex = groupComboBox.Items.Count - 1;
            }
        }

        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // Dispatch is by control Name, so these strings must match the Name values set in
            // InitializeComponent; any other control leaves the event unchanged.
            switch (e.Control.Name)
            {
                case "nameTextBox":
                    // Setting PerformDefault to false leaves this control's check to the code
                    // below.
                    e.PerformDefault = false;
                    // Trim makes a name of only spaces count as empty.
                    if (nameTextBox.Text.Trim() == "")
                    {
                        // Both checked controls sit on the first tab, so it is brought forward to
                        // show the field in error.
                        tabControl.SelectedIndex = 0;
                        e.ErrorString = Resources.PleaseEnter + Resources.Name;
                        e.ValidateOK = false;
                        // Returning here skips the duplicate lookup for an empty name.
                        return;
                    }

                    // The current ID is passed so an edited record does not match itself.
                    if (Other.CheckDuplicate(id, nameTextBox.Text.Trim()))
                    {
                        tabControl.SelectedIndex = 0;
                        e.ErrorString = Resources.Name + Resources.AlreadyExists;
                        e.ValidateOK = false;
                    }

                    break;
                case "groupComboBox":
                    e.PerformDefault = false;
                    if (groupComboBox.Text == "")
                    {
                        tabControl.SelectedIndex = 0;
                        e.ErrorString = Resources.PleaseSelect + Resources.Group;
                        e.ValidateOK = false;
                        return;
                    }

                    // Text that matches no list entry leaves SelectedIndex at -1; this check keeps
                    // okButton_Click from indexing groups with -1.
                    if (groupComboBox.SelectedIndex == -1)
                    {
                        tabControl.SelectedIndex = 0;
                        e.ErrorString = Resources.PleaseSelectFormList + Resources.Group;
                        e.ValidateOK = false;
                    }

                    break;
            }
        }

        /// <summary>
        /// Disposing components also frees the validator, which was created inside that container.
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
        /// validator_ValidatePro handles. cancelButton is both the form's CancelButton and carries
        /// DialogResult.Cancel, so Escape and the button both end with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            okButton = new Button();
            cancelButton = new Button();
            validator = new ValidatorExtender(components);
            tabControl = new TabControl();
            basicTabPage = new TabPage();
            basicGroupBox = new GroupBox();
            nameLabel = new Label();
            nameTextBox = new TextBox();
            groupLabel = new Label();
            groupComboBox = new EasyCompletionComboBox();
            addGroupButton = new Button();
            tagLabel = new Label();
            tagTextBox = new TextBox();
            descLabel = new Label();
            descTextBox = new TextBox();
            infoTabPage = new TabPage();
            infoGroupBox = new GroupBox();
            info1Label = new Label();
            info1TextBox = new TextBox();
            info2Label = new Label();
            info2TextBox = new TextBox();
            info3Label = new Label();
            info3TextBox = new TextBox();
            info4Label = new Label();
            info4TextBox = new TextBox();
            info5Label = new Label();
            info5TextBox = new TextBox();
            info6Label = new Label();
            info6TextBox = new TextBox();
            info7Label = new Label();
            info7TextBox = new TextBox();
            info8Label = new Label();
            info8TextBox = new TextBox();
            info9Label = new Label();
            info9TextBox = new TextBox();
            tabControl.SuspendLayout();
            basicTabPage.SuspendLayout();
            basicGroupBox.SuspendLayout();
            infoTabPage.SuspendLayout();
            infoGroupBox.SuspendLayout();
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
            // tabControl
            tabControl.Controls.Add(basicTabPage);
            tabControl.Controls.Add(infoTabPage);
            tabControl.Dock = DockStyle.Top;
            tabControl.Location = new Point(0, 0);
            tabControl.Margin = new Padding(2);
            tabControl.Name = "tabControl";
            tabControl.RightToLeftLayout = true;
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(644, 321);
            tabControl.TabIndex = 0;
            // basicTabPage
            basicTabPage.Controls.Add(basicGroupBox);
            basicTabPage.Location = new Point(4, 22);
            basicTabPage.Margin = new Padding(2);
            basicTabPage.Name = "basicTabPage";
            basicTabPage.Padding = new Padding(2);
            basicTabPage.Size = new Size(636, 295);
            basicTabPage.TabIndex = 0;
            basicTabPage.Text = "مشخصات";
            basicTabPage.UseVisualStyleBackColor = true;
            // basicGroupBox
            basicGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            basicGroupBox.Controls.Add(nameLabel);
            basicGroupBox.Controls.Add(nameTextBox);
            basicGroupBox.Controls.Add(groupLabel);
            basicGroupBox.Controls.Add(groupComboBox);
            basicGroupBox.Controls.Add(addGroupButton);
            basicGroupBox.Controls.Add(tagLabel);
            basicGroupBox.Controls.Add(tagTextBox);
            basicGroupBox.Controls.Add(descLabel);
            basicGroupBox.Controls.Add(descTextBox);
            basicGroupBox.Location = new Point(8, 5);
            basicGroupBox.Name = "basicGroupBox";
            basicGroupBox.Size = new Size(620, 287);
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
            // tagLabel
            tagLabel.AutoSize = true;
            tagLabel.Location = new Point(511, 61);
            tagLabel.Name = "tagLabel";
            tagLabel.Size = new Size(40, 13);
            tagLabel.TabIndex = 5;
            tagLabel.Text = "برچسب";
            // tagTextBox
            tagTextBox.Location = new Point(70, 58);
            tagTextBox.MaxLength = 255;
            tagTextBox.Name = "tagTextBox";
            tagTextBox.Size = new Size(435, 21);
            tagTextBox.TabIndex = 6;
            // descLabel
            descLabel.AutoSize = true;
            descLabel.Location = new Point(511, 88);
            descLabel.Name = "descLabel";
            descLabel.Size = new Size(51, 13);
            descLabel.TabIndex = 7;
            descLabel.Text = "توضیحات";
            // descTextBox
            descTextBox.AcceptsReturn = true;
            descTextBox.Location = new Point(70, 85);
            descTextBox.Multiline = true;
            descTextBox.Name = "descTextBox";
            descTextBox.Size = new Size(435, 100);
            descTextBox.TabIndex = 8;
            // infoTabPage
            infoTabPage.Controls.Add(infoGroupBox);
            infoTabPage.Location = new Point(4, 22);
            infoTabPage.Margin = new Padding(2);
            infoTabPage.Name = "infoTabPage";
            infoTabPage.Padding = new Padding(2);
            infoTabPage.Size = new Size(636, 295);
            infoTabPage.TabIndex = 1;
            infoTabPage.Text = "اطلاعات";
            infoTabPage.UseVisualStyleBackColor = true;
            // infoGroupBox
            infoGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            infoGroupBox.Controls.Add(info1Label);
            infoGroupBox.Controls.Add(info1TextBox);
            infoGroupBox.Controls.Add(info2Label);
            infoGroupBox.Controls.Add(info2TextBox);
            infoGroupBox.Controls.Add(info3Label);
            infoGroupBox.Controls.Add(info3TextBox);
            infoGroupBox.Controls.Add(info4Label);
            infoGroupBox.Controls.Add(info4TextBox);
            infoGroupBox.Controls.Add(info5Label);
            infoGroupBox.Controls.Add(info5TextBox);
            infoGroupBox.Controls.Add(info6Label);
            infoGroupBox.Controls.Add(info6TextBox);
            infoGroupBox.Controls.Add(info7Label);
            infoGroupBox.Controls.Add(info7TextBox);
            infoGroupBox.Controls.Add(info8Label);
            infoGroupBox.Controls.Add(info8TextBox);
            infoGroupBox.Controls.Add(info9Label);
            infoGroupBox.Controls.Add(info9TextBox);
            infoGroupBox.Location = new Point(8, 5);
            infoGroupBox.Name = "infoGroupBox";
            infoGroupBox.Size = new Size(620, 287);
            infoGroupBox.TabIndex = 0;
            infoGroupBox.TabStop = false;
            // info1Label
            info1Label.AutoSize = true;
            info1Label.Location = new Point(511, 34);
            info1Label.Name = "info1Label";
            info1Label.Size = new Size(51, 13);
            info1Label.TabIndex = 0;
            info1Label.Text = "اطلاعات ۱";
            // info1TextBox
            info1TextBox.Location = new Point(70, 31);
            info1TextBox.MaxLength = 255;
            info1TextBox.Name = "info1TextBox";
            info1TextBox.Size = new Size(435, 21);
            info1TextBox.TabIndex = 1;
            // info2Label
            info2Label.AutoSize = true;
            info2Label.Location = new Point(511, 61);
            info2Label.Name = "info2Label";
            info2Label.Size = new Size(51, 13);
            info2Label.TabIndex = 2;
            info2Label.Text = "اطلاعات ۲";
            // info2TextBox
            info2TextBox.Location = new Point(70, 58);
            info2TextBox.MaxLength = 255;
            info2TextBox.Name = "info2TextBox";
            info2TextBox.Size = new Size(435, 21);
            info2TextBox.TabIndex = 3;
            // info3Label
            info3Label.AutoSize = true;
            info3Label.Location = new Point(511, 88);
            info3Label.Name = "info3Label";
            info3Label.Size = new Size(51, 13);
            info3Label.TabIndex = 4;
            info3Label.Text = "اطلاعات ۳";
            // info3TextBox
            info3TextBox.Location = new Point(70, 85);
            info3TextBox.MaxLength = 255;
            info3TextBox.Name = "info3TextBox";
            info3TextBox.Size = new Size(435, 21);
            info3TextBox.TabIndex = 5;
            // info4Label
            info4Label.AutoSize = true;
            info4Label.Location = new Point(511, 115);
            info4Label.Name = "info4Label";
            info4Label.Size = new Size(51, 13);
            info4Label.TabIndex = 6;
            info4Label.Text = "اطلاعات ۴";
            // info4TextBox
            info4TextBox.Location = new Point(70, 112);
            info4TextBox.MaxLength = 255;
            info4TextBox.Name = "info4TextBox";
            info4TextBox.Size = new Size(435, 21);
            info4TextBox.TabIndex = 7;
            // info5Label
            info5Label.AutoSize = true;
            info5Label.Location = new Point(511, 142);
            info5Label.Name = "info5Label";
            info5Label.Size = new Size(51, 13);
            info5Label.TabIndex = 8;
            info5Label.Text = "اطلاعات ۵";
            // info5TextBox
            info5TextBox.Location = new Point(70, 139);
            info5TextBox.MaxLength = 255;
            info5TextBox.Name = "info5TextBox";
            info5TextBox.Size = new Size(435, 21);
            info5TextBox.TabIndex = 9;
            // info6Label
            info6Label.AutoSize = true;
            info6Label.Location = new Point(511, 169);
            info6Label.Name = "info6Label";
            info6Label.Size = new Size(51, 13);
            info6Label.TabIndex = 10;
            info6Label.Text = "اطلاعات ۶";
            // info6TextBox
            info6TextBox.Location = new Point(70, 166);
            info6TextBox.MaxLength = 255;
            info6TextBox.Name = "info6TextBox";
            info6TextBox.Size = new Size(435, 21);
            info6TextBox.TabIndex = 11;
            // info7Label
            info7Label.AutoSize = true;
            info7Label.Location = new Point(511, 196);
            info7Label.Name = "info7Label";
            info7Label.Size = new Size(51, 13);
            info7Label.TabIndex = 12;
            info7Label.Text = "اطلاعات ۷";
            // info7TextBox
            info7TextBox.Location = new Point(70, 193);
            info7TextBox.MaxLength = 255;
            info7TextBox.Name = "info7TextBox";
            info7TextBox.Size = new Size(435, 21);
            info7TextBox.TabIndex = 13;
            // info8Label
            info8Label.AutoSize = true;
            info8Label.Location = new Point(511, 223);
            info8Label.Name = "info8Label";
            info8Label.Size = new Size(51, 13);
            info8Label.TabIndex = 14;
            info8Label.Text = "اطلاعات ۸";
            // info8TextBox
            info8TextBox.Location = new Point(70, 220);
            info8TextBox.MaxLength = 255;
            info8TextBox.Name = "info8TextBox";
            info8TextBox.Size = new Size(435, 21);
            info8TextBox.TabIndex = 15;
            // info9Label
            info9Label.AutoSize = true;
            info9Label.Location = new Point(511, 250);
            info9Label.Name = "info9Label";
            info9Label.Size = new Size(51, 13);
            info9Label.TabIndex = 16;
            info9Label.Text = "اطلاعات ۹";
            // info9TextBox
            info9TextBox.Location = new Point(70, 247);
            info9TextBox.MaxLength = 255;
            info9TextBox.Name = "info9TextBox";
            info9TextBox.Size = new Size(435, 21);
            info9TextBox.TabIndex = 17;
            // OtherAddForm
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(644, 361);
            Controls.Add(tabControl);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OtherAddForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "سایر اطلاعات";
            Load += OtherAddForm_Load;
            tabControl.ResumeLayout(false);
            basicTabPage.ResumeLayout(false);
            basicGroupBox.ResumeLayout(false);
            basicGroupBox.PerformLayout();
            infoTabPage.ResumeLayout(false);
            infoGroupBox.ResumeLayout(false);
            infoGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
