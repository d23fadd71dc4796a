/*
 * Asks whether to back up now. The backup button copies the database into the saved backup folder
 * through Utils.CopyDB with the Manual type and no description. The later button, or Escape, just
 * closes the window with Cancel.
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
    /// The backup check window that MainForm.MainFormLoad shows modally when
    /// DbHelper.CheckLicenseStatus returns a positive value. It offers a backup now: Utils.CopyDB
    /// into DisplayData.BackupPath, whose place is shown.
    /// </summary>
    public class CheckBackupForm : LocalForm
    {
        private Label label1;

        private Button bOK;

        private Button bCancel;

        public CheckBackupForm()
        {
            InitializeComponent();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            string path;
            try
            {
                // There is no folder choice here; the saved DisplayData.BackupPath is used as it
                // stands.
                path = Utils.CopyDB(Utils.DisplayData.BackupPath, Utils.CopyDBTypes.Manual);
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("پشتیبان گیری انجام نشد\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                // On failure the window stays open, so the user can retry or choose later.
                return;
            }
            MessageBoxFa.Show("پشتیبان گیری با موفقیت انجام شد\n" + path, Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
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
            label1.Text = "مدتی است که از بانک اطلاعاتی پشتیبان گرفته نشده است. آیا اکنون پشتیبان گیری انجام شود؟";
            bOK.Location = new Point(166, 84);
            bOK.Name = "bOK";
            bOK.Size = new Size(100, 23);
            bOK.TabIndex = 1;
            bOK.Text = "پشتیبان گیری";
            bOK.UseVisualStyleBackColor = true;
            bOK.Click += new EventHandler(bOK_Click);
            bCancel.DialogResult = DialogResult.Cancel;
            bCancel.Location = new Point(272, 84);
            bCancel.Name = "bCancel";
            bCancel.Size = new Size(100, 23);
            bCancel.TabIndex = 2;
            bCancel.Text = "بعدا";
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
            Name = "CheckBackupForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "بررسی پشتیبان گیری";
            ResumeLayout(false);
        }
    }
}
