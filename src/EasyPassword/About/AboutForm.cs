/*
 * Builds all of its text once, in the constructor, and nothing refreshes it afterwards. Names and
 * logo come from Spec, the version from the executing assembly plus Spec.VersionType, and the user
 * and expiry from Launcher.Program.LicenseService. The close button and Esc both end the dialog
 * with Cancel.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Formatting;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// The About window of the Help menu (MainForm.aboutMenuClick), shown modally: the logo
    /// (Spec.AboutLogo), the names, version and publish date of the program, and the licence's
    /// registered user and expiry.
    /// </summary>
    public class AboutForm : LocalForm
    {
        private PictureBox logoPictureBox;
        private Label nameLabel;
        private Label versionLabel;
        private Label publishDateLabel;
        private Label userLabel;
        private Label expiryLabel;
        private Button closeButton;

        public AboutForm()
        {
            InitializeComponent();
            logoPictureBox.Image = Spec.AboutLogo;
            nameLabel.Text = Spec.SoftwareNameFa + " " + Spec.SoftwareName;
            versionLabel.Text = "نسخه : " + Assembly.GetExecutingAssembly().GetName().Version + " " + Spec.VersionType;
            publishDateLabel.Text = "تاریخ انتشار : " + Spec.PublishDate;
            userLabel.Text = "کاربر ثبت شده : " + Launcher.Program.LicenseService.RegisteredUser;
            // When the licence is activated a fixed text is shown and ExpiryDate is never
            // formatted. Otherwise PersianCalendarHelper formats the date.
            expiryLabel.Text = "اعتبار تا : " + (Launcher.Program.LicenseService.IsActivated ? "نامحدود" : PersianCalendarHelper.FormatDateForDisplay(Launcher.Program.LicenseService.ExpiryDate));
        }

        private void InitializeComponent()
        {
            logoPictureBox = new PictureBox();
            nameLabel = new Label();
            versionLabel = new Label();
            publishDateLabel = new Label();
            userLabel = new Label();
            expiryLabel = new Label();
            closeButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(logoPictureBox)).BeginInit();
            SuspendLayout();
            logoPictureBox.Location = new Point(324, 12);
            logoPictureBox.Name = "logoPictureBox";
            logoPictureBox.Size = new Size(64, 64);
            logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            logoPictureBox.TabIndex = 0;
            logoPictureBox.TabStop = false;
            nameLabel.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            nameLabel.Location = new Point(12, 12);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new Size(306, 24);
            nameLabel.TabIndex = 1;
            nameLabel.TextAlign = ContentAlignment.MiddleRight;
            versionLabel.Location = new Point(12, 44);
            versionLabel.Name = "versionLabel";
            versionLabel.Size = new Size(306, 20);
            versionLabel.TabIndex = 2;
            versionLabel.TextAlign = ContentAlignment.MiddleRight;
            publishDateLabel.Location = new Point(12, 70);
            publishDateLabel.Name = "publishDateLabel";
            publishDateLabel.Size = new Size(306, 20);
            publishDateLabel.TabIndex = 3;
            publishDateLabel.TextAlign = ContentAlignment.MiddleRight;
            userLabel.Location = new Point(12, 96);
            userLabel.Name = "userLabel";
            userLabel.Size = new Size(306, 20);
            userLabel.TabIndex = 4;
            userLabel.TextAlign = ContentAlignment.MiddleRight;
            expiryLabel.Location = new Point(12, 122);
            expiryLabel.Name = "expiryLabel";
            expiryLabel.Size = new Size(306, 20);
            expiryLabel.TabIndex = 5;
            expiryLabel.TextAlign = ContentAlignment.MiddleRight;
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new Point(288, 165);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(100, 23);
            closeButton.TabIndex = 6;
            closeButton.Text = "بستن";
            closeButton.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size(400, 200);
            Controls.Add(closeButton);
            Controls.Add(expiryLabel);
            Controls.Add(userLabel);
            Controls.Add(publishDateLabel);
            Controls.Add(versionLabel);
            Controls.Add(nameLabel);
            Controls.Add(logoPictureBox);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "درباره نرم افزار";
            ((System.ComponentModel.ISupportInitialize)(logoPictureBox)).EndInit();
            ResumeLayout(false);
        }
    }
}
