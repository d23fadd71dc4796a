/*
 * A confirmation window whose button runs Utils.CompactAccessDB synchronously on the UI thread and
 * shows the message it returns. Cancel closes the window without touching the database.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyPassword.Backup
{
    /// <summary>
    /// The database compaction window (administrator only), shown modally. Utils.CompactAccessDB
    /// keeps a copy first, runs the cmdcompact.dll helper and returns the message that is shown.
    /// </summary>
    public class DatabaseOptimiseForm : LocalForm
    {
        private Label label1;

        private Button bOK;

        private Button bCancel;

        public DatabaseOptimiseForm()
        {
            InitializeComponent();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the blocking call and is reset before the message box
            // appears.
            Cursor = Cursors.WaitCursor;
            string msg = Utils.CompactAccessDB();
            Cursor = Cursors.Default;
            MessageBoxFa.Show(msg, Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            // The window closes with OK whatever the message says, because the call returns only
            // text and no success flag.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            bOK = new Button();
            bCancel = new Button();
            SuspendLayout();
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.Size = new Size(360, 60);
            label1.TabIndex = 0;
            label1.Text = "بانک اطلاعاتی فشرده و بهینه می شود. پیش از آن یک نسخه پشتیبان از آن ساخته می شود.";
            bOK.Location = new Point(166, 84);
            bOK.Name = "bOK";
            bOK.Size = new Size(100, 23);
            bOK.TabIndex = 1;
            bOK.Text = "فشرده سازی";
            bOK.UseVisualStyleBackColor = true;
            bOK.Click += new EventHandler(bOK_Click);
            bCancel.DialogResult = DialogResult.Cancel;
            bCancel.Location = new Point(272, 84);
            bCancel.Name = "bCancel";
            bCancel.Size = new Size(100, 23);
            bCancel.TabIndex = 2;
            bCancel.Text = "انصراف";
            bCancel.UseVisualStyleBackColor = true;
            AcceptButton = bOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bCancel;
            ClientSize = new Size(384, 119);
            Controls.Add(bCancel);
            Controls.Add(bOK);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DatabaseOptimiseForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "فشرده سازی بانک";
            ResumeLayout(false);
        }
    }
}
