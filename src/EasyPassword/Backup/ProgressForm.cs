using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.Backup
{
    /// <summary>
    /// Modeless progress window of RestoreForm: the caller sets ProgressMax, shows the window,
    /// calls IncreaseProgress once per finished step and closes it.
    /// </summary>
    public class ProgressForm : LocalForm
    {
        private ProgressBar progressBar1;

        public ProgressForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The number of steps the bar counts to.
        /// </summary>
        public int ProgressMax
        {
            get { return progressBar1.Maximum; }
            set { progressBar1.Maximum = value; }
        }

        /// <summary>
        /// Moves the bar one step on. The restore runs on the UI thread, so the bar is redrawn
        /// here rather than on the next message loop turn.
        /// </summary>
        public void IncreaseProgress()
        {
            progressBar1.PerformStep();
            progressBar1.Refresh();
        }

        private void InitializeComponent()
        {
            progressBar1 = new ProgressBar();
            SuspendLayout();
            progressBar1.Location = new Point(12, 20);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(376, 23);
            progressBar1.Step = 1;
            progressBar1.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 63);
            ControlBox = false;
            Controls.Add(progressBar1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "ProgressForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "لطفا صبر کنید";
            ResumeLayout(false);
        }
    }
}
