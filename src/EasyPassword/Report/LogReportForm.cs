/*
 * Lists logged deletions within a date range as an HTML table, with selectable and orderable
 * columns taken from Log.SortItems. There is no group filter, so the constructor only fills the
 * checklist before calling Init. CreateReport runs on load and on each press of the report button.
 * It queries the log between faDateFrom and faDateTo, keeps only the delete entries, and packs
 * each kept entry's checked columns into a row for ReceiptFormatter.FormatTable.
 */
using Reporting;
using ValdaLor.Classes;
using ValdaLor.Forms;
using System.Collections.Generic;
using System.Windows.Forms;
using ComboBoxHelper = UiHelpers.ComboBoxHelper;

namespace EasyPassword.Report
{
    /// <summary>
    /// The deleted-items report (MainForm.logReportMenuClick, administrator only), an MDI child:
    /// the deletions logged by every user in the date range, columns from Log.SortItems.
    /// </summary>
    public class LogReportForm : ReportForm
    {
        private System.ComponentModel.IContainer components = null;

        public LogReportForm()
        {
            this.InitializeComponent();
            // The checklist order must match the five-entry cells array built in CreateReport.
            FillCheckedList(Log.SortItems);
            Init(this);
        }

        private void LogReportForm_Load(object sender, System.EventArgs e)
        {
            // The table is filled at open time from the default date range held by the base
            // pickers.
            this.CreateReport();
        }

        protected override void btnReport_Click(object sender, System.EventArgs e)
        {
            this.CreateReport();
        }

        private void CreateReport()
        {
            // If BeginReport returns false, the previous preview stays in place.
            if (!BeginReport())
                return;
            string title = "گزارش موارد حذف شده";
            int i = 0;

            // The sort column comes from Log.SortItems at the sort combo's index, and the date
            // pickers bound the range.
            List<Log> data = Log.GetList(Log.SortItems[this.cmbSort.SelectedIndex].DBName, this.SortAscending, this.faDateFrom.Value, this.faDateTo.Value, null);
            foreach (Log item in data)
            {
                // Non-delete entries are skipped before i is incremented, so row numbers stay
                // consecutive; for example, a delete, an entry of another type and a delete become
                // rows 1 and 2.
                if (item.Type != (int)LogTypes.Delete)
                    continue;
                i++;
                // The row number, then one cell per Log.SortItems entry in its order; the
                // checklist index m selects cells[m].
                var cells = new string[] { i.ToString(), item.ID.ToString(), ComboBoxHelper.FormatDate(item.DateAndTime), item.Name, item.UserName };
                // For example, with items 0 and 4 checked, the row is {row number, item.UserName}.
                int j = 0;
                // Only the checked cells, packed to the front in checklist order.
                string[] checkedCells = new string[this.HeadersExcel.Count];
                for (int m = 0; m < this.chkListItems.Items.Count; m++)
                {
                    if (this.chkListItems.GetItemChecked(m))
                    {
                        checkedCells[j] = cells[m];
                        j++;
                    }
                }
                // Each packed row is sized by HeadersExcel.Count, which must cover every checked
                // item.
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
        /// DisplayDate is left at the base default here, unlike the group-filtered reports, while
        /// CreateReport reads the date pickers.
        /// </summary>
        private void InitializeComponent()
        {
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            groupOperations.SuspendLayout();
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
            // LogReportForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 402);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "LogReportForm";
            this.Text = "گزارش موارد حذف شده";
            this.Load += new System.EventHandler(this.LogReportForm_Load);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            splitContainer1.ResumeLayout(false);
            groupOperations.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
