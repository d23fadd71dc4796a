using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// The About window of the Help menu (MainForm.aboutMenuClick), shown modally.
    /// </summary>
    public class AboutForm : LocalForm
    {
        private Button closeButton;

        public AboutForm()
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
            Name = "AboutForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "درباره نرم افزار";
            ResumeLayout(false);
        }
    }
}
