using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// The software update window, shown modally from the menu and after the automatic check.
    /// </summary>
    public class UpdateForm : LocalForm
    {
        /// <summary>
        /// True when the automatic check found an update (Utils.CheckUpdatesNet); false from the menu.
        /// </summary>
        private readonly bool _auto;
        private Button closeButton;

        public UpdateForm(bool auto)
        {
            InitializeComponent();
            _auto = auto;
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
            Name = "UpdateForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "بروزرسانی نرم افزار";
            ResumeLayout(false);
        }
    }
}
