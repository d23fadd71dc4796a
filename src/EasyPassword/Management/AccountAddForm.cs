/*
 * Adds a new bank account record or edits a stored one, depending on the id given to the
 * constructor. The constructor keeps the id and sets the date format and masking. Load binds the
 * group combo box and, for a nonzero id, copies the stored account into the fields. On OK the
 * validator extender runs first, then an Account built from every field is inserted or updated.
 * _groupList is shared by Load, the add-group button and OK, which indexes it by the combo box
 * position, so both must stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EasyPassword.Framework;
using EasyPassword.Properties;
using ValdaLor;
using static ValdaLor.Code.Utils;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyPassword.Management
{
    public class AccountAddForm : LocalForm
    {
        /// <summary>
        /// Zero means a new account. Any other value is the ID that Load reads, that OK updates,
        /// and that the duplicate-name check receives.
        /// </summary>
        private readonly int _id;
        /// <summary>
        /// Holds the groups bound to Groups, in the same order, so Groups.SelectedIndex is also an
        /// index into this list. It is re-read every time the combo box is rebound.
        /// </summary>
        private List<Group> _groupList;

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private OpenFileDialog openFileDialog1;
        private ValidatorExtender VEasyPasswordExtender;
        private ToolTip toolTip1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private TextBox Owner;
        private Label ownerLabel;
        private TabPage tabPage2;
        private Label groupLabel;
        private Button addGroupButton;
        private TextBox Desc;
        private Label descLabel;
        private TextBox EName;
        private Label nameLabel;
        private EasyCompletionComboBox Groups;
        private TextBox BankShaba;
        private Label bankShabaLabel;
        private TextBox BankCard;
        private Label bankCardLabel;
        private TextBox BankNumber;
        private Label bankNumberLabel;
        private TextBox BankName;
        private Label bankNameLabel;
        private Label mobileLabel;
        private TextBox Mobile;
        private Label emailLabel;
        private TextBox Email;
        private GroupBox mobileGroupBox;
        private TextBox MobilePass;
        private Label mobilePassLabel;
        private TextBox MobileCode;
        private TextBox MobileUser;
        private Label mobileCodeLabel;
        private Label mobileUserLabel;
        private GroupBox siteGroupBox;
        private TextBox SitePass;
        private Label sitePassLabel;
        private TextBox SiteLink;
        private TextBox SiteUser;
        private Label siteLinkLabel;
        private Label siteUserLabel;
        private GroupBox cardGroupBox;
        private EasyDateTime VDate;
        private TextBox CardPass1;
        private TextBox CardCvv2;
        private Label cardPass1Label;
        private Label cardCvv2Label;
        private Label cardPass2Label;
        private TextBox CardPass2;
        private Label validateLabel;
        private Button showMobilePassButton;
        private Button showSitePassButton;
        private Button showCardCvv2Button;
        private Button showCardPass2Button;
        private Button showCardPass1Button;
        private Button showMobileCodeButton;

        public AccountAddForm(int id)
        {
            InitializeComponent();

            // VDate defaults to Persian format in InitializeComponent. Only an English EnterDateLanguage
            // switches it off.
            if (DisplayData.EnterDateLanguage == (int)ValdaLor.Code.DateLanguages.English)
            {
                VDate.UsePersianFormat = false;
            }

            _id = id;

            // InitializeComponent masks the six secret boxes with '*'. Any ShowPercent other than
            // 2 clears the mask to '\0', so those boxes open as plain text, and each show button
            // toggles its own box afterwards.
            if (DisplayData.ShowPercent != 2)
            {
                CardPass1.PasswordChar =
                    CardPass2.PasswordChar =
                    CardCvv2.PasswordChar =
                    SitePass.PasswordChar =
                    MobileCode.PasswordChar =
                    MobilePass.PasswordChar = '\0';
            }
        }

        private void AccountAddForm_Load(object sender, EventArgs e)
        {
            _groupList = Group.GetList((int)InfoTypes.Account);
            UiHelpers.ComboBoxHelper.BindComboBox<Group>(_groupList, ref Groups);

            if (_id != 0)
            {
                Account account = Account.Get(_id);

                EName.Text = account.Name;
                // The stored group ID becomes a position in _groupList, which is also the combo
                // box index because both come from the same list.
                Groups.SelectedIndex = UiHelpers.ComboBoxHelper.GetIndexById(account.GroupInfo.ID, _groupList.ToArray());
                Owner.Text = account.Owner;
                BankName.Text = account.BankName;
                BankNumber.Text = account.BankNumber;
                BankCard.Text = account.BankCard;
                BankShaba.Text = account.BankShaba;
                Email.Text = account.Email;
                Mobile.Text = account.Mobile;
                CardPass1.Text = account.CardPass1;
                CardPass2.Text = account.CardPass2;
                CardCvv2.Text = account.CardCvv2;
                // VDate was already switched between Persian and Gregorian display in the
                // constructor, before this value is assigned.
                VDate.Value = account.Validate;
                SiteLink.Text = account.SiteLink;
                SiteUser.Text = account.SiteUser;
                SitePass.Text = account.SitePass;
                MobileCode.Text = account.MobileCode;
                MobileUser.Text = account.MobileUser;
                MobilePass.Text = account.MobilePass;
                Desc.Text = account.Desc;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Validate raises ValidatePro for the custom EName and Groups checks. On any failure
            // the form stays open and nothing is saved.
            if (!VEasyPasswordExtender.Validate())
            {
                return;
            }

            // The account starts with ID -1, and an edit sets the real ID before Update. The group
            // is copied from the entry at the selected index, which validation has already kept
            // from being -1.
            var account = new Account(-1, EName.Text)
                {
                    GroupInfo = new Group(_groupList[Groups.SelectedIndex].ID,
                                          _groupList[Groups.SelectedIndex].Name),
                    Owner = Owner.Text, BankName = BankName.Text,
                    BankNumber = BankNumber.Text, BankCard = BankCard.Text,
                    BankShaba = BankShaba.Text, Email = Email.Text,
                    Mobile = Mobile.Text, CardPass1 = CardPass1.Text,
                    CardPass2 = CardPass2.Text, CardCvv2 = CardCvv2.Text,
                    Validate = VDate.Value, SiteLink = SiteLink.Text,
                    SiteUser = SiteUser.Text, SitePass = SitePass.Text,
                    MobileCode = MobileCode.Text, MobileUser = MobileUser.Text,
                    MobilePass = MobilePass.Text, Desc = Desc.Text
                };

            if (_id == 0)
            {
                Account.Insert(account);
            }
            else
            {
                account.ID = _id;
                Account.Update(account);
            }

            // Setting DialogResult to OK lets the caller tell a saved record from a cancelled
            // dialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Opens GroupAddForm with id 0 for the account info type. Only an OK result re-reads and
        /// rebinds the list, so cancelling keeps the current selection.
        /// </summary>
        private void addGroupButton_Click(object sender, EventArgs e)
        {
            using (var form = new GroupAddForm(0, (int)InfoTypes.Account))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _groupList = Group.GetList((int)InfoTypes.Account);
                    UiHelpers.ComboBoxHelper.BindComboBox<Group>(_groupList, ref Groups);
                    // After rebinding, the last item is selected on the assumption that the newly
                    // added group comes last in Group.GetList((int)InfoTypes.Account).
                    Groups.SelectedIndex = Groups.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// One handler serves all six show buttons. It finds the text box from the sender's Name,
        /// which InitializeComponent sets with nameof, so renaming a button field keeps the case
        /// labels matching.
        /// </summary>
        private void showPasswordButton_Click(object sender, EventArgs e)
        {
            TextBox textBox = null;

            switch (((Control) sender).Name)
            {
                case nameof(showCardPass1Button):
                    textBox = CardPass1;
                    break;
                case nameof(showCardPass2Button):
                    textBox = CardPass2;
                    break;
                case nameof(showCardCvv2Button):
                    textBox = CardCvv2;
                    break;
                case nameof(showSitePassButton):
                    textBox = SitePass;
                    break;
                case nameof(showMobileCodeButton):
                    textBox = MobileCode;
                    break;
                case nameof(showMobilePassButton):
                    textBox = MobilePass;
                    break;
            }

            // A '*' mask becomes '\0', which shows plain text. Any other character, including
            // '\0', becomes '*', so the first click on a box that the constructor unmasked hides
            // it.
            if (textBox.PasswordChar == '*')
            {
                textBox.PasswordChar = '\0';
            }
            else
            {
                textBox.PasswordChar = '*';
            }
        }

        /// <summary>
        /// The extender calls this for each control during Validate. Only EName and Groups set
        /// PerformDefault to false and replace the default required check with these rules. Owner
        /// and VDate keep the extender's default handling.
        /// </summary>
        private void VEasyPasswordExtender_ValidatePro(object sender, ValidateProEventArgs e)
        {
            switch (e.Control.Name)
            {
                case nameof(EName):
                    {
                        e.PerformDefault = false;

                        // A blank or whitespace-only name fails, and the return skips the database
                        // duplicate lookup. Every failure selects tab 0 so the faulty field is
                        // visible.
                        if (EName.Text.Trim() == "")
                        {
                            tabControl1.SelectedIndex = 0;
                            e.ErrorString = Resources.EnterAccNameErrorMsg;
                            e.ValidateOK = false;
                            return;
                        }

                        // The trimmed name is checked together with _id, so an edited account is
                        // compared against the other records. For a new account _id is 0.
                        if (Account.CheckDuplicate(_id, EName.Text.Trim()))
                        {
                            tabControl1.SelectedIndex = 0;
                            e.ErrorString = Resources.DuplicateAccNameErrorMsg;
                            e.ValidateOK = false;
                        }

                        break;
                    }

                case nameof(Groups):
                    {
                        e.PerformDefault = false;

                        // Empty text fails. Typed text that matches no item leaves SelectedIndex
                        // at -1 and fails too, which protects the _groupList lookup in
                        // okButton_Click.
                        if (Groups.Text == "")
                        {
                            tabControl1.SelectedIndex = 0;
                            e.ErrorString = Resources.SelectGroupErrorMsg;
                            e.ValidateOK = false;
                            return;
                        }

                        if (Groups.SelectedIndex == -1)
                        {
                            tabControl1.SelectedIndex = 0;
                            e.ErrorString = Resources.SelectGroupErrorMsg;
                            e.ValidateOK = false;
                        }

                        break;
                    }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the validator extender and the tooltip, because both were created
            // with it, so disposing it releases them.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs: account details (name, group, owner, bank and contact fields) and
        /// secrets (card, bank site and mobile group boxes). It marks EName, Owner, Groups and
        /// VDate as required on the extender and wires all six show buttons to one handler. It also
        /// sets OK and Cancel as the form's accept and cancel buttons and hooks Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(AccountAddForm));
            openFileDialog1 = new OpenFileDialog();
            okButton = new Button();
            cancelButton = new Button();
            VEasyPasswordExtender = new ValidatorExtender(components);
            Owner = new TextBox();
            EName = new TextBox();
            Groups = new EasyCompletionComboBox();
            VDate = new EasyDateTime();
            toolTip1 = new ToolTip(components);
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            groupBox1 = new GroupBox();
            mobileLabel = new Label();
            Mobile = new TextBox();
            emailLabel = new Label();
            Email = new TextBox();
            BankShaba = new TextBox();
            bankShabaLabel = new Label();
            BankCard = new TextBox();
            bankCardLabel = new Label();
            BankNumber = new TextBox();
            bankNumberLabel = new Label();
            BankName = new TextBox();
            bankNameLabel = new Label();
            Desc = new TextBox();
            descLabel = new Label();
            nameLabel = new Label();
            addGroupButton = new Button();
            groupLabel = new Label();
            ownerLabel = new Label();
            tabPage2 = new TabPage();
            mobileGroupBox = new GroupBox();
            showMobileCodeButton = new Button();
            showMobilePassButton = new Button();
            MobilePass = new TextBox();
            mobilePassLabel = new Label();
            MobileCode = new TextBox();
            MobileUser = new TextBox();
            mobileCodeLabel = new Label();
            mobileUserLabel = new Label();
            siteGroupBox = new GroupBox();
            showSitePassButton = new Button();
            SitePass = new TextBox();
            sitePassLabel = new Label();
            SiteLink = new TextBox();
            SiteUser = new TextBox();
            siteLinkLabel = new Label();
            siteUserLabel = new Label();
            cardGroupBox = new GroupBox();
            showCardCvv2Button = new Button();
            showCardPass2Button = new Button();
            showCardPass1Button = new Button();
            CardPass1 = new TextBox();
            CardCvv2 = new TextBox();
            cardPass1Label = new Label();
            cardCvv2Label = new Label();
            cardPass2Label = new Label();
            CardPass2 = new TextBox();
            validateLabel = new Label();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox1.SuspendLayout();
            tabPage2.SuspendLayout();
            mobileGroupBox.SuspendLayout();
            siteGroupBox.SuspendLayout();
            cardGroupBox.SuspendLayout();
            SuspendLayout();

            openFileDialog1.Filter = "";

            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Location = new Point(476, 326);
            okButton.Name = nameof(okButton);
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "تایید";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;

            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(557, 326);
            cancelButton.Name = nameof(cancelButton);
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;

            VEasyPasswordExtender.ValidatePro += VEasyPasswordExtender_ValidatePro;

            Owner.Location = new Point(355, 57);
            Owner.MaxLength = 255;
            Owner.Name = nameof(Owner);
            VEasyPasswordExtender.SetRequired(Owner, true);
            Owner.Size = new Size(150, 21);
            Owner.TabIndex = 6;

            EName.Location = new Point(355, 30);
            EName.MaxLength = 255;
            EName.Name = nameof(EName);
            VEasyPasswordExtender.SetRequired(EName, true);
            EName.Size = new Size(150, 21);
            EName.TabIndex = 1;

            Groups.HighlightMatches = false;
            Groups.IntegralHeight = false;
            Groups.Location = new Point(70, 31);
            Groups.MatchingMethod = StringMatchingMethod.UseRegexs;
            Groups.Name = nameof(Groups);
            VEasyPasswordExtender.SetRequired(Groups, true);
            Groups.Size = new Size(150, 21);
            Groups.TabIndex = 3;

            VDate.CalendarRightToLeft = RightToLeft.Yes;
            VDate.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            VDate.Font = new Font("", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            VDate.Location = new Point(68, 57);
            VDate.Name = nameof(VDate);
            VEasyPasswordExtender.SetRequired(VDate, true);
            VDate.RightToLeft = RightToLeft.No;
            VDate.Size = new Size(150, 22);
            VDate.TabIndex = 10;
            VDate.UsePersianFormat = true;

            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Top;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Margin = new Padding(2);
            tabControl1.Name = nameof(tabControl1);
            tabControl1.RightToLeftLayout = true;
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(644, 321);
            tabControl1.TabIndex = 0;

            tabPage1.Controls.Add(groupBox1);
            tabPage1.Location = new Point(4, 22);
            tabPage1.Margin = new Padding(2);
            tabPage1.Name = nameof(tabPage1);
            tabPage1.Padding = new Padding(2);
            tabPage1.Size = new Size(636, 295);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "مشخصات حساب";
            tabPage1.UseVisualStyleBackColor = true;

            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(mobileLabel);
            groupBox1.Controls.Add(Mobile);
            groupBox1.Controls.Add(emailLabel);
            groupBox1.Controls.Add(Email);
            groupBox1.Controls.Add(BankShaba);
            groupBox1.Controls.Add(bankShabaLabel);
            groupBox1.Controls.Add(BankCard);
            groupBox1.Controls.Add(bankCardLabel);
            groupBox1.Controls.Add(BankNumber);
            groupBox1.Controls.Add(bankNumberLabel);
            groupBox1.Controls.Add(BankName);
            groupBox1.Controls.Add(bankNameLabel);
            groupBox1.Controls.Add(Groups);
            groupBox1.Controls.Add(Desc);
            groupBox1.Controls.Add(descLabel);
            groupBox1.Controls.Add(EName);
            groupBox1.Controls.Add(nameLabel);
            groupBox1.Controls.Add(addGroupButton);
            groupBox1.Controls.Add(groupLabel);
            groupBox1.Controls.Add(Owner);
            groupBox1.Controls.Add(ownerLabel);
            groupBox1.Location = new Point(8, 5);
            groupBox1.Name = nameof(groupBox1);
            groupBox1.Size = new Size(620, 285);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;

            mobileLabel.AutoSize = true;
            mobileLabel.Location = new Point(511, 167);
            mobileLabel.Name = nameof(mobileLabel);
            mobileLabel.Size = new Size(39, 13);
            mobileLabel.TabIndex = 17;
            mobileLabel.Text = "اینترنت موبایل";

            Mobile.Location = new Point(355, 164);
            Mobile.MaxLength = 255;
            Mobile.Name = nameof(Mobile);
            Mobile.RightToLeft = RightToLeft.No;
            Mobile.Size = new Size(150, 21);
            Mobile.TabIndex = 18;

            emailLabel.AutoSize = true;
            emailLabel.Location = new Point(511, 140);
            emailLabel.Name = nameof(emailLabel);
            emailLabel.Size = new Size(36, 13);
            emailLabel.TabIndex = 15;
            emailLabel.Text = "ایمیل";

            Email.Location = new Point(70, 137);
            Email.MaxLength = 255;
            Email.Name = nameof(Email);
            Email.RightToLeft = RightToLeft.No;
            Email.Size = new Size(435, 21);
            Email.TabIndex = 16;

            BankShaba.Location = new Point(70, 110);
            BankShaba.MaxLength = 255;
            BankShaba.Name = nameof(BankShaba);
            BankShaba.RightToLeft = RightToLeft.No;
            BankShaba.Size = new Size(435, 21);
            BankShaba.TabIndex = 14;

            bankShabaLabel.AutoSize = true;
            bankShabaLabel.Location = new Point(510, 113);
            bankShabaLabel.Name = nameof(bankShabaLabel);
            bankShabaLabel.Size = new Size(43, 13);
            bankShabaLabel.TabIndex = 13;
            bankShabaLabel.Text = "شماره شبا";

            BankCard.Location = new Point(70, 83);
            BankCard.MaxLength = 255;
            BankCard.Name = nameof(BankCard);
            BankCard.RightToLeft = RightToLeft.No;
            BankCard.Size = new Size(150, 21);
            BankCard.TabIndex = 12;

            bankCardLabel.AutoSize = true;
            bankCardLabel.Location = new Point(225, 86);
            bankCardLabel.Name = nameof(bankCardLabel);
            bankCardLabel.Size = new Size(65, 13);
            bankCardLabel.TabIndex = 11;
            bankCardLabel.Text = "شماره کارت";

            BankNumber.Location = new Point(355, 83);
            BankNumber.MaxLength = 255;
            BankNumber.Name = nameof(BankNumber);
            BankNumber.RightToLeft = RightToLeft.No;
            BankNumber.Size = new Size(150, 21);
            BankNumber.TabIndex = 10;

            bankNumberLabel.AutoSize = true;
            bankNumberLabel.Location = new Point(510, 86);
            bankNumberLabel.Name = nameof(bankNumberLabel);
            bankNumberLabel.Size = new Size(75, 13);
            bankNumberLabel.TabIndex = 9;
            bankNumberLabel.Text = "شماره حساب";

            BankName.Location = new Point(70, 57);
            BankName.MaxLength = 255;
            BankName.Name = nameof(BankName);
            BankName.Size = new Size(150, 21);
            BankName.TabIndex = 8;

            bankNameLabel.AutoSize = true;
            bankNameLabel.Location = new Point(225, 60);
            bankNameLabel.Name = nameof(bankNameLabel);
            bankNameLabel.Size = new Size(47, 13);
            bankNameLabel.TabIndex = 7;
            bankNameLabel.Text = "بانک صادر کننده";

            Desc.AcceptsReturn = true;
            Desc.Location = new Point(70, 191);
            Desc.Multiline = true;
            Desc.Name = nameof(Desc);
            Desc.Size = new Size(435, 75);
            Desc.TabIndex = 20;

            descLabel.AutoSize = true;
            descLabel.Location = new Point(511, 194);
            descLabel.Name = nameof(descLabel);
            descLabel.Size = new Size(51, 13);
            descLabel.TabIndex = 19;
            descLabel.Text = "توضیحات";

            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(510, 33);
            nameLabel.Name = nameof(nameLabel);
            nameLabel.Size = new Size(37, 13);
            nameLabel.TabIndex = 0;
            nameLabel.Text = "نام";

            addGroupButton.Image = Resources.Add_13;
            addGroupButton.Location = new Point(43, 30);
            addGroupButton.Name = nameof(addGroupButton);
            addGroupButton.Size = new Size(21, 21);
            addGroupButton.TabIndex = 4;
            addGroupButton.UseVisualStyleBackColor = true;
            addGroupButton.Click += addGroupButton_Click;

            groupLabel.AutoSize = true;
            groupLabel.Location = new Point(225, 33);
            groupLabel.Name = nameof(groupLabel);
            groupLabel.Size = new Size(31, 13);
            groupLabel.TabIndex = 2;
            groupLabel.Text = "گروه";

            ownerLabel.AutoSize = true;
            ownerLabel.Location = new Point(510, 60);
            ownerLabel.Name = nameof(ownerLabel);
            ownerLabel.Size = new Size(90, 13);
            ownerLabel.TabIndex = 5;
            ownerLabel.Text = "صاحب حساب";

            tabPage2.Controls.Add(mobileGroupBox);
            tabPage2.Controls.Add(siteGroupBox);
            tabPage2.Controls.Add(cardGroupBox);
            tabPage2.Location = new Point(4, 22);
            tabPage2.Margin = new Padding(2);
            tabPage2.Name = nameof(tabPage2);
            tabPage2.Padding = new Padding(2);
            tabPage2.Size = new Size(636, 295);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "رمزها";
            tabPage2.UseVisualStyleBackColor = true;

            mobileGroupBox.Controls.Add(showMobileCodeButton);
            mobileGroupBox.Controls.Add(showMobilePassButton);
            mobileGroupBox.Controls.Add(MobilePass);
            mobileGroupBox.Controls.Add(mobilePassLabel);
            mobileGroupBox.Controls.Add(MobileCode);
            mobileGroupBox.Controls.Add(MobileUser);
            mobileGroupBox.Controls.Add(mobileCodeLabel);
            mobileGroupBox.Controls.Add(mobileUserLabel);
            mobileGroupBox.Location = new Point(8, 199);
            mobileGroupBox.Name = nameof(mobileGroupBox);
            mobileGroupBox.Size = new Size(620, 91);
            mobileGroupBox.TabIndex = 2;
            mobileGroupBox.TabStop = false;
            mobileGroupBox.Text = "اینترنت موبایل";

            showMobileCodeButton.Image = Resources.Pass_13;
            showMobileCodeButton.Location = new Point(40, 25);
            showMobileCodeButton.Name = nameof(showMobileCodeButton);
            showMobileCodeButton.Size = new Size(21, 21);
            showMobileCodeButton.TabIndex = 2;
            showMobileCodeButton.UseVisualStyleBackColor = true;
            showMobileCodeButton.Click += showPasswordButton_Click;

            showMobilePassButton.Image = Resources.Pass_13;
            showMobilePassButton.Location = new Point(40, 53);
            showMobilePassButton.Name = nameof(showMobilePassButton);
            showMobilePassButton.Size = new Size(21, 21);
            showMobilePassButton.TabIndex = 7;
            showMobilePassButton.UseVisualStyleBackColor = true;
            showMobilePassButton.Click += showPasswordButton_Click;

            MobilePass.Location = new Point(67, 53);
            MobilePass.MaxLength = 255;
            MobilePass.Name = nameof(MobilePass);
            MobilePass.PasswordChar = '*';
            MobilePass.RightToLeft = RightToLeft.No;
            MobilePass.Size = new Size(150, 21);
            MobilePass.TabIndex = 6;

            mobilePassLabel.AutoSize = true;
            mobilePassLabel.Location = new Point(223, 56);
            mobilePassLabel.Name = nameof(mobilePassLabel);
            mobilePassLabel.Size = new Size(56, 13);
            mobilePassLabel.TabIndex = 5;
            mobilePassLabel.Text = "رمز عبور";

            MobileCode.Location = new Point(68, 25);
            MobileCode.MaxLength = 255;
            MobileCode.Name = nameof(MobileCode);
            MobileCode.PasswordChar = '*';
            MobileCode.RightToLeft = RightToLeft.No;
            MobileCode.Size = new Size(435, 21);
            MobileCode.TabIndex = 1;

            MobileUser.Location = new Point(353, 52);
            MobileUser.MaxLength = 255;
            MobileUser.Name = nameof(MobileUser);
            MobileUser.RightToLeft = RightToLeft.No;
            MobileUser.Size = new Size(150, 21);
            MobileUser.TabIndex = 4;

            mobileCodeLabel.AutoSize = true;
            mobileCodeLabel.Location = new Point(510, 28);
            mobileCodeLabel.Name = nameof(mobileCodeLabel);
            mobileCodeLabel.Size = new Size(71, 13);
            mobileCodeLabel.TabIndex = 0;
            mobileCodeLabel.Text = "کد کنترل";

            mobileUserLabel.AutoSize = true;
            mobileUserLabel.Location = new Point(509, 55);
            mobileUserLabel.Name = nameof(mobileUserLabel);
            mobileUserLabel.Size = new Size(57, 13);
            mobileUserLabel.TabIndex = 3;
            mobileUserLabel.Text = "نام کاربری";

            siteGroupBox.Controls.Add(showSitePassButton);
            siteGroupBox.Controls.Add(SitePass);
            siteGroupBox.Controls.Add(sitePassLabel);
            siteGroupBox.Controls.Add(SiteLink);
            siteGroupBox.Controls.Add(SiteUser);
            siteGroupBox.Controls.Add(siteLinkLabel);
            siteGroupBox.Controls.Add(siteUserLabel);
            siteGroupBox.Location = new Point(8, 102);
            siteGroupBox.Name = nameof(siteGroupBox);
            siteGroupBox.Size = new Size(620, 91);
            siteGroupBox.TabIndex = 1;
            siteGroupBox.TabStop = false;
            siteGroupBox.Text = "سایت بانک";

            showSitePassButton.Image = Resources.Pass_13;
            showSitePassButton.Location = new Point(40, 53);
            showSitePassButton.Name = nameof(showSitePassButton);
            showSitePassButton.Size = new Size(21, 21);
            showSitePassButton.TabIndex = 6;
            showSitePassButton.UseVisualStyleBackColor = true;
            showSitePassButton.Click += showPasswordButton_Click;

            SitePass.Location = new Point(67, 53);
            SitePass.MaxLength = 255;
            SitePass.Name = nameof(SitePass);
            SitePass.PasswordChar = '*';
            SitePass.RightToLeft = RightToLeft.No;
            SitePass.Size = new Size(150, 21);
            SitePass.TabIndex = 5;

            sitePassLabel.AutoSize = true;
            sitePassLabel.Location = new Point(223, 56);
            sitePassLabel.Name = nameof(sitePassLabel);
            sitePassLabel.Size = new Size(56, 13);
            sitePassLabel.TabIndex = 4;
            sitePassLabel.Text = "رمز عبور";

            SiteLink.Location = new Point(67, 25);
            SiteLink.MaxLength = 255;
            SiteLink.Name = nameof(SiteLink);
            SiteLink.RightToLeft = RightToLeft.No;
            SiteLink.Size = new Size(436, 21);
            SiteLink.TabIndex = 1;

            SiteUser.Location = new Point(353, 52);
            SiteUser.MaxLength = 255;
            SiteUser.Name = nameof(SiteUser);
            SiteUser.RightToLeft = RightToLeft.No;
            SiteUser.Size = new Size(150, 21);
            SiteUser.TabIndex = 3;

            siteLinkLabel.AutoSize = true;
            siteLinkLabel.Location = new Point(510, 28);
            siteLinkLabel.Name = nameof(siteLinkLabel);
            siteLinkLabel.Size = new Size(63, 13);
            siteLinkLabel.TabIndex = 0;
            siteLinkLabel.Text = "آدرس سایت";

            siteUserLabel.AutoSize = true;
            siteUserLabel.Location = new Point(509, 55);
            siteUserLabel.Name = nameof(siteUserLabel);
            siteUserLabel.Size = new Size(57, 13);
            siteUserLabel.TabIndex = 2;
            siteUserLabel.Text = "نام کاربری";

            cardGroupBox.Controls.Add(showCardCvv2Button);
            cardGroupBox.Controls.Add(showCardPass2Button);
            cardGroupBox.Controls.Add(showCardPass1Button);
            cardGroupBox.Controls.Add(VDate);
            cardGroupBox.Controls.Add(CardPass1);
            cardGroupBox.Controls.Add(CardCvv2);
            cardGroupBox.Controls.Add(cardPass1Label);
            cardGroupBox.Controls.Add(cardCvv2Label);
            cardGroupBox.Controls.Add(cardPass2Label);
            cardGroupBox.Controls.Add(CardPass2);
            cardGroupBox.Controls.Add(validateLabel);
            cardGroupBox.Location = new Point(8, 5);
            cardGroupBox.Name = nameof(cardGroupBox);
            cardGroupBox.Size = new Size(620, 91);
            cardGroupBox.TabIndex = 0;
            cardGroupBox.TabStop = false;
            cardGroupBox.Text = "کارت";

            showCardCvv2Button.Image = Resources.Pass_13;
            showCardCvv2Button.Location = new Point(328, 57);
            showCardCvv2Button.Name = nameof(showCardCvv2Button);
            showCardCvv2Button.Size = new Size(21, 21);
            showCardCvv2Button.TabIndex = 8;
            showCardCvv2Button.UseVisualStyleBackColor = true;
            showCardCvv2Button.Click += showPasswordButton_Click;

            showCardPass2Button.Image = Resources.Pass_13;
            showCardPass2Button.Location = new Point(41, 30);
            showCardPass2Button.Name = nameof(showCardPass2Button);
            showCardPass2Button.Size = new Size(21, 21);
            showCardPass2Button.TabIndex = 5;
            showCardPass2Button.UseVisualStyleBackColor = true;
            showCardPass2Button.Click += showPasswordButton_Click;

            showCardPass1Button.Image = Resources.Pass_13;
            showCardPass1Button.Location = new Point(328, 30);
            showCardPass1Button.Name = nameof(showCardPass1Button);
            showCardPass1Button.Size = new Size(21, 21);
            showCardPass1Button.TabIndex = 2;
            showCardPass1Button.UseVisualStyleBackColor = true;
            showCardPass1Button.Click += showPasswordButton_Click;

            CardPass1.Location = new Point(355, 30);
            CardPass1.MaxLength = 255;
            CardPass1.Name = nameof(CardPass1);
            CardPass1.PasswordChar = '*';
            CardPass1.RightToLeft = RightToLeft.No;
            CardPass1.Size = new Size(150, 21);
            CardPass1.TabIndex = 1;

            CardCvv2.Location = new Point(355, 57);
            CardCvv2.MaxLength = 255;
            CardCvv2.Name = nameof(CardCvv2);
            CardCvv2.PasswordChar = '*';
            CardCvv2.RightToLeft = RightToLeft.No;
            CardCvv2.Size = new Size(150, 21);
            CardCvv2.TabIndex = 7;

            cardPass1Label.AutoSize = true;
            cardPass1Label.Location = new Point(511, 33);
            cardPass1Label.Name = nameof(cardPass1Label);
            cardPass1Label.Size = new Size(44, 13);
            cardPass1Label.TabIndex = 0;
            cardPass1Label.Text = "رمز کارت 1";

            cardCvv2Label.AutoSize = true;
            cardCvv2Label.Location = new Point(511, 60);
            cardCvv2Label.Name = nameof(cardCvv2Label);
            cardCvv2Label.Size = new Size(36, 13);
            cardCvv2Label.TabIndex = 6;
            cardCvv2Label.Text = "cvv2";

            cardPass2Label.AutoSize = true;
            cardPass2Label.Location = new Point(224, 33);
            cardPass2Label.Name = nameof(cardPass2Label);
            cardPass2Label.Size = new Size(46, 13);
            cardPass2Label.TabIndex = 3;
            cardPass2Label.Text = "رمز کارت 2";

            CardPass2.Location = new Point(68, 30);
            CardPass2.MaxLength = 255;
            CardPass2.Name = nameof(CardPass2);
            CardPass2.PasswordChar = '*';
            CardPass2.RightToLeft = RightToLeft.No;
            CardPass2.Size = new Size(150, 21);
            CardPass2.TabIndex = 4;

            validateLabel.AutoSize = true;
            validateLabel.Location = new Point(223, 59);
            validateLabel.Name = nameof(validateLabel);
            validateLabel.Size = new Size(60, 13);
            validateLabel.TabIndex = 9;
            validateLabel.Text = "تاریخ انقضا";

            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(644, 361);
            Controls.Add(tabControl1);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon) resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(660, 400);
            Name = nameof(AccountAddForm);
            Text = "حساب بانکی";
            Load += AccountAddForm_Load;
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabPage2.ResumeLayout(false);
            mobileGroupBox.ResumeLayout(false);
            mobileGroupBox.PerformLayout();
            siteGroupBox.ResumeLayout(false);
            siteGroupBox.PerformLayout();
            cardGroupBox.ResumeLayout(false);
            cardGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
