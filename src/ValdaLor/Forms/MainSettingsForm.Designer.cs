namespace ValdaLor.Forms
{
  public partial class MainSettingsForm
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.TabPage tabPage5;
    private System.Windows.Forms.TabPage tabPage6;
    private System.Windows.Forms.TabPage tabPage7;
    private System.Windows.Forms.TabPage tabPage8;
    private ValdaLor.SettingsUC.ProfileSettings profileSettings1;
    private ValdaLor.SettingsUC.DisplaySettings displaySettings1;
    private ValdaLor.SettingsUC.A4Settings a4Settings1;
    private ValdaLor.SettingsUC.A5Settings a5Settings1;
    private ValdaLor.SettingsUC.ThermalSettings thermalSettings1;
    private ValdaLor.SettingsUC.ThemeSettings themeSettings1;
    private ValdaLor.SettingsUC.PrintSettings printSettings1;
    private ValdaLor.SettingsUC.SMSSettings sMSSettings1;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainSettingsForm));
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.profileSettings1 = new ValdaLor.SettingsUC.ProfileSettings();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.displaySettings1 = new ValdaLor.SettingsUC.DisplaySettings();
      this.tabPage6 = new System.Windows.Forms.TabPage();
      this.themeSettings1 = new ValdaLor.SettingsUC.ThemeSettings();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.a4Settings1 = new ValdaLor.SettingsUC.A4Settings();
      this.tabPage4 = new System.Windows.Forms.TabPage();
      this.a5Settings1 = new ValdaLor.SettingsUC.A5Settings();
      this.tabPage5 = new System.Windows.Forms.TabPage();
      this.thermalSettings1 = new ValdaLor.SettingsUC.ThermalSettings();
      this.tabPage7 = new System.Windows.Forms.TabPage();
      this.printSettings1 = new ValdaLor.SettingsUC.PrintSettings();
      this.tabPage8 = new System.Windows.Forms.TabPage();
      this.sMSSettings1 = new ValdaLor.SettingsUC.SMSSettings();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.tabPage6.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.tabPage4.SuspendLayout();
      this.tabPage5.SuspendLayout();
      this.tabPage7.SuspendLayout();
      this.tabPage8.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage6);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage4);
      this.tabControl1.Controls.Add(this.tabPage5);
      this.tabControl1.Controls.Add(this.tabPage7);
      this.tabControl1.Controls.Add(this.tabPage8);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.RightToLeftLayout = true;
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(944, 521);
      this.tabControl1.TabIndex = 0;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.profileSettings1);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(936, 495);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "پروفایل";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // profileSettings1
      // 
      this.profileSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.profileSettings1.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.profileSettings1.Location = new System.Drawing.Point(3, 3);
      this.profileSettings1.Name = "profileSettings1";
      this.profileSettings1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.profileSettings1.Size = new System.Drawing.Size(930, 489);
      this.profileSettings1.TabIndex = 0;
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.displaySettings1);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(936, 495);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "نمایش";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // displaySettings1
      // 
      this.displaySettings1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.displaySettings1.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.displaySettings1.Location = new System.Drawing.Point(3, 3);
      this.displaySettings1.Name = "displaySettings1";
      this.displaySettings1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.displaySettings1.Size = new System.Drawing.Size(930, 489);
      this.displaySettings1.TabIndex = 0;
      // 
      // tabPage6
      // 
      this.tabPage6.Controls.Add(this.themeSettings1);
      this.tabPage6.Location = new System.Drawing.Point(4, 22);
      this.tabPage6.Name = "tabPage6";
      this.tabPage6.Size = new System.Drawing.Size(936, 495);
      this.tabPage6.TabIndex = 5;
      this.tabPage6.Text = "ظاهر";
      this.tabPage6.UseVisualStyleBackColor = true;
      // 
      // themeSettings1
      // 
      this.themeSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.themeSettings1.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.themeSettings1.Location = new System.Drawing.Point(0, 0);
      this.themeSettings1.Name = "themeSettings1";
      this.themeSettings1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.themeSettings1.Size = new System.Drawing.Size(936, 495);
      this.themeSettings1.TabIndex = 0;
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.a4Settings1);
      this.tabPage3.Location = new System.Drawing.Point(4, 22);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new System.Drawing.Size(936, 495);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "فاکتور A4";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // a4Settings1
      // 
      this.a4Settings1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.a4Settings1.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.a4Settings1.Location = new System.Drawing.Point(0, 0);
      this.a4Settings1.Name = "a4Settings1";
      this.a4Settings1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.a4Settings1.Size = new System.Drawing.Size(936, 495);
      this.a4Settings1.TabIndex = 0;
      // 
      // tabPage4
      // 
      this.tabPage4.Controls.Add(this.a5Settings1);
      this.tabPage4.Location = new System.Drawing.Point(4, 22);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Size = new System.Drawing.Size(936, 495);
      this.tabPage4.TabIndex = 3;
      this.tabPage4.Text = "فاکتور A5";
      this.tabPage4.UseVisualStyleBackColor = true;
      // 
      // a5Settings1
      // 
      this.a5Settings1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.a5Settings1.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.a5Settings1.Location = new System.Drawing.Point(0, 0);
      this.a5Settings1.Name = "a5Settings1";
      this.a5Settings1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.a5Settings1.Size = new System.Drawing.Size(936, 495);
      this.a5Settings1.TabIndex = 0;
      // 
      // tabPage5
      // 
      this.tabPage5.Controls.Add(this.thermalSettings1);
      this.tabPage5.Location = new System.Drawing.Point(4, 22);
      this.tabPage5.Name = "tabPage5";
      this.tabPage5.Size = new System.Drawing.Size(936, 495);
      this.tabPage5.TabIndex = 4;
      this.tabPage5.Text = "فیش حرارتی";
      this.tabPage5.UseVisualStyleBackColor = true;
      // 
      // thermalSettings1
      // 
      this.thermalSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.thermalSettings1.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.thermalSettings1.Location = new System.Drawing.Point(0, 0);
      this.thermalSettings1.Name = "thermalSettings1";
      this.thermalSettings1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.thermalSettings1.Size = new System.Drawing.Size(936, 495);
      this.thermalSettings1.TabIndex = 0;
      // 
      // tabPage7
      // 
      this.tabPage7.Controls.Add(this.printSettings1);
      this.tabPage7.Location = new System.Drawing.Point(4, 22);
      this.tabPage7.Name = "tabPage7";
      this.tabPage7.Size = new System.Drawing.Size(936, 495);
      this.tabPage7.TabIndex = 6;
      this.tabPage7.Text = "چاپ";
      this.tabPage7.UseVisualStyleBackColor = true;
      // 
      // printSettings1
      // 
      this.printSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.printSettings1.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.printSettings1.Location = new System.Drawing.Point(0, 0);
      this.printSettings1.Name = "printSettings1";
      this.printSettings1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.printSettings1.Size = new System.Drawing.Size(936, 495);
      this.printSettings1.TabIndex = 0;
      // 
      // tabPage8
      // 
      this.tabPage8.Controls.Add(this.sMSSettings1);
      this.tabPage8.Location = new System.Drawing.Point(4, 22);
      this.tabPage8.Name = "tabPage8";
      this.tabPage8.Size = new System.Drawing.Size(936, 495);
      this.tabPage8.TabIndex = 7;
      this.tabPage8.Text = "پیامک";
      this.tabPage8.UseVisualStyleBackColor = true;
      // 
      // sMSSettings1
      // 
      this.sMSSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.sMSSettings1.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.sMSSettings1.Location = new System.Drawing.Point(0, 0);
      this.sMSSettings1.Name = "sMSSettings1";
      this.sMSSettings1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.sMSSettings1.Size = new System.Drawing.Size(936, 495);
      this.sMSSettings1.TabIndex = 0;
      // 
      // MainSettingsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(944, 521);
      this.Controls.Add(this.tabControl1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "MainSettingsForm";
      this.Text = "تنظیمات نرم افزار";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainSettingsForm_FormClosed);
      this.Load += new System.EventHandler(this.MainSettingsForm_Load);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.tabPage6.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.tabPage4.ResumeLayout(false);
      this.tabPage5.ResumeLayout(false);
      this.tabPage7.ResumeLayout(false);
      this.tabPage8.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
