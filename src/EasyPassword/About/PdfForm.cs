using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// Shows a PDF document as an MDI child (the manual and the law text of the Help menu) in a
    /// web browser control. The window takes the caller's title as its caption. Under Mono the
    /// control has no engine and shows nothing.
    /// </summary>
    public class PdfForm : LocalForm
    {
        /// <summary>
        /// The local file name or web address of the document. A file name without a folder is
        /// taken from the program's folder.
        /// </summary>
        private readonly string _path;
        private WebBrowser webBrowser1;

        public PdfForm(string path, string title)
        {
            InitializeComponent();
            _path = path;
            Text = title;
        }

        private void PdfForm_Load(object sender, EventArgs e)
        {
            webBrowser1.Navigate(Uri.IsWellFormedUriString(_path, UriKind.Absolute) ? _path : Path.Combine(Spec.CurrentDirectory, _path));
        }

        private void InitializeComponent()
        {
            webBrowser1 = new WebBrowser();
            SuspendLayout();
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Name = "webBrowser1";
            webBrowser1.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 500);
            Controls.Add(webBrowser1);
            Name = "PdfForm";
            RightToLeft = RightToLeft.Yes;
            Load += new EventHandler(PdfForm_Load);
            ResumeLayout(false);
        }
    }
}
