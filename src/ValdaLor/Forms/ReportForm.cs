/*
 * Provides a base report window in which a derived form fills the field checklist and the filters
 * and builds the report, which is shown in an embedded browser that can print, preview, export to
 * Excel or export to PDF. A derived click handler calls BeginReport, which reads the checked
 * fields, sort direction and paper choice into protected fields and resets the Excel buffers. The
 * date range boxes and the interval combo keep each other in sync: picking an interval fills both
 * dates, and editing a date selects the preset that yields the same range, or the empty entry.
 * Ctrl shortcuts route to the same handlers as the toolbar buttons.
 */
using System;

using System.Collections.Generic;

using System.ComponentModel;

using System.Drawing;

using System.Drawing.Printing;


using System.Windows.Forms;

using EasyPassword.Properties;

using ValdaLor.Classes;

using ValdaLor.Code;

using ValdaLor.Controls;




namespace ValdaLor.Forms

{
    /// <summary>
    /// Derived forms override FillFilters, btnReport_Click and btnSMS_Click; the base versions do
    /// nothing.
    /// </summary>
    public class ReportForm : LocalForm



    {

        #region Constructor



        /// <summary>
        /// The item order fixes the combo indices: 0 is the empty entry and 1 to 7 are the presets
        /// passed to Utils.SetDates.
        /// </summary>
        public ReportForm()

        {

            InitializeComponent();

            cmbInterval.Items.AddRange(new object[]

                {

                    R.Empty,

                    R.Today,

                    R.ThisWeek,

                    R.ThisMonth,

                    R.ThisYear,

                    R.FromDate,

                    R.UntilDate,

                    R.CustomRange

                });

        }



        #endregion



        #region Properties



        /// <summary>
        /// Set by BeginReport to the number of checked fields, including the row entry if it is
        /// checked.
        /// </summary>
        protected int Count = 0;

        protected bool UseA4Paper;

        protected bool SortAscending = false;



        protected PrintTypes Paper = PrintTypes.A4;



        /// <summary>
        /// Filled by BeginReport with one header per checked field, in list order; DataExcel is
        /// only emptied there, so its rows must come from the derived report code.
        /// </summary>
        protected List<string> HeadersExcel;

        protected List<string[]> DataExcel;



        /// <summary>
        /// When true, filters are refilled on every activation instead of once in Init.
        /// </summary>
        bool _ActivateEnable = false;

        [DefaultValue(false)]

        public bool ActivateEnable



        {

            get { return _ActivateEnable; }

            set { _ActivateEnable = value; }

        }



        bool _DisplayDate = true;

        [DefaultValue(true)]

        public bool DisplayDate



        {

            get { return _DisplayDate; }

            set

            {

                // Hides or shows the whole date and interval strip.
                _DisplayDate = value;

                this.toolStrip3.Visible = value;

            }

        }



        [DefaultValue(false)]

        public bool DisplaySMS



        {

            get { return btnSMS.Visible; }

            // The button and its separator share one visibility, so the getter reads the button
            // alone.
            set { this.btnSMS.Visible = separator12.Visible = value; }

        }



        #endregion



        #region Event



        private void ReportForm_Load(object sender, EventArgs e)

        {

            // Index 1 is the second designer item; since BeginReport treats only index 0 as
            // ascending, the default is descending.
            cmbASC.SelectedIndex = 1;

            try



            {

                // A stored value of 1 picks the second paper entry, and any other value picks A4;
                // a failure reading the setting also falls back to A4.
                cmbPageSize.SelectedIndex = Utils.DisplayData.PaperSize == 1 ? 1 : 0;

            }

            catch



            {

                cmbPageSize.SelectedIndex = 0;

            }

        }



        /// <summary>
        /// Expected to be called by a derived form once it is set up.
        /// </summary>
        protected void Init(Form form)

        {

            // Set Date Format

            if (Utils.DisplayData.DateLanguage == (int)DateLanguages.English)

            {

                this.faDateFrom.UsePersianFormat = false;

                this.faDateTo.UsePersianFormat = false;

            }



            // Set fonts

            ControlTools.SetFormFont(form);

            ControlTools.SetPanelFont(this.panel1);

            this.tableSort.Font = Utils.DisplayData.SoftwareFont;

            this.btnReporting.Font = Utils.DisplayData.SoftwareFont;



            // The report opens on the current month.
            cmbInterval.SelectedIndex = (int)DateIntervals.ThisMonth;



            panel1.AutoSize = true;

            if (!ActivateEnable)

                FillFilters();

        }



