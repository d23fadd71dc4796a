/*
 * Load fills the read-only machine code and the serial already on record. okButton_Click checks
 * the trimmed serial and key with the validator it was given and shows each refusal with its own
 * message. Only after ValidateKey returns 正確 does it write the pair through the connection and
 * update RegisteredUser. The connection is opened and closed inside the click handler, so it must
 * be closed when OK is clicked; otherwise Open throws and the error branch runs.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ActivationLicensing;
using ValdaLor.Controls;
using ValdaLor.EasyLock;

namespace ActivationForms
{
    /// <summary>
    /// Activation (or extension) of the licence. Shows the machine code that LicenseValidator
    /// computes, takes the serial and the activation key, checks them with
    /// LicenseValidator.ValidateKey and stores an accepted pair in the 序號 and 機碼 columns of
    /// 限制, where LicenseValidator.CheckActivation reads them. An accepted key closes the window
    /// with DialogResult.OK; a refused one leaves it open.
    /// </summary>
    public class ActivationForm : Form
    {
        /// <summary>
        /// Changes only the caption, the OK button text and the success message. Validation and
        /// storage are the same for activation and extension.
        /// </summary>
        private readonly ActivationType _type;
        private readonly LicenseValidator _validator;
        /// <summary>
        /// The local database that holds 限制 (DbHelper.LocalConnection).
        /// </summary>
        private readonly OleDbConnection _connection;

        private Label machineCodeLabel;
        private TextBox machineCodeTextBox;
        private Label serialLabel;
        private TextBox serialTextBox;
        private Label keyLabel;
        private TextBox keyTextBox;
        private Button okButton;
        private Button cancelButton;

        internal ActivationForm(ActivationType type, LicenseValidator validator, OleDbConnection connection)
        {
            InitializeComponent();
            _type = type;
            _validator = validator;
            _connection = connection;
            // Runs after InitializeComponent, which sets the activation texts, so the extension
            // texts replace them. Any other type keeps the activation texts.
            if (type == ActivationType.Extension)
            {
                Text = "افزایش اعتبار نرم افزار";
                okButton.Text = "تمدید";
            }
        }

        private void ActivationForm_Load(object sender, EventArgs e)
        {
            try
            {
                machineCodeTextBox.Text = LicenseValidator.BuildMachineCode();
            }
            catch (IndexOutOfRangeException)
            {
                // DigitTable has no entries for ToTableString's indexes here: no machine code is shown.
            }
            // CheckActivation leaves the stored serial in RegisteredUser.
            serialTextBox.Text = _validator.RegisteredUser;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Both inputs are trimmed so that spaces copied along with a key or serial do not make
            // ValidateKey refuse it. The trimmed values are also the ones stored.
            string serial = serialTextBox.Text.Trim();
            string key = keyTextBox.Text.Trim();
            ValidationResult result = _validator.ValidateKey(key, serial);
            string message;
            // 序號錯誤 and any value not listed get the general wrong-key message. 正確 gets an empty
            // message, which is never shown because only the other results reach the message box.
            switch (result)
            {
                case ValidationResult.正確:
                    message = "";
                    break;
                case ValidationResult.序號不符:
                    message = "کد فعال سازی با شماره سریال همخوانی ندارد.";
                    break;
                case ValidationResult.機碼不符:
                    message = "کد فعال سازی برای کد سیستم این رایانه نیست.";
                    break;
                case ValidationResult.系統錯誤:
                    message = "تاریخ سیستم نادرست است.";
                    break;
                case ValidationResult.過期:
                    message = "مدت اعتبار این کد فعال سازی به پایان رسیده است.";
                    break;
                case ValidationResult.序號錯誤:
                default:
                    message = "کد فعال سازی نادرست است.";
                    break;
            }
            if (result != ValidationResult.正確)
            {
                MessageBoxFa.Show(message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                keyTextBox.Focus();
                return;
            }
            // 限制 has no key and CheckActivation reads its rows by position, so every row is
            // written, as CheckActivation itself writes 啟動次數.
            try
            {
                _connection.Open();
                OleDbCommand command = new OleDbCommand("UPDATE 限制 SET 序號=?, 機碼=?", _connection);
                // OleDb binds the ? placeholders by position, so the order of these two calls must
                // match SET 序號=?, 機碼=?; the parameter names play no part in binding.
                command.Parameters.AddWithValue("序號", serial);
                command.Parameters.AddWithValue("機碼", key);
                command.ExecuteNonQuery();
                _connection.Close();
            }
            catch (Exception ex)
            {
                // Close also runs when Open itself failed. A failed write returns before
                // RegisteredUser changes and leaves the window open for another try.
                _connection.Close();
                MessageBoxFa.Show("ثبت اطلاعات فعال سازی ممکن نشد. " + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            _validator.RegisteredUser = serial;
            MessageBoxFa.Show(_type == ActivationType.Extension ? "اعتبار نرم افزار افزایش یافت." : "نرم افزار فعال شد.", "فعال سازی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            // Setting DialogResult on a modally shown form closes it. OK tells the caller the key
            // was accepted and stored.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Enter runs okButton_Click through AcceptButton, and Esc closes the window with
        /// DialogResult.Cancel through CancelButton. The key box takes at most 64 characters.
        /// </summary>
        private void InitializeComponent()
        {
            machineCodeLabel = new Label();
            machineCodeTextBox = new TextBox();
            serialLabel = new Label();
            serialTextBox = new TextBox();
            keyLabel = new Label();
            keyTextBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            machineCodeLabel.AutoSize = true;
            machineCodeLabel.Location = new Point(446, 23);
            machineCodeLabel.Name = "machineCodeLabel";
            machineCodeLabel.Size = new Size(60, 13);
            machineCodeLabel.TabIndex = 0;
            machineCodeLabel.Text = "کد سیستم :";
            machineCodeTextBox.Location = new Point(12, 20);
            machineCodeTextBox.Name = "machineCodeTextBox";
            machineCodeTextBox.ReadOnly = true;
            machineCodeTextBox.RightToLeft = RightToLeft.No;
            machineCodeTextBox.Size = new Size(428, 21);
            machineCodeTextBox.TabIndex = 1;
            serialLabel.AutoSize = true;
            serialLabel.Location = new Point(446, 56);
            serialLabel.Name = "serialLabel";
            serialLabel.Size = new Size(70, 13);
            serialLabel.TabIndex = 2;
            serialLabel.Text = "شماره سریال :";
            serialTextBox.Location = new Point(12, 53);
            serialTextBox.Name = "serialTextBox";
            serialTextBox.RightToLeft = RightToLeft.No;
            serialTextBox.Size = new Size(428, 21);
            serialTextBox.TabIndex = 3;
            keyLabel.AutoSize = true;
            keyLabel.Location = new Point(446, 89);
            keyLabel.Name = "keyLabel";
            keyLabel.Size = new Size(75, 13);
            keyLabel.TabIndex = 4;
            keyLabel.Text = "کد فعال سازی :";
            keyTextBox.Location = new Point(12, 86);
            keyTextBox.MaxLength = 64;
            keyTextBox.Name = "keyTextBox";
            keyTextBox.RightToLeft = RightToLeft.No;
            keyTextBox.Size = new Size(428, 21);
            keyTextBox.TabIndex = 5;
            okButton.Location = new Point(332, 125);
            okButton.Name = "okButton";
            okButton.Size = new Size(100, 25);
            okButton.TabIndex = 6;
            okButton.Text = "فعال سازی";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(438, 125);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(100, 25);
            cancelButton.TabIndex = 7;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(550, 165);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(keyTextBox);
            Controls.Add(keyLabel);
            Controls.Add(serialTextBox);
            Controls.Add(serialLabel);
            Controls.Add(machineCodeTextBox);
            Controls.Add(machineCodeLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ActivationForm";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "فعال سازی نرم افزار";
            Load += new EventHandler(ActivationForm_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
