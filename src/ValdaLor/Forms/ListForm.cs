/*
 * Serves as the base form for list screens: a virtual-mode list, a search box, an optional date
 * range with interval presets, and a status count. Subclasses call Init to set up columns and
 * dates, and override FillFilters, FillMethod, ControlsEnable and the button handlers to supply
 * data and actions. Loading runs FillFilters then FillMethod, either once on Load or on every
 * Activated, depending on ActivateEnable. Typing in the search box re-filters the list and updates
 * the count. Picking an interval preset fills both dates, and editing a date sets the combo back
 * to the preset that matches it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Formatting;
using Microsoft.Win32;
using static ValdaLor.Code.Utils;
using Properties = EasyPassword.Properties;

namespace ValdaLor.Forms
{
    public class ListForm : LocalForm
    {
        private bool activateEnable;
        private bool displayDate;
        private bool displayPass;
        private IContainer components;

        /// <summary>
        /// Hides the base member of the same name. When true, filters and data reload on every
        /// activation instead of only on Load.
        /// </summary>
        [DefaultValue(false)]
        public new bool ActivateEnable
        {
            get { return activateEnable; }
            set { activateEnable = value; }
        }

        [DefaultValue(false)]
        public bool DisplayDate
        {
            get { return displayDate; }
            set
            {
                displayDate = value;
                // Shows or hides all the date controls together. Because the date boxes handle
                // VisibleChanged, this also re-runs faDateDateChange.
                lblDateFrom.Visible = separator2.Visible = faDateFrom.Visible = faDateTo.Visible = lblDateTo.Visible = lblInterval.Visible = cmbInterval.Visible = value;
            }
        }

        /// <summary>
        /// Read by FormatPassword each time a cell is drawn, so a change shows on the next redraw.
        /// </summary>
        [DefaultValue(false)]
        public bool DisplayPass
        {
            get { return displayPass; }
            set { displayPass = value; }
        }

        public ListForm()
        {
            InitializeComponent();

            // The order of these entries must match the Intervals array, because the selected
            // index is used to index it.
            cmbInterval.Items.AddRange(new object[] { "بازه تاریخ", "امروز", "دیروز", "هفته جاری", "هفته گذشته", "ماه جاری", "ماه گذشته", "سال جاری" });

        }

        private void ListForm_Load(object sender, EventArgs e)
        {
            if (!ActivateEnable)
            {
                FillFilters();
                FillMethod();
            }
        }
        #region Init Methods

        /// <summary>
        /// Subclasses must call this themselves. Setting index 3 picks the ThisWeek preset, and its
        /// SelectedIndexChanged handler fills both date boxes.
        /// </summary>
        protected void Init(Form form)
        {
            InitColumns();

            listView1.UpdateCurrency();

            if (DisplayData.DateLanguage == (int)DateLanguages.English)
            {
                faDateFrom.UsePersianFormat = false;
                faDateTo.UsePersianFormat = false;
            }

            cmbInterval.SelectedIndex = 3;

            ControlTools.SetFormFont(form);
            if (DisplayData.ToolbarImageSize == 1)
            {
                ToolStrip tsFilter = FindFilterToolStrip();
                if (tsFilter != null)
                    ControlTools.SetToolStripImage(tsFilter);
            }

            SetSize();
        }

        /// <summary>
        /// Picks a text converter for each column from its Tag. Each cast assumes the aspect has
        /// the matching type, for example an int for "Time" and a double for "Price". A Tag that is
        /// absent or unknown leaves any converter already set in place.
        /// </summary>
        private void InitColumns()
        {
            for (int i = 0; i < listView1.Columns.Count; i++)
            {
                OLVColumn col = listView1.GetColumn(i);
                if (col.Tag != null)
                {
                    switch (col.Tag.ToString())
                    {
                        case "Time":
                            col.AspectToStringConverter = delegate(object x)
                            {
                                return x == null ? "" : GetTime((int)x);
                            };
                            break;
                        case "Date":
                            col.AspectToStringConverter = delegate(object x)
                            {
                                return x == null ? "" : PersianCalendarHelper.GetPersianDayName((DateTime) x);
                            };
                            break;
                        case "Price":
                            col.AspectToStringConverter = delegate(object x)
                            {
                                return x == null ? "" : ToNumberStringList((double)x, true);
                            };
                            break;
                        case "Other":
                            col.AspectToStringConverter = delegate(object x)
                            {
                                return x == null ? "" : UiHelpers.ComboBoxHelper.ToNumberString((int)x);
                            };
                            break;
                        case "Password":
                            col.AspectToStringConverter = FormatPassword;
                            break;
                    }
                }

                // This only fills columns still without a converter. A bool shows as yes or no,
                // and other values have Arabic yeh and kaf swapped for the Persian letters, so the
                // text matches the normalized search text.
                if (col.AspectToStringConverter == null)
                {
                    listView1.GetColumn(i).AspectToStringConverter = delegate(object x)
                    {
                        switch (x)
                        {
                            case null:
                                return "";
                            case DateTime dtValue:
                                return PersianCalendarHelper.FormatDateForDisplay(dtValue);
                            case double dValue:
                                return ToNumberStringList(dValue,false);
                            case bool bValue:
                                return bValue ? "بلی" : "خیر";
                            default:
                                return x.ToString().Replace('ي', 'ی').Replace('ك', 'ک');
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Masks every value with eight asterisks, whatever its length, unless DisplayPass is true.
        /// A null value then stays null rather than becoming an empty string.
        /// </summary>
        private string FormatPassword(object x)
        {
            if (!DisplayPass)
                return "********";
            return x == null ? null : x.ToString();
        }

        private void SetSize()
        {
        }

        protected virtual void FillFilters()
        {
        }

        protected virtual void ControlsEnable(bool en)
        {
        }

        /// <summary>
        /// With HeaderSize, the last column is stretched to fill the remaining width. Adding a
        /// temporary empty column to both AllColumns and Columns means the real columns are sized
        /// to their headers instead. VirtualListSize is changed only for the resize and then put
        /// back. Both removals take the last entry, which is the temporary column.
        /// </summary>
        private void AutoSizeColumns(ListView lst)
        {
            lst.Visible = false;
            var col = new OLVColumn("", "");
            listView1.AllColumns.Add(col);
            listView1.Columns.Add(col);
            int vsize = lst.VirtualListSize;
            lst.VirtualListSize = listView1.AllColumns.Count;
            lst.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            lst.VirtualListSize = vsize;
            listView1.Columns.RemoveAt(listView1.Columns.Count - 1);
            listView1.AllColumns.RemoveAt(listView1.AllColumns.Count - 1);
            lst.Visible = true;
        }

        protected virtual void FillMethod()
        {
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables the subclass's row actions only while at least one row is selected.
            ControlsEnable(listView1.SelectedObjects.Count > 0);
        }

        #endregion

        #region Event Method

        private void btnReload_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which removes the search filter before the
            // data reloads.
            txtSearch.Text = "";
            FillMethod();
        }

        private void btnResize_Click(object sender, EventArgs e)
        {
            AutoSizeColumns(listView1);
        }


        protected virtual void btnAdd_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnGroupAdd_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnEdit_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnDelete_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnPrint_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnPrintRoll_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnExcel_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnSMS_Click(object sender, EventArgs e)
        {
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            Search(listView1, txtSearch.Text);
        }

        private void Search(EasyListView lst, string txt)
        {
            Search(lst, txt, 0);
        }

        /// <summary>
        /// tp picks the match kind: 1 for prefix, 2 for regex, anything else for contains. Empty or
        /// null text leaves filter as null, which clears any earlier filter.
        /// </summary>
        private void Search(EasyListView lst, string txt, int tp)
        {
            var filter = default(TextMatchFilter);

            if (!string.IsNullOrEmpty(txt))
            {
                txt = PersianCalendarHelper.NormalizePersianLetters(txt);
                switch (tp)
                {
                    case 1:
                        filter = TextMatchFilter.Prefix(lst, new[] { txt });
                        break;
                    case 2:
                        filter = TextMatchFilter.Regex(lst, new[] { txt });
                        break;
                    default:
                        filter = TextMatchFilter.Contains(lst, new[] { txt });
                        break;
                }
            }

            // The highlight renderer is created only when the list has none, so it is built with
            // the filter of that first search.
            if (lst.DefaultRenderer == null)
                lst.DefaultRenderer = new HighlightTextRenderer(filter);
            lst.AdditionalFilter = filter;
            lst.Refresh();

            // The count is read after Refresh, so it reflects the rows left once the filter is
            // applied.
            statusCount.Text = PersianCalendarHelper.FormatNumberForDisplay(lst.Items.Count.ToString());
        }

        /// <summary>
        /// The DateIntervals value of each preset in cmbInterval, by its index.
        /// </summary>
        private static readonly int[] Intervals = { 0, (int)DateIntervals.Today, (int)DateIntervals.Yesterday, (int)DateIntervals.ThisWeek,
            (int)DateIntervals.LastWeek, (int)DateIntervals.ThisMonth, (int)DateIntervals.LastMonth, (int)DateIntervals.ThisYear };

        private void cmbInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the custom date range and changes no dates. SetDates starts from today
            // and writes the preset's start and end into dtf and dtt.
            if (cmbInterval.SelectedIndex > 0)
            {
                DateTime? dtf = DateTime.Today;
                DateTime? dtt = DateTime.Today;
                SetDates(Intervals[cmbInterval.SelectedIndex], ref dtf, ref dtt);
                faDateFrom.Value = dtf;
                faDateTo.Value = dtt;
            }
        }

        /// <summary>
        /// Runs for both visibility changes and text edits on either date box. It returns early if
        /// a date box or DisplayData is not yet available.
        /// </summary>
        private void faDateDateChange(object sender, EventArgs e)
        {
            if (faDateFrom == null || faDateTo == null || DisplayData == null)
                return;
            DateTime? dtf = faDateFrom.Value?.Date;
            DateTime? dtt = faDateTo.Value?.Date;
            int idx = 0;
            // Tries each preset in order and keeps the first whose computed range equals the
            // current dates. For example, dates equal to what the Today preset gives select index
            // 1. If nothing matches, idx stays 0.
            for (int i = 1; i < Intervals.Length; i++)
            {
                DateTime? f = dtf, t = dtt;
                SetDates(Intervals[i], ref f, ref t);
                if (f == dtf && t == dtt)
                {
                    idx = i;
                    break;
                }
            }
            // The handler is detached so that selecting the matched index does not run SetDates
            // again and overwrite the dates just read.
            cmbInterval.SelectedIndexChanged -= cmbInterval_SelectedIndexChanged;
            try
            {
                cmbInterval.SelectedIndex = idx;
            }
            catch
            {
                // ignored
            }
            cmbInterval.SelectedIndexChanged += cmbInterval_SelectedIndexChanged;
        }

        private void ListForm_Activated(object sender, EventArgs e)
        {
            if (ActivateEnable)
            {
                FillFilters();
                FillMethod();
            }
        }

        /// <summary>
        /// For subclasses to call from their key handlers. Ctrl plus N, G, E, D, P, Q, X or S
        /// invokes the matching virtual button handler, passing the key args as the event args.
        /// </summary>
        protected void CheckKeyDown(KeyEventArgs key)
        {
            if (!key.Control)
                return;
            if (key.KeyCode == Keys.N)
                btnAdd_Click(this, key);
            else if (key.KeyCode == Keys.G)
                btnGroupAdd_Click(this, key);
            else if (key.KeyCode == Keys.E)
                btnEdit_Click(this, key);
            else if (key.KeyCode == Keys.D)
                btnDelete_Click(this, key);
            else if (key.KeyCode == Keys.P)
                btnPrint_Click(this, key);
            else if (key.KeyCode == Keys.Q)
                btnPrintRoll_Click(this, key);
            else if (key.KeyCode == Keys.X)
                btnExcel_Click(this, key);
            else if (key.KeyCode == Keys.S)
                btnSMS_Click(this, key);
        }

        /// <summary>
        /// Toggles the subclass's filter strip, if there is one. The arrow points up while the
        /// strip is shown and down while it is hidden.
        /// </summary>
        private void btnCollapse_Click(object sender, EventArgs e)
        {
            ToolStrip tsFilter = FindFilterToolStrip();
            if (tsFilter == null)
                return;
            if (tsFilter.Visible)
            {
                tsFilter.Visible = false;
                btnCollapse.Image = Properties.Resources.down_1_16;
            }
            else
            {
                tsFilter.Visible = true;
                btnCollapse.Image = Properties.Resources.up_1_16;
            }
        }

        /// <summary>
        /// Looks only at direct children of panel1 and matches the name without regard to case. The
        /// matched control is assumed to be a ToolStrip.
        /// </summary>
        private ToolStrip FindFilterToolStrip()
        {
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                if (panel1.Controls[i].Name.ToLower() == "toolstripfilters")
                    return (ToolStrip)panel1.Controls[i];
            }

            return null;
        }

        /// <summary>
        /// Holds the selected index captured just before the items change. It is -1 until the first
        /// change.
        /// </summary>
        private int currItem = -1;

        private void listView1_ItemsChanging(object sender, ItemsChangingEventArgs e)
        {
            currItem = listView1.SelectedIndex;
        }

        private void listView1_ItemsChanged(object sender, ItemsChangedEventArgs e)
        {
            // The selection can move when items are replaced without SelectedIndexChanged being
            // raised, so the handler is invoked here and the saved index is updated.
            if (currItem != listView1.SelectedIndex)
            {
                listView1_SelectedIndexChanged(sender, new EventArgs());
                currItem = listView1.SelectedIndex;
            }

            // Columns are auto-sized after each item change unless the AutoSizeList setting is 2.
            if (DisplayData.AutoSizeList != 2)
            {
                AutoSizeColumns(listView1);
            }
        }

        private void ListForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F5 reaches the form even while a child control has focus.
            if (e.KeyCode == Keys.F5)
            {
                btnReload_Click(sender, EventArgs.Empty);
            }
        }

        #endregion

        #region Form

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the shared controls. The list is a right-to-left virtual list with single
        /// selection, and a double-click runs btnEdit_Click. The date boxes wire TextChanged and
        /// VisibleChanged to faDateDateChange.
        /// </summary>
        private void InitializeComponent()
        {
            statusStrip1 = new StatusStrip();
            statusCountText = new ToolStripStatusLabel();
            statusCount = new ToolStripStatusLabel();
            statusSum = new ToolStripStatusLabel();
            panel1 = new Panel();
            panel2 = new Panel();
            listView1 = new EasyListView();
            toolStrip3 = new ToolStrip();
            lblSearch = new ToolStripLabel();
            txtSearch = new ToolStripTextBox();
            separator1 = new ToolStripSeparator();
            lblDateFrom = new ToolStripLabel();
            faDateFrom = new ToolStripEasyDateTime();
            lblDateTo = new ToolStripLabel();
            faDateTo = new ToolStripEasyDateTime();
            lblInterval = new ToolStripLabel();
            cmbInterval = new ToolStripComboBox();
            separator2 = new ToolStripSeparator();
            btnReload = new ToolStripButton();
            btnCollapse = new ToolStripButton();
            btnResize = new ToolStripButton();
            statusStrip1.SuspendLayout();
            ((ISupportInitialize)(listView1)).BeginInit();
            toolStrip3.SuspendLayout();
            SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            statusStrip1.ImageScalingSize = new Size(24, 24);
            statusStrip1.Items.AddRange(new ToolStripItem[] { statusCountText, statusCount, statusSum });
            statusStrip1.Location = new Point(5, 389);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(929, 22);
            statusStrip1.TabIndex = 15;
            statusStrip1.Text = "statusStrip1";
            // 
            // statusCountText
            // 
            statusCountText.Name = "statusCountText";
            statusCountText.Size = new Size(77, 17);
            statusCountText.Text = "تعداد :   ";
            // 
            // statusCount
            // 
            statusCount.Name = "statusCount";
            statusCount.Size = new Size(0, 17);
            // 
            // statusSum
            // 
            statusSum.Name = "statusSum";
            statusSum.Size = new Size(0, 17);
            // 
            // panel1
            // 
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(5, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(929, 94);
            panel1.TabIndex = 16;
            // 
            // panel2
            // 
            panel2.Dock = DockStyle.Left;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(5, 411);
            panel2.TabIndex = 1;
            panel2.Visible = false;
            // 
            // listView1
            // 
            listView1.AllowColumnReorder = true;
            listView1.AlternateRowBackColor = Color.FromArgb(244, 244, 244);
            listView1.BackColor = Color.FromArgb(255, 255, 255);
            listView1.CellEditUseWholeCell = false;
            listView1.Cursor = Cursors.Default;
            listView1.DisabledRowBackColor = Color.FromArgb(200, 200, 200);
            listView1.Dock = DockStyle.Fill;
            listView1.Font = new System.Drawing.Font("B Mitra", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.Location = new Point(5, 119);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.RightToLeft = RightToLeft.Yes;
            listView1.RightToLeftLayout = true;
            listView1.ShowGroups = false;
            listView1.Size = new Size(929, 270);
            listView1.TabIndex = 24;
            listView1.UseAlternatingBackColors = true;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.UseFilterIndicator = true;
            listView1.UseFiltering = true;
            listView1.UseHotItem = true;
            listView1.View = View.Details;
            listView1.VirtualMode = true;
            listView1.ItemsChanged += listView1_ItemsChanged;
            listView1.ItemsChanging += listView1_ItemsChanging;
            listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
            listView1.DoubleClick += btnEdit_Click;
            // 
            // toolStrip3
            // 
            toolStrip3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            toolStrip3.ImageScalingSize = new Size(24, 24);
            toolStrip3.Items.AddRange(new ToolStripItem[] { lblSearch, txtSearch, separator1, lblDateFrom, faDateFrom, lblDateTo, faDateTo, lblInterval, cmbInterval, separator2, btnReload, btnCollapse, btnResize });
            toolStrip3.Location = new Point(5, 94);
            toolStrip3.Name = "toolStrip3";
            toolStrip3.Padding = new Padding(0, 0, 2, 0);
            toolStrip3.Size = new Size(929, 25);
            toolStrip3.TabIndex = 23;
            toolStrip3.Text = "toolStrip3";
            // 
            // lblSearch
            // 
            lblSearch.Name = "lblSearch";
            lblSearch.Size = new Size(49, 22);
            lblSearch.Text = "جستجو:";
            // 
            // txtSearch
            // 
            txtSearch.BorderStyle = BorderStyle.FixedSingle;
            txtSearch.Font = new Font("B Mitra", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(150, 25);
            // Mono lays tool strip items out at their preferred size, which a text box gives as 1 pixel wide.
            txtSearch.TextBox.MinimumSize = new Size(txtSearch.Width, 0);
            txtSearch.TextChanged += txtSearch_TextChanged;
            // 
            // separator1
            // 
            separator1.Margin = new Padding(5, 0, 5, 0);
            separator1.Name = "separator1";
            separator1.Size = new Size(6, 25);
            // 
            // lblDateFrom
            // 
            lblDateFrom.Name = "lblDateFrom";
            lblDateFrom.Size = new Size(44, 22);
            lblDateFrom.Text = "از تاريخ";
            lblDateFrom.Visible = false;
            // 
            // faDateFrom
            // 
            faDateFrom.BackColor = SystemColors.Window;
            faDateFrom.CalendarRightToLeft = RightToLeft.Yes;
            faDateFrom.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            faDateFrom.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            faDateFrom.ForeColor = SystemColors.WindowText;
            faDateFrom.Name = "faDateFrom";
            faDateFrom.RightToLeft = RightToLeft.No;
            faDateFrom.Size = new Size(127, 22);
            faDateFrom.UsePersianFormat = true;
            faDateFrom.Visible = false;
            faDateFrom.VisibleChanged += faDateDateChange;
            // A picked or typed date resyncs the interval combo. The event is the date box's own:
            // Mono's tool strip host does not pass TextChanged on.
            faDateFrom.Control.TextChanged += faDateDateChange;
            // 
            // lblDateTo
            // 
            lblDateTo.Margin = new Padding(0, 0, 5, 0);
            lblDateTo.Name = "lblDateTo";
            lblDateTo.Size = new Size(44, 25);
            lblDateTo.Text = "تا تاريخ";
            lblDateTo.Visible = false;
            // 
            // faDateTo
            // 
            faDateTo.BackColor = SystemColors.Window;
            faDateTo.CalendarRightToLeft = RightToLeft.Yes;
            faDateTo.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            faDateTo.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            faDateTo.ForeColor = SystemColors.WindowText;
            faDateTo.Name = "faDateTo";
            faDateTo.RightToLeft = RightToLeft.No;
            faDateTo.Size = new Size(127, 22);
            faDateTo.UsePersianFormat = true;
            faDateTo.Visible = false;
            faDateTo.VisibleChanged += faDateDateChange;
            faDateTo.Control.TextChanged += faDateDateChange;
            // 
            // lblInterval
            // 
            lblInterval.Margin = new Padding(0, 0, 5, 0);
            lblInterval.Name = "lblInterval";
            lblInterval.Size = new Size(61, 25);
            lblInterval.Text = "بازه زمانی";
            lblInterval.Visible = false;
            // 
            // cmbInterval
            // 
            cmbInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInterval.FlatStyle = FlatStyle.System;
            cmbInterval.Font = new Font("B Mitra", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cmbInterval.Name = "cmbInterval";
            cmbInterval.Size = new Size(100, 25);
            cmbInterval.Visible = false;
            cmbInterval.SelectedIndexChanged += cmbInterval_SelectedIndexChanged;
            // 
            // separator2
            // 
            separator2.Margin = new Padding(5, 0, 5, 0);
            separator2.Name = "separator2";
            separator2.Size = new Size(6, 25);
            separator2.Visible = false;
            // 
            // btnReload
            // 
            btnReload.Image = Properties.Resources.Refresh_16;
            btnReload.ImageScaling = ToolStripItemImageScaling.None;
            btnReload.ImageTransparentColor = Color.Magenta;
            btnReload.Name = "btnReload";
            btnReload.Size = new Size(91, 22);
            btnReload.Text = "بازیابی مجدد";
            btnReload.ToolTipText = "بازیابی";
            btnReload.Click += btnReload_Click;
            // 
            // btnCollapse
            // 
            btnCollapse.Alignment = ToolStripItemAlignment.Right;
            btnCollapse.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnCollapse.Image = Properties.Resources.up_1_16;
            btnCollapse.ImageScaling = ToolStripItemImageScaling.None;
            btnCollapse.ImageTransparentColor = Color.Magenta;
            btnCollapse.Name = "btnCollapse";
            btnCollapse.Size = new Size(23, 22);
            btnCollapse.ToolTipText = "جمع و باز کردن فیلتر";
            btnCollapse.Click += btnCollapse_Click;
            // 
            // btnResize
            // 
            btnResize.Alignment = ToolStripItemAlignment.Right;
            btnResize.Image = Properties.Resources.Resize_16;
            btnResize.ImageScaling = ToolStripItemImageScaling.None;
            btnResize.ImageTransparentColor = Color.Magenta;
            btnResize.Name = "btnResize";
            btnResize.Size = new Size(23, 22);
            btnResize.ToolTipText = "تغییر اندازه سطرها";
            btnResize.Click += btnResize_Click;
            // 
            // ListForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(934, 411);
            Controls.Add(listView1);
            Controls.Add(toolStrip3);
            Controls.Add(panel1);
            Controls.Add(statusStrip1);
            Controls.Add(panel2);
            KeyPreview = true;
            Name = "ListForm";
            Text = "ListForm";
            Activated += ListForm_Activated;
            Load += ListForm_Load;
            KeyDown += ListForm_KeyDown;
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((ISupportInitialize)(listView1)).EndInit();
            toolStrip3.ResumeLayout(false);
            toolStrip3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Std Controls

        protected StatusStrip statusStrip1;
        protected ToolStripStatusLabel statusCountText;
        protected ToolStripStatusLabel statusCount;
        protected Panel panel1;
        protected Panel panel2;
        /// <summary>
        /// Protected, like the other controls here, so that subclasses can add columns, items and
        /// handlers.
        /// </summary>
        protected EasyListView listView1;
        protected ToolStrip toolStrip3;
        protected ToolStripLabel lblSearch;
        protected ToolStripTextBox txtSearch;
        protected ToolStripSeparator separator1;
        protected ToolStripSeparator separator2;
        protected ToolStripButton btnReload;
        protected ToolStripLabel lblDateFrom;
        protected ToolStripLabel lblDateTo;
        protected ToolStripLabel lblInterval;
        protected ToolStripComboBox cmbInterval;
        protected ToolStripButton btnCollapse;
        protected ToolStripStatusLabel statusSum;
        /// <summary>
        /// The values of faDateFrom and faDateTo are nullable and are compared by date only in
        /// faDateDateChange.
        /// </summary>
        protected ToolStripEasyDateTime faDateFrom;
        protected ToolStripEasyDateTime faDateTo;
        protected ToolStripButton btnResize;

        #endregion
    }
}
