using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Tools
{
    /// <summary>
    /// Adds or edits an entry of the phone and address book. TellListForm reloads on
    /// DialogResult.OK; closing the window returns Cancel.
    /// </summary>
    public class TellAddForm : LocalForm
    {
        /// <summary>
        /// 0 adds an entry; any other value is the id of the entry to edit.
        /// </summary>
        private readonly int _id;
        private Button closeButton;

        public TellAddForm(int id)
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
            Name = "TellAddForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تلفن و نشانی";
            ResumeLayout(false);
        }
    }
}
