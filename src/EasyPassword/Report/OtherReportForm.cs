/*
 * Produces a table report of Other records through the shared ReportForm layout. The constructor
 * fills the group combo box with groups of the Other type and fills the column checklist from
 * Other.SortItems. CreateReport runs on load and again for each report click. It queries Other
 * records in the selected sort order, filtered by group only when one is selected, and projects
 * each record onto its checked columns. It finally renders the title, headers and rows into the
 * browser pane with ReceiptFormatter. The combo box filled in the constructor is created by
 * InitializeComponent, which therefore runs first.
 */
using Reporting;
using ValdaLor;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ComboBoxHelper = UiHelpers.ComboBoxHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using StringLookup = StringTable.StringLookup;

namespace EasyPassword.Report
{
    /// <summary>
    /// 其他报表
    /// </summary>
    public class OtherReportForm : ReportForm
    {
        /// <summary>
        /// Parallel to cbxGroup's item list; the combo box's SelectedIndex is used directly as an
        /// index into it.
        /// </summary>
        private List<EasyPassword.Group> groups;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel label2;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbxGroup;

        public OtherReportForm()
        {
            this.InitializeComponent();
            groups = Group.GetList((int)InfoTypes.Other);
            global::UiHelpers.ComboBoxHelper.FillComboBox<EasyPassword.Group>(this.groups, ref this.cbxGroup);
            FillCheckedList(Other.SortItems);
            Init(this);
        }

        private void OtherReportForm_Load(object sender, System.EventArgs e)
        {
            this.CreateReport();
        }

        protected override void btnReport_Click(object sender, System.EventArgs e)
        {
            this.CreateReport();
        }

        private void CreateReport()
        {
            // A false result from BeginReport aborts before any data is read or rendered.
            if (!BeginReport())
                return;
            System.Nullable<int> groupID = null;
            System.String groupName = "";
            // With no selection, SelectedIndex is -1: the title stays bare and a null groupID goes
            // to GetList.
            if (cbxGroup.SelectedIndex >= 0)
            {
                groupName = StringLookup.Get(307458) + groups[this.cbxGroup.SelectedIndex].Name;
            }
            var title = StringLookup.Get(307604) + groupName;
            if (cbxGroup.SelectedIndex >= 0)
            {
                groupID = this.groups[this.cbxGroup.SelectedIndex].ID;
            }
            // Numbers rows from 1 in fetch order, so the sequence follows the chosen sort rather
            // than the record IDs.
            System.Int32 i = 0;

            System.Collections.Generic.List<EasyPassword.Other> data = EasyPassword.Other.GetList(  EasyPassword.Other.SortItems[this.cmbSort.SelectedIndex].DBName, this.SortAscending, groupID);
            foreach (EasyPassword.Other item in data)
            {
                i++;
                // Fourteen cells whose order must follow Other.SortItems; a checked item at index
                // m copies cells[m], so reordering either side misplaces columns.
                string[] cells = new string[] { i.ToString(), ComboBoxHelper.FormatDate(item.RegTime), item.Name,  item.GroupInfo.Name,item.Info1,  item.Info2, item.Info3,  item.Info4,  item.Info5,  item.Info6,  item.Info7, item.Info8, item.Info9,item.Desc  };
                System.Int32 j = 0;
                // Copies checked cells in checklist order, with j counting only checked items. For
                // example, checking items 0, 4 and 13 yields number, Info1, Desc. The buffer
                // length is HeadersExcel.Count, which has to cover every checked item.
                string[] checkedCells = new string[this.HeadersExcel.Count];
                for (System.Int32 m = 0; m < this.chkListItems.Items.Count; m++)
                {
                    if (this.chkListItems.GetItemChecked(m))
                    {
                        checkedCells[j] = cells[m];
                        j++;
                    }
                }
                this.DataExcel.Add(checkedCells);
            }
            // The table is formatted only after the loop, so all rows appear in one document
            // assignment.
            this.webBrowser1.DocumentText = ReceiptFormatter.FormatTable(title, this.HeadersExcel, this.DataExcel, null, this.UseA4Paper);
        }

        /// <summary>
        /// Releases designer components only on explicit disposal and always defers to the base
        /// class afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the toolstrip holding the group label and combo box, places it in panel1 and
        /// attaches OtherReportForm_Load. Base-class controls like chkListItems are only resized,
        /// relying on the base constructor having made them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EasyPassword.Report.OtherReportForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.label2 = new System.Windows.Forms.ToolStripLabel();
            this.cbxGroup = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            groupOperations.SuspendLayout();
            panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer1.Size = new System.Drawing.Size(896, 402);
            this.splitContainer1.SplitterWidth = 6;
            // 
            // chkListOperations
            // 
            this.chkListOperations.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkListOperations.Size = new System.Drawing.Size(214, 68);
            // 
            // chkListItems
            // 
            this.chkListItems.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.chkListItems.Size = new System.Drawing.Size(220, 164);
            // 
            // panel1
            // 
            panel1.Controls.Add(this.toolStrip1);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Size = new System.Drawing.Size(670, 26);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font(StringLookup.Get(2986), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label2,
            this.cbxGroup});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = StringLookup.Get(61032);
            this.toolStrip1.Size = new System.Drawing.Size(670, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = StringLookup.Get(61032);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font(StringLookup.Get(2986), 9F);
            this.label2.Name = StringLookup.Get(307510);
            this.label2.Size = new System.Drawing.Size(58, 22);
            this.label2.Text = StringLookup.Get(307536);
            // 
            // cbxGroup
            // 
            this.cbxGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbxGroup.Font = new System.Drawing.Font(StringLookup.Get(2986), 9F);
            this.cbxGroup.HighlightMatches = false;
            this.cbxGroup.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbxGroup.Name = StringLookup.Get(306916);
            this.cbxGroup.Size = new System.Drawing.Size(170, 25);
            // 
            // OtherReportForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 402);
            this.DisplayDate = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.Get(58918))));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = StringLookup.Get(307634);
            this.Text = StringLookup.Get(303496);
            this.Load += new System.EventHandler(this.OtherReportForm_Load);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            splitContainer1.ResumeLayout(false);
            groupOperations.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
