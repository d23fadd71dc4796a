using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Backup
{
    /// <summary>
    /// Asks for the admin password of a backup before RestoreForm restores it. RestoreForm goes on
    /// only on DialogResult.OK; closing the window returns Cancel.
    /// </summary>
    public class RestorePassForm : LocalForm
    {
        /// <summary>
        /// The backup's stored admin password values (Users.UserPassword and UserPassword2), read by RestoreForm.
        /// </summary>
        private readonly string _adminPass1;
        private readonly string _adminPass2;
        private Button closeButton;

        public RestorePassForm(string adminPass1, string adminPass2)
        {
            InitializeComponent();
            _adminPass1 = adminPass1;
            _adminPass2 = adminPass2;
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
            Name = "RestorePassForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "گذرواژه فایل پشتیبان";
            ResumeLayout(false);
        }
    }
}
