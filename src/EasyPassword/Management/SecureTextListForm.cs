/*
 * Lists SecureText records in an ObjectListView, filtered by a group chosen in a combo box that is
 * added to the inherited filter strip. FillMethod is the one refresh path: it maps the combo's
 * selected index to a group ID through groupsList, reloads the records and updates the count
 * label. Add, edit, delete, import and the password toggle each refresh through it after acting.
 * FillMethod relies on the combo items being in the same order as groupsList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;
using UiHelpers;

namespace EasyPassword.Management {
	public class SecureTextListForm : ListForm {
		private List<SecureText> modelsList;
		private List<Group> groupsList;
		private IContainer components;
		private ToolStrip toolStrip1;		
		private EasyCompletionToolStripComboBox cmbGroup = new EasyCompletionToolStripComboBox {
			FlatStyle = FlatStyle.Standard,
			Font = new System.Drawing.Font("Droid Arabic Kufi", 9F),
			HighlightMatches = false,
			Margin = new Padding(5, 0, 1, 0),
			MatchingMethod = StringMatchingMethod.UseRegexs,
			Name = "cmbGroup",
			Size = new System.Drawing.Size(170, 25)
		};
		private ToolStripLabel toolStripLabel5 = new ToolStripLabel { Name = "toolStripLabel5", Size = new System.Drawing.Size(58, 22), Text = "الفـلا ـ تر" };
		private ToolStripButton btnAdd;
		private ToolStripButton btnEdit;
		private ToolStripButton btnDelete;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton btnExcel;
		private OLVColumn clmnTitle;
		private OLVColumn clmnDescription;
		private OLVColumn clmnContent;
		private OLVColumn clmnGroup;
		private ToolStripButton btnData;

		public SecureTextListForm() {
			InitializeComponent();
			base.toolStrip3.Items.Insert(0, cmbGroup);
			// Both items go in at index 0, so the label, inserted last, ends up left of the combo
			// box and ahead of the base filter strip's search items.
			base.toolStrip3.Items.Insert(0, toolStripLabel5);
			// Must be loaded before any FillMethod call, because FillMethod indexes this list by
			// the combo's selected index.
			groupsList = Group.GetList((int)InfoTypes.Text);
			ComboBoxHelper.AddComboData(groupsList, ref cmbGroup);
			new TypedObjectListView<SecureText>(listView1).GenerateAspectGetters();
			Init(this);
			// Passwords start shown, with the button label to match, only when ShowPercent is not
			// 2; otherwise the designer label stays.
			if(ValdaLor.Code.Utils.DisplayData.ShowPercent != 2) {
				this.DisplayPass = true;
				this.btnData.Text = this.DisplayPass ? "إخفاء كلمة المرور" : "إظهار كلمة المرور";
			}
		}
		
		protected override void FillMethod() {
			// No selection (index -1) gives a null group ID; selecting index 2 gives
			// groupsList[2].ID.
			var groupID = this.cmbGroup.SelectedIndex < 0 ? null : (int?)this.groupsList[this.cmbGroup.SelectedIndex].ID;
			this.modelsList = SecureText.GetList(groupID);				
			this.listView1.SetObjects(this.modelsList);
			this.statusCount.Text = Formatting.PersianCalendarHelper.FormatNumberForDisplay(this.modelsList.Count.ToString());
		}
		
		/// <summary>
		/// Edit and delete are switched together; the designer starts both disabled.
		/// </summary>
		protected override void ControlsEnable(bool en) {
			this.btnEdit.Enabled = this.btnDelete.Enabled = en;
		}

		protected override void btnAdd_Click(object sender, EventArgs e) {
			// Each handler checks Enabled itself, so a direct call still does nothing while the
			// button is disabled. A new record is opened with ID 0, and the list reloads only when
			// the dialog returns OK.
			if(this.btnAdd.Enabled && new SecureTextAddForm(0).ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.FillMethod();
			}
		}

		protected override void btnEdit_Click(object sender, EventArgs e) {
			if(this.btnEdit.Enabled && new SecureTextAddForm(((SecureText)(this.listView1).SelectedObjects[0]).ID).ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.FillMethod();
			}
		}

		protected override void btnDelete_Click(object sender, EventArgs e) {
			if(!this.btnDelete.Enabled) { return;}
			var item = (this.listView1).SelectedObjects[0] as SecureText;
			// Deletion needs both CanDelete returning OK and a Yes answer; if either fails,
			// nothing happens and no message is shown.
			if(SecureText.CanDelete(item.ID) == ValdaLor.Classes.DeleteStates.OK && MessageBoxFa.Show("هل أنت متأكد من حذف الحساب ؟", "تأكيد الحذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes) {
				SecureText.Delete(item.ID, false);
				ValdaLor.Classes.Log.InsertDelete("متن رمز", item.Name, item.ID);
				this.FillMethod();
			}
		}

		protected override void btnExcel_Click(object sender, EventArgs e) {
			if(this.btnExcel.Enabled) { SecureText.ImportExcel(); this.FillMethod(); }
		}
		
		private void btnData_Click(object sender, EventArgs e) {
			this.DisplayPass = ! this.DisplayPass;
			this.btnData.Text = this.DisplayPass ? "إخفاء كلمة المرور" : "إظهار كلمة المرور";
			this.FillMethod();
		}

		private void SecureTextListForm_KeyDown(object sender, KeyEventArgs e) {
			// The shared shortcuts run first (Ctrl+X imports there). After that, Ctrl+S toggles
			// passwords.
			CheckKeyDown(e);
			if(!e.Control) { return;}
			if(e.KeyCode == Keys.S && this.btnData.Enabled) {
				btnData_Click(this, e);
			}
		}
		
		private void listView1_FormatRow(object sender, FormatRowEventArgs e) {
			if(e.Model == null) { return;}
			// Row 0 gets the list's BackColor, row 1 gets AlternateRowBackColor, and so on.
			e.Item.BackColor = e.RowIndex % 2 == 0 ? this.listView1.BackColor : this.listView1.AlternateRowBackColor;
		}

		private void listView1_CellEditFinishing(object sender, CellEditEventArgs e) { 
			// A cell can be opened with a single click, but any edit that yields a different value
			// is cancelled.
			if(e.Value != e.NewValue) { e.Cancel = true; }
		}
		
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {components.Dispose();}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Sets up the toolbar and the four columns, and wires every event handler in this class.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SecureTextListForm));
			this.toolStrip1 = new ToolStrip();
			this.btnAdd = new ToolStripButton();
			this.btnEdit = new ToolStripButton();
			this.btnDelete = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.btnExcel = new ToolStripButton();
			this.btnData = new ToolStripButton();
			this.clmnTitle = new OLVColumn();
			this.clmnDescription = new OLVColumn();
			this.clmnContent = new OLVColumn();
			this.clmnGroup = new OLVColumn();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listView1)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Location = new System.Drawing.Point(5, 0);
			this.panel1.Margin = new Padding(4, 5, 4, 5);
			this.panel1.Size = new System.Drawing.Size(941, 69);
			this.panel2.Size = new System.Drawing.Size(5, 379);
			this.listView1.AllColumns.Add(this.clmnTitle);
			this.listView1.AllColumns.Add(this.clmnDescription);
			this.listView1.AllColumns.Add(this.clmnContent);
			this.listView1.AllColumns.Add(this.clmnGroup);
			this.listView1.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
			this.listView1.Columns.AddRange(new ColumnHeader[] {
			this.clmnTitle,
			this.clmnDescription,
			this.clmnContent,
			this.clmnGroup});
			this.listView1.HeaderUsesThemes = true;
			this.listView1.Location = new System.Drawing.Point(5, 94);
			this.listView1.Margin = new Padding(4, 5, 4, 5);
			this.listView1.Size = new System.Drawing.Size(941, 263);
			this.listView1.CellEditFinishing += this.listView1_CellEditFinishing;
			this.listView1.FormatRow += this.listView1_FormatRow;
			this.toolStrip1.Font = new System.Drawing.Font("Droid Arabic Kufi", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
			this.btnAdd,
			this.btnEdit,
			this.btnDelete,
			this.toolStripSeparator2,
			this.btnExcel,
			this.btnData});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new Padding(0, 0, 2, 0);
			this.toolStrip1.Size = new System.Drawing.Size(941, 69);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			this.btnAdd.Image = Properties.Resources.FolderAdd_48;
			this.btnAdd.ImageScaling = ToolStripItemImageScaling.None;
			this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(52, 66);
			this.btnAdd.Text = "إضافة";
			this.btnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnAdd.ToolTipText = "تحديد كود الصنف/ اسم الصنف";
			this.btnAdd.Click += this.btnAdd_Click;
			this.btnEdit.Enabled = false;
			this.btnEdit.Image = Properties.Resources.FolderEdit_48;
			this.btnEdit.ImageScaling = ToolStripItemImageScaling.None;
			this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(52, 66);
			this.btnEdit.Text = "تعديل";
			this.btnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnEdit.ToolTipText = "تحديد كود الصنف/ اسم الصنف";
			this.btnEdit.Click += this.btnEdit_Click;
			this.btnDelete.Enabled = false;
			this.btnDelete.Image = Properties.Resources.FolderDelete_48;
			this.btnDelete.ImageScaling = ToolStripItemImageScaling.None;
			this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(52, 66);
			this.btnDelete.Text = "حذف";
			this.btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnDelete.ToolTipText = "تحديد كود الصنف/ اسم الصنف";
			this.btnDelete.Click += this.btnDelete_Click;
			this.toolStripSeparator2.Margin = new Padding(5, 0, 5, 0);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 69);
			this.btnExcel.Image = Properties.Resources.FolderExcel_48;
			this.btnExcel.ImageScaling = ToolStripItemImageScaling.None;
			this.btnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExcel.Name = "btnExcel";
			this.btnExcel.Size = new System.Drawing.Size(77, 66);
			this.btnExcel.Text = "إستيراد";
			this.btnExcel.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnExcel.ToolTipText = "تصدير صنف / جميع الأصناف";
			this.btnExcel.Click += this.btnExcel_Click;
			this.btnData.Image = Properties.Resources.FolderPass_48;
			this.btnData.ImageScaling = ToolStripItemImageScaling.None;
			this.btnData.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnData.Name = "btnData";
			this.btnData.Size = new System.Drawing.Size(75, 66);
			this.btnData.Text = "عرض";
			this.btnData.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnData.ToolTipText = "عرض / إخفاء كلمة المرور";
			this.btnData.Click += this.btnData_Click;
			this.clmnTitle.AspectName = "Name";
			this.clmnTitle.Text = "العنوان";
			this.clmnTitle.Width = 100;
			this.clmnDescription.AspectName = "Desc";
			this.clmnDescription.Text = "الوصف";
			this.clmnDescription.Width = 100;
			this.clmnContent.AspectName = "Content";
			this.clmnContent.Tag = "Password";
			this.clmnContent.Text = "المحتوى";
			this.clmnContent.Width = 250;
			this.clmnGroup.AspectName = "GroupInfo.Name";
			this.clmnGroup.Text = "المجموعة";
			this.clmnGroup.Width = 250;
			this.ActivateEnable = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(946, 379);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new Padding(4, 5, 4, 5);
			this.Name = "SecureTextListForm";
			this.Text = "الحسابات المحفوظة";
			this.KeyDown += this.SecureTextListForm_KeyDown;
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.listView1)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
