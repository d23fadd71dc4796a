namespace EasyPassword.Tools
{
    partial class TellListForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TellListForm));
            this.olvColumn1 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn2 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn3 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn4 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn5 = new ValdaLor.Controls.OLVColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnReport = new System.Windows.Forms.ToolStripButton();
            this.btnExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.lblGroup = new System.Windows.Forms.ToolStripLabel();
            this.cmbGroup = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            this.olvColumn6 = new ValdaLor.Controls.OLVColumn();
            this.olvColumn7 = new ValdaLor.Controls.OLVColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Size = new System.Drawing.Size(858, 94);
            // 
            // listView1
            // 
            this.listView1.AllColumns.Add(this.olvColumn1);
            this.listView1.AllColumns.Add(this.olvColumn2);
            this.listView1.AllColumns.Add(this.olvColumn3);
            this.listView1.AllColumns.Add(this.olvColumn4);
            this.listView1.AllColumns.Add(this.olvColumn5);
            this.listView1.AllColumns.Add(this.olvColumn6);
            this.listView1.AllColumns.Add(this.olvColumn7);
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2,
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn5,
            this.olvColumn6,
            this.olvColumn7});
            this.listView1.Size = new System.Drawing.Size(858, 238);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = StringTable.StringLookup.Get(1372881527 ^ 1372597923);
            this.olvColumn1.Text = StringTable.StringLookup.Get(unchecked(-1913044154 + -1042911364) ^ 1338719032);
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = StringTable.StringLookup.Get(-1421365231 ^ -1421408161);
            this.olvColumn2.Text = StringTable.StringLookup.Get(-1933522329 << 4 ^ -871601492);
            this.olvColumn2.Width = 150;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = StringTable.StringLookup.Get(~-268296001 ^ 268005552);
            this.olvColumn3.Text = StringTable.StringLookup.Get(-1541273612 ^ -1541223610);
            this.olvColumn3.Width = 100;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = StringTable.StringLookup.Get(-514153156 ^ -513930558);
            this.olvColumn4.Text = StringTable.StringLookup.Get(1153811401 ^ 1153561667);
            this.olvColumn4.Width = 100;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = StringTable.StringLookup.Get(unchecked(-524828911 + -901011883) ^ -1425549976);
            this.olvColumn5.Text = StringTable.StringLookup.Get(-1229916517 ^ -1229675809);
            this.olvColumn5.Width = 109;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font(StringTable.StringLookup.Get(253218821 ^ 253221807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.toolStripSeparator1,
            this.tbtnReport,
            this.btnExcel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = StringTable.StringLookup.Get(unchecked(-524828911 + -901011883) ^ -1425830576);
            this.toolStrip1.Size = new System.Drawing.Size(858, 69);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = StringTable.StringLookup.Get(-2124258447 ^ 253539202 ^ -1904330555);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::EasyPassword.Properties.Resources.FolderAdd_48;
            this.btnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = StringTable.StringLookup.Get(-239380881 ^ -239076579);
            this.btnAdd.Size = new System.Drawing.Size(52, 66);
            this.btnAdd.Text = StringTable.StringLookup.Get(1591458834 << 3 ^ -153531118);
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdd.ToolTipText = StringTable.StringLookup.Get(unchecked(-1172604777 - 1397305812) ^ 1725360973);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = global::EasyPassword.Properties.Resources.FolderEdit_48;
            this.btnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = StringTable.StringLookup.Get(-1849583701 ^ 137342489 ^ -1712679934);
            this.btnEdit.Size = new System.Drawing.Size(52, 66);
            this.btnEdit.Text = StringTable.StringLookup.Get(796190322 ^ 795888560);
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEdit.ToolTipText = StringTable.StringLookup.Get(unchecked(-1604323874 - -1765705057) ^ 161142509);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = global::EasyPassword.Properties.Resources.FolderDelete_48;
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = StringTable.StringLookup.Get(97376667 ^ 97088611);
            this.btnDelete.Size = new System.Drawing.Size(52, 66);
            this.btnDelete.Text = StringTable.StringLookup.Get(-1367844514 ^ -1367541936);
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelete.ToolTipText = StringTable.StringLookup.Get(-1242907459 ^ -1242688859);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator1.Name = StringTable.StringLookup.Get(1675812091 ^ 1675768719);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 69);
            // 
            // tbtnReport
            // 
            this.tbtnReport.Image = global::EasyPassword.Properties.Resources.FolderReport_48;
            this.tbtnReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnReport.Name = StringTable.StringLookup.Get(1009264865 >> 4 ^ 63073536);
            this.tbtnReport.Size = new System.Drawing.Size(52, 66);
            this.tbtnReport.Text = StringTable.StringLookup.Get(-1824894930 ^ -1824866422);
            this.tbtnReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnReport.ToolTipText = StringTable.StringLookup.Get(1557865319 ^ 1558156159);
            this.tbtnReport.Click += new System.EventHandler(this.tbtnReport_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Image = global::EasyPassword.Properties.Resources.FolderExcel_48;
            this.btnExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExcel.Name = StringTable.StringLookup.Get(-165192467 ^ 1620539362 ^ -1766800145);
            this.btnExcel.Size = new System.Drawing.Size(77, 66);
            this.btnExcel.Text = StringTable.StringLookup.Get(796190322 ^ 795933098);
            this.btnExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExcel.ToolTipText = StringTable.StringLookup.Get(-1110849766 << 1 ^ 2073509384);
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblGroup,
            this.cmbGroup});
            this.toolStrip2.Location = new System.Drawing.Point(0, 69);
            this.toolStrip2.Name = StringTable.StringLookup.Get(-602194264 ^ -1539734099 ^ 2015516013);
            this.toolStrip2.Size = new System.Drawing.Size(858, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = StringTable.StringLookup.Get(unchecked(152259348 - 1674586929) ^ -1522273909);
            // 
            // lblGroup
            // 
            this.lblGroup.Font = new System.Drawing.Font(StringTable.StringLookup.Get(901877744 << 2 ^ -687459222), 9F);
            this.lblGroup.Name = StringTable.StringLookup.Get(unchecked(-(-1146267432)) ^ 1146490018);
            this.lblGroup.Size = new System.Drawing.Size(71, 22);
            this.lblGroup.Text = StringTable.StringLookup.Get(unchecked(2103122901 + 221015685) ^ -1971111376);
            // 
            // cmbGroup
            // 
            this.cmbGroup.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbGroup.Font = new System.Drawing.Font(StringTable.StringLookup.Get(901877744 << 2 ^ -687459222), 9F);
            this.cmbGroup.HighlightMatches = false;
            this.cmbGroup.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cmbGroup.Name = StringTable.StringLookup.Get(-1094573134 ^ -1094283946);
            this.cmbGroup.Size = new System.Drawing.Size(200, 25);
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = StringTable.StringLookup.Get(262611214 ^ 262537560);
            this.olvColumn6.Text = StringTable.StringLookup.Get(259677092 ^ 259943600);
            this.olvColumn6.Width = 100;
            // 
            // olvColumn7
            // 
            this.olvColumn7.AspectName = StringTable.StringLookup.Get(unchecked(2103122901 + 221015685) ^ -1971116192);
            this.olvColumn7.Text = StringTable.StringLookup.Get(1153811401 ^ 1153835721);
            this.olvColumn7.Width = 200;
            // 
            // TellListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(858, 379);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringLookup.Get(-1315300542 ^ 972763259 ^ -2006856417))));
            this.Name = StringTable.StringLookup.Get(-958856410 ^ -958549082);
            this.Text = StringTable.StringLookup.Get(-2124258447 ^ 253539202 ^ -1904218017);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TellListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private ValdaLor.Controls.OLVColumn olvColumn1;
        private ValdaLor.Controls.OLVColumn olvColumn2;
        private ValdaLor.Controls.OLVColumn olvColumn3;
        private ValdaLor.Controls.OLVColumn olvColumn4;
        private ValdaLor.Controls.OLVColumn olvColumn5;
        private System.Windows.Forms.ToolStripLabel lblGroup;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cmbGroup;
        private System.Windows.Forms.ToolStripButton tbtnReport;
        private System.Windows.Forms.ToolStripButton btnExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ValdaLor.Controls.OLVColumn olvColumn6;
        private ValdaLor.Controls.OLVColumn olvColumn7;
    }
}
