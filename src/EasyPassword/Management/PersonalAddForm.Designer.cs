namespace EasyPassword.Management
{
    partial class PersonalAddForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonalAddForm));
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.BTN_Cancel = new System.Windows.Forms.Button();
            this.ValidatorExtender1 = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.TB_LastName = new System.Windows.Forms.TextBox();
            this.TB_FirstName = new System.Windows.Forms.TextBox();
            this.EDT_Birthday = new ValdaLor.EasyDateTime();
            this.TB_Name = new System.Windows.Forms.TextBox();
            this.TB_NationalCode = new System.Windows.Forms.TextBox();
            this.CBX_Group = new ValdaLor.Controls.EasyCompletionComboBox();
            this.TB_Mobile = new System.Windows.Forms.TextBox();
            this.TB_FatherName = new System.Windows.Forms.TextBox();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TBC_Main = new System.Windows.Forms.TabControl();
            this.TP_General = new System.Windows.Forms.TabPage();
            this.GB_General = new System.Windows.Forms.GroupBox();
            this.TB_ShSh = new System.Windows.Forms.TextBox();
            this.LBL_ShSh = new System.Windows.Forms.Label();
            this.LBL_NationalCode = new System.Windows.Forms.Label();
            this.TB_Desc = new System.Windows.Forms.TextBox();
            this.LBL_Desc = new System.Windows.Forms.Label();
            this.LBL_Name = new System.Windows.Forms.Label();
            this.BTN_AddGroup = new System.Windows.Forms.Button();
            this.TB_Fax = new System.Windows.Forms.TextBox();
            this.LBL_Fax = new System.Windows.Forms.Label();
            this.LBL_Group = new System.Windows.Forms.Label();
            this.TB_Email = new System.Windows.Forms.TextBox();
            this.LBL_Email = new System.Windows.Forms.Label();
            this.CBX_Sex = new System.Windows.Forms.ComboBox();
            this.LBL_Mobile = new System.Windows.Forms.Label();
            this.TB_Tel = new System.Windows.Forms.TextBox();
            this.LBL_Tel = new System.Windows.Forms.Label();
            this.LBL_Sex = new System.Windows.Forms.Label();
            this.LBL_FatherName = new System.Windows.Forms.Label();
            this.LBL_LastName = new System.Windows.Forms.Label();
            this.LBL_FirstName = new System.Windows.Forms.Label();
            this.TP_More = new System.Windows.Forms.TabPage();
            this.GB_More = new System.Windows.Forms.GroupBox();
            this.CBC_Reminder = new System.Windows.Forms.CheckBox();
            this.TB_LicenceNo = new System.Windows.Forms.TextBox();
            this.LBL_LicenceNo = new System.Windows.Forms.Label();
            this.TB_Economic = new System.Windows.Forms.TextBox();
            this.LBL_Economic = new System.Windows.Forms.Label();
            this.TB_BankShaba = new System.Windows.Forms.TextBox();
            this.LBL_BankShaba = new System.Windows.Forms.Label();
            this.TB_BankCard = new System.Windows.Forms.TextBox();
            this.LBL_BankCard = new System.Windows.Forms.Label();
            this.TB_BankNumber = new System.Windows.Forms.TextBox();
            this.LBL_BankNumber = new System.Windows.Forms.Label();
            this.TB_BankName = new System.Windows.Forms.TextBox();
            this.LBL_BankName = new System.Windows.Forms.Label();
            this.TB_PostalCode = new System.Windows.Forms.TextBox();
            this.LBL_PostalCode = new System.Windows.Forms.Label();
            this.TB_Address = new System.Windows.Forms.TextBox();
            this.LBL_Address = new System.Windows.Forms.Label();
            this.TB_Insurance = new System.Windows.Forms.TextBox();
            this.LBL_Insurance = new System.Windows.Forms.Label();
            this.LBL_Birthday = new System.Windows.Forms.Label();
            this.CBX_Blood = new System.Windows.Forms.ComboBox();
            this.CBX_Marital = new System.Windows.Forms.ComboBox();
            this.LBL_Blood = new System.Windows.Forms.Label();
            this.LBL_Marital = new System.Windows.Forms.Label();
            this.TBC_Main.SuspendLayout();
            this.TP_General.SuspendLayout();
            this.GB_General.SuspendLayout();
            this.TP_More.SuspendLayout();
            this.GB_More.SuspendLayout();
            this.SuspendLayout();
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.Filter = StringTable.StringLookup.Get(256359101 ^ -1540551200 ^ -1418826123);
            // 
            // BTN_OK
            // 
            this.BTN_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_OK.Location = new System.Drawing.Point(476, 306);
            this.BTN_OK.Name = StringTable.StringLookup.Get(1080685735 << 4 ^ 111100640);
            this.BTN_OK.Size = new System.Drawing.Size(75, 23);
            this.BTN_OK.TabIndex = 1;
            this.BTN_OK.Text = StringTable.StringLookup.Get(236233915 ^ 236235813);
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_Cancel
            // 
            this.BTN_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_Cancel.Location = new System.Drawing.Point(557, 306);
            this.BTN_Cancel.Name = StringTable.StringLookup.Get(-848685990 ^ -848683790);
            this.BTN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BTN_Cancel.TabIndex = 2;
            this.BTN_Cancel.Text = StringTable.StringLookup.Get(114088075 ^ 114085941);
            this.BTN_Cancel.UseVisualStyleBackColor = true;
            this.BTN_Cancel.Click += new System.EventHandler(this.BTN_Cancel_Click);
            // 
            // ValidatorExtender1
            // 
            this.ValidatorExtender1.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.ValidatorExtender1_ValidatePro);
            // 
            // TB_LastName
            // 
            this.TB_LastName.Location = new System.Drawing.Point(75, 55);
            this.TB_LastName.MaxLength = 255;
            this.TB_LastName.Name = StringTable.StringLookup.Get(1153811401 ^ 1153508705);
            this.ValidatorExtender1.SetRequired(this.TB_LastName, true);
            this.TB_LastName.Size = new System.Drawing.Size(150, 21);
            this.TB_LastName.TabIndex = 8;
            // 
            // TB_FirstName
            // 
            this.TB_FirstName.Location = new System.Drawing.Point(360, 55);
            this.TB_FirstName.MaxLength = 255;
            this.TB_FirstName.Name = StringTable.StringLookup.Get(97376667 ^ 97075033);
            this.ValidatorExtender1.SetRequired(this.TB_FirstName, true);
            this.TB_FirstName.Size = new System.Drawing.Size(150, 21);
            this.TB_FirstName.TabIndex = 6;
            // 
            // EDT_Birthday
            // 
            this.EDT_Birthday.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.EDT_Birthday.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.EDT_Birthday.Font = new System.Drawing.Font(StringTable.StringLookup.Get(unchecked(-524828911 + -901011883) ^ -1425838388), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EDT_Birthday.Location = new System.Drawing.Point(75, 27);
            this.EDT_Birthday.Name = StringTable.StringLookup.Get(819035104 ^ 819305790);
            this.ValidatorExtender1.SetRequired(this.EDT_Birthday, true);
            this.EDT_Birthday.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EDT_Birthday.Size = new System.Drawing.Size(150, 22);
            this.EDT_Birthday.TabIndex = 3;
            this.EDT_Birthday.UsePersianFormat = true;
            // 
            // TB_Name
            // 
            this.TB_Name.Location = new System.Drawing.Point(360, 28);
            this.TB_Name.MaxLength = 255;
            this.TB_Name.Name = StringTable.StringLookup.Get(198223183 ^ 198190171);
            this.ValidatorExtender1.SetRequired(this.TB_Name, true);
            this.TB_Name.Size = new System.Drawing.Size(150, 21);
            this.TB_Name.TabIndex = 1;
            // 
            // TB_NationalCode
            // 
            this.TB_NationalCode.Location = new System.Drawing.Point(360, 109);
            this.TB_NationalCode.MaxLength = 255;
            this.TB_NationalCode.Name = StringTable.StringLookup.Get(-1541273612 ^ -1541222984);
            this.ValidatorExtender1.SetRequired(this.TB_NationalCode, true);
            this.TB_NationalCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_NationalCode.Size = new System.Drawing.Size(150, 21);
            this.TB_NationalCode.TabIndex = 14;
            // 
            // CBX_Group
            // 
            this.CBX_Group.HighlightMatches = false;
            this.CBX_Group.IntegralHeight = false;
            this.CBX_Group.Location = new System.Drawing.Point(75, 29);
            this.CBX_Group.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.CBX_Group.Name = StringTable.StringLookup.Get(1634455419 ^ 1634689439);
            this.ValidatorExtender1.SetRequired(this.CBX_Group, true);
            this.CBX_Group.Size = new System.Drawing.Size(150, 21);
            this.CBX_Group.TabIndex = 3;
            // 
            // TB_Mobile
            // 
            this.TB_Mobile.Location = new System.Drawing.Point(75, 135);
            this.TB_Mobile.MaxLength = 255;
            this.TB_Mobile.Name = StringTable.StringLookup.Get(unchecked(-1604323874 - -1765705057) ^ 161414143);
            this.TB_Mobile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_Mobile.Size = new System.Drawing.Size(150, 21);
            this.TB_Mobile.TabIndex = 20;
            // 
            // TB_FatherName
            // 
            this.TB_FatherName.Location = new System.Drawing.Point(360, 82);
            this.TB_FatherName.MaxLength = 255;
            this.TB_FatherName.Name = StringTable.StringLookup.Get(-1237865852 ^ -1238152070);
            this.TB_FatherName.Size = new System.Drawing.Size(150, 21);
            this.TB_FatherName.TabIndex = 10;
            // 
            // TBC_Main
            // 
            this.TBC_Main.Controls.Add(this.TP_General);
            this.TBC_Main.Controls.Add(this.TP_More);
            this.TBC_Main.Dock = System.Windows.Forms.DockStyle.Top;
            this.TBC_Main.Location = new System.Drawing.Point(0, 0);
            this.TBC_Main.Margin = new System.Windows.Forms.Padding(2);
            this.TBC_Main.Name = StringTable.StringLookup.Get(unchecked(190572944 + -1783041872) ^ -1592402408);
            this.TBC_Main.RightToLeftLayout = true;
            this.TBC_Main.SelectedIndex = 0;
            this.TBC_Main.Size = new System.Drawing.Size(644, 301);
            this.TBC_Main.TabIndex = 0;
            // 
            // TP_General
            // 
            this.TP_General.Controls.Add(this.GB_General);
            this.TP_General.Location = new System.Drawing.Point(4, 22);
            this.TP_General.Margin = new System.Windows.Forms.Padding(2);
            this.TP_General.Name = StringTable.StringLookup.Get(1630362966 ^ 1630296554);
            this.TP_General.Padding = new System.Windows.Forms.Padding(2);
            this.TP_General.Size = new System.Drawing.Size(636, 275);
            this.TP_General.TabIndex = 0;
            this.TP_General.Text = StringTable.StringLookup.Get(unchecked(-645857343 - -585478121) ^ -60657210);
            this.TP_General.UseVisualStyleBackColor = true;
            // 
            // GB_General
            // 
            this.GB_General.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_General.Controls.Add(this.CBX_Group);
            this.GB_General.Controls.Add(this.TB_ShSh);
            this.GB_General.Controls.Add(this.LBL_ShSh);
            this.GB_General.Controls.Add(this.TB_NationalCode);
            this.GB_General.Controls.Add(this.LBL_NationalCode);
            this.GB_General.Controls.Add(this.TB_Desc);
            this.GB_General.Controls.Add(this.LBL_Desc);
            this.GB_General.Controls.Add(this.TB_Name);
            this.GB_General.Controls.Add(this.LBL_Name);
            this.GB_General.Controls.Add(this.BTN_AddGroup);
            this.GB_General.Controls.Add(this.TB_Fax);
            this.GB_General.Controls.Add(this.LBL_Fax);
            this.GB_General.Controls.Add(this.LBL_Group);
            this.GB_General.Controls.Add(this.TB_Email);
            this.GB_General.Controls.Add(this.LBL_Email);
            this.GB_General.Controls.Add(this.CBX_Sex);
            this.GB_General.Controls.Add(this.TB_Mobile);
            this.GB_General.Controls.Add(this.LBL_Mobile);
            this.GB_General.Controls.Add(this.TB_Tel);
            this.GB_General.Controls.Add(this.LBL_Tel);
            this.GB_General.Controls.Add(this.LBL_Sex);
            this.GB_General.Controls.Add(this.TB_FatherName);
            this.GB_General.Controls.Add(this.LBL_FatherName);
            this.GB_General.Controls.Add(this.TB_LastName);
            this.GB_General.Controls.Add(this.LBL_LastName);
            this.GB_General.Controls.Add(this.TB_FirstName);
            this.GB_General.Controls.Add(this.LBL_FirstName);
            this.GB_General.Location = new System.Drawing.Point(8, 5);
            this.GB_General.Name = StringTable.StringLookup.Get(unchecked(-(1238957526)) ^ -1239163732);
            this.GB_General.Size = new System.Drawing.Size(620, 265);
            this.GB_General.TabIndex = 1;
            this.GB_General.TabStop = false;
            // 
            // TB_ShSh
            // 
            this.TB_ShSh.Location = new System.Drawing.Point(75, 108);
            this.TB_ShSh.MaxLength = 255;
            this.TB_ShSh.Name = StringTable.StringLookup.Get(-529548214 ^ 437134599 ^ -94284975);
            this.TB_ShSh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_ShSh.Size = new System.Drawing.Size(150, 21);
            this.TB_ShSh.TabIndex = 16;
            // 
            // LBL_ShSh
            // 
            this.LBL_ShSh.AutoSize = true;
            this.LBL_ShSh.Location = new System.Drawing.Point(231, 111);
            this.LBL_ShSh.Name = StringTable.StringLookup.Get(unchecked(190572944 + -1783041872) ^ -1592482316);
            this.LBL_ShSh.Size = new System.Drawing.Size(119, 13);
            this.LBL_ShSh.TabIndex = 15;
            this.LBL_ShSh.Text = StringTable.StringLookup.Get(unchecked(-524828911 + -901011883) ^ -1425571206);
            // 
            // LBL_NationalCode
            // 
            this.LBL_NationalCode.AutoSize = true;
            this.LBL_NationalCode.Location = new System.Drawing.Point(516, 111);
            this.LBL_NationalCode.Name = StringTable.StringLookup.Get(1630362966 ^ 1630395490);
            this.LBL_NationalCode.Size = new System.Drawing.Size(91, 13);
            this.LBL_NationalCode.TabIndex = 13;
            this.LBL_NationalCode.Text = StringTable.StringLookup.Get(unchecked(-1172604777 - 1397305812) ^ 1725342089);
            // 
            // TB_Desc
            // 
            this.TB_Desc.AcceptsReturn = true;
            this.TB_Desc.Location = new System.Drawing.Point(75, 187);
            this.TB_Desc.Multiline = true;
            this.TB_Desc.Name = StringTable.StringLookup.Get(~-1456878004 ^ 1456643025);
            this.TB_Desc.Size = new System.Drawing.Size(434, 50);
            this.TB_Desc.TabIndex = 26;
            // 
            // LBL_Desc
            // 
            this.LBL_Desc.AutoSize = true;
            this.LBL_Desc.Location = new System.Drawing.Point(515, 190);
            this.LBL_Desc.Name = StringTable.StringLookup.Get(unchecked(-1619027455 + -2054018017) ^ 621919068);
            this.LBL_Desc.Size = new System.Drawing.Size(51, 13);
            this.LBL_Desc.TabIndex = 25;
            this.LBL_Desc.Text = StringTable.StringLookup.Get(-690446956 >> 1 ^ -345448020);
            // 
            // LBL_Name
            // 
            this.LBL_Name.AutoSize = true;
            this.LBL_Name.Location = new System.Drawing.Point(515, 31);
            this.LBL_Name.Name = StringTable.StringLookup.Get(-32942616 ^ 1190002524 ^ -1192991150);
            this.LBL_Name.Size = new System.Drawing.Size(37, 13);
            this.LBL_Name.TabIndex = 0;
            this.LBL_Name.Text = StringTable.StringLookup.Get(1270331091 ^ 1270049915);
            // 
            // BTN_AddGroup
            // 
            this.BTN_AddGroup.Image = global::EasyPassword.Properties.Resources.Add_13;
            this.BTN_AddGroup.Location = new System.Drawing.Point(48, 28);
            this.BTN_AddGroup.Name = StringTable.StringLookup.Get(unchecked(-1749942832 - -220428709) ^ -1529762355);
            this.BTN_AddGroup.Size = new System.Drawing.Size(21, 21);
            this.BTN_AddGroup.TabIndex = 4;
            this.BTN_AddGroup.UseVisualStyleBackColor = true;
            this.BTN_AddGroup.Click += new System.EventHandler(this.BTN_AddGroup_Click);
            // 
            // TB_Fax
            // 
            this.TB_Fax.Location = new System.Drawing.Point(360, 160);
            this.TB_Fax.MaxLength = 255;
            this.TB_Fax.Name = StringTable.StringLookup.Get(unchecked(-1749942832 - -220428709) ^ -1529751537);
            this.TB_Fax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_Fax.Size = new System.Drawing.Size(150, 21);
            this.TB_Fax.TabIndex = 22;
            // 
            // LBL_Fax
            // 
            this.LBL_Fax.AutoSize = true;
            this.LBL_Fax.Location = new System.Drawing.Point(515, 163);
            this.LBL_Fax.Name = StringTable.StringLookup.Get(1354016293 >> 1 ^ 677024376);
            this.LBL_Fax.Size = new System.Drawing.Size(36, 13);
            this.LBL_Fax.TabIndex = 21;
            this.LBL_Fax.Text = StringTable.StringLookup.Get(865243529 ^ 865484291);
            // 
            // LBL_Group
            // 
            this.LBL_Group.AutoSize = true;
            this.LBL_Group.Location = new System.Drawing.Point(230, 31);
            this.LBL_Group.Name = StringTable.StringLookup.Get(unchecked(-1185106369 + 1500920624) ^ 316025789);
            this.LBL_Group.Size = new System.Drawing.Size(31, 13);
            this.LBL_Group.TabIndex = 2;
            this.LBL_Group.Text = StringTable.StringLookup.Get(1372881527 ^ 1372597729);
            // 
            // TB_Email
            // 
            this.TB_Email.Location = new System.Drawing.Point(75, 160);
            this.TB_Email.MaxLength = 255;
            this.TB_Email.Name = StringTable.StringLookup.Get(unchecked(-(450057009)) ^ -450334337);
            this.TB_Email.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_Email.Size = new System.Drawing.Size(150, 21);
            this.TB_Email.TabIndex = 24;
            // 
            // LBL_Email
            // 
            this.LBL_Email.AutoSize = true;
            this.LBL_Email.Location = new System.Drawing.Point(230, 163);
            this.LBL_Email.Name = StringTable.StringLookup.Get(906216319 << 2 ^ -670074896);
            this.LBL_Email.Size = new System.Drawing.Size(36, 13);
            this.LBL_Email.TabIndex = 23;
            this.LBL_Email.Text = StringTable.StringLookup.Get(259677092 ^ 259709810);
            // 
            // CBX_Sex
            // 
            this.CBX_Sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_Sex.FormattingEnabled = true;
            this.CBX_Sex.Items.AddRange(new object[] {
            "",
            StringTable.StringLookup.Get(~-1896922904 ^ 1897196065),
            StringTable.StringLookup.Get(unchecked(1894937474 + -1562724084) ^ 331971562)});
            this.CBX_Sex.Location = new System.Drawing.Point(75, 83);
            this.CBX_Sex.Name = StringTable.StringLookup.Get(1282032501 ^ 1282319385);
            this.CBX_Sex.Size = new System.Drawing.Size(150, 21);
            this.CBX_Sex.TabIndex = 12;
            // 
            // LBL_Mobile
            // 
            this.LBL_Mobile.AutoSize = true;
            this.LBL_Mobile.Location = new System.Drawing.Point(230, 137);
            this.LBL_Mobile.Name = StringTable.StringLookup.Get(-1031883586 ^ -1031915986);
            this.LBL_Mobile.Size = new System.Drawing.Size(39, 13);
            this.LBL_Mobile.TabIndex = 19;
            this.LBL_Mobile.Text = StringTable.StringLookup.Get(-1755215059 << 2 ^ 1569106970);
            // 
            // TB_Tel
            // 
            this.TB_Tel.Location = new System.Drawing.Point(360, 135);
            this.TB_Tel.MaxLength = 255;
            this.TB_Tel.Name = StringTable.StringLookup.Get(unchecked(-(-1899208479)) ^ 1899189153);
            this.TB_Tel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_Tel.Size = new System.Drawing.Size(150, 21);
            this.TB_Tel.TabIndex = 18;
            // 
            // LBL_Tel
            // 
            this.LBL_Tel.AutoSize = true;
            this.LBL_Tel.Location = new System.Drawing.Point(515, 138);
            this.LBL_Tel.Name = StringTable.StringLookup.Get(unchecked(-1172604777 - 1397305812) ^ 1725054017);
            this.LBL_Tel.Size = new System.Drawing.Size(32, 13);
            this.LBL_Tel.TabIndex = 17;
            this.LBL_Tel.Text = StringTable.StringLookup.Get(-1130720371 ^ -1130733757);
            // 
            // LBL_Sex
            // 
            this.LBL_Sex.AutoSize = true;
            this.LBL_Sex.Location = new System.Drawing.Point(230, 86);
            this.LBL_Sex.Name = StringTable.StringLookup.Get(-1543920221 << 5 ^ 2134166114);
            this.LBL_Sex.Size = new System.Drawing.Size(48, 13);
            this.LBL_Sex.TabIndex = 11;
            this.LBL_Sex.Text = StringTable.StringLookup.Get(-1130720371 ^ -1130466063);
            // 
            // LBL_FatherName
            // 
            this.LBL_FatherName.AutoSize = true;
            this.LBL_FatherName.Location = new System.Drawing.Point(515, 86);
            this.LBL_FatherName.Name = StringTable.StringLookup.Get(-1096402292 << 1 ^ 2102135438);
            this.LBL_FatherName.Size = new System.Drawing.Size(40, 13);
            this.LBL_FatherName.TabIndex = 9;
            this.LBL_FatherName.Text = StringTable.StringLookup.Get(1557865319 ^ 1558168811);
            // 
            // LBL_LastName
            // 
            this.LBL_LastName.AutoSize = true;
            this.LBL_LastName.Location = new System.Drawing.Point(230, 58);
            this.LBL_LastName.Name = StringTable.StringLookup.Get(796190322 ^ 796157578);
            this.LBL_LastName.Size = new System.Drawing.Size(69, 13);
            this.LBL_LastName.TabIndex = 7;
            this.LBL_LastName.Text = StringTable.StringLookup.Get(-564356824 ^ -564636490);
            // 
            // LBL_FirstName
            // 
            this.LBL_FirstName.AutoSize = true;
            this.LBL_FirstName.Location = new System.Drawing.Point(515, 58);
            this.LBL_FirstName.Name = StringTable.StringLookup.Get(1282032501 ^ 1282065387);
            this.LBL_FirstName.Size = new System.Drawing.Size(24, 13);
            this.LBL_FirstName.TabIndex = 5;
            this.LBL_FirstName.Text = StringTable.StringLookup.Get(-529548214 ^ 437134599 ^ -94300091);
            // 
            // TP_More
            // 
            this.TP_More.Controls.Add(this.GB_More);
            this.TP_More.Location = new System.Drawing.Point(4, 22);
            this.TP_More.Margin = new System.Windows.Forms.Padding(2);
            this.TP_More.Name = StringTable.StringLookup.Get(-1367844514 ^ -1367777878);
            this.TP_More.Padding = new System.Windows.Forms.Padding(2);
            this.TP_More.Size = new System.Drawing.Size(636, 275);
            this.TP_More.TabIndex = 1;
            this.TP_More.Text = StringTable.StringLookup.Get(211998356 ^ -1761566886 ^ -1683849130);
            this.TP_More.UseVisualStyleBackColor = true;
            // 
            // GB_More
            // 
            this.GB_More.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_More.Controls.Add(this.CBC_Reminder);
            this.GB_More.Controls.Add(this.TB_LicenceNo);
            this.GB_More.Controls.Add(this.LBL_LicenceNo);
            this.GB_More.Controls.Add(this.TB_Economic);
            this.GB_More.Controls.Add(this.LBL_Economic);
            this.GB_More.Controls.Add(this.TB_BankShaba);
            this.GB_More.Controls.Add(this.LBL_BankShaba);
            this.GB_More.Controls.Add(this.TB_BankCard);
            this.GB_More.Controls.Add(this.LBL_BankCard);
            this.GB_More.Controls.Add(this.TB_BankNumber);
            this.GB_More.Controls.Add(this.LBL_BankNumber);
            this.GB_More.Controls.Add(this.TB_BankName);
            this.GB_More.Controls.Add(this.LBL_BankName);
            this.GB_More.Controls.Add(this.TB_PostalCode);
            this.GB_More.Controls.Add(this.LBL_PostalCode);
            this.GB_More.Controls.Add(this.TB_Address);
            this.GB_More.Controls.Add(this.LBL_Address);
            this.GB_More.Controls.Add(this.EDT_Birthday);
            this.GB_More.Controls.Add(this.TB_Insurance);
            this.GB_More.Controls.Add(this.LBL_Insurance);
            this.GB_More.Controls.Add(this.LBL_Birthday);
            this.GB_More.Controls.Add(this.CBX_Blood);
            this.GB_More.Controls.Add(this.CBX_Marital);
            this.GB_More.Controls.Add(this.LBL_Blood);
            this.GB_More.Controls.Add(this.LBL_Marital);
            this.GB_More.Location = new System.Drawing.Point(8, 5);
            this.GB_More.Margin = new System.Windows.Forms.Padding(2);
            this.GB_More.Name = StringTable.StringLookup.Get(unchecked(-(450057009)) ^ -450098933);
            this.GB_More.Padding = new System.Windows.Forms.Padding(2);
            this.GB_More.Size = new System.Drawing.Size(621, 266);
            this.GB_More.TabIndex = 1;
            this.GB_More.TabStop = false;
            // 
            // CBC_Reminder
            // 
            this.CBC_Reminder.AutoSize = true;
            this.CBC_Reminder.Location = new System.Drawing.Point(10, 31);
            this.CBC_Reminder.Name = StringTable.StringLookup.Get(-1543920221 << 5 ^ 2133873600);
            this.CBC_Reminder.Size = new System.Drawing.Size(59, 17);
            this.CBC_Reminder.TabIndex = 4;
            this.CBC_Reminder.Text = StringTable.StringLookup.Get(~-815251784 ^ 815194569);
            this.CBC_Reminder.UseVisualStyleBackColor = true;
            // 
            // TB_LicenceNo
            // 
            this.TB_LicenceNo.Location = new System.Drawing.Point(75, 135);
            this.TB_LicenceNo.MaxLength = 255;
            this.TB_LicenceNo.Name = StringTable.StringLookup.Get(819035104 ^ 819305562);
            this.TB_LicenceNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_LicenceNo.Size = new System.Drawing.Size(150, 21);
            this.TB_LicenceNo.TabIndex = 17;
            // 
            // LBL_LicenceNo
            // 
            this.LBL_LicenceNo.AutoSize = true;
            this.LBL_LicenceNo.Location = new System.Drawing.Point(231, 137);
            this.LBL_LicenceNo.Name = StringTable.StringLookup.Get(-1543920221 << 5 ^ 2134143022);
            this.LBL_LicenceNo.Size = new System.Drawing.Size(88, 13);
            this.LBL_LicenceNo.TabIndex = 16;
            this.LBL_LicenceNo.Text = StringTable.StringLookup.Get(unchecked(-1172604777 - 1397305812) ^ 1725341973);
            // 
            // TB_Economic
            // 
            this.TB_Economic.Location = new System.Drawing.Point(360, 55);
            this.TB_Economic.MaxLength = 255;
            this.TB_Economic.Name = StringTable.StringLookup.Get(-1543920221 << 5 ^ 2133873562);
            this.TB_Economic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_Economic.Size = new System.Drawing.Size(150, 21);
            this.TB_Economic.TabIndex = 5;
            // 
            // LBL_Economic
            // 
            this.LBL_Economic.AutoSize = true;
            this.LBL_Economic.Location = new System.Drawing.Point(516, 57);
            this.LBL_Economic.Name = StringTable.StringLookup.Get(~-1686282297 ^ 1686266914);
            this.LBL_Economic.Size = new System.Drawing.Size(64, 13);
            this.LBL_Economic.TabIndex = 4;
            this.LBL_Economic.Text = StringTable.StringLookup.Get(-1374774464 >> 1 ^ -687626828);
            // 
            // TB_BankShaba
            // 
            this.TB_BankShaba.Location = new System.Drawing.Point(75, 109);
            this.TB_BankShaba.MaxLength = 255;
            this.TB_BankShaba.Name = StringTable.StringLookup.Get(-458151799 ^ -457848559);
            this.TB_BankShaba.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_BankShaba.Size = new System.Drawing.Size(435, 21);
            this.TB_BankShaba.TabIndex = 13;
            // 
            // LBL_BankShaba
            // 
            this.LBL_BankShaba.AutoSize = true;
            this.LBL_BankShaba.Location = new System.Drawing.Point(515, 112);
            this.LBL_BankShaba.Name = StringTable.StringLookup.Get(unchecked(-(-2105827888)) ^ 2105847588);
            this.LBL_BankShaba.Size = new System.Drawing.Size(43, 13);
            this.LBL_BankShaba.TabIndex = 12;
            this.LBL_BankShaba.Text = StringTable.StringLookup.Get(-1031883586 ^ -1032170230);
            // 
            // TB_BankCard
            // 
            this.TB_BankCard.Location = new System.Drawing.Point(75, 82);
            this.TB_BankCard.MaxLength = 255;
            this.TB_BankCard.Name = StringTable.StringLookup.Get(1634455419 ^ 1634676413);
            this.TB_BankCard.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_BankCard.Size = new System.Drawing.Size(150, 21);
            this.TB_BankCard.TabIndex = 11;
            // 
            // LBL_BankCard
            // 
            this.LBL_BankCard.AutoSize = true;
            this.LBL_BankCard.Location = new System.Drawing.Point(230, 85);
            this.LBL_BankCard.Name = StringTable.StringLookup.Get(-239380881 ^ -239392183);
            this.LBL_BankCard.Size = new System.Drawing.Size(65, 13);
            this.LBL_BankCard.TabIndex = 10;
            this.LBL_BankCard.Text = StringTable.StringLookup.Get(unchecked(-(450057009)) ^ -450343633);
            // 
            // TB_BankNumber
            // 
            this.TB_BankNumber.Location = new System.Drawing.Point(360, 82);
            this.TB_BankNumber.MaxLength = 255;
            this.TB_BankNumber.Name = StringTable.StringLookup.Get(-1627071229 ^ -1627374343);
            this.TB_BankNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_BankNumber.Size = new System.Drawing.Size(150, 21);
            this.TB_BankNumber.TabIndex = 9;
            // 
            // LBL_BankNumber
            // 
            this.LBL_BankNumber.AutoSize = true;
            this.LBL_BankNumber.Location = new System.Drawing.Point(515, 85);
            this.LBL_BankNumber.Name = StringTable.StringLookup.Get(-1583187833 << 5 ^ 877619968);
            this.LBL_BankNumber.Size = new System.Drawing.Size(75, 13);
            this.LBL_BankNumber.TabIndex = 8;
            this.LBL_BankNumber.Text = StringTable.StringLookup.Get(unchecked(-(1818679957)) ^ -1818376333);
            // 
            // TB_BankName
            // 
            this.TB_BankName.Location = new System.Drawing.Point(75, 56);
            this.TB_BankName.MaxLength = 255;
            this.TB_BankName.Name = StringTable.StringLookup.Get(-384215600 ^ -383928350);
            this.TB_BankName.Size = new System.Drawing.Size(150, 21);
            this.TB_BankName.TabIndex = 7;
            // 
            // LBL_BankName
            // 
            this.LBL_BankName.AutoSize = true;
            this.LBL_BankName.Location = new System.Drawing.Point(230, 59);
            this.LBL_BankName.Name = StringTable.StringLookup.Get(-165192467 ^ 1620539362 ^ -1766841855);
            this.LBL_BankName.Size = new System.Drawing.Size(47, 13);
            this.LBL_BankName.TabIndex = 6;
            this.LBL_BankName.Text = StringTable.StringLookup.Get(unchecked(-806576571 - 1119142501) ^ -1926022740);
            // 
            // TB_PostalCode
            // 
            this.TB_PostalCode.Location = new System.Drawing.Point(75, 160);
            this.TB_PostalCode.MaxLength = 255;
            this.TB_PostalCode.Name = StringTable.StringLookup.Get(906216319 << 2 ^ -670054590);
            this.TB_PostalCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_PostalCode.Size = new System.Drawing.Size(150, 21);
            this.TB_PostalCode.TabIndex = 21;
            // 
            // LBL_PostalCode
            // 
            this.LBL_PostalCode.AutoSize = true;
            this.LBL_PostalCode.Location = new System.Drawing.Point(230, 163);
            this.LBL_PostalCode.Name = StringTable.StringLookup.Get(unchecked(-(1238957526)) ^ -1238908222);
            this.LBL_PostalCode.Size = new System.Drawing.Size(55, 13);
            this.LBL_PostalCode.TabIndex = 20;
            this.LBL_PostalCode.Text = StringTable.StringLookup.Get(1031111886 << 1 ^ 2062271170);
            // 
            // TB_Address
            // 
            this.TB_Address.AcceptsReturn = true;
            this.TB_Address.Location = new System.Drawing.Point(75, 187);
            this.TB_Address.Multiline = true;
            this.TB_Address.Name = StringTable.StringLookup.Get(-2124258447 ^ 253539202 ^ -1904337761);
            this.TB_Address.Size = new System.Drawing.Size(435, 65);
            this.TB_Address.TabIndex = 23;
            // 
            // LBL_Address
            // 
            this.LBL_Address.AutoSize = true;
            this.LBL_Address.Location = new System.Drawing.Point(516, 190);
            this.LBL_Address.Name = StringTable.StringLookup.Get(-96870236 >> 6 ^ -1309534);
            this.LBL_Address.Size = new System.Drawing.Size(36, 13);
            this.LBL_Address.TabIndex = 22;
            this.LBL_Address.Text = StringTable.StringLookup.Get(unchecked(-317618455 - -572037299) ^ 254464792);
            // 
            // TB_Insurance
            // 
            this.TB_Insurance.Location = new System.Drawing.Point(360, 134);
            this.TB_Insurance.MaxLength = 255;
            this.TB_Insurance.Name = StringTable.StringLookup.Get(-1202438737 ^ -1202662015);
            this.TB_Insurance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TB_Insurance.Size = new System.Drawing.Size(150, 21);
            this.TB_Insurance.TabIndex = 15;
            // 
            // LBL_Insurance
            // 
            this.LBL_Insurance.AutoSize = true;
            this.LBL_Insurance.Location = new System.Drawing.Point(516, 136);
            this.LBL_Insurance.Name = StringTable.StringLookup.Get(-1627071229 ^ -1627376311);
            this.LBL_Insurance.Size = new System.Drawing.Size(64, 13);
            this.LBL_Insurance.TabIndex = 14;
            this.LBL_Insurance.Text = StringTable.StringLookup.Get(~-1456878004 ^ 1456658901);
            // 
            // LBL_Birthday
            // 
            this.LBL_Birthday.AutoSize = true;
            this.LBL_Birthday.Location = new System.Drawing.Point(231, 32);
            this.LBL_Birthday.Name = StringTable.StringLookup.Get(unchecked(2103122901 + 221015685) ^ -1970800750);
            this.LBL_Birthday.Size = new System.Drawing.Size(79, 13);
            this.LBL_Birthday.TabIndex = 2;
            this.LBL_Birthday.Text = StringTable.StringLookup.Get(unchecked(-1604323874 - -1765705057) ^ 161125311);
            // 
            // CBX_Blood
            // 
            this.CBX_Blood.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_Blood.FormattingEnabled = true;
            this.CBX_Blood.Items.AddRange(new object[] {
            "",
            StringTable.StringLookup.Get(-848685990 ^ -848364292),
            StringTable.StringLookup.Get(-781092985 ^ -780820695),
            StringTable.StringLookup.Get(-(1238957526) ^ -1239160164),
            StringTable.StringLookup.Get(-514153156 ^ -513913470),
            StringTable.StringLookup.Get(-1855334579 ^ -1855111285),
            StringTable.StringLookup.Get(-(-1146267432) ^ 1146507238),
            StringTable.StringLookup.Get(-(1988515660) ^ -1988280222),
            StringTable.StringLookup.Get(1270331091 ^ 1270046259)});
            this.CBX_Blood.Location = new System.Drawing.Point(360, 160);
            this.CBX_Blood.Name = StringTable.StringLookup.Get(-458151799 ^ -457850781);
            this.CBX_Blood.Size = new System.Drawing.Size(150, 21);
            this.CBX_Blood.TabIndex = 19;
            // 
            // CBX_Marital
            // 
            this.CBX_Marital.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBX_Marital.FormattingEnabled = true;
            this.CBX_Marital.Items.AddRange(new object[] {
            "",
            StringTable.StringLookup.Get(unchecked(-1604323874 - -1765705057) ^ 161099341),
            StringTable.StringLookup.Get(-32942616 ^ 1190002524 ^ -1193214504)});
            this.CBX_Marital.Location = new System.Drawing.Point(360, 28);
            this.CBX_Marital.Name = StringTable.StringLookup.Get(1153811401 ^ 1153510199);
            this.CBX_Marital.Size = new System.Drawing.Size(150, 21);
            this.CBX_Marital.TabIndex = 1;
            // 
            // LBL_Blood
            // 
            this.LBL_Blood.AutoSize = true;
            this.LBL_Blood.Location = new System.Drawing.Point(516, 164);
            this.LBL_Blood.Name = StringTable.StringLookup.Get(1979091564 ^ 1978819450);
            this.LBL_Blood.Size = new System.Drawing.Size(60, 13);
            this.LBL_Blood.TabIndex = 18;
            this.LBL_Blood.Text = StringTable.StringLookup.Get(-32942616 ^ 1190002524 ^ -1193262178);
            // 
            // LBL_Marital
            // 
            this.LBL_Marital.AutoSize = true;
            this.LBL_Marital.Location = new System.Drawing.Point(516, 32);
            this.LBL_Marital.Name = StringTable.StringLookup.Get(602295913 ^ 602288687);
            this.LBL_Marital.Size = new System.Drawing.Size(70, 13);
            this.LBL_Marital.TabIndex = 0;
            this.LBL_Marital.Text = StringTable.StringLookup.Get(-458151799 ^ -457850421);
            // 
            // PersonalAddForm
            // 
            this.AcceptButton = this.BTN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTN_Cancel;
            this.ClientSize = new System.Drawing.Size(644, 341);
            this.Controls.Add(this.TBC_Main);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.BTN_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringLookup.Get(398711541 >> 5 ^ 12515569))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(660, 380);
            this.Name = StringTable.StringLookup.Get(~-1686282297 ^ 1686522212);
            this.Text = StringTable.StringLookup.Get(unchecked(-1604323874 - -1765705057) ^ 161124929);
            this.Load += new System.EventHandler(this.PersonalAddForm_Load);
            this.TBC_Main.ResumeLayout(false);
            this.TP_General.ResumeLayout(false);
            this.GB_General.ResumeLayout(false);
            this.GB_General.PerformLayout();
            this.TP_More.ResumeLayout(false);
            this.GB_More.ResumeLayout(false);
            this.GB_More.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.Button BTN_Cancel;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        private ValdaLor.Controls.ValidatorExtender ValidatorExtender1;
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.TabControl TBC_Main;
        private System.Windows.Forms.TabPage TP_General;
        private System.Windows.Forms.GroupBox GB_General;
        private System.Windows.Forms.TextBox TB_Email;
        private System.Windows.Forms.Label LBL_Email;
        private System.Windows.Forms.ComboBox CBX_Sex;
        private System.Windows.Forms.TextBox TB_Mobile;
        private System.Windows.Forms.Label LBL_Mobile;
        private System.Windows.Forms.TextBox TB_Tel;
        private System.Windows.Forms.Label LBL_Tel;
        private System.Windows.Forms.Label LBL_Sex;
        private System.Windows.Forms.TextBox TB_FatherName;
        private System.Windows.Forms.Label LBL_FatherName;
        private System.Windows.Forms.TextBox TB_LastName;
        private System.Windows.Forms.Label LBL_LastName;
        private System.Windows.Forms.TextBox TB_FirstName;
        private System.Windows.Forms.Label LBL_FirstName;
        private System.Windows.Forms.TabPage TP_More;
        private System.Windows.Forms.GroupBox GB_More;
        private System.Windows.Forms.TextBox TB_Fax;
        private System.Windows.Forms.Label LBL_Fax;
        private System.Windows.Forms.Label LBL_Group;
        private System.Windows.Forms.Label LBL_Birthday;
        private System.Windows.Forms.ComboBox CBX_Blood;
        private System.Windows.Forms.ComboBox CBX_Marital;
        private System.Windows.Forms.Label LBL_Blood;
        private System.Windows.Forms.Label LBL_Marital;
        private System.Windows.Forms.TextBox TB_Insurance;
        private System.Windows.Forms.Label LBL_Insurance;
        private ValdaLor.EasyDateTime EDT_Birthday;
        private System.Windows.Forms.Button BTN_AddGroup;
        private System.Windows.Forms.TextBox TB_PostalCode;
        private System.Windows.Forms.Label LBL_PostalCode;
        private System.Windows.Forms.TextBox TB_Address;
        private System.Windows.Forms.Label LBL_Address;
        private System.Windows.Forms.TextBox TB_Desc;
        private System.Windows.Forms.Label LBL_Desc;
        private System.Windows.Forms.TextBox TB_Name;
        private System.Windows.Forms.Label LBL_Name;
        private System.Windows.Forms.TextBox TB_BankShaba;
        private System.Windows.Forms.Label LBL_BankShaba;
        private System.Windows.Forms.TextBox TB_BankCard;
        private System.Windows.Forms.Label LBL_BankCard;
        private System.Windows.Forms.TextBox TB_BankNumber;
        private System.Windows.Forms.Label LBL_BankNumber;
        private System.Windows.Forms.TextBox TB_BankName;
        private System.Windows.Forms.Label LBL_BankName;
        private System.Windows.Forms.TextBox TB_ShSh;
        private System.Windows.Forms.Label LBL_ShSh;
        private System.Windows.Forms.TextBox TB_NationalCode;
        private System.Windows.Forms.Label LBL_NationalCode;
        private System.Windows.Forms.TextBox TB_Economic;
        private System.Windows.Forms.Label LBL_Economic;
        private System.Windows.Forms.TextBox TB_LicenceNo;
        private System.Windows.Forms.Label LBL_LicenceNo;
        private ValdaLor.Controls.EasyCompletionComboBox CBX_Group;
        private System.Windows.Forms.CheckBox CBC_Reminder;
    }
}
