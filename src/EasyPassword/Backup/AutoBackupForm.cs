using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Backup
{
    /// <summary>
    /// The automatic backup settings window (MainForm.autoBackupMenuClick), shown modally.
    /// </summary>
    public class AutoBackupForm : LocalForm
    {
        private Button closeButton;

        public AutoBackupForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            closeButton = new Button();
            SuspendLayout();
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new Point(288, 165);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(100, 23);
            closeButton.TabIndex = 0;
            closeButton.Text = "بستن";
            closeButton.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size(400, 200);
            Controls.Add(closeButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AutoBackupForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تنظیمات پشتیبان گیری خودکار";
            ResumeLayout(false);
        }
    }
}
