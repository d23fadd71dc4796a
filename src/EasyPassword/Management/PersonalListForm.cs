/*
 * Shows people of a chosen group in an object list view and handles adding, editing, deleting,
 * Excel import and refreshing birthday reminders for them. The constructor builds the designer
 * controls, adds a group filter combo to the toolbar and loads the groups. Then FillMethod reads
 * the people for the selected group into LstItems and the list view. Each toolbar action that
 * changes data calls FillMethod again. The birthday action and the Ctrl+B key both work over
 * whatever LstItems currently holds.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Code;

namespace EasyPassword.Management
{
    public class PersonalListForm : ListForm
    {
        #region Fields

        /// <summary>
        /// People shown in the list view, replaced on each FillMethod call; the birthday action
        /// iterates this list.
        /// </summary>
        private List<Personal> LstItems;
        /// <summary>
        /// Groups loaded once in the constructor; indexes here must match the item order of
        /// cboGroups.
        /// </summary>
        private List<Group> _LstGroups;

        #endregion
        #region Designer

        private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripButton btnPersonalAdd;
		private System.Windows.Forms.ToolStripButton btnPersonalEdit;
		private System.Windows.Forms.ToolStripButton btnPersonalDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnPersonalExcel;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripLabel lblGroups = new System.Windows.Forms.ToolStripLabel() { Name = "lblGroups", Size = new System.Drawing.Size(58, 22), Text = "Groups:" };
        /// <summary>
        /// Built in its field initializer, not in InitializeComponent, and inserted into the
        /// toolbar by the constructor.
        /// </summary>
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cboGroups = new ValdaLor.Controls.EasyCompletionToolStripComboBox() { FlatStyle = System.Windows.Forms.FlatStyle.Standard, Font = new System.Drawing.Font("Tahoma", 9F), HighlightMatches = false, Margin = new System.Windows.Forms.Padding(5, 0, 1, 0), MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs, Name = "cboGroups", Size = new System.Drawing.Size(170, 25) };
        private OLVColumn olvColumnLastName;
        private OLVColumn olvColumnFirstName;
        private OLVColumn olvColumn3;
        private OLVColumn olvColumnGroup;
        private OLVColumn olvColumnFatherName;
        private OLVColumn olvColumnDescription;
        private OLVColumn olvColumn14;
        private OLVColumn olvColumn6;
        private OLVColumn olvColumn10;
        private OLVColumn olvColumn11;
        private OLVColumn olvColumn12;
        private OLVColumn olvColumn8;
        private OLVColumn olvColumn9;
        private OLVColumn olvColumn13;
        private OLVColumn olvColumn7;
        private OLVColumn olvColumn15;
        private OLVColumn olvColumn16;
        private OLVColumn olvColumn17;
        private OLVColumn olvColumn19;
        private OLVColumn olvColumn18;
        private OLVColumn olvColumnEmail;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumn4;
        private OLVColumn olvColumn5;
        private OLVColumn olvColumn2;
        private System.Windows.Forms.ToolStripButton btnPersonalBirthday;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonalListForm));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnPersonalAdd = new System.Windows.Forms.ToolStripButton();
            this.btnPersonalEdit = new System.Windows.Forms.ToolStripButton();
            this.btnPersonalDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPersonalExcel = new System.Windows.Forms.ToolStripButton();
            this.btnPersonalBirthday = new System.Windows.Forms.ToolStripButton();
            this.olvColumnLastName = new ValdaLor.Controls.OLVColumn();
            this.olvColumnFirstName = new ValdaLor.Controls.OLVColumn();
            this.olvColumn3 = new ValdaLor.Controls.OLVColumn();
            this.olvColumnGroup = new ValdaLor.Controls.OLVColumn();
            this.olvColumnFatherName = new ValdaLor.Controls.OLVColumn();
            this.olvColumnDescription = new ValdaLor.Controls.OLVColumn();
            this.olvColumn14 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn6 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn10 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn11 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn12 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn8 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn9 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn13 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn7 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn15 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn16 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn17 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn19 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn18 = new ValdaLor.Controls.OLVColumn();
            this.olvColumnEmail = new ValdaLor.Controls.OLVColumn();
            this.olvColumn1 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn4 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn5 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn2 = new ValdaLor.Controls.OLVColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Size = new System.Drawing.Size(941, 69);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(5, 379);
            // 
            // listView1
            // 
            this.listView1.AllColumns.Add(this.olvColumnLastName);
            this.listView1.AllColumns.Add(this.olvColumnFirstName);
            this.listView1.AllColumns.Add(this.olvColumn3);
            this.listView1.AllColumns.Add(this.olvColumnGroup);
            this.listView1.AllColumns.Add(this.olvColumnFatherName);
            this.listView1.AllColumns.Add(this.olvColumnDescription);
            this.listView1.AllColumns.Add(this.olvColumn14);
            this.listView1.AllColumns.Add(this.olvColumn16);
            this.listView1.AllColumns.Add(this.olvColumn11);
            this.listView1.AllColumns.Add(this.olvColumn10);
            this.listView1.AllColumns.Add(this.olvColumn12);
            this.listView1.AllColumns.Add(this.olvColumn8);
            this.listView1.AllColumns.Add(this.olvColumn9);
            this.listView1.AllColumns.Add(this.olvColumn13);
            this.listView1.AllColumns.Add(this.olvColumnEmail);
            this.listView1.AllColumns.Add(this.olvColumn1);
            this.listView1.AllColumns.Add(this.olvColumn4);
            this.listView1.AllColumns.Add(this.olvColumn5);
            this.listView1.AllColumns.Add(this.olvColumn2);
            this.listView1.AllColumns.Add(this.olvColumn7);
            this.listView1.AllColumns.Add(this.olvColumn6);
            this.listView1.AllColumns.Add(this.olvColumn15);
            this.listView1.AllColumns.Add(this.olvColumn17);
            this.listView1.AllColumns.Add(this.olvColumn19);
            this.listView1.AllColumns.Add(this.olvColumn18);
            this.listView1.CellEditActivation = ValdaLor.Controls.ObjectListView.CellEditActivateMode.SingleClick;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnLastName,
            this.olvColumnFirstName,
            this.olvColumn3,
            this.olvColumnGroup,
            this.olvColumnFatherName,
            this.olvColumnDescription,
            this.olvColumn14,
            this.olvColumn16,
            this.olvColumn11,
            this.olvColumn10,
            this.olvColumn12,
            this.olvColumn8,
            this.olvColumn9,
            this.olvColumn13,
            this.olvColumnEmail,
            this.olvColumn1,
            this.olvColumn4,
            this.olvColumn5,
            this.olvColumn2,
            this.olvColumn7,
            this.olvColumn6,
            this.olvColumn15,
            this.olvColumn17,
            this.olvColumn19,
            this.olvColumn18});
            this.listView1.HeaderUsesThemes = true;
            this.listView1.Location = new System.Drawing.Point(5, 94);
            this.listView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listView1.Size = new System.Drawing.Size(941, 263);
            this.listView1.CellEditFinishing += new ValdaLor.Controls.CellEditEventHandler(this.listView1_CellEditFinishing);
            this.listView1.FormatRow += new System.EventHandler<ValdaLor.Controls.FormatRowEventArgs>(this.listView1_FormatRow);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPersonalAdd,
            this.btnPersonalEdit,
            this.btnPersonalDelete,
            this.toolStripSeparator1,
            this.btnPersonalExcel,
            this.btnPersonalBirthday});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip2.Size = new System.Drawing.Size(941, 69);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnPersonalAdd
            // 
            this.btnPersonalAdd.Image = global::EasyPassword.Properties.Resources.PersonAdd_48;
            this.btnPersonalAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPersonalAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPersonalAdd.Name = "btnPersonalAdd";
            this.btnPersonalAdd.Size = new System.Drawing.Size(52, 66);
            this.btnPersonalAdd.Text = "&Add";
            this.btnPersonalAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPersonalAdd.ToolTipText = "اضافة شخص جديد";
            this.btnPersonalAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnPersonalEdit
            // 
            this.btnPersonalEdit.Enabled = false;
            this.btnPersonalEdit.Image = global::EasyPassword.Properties.Resources.PersonEdit_48;
            this.btnPersonalEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPersonalEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPersonalEdit.Name = "btnPersonalEdit";
            this.btnPersonalEdit.Size = new System.Drawing.Size(52, 66);
            this.btnPersonalEdit.Text = "&Edit";
            this.btnPersonalEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPersonalEdit.ToolTipText = "تعديل شخص";
            this.btnPersonalEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnPersonalDelete
            // 
            this.btnPersonalDelete.Enabled = false;
            this.btnPersonalDelete.Image = global::EasyPassword.Properties.Resources.PersonDelete_48;
            this.btnPersonalDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPersonalDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPersonalDelete.Name = "btnPersonalDelete";
            this.btnPersonalDelete.Size = new System.Drawing.Size(52, 66);
            this.btnPersonalDelete.Text = "&Delete";
            this.btnPersonalDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPersonalDelete.ToolTipText = "حذف شخص";
            this.btnPersonalDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 69);
            // 
            // btnPersonalExcel
            // 
            this.btnPersonalExcel.Image = global::EasyPassword.Properties.Resources.PersonExcel_48;
            this.btnPersonalExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPersonalExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPersonalExcel.Name = "btnPersonalExcel";
            this.btnPersonalExcel.Size = new System.Drawing.Size(77, 66);
            this.btnPersonalExcel.Text = "Ex&cel";
            this.btnPersonalExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPersonalExcel.ToolTipText = "Ctrl+X\r\nاستيراد البيانات من شيت اكسل";
            this.btnPersonalExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnPersonalBirthday
            // 
            this.btnPersonalBirthday.Image = global::EasyPassword.Properties.Resources.PersonBirthday_48;
            this.btnPersonalBirthday.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPersonalBirthday.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPersonalBirthday.Name = "btnPersonalBirthday";
            this.btnPersonalBirthday.Size = new System.Drawing.Size(111, 66);
            this.btnPersonalBirthday.Text = "&Birthday";
            this.btnPersonalBirthday.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPersonalBirthday.ToolTipText = "Ctrl+B";
            this.btnPersonalBirthday.Click += new System.EventHandler(this.btnPersonalBirthday_Click);
            // 
            // olvColumnLastName
            // 
            this.olvColumnLastName.AspectName = "LastName";
            this.olvColumnLastName.Text = "الاسم الاخير";
            this.olvColumnLastName.Width = 100;
            // 
            // olvColumnFirstName
            // 
            this.olvColumnFirstName.AspectName = "FirstName";
            this.olvColumnFirstName.Text = "الاسم الاول";
            this.olvColumnFirstName.Width = 100;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "Name";
            this.olvColumn3.Text = "الاسم";
            this.olvColumn3.Width = 100;
            // 
            // olvColumnGroup
            // 
            this.olvColumnGroup.AspectName = "GroupInfo.Name";
            this.olvColumnGroup.Tag = "";
            this.olvColumnGroup.Text = "گروه";
            this.olvColumnGroup.Width = 100;
            // 
            // olvColumnFatherName
            // 
            this.olvColumnFatherName.AspectName = "FatherName";
            this.olvColumnFatherName.Text = "نام پدر";
            // 
            // olvColumnDescription
            // 
            this.olvColumnDescription.AspectName = "Desc";
            this.olvColumnDescription.Text = "الوصف";
            // 
            // olvColumn14
            // 
            this.olvColumn14.AspectName = "Sex";
            this.olvColumn14.Text = "جنسیت";
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = "Tel";
            this.olvColumn6.Text = "Tel";
            this.olvColumn6.Width = 80;
            // 
            // olvColumn10
            // 
            this.olvColumn10.AspectName = "Mobile";
            this.olvColumn10.Text = "Mobile";
            this.olvColumn10.Width = 80;
            // 
            // olvColumn11
            // 
            this.olvColumn11.AspectName = "Fax";
            this.olvColumn11.Text = "Fax";
            this.olvColumn11.Width = 80;
            // 
            // olvColumn12
            // 
            this.olvColumn12.AspectName = "PostalCode";
            this.olvColumn12.Text = "کد پستی";
            this.olvColumn12.Width = 80;
            // 
            // olvColumn8
            // 
            this.olvColumn8.AspectName = "NationalCode";
            this.olvColumn8.Text = "کد ملی";
            this.olvColumn8.Width = 80;
            // 
            // olvColumn9
            // 
            this.olvColumn9.AspectName = "ShSh";
            this.olvColumn9.Text = "شماره شناسنامه";
            // 
            // olvColumn13
            // 
            this.olvColumn13.AspectName = "Marital";
            this.olvColumn13.Text = "وضعیت تاهل";
            this.olvColumn13.Width = 80;
            // 
            // olvColumn7
            // 
            this.olvColumn7.AspectName = "Birthday";
            this.olvColumn7.Text = "تاريخ الميلاد";
            this.olvColumn7.Width = 80;
            // 
            // olvColumn15
            // 
            this.olvColumn15.AspectName = "Address";
            this.olvColumn15.Text = "آدرس";
            this.olvColumn15.Width = 80;
            // 
            // olvColumn16
            // 
            this.olvColumn16.AspectName = "Blood";
            this.olvColumn16.Text = "گروه خونی";
            this.olvColumn16.Width = 100;
            // 
            // olvColumn17
            // 
            this.olvColumn17.AspectName = "";
            this.olvColumn17.Text = "";
            this.olvColumn17.Width = 80;
            // 
            // olvColumn19
            // 
            this.olvColumn19.AspectName = "";
            this.olvColumn19.Text = "";
            this.olvColumn19.Width = 100;
            // 
            // olvColumn18
            // 
            this.olvColumn18.AspectName = "BankName";
            this.olvColumn18.Text = "بانک";
            this.olvColumn18.Width = 150;
            // 
            // olvColumnEmail
            // 
            this.olvColumnEmail.AspectName = "Email";
            this.olvColumnEmail.Text = "الايميل";
            this.olvColumnEmail.Width = 100;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "";
            this.olvColumn1.Text = "";
            this.olvColumn1.Width = 100;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "";
            this.olvColumn4.Text = "";
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "";
            this.olvColumn5.Text = "";
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "Economic";
            this.olvColumn2.CellEditUseWholeCell = false;
            this.olvColumn2.Text = "شغل";
            this.olvColumn2.Width = 100;
            // 
            // PersonalListForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 379);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "PersonalListForm";
            this.Text = "Personal";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PersonalListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public PersonalListForm()
        {
            InitializeComponent();

            // Both inserts go to index 0, so the label ends up before the combo.
            this.toolStrip3.Items.Insert(0, this.cboGroups);
            this.toolStrip3.Items.Insert(0, this.lblGroups);
			
			_LstGroups = Group.GetList((int)InfoTypes.Personal);
			
            UiHelpers.ComboBoxHelper.FillComboBox<Group>(_LstGroups, ref this.cboGroups);

            // Builds getters from Personal so each column reads the property named in its
            // AspectName, including the nested "GroupInfo.Name".
            new ValdaLor.Controls.TypedObjectListView<Personal>(this.listView1).GenerateAspectGetters();
            // Called last, once the group combo and aspect getters are set up.
            Init(this);
        }

        protected override void FillMethod()
        {
            // The combo index selects the group in _LstGroups, e.g. index 2 passes
            // _LstGroups[2].ID; with nothing selected the index is -1 and null is passed.
            this.LstItems = Personal.GetList((this.cboGroups.SelectedIndex >= 0) ? new int?(this._LstGroups[this.cboGroups.SelectedIndex].ID) : null);
            this.listView1.SetObjects(LstItems);
            this.statusCount.Text = Formatting.PersianCalendarHelper.FormatNumberForDisplay(this.LstItems.Count.ToString());
        }

        protected override void ControlsEnable(bool en)
        {
            // Edit and Delete switch together; Add, Excel and Birthday are left as they are.
            this.btnPersonalEdit.Enabled = this.btnPersonalDelete.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            // The Enabled check also guards calls that do not come from a click; the list reloads
            // only when the dialog returns OK.
            if (this.btnPersonalAdd.Enabled && (new PersonalAddForm(0).ShowDialog() == System.Windows.Forms.DialogResult.OK))
                this.FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            // Opens the same dialog as Add, but with the ID of the first selected person.
            if (this.btnPersonalEdit.Enabled && (new PersonalAddForm(((Personal)listView1.SelectedObjects[0]).ID).ShowDialog() == System.Windows.Forms.DialogResult.OK)) 
				this.FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.btnPersonalDelete.Enabled == false)
                return;
			
            // The ID is read before the delete so it can be used for both the delete and the log
            // entry.
            int Id = ((Personal)listView1.SelectedObjects[0]).ID;

            // The question is shown only when CanDelete returns OK. Any other result leaves the
            // person in place without a message.
            if (Personal.CanDelete(Id) == ValdaLor.Classes.DeleteStates.OK && ValdaLor.Controls.MessageBoxFa.Show("هل تريد حذف هذا العنصر ؟","سؤال",ValdaLor.Controls.MessageBoxFaButtons.YesNo,ValdaLor.Controls.MessageBoxFaIcon.Information ) == ValdaLor.Controls.MBFDialogResult.Yes)
			{
                Personal.Delete(Id, false);
                // The name still comes from the old selection, which stays valid until FillMethod
                // reloads the list, so the reload must come last.
                ValdaLor.Classes.Log.InsertDelete("شخصی", ((Personal)listView1.SelectedObjects[0]).Name, Id);
                this.FillMethod();
			}
        }

        protected override void btnExcel_Click(object sender, EventArgs e)
        {
            if (this.btnPersonalExcel.Enabled == false)
                return;
			
            Personal.ImportExcel();
            this.FillMethod();
        }

        private void btnPersonalBirthday_Click(object sender, EventArgs e)
        {
            // Runs once, before any reminder is changed.
            Utils.CopyDB(ValdaLor.Code.Utils.CopyDBTypes.GroupEdit);

            // Only the people currently loaded are covered, so a group filter limits which
            // reminders are refreshed.
            foreach (Personal p in LstItems)
            {
                var reminder = Reminder.GetRef(p.ID, StringTable.StringLookup.Get(unchecked(1896563031 - 681020020) ^ 1215505937));
                // A person is skipped unless they have a birthday and a matching reminder already
                // exists; no reminder is created here.
                if (p.Birthday.HasValue && reminder != null)
                {
                    reminder.Date = Reminder.GetBirthDate(p.Birthday.Value);
                    Reminder.Update(reminder);
                }
            }

            MessageBoxFa.Show("تم تحديث البيانات بنجاح", "تحديث تاريخ الميلاد", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
        }

        private void listView1_FormatRow(object sender, ValdaLor.Controls.FormatRowEventArgs e)
        {
            if (e.Model == null)
                return;
			
			// Even rows get the list's normal back colour and odd rows the alternate one, e.g. row
			// 0 normal and row 1 alternate.
			if (e.RowIndex % 2 == 0)
            	e.Item.BackColor = listView1.BackColor;
			else
            	e.Item.BackColor = listView1.AlternateRowBackColor;
        }

        private void listView1_CellEditFinishing(object sender, ValdaLor.Controls.CellEditEventArgs e)
        {
            // Values are compared as object references, and the edit is cancelled whenever the new
            // value is a different object from the old one.
            if (e.Value != e.NewValue)
                e.Cancel = true;
        }

        private void PersonalListForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Runs for every key before the Ctrl check, so the base shortcuts still work without
            // Ctrl.
            CheckKeyDown(e);
			
			if (!e.Control)
				return;
			
            // Ctrl+B runs the birthday refresh only while that button is enabled.
            if (e.KeyCode == Keys.B && btnPersonalBirthday.Enabled) { btnPersonalBirthday_Click(this, e); return; }
        }
    }
}
