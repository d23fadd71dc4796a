/*
 * Shows phone and address book entries as an HTML table, filtered by an optional group name rather
 * than a group ID. Tell.GetGroups supplies the plain strings behind the combo, and Tell.SortItems
 * supplies the column checklist, whose positions decide which cells appear. CreateReport runs on
 * load and from the report button. It queries Tell.GetList with the chosen sort and the group
 * name, or with null for all groups. It then packs each entry's checked cells into a row that
 * FormatTable renders together with HeadersExcel.
 */
using Reporting;
using ValdaLor.Forms;
using System.Collections.Generic;
using System.Windows.Forms;
using ComboBoxHelper = UiHelpers.ComboBoxHelper;

namespace EasyPassword.Report
{
    /// <summary>
    /// The phone and address book report, opened from TellListForm as an MDI child: the group
    /// names of Tell.GetGroups, columns from Tell.SortItems.
    /// </summary>
    public class TellReportForm : ReportForm
    {
        /// <summary>
        /// Group names as plain strings, indexed by the combo's SelectedIndex.
        /// </summary>
        private List<string> groups;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel label2;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbxGroup;

        public TellReportForm()
        {
            this.InitializeComponent();
            // The combo is filled from this list, so SelectedIndex indexes it directly.
            groups = Tell.GetGroups();
            // Strings go through ToEasyComboBox rather than the Group-typed FillComboBox used by
            // the other reports.
            ComboBoxHelper.ToEasyComboBox(this.groups, ref this.cbxGroup);
            // The checklist order must match the nine-entry cells array built in CreateReport.
            FillCheckedList(Tell.SortItems);
            Init(this);
        }

        private void TellReportForm_Load(object sender, System.EventArgs e)
        {
            // The form opens with a report already built from the controls' initial state.
            this.CreateReport();
        }

        protected override void btnReport_Click(object sender, System.EventArgs e)
        {
            this.CreateReport();
        }

        private void CreateReport()
        {
            // A false result from BeginReport skips the query and leaves the preview unchanged.
            if (!BeginReport())
                return;
            // A null group is passed to Tell.GetList when nothing is selected in the combo.
            string group = null;
            string groupName = "";
            if (cbxGroup.SelectedIndex >= 0)
            {
                // No selection reports the contacts of every group.
                group = groups[this.cbxGroup.SelectedIndex];
                groupName = " - گروه " + group;
            }
            string title = "گزارش تلفن و نشانی" + groupName;
            int i = 0;

            // The sort key is the DBName of the Tell.SortItems entry at the sort combo's index, so
            // both lists must share the same order.
            List<Tell> data = Tell.GetList(Tell.SortItems[this.cmbSort.SelectedIndex].DBName, this.SortAscending, group);
            foreach (Tell item in data)
            {
                i++;
                // The row number, then one cell per Tell.SortItems entry in its order; the
                // checklist index m selects cells[m].
                var cells = new string[] { i.ToString(), ComboBoxHelper.FormatDate(item.RegTime), item.ID.ToString(), item.Name, item.Phone, item.Mobile, item.Fax, item.Group, item.Desc };
                // For example, with items 0 and 3 checked and two header slots, the row is {row
                // number, item.Name}.
                int j = 0;
                // Only the checked cells, packed to the front in checklist order.
                string[] checkedCells = new string[this.HeadersExcel.Count];
                // m runs over every checklist item and reads cells[m], so the checklist can hold
                // at most nine items.
                for (int m = 0; m < this.chkListItems.Items.Count; m++)
                {
                    if (this.chkListItems.GetItemChecked(m))
                    {
                        checkedCells[j] = cells[m];
                        j++;
                    }
                }
                // The row holds as many slots as HeadersExcel.Count, which must be at least the
                // number of checked items.
                this.DataExcel.Add(checkedCells);
            }
            this.webBrowser1.DocumentText = ReceiptFormatter.FormatTable(title, this.HeadersExcel, this.DataExcel, null, this.UseA4Paper);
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
        /// Adds the group label and combo to the base panel1 through a new tool strip and resizes
        /// the inherited controls, keeping layout suspended while doing so.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.toolStrip1.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label2,
            this.cbxGroup});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(670, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 22);
            this.label2.Text = "گروه :";
            // 
            // cbxGroup
            // 
            this.cbxGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbxGroup.HighlightMatches = false;
            this.cbxGroup.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbxGroup.Name = "cbxGroup";
            this.cbxGroup.Size = new System.Drawing.Size(170, 25);
            // 
            // TellReportForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 402);
            this.DisplayDate = false;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "TellReportForm";
            this.Text = "گزارش تلفن و نشانی";
            this.Load += new System.EventHandler(this.TellReportForm_Load);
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