        /// <summary>
        /// Index 0 of the checklist is always the checked row entry, so field items start at index
        /// 1. Only fields with a DBName become sort choices, so cmbSort indices do not line up with
        /// checklist indices; setting SelectedIndex to 0 needs at least one such field, or WinForms
        /// throws.
        /// </summary>
        public void FillCheckedList(SortItem[] items)

        {

            chkListItems.Items.Clear();

            cmbSort.Items.Clear();

            chkListItems.Items.Add(R.Row, true);



            foreach (SortItem item in items)



            {

                chkListItems.Items.Add(item.FaName, item.Enable);

                if (!string.IsNullOrEmpty(item.DBName))

                {

                    cmbSort.Items.Add(item.FaName);

                }

            }

            cmbSort.SelectedIndex = 0;

            Utils.EditCheckedListCurrency(ref chkListItems);

        }



        protected virtual void FillFilters()

        {

        }



        /// <summary>
        /// Returns false, after a message, when no field is checked; otherwise it records the
        /// report settings and returns true.
        /// </summary>
        protected bool BeginReport()



        {

            if (chkListItems.CheckedItems.Count == 0)

            {

                MessageBoxFa.Show(R.MsgSelectItems, R.ReportForm, MessageBoxFaButtons.OK,

                                  MessageBoxFaIcon.Error);

                return false;

            }



            Count = chkListItems.CheckedItems.Count;

            // PaperKind.Custom is 0, so both tests compare against index 1, the second paper
            // entry. For example, index 1 gives UseA4Paper false and Paper Custom, and index 0
            // gives A4.
            UseA4Paper = (cmbPageSize.SelectedIndex != (Int32) PaperKind.Custom + 1);

            SortAscending = cmbASC.SelectedIndex == 0;

            Paper = cmbPageSize.SelectedIndex == (Int32) PaperKind.Custom + 1

                        ? PrintTypes.Custom

                        : PrintTypes.A4;

            HeadersExcel = new List<string>();

            DataExcel = new List<string[]>();



            foreach (var check in chkListItems.CheckedItems)



            {

                HeadersExcel.Add(check.ToString());

            }

            return true;

        }



        protected virtual void btnReport_Click(object sender, EventArgs e)

        {

        }



        private void btnPrint_Click(object sender, EventArgs e)

        {

            webBrowser1.ShowPrintDialog();

        }



        private void btnPrintPreview_Click(object sender, EventArgs e)

        {

            webBrowser1.ShowPrintPreviewDialog();

        }



        private void btnPageSetup_Click(object sender, EventArgs e)

        {

            webBrowser1.ShowPageSetupDialog();

        }



        private void ExcelButton_Click(object sender, EventArgs e)

        {

            // Export needs a shown report and headers from a BeginReport run.
            if (webBrowser1.DocumentText == "" || HeadersExcel.Count == 0)



            {

                MessageBoxFa.Show(R.MsgReport, R.Excel,

                                  MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);

                return;

            }



            if (saveFileDialogExcel.ShowDialog() == DialogResult.OK)

                Utils.ExportExcel(saveFileDialogExcel.FileName, HeadersExcel, DataExcel);

        }



        private void PdfButton_Click(object sender, EventArgs e)

        {

            // PDF export works from the browser contents, so only an empty document is refused.
            if (webBrowser1.DocumentText == "")

            {

                MessageBoxFa.Show(R.MsgReport, R.Pdf,

                                  MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);

                return;

            }



            Utils.ExportPdf(webBrowser1);

        }



        protected virtual void btnSMS_Click(object sender, EventArgs e)



        {

        }



        private void ReportForm_Activated(object sender, EventArgs e)

        {

            // With ActivateEnable false, Init has already filled the filters once.
            if (ActivateEnable)

            {

                FillFilters();

            }

        }



        private void cmbInterval_SelectedIndexChanged(object sender, EventArgs e)

