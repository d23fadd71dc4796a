/*
 * Shows a small dialog that creates a group of one InfoType or changes the name and description of
 * an existing one. The constructor fixes which group and kind are meant. When editing, Load fills
 * the boxes from the stored group. The save button runs the validator, whose ValidatePro handler
 * rejects an empty or duplicate name, then writes through Group.Insert or Group.Update. Only a
 * successful save sets DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyPassword.Properties;

namespace EasyPassword.Framework
{
    /// <summary>
    /// Adds or edits a group of one InfoType. The entry forms reload Group.GetList(typeId) on
    /// DialogResult.OK and select the last item: a new group takes the next id, and GetList sorts
    /// by id, so it comes last. Closing the window returns Cancel.
    /// </summary>
    public class GroupAddForm : LocalForm
    {
        /// <summary>
        /// 0 adds a group; any other value is the id of the group to edit.
        /// </summary>
        private readonly int _id;
        /// <summary>
        /// The InfoType id the group belongs to.
        /// </summary>
        private readonly int _typeId;

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private ValidatorExtender validator;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label descLabel;
        private TextBox descTextBox;

        public GroupAddForm(int id, int typeId)
        {
            InitializeComponent();
            _id = id;
            _typeId = typeId;
        }

        private void GroupAddForm_Load(object sender, EventArgs e)
        {
            // When editing, the stored name and description replace the empty boxes before the
            // window is shown.
            if (_id != 0)
            {
                Group g = Group.Get(_id);
                nameTextBox.Text = g.Name;
                descTextBox.Text = g.Desc;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // okButton has no DialogResult of its own, so a failed validation leaves the dialog
            // open for correction.
            if (!validator.Validate())
            {
                return;
            }

            // The name is stored trimmed and the description as typed. The InfoType carries only
            // the id given to the constructor, so this dialog never changes a group's kind.
            Group item = new Group(_id, nameTextBox.Text.Trim())
            {
                TypeInfo = new InfoType(_typeId, ""),
                Desc = descTextBox.Text
            };
            if (_id == 0)
            {
                Group.Insert(item);
            }
            else
            {
                Group.Update(item);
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
            // Only the name box is judged here; for any other control PerformDefault is left as it
            // was.
            if (e.Control.Name != "nameTextBox")
            {
                return;
            }
            e.PerformDefault = false;
            if (nameTextBox.Text.Trim() == "")
            {
                e.ErrorString = Resources.PleaseEnter + Resources.Name;
                e.ValidateOK = false;
                return;
            }
            // The edited group is left out of the check by its id.
            if (Group.CheckDuplicate(_id, nameTextBox.Text))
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
        /// AcceptButton and CancelButton tie Enter to the save handler and Esc to cancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            okButton = new Button();
            cancelButton = new Button();
            validator = new ValidatorExtender(components);
            nameLabel = new Label();
            nameTextBox = new TextBox();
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
            // descLabel
            descLabel.AutoSize = true;
            descLabel.Location = new Point(318, 50);
            descLabel.Name = "descLabel";
            descLabel.Size = new Size(50, 13);
            descLabel.TabIndex = 2;
            descLabel.Text = "توضیحات :";
            // descTextBox
            descTextBox.Location = new Point(12, 47);
            descTextBox.MaxLength = 255;
            descTextBox.Multiline = true;
            descTextBox.Name = "descTextBox";
            descTextBox.Size = new Size(300, 60);
            descTextBox.TabIndex = 3;
            // okButton
            okButton.Location = new Point(156, 120);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 4;
            okButton.Text = "ذخیره";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // cancelButton
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(237, 120);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 5;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // validator
            validator.ValidatePro += validator_ValidatePro;
            // GroupAddForm
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(390, 158);
            Controls.Add(nameLabel);
            Controls.Add(nameTextBox);
            Controls.Add(descLabel);
            Controls.Add(descTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GroupAddForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "گروه";
            Load += GroupAddForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
