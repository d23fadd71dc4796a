/*
 * Builds a report of log entries in a date range and shows it as a table in the embedded browser.
 * The entries can be limited to one user. The constructor loads the users into the combo and fills
 * the column checklist from Log.SortItems. CreateReport runs when the form loads and again on each
 * press of the report button. It asks Log.GetList for the rows, keeps only the checked columns of
 * each row, and passes the headers and rows to ReceiptFormatter.FormatTable.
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
    /// The users' entries report (MainForm.userLogReportMenuClick, administrator only), an MDI
    /// child: the log rows of the chosen user in the date range, columns from Log.SortItems.
    /// </summary>
    public class UserLogReportForm : ReportForm
    {
        private List<User> users;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel label2;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox cbxUser;

        public UserLogReportForm()
        {
            this.InitializeComponent();
            // The combo is filled from this list, so SelectedIndex indexes it directly.
            users = User.GetList();
            ComboBoxHelper.FillComboBox<User>(this.users, ref this.cbxUser);
            FillCheckedList(Log.SortItems);
            Init(this);
        }

        private void UserLogReportForm_Load(object sender, System.EventArgs e)
        {
            this.CreateReport();
        }

        protected override void btnReport_Click(object sender, System.EventArgs e)
        {
            this.CreateReport();
        }

        private void CreateReport()
        {
            // When BeginReport returns false, no query runs and the browser keeps what it last
            // showed.
            if (!BeginReport())
                return;
            int? userID = null;
            string userName = "";
            if (cbxUser.SelectedIndex >= 0)
            {
                // No selection reports the entries of every user.
                userName = " - کاربر " + users[this.cbxUser.SelectedIndex].Name;
                // Only the ID filters the query; the name only goes into the title.
                userID = users[this.cbxUser.SelectedIndex].ID;
            }
            string title = "گزارش ثبت های کاربران" + userName;
            // i is incremented before each use, so the first row is numbered "1".
            int i = 0;

            // cmbSort's index is used directly as an index into Log.SortItems, so the combo must
            // list the sort items in that same order.
            List<Log> data = Log.GetList(Log.SortItems[this.cmbSort.SelectedIndex].DBName, this.SortAscending, this.faDateFrom.Value, this.faDateTo.Value, userID);
            foreach (Log item in data)
            {
                i++;
                // The row number, then one cell per Log.SortItems entry in its order; the
                // checklist index m selects cells[m].
                var cells = new string[] { i.ToString(), item.ID.ToString(), ComboBoxHelper.FormatDate(item.DateAndTime), item.Name, item.UserName };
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
        /// Puts a tool strip holding the user combo into the base form's panel1. It also wires Load
        /// to UserLogReportForm_Load, which is why a report appears as soon as the form opens.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.label2 = new System.Windows.Forms.ToolStripLabel();
            this.cbxUser = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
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
            this.cbxUser});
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
            this.label2.Text = "کاربر :";
            // 
            // cbxUser
            // 
            this.cbxUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbxUser.HighlightMatches = false;
            this.cbxUser.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cbxUser.Name = "cbxUser";
            this.cbxUser.Size = new System.Drawing.Size(170, 25);
            // 
            // UserLogReportForm
            // 
            this.ActivateEnable = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 402);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UserLogReportForm";
            this.Text = "گزارش ثبت های کاربران";
            this.Load += new System.EventHandler(this.UserLogReportForm_Load);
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