        {

            // Index 0, the empty entry, leaves the current dates untouched.
            if (cmbInterval.SelectedIndex > 0)

            {

                // SetDates gets today as its starting value for both ends and overwrites them for
                // the chosen preset.
                DateTime? fromDate = DateTime.Today;

                DateTime? toDate = DateTime.Today;

                Utils.SetDates(cmbInterval.SelectedIndex, ref fromDate, ref toDate);

                faDateFrom.Value = fromDate;

                faDateTo.Value = toDate;

            }

        }



        /// <summary>
        /// Handles both visibility changes and text changes of either date box.
        /// </summary>
        private void fDate_VisibleChanged(object sender, EventArgs e)

        {

            if (faDateFrom == null || faDateTo == null || Utils.DisplayData == null)

                return;



            DateTime? presetFrom = null;

            DateTime? presetTo = null;

            // Time of day is stripped so the comparison with preset ranges matches on date alone.
            DateTime? fromDate = faDateFrom.Value != null ? faDateFrom.Value.Value.Date : faDateFrom.Value;

            DateTime? toDate = faDateTo.Value != null ? faDateTo.Value.Value.Date : faDateTo.Value;

            int index = 0;

            // Each preset 1 to 7 starts from copies of the current dates, and the first one whose
            // SetDates output equals them is selected. For example, if both boxes hold today and
            // Today is the first preset to reproduce that range, index 1 is selected. If none
            // matches, index stays 0.
            for (int preset = 1; preset < 8; preset++)



            {

                presetFrom = fromDate;

                presetTo = toDate;

                Utils.SetDates(preset, ref presetFrom, ref presetTo);

                if (presetFrom == fromDate && presetTo == toDate)



                {

                    index = preset;

                    break;

                }

            }



            // The handler is detached so that setting the index does not run
            // cmbInterval_SelectedIndexChanged and overwrite the dates the user just entered.
            cmbInterval.SelectedIndexChanged -= cmbInterval_SelectedIndexChanged;

            try

            {

                cmbInterval.SelectedIndex = index;

            }

            catch



            {

            }



            cmbInterval.SelectedIndexChanged += cmbInterval_SelectedIndexChanged;

        }



        private void btnCollapse_Click(object sender, EventArgs e)

        {

            // Shows or hides the options panel and flips the arrow image to point the way the next
            // click will move it.
            if (splitContainer1.Panel1Collapsed)



            {

                splitContainer1.Panel1Collapsed = false;

                btnCollapse.Image = Resources.Right_1_16;

            }

            else



            {

                splitContainer1.Panel1Collapsed = true;

                btnCollapse.Image = Resources.Left_1_16;

            }

        }



        private void ReportForm_KeyDown(object sender, KeyEventArgs e)

        {

            // KeyPreview is set in the designer, so these shortcuts reach the form before the
            // focused control.
            if (!e.Control)

                return;

            // Report

            if (e.KeyCode == Keys.R)

            {

                // btnReport_Click is virtual, so Ctrl+R runs the derived form's report code.
                btnReport_Click(this, e);

                return;

            }



            // Print

            if (e.KeyCode == Keys.P)



            {

                btnPrint_Click(this, e);

                return;

            }



            // Print preview

            if (e.KeyCode == Keys.Q)



            {

                btnPrintPreview_Click(this, e);

                return;

            }



            // Excel

            if (e.KeyCode == Keys.X)



            {

                ExcelButton_Click(this, e);

                return;

            }



            // Pdf

            if (e.KeyCode == Keys.T)

                PdfButton_Click(this, e);

        }

        #endregion



        protected override void Dispose(bool disposing)

        {

            if (disposing && (components != null))

            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }



        #region Designer

