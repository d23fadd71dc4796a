using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Backup
{
    /// <summary>
    /// The manual backup window of the menu, toolbar and context menu, shown modally.
    /// </summary>
    public class BackupForm : LocalForm
    {
        private Button closeButton;

        public BackupForm()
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
            Name = "BackupForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "پشتیبان گیری";
            ResumeLayout(false);
        }
    }
}
