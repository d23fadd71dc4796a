/*
 * A dialog that creates or edits one Crypto record across two tabs, one of account fields and one
 * of wallet fields. The constructor stores the record id, where 0 means a new record. On Load the
 * group list is fetched and bound to the combo box, and for an existing record every field is
 * copied into its box. OK runs the validator, whose ValidatePro handler checks the name and the
 * group, then builds a Crypto from all boxes and inserts or updates it. The id and groups fields
 * are the state shared by these handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using static ValdaLor.Code.Utils;
using ValdaLor.Forms;
using EasyPassword.Framework;
using System.ComponentModel;
using ValdaLor.Controls;
using EasyPassword.Properties;

namespace EasyPassword.Management
{
    /// <summary>
    /// Crypto新增或修改窗体
    /// </summary>
    public class CryptoAddForm : LocalForm
    {
        /// <summary>
        /// 0 means create; any other value is the ID that Load reads and okButton_Click writes back
        /// before Update.
        /// </summary>
        private int id;
        /// <summary>
        /// okButton_Click indexes this list with groupComboBox.SelectedIndex, so it must be the
        /// same list last bound to the combo, in the same order.
        /// </summary>
        private List<Group> groups;

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private OpenFileDialog openFileDialog;
        private ValidatorExtender validator;
        private ToolTip toolTip;
        private TabControl tabControl;
        private TabPage basicTabPage;
        private GroupBox basicGroupBox;
        private TextBox usernameTextBox;
        private Label usernameLabel;
        private TabPage walletTabPage;
        private GroupBox walletGroupBox;
        private Label groupLabel;
        private Button addGroupButton;
        private TextBox descTextBox;
        private Label descLabel;
        private TextBox nameTextBox;
        private Label nameLabel;
        private EasyCompletionComboBox groupComboBox;
        private TextBox twoFATextBox;
        private Label twoFALabel;
        private TextBox passwordTextBox;
        private Label passwordLabel;
        private Label mobileLabel;
        private TextBox mobileTextBox;
        private Label emailLabel;
        private TextBox emailTextBox;
        private TextBox phrasesTextBox;
        private Label phrasesLabel;
        private Label btcLabel;
        private TextBox daiTextBox;
        private Label daiLabel;
        private TextBox usdcTextBox;
        private Label usdcLabel;
        private TextBox tronTextBox;
        private Label tronLabel;
        private TextBox ethTextBox;
        private Label ethLabel;
        private TextBox bnbTextBox;
        private Label bnbLabel;
        private TextBox btcTextBox;
        private TextBox usdtTextBox;
        private Label usdtLabel;
        private Button showPhrasesButton;
        private Button showTwoFAButton;
        private Button showPasswordButton;
        private Label siteLabel;
        private TextBox siteTextBox;

        public CryptoAddForm(int id)
        {
            InitializeComponent();
            this.id = id;
            // Unless ShowPercent is exactly 2, the masks set in InitializeComponent are removed,
            // so the three secret boxes open in plain text; the show buttons can still toggle them
            // back to '*'.
            if (DisplayData.ShowPercent != 2)
            {
                passwordTextBox.PasswordChar = twoFATextBox.PasswordChar = phrasesTextBox.PasswordChar = '\0';
            }
        }

        private void CryptoAddForm_Load(object sender, EventArgs e)
        {
            // The kind must match the one passed to GroupAddForm in addGroupButton_Click, or a
            // newly created group would not appear in this list.
            groups = Group.GetList((int)InfoTypes.Crypto);
            UiHelpers.ComboBoxHelper.BindComboBox(groups, ref groupComboBox);
            if (id != 0)
            {
                var d = Crypto.Get(id);
                nameTextBox.Text = d.Name;
                // ListGetIndex turns the stored group ID into a position in groups, which becomes
                // the combo's selection.
                groupComboBox.SelectedIndex = UiHelpers.ComboBoxHelper.ListGetIndex(d.GroupInfo.ID, groups.ToArray());
                usernameTextBox.Text = d.Username;
                passwordTextBox.Text = d.Password;
                emailTextBox.Text = d.Email;
                mobileTextBox.Text = d.Mobile;
                siteTextBox.Text = d.Site;
                twoFATextBox.Text = d.TwoFA;
                phrasesTextBox.Text = d.Phrases;
                usdtTextBox.Text = d.USDT;
                btcTextBox.Text = d.BTC;
                bnbTextBox.Text = d.BNB;
                ethTextBox.Text = d.ETH;
                tronTextBox.Text = d.Tron;
                usdcTextBox.Text = d.USDC;
                daiTextBox.Text = d.Dai;
                descTextBox.Text = d.Desc;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // cancelButton also has DialogResult.Cancel set in InitializeComponent and is the
            // form's CancelButton, so Esc ends the same way.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Validation must pass first: ValidatePro guarantees a SelectedIndex other than -1,
            // which the indexing into groups below needs.
            if (!validator.Validate())
            {
                return;
            }

            // The object starts with ID -1; only the edit path below replaces it with id before
            // calling Update.
            var data = new Crypto(-1, nameTextBox.Text)
            {
                GroupInfo = new Group(groups[groupComboBox.SelectedIndex].ID,
                    groups[groupComboBox.SelectedIndex].Name),
                Username = usernameTextBox.Text,
                Password = passwordTextBox.Text,
                Email = emailTextBox.Text,
                Mobile = mobileTextBox.Text,
                Site = siteTextBox.Text,
                TwoFA = twoFATextBox.Text,
                Phrases = phrasesTextBox.Text,
                USDT = usdtTextBox.Text,
                BTC = btcTextBox.Text,
                BNB = bnbTextBox.Text,
                ETH = ethTextBox.Text,
                Tron = tronTextBox.Text,
                USDC = usdcTextBox.Text,
                Dai = daiTextBox.Text,
                Desc = descTextBox.Text
            };

            if (id == 0)
            {
                Crypto.Insert(data);
            }
            else
            {
                // Update identifies the row through data.ID, so this assignment must stay before
                // the call.
                data.ID = id;
                Crypto.Update(data);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void addGroupButton_Click(object sender, EventArgs e)
        {
            var d = new GroupAddForm(0, (int)InfoTypes.Crypto);
            if (d.ShowDialog() == DialogResult.OK)
            {
                groups = Group.GetList((int)InfoTypes.Crypto);
                UiHelpers.ComboBoxHelper.BindComboBox(groups, ref groupComboBox);
                // Picking the last item selects the newly added group only if GetList puts it at
                // the end.
                groupComboBox.SelectedIndex = groupComboBox.Items.Count - 1;
            }
        }

        private void showButton_Click(object sender, EventArgs e)
        {
            TextBox t = null;
            // The three show buttons share this handler and are told apart by the Name strings set
            // in InitializeComponent, so renaming a button means changing its case here too.
            switch (((Control) sender).Name)
            {
                case "showPasswordButton":
                    t = passwordTextBox;
                    break;
                case "showTwoFAButton":
                    t = twoFATextBox;
                    break;
                case "showPhrasesButton":
                    t = phrasesTextBox;
                    break;
            }

            // Toggles the mask: '*' becomes '\0' (plain text), and '\0' becomes '*'.
            t.PasswordChar = t.PasswordChar == '*' ? '\0' : '*';
        }

        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "nameTextBox":
                    e.PerformDefault = false;
                    // A name of only spaces counts as empty because of Trim; returning here skips
                    // the duplicate query.
                    if (nameTextBox.Text.Trim() == "")
                    {
                        // Name and group both sit on the first tab, so selecting it shows the
                        // control that failed.
                        tabControl.SelectedIndex = 0;
                        e.ErrorString = Resources.PleaseEnter + Resources.Name;
                        e.ValidateOK = false;
                        return;
                    }

                    // The current id (0 for a new record) is passed together with the trimmed
                    // name.
                    if (Crypto.CheckDuplicate(id, nameTextBox.Text.Trim()))
                    {
                        tabControl.SelectedIndex = 0;
                        e.ErrorString = Resources.Name + Resources.AlreadyExists;
                        e.ValidateOK = false;
                    }

                    break;
                case "groupComboBox":
                    e.PerformDefault = false;
                    // Empty text gives the "please select" message; text typed into the box that
                    // matches no item leaves SelectedIndex at -1 and gives the "select from list"
                    // message instead.
                    if (groupComboBox.Text == "")
                    {
                        tabControl.SelectedIndex = 0;
                        e.ErrorString = Resources.PleaseSelect + Resources.Group;
                        e.ValidateOK = false;
                        return;
                    }

                    if (groupComboBox.SelectedIndex == -1)
                    {
                        tabControl.SelectedIndex = 0;
                        e.ErrorString = Resources.PleaseSelectFormList + Resources.Group;
                        e.ValidateOK = false;
                    }

                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the validator and the tooltip created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in two tabs. The password, 2FA and phrase boxes start masked with
        /// '*'. okButton is the AcceptButton, although the multiline phrase and description boxes
        /// take Enter themselves because AcceptsReturn is set. SetRequired marks the name,
        /// username, group and USDT boxes for the validator.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(CryptoAddForm));
            openFileDialog = new OpenFileDialog();
            okButton = new Button();
            cancelButton = new Button();
            validator = new ValidatorExtender(components);
            usernameTextBox = new TextBox();
            nameTextBox = new TextBox();
            groupComboBox = new EasyCompletionComboBox();
            usdtTextBox = new TextBox();
            toolTip = new ToolTip(components);
            tabControl = new TabControl();
            basicTabPage = new TabPage();
            basicGroupBox = new GroupBox();
            siteLabel = new Label();
            siteTextBox = new TextBox();
            showPhrasesButton = new Button();
            showTwoFAButton = new Button();
            showPasswordButton = new Button();
            phrasesTextBox = new TextBox();
            phrasesLabel = new Label();
            mobileLabel = new Label();
            mobileTextBox = new TextBox();
            emailLabel = new Label();
            emailTextBox = new TextBox();
            twoFATextBox = new TextBox();
            twoFALabel = new Label();
            passwordTextBox = new TextBox();
            passwordLabel = new Label();
            descTextBox = new TextBox();
            descLabel = new Label();
            nameLabel = new Label();
            addGroupButton = new Button();
            groupLabel = new Label();
            usernameLabel = new Label();
            walletTabPage = new TabPage();
            walletGroupBox = new GroupBox();
            btcLabel = new Label();
            daiTextBox = new TextBox();
            daiLabel = new Label();
            usdcTextBox = new TextBox();
            usdcLabel = new Label();
            tronTextBox = new TextBox();
            tronLabel = new Label();
            ethTextBox = new TextBox();
            ethLabel = new Label();
            bnbTextBox = new TextBox();
            bnbLabel = new Label();
            btcTextBox = new TextBox();
            usdtLabel = new Label();
            tabControl.SuspendLayout();
            basicTabPage.SuspendLayout();
            basicGroupBox.SuspendLayout();
            walletTabPage.SuspendLayout();
            walletGroupBox.SuspendLayout();
            SuspendLayout();
            // openFileDialog
            openFileDialog.Filter = "";
            // okButton
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Location = new Point(476, 326);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "تایید";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // cancelButton
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(557, 326);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "انصراف";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // validator
            validator.ValidatePro += validator_ValidatePro;
            // usernameTextBox
            usernameTextBox.Location = new Point(355, 58);
            usernameTextBox.MaxLength = 255;
            usernameTextBox.Name = "usernameTextBox";
            validator.SetRequired(usernameTextBox, true);
            usernameTextBox.RightToLeft = RightToLeft.No;
            usernameTextBox.Size = new Size(150, 21);
            usernameTextBox.TabIndex = 6;
            // nameTextBox
            nameTextBox.Location = new Point(355, 31);
            nameTextBox.MaxLength = 255;
            nameTextBox.Name = "nameTextBox";
            validator.SetRequired(nameTextBox, true);
            nameTextBox.Size = new Size(150, 21);
            nameTextBox.TabIndex = 1;
            // groupComboBox
            groupComboBox.HighlightMatches = false;
            groupComboBox.IntegralHeight = false;
            groupComboBox.Location = new Point(70, 32);
            groupComboBox.MatchingMethod = StringMatchingMethod.UseRegexs;
            groupComboBox.Name = "groupComboBox";
            validator.SetRequired(groupComboBox, true);
            groupComboBox.Size = new Size(150, 21);
            groupComboBox.TabIndex = 3;
            // usdtTextBox
            usdtTextBox.Location = new Point(70, 31);
            usdtTextBox.MaxLength = 255;
            usdtTextBox.Name = "usdtTextBox";
            validator.SetRequired(usdtTextBox, true);
            usdtTextBox.RightToLeft = RightToLeft.No;
            usdtTextBox.Size = new Size(435, 21);
            usdtTextBox.TabIndex = 1;
            // tabControl
            tabControl.Controls.Add(basicTabPage);
            tabControl.Controls.Add(walletTabPage);
            tabControl.Dock = DockStyle.Top;
            tabControl.Location = new Point(0, 0);
            tabControl.Margin = new Padding(2);
            tabControl.Name = "tabControl";
            tabControl.RightToLeftLayout = true;
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(644, 321);
            tabControl.TabIndex = 0;
            // basicTabPage
            basicTabPage.Controls.Add(basicGroupBox);
            basicTabPage.Location = new Point(4, 22);
            basicTabPage.Margin = new Padding(2);
            basicTabPage.Name = "basicTabPage";
            basicTabPage.Padding = new Padding(2);
            basicTabPage.Size = new Size(636, 295);
            basicTabPage.TabIndex = 0;
            basicTabPage.Text = "مشخصات";
            basicTabPage.UseVisualStyleBackColor = true;
            // basicGroupBox
            basicGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            basicGroupBox.Controls.Add(siteLabel);
            basicGroupBox.Controls.Add(siteTextBox);
            basicGroupBox.Controls.Add(showPhrasesButton);
            basicGroupBox.Controls.Add(showTwoFAButton);
            basicGroupBox.Controls.Add(showPasswordButton);
            basicGroupBox.Controls.Add(phrasesTextBox);
            basicGroupBox.Controls.Add(phrasesLabel);
            basicGroupBox.Controls.Add(mobileLabel);
            basicGroupBox.Controls.Add(mobileTextBox);
            basicGroupBox.Controls.Add(emailLabel);
            basicGroupBox.Controls.Add(emailTextBox);
            basicGroupBox.Controls.Add(twoFATextBox);
            basicGroupBox.Controls.Add(twoFALabel);
            basicGroupBox.Controls.Add(passwordTextBox);
            basicGroupBox.Controls.Add(passwordLabel);
            basicGroupBox.Controls.Add(groupComboBox);
            basicGroupBox.Controls.Add(descTextBox);
            basicGroupBox.Controls.Add(descLabel);
            basicGroupBox.Controls.Add(nameTextBox);
            basicGroupBox.Controls.Add(nameLabel);
            basicGroupBox.Controls.Add(addGroupButton);
            basicGroupBox.Controls.Add(groupLabel);
            basicGroupBox.Controls.Add(usernameTextBox);
            basicGroupBox.Controls.Add(usernameLabel);
            basicGroupBox.Location = new Point(8, 5);
            basicGroupBox.Name = "basicGroupBox";
            basicGroupBox.Size = new Size(620, 287);
            basicGroupBox.TabIndex = 1;
            basicGroupBox.TabStop = false;
            // siteLabel
            siteLabel.AutoSize = true;
            siteLabel.Location = new Point(511, 115);
            siteLabel.Name = "siteLabel";
            siteLabel.Size = new Size(38, 13);
            siteLabel.TabIndex = 14;
            siteLabel.Text = "سایت";
            // siteTextBox
            siteTextBox.Location = new Point(70, 112);
            siteTextBox.MaxLength = 255;
            siteTextBox.Name = "siteTextBox";
            siteTextBox.RightToLeft = RightToLeft.No;
            siteTextBox.Size = new Size(435, 21);
            siteTextBox.TabIndex = 15;
            // showPhrasesButton
            showPhrasesButton.Image = Resources.Pass_13;
            showPhrasesButton.Location = new Point(43, 166);
            showPhrasesButton.Name = "showPhrasesButton";
            showPhrasesButton.Size = new Size(21, 21);
            showPhrasesButton.TabIndex = 21;
            showPhrasesButton.UseVisualStyleBackColor = true;
            showPhrasesButton.Click += showButton_Click;
            // showTwoFAButton
            showTwoFAButton.Image = Resources.Pass_13;
            showTwoFAButton.Location = new Point(43, 139);
            showTwoFAButton.Name = "showTwoFAButton";
            showTwoFAButton.Size = new Size(21, 21);
            showTwoFAButton.TabIndex = 18;
            showTwoFAButton.UseVisualStyleBackColor = true;
            showTwoFAButton.Click += showButton_Click;
            // showPasswordButton
            showPasswordButton.Image = Resources.Pass_13;
            showPasswordButton.Location = new Point(43, 58);
            showPasswordButton.Name = "showPasswordButton";
            showPasswordButton.Size = new Size(21, 21);
            showPasswordButton.TabIndex = 9;
            showPasswordButton.UseVisualStyleBackColor = true;
            showPasswordButton.Click += showButton_Click;
            // phrasesTextBox
            phrasesTextBox.AcceptsReturn = true;
            phrasesTextBox.Location = new Point(70, 166);
            phrasesTextBox.Multiline = true;
            phrasesTextBox.Name = "phrasesTextBox";
            phrasesTextBox.PasswordChar = '*';
            phrasesTextBox.RightToLeft = RightToLeft.No;
            phrasesTextBox.Size = new Size(435, 50);
            phrasesTextBox.TabIndex = 20;
            // phrasesLabel
            phrasesLabel.AutoSize = true;
            phrasesLabel.Location = new Point(511, 169);
            phrasesLabel.Name = "phrasesLabel";
            phrasesLabel.Size = new Size(74, 13);
            phrasesLabel.TabIndex = 19;
            phrasesLabel.Text = "عبارات بازیابی";
            // mobileLabel
            mobileLabel.AutoSize = true;
            mobileLabel.Location = new Point(226, 88);
            mobileLabel.Name = "mobileLabel";
            mobileLabel.Size = new Size(39, 13);
            mobileLabel.TabIndex = 12;
            mobileLabel.Text = "موبایل";
            // mobileTextBox
            mobileTextBox.Location = new Point(70, 85);
            mobileTextBox.MaxLength = 255;
            mobileTextBox.Name = "mobileTextBox";
            mobileTextBox.RightToLeft = RightToLeft.No;
            mobileTextBox.Size = new Size(150, 21);
            mobileTextBox.TabIndex = 13;
            // emailLabel
            emailLabel.AutoSize = true;
            emailLabel.Location = new Point(511, 88);
            emailLabel.Name = "emailLabel";
            emailLabel.Size = new Size(36, 13);
            emailLabel.TabIndex = 10;
            emailLabel.Text = "ایمیل";
            // emailTextBox
            emailTextBox.Location = new Point(355, 85);
            emailTextBox.MaxLength = 255;
            emailTextBox.Name = "emailTextBox";
            emailTextBox.RightToLeft = RightToLeft.No;
            emailTextBox.Size = new Size(150, 21);
            emailTextBox.TabIndex = 11;
            // twoFATextBox
            twoFATextBox.Location = new Point(70, 139);
            twoFATextBox.MaxLength = 255;
            twoFATextBox.Name = "twoFATextBox";
            twoFATextBox.PasswordChar = '*';
            twoFATextBox.RightToLeft = RightToLeft.No;
            twoFATextBox.Size = new Size(435, 21);
            twoFATextBox.TabIndex = 17;
            // twoFALabel
            twoFALabel.Location = new Point(511, 135);
            twoFALabel.Name = "twoFALabel";
            twoFALabel.Size = new Size(82, 30);
            twoFALabel.TabIndex = 16;
            twoFALabel.Text = "کد 2FA";
            twoFALabel.TextAlign = ContentAlignment.MiddleRight;
            // passwordTextBox
            passwordTextBox.Location = new Point(70, 58);
            passwordTextBox.MaxLength = 255;
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.RightToLeft = RightToLeft.No;
            passwordTextBox.Size = new Size(150, 21);
            passwordTextBox.TabIndex = 8;
            // passwordLabel
            passwordLabel.AutoSize = true;
            passwordLabel.Location = new Point(225, 61);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new Size(56, 13);
            passwordLabel.TabIndex = 7;
            passwordLabel.Text = "رمز عبور";
            // descTextBox
            descTextBox.AcceptsReturn = true;
            descTextBox.Location = new Point(70, 222);
            descTextBox.Multiline = true;
            descTextBox.Name = "descTextBox";
            descTextBox.Size = new Size(435, 59);
            descTextBox.TabIndex = 23;
            // descLabel
            descLabel.AutoSize = true;
            descLabel.Location = new Point(511, 225);
            descLabel.Name = "descLabel";
            descLabel.Size = new Size(51, 13);
            descLabel.TabIndex = 22;
            descLabel.Text = "توضیحات";
            // nameLabel
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(510, 34);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new Size(37, 13);
            nameLabel.TabIndex = 0;
            nameLabel.Text = "نام";
            // addGroupButton
            addGroupButton.Image = Resources.Add_13;
            addGroupButton.Location = new Point(43, 31);
            addGroupButton.Name = "addGroupButton";
            addGroupButton.Size = new Size(21, 21);
            addGroupButton.TabIndex = 4;
            addGroupButton.UseVisualStyleBackColor = true;
            addGroupButton.Click += addGroupButton_Click;
            // groupLabel
            groupLabel.AutoSize = true;
            groupLabel.Location = new Point(225, 34);
            groupLabel.Name = "groupLabel";
            groupLabel.Size = new Size(31, 13);
            groupLabel.TabIndex = 2;
            groupLabel.Text = "گروه";
            // usernameLabel
            usernameLabel.AutoSize = true;
            usernameLabel.Location = new Point(510, 61);
            usernameLabel.Name = "usernameLabel";
            usernameLabel.Size = new Size(57, 13);
            usernameLabel.TabIndex = 5;
            usernameLabel.Text = "نام کاربری";
            // walletTabPage
            walletTabPage.Controls.Add(walletGroupBox);
            walletTabPage.Location = new Point(4, 22);
            walletTabPage.Margin = new Padding(2);
            walletTabPage.Name = "walletTabPage";
            walletTabPage.Padding = new Padding(2);
            walletTabPage.Size = new Size(636, 295);
            walletTabPage.TabIndex = 1;
            walletTabPage.Text = "کیف پول";
            walletTabPage.UseVisualStyleBackColor = true;
            // walletGroupBox
            walletGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            walletGroupBox.Controls.Add(btcLabel);
            walletGroupBox.Controls.Add(daiTextBox);
            walletGroupBox.Controls.Add(daiLabel);
            walletGroupBox.Controls.Add(usdcTextBox);
            walletGroupBox.Controls.Add(usdcLabel);
            walletGroupBox.Controls.Add(tronTextBox);
            walletGroupBox.Controls.Add(tronLabel);
            walletGroupBox.Controls.Add(ethTextBox);
            walletGroupBox.Controls.Add(ethLabel);
            walletGroupBox.Controls.Add(bnbTextBox);
            walletGroupBox.Controls.Add(bnbLabel);
            walletGroupBox.Controls.Add(btcTextBox);
            walletGroupBox.Controls.Add(usdtTextBox);
            walletGroupBox.Controls.Add(usdtLabel);
            walletGroupBox.Location = new Point(8, 5);
            walletGroupBox.Margin = new Padding(2);
            walletGroupBox.Name = "walletGroupBox";
            walletGroupBox.Padding = new Padding(2);
            walletGroupBox.Size = new Size(621, 286);
            walletGroupBox.TabIndex = 0;
            walletGroupBox.TabStop = false;
            // btcLabel
            btcLabel.AutoSize = true;
            btcLabel.Location = new Point(511, 61);
            btcLabel.Name = "btcLabel";
            btcLabel.Size = new Size(58, 13);
            btcLabel.TabIndex = 2;
            btcLabel.Text = "BTC";
            // daiTextBox
            daiTextBox.Location = new Point(70, 193);
            daiTextBox.MaxLength = 255;
            daiTextBox.Name = "daiTextBox";
            daiTextBox.RightToLeft = RightToLeft.No;
            daiTextBox.Size = new Size(435, 21);
            daiTextBox.TabIndex = 13;
            // daiLabel
            daiLabel.AutoSize = true;
            daiLabel.Location = new Point(511, 196);
            daiLabel.Name = "daiLabel";
            daiLabel.Size = new Size(54, 13);
            daiLabel.TabIndex = 12;
            daiLabel.Text = "DAI";
            // usdcTextBox
            usdcTextBox.Location = new Point(70, 166);
            usdcTextBox.MaxLength = 255;
            usdcTextBox.Name = "usdcTextBox";
            usdcTextBox.RightToLeft = RightToLeft.No;
            usdcTextBox.Size = new Size(435, 21);
            usdcTextBox.TabIndex = 11;
            // usdcLabel
            usdcLabel.AutoSize = true;
            usdcLabel.Location = new Point(511, 169);
            usdcLabel.Name = "usdcLabel";
            usdcLabel.Size = new Size(66, 13);
            usdcLabel.TabIndex = 10;
            usdcLabel.Text = "USDC";
            // tronTextBox
            tronTextBox.Location = new Point(70, 139);
            tronTextBox.MaxLength = 255;
            tronTextBox.Name = "tronTextBox";
            tronTextBox.RightToLeft = RightToLeft.No;
            tronTextBox.Size = new Size(435, 21);
            tronTextBox.TabIndex = 9;
            // tronLabel
            tronLabel.AutoSize = true;
            tronLabel.Location = new Point(511, 142);
            tronLabel.Name = "tronLabel";
            tronLabel.Size = new Size(61, 13);
            tronLabel.TabIndex = 8;
            tronLabel.Text = "TRON";
            // ethTextBox
            ethTextBox.Location = new Point(70, 112);
            ethTextBox.MaxLength = 255;
            ethTextBox.Name = "ethTextBox";
            ethTextBox.RightToLeft = RightToLeft.No;
            ethTextBox.Size = new Size(435, 21);
            ethTextBox.TabIndex = 7;
            // ethLabel
            ethLabel.AutoSize = true;
            ethLabel.Location = new Point(511, 115);
            ethLabel.Name = "ethLabel";
            ethLabel.Size = new Size(58, 13);
            ethLabel.TabIndex = 6;
            ethLabel.Text = "ETH";
            // bnbTextBox
            bnbTextBox.Location = new Point(70, 85);
            bnbTextBox.MaxLength = 255;
            bnbTextBox.Name = "bnbTextBox";
            bnbTextBox.RightToLeft = RightToLeft.No;
            bnbTextBox.Size = new Size(435, 21);
            bnbTextBox.TabIndex = 5;
            // bnbLabel
            bnbLabel.AutoSize = true;
            bnbLabel.Location = new Point(511, 88);
            bnbLabel.Name = "bnbLabel";
            bnbLabel.Size = new Size(58, 13);
            bnbLabel.TabIndex = 4;
            bnbLabel.Text = "BNB";
            // btcTextBox
            btcTextBox.Location = new Point(70, 58);
            btcTextBox.MaxLength = 255;
            btcTextBox.Name = "btcTextBox";
            btcTextBox.RightToLeft = RightToLeft.No;
            btcTextBox.Size = new Size(435, 21);
            btcTextBox.TabIndex = 3;
            // usdtLabel
            usdtLabel.AutoSize = true;
            usdtLabel.Location = new Point(511, 34);
            usdtLabel.Name = "usdtLabel";
            usdtLabel.Size = new Size(65, 13);
            usdtLabel.TabIndex = 0;
            usdtLabel.Text = "USDT";
            // CryptoAddForm
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(644, 361);
            Controls.Add(tabControl);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon) resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(660, 400);
            Name = "CryptoAddForm";
            Text = "رمز ارز";
            Load += CryptoAddForm_Load;
            tabControl.ResumeLayout(false);
            basicTabPage.ResumeLayout(false);
            basicGroupBox.ResumeLayout(false);
            basicGroupBox.PerformLayout();
            walletTabPage.ResumeLayout(false);
            walletGroupBox.ResumeLayout(false);
            walletGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
