/*
 * Lists Other records in a grid, filtered by the group chosen in a combo box, with toolbar actions
 * to add, edit, delete and import from a spreadsheet. The constructor builds the controls, places
 * the group combo box in toolStrip3, loads the groups for the Other info type into it, and then
 * calls Init. FillMethod reloads the records and the count, and each add, edit, delete or import
 * that succeeds calls it again. Each action handler first checks its own button's Enabled flag, so
 * calling it while that button is disabled does nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyPassword.Management
{
	public class OtherListForm : ListForm
	{
		/// <summary>
		/// Records last loaded by FillMethod; its count is shown in statusCount.
		/// </summary>
		private List<Other> others;
		/// <summary>
		/// FillMethod assumes combo box item i matches groups[i].
		/// </summary>
		private List<Group> groups;
		private System.ComponentModel.IContainer components;
		private ToolStrip toolStrip1;
		private ToolStripButton tsBtnAdd;
		private ToolStripButton tsBtnEdit;
		private ToolStripButton tsBtnDelete;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton tsBtnExcel;
		private OLVColumn nameOlvColumn;
		private OLVColumn groupOlvColumn;
		private OLVColumn info1OlvColumn;
		private OLVColumn descOlvColumn;
		private OLVColumn info2OlvColumn;
		private OLVColumn info3OlvColumn;
		private OLVColumn info4OlvColumn;
		private OLVColumn info5OlvColumn;
		private OLVColumn info6OlvColumn;
		private OLVColumn info7OlvColumn;
		private OLVColumn info8OlvColumn;
		private OLVColumn info9OlvColumn;
		private ToolStripLabel toolStripLabel1 = new ToolStripLabel
					{
					Name = "toolStripLabel1",
					Size = new System.Drawing.Size(58, 22),
					Text = "分组名称"
					};
		private EasyCompletionToolStripComboBox cmbGroup = new EasyCompletionToolStripComboBox()
		{
			FlatStyle = FlatStyle.Standard,
			Font = new System.Drawing.Font("宋体", 9F),
			HighlightMatches = false,
			Margin = new System.Windows.Forms.Padding(5, 0, 1, 0),
			MatchingMethod = StringMatchingMethod.UseRegexs,
			Name = "cmbGroup",
			Size = new System.Drawing.Size(170, 25)
				};
		public OtherListForm()
		{
			InitializeComponent();
			// Both items are inserted at index 0, so the label, inserted second, ends up before
			// the combo box.
			this.toolStrip3.Items.Insert(0, cmbGroup);
			this.toolStrip3.Items.Insert(0, toolStripLabel1);
			this.groups = Group.GetList((int)InfoTypes.Other);
			UiHelpers.ComboBoxHelper.FillComboBox<Group>(this.groups, ref this.cmbGroup);
			new TypedObjectListView<Other>(this.listView1).GenerateAspectGetters();
			this.Init(this);
		}
		protected override void FillMethod()
		{
			// A SelectedIndex of -1 (no selection) gives a null group id; index 2 would use
			// groups[2].ID.
			int? groupId = (cmbGroup.SelectedIndex < 0) ? null : (int?)this.groups[cmbGroup.SelectedIndex].ID;
			this.others = Other.GetList(groupId);
			listView1.SetObjects(others);
			statusCount.Text = Formatting.PersianCalendarHelper.FormatNumberForDisplay(others.Count.ToString());
		}
		protected override void ControlsEnable(bool en)
		{
			// One flag drives both buttons, so edit and delete are always enabled or disabled
			// together.
			this.tsBtnEdit.Enabled = (this.tsBtnDelete.Enabled = en);
		}
		protected override void btnAdd_Click(object sender, EventArgs e)
		{
			if (this.tsBtnAdd.Enabled)
			{
				// An id of 0 opens the dialog for a new record, while edit passes the selected
				// record's ID.
				using (OtherAddForm form = new OtherAddForm(0))
				{
					if (form.ShowDialog() == DialogResult.OK)
					{
						this.FillMethod();
					}
				}
			}
		}
		protected override void btnEdit_Click(object sender, EventArgs e)
		{
			if (this.tsBtnEdit.Enabled)
			{
				// When several rows are selected, only the first one is edited.
				using (OtherAddForm form = new OtherAddForm(((Other)this.listView1.SelectedObjects[0]).ID))
				{
					if (form.ShowDialog() == DialogResult.OK)
					{
						FillMethod();
					}
				}
			}
		}
		protected override void btnDelete_Click(object sender, EventArgs e)
		{
			if (!this.tsBtnDelete.Enabled)
			{
				return;
			}
			int id = ((Other)this.listView1.SelectedObjects[0]).ID;
			// The confirmation is shown only when CanDelete returns OK; any other result skips
			// deletion without asking.
			if (Other.CanDelete(id) == ValdaLor.Classes.DeleteStates.OK && MessageBoxFa.Show("确定要删除所选数据吗?", "操作提示", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
			{
				Other.Delete(id, false);
				// The name is read from the still-current selection before FillMethod reloads the
				// list.
				ValdaLor.Classes.Log.InsertDelete("سایر اطلاعات", ((Other)this.listView1.SelectedObjects[0]).Name, id);
				this.FillMethod();
			}
		}
		protected override void btnExcel_Click(object sender, EventArgs e)
		{
			if (this.tsBtnExcel.Enabled)
			{
				Other.ImportExcel();
				this.FillMethod();
			}
		}
		private void OtherListForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+X, the spreadsheet import, runs in CheckKeyDown.
			CheckKeyDown(e);
		}
		private void listView1_FormatRow(object sender, FormatRowEventArgs e)
		{
			if (e.Model == null)
			{
				return;
			}
			// Even rows keep the list's BackColor and odd rows use AlternateRowBackColor: row 0 is
			// plain, row 1 is alternate.
			e.Item.BackColor = ((e.RowIndex % 2 == 0) ? this.listView1.BackColor : this.listView1.AlternateRowBackColor);
		}
		private void listView1_CellEditFinishing(object sender, CellEditEventArgs e)
		{
			// The edit is cancelled whenever the new value differs from the old one under !=, so
			// in-place cell edits are not kept.
			if (e.Value != e.NewValue)
			{
				e.Cancel = true;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Columns bind to Other by aspect name, and groupOlvColumn follows the nested path
		/// GroupInfo.Name. Edit and delete start disabled until ControlsEnable turns them on.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(OtherListForm));
			this.toolStrip1 = new ToolStrip();
			this.tsBtnAdd = new ToolStripButton();
			this.tsBtnEdit = new ToolStripButton();
			this.tsBtnDelete = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.tsBtnExcel = new ToolStripButton();
			this.nameOlvColumn = new OLVColumn();
			this.groupOlvColumn = new OLVColumn();
			this.info1OlvColumn = new OLVColumn();
			this.descOlvColumn = new OLVColumn();
			this.info2OlvColumn = new OLVColumn();
			this.info3OlvColumn = new OLVColumn();
			this.info4OlvColumn = new OLVColumn();
			this.info5OlvColumn = new OLVColumn();
			this.info6OlvColumn = new OLVColumn();
			this.info7OlvColumn = new OLVColumn();
			this.info8OlvColumn = new OLVColumn();
			this.info9OlvColumn = new OLVColumn();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listView1)).BeginInit();
			this.toolStrip1.SuspendLayout();
			base.SuspendLayout();
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Location = new System.Drawing.Point(5, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.panel1.Size = new System.Drawing.Size(941, 69);
			this.panel2.Size = new System.Drawing.Size(5, 379);
			this.listView1.AllColumns.Add(this.nameOlvColumn);
			this.listView1.AllColumns.Add(this.groupOlvColumn);
			this.listView1.AllColumns.Add(this.info1OlvColumn);
			this.listView1.AllColumns.Add(this.info2OlvColumn);
			this.listView1.AllColumns.Add(this.info3OlvColumn);
			this.listView1.AllColumns.Add(this.info4OlvColumn);
			this.listView1.AllColumns.Add(this.info5OlvColumn);
			this.listView1.AllColumns.Add(this.info6OlvColumn);
			this.listView1.AllColumns.Add(this.info7OlvColumn);
			this.listView1.AllColumns.Add(this.info8OlvColumn);
			this.listView1.AllColumns.Add(this.info9OlvColumn);
			this.listView1.AllColumns.Add(this.descOlvColumn);
			this.listView1.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
			this.listView1.Columns.AddRange(new ColumnHeader[]
			{
				this.nameOlvColumn,
				this.groupOlvColumn,
				this.info1OlvColumn,
				this.info2OlvColumn,
				this.info3OlvColumn,
				this.info4OlvColumn,
				this.info5OlvColumn,
				this.info6OlvColumn,
				this.info7OlvColumn,
				this.info8OlvColumn,
				this.info9OlvColumn,
				this.descOlvColumn
			});
			this.listView1.HeaderUsesThemes = true;
			this.listView1.Location = new System.Drawing.Point(5, 94);
			this.listView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.listView1.Size = new System.Drawing.Size(941, 263);
			this.listView1.CellEditFinishing += new CellEditEventHandler(listView1_CellEditFinishing);
			this.listView1.FormatRow += new EventHandler<FormatRowEventArgs>(listView1_FormatRow);
			this.toolStrip1.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.tsBtnAdd,
				this.tsBtnEdit,
				this.tsBtnDelete,
				this.toolStripSeparator1,
				this.tsBtnExcel
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.toolStrip1.Size = new System.Drawing.Size(941, 69);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			this.tsBtnAdd.Image = EasyPassword.Properties.Resources.FolderAdd_48;
			this.tsBtnAdd.ImageScaling = ToolStripItemImageScaling.None;
			this.tsBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnAdd.Name = "tsBtnAdd";
			this.tsBtnAdd.Size = new System.Drawing.Size(52, 66);
			this.tsBtnAdd.Text = "增加";
			this.tsBtnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
			this.tsBtnAdd.ToolTipText = "增加(&A)";
			this.tsBtnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.tsBtnEdit.Enabled = false;
			this.tsBtnEdit.Image = EasyPassword.Properties.Resources.FolderEdit_48;
			this.tsBtnEdit.ImageScaling = ToolStripItemImageScaling.None;
			this.tsBtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnEdit.Name = "tsBtnEdit";
			this.tsBtnEdit.Size = new System.Drawing.Size(52, 66);
			this.tsBtnEdit.Text = "编辑";
			this.tsBtnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
			this.tsBtnEdit.ToolTipText = "编辑(&E)";
			this.tsBtnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			this.tsBtnDelete.Enabled = false;
			this.tsBtnDelete.Image = EasyPassword.Properties.Resources.FolderDelete_48;
			this.tsBtnDelete.ImageScaling = ToolStripItemImageScaling.None;
			this.tsBtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnDelete.Name = "tsBntNull";
			this.tsBtnDelete.Size = new System.Drawing.Size(52, 66);
			this.tsBtnDelete.Text = "删除";
			this.tsBtnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
			this.tsBtnDelete.ToolTipText = "删除(&D)";
			this.tsBtnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 69);
			this.tsBtnExcel.Image = EasyPassword.Properties.Resources.FolderPass_48;
			this.tsBtnExcel.ImageScaling = ToolStripItemImageScaling.None;
			this.tsBtnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnExcel.Name = "tsBtnExcel";
			this.tsBtnExcel.Size = new System.Drawing.Size(77, 66);
			this.tsBtnExcel.Text = "导入Excel";
			this.tsBtnExcel.TextImageRelation = TextImageRelation.ImageAboveText;
			this.tsBtnExcel.ToolTipText = "导入Excel(&X)";
			this.tsBtnExcel.Click += new System.EventHandler(this.btnExcel_Click);
			this.nameOlvColumn.AspectName = "Name";
			this.nameOlvColumn.Text = "名称";
			this.nameOlvColumn.Width = 100;
			this.groupOlvColumn.AspectName = "GroupInfo.Name";
			this.groupOlvColumn.Text = "分组";
			this.groupOlvColumn.Width = 100;
			this.info1OlvColumn.AspectName = "Info1";
			this.info1OlvColumn.Text = "信息一";
			this.info1OlvColumn.Width = 80;
			this.descOlvColumn.AspectName = "Desc";
			this.descOlvColumn.Text = "备注";
			this.descOlvColumn.Width = 250;
			this.info2OlvColumn.AspectName = "Info2";
			this.info2OlvColumn.Text = "信息二";
			this.info2OlvColumn.Width = 80;
			this.info3OlvColumn.AspectName = "Info3";
			this.info3OlvColumn.Text = "信息三";
			this.info3OlvColumn.Width = 80;
			this.info4OlvColumn.AspectName = "Info4";
			this.info4OlvColumn.Text = "信息四";
			this.info4OlvColumn.Width = 80;
			this.info5OlvColumn.AspectName = "Info5";
			this.info5OlvColumn.Text = "信息五";
			this.info5OlvColumn.Width = 80;
			this.info6OlvColumn.AspectName = "Info6";
			this.info6OlvColumn.Text = "信息六";
			this.info6OlvColumn.Width = 80;
			this.info7OlvColumn.AspectName = "Info7";
			this.info7OlvColumn.Text = "信息七";
			this.info7OlvColumn.Width = 80;
			this.info8OlvColumn.AspectName = "Info8";
			this.info8OlvColumn.Text = "信息八";
			this.info8OlvColumn.Width = 80;
			this.info9OlvColumn.AspectName = "Info9";
			this.info9OlvColumn.Text = "信息九";
			this.info9OlvColumn.Width = 150;
			base.ActivateEnable = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(946, 379);
			base.Icon = ((System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon"));
			base.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			base.Name = "OtherListForm";
			this.Text = "访问密码列表";
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OtherListForm_KeyDown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.listView1)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
