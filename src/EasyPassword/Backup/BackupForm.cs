/*
 * Starts from the saved backup folder but lets the user pick another one for this copy only. On
 * backup, the trimmed folder and description go to Utils.CopyDB with the Manual type. An exception
 * shows its message and keeps the window open for another try. Success shows the returned path and
 * closes the window with OK.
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
    /// The manual backup window of the menu, toolbar and context menu, shown modally. The database
    /// is copied by Utils.CopyDB into a new folder under the chosen one (DisplayData.BackupPath
    /// at first), with the description in the folder's name; CopyDB logs the copy, and its place
    /// is shown.
    /// </summary>
    public class BackupForm : LocalForm
    {
        private GroupBox gB1;

        private Label label1;

        private TextBox tBDirectory;

        private Button bSelectDirectory;

        private Label label2;

        private TextBox tBDesc;

        private Button bOK;

        private Button bCancel;

        private FolderBrowserDialog fBD;

        public BackupForm()
        {
            InitializeComponent();
            // Only the text box is filled. This window never writes a folder back to
            // DisplayData.BackupPath.
            tBDirectory.Text = Utils.DisplayData.BackupPath;
        }

        private void bSelectDirectory_Click(object sender, EventArgs e)
        {
            if (fBD.ShowDialog() == DialogResult.OK)
            {
                tBDirectory.Text = fBD.SelectedPath;
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            string path;
            try
            {
                // The description is trimmed and may be empty. The returned path is the place
                // shown in the success message.
                path = Utils.CopyDB(tBDirectory.Text.Trim(), Utils.CopyDBTypes.Manual, tBDesc.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("پشتیبان گیری انجام نشد\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                // DialogResult is left unset here, so the window stays open and the user can
                // change the folder and retry.
                return;
            }
            MessageBoxFa.Show("پشتیبان گیری با موفقیت انجام شد\n" + path, Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            // This is reached only when CopyDB returns without throwing.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            gB1 = new GroupBox();
            label1 = new Label();
            tBDirectory = new TextBox();
            bSelectDirectory = new Button();
            label2 = new Label();
            tBDesc = new TextBox();
            bOK = new Button();
            bCancel = new Button();
            fBD = new FolderBrowserDialog();
            gB1.SuspendLayout();
            SuspendLayout();
            gB1.Controls.Add(label1);
            gB1.Controls.Add(tBDirectory);
            gB1.Controls.Add(bSelectDirectory);
            gB1.Controls.Add(label2);
            gB1.Controls.Add(tBDesc);
            gB1.Location = new Point(12, 12);
            gB1.Name = "gB1";
            gB1.Size = new Size(360, 138);
            gB1.TabIndex = 0;
            gB1.TabStop = false;
            gB1.Text = "پشتیبان گیری";
            label1.AutoSize = true;
            label1.Location = new Point(250, 30);
            label1.Name = "label1";
            label1.Size = new Size(90, 13);
            label1.TabIndex = 0;
            label1.Text = "پوشه پشتیبان :";
            tBDirectory.Location = new Point(123, 50);
            tBDirectory.Name = "tBDirectory";
            tBDirectory.RightToLeft = RightToLeft.No;
            tBDirectory.Size = new Size(215, 21);
            tBDirectory.TabIndex = 1;
            bSelectDirectory.Location = new Point(17, 48);
            bSelectDirectory.Name = "bSelectDirectory";
            bSelectDirectory.Size = new Size(100, 23);
            bSelectDirectory.TabIndex = 2;
            bSelectDirectory.Text = "انتخاب پوشه";
            bSelectDirectory.UseVisualStyleBackColor = true;
            bSelectDirectory.Click += new EventHandler(bSelectDirectory_Click);
            label2.AutoSize = true;
            label2.Location = new Point(270, 84);
            label2.Name = "label2";
            label2.Size = new Size(70, 13);
            label2.TabIndex = 3;
            label2.Text = "توضیحات :";
            tBDesc.Location = new Point(17, 102);
            tBDesc.Name = "tBDesc";
            tBDesc.Size = new Size(321, 21);
            tBDesc.TabIndex = 4;
            bOK.Location = new Point(166, 156);
            bOK.Name = "bOK";
            bOK.Size = new Size(100, 23);
            bOK.TabIndex = 1;
            bOK.Text = "پشتیبان گیری";
            bOK.UseVisualStyleBackColor = true;
            bOK.Click += new EventHandler(bOK_Click);
            bCancel.DialogResult = DialogResult.Cancel;
            bCancel.Location = new Point(272, 156);
            bCancel.Name = "bCancel";
            bCancel.Size = new Size(100, 23);
            bCancel.TabIndex = 2;
            bCancel.Text = "انصراف";
            bCancel.UseVisualStyleBackColor = true;
            AcceptButton = bOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bCancel;
            ClientSize = new Size(384, 191);
            Controls.Add(bCancel);
            Controls.Add(bOK);
            Controls.Add(gB1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BackupForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "پشتیبان گیری";
            gB1.ResumeLayout(false);
            gB1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
