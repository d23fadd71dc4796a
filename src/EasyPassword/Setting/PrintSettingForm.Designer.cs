namespace EasyPassword.Setting
{
    partial class PrintSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintSettingForm));
            this.printSettings1 = new ValdaLor.SettingsUC.PrintSettings();
            this.SuspendLayout();
            // 
            // printSettings1
            // 
            this.printSettings1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.printSettings1.Font = new System.Drawing.Font(StringTable.StringLookup.Get(-667575656 ^ -667578062), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printSettings1.Location = new System.Drawing.Point(12, 2);
            this.printSettings1.Name = StringTable.StringLookup.Get(unchecked(2103122901 + 221015685) ^ -1970893742);
            this.printSettings1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.printSettings1.Size = new System.Drawing.Size(684, 403);
            this.printSettings1.TabIndex = 0;
            // 
            // PrintSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 417);
            this.Controls.Add(this.printSettings1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringLookup.Get(-958856410 ^ -958798592))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(724, 455);
            this.Name = StringTable.StringLookup.Get(198223183 ^ 198448595);
            this.Text = StringTable.StringLookup.Get(1591458834 << 3 ^ -153530288);
            this.Load += new System.EventHandler(this.PrintSettingForm_Load);
            this.ResumeLayout(false);
        }

        private ValdaLor.SettingsUC.PrintSettings printSettings1;
    }
}
