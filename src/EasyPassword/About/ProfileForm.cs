/*
 * Fills every field once, in the constructor, from Launcher.Program.LicenseService and the static
 * LicenseValidator.MachineCode. The boxes are read-only, so values can be copied but not edited.
 * An activated licence shows a fixed text and leaves the days label empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ActivationLicensing;
using Formatting;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// The subscriber profile window (MainForm.profileMenu2Click, administrator only), shown
    /// modally: the licence the program holds, its serial (the registered user), the machine code,
    /// the expiry date and the days left.
    /// </summary>
    public class ProfileForm : LocalForm
    {
        private Label serialLabel;
        private TextBox serialTextBox;
        private Label machineCodeLabel;
        private TextBox machineCodeTextBox;
        private Label expiryLabel;
        private Label daysLabel;
        private Button closeButton;

        public ProfileForm()
        {
            InitializeComponent();
            LicenseValidator licence = Launcher.Program.LicenseService;
            serialTextBox.Text = licence.RegisteredUser;
            machineCodeTextBox.Text = LicenseValidator.MachineCode;
            if (licence.IsActivated)
            {
                expiryLabel.Text = "اعتبار : نامحدود";
            }
            else
            {
                expiryLabel.Text = "اعتبار تا : " + PersianCalendarHelper.FormatDateForDisplay(licence.ExpiryDate);
                // TimeSpan.Days truncates toward zero. An expiry 2 days 20 hours away shows 2, one
                // passed by less than a day shows 0, and older ones show negative numbers.
                daysLabel.Text = "روزهای باقیمانده : " + licence.ExpiryDate.Subtract(DateTime.Now).Days + " روز";
            }
        }

        private void InitializeComponent()
        {
            serialLabel = new Label();
            serialTextBox = new TextBox();
            machineCodeLabel = new Label();
            machineCodeTextBox = new TextBox();
            expiryLabel = new Label();
            daysLabel = new Label();
            closeButton = new Button();
            SuspendLayout();
            serialLabel.AutoSize = true;
            serialLabel.Location = new Point(310, 23);
            serialLabel.Name = "serialLabel";
            serialLabel.Size = new Size(70, 13);
            serialLabel.TabIndex = 0;
            serialLabel.Text = "شماره سریال :";
            serialTextBox.Location = new Point(12, 20);
            serialTextBox.Name = "serialTextBox";
            serialTextBox.ReadOnly = true;
            serialTextBox.RightToLeft = RightToLeft.No;
            serialTextBox.Size = new Size(290, 21);
            serialTextBox.TabIndex = 1;
            machineCodeLabel.AutoSize = true;
            machineCodeLabel.Location = new Point(310, 56);
            machineCodeLabel.Name = "machineCodeLabel";
            machineCodeLabel.Size = new Size(60, 13);
            machineCodeLabel.TabIndex = 2;
            machineCodeLabel.Text = "کد سیستم :";
            machineCodeTextBox.Location = new Point(12, 53);
            machineCodeTextBox.Name = "machineCodeTextBox";
            machineCodeTextBox.ReadOnly = true;
            machineCodeTextBox.RightToLeft = RightToLeft.No;
            machineCodeTextBox.Size = new Size(290, 21);
            machineCodeTextBox.TabIndex = 3;
            expiryLabel.Location = new Point(12, 90);
            expiryLabel.Name = "expiryLabel";
            expiryLabel.Size = new Size(376, 20);
            expiryLabel.TabIndex = 4;
            expiryLabel.TextAlign = ContentAlignment.MiddleRight;
            daysLabel.Location = new Point(12, 116);
            daysLabel.Name = "daysLabel";
            daysLabel.Size = new Size(376, 20);
            daysLabel.TabIndex = 5;
            daysLabel.TextAlign = ContentAlignment.MiddleRight;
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
            Controls.Add(daysLabel);
            Controls.Add(expiryLabel);
            Controls.Add(machineCodeTextBox);
            Controls.Add(machineCodeLabel);
            Controls.Add(serialTextBox);
            Controls.Add(serialLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProfileForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "پروفایل مشترکین";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
