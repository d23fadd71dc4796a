/*
 * A fixed-size help dialog built in code. Its one button has DialogResult.Cancel and is the
 * CancelButton, so it and Esc both return Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Shown by Utils.ExportPdf when none of the PDF or XPS printers it looks for is installed.
    /// </summary>
    public class PdfPrinterForm : LocalForm
    {
        private Label lblHelp;
        private Button btnClose;

        public PdfPrinterForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblHelp = new Label();
            btnClose = new Button();
            SuspendLayout();
            // 
            // lblHelp
            // 
            lblHelp.Location = new Point(12, 12);
            lblHelp.Name = "lblHelp";
            lblHelp.Size = new Size(416, 150);
            lblHelp.TabIndex = 0;
            lblHelp.Text = "برای خروجی PDF باید یک چاپگر PDF یا XPS نصب باشد و هیچ یک از چاپگرهای زیر روی این رایانه یافت نشد:\r\n\r\n"
                + "Microsoft Print to PDF\r\nMicrosoft XPS Document Writer\r\ndoPDF (DOCUWRITER.COM)\r\nPDFCreator\r\n\r\n"
                + "یکی از آن‌ها را نصب کنید و دوباره خروجی PDF بگیرید.";
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(12, 170);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(90, 26);
            btnClose.TabIndex = 1;
            btnClose.Text = "بستن";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // PdfPrinterForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(440, 208);
            Controls.Add(lblHelp);
            Controls.Add(btnClose);
            Font = new Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PdfPrinterForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "چاپگر PDF";
            ResumeLayout(false);
        }
    }
}
