/*
 * A Windows Forms list window shows panel records in an object list view, filtered by a group
 * picked from a combo box that the constructor adds to an inherited tool strip. FillMethod loads
 * the panels for the selected group, or passes null when no group is selected, and shows the row
 * count. Edit and delete take the first selected panel and branch on its group's type ID to the
 * matching editor form or Delete call. After a dialog returns OK, or after a delete, FillMethod
 * runs again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyPassword.Properties;

namespace EasyPassword.Management
{
    public class PanelListForm : ListForm
    {
        private List<Panel> mPanelList;
        /// <summary>
        /// FillMethod indexes this list with the combo's SelectedIndex, so it has to hold the
        /// groups in the order the combo shows them.
        /// </summary>
        private List<Group> mGroupList;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private OLVColumn colTitle;
        private OLVColumn colGroup;
        private OLVColumn colDescription;
        private OLVColumn colId;

        private ToolStripLabel lbl1 = new ToolStripLabel
        {
            Name = "lbl1",
            Size = new System.Drawing.Size(58, 22),
            Text = "نوع پنل:"
        };

        private EasyCompletionToolStripComboBox cboType = new EasyCompletionToolStripComboBox
        {
            FlatStyle = FlatStyle.Standard,
            Font = new System.Drawing.Font("Segoe UI", 9F),
            HighlightMatches = false,
            Margin = new Padding(5, 0, 1, 0),
            MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs,
            Name = "cboType",
            Size = new System.Drawing.Size(170, 25)
        };

        public PanelListForm()
        {
            InitializeComponent();
            // Both items go in at index 0, so lbl1, inserted second, ends up before the combo: the
            // strip reads [lbl1, cboType, ...].
            toolStrip3.Items.Insert(0, cboType);
            toolStrip3.Items.Insert(0, lbl1);

            mGroupList = Group.GetList();
            UiHelpers.ComboBoxHelper.FillCombo<Group>(mGroupList, ref cboType);
            // Builds typed getters for Panel so the columns' AspectName paths are read from each
            // Panel row.
            new TypedObjectListView<Panel>(listView1).GenerateAspectGetters();
            
            Init(this);
        }

        protected override void FillMethod()
        {
            int? groupid = null;
            // SelectedIndex is -1 when nothing is picked, which leaves groupid null.
            if (cboType.SelectedIndex >= 0)
                groupid = mGroupList[cboType.SelectedIndex].ID;
            
            mPanelList = Panel.GetList(groupid);
            listView1.SetObjects(mPanelList);
            statusCount.Text = Formatting.PersianCalendarHelper.FormatNumberForDisplay(mPanelList.Count.ToString());
        }

        protected override void ControlsEnable(bool en)
        {
            // Add stays enabled throughout; only the buttons that need a selected row are toggled.
            btnEdit.Enabled = btnDelete.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (btnAdd.Enabled)
            {
                // Add always opens the text form, whatever group the combo shows.
                using (var form = new SecureTextAddForm(0))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                        FillMethod();
                }
            }
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (btnEdit.Enabled)
            {
                // Takes the first selected row only; the button is enabled through ControlsEnable,
                // which edit relies on to have a selection.
                var panel = (Panel)listView1.SelectedObjects[0];
                Form f = null;
                // A type ID matching none of the six cases leaves f null, so no form opens.
                switch (panel.GroupInfo.TypeInfo.ID)
                {
                    case (int)InfoTypes.Login:
                        f = new LoginAddForm(panel.ID);
                        break;
                    case (int)InfoTypes.Account:
                        f = new AccountAddForm(panel.ID);
                        break;
                    case (int)InfoTypes.Text:
                        f = new SecureTextAddForm(panel.ID);
                        break;
                    case (int)InfoTypes.Crypto:
                        f = new CryptoAddForm(panel.ID);
                        break;
                    case (int)InfoTypes.Personal:
                        f = new PersonalAddForm(panel.ID);
                        break;
                    case (int)InfoTypes.Other:
                        f = new OtherAddForm(panel.ID);
                        break;
                }
                if (f != null)
                {
                    // The using block disposes the dialog whether it returns OK or not.
                    using (f)
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                            FillMethod();
                    }
                }
            }
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled)
                return;

            // Any answer other than Yes leaves the panel untouched.
            if (MessageBoxFa.Show(Resources.SureMsg, Resources.Confirm, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) != MBFDialogResult.Yes)
                return;

            var panel = (Panel)listView1.SelectedObjects[0];
            switch (panel.GroupInfo.TypeInfo.ID)
            {
                case (int)InfoTypes.Login:
                    Login.Delete(panel.ID, false);
                    break;
                case (int)InfoTypes.Account:
                    Account.Delete(panel.ID, false);
                    break;
                case (int)InfoTypes.Text:
                    SecureText.Delete(panel.ID, false);
                    break;
                case (int)InfoTypes.Crypto:
                    Crypto.Delete(panel.ID, false);
                    break;
                case (int)InfoTypes.Personal:
                    Personal.Delete(panel.ID, false);
                    break;
                case (int)InfoTypes.Other:
                    Other.Delete(panel.ID, false);
                    break;
            }
            // The name and type come from the panel object already read, so they are still at hand
            // after its record is deleted.
            ValdaLor.Classes.Log.InsertDelete(panel.GroupInfo.TypeInfo.Name, panel.Name, panel.ID);
            FillMethod();
        }

        private void PanelListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        /// <summary>
        /// Even rows use the normal back color and odd rows the alternate color, e.g. row 0 normal,
        /// row 1 alternate, row 2 normal.
        /// </summary>
        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null) return;
            e.Item.BackColor = e.RowIndex % 2 == 0 ? listView1.BackColor : listView1.AlternateRowBackColor;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the columns bind to Panel's ID, Name, GroupInfo.Name and Desc, and edit
        /// and delete start disabled until a row is selected.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelListForm));
            this.toolStrip1 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.colTitle = new OLVColumn();
            this.colGroup = new OLVColumn();
            this.colDescription = new OLVColumn();
            this.colId = new OLVColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Margin = new Padding(4, 5, 4, 5);
            this.panel1.Size = new System.Drawing.Size(941, 69);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(5, 379);
            // 
            // listView1
            // 
            this.listView1.AllColumns.Add(this.colId);
            this.listView1.AllColumns.Add(this.colTitle);
            this.listView1.AllColumns.Add(this.colGroup);
            this.listView1.AllColumns.Add(this.colDescription);
            this.listView1.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.colId,
            this.colTitle,
            this.colGroup,
            this.colDescription});
            this.listView1.HeaderUsesThemes = true;
            this.listView1.Location = new System.Drawing.Point(5, 94);
            this.listView1.Margin = new Padding(4, 5, 4, 5);
            this.listView1.Size = new System.Drawing.Size(941, 263);
            this.listView1.FormatRow += new EventHandler<FormatRowEventArgs>(this.listView1_FormatRow);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(941, 69);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = Resources.FolderAdd_48;
            this.btnAdd.ImageScaling = ToolStripItemImageScaling.None;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(52, 66);
            this.btnAdd.Text = "جدید";
            this.btnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnAdd.ToolTipText = "جدید";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = Resources.FolderEdit_48;
            this.btnEdit.ImageScaling = ToolStripItemImageScaling.None;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(52, 66);
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnEdit.ToolTipText = "ویرایش";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = Resources.FolderDelete_48;
            this.btnDelete.ImageScaling = ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(52, 66);
            this.btnDelete.Text = "حذف";
            this.btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDelete.ToolTipText = "حذف";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // colTitle
            // 
            this.colTitle.AspectName = "Name";
            this.colTitle.Text = "عنوان";
            this.colTitle.Width = 100;
            // 
            // colGroup
            // 
            this.colGroup.AspectName = "GroupInfo.Name";
            this.colGroup.Text = "گروه";
            this.colGroup.Width = 100;
            // 
            // colDescription
            // 
            this.colDescription.AspectName = "Desc";
            this.colDescription.Text = "توضیحات";
            this.colDescription.Width = 250;
            // 
            // colId
            // 
            this.colId.AspectName = "ID";
            this.colId.Text = "کد";
            this.colId.Width = 100;
            // 
            // PanelListForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 379);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "PanelListForm";
            this.Text = "پنل‌ها";
            this.KeyDown += new KeyEventHandler(this.PanelListForm_KeyDown);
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