        /// <summary>
        /// This is designer layout; the date boxes feed both VisibilityChanged and text edits into
        /// the interval resync.
        /// </summary>
        private void InitializeComponent()

        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));

            this.saveFileDialogExcel = new System.Windows.Forms.SaveFileDialog();

            this.splitContainer1 = new System.Windows.Forms.SplitContainer();

            this.chkListItems = new System.Windows.Forms.CheckedListBox();

            this.groupSort = new System.Windows.Forms.GroupBox();

            this.tableSort = new System.Windows.Forms.TableLayoutPanel();

            this.cmbASC = new System.Windows.Forms.ComboBox();

            this.cmbSort = new System.Windows.Forms.ComboBox();

            this.lblOrderItem = new System.Windows.Forms.Label();

            this.lblOrderType = new System.Windows.Forms.Label();

            this.groupOperations = new System.Windows.Forms.GroupBox();

            this.chkListOperations = new System.Windows.Forms.CheckedListBox();

            this.btnReporting = new System.Windows.Forms.Button();

            this.webBrowser1 = new ValdaLor.Forms.ReportBrowser();

            this.toolStrip3 = new System.Windows.Forms.ToolStrip();

            this.lblDateFrom = new System.Windows.Forms.ToolStripLabel();

            this.faDateFrom = new ValdaLor.Forms.ToolStripEasyDateTime();

            this.lblDateTo = new System.Windows.Forms.ToolStripLabel();

            this.faDateTo = new ValdaLor.Forms.ToolStripEasyDateTime();

            this.lblInterval = new System.Windows.Forms.ToolStripLabel();

            this.cmbInterval = new System.Windows.Forms.ToolStripComboBox();

            this.panel1 = new System.Windows.Forms.Panel();

            this.toolStrip1 = new System.Windows.Forms.ToolStrip();

            this.btnCollapse = new System.Windows.Forms.ToolStripButton();

            this.btnPrint = new System.Windows.Forms.ToolStripButton();

            this.btnPrintPreview = new System.Windows.Forms.ToolStripButton();

            this.btnPageSetup = new System.Windows.Forms.ToolStripButton();

            this.cmbPageSize = new System.Windows.Forms.ToolStripComboBox();

            this.separator11 = new System.Windows.Forms.ToolStripSeparator();

            this.btnReport = new System.Windows.Forms.ToolStripButton();

            this.btnExcel = new System.Windows.Forms.ToolStripButton();

            this.btnPdf = new System.Windows.Forms.ToolStripButton();

            this.separator12 = new System.Windows.Forms.ToolStripSeparator();

            this.btnSMS = new System.Windows.Forms.ToolStripButton();

            this.button1 = new System.Windows.Forms.Button();

            this.splitContainer1.Panel1.SuspendLayout();

            this.splitContainer1.Panel2.SuspendLayout();

            this.splitContainer1.SuspendLayout();

            this.groupSort.SuspendLayout();

            this.tableSort.SuspendLayout();

            this.groupOperations.SuspendLayout();

            this.toolStrip3.SuspendLayout();

            this.toolStrip1.SuspendLayout();

            this.SuspendLayout();

            // 

            // saveFileDialogExcel

            // 

            this.saveFileDialogExcel.FileName = "report.xlsx";

            this.saveFileDialogExcel.Filter = "Excel files (*.xlsx)|*.xlsx";

            // 

            // splitContainer1

            // 

            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;

            this.splitContainer1.Location = new System.Drawing.Point(0, 0);

            this.splitContainer1.Name = "splitContainer1";

            // 

            // splitContainer1.Panel1

            // 

            this.splitContainer1.Panel1.Controls.Add(this.chkListItems);

            this.splitContainer1.Panel1.Controls.Add(this.groupSort);

            this.splitContainer1.Panel1.Controls.Add(this.groupOperations);

            this.splitContainer1.Panel1.Controls.Add(this.btnReporting);

            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

            // 

            // splitContainer1.Panel2

            // 

            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);

            this.splitContainer1.Panel2.Controls.Add(this.toolStrip3);

            this.splitContainer1.Panel2.Controls.Add(this.panel1);

            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);

            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

            this.splitContainer1.Size = new System.Drawing.Size(1013, 443);

            this.splitContainer1.SplitterDistance = 220;

            this.splitContainer1.TabIndex = 14;

            // 

            // chkListItems

            // 

            this.chkListItems.Dock = System.Windows.Forms.DockStyle.Fill;

            this.chkListItems.FormattingEnabled = true;

            this.chkListItems.Location = new System.Drawing.Point(0, 237);

            this.chkListItems.Name = "chkListItems";

            this.chkListItems.Size = new System.Drawing.Size(220, 206);

            this.chkListItems.TabIndex = 26;

            // 

            // groupSort

            // 

            this.groupSort.AutoSize = true;

            this.groupSort.Controls.Add(this.tableSort);

            this.groupSort.Dock = System.Windows.Forms.DockStyle.Top;

            this.groupSort.Location = new System.Drawing.Point(0, 150);

            this.groupSort.Name = "fClh0EckZC";

            this.groupSort.Padding = new System.Windows.Forms.Padding(3, 3, 3, 6);

            this.groupSort.Size = new System.Drawing.Size(220, 87);

            this.groupSort.TabIndex = 29;

            this.groupSort.TabStop = false;

            this.groupSort.Text = "مرتب سازی";

            // 

            // tableSort

            // 

            this.tableSort.AutoSize = true;

            this.tableSort.ColumnCount = 2;

            this.tableSort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));

            this.tableSort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));

            this.tableSort.Controls.Add(this.cmbASC, 1, 0);

            this.tableSort.Controls.Add(this.cmbSort, 1, 1);

            this.tableSort.Controls.Add(this.lblOrderItem, 0, 1);

            this.tableSort.Controls.Add(this.lblOrderType, 0, 0);

            this.tableSort.Dock = System.Windows.Forms.DockStyle.Fill;

            this.tableSort.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));

            this.tableSort.Location = new System.Drawing.Point(3, 17);

            this.tableSort.Name = "i3PhG8X4lg";

            this.tableSort.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);

            this.tableSort.RowCount = 2;

            this.tableSort.RowStyles.Add(new System.Windows.Forms.RowStyle());

            this.tableSort.RowStyles.Add(new System.Windows.Forms.RowStyle());

            this.tableSort.Size = new System.Drawing.Size(214, 64);

            this.tableSort.TabIndex = 23;

            // 

            // cmbASC

            // 

            this.cmbASC.Dock = System.Windows.Forms.DockStyle.Fill;

            this.cmbASC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            this.cmbASC.FormattingEnabled = true;

            this.cmbASC.Items.AddRange(new object[] {

            "صعودی",

            "نزولی"});

            this.cmbASC.Location = new System.Drawing.Point(3, 3);

            this.cmbASC.Name = "cmbASC";

            this.cmbASC.Size = new System.Drawing.Size(123, 22);

            this.cmbASC.TabIndex = 30;

            // 

            // cmbSort

            // 

            this.cmbSort.Dock = System.Windows.Forms.DockStyle.Fill;

            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            this.cmbSort.FormattingEnabled = true;

            this.cmbSort.Location = new System.Drawing.Point(3, 31);

            this.cmbSort.Name = "cmbSort";

            this.cmbSort.Size = new System.Drawing.Size(123, 22);

            this.cmbSort.TabIndex = 29;

            // 

            // lblOrderItem

            // 

            this.lblOrderItem.Dock = System.Windows.Forms.DockStyle.Fill;

            this.lblOrderItem.Location = new System.Drawing.Point(132, 31);

            this.lblOrderItem.Margin = new System.Windows.Forms.Padding(3);

            this.lblOrderItem.Name = "lblOrderItem";

            this.lblOrderItem.Size = new System.Drawing.Size(79, 22);

            this.lblOrderItem.TabIndex = 28;

            this.lblOrderItem.Text = "فیلد جهت مرتب سازی :";

            this.lblOrderItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 

            // lblOrderType

            // 

            this.lblOrderType.Dock = System.Windows.Forms.DockStyle.Fill;

            this.lblOrderType.Location = new System.Drawing.Point(132, 3);

            this.lblOrderType.Margin = new System.Windows.Forms.Padding(3);

            this.lblOrderType.Name = "lblOrderType";

            this.lblOrderType.Size = new System.Drawing.Size(79, 22);

            this.lblOrderType.TabIndex = 27;

            this.lblOrderType.Text = "نوع مرتب سازی :";

            this.lblOrderType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // groupOperations
            // 
            this.groupOperations.BackColor = System.Drawing.SystemColors.Control;
            this.groupOperations.Controls.Add(this.chkListOperations);
            this.groupOperations.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOperations.Font = new System.Drawing.Font("B Yekan", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupOperations.Location = new System.Drawing.Point(0, 50);
            this.groupOperations.Name = "groupOperations";
            this.groupOperations.Size = new System.Drawing.Size(220, 100);
            this.groupOperations.TabIndex = 20;
            this.groupOperations.TabStop = false;
            this.groupOperations.Text = "عملیات";
            this.groupOperations.Visible = false;
            // 
            // chkListOperations
            // 
            this.chkListOperations.BackColor = System.Drawing.SystemColors.Control;
            this.chkListOperations.ColumnWidth = 95;
            this.chkListOperations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkListOperations.FormattingEnabled = true;
            this.chkListOperations.Location = new System.Drawing.Point(3, 17);
            this.chkListOperations.MultiColumn = true;
            this.chkListOperations.Name = "chkListOperations";
            this.chkListOperations.Size = new System.Drawing.Size(214, 80);
            this.chkListOperations.TabIndex = 17;
            // 
            // btnReporting
            // 
            this.btnReporting.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnReporting.Font = new System.Drawing.Font("B Yekan", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReporting.Image = global::EasyPassword.Properties.Resources.Report_32;
            this.btnReporting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReporting.Location = new System.Drawing.Point(0, 0);
            this.btnReporting.Name = "btnReporting";
            this.btnReporting.Size = new System.Drawing.Size(220, 50);
            this.btnReporting.TabIndex = 27;
            this.btnReporting.Text = "دریافت گزارش";
            this.btnReporting.UseVisualStyleBackColor = true;
            this.btnReporting.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 76);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(789, 367);
            this.webBrowser1.TabIndex = 10;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDateFrom,
            this.faDateFrom,
            this.lblDateTo,
            this.faDateTo,
            this.lblInterval,
            this.cmbInterval});
            this.toolStrip3.Location = new System.Drawing.Point(0, 51);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(789, 25);
            this.toolStrip3.TabIndex = 2;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(44, 22);
            this.lblDateFrom.Text = "از تاریخ";
            // 
            // faDateFrom
            // 
            this.faDateFrom.BackColor = System.Drawing.SystemColors.Window;
            this.faDateFrom.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDateFrom.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.faDateFrom.Font = new System.Drawing.Font("B Yekan", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDateFrom.ForeColor = System.Drawing.SystemColors.WindowText;
            this.faDateFrom.Name = "faDateFrom";
            this.faDateFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.faDateFrom.Size = new System.Drawing.Size(100, 22);
            this.faDateFrom.UsePersianFormat = true;
            this.faDateFrom.VisibleChanged += new System.EventHandler(this.fDate_VisibleChanged);
            // A picked or typed date resyncs the interval combo. The event is the date box's own:
            // Mono's tool strip host does not pass TextChanged on.
            this.faDateFrom.Control.TextChanged += new System.EventHandler(this.fDate_VisibleChanged);
            // 
            // lblDateTo
            // 
            this.lblDateTo.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(44, 25);
            this.lblDateTo.Text = "تا تاریخ";
            // 
            // faDateTo
            // 
            this.faDateTo.BackColor = System.Drawing.SystemColors.Window;
            this.faDateTo.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDateTo.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.faDateTo.Font = new System.Drawing.Font("B Yekan", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDateTo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.faDateTo.Name = "faDateTo";
            this.faDateTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.faDateTo.Size = new System.Drawing.Size(100, 22);
            this.faDateTo.UsePersianFormat = true;
            this.faDateTo.VisibleChanged += new System.EventHandler(this.fDate_VisibleChanged);
            this.faDateTo.Control.TextChanged += new System.EventHandler(this.fDate_VisibleChanged);
            // 
            // lblInterval
            // 
            this.lblInterval.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(61, 25);
            this.lblInterval.Text = "بازه زمانی";
            // 
            // cmbInterval
            // 
            this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterval.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbInterval.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new System.Drawing.Size(100, 25);
            this.cmbInterval.SelectedIndexChanged += new System.EventHandler(this.cmbInterval_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(789, 26);
            this.panel1.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCollapse,
            this.btnPrint,
            this.btnPrintPreview,
            this.btnPageSetup,
            this.cmbPageSize,
            this.separator11,
            this.btnReport,
            this.btnExcel,
            this.btnPdf,
            this.separator12,
            this.btnSMS});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(789, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnCollapse
            // 
            this.btnCollapse.Image = global::EasyPassword.Properties.Resources.Right_1_16;
            this.btnCollapse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCollapse.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.Size = new System.Drawing.Size(23, 22);
            this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::EasyPassword.Properties.Resources.Print_16;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(49, 22);
            this.btnPrint.Text = "چاپ";
            this.btnPrint.ToolTipText = "[Ctrl + P]";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Image = global::EasyPassword.Properties.Resources.PrintPreview_16;
            this.btnPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(87, 22);
            this.btnPrintPreview.Text = "پیش نمایش";
            this.btnPrintPreview.ToolTipText = "[Ctrl + Q]";
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnPageSetup
            // 
            this.btnPageSetup.Image = global::EasyPassword.Properties.Resources.PrintSetup_16;
            this.btnPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPageSetup.Name = "btnPageSetup";
            this.btnPageSetup.Size = new System.Drawing.Size(101, 22);
            this.btnPageSetup.Text = "تنظیم صفحه";
            this.btnPageSetup.Click += new System.EventHandler(this.btnPageSetup_Click);
            // 
            // cmbPageSize
            // 
            this.cmbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageSize.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbPageSize.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPageSize.Items.AddRange(new object[] {
            "A4",
            "کاغذ پهن 15 سانتی"});
            this.cmbPageSize.Name = "cmbPageSize";
            this.cmbPageSize.Size = new System.Drawing.Size(75, 25);
            // 
            // separator11
            // 
            this.separator11.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.separator11.Name = "separator11";
            this.separator11.Size = new System.Drawing.Size(6, 25);
            // 
            // btnReport
            // 
            this.btnReport.Image = global::EasyPassword.Properties.Resources.Report_16;
            this.btnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(60, 22);
            this.btnReport.Text = "گزارش";
            this.btnReport.ToolTipText = "[Ctrl + R]";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Image = global::EasyPassword.Properties.Resources.Excel_16;
            this.btnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(102, 22);
            this.btnExcel.Text = "خروجی اکسل";
            this.btnExcel.ToolTipText = "[Ctrl + X]";
            this.btnExcel.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Image = global::EasyPassword.Properties.Resources.Pdf_16;
            this.btnPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(92, 22);
            this.btnPdf.Text = "خروجی Pdf";
            this.btnPdf.ToolTipText = "[Ctrl + T]";
            this.btnPdf.Click += new System.EventHandler(this.PdfButton_Click);
            // 
            // separator12
            // 
            this.separator12.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.separator12.Name = "separator12";
            this.separator12.Size = new System.Drawing.Size(6, 25);
            this.separator12.Visible = false;
            // 
            // btnSMS
            // 
            this.btnSMS.Image = global::EasyPassword.Properties.Resources.SMS_16;
            this.btnSMS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSMS.Name = "btnSMS";
            this.btnSMS.Size = new System.Drawing.Size(91, 22);
            this.btnSMS.Text = "پیامک گروهی";
            this.btnSMS.Visible = false;
            this.btnSMS.Click += new System.EventHandler(this.btnSMS_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(142, 53);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 443);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ReportForm";
            this.Text = "گزارشات";
            this.Activated += new System.EventHandler(this.ReportForm_Activated);
            this.Load += new System.EventHandler(this.ReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportForm_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.groupSort.ResumeLayout(false);
            this.groupSort.PerformLayout();
            this.tableSort.ResumeLayout(false);
            this.groupOperations.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }



        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// These controls are protected so that derived report forms can fill them and read them.
        /// </summary>
        protected SaveFileDialog saveFileDialogExcel;
        protected SplitContainer splitContainer1;
        protected GroupBox groupOperations;
        protected CheckedListBox chkListOperations;
        protected CheckedListBox chkListItems;
        protected ReportBrowser webBrowser1;
        protected ToolStrip toolStrip3;
        protected Panel panel1;
        protected ToolStrip toolStrip1;
        protected ToolStripButton btnPrint;
        protected ToolStripButton btnPrintPreview;
        protected ToolStripButton btnPageSetup;
        protected ToolStripSeparator separator11;
        protected ToolStripComboBox cmbPageSize;
        protected ToolStripButton btnReport;
        protected ToolStripButton btnExcel;
        protected ToolStripButton btnPdf;
        protected ToolStripSeparator separator12;
        protected ToolStripButton btnSMS;
        protected ToolStripLabel lblDateFrom;
        protected ToolStripEasyDateTime faDateFrom;
        protected ToolStripLabel lblDateTo;
        protected ToolStripEasyDateTime faDateTo;
        protected ToolStripLabel lblInterval;
        protected ToolStripComboBox cmbInterval;
        protected ToolStripButton btnCollapse;
        protected Button btnReporting;
        private GroupBox groupSort;
        private Button button1;
        private TableLayoutPanel tableSort;
        protected ComboBox cmbASC;
        protected ComboBox cmbSort;
        protected Label lblOrderItem;
        protected Label lblOrderType;
    }
}
