/*
 * Lists reminders in an ObjectListView with name, date and done-status columns. FillMethod reloads
 * the list, either the reminders to show or those in the date range, and updates the count. Every
 * change made from this form calls it afterwards. Add and edit open ReminderAddForm modally and
 * reload only when it returns OK. Delete asks Reminder.CanDelete and the user before removing a
 * reminder and logging it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyPassword.Properties;

namespace EasyPassword.Tools
{
    /// <summary>
    /// The reminder list, an MDI child. Its caption is the menu item's text, which
    /// MainForm.ActivateExistingChild matches against. Opened at start-up it lists the reminders
    /// to show (Reminder.GetShownList); from the menu, all reminders in the chosen date range.
    /// </summary>
    public class ReminderListForm : ListForm
    {
        /// <summary>
        /// True when MainForm opens it at start-up because reminders are due; false from the menu.
        /// </summary>
        private readonly bool _onlyDue;
        /// <summary>
        /// The list last loaded by FillMethod; each reload replaces it.
        /// </summary>
        private List<Reminder> reminders;

        private ToolStrip toolStrip1;
        private ToolStripButton addButton;
        private ToolStripButton modifyButton;
        private ToolStripButton deleteButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton doneButton;
        private OLVColumn nameColumn;
        private OLVColumn dateColumn;
        private OLVColumn statusColumn;

        public ReminderListForm(bool onlyDue)
        {
            InitializeComponent();
            _onlyDue = onlyDue;
            // The date range only narrows the full list.
            DisplayDate = !onlyDue;
            // Builds typed getters from Reminder for the columns' AspectNames: Name, Date and
            // Status.
            new TypedObjectListView<Reminder>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillMethod()
        {
            // The date boxes are read only for the full list, matching DisplayDate set in the
            // constructor.
            reminders = _onlyDue ? Reminder.GetShownList() : Reminder.GetList("P_date", false, faDateFrom.Value, faDateTo.Value);
            listView1.SetObjects(reminders);
            statusCount.Text = Formatting.PersianCalendarHelper.FormatNumberForDisplay(reminders.Count.ToString());
        }

        protected override void ControlsEnable(bool en)
        {
            // Edit, delete and done all act on the selected reminder, so they are switched
            // together. Add is never switched here.
            modifyButton.Enabled = deleteButton.Enabled = doneButton.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            // A disabled button never fires Click, so this guard only stops calls that come from
            // elsewhere while the button is off.
            if (!addButton.Enabled) return;
            if (new ReminderAddForm(0).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!modifyButton.Enabled) return;
            // With several rows selected, only the first one is edited.
            if (new ReminderAddForm(((Reminder)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!deleteButton.Enabled) return;
            int id = ((Reminder)listView1.SelectedObjects[0]).ID;
            // CanDelete is checked first, so a reminder that cannot be deleted gets no
            // confirmation question and nothing happens.
            if (Reminder.CanDelete(id) == ReminderDeleteState.OK && MessageBoxFa.Show(Resources.SureMsg, "حذف یادآوری", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                Reminder.Delete(id, false);
                // The name comes from the still-selected list item, so this must run before
                // FillMethod reloads the list.
                ValdaLor.Classes.Log.InsertDelete("یادآوری", ((Reminder)listView1.SelectedObjects[0]).Name, id);
                FillMethod();
            }
        }

        /// <summary>
        /// Marks the reminder done, or not done again: ChangeStatus flips it.
        /// </summary>
        private void doneButton_Click(object sender, EventArgs e)
        {
            if (!doneButton.Enabled) return;
            Reminder.ChangeStatus(((Reminder)listView1.SelectedObjects[0]).ID);
            FillMethod();
        }

        private void ReminderListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        /// <summary>
        /// Edit, delete and done start disabled until a row is selected.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            addButton = new ToolStripButton();
            modifyButton = new ToolStripButton();
            deleteButton = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            doneButton = new ToolStripButton();
            nameColumn = new OLVColumn();
            dateColumn = new OLVColumn();
            statusColumn = new OLVColumn();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(listView1)).BeginInit();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // panel1
            panel1.AutoSize = true;
            panel1.Controls.Add(toolStrip1);
            panel1.Size = new Size(800, 69);
            // listView1
            listView1.AllColumns.Add(nameColumn);
            listView1.AllColumns.Add(dateColumn);
            listView1.AllColumns.Add(statusColumn);
            listView1.Columns.AddRange(new ColumnHeader[] { nameColumn, dateColumn, statusColumn });
            // toolStrip1
            toolStrip1.ImageScalingSize = new Size(24, 24);
            toolStrip1.Items.AddRange(new ToolStripItem[] { addButton, modifyButton, deleteButton, toolStripSeparator1, doneButton });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(800, 69);
            toolStrip1.TabIndex = 0;
            // addButton
            addButton.Image = Resources.RemAdd_48;
            addButton.ImageScaling = ToolStripItemImageScaling.None;
            addButton.ImageTransparentColor = Color.Magenta;
            addButton.Name = "addButton";
            addButton.Size = new Size(52, 66);
            addButton.Text = "جدید";
            addButton.TextImageRelation = TextImageRelation.ImageAboveText;
            addButton.ToolTipText = "یادآوری جدید (Ctrl+N)";
            addButton.Click += btnAdd_Click;
            // modifyButton
            modifyButton.Enabled = false;
            modifyButton.Image = Resources.RemEdit_48;
            modifyButton.ImageScaling = ToolStripItemImageScaling.None;
            modifyButton.ImageTransparentColor = Color.Magenta;
            modifyButton.Name = "modifyButton";
            modifyButton.Size = new Size(52, 66);
            modifyButton.Text = "ویرایش";
            modifyButton.TextImageRelation = TextImageRelation.ImageAboveText;
            modifyButton.ToolTipText = "ویرایش یادآوری (Ctrl+E)";
            modifyButton.Click += btnEdit_Click;
            // deleteButton
            deleteButton.Enabled = false;
            deleteButton.Image = Resources.RemDelete_48;
            deleteButton.ImageScaling = ToolStripItemImageScaling.None;
            deleteButton.ImageTransparentColor = Color.Magenta;
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new Size(52, 66);
            deleteButton.Text = "حذف";
            deleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
            deleteButton.ToolTipText = "حذف یادآوری (Ctrl+D)";
            deleteButton.Click += btnDelete_Click;
            // toolStripSeparator1
            toolStripSeparator1.Margin = new Padding(5, 0, 5, 0);
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 69);
            // doneButton
            doneButton.Enabled = false;
            doneButton.Image = Resources.Reminder_16;
            doneButton.ImageScaling = ToolStripItemImageScaling.None;
            doneButton.ImageTransparentColor = Color.Magenta;
            doneButton.Name = "doneButton";
            doneButton.Size = new Size(70, 66);
            doneButton.Text = "انجام شد";
            doneButton.TextImageRelation = TextImageRelation.ImageAboveText;
            doneButton.ToolTipText = "انجام شد / انجام نشده";
            doneButton.Click += doneButton_Click;
            // nameColumn
            nameColumn.AspectName = "Name";
            nameColumn.Text = "یادآوری";
            nameColumn.Width = 300;
            // dateColumn
            dateColumn.AspectName = "Date";
            dateColumn.Text = "تاریخ";
            dateColumn.Width = 100;
            // statusColumn
            statusColumn.AspectName = "Status";
            statusColumn.Text = "انجام شده";
            statusColumn.Width = 80;
            // ReminderListForm
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "ReminderListForm";
            RightToLeft = RightToLeft.Yes;
            Text = "یادآوری امور";
            KeyDown += ReminderListForm_KeyDown;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(listView1)).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
