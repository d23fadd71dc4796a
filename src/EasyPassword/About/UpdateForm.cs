/*
 * Load reads the executing assembly's version and asks VersionChecker for the newest one. It then
 * picks one of three messages. Load runs before the window first appears, so the synchronous
 * server call delays its display. _auto only adds a prefix to the update message.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using UpdateChecking;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// The software update window, shown modally from the menu and after the automatic check.
    /// It asks the update server (VersionChecker) for the newest version and shows it beside the
    /// program's own, with whether a newer one is out.
    /// </summary>
    public class UpdateForm : LocalForm
    {
        /// <summary>
        /// True when the automatic check found an update (Utils.CheckUpdatesNet); false from the menu.
        /// </summary>
        private readonly bool _auto;
        private Label currentVersionLabel;
        private Label latestVersionLabel;
        private Label messageLabel;
        private Button closeButton;

        public UpdateForm(bool auto)
        {
            InitializeComponent();
            _auto = auto;
        }

        private void UpdateForm_Load(object sender, EventArgs e)
        {
            Version current = Assembly.GetExecutingAssembly().GetName().Version;
            Version latest = VersionChecker.GetLatestVersion();
            currentVersionLabel.Text = "نسخه فعلی : " + current;
            latestVersionLabel.Text = "آخرین نسخه : " + (latest == null ? "-" : latest.ToString());
            if (latest == null)
            {
                messageLabel.Text = "ارتباط با سرور بروزرسانی برقرار نشد.";
            }
            else if (latest > current)
            {
                messageLabel.Text = (_auto ? "بررسی خودکار: " : "") + "نسخه جدید نرم افزار منتشر شده است.";
            }
            else
            {
                messageLabel.Text = "شما از آخرین نسخه نرم افزار استفاده می کنید.";
            }
        }

        private void InitializeComponent()
        {
            currentVersionLabel = new Label();
            latestVersionLabel = new Label();
            messageLabel = new Label();
            closeButton = new Button();
            SuspendLayout();
            currentVersionLabel.Location = new Point(12, 20);
            currentVersionLabel.Name = "currentVersionLabel";
            currentVersionLabel.Size = new Size(376, 20);
            currentVersionLabel.TabIndex = 0;
            currentVersionLabel.TextAlign = ContentAlignment.MiddleRight;
            latestVersionLabel.Location = new Point(12, 50);
            latestVersionLabel.Name = "latestVersionLabel";
            latestVersionLabel.Size = new Size(376, 20);
            latestVersionLabel.TabIndex = 1;
            latestVersionLabel.TextAlign = ContentAlignment.MiddleRight;
            messageLabel.Location = new Point(12, 90);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(376, 50);
            messageLabel.TabIndex = 2;
            messageLabel.TextAlign = ContentAlignment.MiddleRight;
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new Point(288, 165);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(100, 23);
            closeButton.TabIndex = 3;
            closeButton.Text = "بستن";
            closeButton.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size(400, 200);
            Controls.Add(closeButton);
            Controls.Add(messageLabel);
            Controls.Add(latestVersionLabel);
            Controls.Add(currentVersionLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UpdateForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "بروزرسانی نرم افزار";
            Load += new EventHandler(UpdateForm_Load);
            ResumeLayout(false);
        }
    }
}
