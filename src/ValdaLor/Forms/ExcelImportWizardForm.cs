using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Excel import: shows the sample layout, lets the user pick an .xlsx file and match its
    /// columns to the fields, passes the rows to the ExcelData callback and lists each row's result.
    /// </summary>
    public class ExcelImportWizardForm : LocalForm
    {
        private readonly ExcelData data;
        private readonly List<ComboBox> columnCombos = new List<ComboBox>();
        private List<ExcelRow> rows;

        public ExcelImportWizardForm(ExcelData data)
        {
            this.data = data;
            InitializeComponent();
            FillSample();
            FillFields();
        }

        #region Fill

        private void FillSample()
        {
            string[,] sample = data.Sample;
            for (int c = 0; c < sample.GetLength(1); c++)
                gridSample.Columns.Add("c" + c, sample[0, c]);
            for (int r = 1; r < sample.GetLength(0); r++)
                gridSample.Rows.Add(Enumerable.Range(0, sample.GetLength(1)).Select(c => (object)sample[r, c]).ToArray());
        }

        /// <summary>
        /// One row per field: its caption on the right (a star when it may not be empty) and the
        /// sheet column to read it from. Rows docked to the top are added last-first so the first
        /// field ends up on top.
        /// </summary>
        private void FillFields()
        {
            for (int i = data.Fields.Count - 1; i >= 0; i--)
            {
                ComboBox combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
                Label label = new Label { Dock = DockStyle.Right, Width = 140, TextAlign = ContentAlignment.MiddleLeft, Text = data.Fields[i].Caption + (data.Fields[i].AllowEmpty ? "" : " *") };
                Panel line = new Panel { Dock = DockStyle.Top, Height = 26, Padding = new Padding(2) };
                line.Controls.Add(combo);
                line.Controls.Add(label);
                panelFields.Controls.Add(line);
                columnCombos.Insert(0, combo);
            }
        }

        private void FillColumns(List<string> headers)
        {
            int[] columns = data.MatchColumns(headers);
            object[] items = new object[] { "(هیچ)" }.Concat(headers.Select((h, i) => (object)((i + 1) + ": " + h))).ToArray();
            for (int i = 0; i < columnCombos.Count; i++)
            {
                columnCombos[i].Items.Clear();
                columnCombos[i].Items.AddRange(items);
                columnCombos[i].SelectedIndex = columns[i];
                columnCombos[i].Enabled = true;
            }
        }

        /// <summary>
        /// Lists the rows with their values, and their result once imported (or the reason an
        /// invalid row is left out).
        /// </summary>
        private void ShowRows(bool imported)
        {
            gridRows.Rows.Clear();
            gridRows.Columns.Clear();
            gridRows.Columns.Add("row", "ردیف");
            foreach (ExcelField field in data.Fields)
                gridRows.Columns.Add(field.Name, field.Caption);
            gridRows.Columns.Add("result", "نتیجه");
            gridRows.Columns.Add("desc", "توضیحات");
            for (int i = 0; i < rows.Count; i++)
            {
                ExcelRow row = rows[i];
                List<object> cells = new List<object> { i + 1 };
                cells.AddRange(row.Values.Select(v => v is DateTime ? (object)EasyDateTime.Format((DateTime)v, true) : v));
                cells.Add(!row.IsValid ? "نامعتبر" : imported ? ResultText(row.AddResult) : "");
                cells.Add(row.Desc);
                gridRows.Rows.Add(cells.ToArray());
            }
            lblStatus.Text = "تعداد ردیف‌ها: " + rows.Count + "   نامعتبر: " + rows.Count(r => !r.IsValid);
            if (imported)
                lblStatus.Text += "   افزوده: " + rows.Count(r => r.IsValid && r.AddResult == AddDBResult.Insert)
                    + "   به‌روز: " + rows.Count(r => r.IsValid && r.AddResult == AddDBResult.Update)
                    + "   نادیده: " + rows.Count(r => r.IsValid && r.AddResult == AddDBResult.Ignored)
                    + "   ناموفق: " + rows.Count(r => r.IsValid && r.AddResult == AddDBResult.Fail);
        }

        private static string ResultText(AddDBResult result)
        {
            switch (result)
            {
                case AddDBResult.Insert: return "افزوده شد";
                case AddDBResult.Update: return "به‌روز شد";
                case AddDBResult.Ignored: return "نادیده گرفته شد";
                default: return "ناموفق";
            }
        }

        #endregion

        #region Events

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                FillColumns(ExcelData.ReadHeaders(openFileDialog1.FileName));
                txtFile.Text = openFileDialog1.FileName;
                rows = data.ReadRows(txtFile.Text, Columns());
                ShowRows(false);
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("خواندن فایل ممکن نشد:\n" + ex.Message, Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (txtFile.Text == "")
            {
                MessageBoxFa.Show("ابتدا فایل اکسل را انتخاب کنید.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            try
            {
                // The file is read again so that changes to the column choices take effect.
                rows = data.ReadRows(txtFile.Text, Columns());
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("خواندن فایل ممکن نشد:\n" + ex.Message, Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (!rows.Any(r => r.IsValid))
            {
                ShowRows(false);
                MessageBoxFa.Show("ردیف درستی برای ورود در فایل نیست.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Cursor = Cursors.WaitCursor;
            bool done = data.ImportAction(rows, chkUpdate.Checked);
            Cursor = Cursors.Default;
            ShowRows(true);
            if (!done)
                MessageBoxFa.Show("ورود اطلاعات انجام نشد.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
        }

        /// <summary>
        /// The chosen sheet column of each field (the combo index: 0 is none, 1 the first column).
        /// </summary>
        private int[] Columns()
        {
            return columnCombos.Select(c => Math.Max(c.SelectedIndex, 0)).ToArray();
        }

        #endregion

        #region Designer

        private Label lblSample;
        private DataGridView gridSample;
        private Panel panelFile;
        private Button btnBrowse;
        private TextBox txtFile;
        private CheckBox chkUpdate;
        private Panel panelFields;
        private DataGridView gridRows;
        private Panel panelButtons;
        private Button btnImport;
        private Button btnClose;
        private Label lblStatus;
        private OpenFileDialog openFileDialog1;

        private void InitializeComponent()
        {
            lblSample = new Label();
            gridSample = new DataGridView();
            panelFile = new Panel();
            btnBrowse = new Button();
            txtFile = new TextBox();
            chkUpdate = new CheckBox();
            panelFields = new Panel();
            gridRows = new DataGridView();
            panelButtons = new Panel();
            btnImport = new Button();
            btnClose = new Button();
            lblStatus = new Label();
            openFileDialog1 = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)gridSample).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridRows).BeginInit();
            panelFile.SuspendLayout();
            panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // lblSample
            // 
            lblSample.Dock = DockStyle.Top;
            lblSample.Height = 22;
            lblSample.Name = "lblSample";
            lblSample.Text = "نمونه ساختار فایل (ردیف اول فایل، عنوان ستون‌هاست):";
            lblSample.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gridSample
            // 
            gridSample.AllowUserToAddRows = false;
            gridSample.AllowUserToDeleteRows = false;
            gridSample.BackgroundColor = SystemColors.Window;
            gridSample.Dock = DockStyle.Top;
            gridSample.Height = 100;
            gridSample.Name = "gridSample";
            gridSample.ReadOnly = true;
            gridSample.RowHeadersVisible = false;
            gridSample.TabIndex = 0;
            // 
            // panelFile
            // 
            panelFile.Controls.Add(txtFile);
            panelFile.Controls.Add(btnBrowse);
            panelFile.Controls.Add(chkUpdate);
            panelFile.Dock = DockStyle.Top;
            panelFile.Height = 32;
            panelFile.Name = "panelFile";
            panelFile.Padding = new Padding(4);
            // 
            // txtFile
            // 
            txtFile.Dock = DockStyle.Fill;
            txtFile.Name = "txtFile";
            txtFile.ReadOnly = true;
            txtFile.TabIndex = 2;
            // 
            // btnBrowse
            // 
            btnBrowse.Dock = DockStyle.Right;
            btnBrowse.Name = "btnBrowse";
            btnBrowse.TabIndex = 1;
            btnBrowse.Text = "انتخاب فایل...";
            btnBrowse.Width = 110;
            btnBrowse.Click += btnBrowse_Click;
            // 
            // chkUpdate
            // 
            chkUpdate.Dock = DockStyle.Left;
            chkUpdate.Name = "chkUpdate";
            chkUpdate.TabIndex = 3;
            chkUpdate.Text = "به‌روزرسانی اطلاعات موجود";
            chkUpdate.Width = 190;
            // 
            // panelFields
            // 
            panelFields.AutoScroll = true;
            panelFields.Dock = DockStyle.Right;
            panelFields.Name = "panelFields";
            panelFields.Width = 320;
            // 
            // gridRows
            // 
            gridRows.AllowUserToAddRows = false;
            gridRows.AllowUserToDeleteRows = false;
            gridRows.BackgroundColor = SystemColors.Window;
            gridRows.Dock = DockStyle.Fill;
            gridRows.Name = "gridRows";
            gridRows.ReadOnly = true;
            gridRows.RowHeadersVisible = false;
            gridRows.TabIndex = 5;
            // 
            // panelButtons
            // 
            panelButtons.Controls.Add(lblStatus);
            panelButtons.Controls.Add(btnImport);
            panelButtons.Controls.Add(btnClose);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 36;
            panelButtons.Name = "panelButtons";
            panelButtons.Padding = new Padding(4);
            // 
            // lblStatus
            // 
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.Name = "lblStatus";
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnImport
            // 
            btnImport.Dock = DockStyle.Left;
            btnImport.Name = "btnImport";
            btnImport.TabIndex = 6;
            btnImport.Text = "ورود اطلاعات";
            btnImport.Width = 110;
            btnImport.Click += btnImport_Click;
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Dock = DockStyle.Left;
            btnClose.Name = "btnClose";
            btnClose.TabIndex = 7;
            btnClose.Text = "بستن";
            btnClose.Width = 90;
            // 
            // openFileDialog1
            // 
            openFileDialog1.Filter = "Excel (*.xlsx)|*.xlsx";
            // 
            // ExcelImportWizardForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(900, 560);
            Controls.Add(gridRows);
            Controls.Add(panelFields);
            Controls.Add(panelButtons);
            Controls.Add(panelFile);
            Controls.Add(gridSample);
            Controls.Add(lblSample);
            Font = new Font("Tahoma", 8.25F);
            MinimizeBox = false;
            Name = "ExcelImportWizardForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ورود اطلاعات از اکسل";
            ((System.ComponentModel.ISupportInitialize)gridSample).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridRows).EndInit();
            panelFile.ResumeLayout(false);
            panelFile.PerformLayout();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
