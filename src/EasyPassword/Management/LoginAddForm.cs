using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Management
{
    /// <summary>
    /// Adds or edits a site login. The lists reload on DialogResult.OK; closing the window returns
    /// Cancel.
    /// </summary>
    public class LoginAddForm : LocalForm
    {
        /// <summary>
        /// 0 adds a site login; any other value is the id of the login to edit.
        /// </summary>
        private readonly int _id;
        private Button closeButton;

        public LoginAddForm(int id)
        {
            InitializeComponent();
            _id = id;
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
            Name = "LoginAddForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ورود به سایت";
            ResumeLayout(false);
        }
    }
}
