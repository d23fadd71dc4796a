/*
 * Lists crypto account records in an ObjectListView, filtered by the group chosen in a toolbar
 * combo box. The constructor builds the controls, binds the group list and sets up the column
 * getters. FillMethod reloads the rows for the current group, and every add, edit, delete, import
 * or password-display toggle ends by calling it. The edit and delete buttons start disabled and
 * are switched together by ControlsEnable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ObjectListView = ValdaLor.Controls.ObjectListView;

namespace EasyPassword.Management
{
    public class CryptoListForm : ListForm
    {
        /// <summary>
        /// Rows currently shown; replaced on each FillMethod call.
        /// </summary>
        List<Crypto> _dataSource;

        /// <summary>
        /// Groups in the same order as the combo box items, so a combo index maps straight to an
        /// entry here.
        /// </summary>
        private List<Group> _groupSource;

        #region Initialization

        private IContainer components;
        private ToolStrip toolStrip2;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnExcel;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumn2;
        private OLVColumn olvColumn8;
        private OLVColumn olvColumn5;
        private OLVColumn olvColumn3;
        private OLVColumn olvColumn4;
        private OLVColumn olvColumn7;
        private OLVColumn olvColumn9;
        private OLVColumn olvColumn12;
        private OLVColumn olvColumn11;
        private OLVColumn olvColumn10;
        private OLVColumn olvColumn13;
        private OLVColumn olvColumn14;
        private OLVColumn olvColumn18;
        private OLVColumn olvColumn15;
        private OLVColumn olvColumn16;
        private OLVColumn olvColumn17;
        private ToolStripButton statusLink;
        /// <summary>
        /// Initialized inline so it exists before the constructor inserts it into toolStrip3.
        /// </summary>
        private ToolStripLabel toolStripLabel1 = new ToolStripLabel
        {
            Name = "toolStripLabel1",
            Size = new Size(58, 22),
            Text = "所属分组:"
        };
        private EasyCompletionToolStripComboBox comGroup = new EasyCompletionToolStripComboBox
        {
            FlatStyle = FlatStyle.Standard,
            Font = new Font("宋体", 9F),
            HighlightMatches = false,
            Margin = new Padding(5, 0, 1, 0),
            MatchingMethod = StringMatchingMethod.UseRegexs,
            Name = "comGroup",
            Size = new Size(170, 25)
        };

        #endregion

        /// <summary>
        /// 类列表构造函数
        /// </summary>
        public CryptoListForm()
        {
            InitializeComponent();
            #region 初始化工具栏
            // Both items are inserted at index 0, so the label inserted second ends up left of the
            // combo box.
            toolStrip3.Items.Insert(0, comGroup);
            toolStrip3.Items.Insert(0, toolStripLabel1);
            _groupSource = Group.GetList((int)InfoTypes.Crypto);
            // 绑定项目分类到工具栏
            UiHelpers.ComboBoxHelper.BindToolStripComboBox<Group>(_groupSource, ref comGroup);
            #endregion
            // Must follow InitializeComponent, because the columns and their AspectName values are
            // only created there.
            new TypedObjectListView<Crypto>(listView1).GenerateAspectGetters();
            Init(this);
            if (ValdaLor.Code.Utils.DisplayData.ShowPercent != 2)
            {
                DisplayPass = true;
                // The Ctrl+S toggle in the key handler works only while statusLink is enabled.
                statusLink.Text = DisplayPass ? "已显示密码" : "已隐藏密码";
            }
        }

        #region Abstract Methods

        protected override void FillMethod()
        {
            // No selection (-1) passes null to Crypto.GetList; index 2 would pass
            // _groupSource[2].ID.
            int? groupID = comGroup.SelectedIndex < 0 ? (int?)null : _groupSource[comGroup.SelectedIndex].ID;
            _dataSource = Crypto.GetList(groupID);
            listView1.SetObjects(_dataSource);
            statusCount.Text = Formatting.PersianCalendarHelper.FormatNumberForDisplay(_dataSource.Count.ToString());
        }

        protected override void ControlsEnable(bool en)
        {
            // Edit and delete read SelectedObjects[0], so they stay disabled until this enables
            // them; add is never switched here.
            btnEdit.Enabled = btnDelete.Enabled = en;
        }

        #endregion

        #region Button Events

        /// <summary>
        /// 增加类
        /// </summary>
        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            // The Enabled check makes a call while the button is disabled do nothing.
            if (!btnAdd.Enabled) return;
            if (new CryptoAddForm(0).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        /// <summary>
        /// 编辑类
        /// </summary>
        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnEdit.Enabled) return;
            if (new CryptoAddForm(((Crypto)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        /// <summary>
        /// 删除类
        /// </summary>
        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled) return;
            var id = ((Crypto)listView1.SelectedObjects[0]).ID;
            // The && short-circuits, so the confirmation prompt appears only when CanDelete
            // returns OK.
            if (Crypto.CanDelete(id) == ValdaLor.Classes.DeleteStates.OK && MessageBoxFa.Show("确认要删除吗?", "删除信息", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Crypto.Delete(id, false);
                // Runs before FillMethod, because it reads the name from the still-selected row,
                // which the refill replaces.
                ValdaLor.Classes.Log.InsertDelete("رمز رمزنگاری", ((Crypto)listView1.SelectedObjects[0]).Name, id);
                FillMethod();
            }
        }

        protected override void btnExcel_Click(object sender, EventArgs e)
        {
            if (!btnExcel.Enabled) return;
            // The list is refilled after the import so new rows appear.
            Crypto.ImportExcel();
            FillMethod();
        }

        private void statusLink_Click(object sender, EventArgs e)
        {
            // Flips the flag, updates the button text, then refills the list.
            DisplayPass = !DisplayPass;
            statusLink.Text = DisplayPass ? "已显示密码" : "已隐藏密码";
            FillMethod();
        }

        #endregion

        private void CryptoListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
            // Only Ctrl combinations go past here.
            if (!e.Control) return;
            // Ctrl+X already ran the import in CheckKeyDown.
            if (e.KeyCode == Keys.S)
            {
                if (statusLink.Enabled) statusLink_Click(this, e);
            }
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null) return;
            // Even row indexes get the list's BackColor and odd ones get AlternateRowBackColor, so
            // row 3 is alternate.
            e.Item.BackColor = e.RowIndex % 2 == 0 ? listView1.BackColor : listView1.AlternateRowBackColor;
        }

        private void listView1_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            // Comparison is by object reference, so the edit is cancelled whenever the editor
            // returns a different object from the original value.
            if (e.Value != e.NewValue) e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Initialization

        /// <summary>
        /// Builds the toolbar and 17 columns; each AspectName binds a column to a Crypto property,
        /// and AllColumns and Columns get the same order.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(CryptoListForm));
            this.toolStrip2 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.btnExcel = new ToolStripButton();
            this.statusLink = new ToolStripButton();
            this.olvColumn1 = (new OLVColumn());
            this.olvColumn2 = (new OLVColumn());
            this.olvColumn8 = (new OLVColumn());
            this.olvColumn5 = (new OLVColumn());
            this.olvColumn3 = (new OLVColumn());
            this.olvColumn4 = (new OLVColumn());
            this.olvColumn7 = (new OLVColumn());
            this.olvColumn9 = (new OLVColumn());
            this.olvColumn12 = (new OLVColumn());
            this.olvColumn11 = (new OLVColumn());
            this.olvColumn10 = (new OLVColumn());
            this.olvColumn13 = (new OLVColumn());
            this.olvColumn14 = (new OLVColumn());
            this.olvColumn18 = (new OLVColumn());
            this.olvColumn15 = (new OLVColumn());
            this.olvColumn16 = (new OLVColumn());
            this.olvColumn17 = (new OLVColumn());
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.listView1)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Location = new Point(5, 0);
            this.panel1.Margin = new Padding(4, 5, 4, 5);
            this.panel1.Size = new Size(941, 69);
            // 
            // panel2
            // 
            this.panel2.Size = new Size(5, 379);
            // 
            // listView1
            // 
            this.listView1.AllColumns.Add(this.olvColumn1);
            this.listView1.AllColumns.Add(this.olvColumn2);
            this.listView1.AllColumns.Add(this.olvColumn8);
            this.listView1.AllColumns.Add(this.olvColumn5);
            this.listView1.AllColumns.Add(this.olvColumn9);
            this.listView1.AllColumns.Add(this.olvColumn4);
            this.listView1.AllColumns.Add(this.olvColumn16);
            this.listView1.AllColumns.Add(this.olvColumn3);
            this.listView1.AllColumns.Add(this.olvColumn12);
            this.listView1.AllColumns.Add(this.olvColumn7);
            this.listView1.AllColumns.Add(this.olvColumn11);
            this.listView1.AllColumns.Add(this.olvColumn10);
            this.listView1.AllColumns.Add(this.olvColumn13);
            this.listView1.AllColumns.Add(this.olvColumn14);
            this.listView1.AllColumns.Add(this.olvColumn18);
            this.listView1.AllColumns.Add(this.olvColumn15);
            this.listView1.AllColumns.Add(this.olvColumn17);
            this.listView1.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2,
            this.olvColumn8,
            this.olvColumn5,
            this.olvColumn9,
            this.olvColumn4,
            this.olvColumn16,
            this.olvColumn3,
            this.olvColumn12,
            this.olvColumn7,
            this.olvColumn11,
            this.olvColumn10,
            this.olvColumn13,
            this.olvColumn14,
            this.olvColumn18,
            this.olvColumn15,
            this.olvColumn17});
            this.listView1.Location = new Point(5, 94);
            this.listView1.Margin = new Padding(4, 5, 4, 5);
            this.listView1.Size = new Size(941, 263);
            this.listView1.CellEditFinishing += new CellEditEventHandler(this.listView1_CellEditFinishing);
            this.listView1.FormatRow += new EventHandler<FormatRowEventArgs>(this.listView1_FormatRow);
            this.listView1.HeaderUsesThemes = true;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.ImageScalingSize = new Size(24, 24);
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.toolStripSeparator1,
            this.btnExcel,
            this.statusLink});
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new Padding(0, 0, 2, 0);
            this.toolStrip2.Size = new Size(941, 69);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = Properties.Resources.FolderAdd_48;
            this.btnAdd.ImageScaling = ToolStripItemImageScaling.None;
            this.btnAdd.ImageTransparentColor = Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(52, 66);
            this.btnAdd.Text = "增加";
            this.btnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnAdd.ToolTipText = "增加账户 (Ctrl+N)";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = Properties.Resources.FolderEdit_48;
            this.btnEdit.ImageScaling = ToolStripItemImageScaling.None;
            this.btnEdit.ImageTransparentColor = Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(52, 66);
            this.btnEdit.Text = "编辑";
            this.btnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnEdit.ToolTipText = "编辑账户 (Ctrl+E)";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = Properties.Resources.FolderDelete_48;
            this.btnDelete.ImageScaling = ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(52, 66);
            this.btnDelete.Text = "删除";
            this.btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDelete.ToolTipText = "删除账户 (Ctrl+D)";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new Padding(5, 0, 5, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 69);
            // 
            // btnExcel
            // 
            this.btnExcel.Image = Properties.Resources.FolderExcel_48;
            this.btnExcel.ImageScaling = ToolStripItemImageScaling.None;
            this.btnExcel.ImageTransparentColor = Color.Magenta;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(77, 66);
            this.btnExcel.Text = "EXCEL导入";
            this.btnExcel.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnExcel.ToolTipText = "从Excel导入账户 (Ctrl+X)";
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            // 
            // statusLink
            // 
            this.statusLink.Image = Properties.Resources.FolderPass_48;
            this.statusLink.ImageScaling = ToolStripItemImageScaling.None;
            this.statusLink.ImageTransparentColor = Color.Magenta;
            this.statusLink.Name = "statusLink";
            this.statusLink.Size = new Size(75, 66);
            this.statusLink.Text = "已显示密码";
            this.statusLink.TextImageRelation = TextImageRelation.ImageAboveText;
            this.statusLink.ToolTipText = "切换是否显示密码/设置自动截屏屏幕Toekn (Ctrl+S)";
            this.statusLink.Click += new EventHandler(this.statusLink_Click);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "Name";
            this.olvColumn1.Text = "نام";
            this.olvColumn1.Width = 100;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "GroupInfo";
            this.olvColumn2.Text = "گروه";
            this.olvColumn2.Width = 100;
            // 
            // olvColumn8
            // 
            this.olvColumn8.AspectName = "Username";
            this.olvColumn8.Text = "نام کاربری";
            this.olvColumn8.Width = 140;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "Password";
            this.olvColumn5.Tag = "Password";
            this.olvColumn5.Text = "رمز عبور";
            this.olvColumn5.Width = 140;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "TwoFA";
            this.olvColumn3.Tag = "Password";
            this.olvColumn3.Text = "کد 2FA";
            this.olvColumn3.Width = 120;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "Mobile";
            this.olvColumn4.Text = "موبایل";
            this.olvColumn4.Width = 120;
            // 
            // olvColumn7
            // 
            this.olvColumn7.AspectName = "USDT";
            this.olvColumn7.Text = "USDT";
            this.olvColumn7.Width = 150;
            // 
            // olvColumn9
            // 
            this.olvColumn9.AspectName = "Email";
            this.olvColumn9.Text = "ایمیل";
            this.olvColumn9.Width = 120;
            // 
            // olvColumn12
            // 
            this.olvColumn12.AspectName = "Phrases";
            this.olvColumn12.Tag = "Password";
            this.olvColumn12.Text = "عبارات بازیابی";
            this.olvColumn12.Width = 100;
            // 
            // olvColumn11
            // 
            this.olvColumn11.AspectName = "BTC";
            this.olvColumn11.Text = "BTC";
            this.olvColumn11.Width = 100;
            // 
            // olvColumn10
            // 
            this.olvColumn10.AspectName = "BNB";
            this.olvColumn10.Text = "BNB";
            this.olvColumn10.Width = 100;
            // 
            // olvColumn13
            // 
            this.olvColumn13.AspectName = "ETH";
            this.olvColumn13.Text = "ETH";
            this.olvColumn13.Width = 100;
            // 
            // olvColumn14
            // 
            this.olvColumn14.AspectName = "Tron";
            this.olvColumn14.Text = "Tron";
            this.olvColumn14.Width = 100;
            // 
            // olvColumn18
            // 
            this.olvColumn18.AspectName = "USDC";
            this.olvColumn18.Text = "USDC";
            this.olvColumn18.Width = 100;
            // 
            // olvColumn15
            // 
            this.olvColumn15.AspectName = "Dai";
            this.olvColumn15.Text = "Dai";
            this.olvColumn15.Width = 100;
            // 
            // olvColumn17
            // 
            this.olvColumn17.AspectName = "Desc";
            this.olvColumn17.Text = "توضیحات";
            this.olvColumn17.Width = 100;
            // 
            // olvColumn16
            // 
            this.olvColumn16.AspectName = "Site";
            this.olvColumn16.Text = "سایت";
            this.olvColumn16.Width = 200;
            // 
            // frmTypeList
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(946, 379);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "frmTypeList";
            this.Text = "密码类";
            this.KeyDown += new KeyEventHandler(this.CryptoListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.listView1)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
