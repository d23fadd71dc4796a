using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A details list that shows model objects: each OLVColumn reads its cell from the model by
    /// AspectName. The list runs in virtual mode; rows are made on demand from the models that pass
    /// the filter, in the order given to SetObjects.
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum CellEditActivateMode
        {
            None,
            SingleClick
        }

        private List<object> objects = new List<object>();
        private List<object> shown = new List<object>();
        private TextMatchFilter additionalFilter;
        private bool useFiltering;
        private readonly Timer editTimer = new Timer();
        private TextBox editor;
        private int editRow;
        private int editColumn;
        private int lastDoubleClick;

        public ObjectListView()
        {
            View = View.Details;
            VirtualMode = true;
            // A single click starts the cell edit only after the double-click time, so a double
            // click still reaches DoubleClick.
            editTimer.Interval = SystemInformation.DoubleClickTime;
            editTimer.Tick += delegate
            {
                editTimer.Stop();
                StartCellEdit();
            };
        }

        #region Events

        public event CellEditEventHandler CellEditFinishing;

        public event EventHandler<FormatRowEventArgs> FormatRow;

        public event EventHandler<ItemsChangedEventArgs> ItemsChanged;

        public event EventHandler<ItemsChangingEventArgs> ItemsChanging;

        #endregion

        #region Properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<OLVColumn> AllColumns { get; set; } = new List<OLVColumn>();

        /// <summary>
        /// Models the filter rejects are not shown while UseFiltering is set. Setting it rebuilds
        /// the rows at once; null shows every model.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TextMatchFilter AdditionalFilter
        {
            get { return additionalFilter; }
            set
            {
                additionalFilter = value;
                BuildList();
            }
        }

        public Color AlternateRowBackColor { get; set; } = Color.Empty;

        public CellEditActivateMode CellEditActivation { get; set; }

        /// <summary>
        /// Marks the cells that match its filter.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HighlightTextRenderer DefaultRenderer { get; set; }

        public bool UseAlternatingBackColors { get; set; }

        public bool UseFiltering
        {
            get { return useFiltering; }
            set
            {
                useFiltering = value;
                BuildList();
            }
        }

        // Drawing options of the original control that the plain ListView has no use for.
        public bool CellEditUseWholeCell { get; set; }

        public Color DisabledRowBackColor { get; set; }

        public bool HeaderUsesThemes { get; set; }

        public bool UseFilterIndicator { get; set; }

        public bool UseHotItem { get; set; }

        /// <summary>
        /// Index of the first selected row, or -1.
        /// </summary>
        [Browsable(false)]
        public int SelectedIndex
        {
            get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
        }

        /// <summary>
        /// The models of the selected rows, in list order.
        /// </summary>
        [Browsable(false)]
        public IList SelectedObjects
        {
            get
            {
                var rows = new List<int>();
                foreach (int i in SelectedIndices)
                    rows.Add(i);
                rows.Sort();
                var list = new ArrayList();
                foreach (int i in rows)
                {
                    if (i < shown.Count)
                        list.Add(shown[i]);
                }
                return list;
            }
        }

        #endregion

        #region Methods

        public OLVColumn GetColumn(int index)
        {
            return (OLVColumn)Columns[index];
        }

        /// <summary>
        /// Shows the given models, replacing the earlier ones. The selection is cleared.
        /// </summary>
        public void SetObjects(IEnumerable collection)
        {
            ItemsChanging?.Invoke(this, new ItemsChangingEventArgs());
            objects = collection == null ? new List<object>() : collection.Cast<object>().ToList();
            BuildList();
            ItemsChanged?.Invoke(this, new ItemsChangedEventArgs());
        }

        private void BuildList()
        {
            EndCellEdit(false);
            SelectedIndices.Clear();
            shown = useFiltering && additionalFilter != null ? objects.Where(additionalFilter.Filter).ToList() : objects;
            VirtualListSize = shown.Count;
            Invalidate();
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            // Rows past the models (the list's size can be set from outside) are left blank.
            object model = e.ItemIndex < shown.Count ? shown[e.ItemIndex] : null;
            var item = new ListViewItem();
            for (int i = 0; i < Columns.Count; i++)
            {
                string text = model == null ? "" : GetColumn(i).GetStringValue(model);
                if (i == 0)
                    item.Text = text;
                else
                    item.SubItems.Add(text);
            }
            if (UseAlternatingBackColors && e.ItemIndex % 2 == 1)
                item.BackColor = AlternateRowBackColor;
            FormatRow?.Invoke(this, new FormatRowEventArgs(model, item, e.ItemIndex));
            TextMatchFilter highlight = DefaultRenderer?.Filter;
            if (model != null && highlight != null)
            {
                item.UseItemStyleForSubItems = false;
                Color back = item.BackColor;
                foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                    sub.BackColor = highlight.Matches(sub.Text) ? DefaultRenderer.HighlightBackColor : back;
            }
            e.Item = item;
        }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                editTimer.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Cell editing

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (CellEditActivation != CellEditActivateMode.SingleClick || e.Button != MouseButtons.Left)
                return;
            // The clicks of a double click start no edit.
            if (e.Clicks > 1 || unchecked(Environment.TickCount - lastDoubleClick) < editTimer.Interval)
                return;
            ListViewHitTestInfo hit = HitTest(e.Location);
            if (hit.Item == null || hit.SubItem == null || hit.Item.Index >= shown.Count)
                return;
            editRow = hit.Item.Index;
            editColumn = hit.Item.SubItems.IndexOf(hit.SubItem);
            editTimer.Start();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            editTimer.Stop();
            base.OnDoubleClick(e);
            // Taken after the handlers, which may have shown a dialog for a long time.
            lastDoubleClick = Environment.TickCount;
        }

        /// <summary>
        /// Opens a text box over the clicked cell holding the text the cell shows.
        /// </summary>
        private void StartCellEdit()
        {
            if (editRow >= shown.Count || editColumn >= Columns.Count)
                return;
            Rectangle row = GetItemRect(editRow);
            int x = row.Left;
            foreach (ColumnHeader column in Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
            {
                if (column.Index == editColumn)
                    break;
                x += column.Width;
            }
            EndCellEdit(false);
            editor = new TextBox
            {
                Bounds = new Rectangle(x, row.Top, Columns[editColumn].Width, row.Height),
                Font = Font,
                RightToLeft = RightToLeft,
                Text = GetColumn(editColumn).GetStringValue(shown[editRow])
            };
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    EndCellEdit(e.KeyCode == Keys.Enter);
                }
            };
            editor.LostFocus += (s, e) => EndCellEdit(true);
            Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        /// <summary>
        /// Closes the edit box. On commit CellEditFinishing is raised, and the value goes back into
        /// the model unless a handler cancels.
        /// </summary>
        private void EndCellEdit(bool commit)
        {
            if (editor == null)
                return;
            TextBox box = editor;
            editor = null;
            if (commit && editRow < shown.Count)
            {
                object model = shown[editRow];
                OLVColumn column = GetColumn(editColumn);
                var args = new CellEditEventArgs(column.GetValue(model), box.Text);
                CellEditFinishing?.Invoke(this, args);
                if (!args.Cancel)
                {
                    column.PutValue(model, args.NewValue);
                    RedrawItems(editRow, editRow, false);
                }
            }
            if (box.Focused)
                Focus();
            Controls.Remove(box);
            BeginInvoke((Action)box.Dispose);
        }

        #endregion
    }
}
