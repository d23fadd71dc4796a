/*
 * A modal dialog that creates a reminder when _id is 0 and edits one otherwise. On load it copies
 * the stored reminder's text and date into the fields, or sets today's date for a new one. On OK
 * it checks the required fields and saves the text and date. A new reminder is inserted; an edited
 * one is re-read with Reminder.Get and then updated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyPassword.Tools
{
    /// <summary>
    /// Adds or edits a reminder (ReminderListForm): its text and date. An edited reminder keeps
    /// the kind, the record it belongs to (a person's birthday) and its number as Reminder.Get
    /// read them. ReminderListForm reloads on DialogResult.OK.
    /// </summary>
    public class ReminderAddForm : LocalForm
    {
        /// <summary>
        /// 0 adds a reminder; any other value is the id of the reminder to edit.
        /// </summary>
        private readonly int _id;

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private ValidatorExtender validator;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label dateLabel;
        private EasyDateTime dateBox;

        public ReminderAddForm(int id)
        {
            InitializeComponent();
            _id = id;
        }

        private void ReminderAddForm_Load(object sender, EventArgs e)
        {
            if (_id != 0)
            {
                Reminder item = Reminder.Get(_id);
                nameTextBox.Text = item.Name;
                dateBox.Value = item.Date;
            }
            else
            {
                dateBox.Value = DateTime.Today;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Both the text box and the date box are marked required in InitializeComponent. A
            // failed check leaves the dialog open with nothing saved.
            if (!validator.Validate())
            {
                return;
            }

            // A new reminder belongs to no record and has no kind.
            Reminder item = _id == 0 ? new Reminder(0, "") { Type = "" } : Reminder.Get(_id);
            item.Name = nameTextBox.Text;
            // dateBox.Value is nullable; reading .Value here depends on the required check above
            // having passed.
            item.Date = dateBox.Value.Value;
            if (_id == 0)
            {
                Reminder.Insert(item);
            }
            else
            {
                Reminder.Update(item);
            }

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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The reminder text is multiline and limited to 255 characters.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            okButton = new Button();
            cancelButton = new Button();
            validator = new ValidatorExtender(components);
            nameLabel = new Label();
            nameTextBox = new TextBox();
            dateLabel = new Label();
            dateBox = new EasyDateTime();
            SuspendLayout();
            // nameLabel
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(318, 23);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new Size(45, 13);
            nameLabel.TabIndex = 0;
            nameLabel.Text = "یادآوری :";
            // nameTextBox
            nameTextBox.Location = new Point(12, 20);
            nameTextBox.MaxLength = 255;
            nameTextBox.Multiline = true;
            nameTextBox.Name = "nameTextBox";
            validator.SetRequired(nameTextBox, true);
            nameTextBox.Size = new Size(300, 60);
            nameTextBox.TabIndex = 1;
            // dateLabel
            dateLabel.AutoSize = true;
            dateLabel.Location = new Point(318, 92);
            dateLabel.Name = "dateLabel";
            dateLabel.Size = new Size(35, 13);
            dateLabel.TabIndex = 2;
            dateLabel.Text = "تاریخ :";
            // dateBox
            dateBox.CalendarRightToLeft = RightToLeft.Yes;
            dateBox.Location = new Point(162, 89);
            dateBox.Name = "dateBox";
            validator.SetRequired(dateBox, true);
            dateBox.RightToLeft = RightToLeft.No;
            dateBox.Size = new Size(150, 22);
            dateBox.TabIndex = 3;
            // okButton
            okButton.Location = new Point(156, 125);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 4;
            okButton.Text = "ذخیره";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // cancelButton
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(237, 125);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 5;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // ReminderAddForm
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(390, 160);
            Controls.Add(nameLabel);
            Controls.Add(nameTextBox);
            Controls.Add(dateLabel);
            Controls.Add(dateBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ReminderAddForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "یادآوری";
            Load += ReminderAddForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
