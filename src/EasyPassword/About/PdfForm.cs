using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// Shows a PDF document as an MDI child (the manual and the law text of the Help menu). The
    /// window takes the caller's title as its caption.
    /// </summary>
    public class PdfForm : LocalForm
    {
        /// <summary>
        /// The local file name or web address of the document.
        /// </summary>
        private readonly string _path;

        public PdfForm(string path, string title)
        {
            InitializeComponent();
            _path = path;
            Text = title;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Name = "PdfForm";
            RightToLeft = RightToLeft.Yes;
            ResumeLayout(false);
        }
    }
}
