/*
 * Shows saved login records in a list view, filtered by a group chosen in a toolbar combo box, and
 * lets the user add, edit, delete, import and toggle password display. The constructor builds the
 * controls, loads the login groups into the combo box and calls the base form's Init. Accepting a
 * dialog, confirming a delete, importing and toggling the display each end in FillMethod.
 * FillMethod reloads the records for the current group and updates the count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;
using static ValdaLor.Code.Utils;

namespace EasyPassword.Management
{
    public class LoginListForm : ListForm
    {
        /// <summary>
        /// Holds the list from the last FillMethod call and is replaced on every reload.
        /// </summary>
        private List<Login> pList;

        /// <summary>
        /// Holds the login groups in the same order as the combo box items, so a combo index is
        /// also an index into this list.
        /// </summary>
        List<Group> gList;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton addButton;
        private ToolStripButton modifyButton;
        private ToolStripButton deleteButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton excelButton;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumn2;
        private OLVColumn olvColumn3;
        private OLVColumn olvColumn4;
        private OLVColumn olvColumn5;
        private OLVColumn olvColumn6;
        private OLVColumn olvColumn7;
        private OLVColumn olvColumn8;
        private ToolStripButton displayButton;

        readonly ToolStripLabel groupsLabel = new ToolStripLabel { Name = "groupsLabel", Size = new System.Drawing.Size(58, 22), Text = "分组:" };
        readonly EasyCompletionToolStripComboBox groupsCmbox = new EasyCompletionToolStripComboBox { FlatStyle = FlatStyle.Standard, Font = new System.Drawing.Font("文泉驿微米黑", 9F), HighlightMatches = false, Margin = new Padding(5, 0, 1, 0), MatchingMethod = StringMatchingMethod.UseRegexs, Name = "groupsCmbox", Size = new System.Drawing.Size(170, 25) };

        public LoginListForm()
        {
            InitializeComponent();

            // Both items go in at index 0, so the label, inserted second, ends up first: label,
            // then combo box, then the existing items.
            toolStrip3.Items.Insert(0, groupsCmbox);
            toolStrip3.Items.Insert(0, groupsLabel);
            gList = Group.GetList((int)InfoTypes.Login);
            UiHelpers.ComboBoxHelper.Fill(gList, ref groupsCmbox);

            new TypedObjectListView<Login>(listView1).GenerateAspectGetters();

            Init(this);

            // Any ShowPercent value other than 2 turns password display on at startup.
            if (DisplayData.ShowPercent != 2)
            {
                DisplayPass = true;
                displayButton.Text = DisplayPass ? "隐藏全部密码" : "显示全部密码";
            }
        }

        protected override void FillMethod()
        {
            // With no group selected the index is -1 and the query gets null; otherwise index 2,
            // for example, passes gList[2].ID.
            int? groupId = groupsCmbox.SelectedIndex < 0 ? null : (int?)gList[groupsCmbox.SelectedIndex].ID;
            pList = Login.GetList(groupId);
            listView1.SetObjects(pList);
            statusCount.Text = Formatting.PersianCalendarHelper.FormatNumberForDisplay(pList.Count.ToString());
        }

        /// <summary>
        /// InitializeComponent creates modify and delete disabled, and this is what enables them,
        /// so their handlers assume a row is selected.
        /// </summary>
        protected override void ControlsEnable(bool en)
        {
            modifyButton.Enabled = deleteButton.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (!addButton.Enabled) return;
            LoginAddForm myForm = new LoginAddForm(0);
            if (myForm.ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!modifyButton.Enabled) return;
            Login item = (Login)listView1.SelectedObjects[0];
            LoginAddForm myForm = new LoginAddForm(item.ID);
            if (myForm.ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!deleteButton.Enabled) return;
            Login item = (Login)listView1.SelectedObjects[0];
            // A result other than OK from CanDelete stops the delete silently, before the confirmation
            // prompt is shown.
            if (Login.CanDelete(item.ID) != ValdaLor.Classes.DeleteStates.OK)
                return;
            if (MessageBoxFa.Show("确定要删除该密码记录？", "删除密码", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information)
                == MBFDialogResult.Yes)
            {
                // The record is deleted before the log entry is written, and the list is reloaded
                // last so the removed row disappears.
                Login.Delete(item.ID, false);
                ValdaLor.Classes.Log.InsertDelete("ورود", item.Name, item.ID);
                FillMethod();
            }
        }

        protected override void btnExcel_Click(object sender, EventArgs e)
        {
            if (!excelButton.Enabled) return;
            // The list is reloaded after the import returns, whatever the import did.
            Login.ImportExcel();
            FillMethod();
        }

        private void displayButton_Click(object sender, EventArgs e)
        {
            DisplayPass = !DisplayPass;
            displayButton.Text = DisplayPass ? "隐藏全部密码" : "显示全部密码";
            FillMethod();
        }

        private void LoginListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);

            if (!e.Control)
                return;

            // Ctrl+X already ran the spreadsheet import in CheckKeyDown; Ctrl+S toggles password
            // display while its button is enabled.
            if (e.KeyCode == Keys.S && displayButton.Enabled)
                displayButton_Click(this, e);
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null) return;
            // Even rows keep the list's own background and odd rows use the alternate color, so
            // row 3 gets AlternateRowBackColor.
            e.Item.BackColor = (e.RowIndex % 2) == 0 ? listView1.BackColor : listView1.AlternateRowBackColor;
        }

        private void listView1_CellEditFinishing(object sender, ValdaLor.Controls.CellEditEventArgs e)
        {
            // A single click opens a cell for editing, but any edit whose new value is a different
            // object from the old one is cancelled.
            if (!object.ReferenceEquals(e.Value, e.NewValue))
                e.Cancel = true;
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
        /// Builds the toolbar with five buttons and a separator, and shows the eight columns in the
        /// order 1, 2, 5, 3, 4, 7, 6, 8. Modify and delete start disabled here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginListForm));
            this.toolStrip1 = new ToolStrip();
            this.addButton = new ToolStripButton();
            this.modifyButton = new ToolStripButton();
            this.deleteButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.excelButton = new ToolStripButton();
            this.displayButton = new ToolStripButton();
            this.olvColumn1 = new OLVColumn();
            this.olvColumn2 = new OLVColumn();
            this.olvColumn3 = new OLVColumn();
            this.olvColumn4 = new OLVColumn();
            this.olvColumn5 = new OLVColumn();
            this.olvColumn6 = new OLVColumn();
            this.olvColumn7 = new OLVColumn();
            this.olvColumn8 = new OLVColumn();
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
            this.listView1.AllColumns.Add(this.olvColumn1);
            this.listView1.AllColumns.Add(this.olvColumn2);
            this.listView1.AllColumns.Add(this.olvColumn5);
            this.listView1.AllColumns.Add(this.olvColumn3);
            this.listView1.AllColumns.Add(this.olvColumn4);
            this.listView1.AllColumns.Add(this.olvColumn7);
            this.listView1.AllColumns.Add(this.olvColumn6);
            this.listView1.AllColumns.Add(this.olvColumn8);
            this.listView1.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2,
            this.olvColumn5,
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn7,
            this.olvColumn6,
            this.olvColumn8});
            this.listView1.HeaderUsesThemes = true;
            this.listView1.Location = new System.Drawing.Point(5, 94);
            this.listView1.Margin = new Padding(4, 5, 4, 5);
            this.listView1.Size = new System.Drawing.Size(941, 263);
            this.listView1.CellEditFinishing += new CellEditEventHandler(this.listView1_CellEditFinishing);
            this.listView1.FormatRow += new EventHandler<FormatRowEventArgs>(this.listView1_FormatRow);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font(StringTable.StringLookup.Get(unchecked(-645857343 - -585478121) ^ -60382208), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.addButton,
            this.modifyButton,
            this.deleteButton,
            this.toolStripSeparator1,
            this.excelButton,
            this.displayButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = StringTable.StringLookup.Get(97376667 ^ 97333677);
            this.toolStrip1.Padding = new Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(941, 69);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = StringTable.StringLookup.Get(~-268296001 ^ 268253046);
            // 
            // addButton
            // 
            this.addButton.Image = Properties.Resources.FolderAdd_48;
            this.addButton.ImageScaling = ToolStripItemImageScaling.None;
            this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addButton.Name = StringTable.StringLookup.Get(2115011669 ^ 2115250471);
            this.addButton.Size = new System.Drawing.Size(52, 66);
            this.addButton.Text = StringTable.StringLookup.Get(796190322 ^ 795888624);
            this.addButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.addButton.ToolTipText = StringTable.StringLookup.Get(unchecked(-(-1146267432)) ^ 1146489510);
            this.addButton.Click += new EventHandler(this.btnAdd_Click);
            // 
            // modifyButton
            // 
            this.modifyButton.Enabled = false;
            this.modifyButton.Image = Properties.Resources.FolderEdit_48;
            this.modifyButton.ImageScaling = ToolStripItemImageScaling.None;
            this.modifyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.modifyButton.Name = StringTable.StringLookup.Get(65883206 << 3 ^ 527355776);
            this.modifyButton.Size = new System.Drawing.Size(52, 66);
            this.modifyButton.Text = StringTable.StringLookup.Get(-1315300542 ^ 972763259 ^ -2006612229);
            this.modifyButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.modifyButton.ToolTipText = StringTable.StringLookup.Get(616751133 ^ 616975823);
            this.modifyButton.Click += new EventHandler(this.btnEdit_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Enabled = false;
            this.deleteButton.Image = Properties.Resources.FolderDelete_48;
            this.deleteButton.ImageScaling = ToolStripItemImageScaling.None;
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = StringTable.StringLookup.Get(-1130720371 ^ -1130480011);
            this.deleteButton.Size = new System.Drawing.Size(52, 66);
            this.deleteButton.Text = StringTable.StringLookup.Get(-848685990 ^ -848381356);
            this.deleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.deleteButton.ToolTipText = StringTable.StringLookup.Get(-667575656 ^ -667863936);
            this.deleteButton.Click += new EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new Padding(5, 0, 5, 0);
            this.toolStripSeparator1.Name = StringTable.StringLookup.Get(1372881527 ^ 1372876035);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 69);
            // 
            // excelButton
            // 
            this.excelButton.Image = Properties.Resources.FolderExcel_48;
            this.excelButton.ImageScaling = ToolStripItemImageScaling.None;
            this.excelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.excelButton.Name = StringTable.StringLookup.Get(-1229916517 ^ -1229973125);
            this.excelButton.Size = new System.Drawing.Size(77, 66);
            this.excelButton.Text = StringTable.StringLookup.Get(-958856410 ^ -958587650);
            this.excelButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.excelButton.ToolTipText = StringTable.StringLookup.Get(1080685735 << 4 ^ 110858574);
            this.excelButton.Click += new EventHandler(this.btnExcel_Click);
            // 
            // displayButton
            // 
            this.displayButton.Image = Properties.Resources.FolderPass_48;
            this.displayButton.ImageScaling = ToolStripItemImageScaling.None;
            this.displayButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.displayButton.Name = StringTable.StringLookup.Get(unchecked(-(-1447488025)) ^ 1447180943);
            this.displayButton.Size = new System.Drawing.Size(75, 66);
            this.displayButton.Text = StringTable.StringLookup.Get(236233915 ^ 235946403);
            this.displayButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.displayButton.ToolTipText = StringTable.StringLookup.Get(1270331091 ^ 1270043527);
            this.displayButton.Click += new EventHandler(this.displayButton_Click);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = StringTable.StringLookup.Get(-1237865852 ^ -1238142476);
            this.olvColumn1.Text = StringTable.StringLookup.Get(-1824894930 ^ -1824647738);
            this.olvColumn1.Width = 100;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = StringTable.StringLookup.Get(~-1686282297 ^ 1686247542);
            this.olvColumn2.Text = StringTable.StringLookup.Get(unchecked(-524828911 + -901011883) ^ -1426015716);
            this.olvColumn2.Width = 100;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = StringTable.StringLookup.Get(1472749368 ^ 1473034898);
            this.olvColumn3.Text = StringTable.StringLookup.Get(-516813905 ^ 895745066 ^ -732865309);
            this.olvColumn3.Width = 140;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = StringTable.StringLookup.Get(-1755215059 << 2 ^ 1568852234);
            this.olvColumn4.Tag = StringTable.StringLookup.Get(-1229916517 ^ -1229975059);
            this.olvColumn4.Text = StringTable.StringLookup.Get(-712303697 << 4 ^ 1487999098);
            this.olvColumn4.Width = 140;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = StringTable.StringLookup.Get(unchecked(2020658070 + 602214195) ^ -1672397029);
            this.olvColumn5.Text = StringTable.StringLookup.Get(unchecked(-(1087322571)) ^ -1087066923);
            this.olvColumn5.Width = 150;
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = StringTable.StringLookup.Get(-458151799 ^ -457865353);
            this.olvColumn6.Text = StringTable.StringLookup.Get(-1130720371 ^ -1130454009);
            this.olvColumn6.Width = 120;
            // 
            // olvColumn7
            // 
            this.olvColumn7.AspectName = StringTable.StringLookup.Get(unchecked(-317618455 - -572037299) ^ 254736960);
            this.olvColumn7.Text = StringTable.StringLookup.Get(-1354925913 ^ -1355198659);
            this.olvColumn7.Width = 120;
            // 
            // olvColumn8
            // 
            this.olvColumn8.AspectName = StringTable.StringLookup.Get(-1780482490 ^ -1780788356);
            this.olvColumn8.Text = StringTable.StringLookup.Get(unchecked(-(1238957526)) ^ -1239096534);
            this.olvColumn8.Width = 250;
            // 
            // LoginListForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 379);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringLookup.Get(1270331091 ^ 1270305013))));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = StringTable.StringLookup.Get(-1691988536 >> 6 ^ -26738419);
            this.Text = StringTable.StringLookup.Get(-920909373 ^ -920870071);
            this.KeyDown += new KeyEventHandler(this.LoginListForm_KeyDown);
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
