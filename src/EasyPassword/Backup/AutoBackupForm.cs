/*
 * Fills the controls from the shared Utils.DisplayData when the form is built. The values are
 * written back only when Save is pressed, so Cancel or Escape leaves DisplayData unchanged. The
 * folder box can be typed into directly or filled from the folder dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyPassword.Backup
{
    /// <summary>
    /// The automatic backup settings window (MainForm.autoBackupMenuClick), shown modally. It edits
    /// DisplayData.BackupAuto, BackupDays (0 means a copy at every close) and BackupPath and saves
    /// them with DisplayInfo.SaveBackup; Utils.CheckAutoBackup uses them when the main window closes.
    /// </summary>
    public class AutoBackupForm : LocalForm
    {
        private GroupBox gB1;

        private CheckBox cBBackupAuto;

        private Label label1;

        private NumericUpDown nUDBackupDays;

        private Label label2;

        private TextBox tBDirectory;

        private Button bSelectDirectory;

        private Button bOK;

        private Button bCancel;

        private FolderBrowserDialog fBD;

        public AutoBackupForm()
        {
            InitializeComponent();
            cBBackupAuto.Checked = Utils.DisplayData.BackupAuto;
            // The spinner's range is 0 to 9999, as set in InitializeComponent. A stored value
            // outside that range makes the Value setter throw ArgumentOutOfRangeException.
            nUDBackupDays.Value = Utils.DisplayData.BackupDays;
            tBDirectory.Text = Utils.DisplayData.BackupPath;
        }

        private void bSelectDirectory_Click(object sender, EventArgs e)
        {
            // If the folder dialog is cancelled, the path already in the box stays.
            if (fBD.ShowDialog() == DialogResult.OK)
            {
                tBDirectory.Text = fBD.SelectedPath;
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            Utils.DisplayData.BackupAuto = cBBackupAuto.Checked;
            Utils.DisplayData.BackupDays = (int)nUDBackupDays.Value;
            // The path is trimmed so spaces around it are not stored. An empty box is saved as an
            // empty path.
            Utils.DisplayData.BackupPath = tBDirectory.Text.Trim();
            // All three fields are set on DisplayData first, and then SaveBackup persists them
            // together.
            Utils.DisplayData.SaveBackup();
            // Setting DialogResult closes the modal window with OK. AcceptButton makes Enter run
            // this handler as well.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            gB1 = new GroupBox();
            cBBackupAuto = new CheckBox();
            label1 = new Label();
            nUDBackupDays = new NumericUpDown();
            label2 = new Label();
            tBDirectory = new TextBox();
            bSelectDirectory = new Button();
            bOK = new Button();
            bCancel = new Button();
            fBD = new FolderBrowserDialog();
            gB1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nUDBackupDays).BeginInit();
            SuspendLayout();
            gB1.Controls.Add(cBBackupAuto);
            gB1.Controls.Add(label1);
            gB1.Controls.Add(nUDBackupDays);
            gB1.Controls.Add(label2);
            gB1.Controls.Add(tBDirectory);
            gB1.Controls.Add(bSelectDirectory);
            gB1.Location = new Point(12, 12);
            gB1.Name = "gB1";
            gB1.Size = new Size(360, 138);
            gB1.TabIndex = 0;
            gB1.TabStop = false;
            gB1.Text = "پشتیبان گیری خودکار";
            cBBackupAuto.Location = new Point(17, 22);
            cBBackupAuto.Name = "cBBackupAuto";
            cBBackupAuto.Size = new Size(321, 20);
            cBBackupAuto.TabIndex = 0;
            cBBackupAuto.Text = "پشتیبان گیری خودکار هنگام بستن برنامه";
            cBBackupAuto.UseVisualStyleBackColor = true;
            label1.Location = new Point(123, 53);
            label1.Name = "label1";
            label1.Size = new Size(215, 13);
            label1.TabIndex = 1;
            label1.Text = "هر چند روز یک بار (0: هر بار) :";
            nUDBackupDays.Location = new Point(17, 50);
            nUDBackupDays.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            nUDBackupDays.Name = "nUDBackupDays";
            nUDBackupDays.RightToLeft = RightToLeft.No;
            nUDBackupDays.Size = new Size(100, 21);
            nUDBackupDays.TabIndex = 2;
            label2.Location = new Point(123, 82);
            label2.Name = "label2";
            label2.Size = new Size(215, 13);
            label2.TabIndex = 3;
            label2.Text = "پوشه پشتیبان :";
            tBDirectory.Location = new Point(123, 100);
            tBDirectory.Name = "tBDirectory";
            tBDirectory.RightToLeft = RightToLeft.No;
            tBDirectory.Size = new Size(215, 21);
            tBDirectory.TabIndex = 4;
            bSelectDirectory.Location = new Point(17, 98);
            bSelectDirectory.Name = "bSelectDirectory";
            bSelectDirectory.Size = new Size(100, 23);
            bSelectDirectory.TabIndex = 5;
            bSelectDirectory.Text = "انتخاب پوشه";
            bSelectDirectory.UseVisualStyleBackColor = true;
            bSelectDirectory.Click += new EventHandler(bSelectDirectory_Click);
            bOK.Location = new Point(166, 156);
            bOK.Name = "bOK";
            bOK.Size = new Size(100, 23);
            bOK.TabIndex = 1;
            bOK.Text = "ذخیره";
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
            Name = "AutoBackupForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تنظیمات پشتیبان گیری خودکار";
            gB1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nUDBackupDays).EndInit();
            ResumeLayout(false);
        }
    }
}
