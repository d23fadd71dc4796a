/*
 * Shows a fixed-size right-to-left dialog with a logo, a name, a link and a close button. The logo
 * is loaded from the resources once the controls exist. The link opens the site through the shell.
 * The close button is also the form's CancelButton, so Escape closes the dialog too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyPassword.About
{
    /// <summary>
    /// The window about the software maker (MainForm.valdalorMenuClick), shown modally: the
    /// maker's logo and name and a link to its site (the site of the Help menu).
    /// </summary>
    public class ValdaLorForm : LocalForm
    {
        private PictureBox logoPictureBox;
        private Label nameLabel;
        private LinkLabel siteLinkLabel;
        private Button closeButton;

        public ValdaLorForm()
        {
            InitializeComponent();
            // This is set after InitializeComponent because logoPictureBox is created inside that
            // method.
            logoPictureBox.Image = Properties.Resources.ValdaLor_64;
        }

        private void siteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any exception from starting the process is swallowed, so a failed launch leaves
                // the dialog open and shows no message.
                System.Diagnostics.Process.Start("http://www.software-site.example/");
            }
            catch
            {
            }
        }

        private void InitializeComponent()
        {
            logoPictureBox = new PictureBox();
            nameLabel = new Label();
            siteLinkLabel = new LinkLabel();
            closeButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(logoPictureBox)).BeginInit();
            SuspendLayout();
            logoPictureBox.Location = new Point(324, 12);
            logoPictureBox.Name = "logoPictureBox";
            logoPictureBox.Size = new Size(64, 64);
            logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            logoPictureBox.TabIndex = 0;
            logoPictureBox.TabStop = false;
            nameLabel.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            nameLabel.Location = new Point(12, 20);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new Size(306, 24);
            nameLabel.TabIndex = 1;
            nameLabel.Text = "ایزی سافت";
            nameLabel.TextAlign = ContentAlignment.MiddleRight;
            siteLinkLabel.AutoSize = true;
            siteLinkLabel.Location = new Point(170, 56);
            siteLinkLabel.Name = "siteLinkLabel";
            siteLinkLabel.RightToLeft = RightToLeft.No;
            siteLinkLabel.Size = new Size(148, 13);
            siteLinkLabel.TabIndex = 2;
            siteLinkLabel.TabStop = true;
            siteLinkLabel.Text = "www.software-site.example";
            siteLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(siteLinkLabel_LinkClicked);
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new Point(288, 165);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(100, 23);
            closeButton.TabIndex = 3;
            closeButton.Text = "بستن";
            closeButton.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size(400, 200);
            Controls.Add(closeButton);
            Controls.Add(siteLinkLabel);
            Controls.Add(nameLabel);
            Controls.Add(logoPictureBox);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ValdaLorForm";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "درباره ایزی سافت";
            ((System.ComponentModel.ISupportInitialize)(logoPictureBox)).EndInit();
            ResumeLayout(false);
        }
    }
}
