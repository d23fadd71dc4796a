/*
 * Builds a fixed-size, right-to-left modal dialog with a warning icon, a message and two buttons
 * whose DialogResult values close the form and report the choice to whoever called ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Management
{
    /// <summary>
    /// The warning that MainForm.MainFormLoad shows while ScheduleGuard.IsFlagSet is false. OK
    /// returns DialogResult.OK (MainForm then runs ScheduleGuard.ExecuteSetupScript); Cancel or
    /// closing the window returns Cancel, and MainForm closes the program.
    /// </summary>
    public class WarningForm : LocalForm
    {
        private PictureBox pictureBox1;
        private Label messageLabel;
        private Button okButton;
        private Button cancelButton;

        public WarningForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            pictureBox1 = new PictureBox();
            messageLabel = new Label();
            okButton = new Button();
            cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            pictureBox1.Image = SystemIcons.Warning.ToBitmap();
            pictureBox1.Location = new Point(340, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(48, 48);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            messageLabel.Location = new Point(12, 12);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(318, 80);
            messageLabel.TabIndex = 1;
            messageLabel.Text = "برای ادامه کار با نرم افزار، این هشدار را تأیید کنید.";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(182, 105);
            okButton.Name = "okButton";
            okButton.Size = new Size(100, 25);
            okButton.TabIndex = 2;
            okButton.Text = "تأیید";
            okButton.UseVisualStyleBackColor = true;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(288, 105);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(100, 25);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(400, 142);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(messageLabel);
            Controls.Add(pictureBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WarningForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "هشدار";
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
