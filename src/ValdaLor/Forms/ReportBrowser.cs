using System;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// The browser of the report windows. It keeps the HTML set as DocumentText and gives it back,
    /// also where the runtime has no browser engine (Mono), so that the report's HTML stays the
    /// window's result for the Excel and PDF checks. Where there is no engine to print with,
    /// print, print preview and page setup do nothing.
    /// </summary>
    public class ReportBrowser : WebBrowser
    {
        private string documentText = "";

        public new string DocumentText
        {
            get { return documentText; }
            set
            {
                documentText = value ?? "";
                base.DocumentText = value;
            }
        }

        public new void ShowPrintDialog()
        {
            try { base.ShowPrintDialog(); }
            catch (NotImplementedException) { }
        }

        public new void ShowPrintPreviewDialog()
        {
            try { base.ShowPrintPreviewDialog(); }
            catch (NotImplementedException) { }
        }

        public new void ShowPageSetupDialog()
        {
            try { base.ShowPageSetupDialog(); }
            catch (NotImplementedException) { }
        }
    }
}
