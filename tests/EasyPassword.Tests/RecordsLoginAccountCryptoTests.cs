/*
 * Drives site logins, bank accounts and crypto records through their real windows, using three
 * Kind descriptors so one routine (Job) and the cross-kind facts can loop over them. Modal windows
 * are answered by Run, which passes an answer callback to a Dialogs object while a job clicks a
 * button. Later puts the work on a window into that window's own message loop and stores the first
 * exception in the static failure field, which Run rethrows once the job returns. Import writes a
 * temporary xlsx with EPPlus from the importer's sample captions and feeds it to the wizard's own
 * ExcelData. Private controls, fields and OnKeyDown are reached by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyPassword.Framework;
using EasyPassword.Management;
using OfficeOpenXml;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Xunit;
using ExcelRow = ValdaLor.Forms.ExcelRow;

namespace EasyPassword.Tests
{
    /// <summary>
    /// Site logins, bank accounts and crypto records, each through its list window and add window
    /// as the main window opens them, and the rules those rest on.
    /// </summary>
    public class RecordsLoginAccountCryptoTests
    {
        /// <summary>
        /// What differs between the three kinds: their windows' control names, the fields their
        /// add windows require, and where their name and first secret are stored.
        /// </summary>
        class Kind
        {
            /// <summary>
            /// The group kind id: new groups of this kind get it as their InfoType, and imported
            /// groups are checked against it in the infotypeid column.
            /// </summary>
            public int Type;
            public Func<ListForm> List;
            public Func<int, Form> Add;
            /// <summary>
            /// Opens the kind's Excel import window; it is passed to Run as the job, so the wizard
            /// is answered like any modal window.
            /// </summary>
            public Action ImportExcel;
            /// <summary>
            /// Primary-key column name, used with max() to reopen the record just saved.
            /// </summary>
            public string IdColumn;
            /// <summary>
            /// Names of private fields on the windows, reached through TestDb.Field and
            /// TestDb.Click; Models names the list window's field that holds the loaded records.
            /// </summary>
            public string AddButton, EditButton, DeleteButton, GroupFilter, Models;
            public string NameBox, GroupBox, SecretBox;
            /// <summary>
            /// Does nothing by default, because the login add window needs only a name and a group.
            /// </summary>
            public Action<Form> FillRequired = f => { };
            public string Table, NameColumn, SecretColumn;
            public Func<int, string> ReadSecret;
            /// <summary>
            /// Zero-based sheet columns for the import's name and group; Crypto swaps them, with
            /// the group first and the name second.
            /// </summary>
            public int NameField, GroupField;
            /// <summary>
            /// Only Crypto sets this, which turns on the Job checks for column text, the masked
            /// password and search.
            /// </summary>
            public bool ColumnsShown;
        }

        static readonly Kind Login = new Kind
        {
            Type = 1, List = () => new LoginListForm(), Add = id => new LoginAddForm(id), ImportExcel = EasyPassword.Login.ImportExcel, IdColumn = "ID", Models = "pList",
            AddButton = "addButton", EditButton = "modifyButton", DeleteButton = "deleteButton", GroupFilter = "groupsCmbox",
            NameBox = "nameTextBox", GroupBox = "groupComboBox", SecretBox = "passwordTextBox",
            Table = "DBLOGIN", NameColumn = "NAME", SecretColumn = "PASSWORD", ReadSecret = id => EasyPassword.Login.Get(id).Password,
            NameField = 0, GroupField = 1,
        };

        /// <summary>
        /// The account window also requires an owner and a date in VDate. Its control names differ
        /// from the other two kinds, and its validator is looked up under another name in Error.
        /// </summary>
        static readonly Kind Account = new Kind
        {
            Type = 2, List = () => new AccountListForm(), Add = id => new AccountAddForm(id), ImportExcel = EasyPassword.Account.ImportExcel, IdColumn = "id", Models = "_listAccount",
            AddButton = "btn_Add", EditButton = "btn_Edit", DeleteButton = "btn_Delete", GroupFilter = "groupCombox",
            NameBox = "EName", GroupBox = "Groups", SecretBox = "CardPass1",
            FillRequired = f => { TestDb.Set(f, "Owner", "مالک"); TestDb.Field<ValdaLor.EasyDateTime>(f, "VDate").Value = new DateTime(2030, 1, 1); },
            Table = "account", NameColumn = "name", SecretColumn = "card_pass1", ReadSecret = id => EasyPassword.Account.Get(id).CardPass1,
            NameField = 0, GroupField = 1,
        };

        /// <summary>
        /// Crypto needs a user name and a usdt value filled in. Its sheet columns are the reverse
        /// of the others' (NameField 1, GroupField 0).
        /// </summary>
        static readonly Kind Crypto = new Kind
        {
            Type = 4, List = () => new CryptoListForm(), Add = id => new CryptoAddForm(id), ImportExcel = EasyPassword.Crypto.ImportExcel, IdColumn = "i_id", Models = "_dataSource",
            AddButton = "btnAdd", EditButton = "btnEdit", DeleteButton = "btnDelete", GroupFilter = "comGroup",
            NameBox = "nameTextBox", GroupBox = "groupComboBox", SecretBox = "passwordTextBox",
            FillRequired = f => { TestDb.Set(f, "usernameTextBox", "user"); TestDb.Set(f, "usdtTextBox", "0"); },
            Table = "item", NameColumn = "i_name", SecretColumn = "i_password", ReadSecret = id => EasyPassword.Crypto.Get(id).Password,
            NameField = 1, GroupField = 0, ColumnsShown = true,
        };

        [Fact]
        public void SiteLoginsAreAddedListedModifiedDeletedAndImported()
        {
            Job(Login);
        }

        [Fact]
        public void BankAccountsAreAddedListedModifiedDeletedAndImported()
        {
            Job(Account);
        }

        [Fact]
        public void CryptoRecordsAreAddedListedSearchedModifiedDeletedAndImported()
        {
            Job(Crypto);
        }

        [Fact]
        public void AddWindowsRefuseADuplicateNameAndNoGroupButKeepARecordsOwnName()
        {
            // Each kind gets a fresh database, so the row counts below only see the records made
            // in this pass.
            foreach (Kind k in new[] { Login, Account, Crypto })
            {
                TestDb.Fresh();
                Utils.InitValues();
                Group.Insert(new Group(0, "گروه") { TypeInfo = new InfoType(k.Type, "") });
                // A group of another kind (type 6): the add window's group list must not offer it,
                // so exactly one entry is expected.
                Group.Insert(new Group(0, "دیگر") { TypeInfo = new InfoType(6, "") });
                Form add = k.Add(0);
                add.Show();
                Assert.Equal(1, TestDb.Field<ComboBox>(add, k.GroupBox).Items.Count);
                TestDb.Field<ComboBox>(add, k.GroupBox).SelectedIndex = 0;
                TestDb.Set(add, k.NameBox, "الف");
                k.FillRequired(add);
                TestDb.Click(add, "okButton");
                Assert.Equal(1, TestDb.Scalar("select count(*) from " + k.Table));

                // Second add: the name matches the stored one only once its spaces are trimmed,
                // and no group is picked. The window must show errors on both fields and must not
                // close with OK.
                add = k.Add(0);
                add.Show();
                TestDb.Set(add, k.NameBox, " الف ");
                k.FillRequired(add);
                TestDb.Click(add, "okButton");
                Assert.False(string.IsNullOrEmpty(Error(add, k.NameBox)));
                Assert.False(string.IsNullOrEmpty(Error(add, k.GroupBox)));
                Assert.NotEqual(DialogResult.OK, add.DialogResult);
                add.Close();

                // Reopens the saved record by its highest id and presses OK without changes. It
                // must be accepted and the count must stay at 1, so the duplicate check skips the
                // record's own name.
                add = k.Add((int)TestDb.Scalar("select max(" + k.IdColumn + ") from " + k.Table));
                add.Show();
                TestDb.Click(add, "okButton");
                Assert.Equal(DialogResult.OK, add.DialogResult);
                Assert.Equal(1, TestDb.Scalar("select count(*) from " + k.Table));
            }
        }

        [Fact]
        public void ARefusedEntryShowsItsFieldWithAMarkLeftOfIt()
        {
            TestDb.Fresh();
            Utils.InitValues();
            TestDb.AddGroup(4, "کیف");
            // Name, user name and group are filled but a field FillRequired would set is left out.
            // The refusal must switch to the wallet tab, and no item row is written.
            var crypto = new CryptoAddForm(0);
            crypto.Show();
            TestDb.Set(crypto, "nameTextBox", "n");
            TestDb.Set(crypto, "usernameTextBox", "u");
            TestDb.Field<ComboBox>(crypto, "groupComboBox").SelectedIndex = 0;
            TestDb.Click(crypto, "okButton");
            Assert.Same(TestDb.Field<TabPage>(crypto, "walletTabPage"), TestDb.Field<TabControl>(crypto, "tabControl").SelectedTab);
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("select count(*) from item")));
            crypto.Close();

            // A group window with an empty name: the visible ErrorWindow mark next to the name box
            // must lie fully to its left and overlap it vertically.
            var group = new GroupAddForm(0, 1);
            group.Show();
            TestDb.Click(group, "okButton");
            var name = TestDb.Field<TextBox>(group, "nameTextBox");
            Control mark = name.Parent.Controls.Cast<Control>().Single(c => c.GetType().Name == "ErrorWindow" && c.Visible);
            Assert.True(mark.Right <= name.Left && mark.Bottom > name.Top && mark.Top < name.Bottom, mark.Bounds + " " + name.Bounds);
            group.Close();
        }

        [Fact]
        public void SecretsAreStoredEncryptedAndReadBackAsEntered()
        {
            // No Utils.InitValues here, because only the entity classes are used and no window is
            // opened.
            TestDb.Fresh();
            var group = new Group(1, "گروه");
            int login = EasyPassword.Login.Insert(new EasyPassword.Login(0, "ورود") { GroupInfo = group, Password = "رمز ۱" });
            int account = EasyPassword.Account.Insert(new EasyPassword.Account(0, "حساب")
            {
                GroupInfo = group, CardPass1 = "c1", CardPass2 = "c2", CardCvv2 = "cvv", SitePass = "sp", MobilePass = "mp", MobileCode = "mc"
            });
            int crypto = EasyPassword.Crypto.Insert(new EasyPassword.Crypto(0, "کیف") { GroupInfo = group, Password = "pw", TwoFA = "2fa", Phrases = "a b c" });

            EasyPassword.Login l = EasyPassword.Login.Get(login);
            EasyPassword.Account a = EasyPassword.Account.Get(account);
            EasyPassword.Crypto c = EasyPassword.Crypto.Get(crypto);
            // Every secret field of the three kinds reads back exactly as entered, including the
            // Persian digit and spaces.
            Assert.Equal(new[] { "رمز ۱", "c1", "c2", "cvv", "sp", "mp", "mc", "pw", "2fa", "a b c" },
                new[] { l.Password, a.CardPass1, a.CardPass2, a.CardCvv2, a.SitePass, a.MobilePass, a.MobileCode, c.Password, c.TwoFA, c.Phrases });
            // The plaintext must appear in none of the stored columns, so each count is 0.
            Assert.Equal(0, TestDb.Scalar("select count(*) from DBLOGIN where PASSWORD = 'رمز ۱'"));
            Assert.Equal(0, TestDb.Scalar("select count(*) from account where card_pass1 = 'c1' or card_pass2 = 'c2' or card_cvv2 = 'cvv' or site_pass = 'sp' or mobile_pass = 'mp' or mobile_key = 'mc'"));
            Assert.Equal(0, TestDb.Scalar("select count(*) from item where i_password = 'pw' or i_twofa = '2fa' or i_phrases = 'a b c'"));
        }

        [Fact]
        public void ImportLeavesOutARowOfAnotherKindsGroupOrWithoutAName()
        {
            foreach (Kind k in new[] { Login, Account, Crypto })
            {
                TestDb.Fresh();
                Group.Insert(new Group(0, "دیگر") { TypeInfo = new InfoType(6, "") });
                List<ExcelRow> rows = null;
                // The first row names the type-6 group, the second has an empty name, and the
                // third names a new group. The rows are captured through the closure, so the
                // results can be checked after Run returns.
                Run(f => Later(f, () => rows = Import(f, k, new[] { "الف", "دیگر" }, new[] { "", "تازه" }, new[] { "ب", "تازه" })), k.ImportExcel);
                // Only the third row is inserted; the other two end as Fail.
                Assert.Equal(new[] { AddDBResult.Fail, AddDBResult.Fail, AddDBResult.Insert }, rows.Select(r => r.AddResult).ToArray());
                // group_concat over the whole table gives just "ب", so neither refused row was
                // written.
                Assert.Equal("ب", TestDb.Scalar("select group_concat(" + k.NameColumn + ") from " + k.Table));
                // The group made by the import is given this kind's type.
                Assert.Equal(k.Type, TestDb.Scalar("select infotypeid from Groups where name='تازه'"));
            }
        }

        /// <summary>
        /// One kind as a new user tries it: two records (one into a group made from the add
        /// window), search, modify, delete after the confirmation, an empty name refused, and an
        /// Excel file of two rows imported.
        /// </summary>
        static void Job(Kind k)
        {
            TestDb.Fresh();
            Utils.InitValues();
            // Groups share one table, so this pre-existing group and the one made from the add
            // window must both be of this kind to show up.
            Group.Insert(new Group(0, "قدیمی") { TypeInfo = new InfoType(k.Type, "") });
            ListForm list = k.List();
            list.Show();
            var listView = TestDb.Field<ObjectListView>(list, "listView1");

            // The first record gets a group through the add-group button, which Add answers by
            // inserting "تازه". The second picks the group combo's first entry.
            Add(list, k, "الف", "رمز-۱", f => TestDb.Click(f, "addGroupButton"));
            Add(list, k, "ب", "رمز-۲", f => TestDb.Field<ComboBox>(f, k.GroupBox).SelectedIndex = 0);
            // The expected list order and group names show that the second record's first combo
            // entry was "قدیمی".
            Assert.Equal(new[] { "الف|تازه", "ب|قدیمی" }, Models(list, k).Select(m => m.Name + "|" + GroupOf(m)));
            Assert.Equal(2, listView.VirtualListSize);
            var groupFilter = TestDb.Field<ToolStripComboBox>(list, k.GroupFilter);
            // With the filter's first entry chosen, F5 reloads only the record in "قدیمی". Index
            // -1 then clears the filter and F5 reloads everything.
            groupFilter.SelectedIndex = 0;
            Key(list, Keys.F5);
            Assert.Equal(new[] { "ب" }, Models(list, k).Select(m => m.Name));
            groupFilter.SelectedIndex = -1;
            Key(list, Keys.F5);
            // Row 1 is "ب", going by the order asserted above.
            int id = Models(list, k)[1].ID;
            // The stored column differs from the entered secret, but ReadSecret returns it
            // decoded.
            Assert.NotEqual("رمز-۲", TestDb.Scalar("select " + k.SecretColumn + " from " + k.Table + " where " + k.NameColumn + "='ب'"));
            Assert.Equal("رمز-۲", k.ReadSecret(id));
            if (k.ColumnsShown)
            {
                // olvColumn2 shows the group name. olvColumn5 shows eight asterisks until
                // statusLink is clicked, and then shows the real password.
                Assert.Equal("تازه", TestDb.Field<OLVColumn>(list, "olvColumn2").GetStringValue(Models(list, k)[0]));
                var password = TestDb.Field<OLVColumn>(list, "olvColumn5");
                string shown = password.GetStringValue(Models(list, k)[0]);
                TestDb.Click(list, "statusLink");
                Assert.Equal(new[] { "********", "رمز-۱" }, new[] { shown, password.GetStringValue(Models(list, k)[0]) });
                // The text "قدیم" is only part of a group name, yet it leaves one row, so search
                // also matches group names.
                TestDb.Field<ToolStripTextBox>(list, "txtSearch").Text = "قدیم";
                Assert.Equal(1, listView.VirtualListSize);
                TestDb.Field<ToolStripTextBox>(list, "txtSearch").Text = "";
            }

            listView.SelectedIndices.Add(1);
            // The edit window renames row 1. Afterwards its secret must still read back as
            // entered.
            Run(f => Later(f, () => { TestDb.Set(f, k.NameBox, "ب۲"); TestDb.Click(f, "okButton"); }), () => TestDb.Click(list, k.EditButton));
            Assert.Equal("ب۲", Models(list, k)[1].Name);
            Assert.Equal("رمز-۲", k.ReadSecret(id));

            listView.SelectedIndices.Add(0);
            // Yes answers the delete confirmation; only "ب۲" remains.
            Run(f => DialogResult.Yes, () => TestDb.Click(list, k.DeleteButton));
            Assert.Equal(new[] { "ب۲" }, Models(list, k).Select(m => m.Name));

            string error = null;
            // OK on an empty add window: the name error is read before the window is cancelled,
            // and the table still holds one row.
            Run(f => Later(f, () =>
            {
                TestDb.Click(f, "okButton");
                error = Error(f, k.NameBox);
            }), () => TestDb.Click(list, k.AddButton));
            Assert.False(string.IsNullOrEmpty(error));
            Assert.Equal(1, TestDb.Scalar("select count(*) from " + k.Table));

            // Ctrl+X opens the import window; exactly one modal window is seen. Both rows land in
            // a new group of this kind.
            Assert.Single(Run(f => Later(f, () => Import(f, k, new[] { "ج", "اکسل" }, new[] { "د", "اکسل" })), () => Key(list, Keys.Control | Keys.X)));
            Assert.Equal(new[] { "ب۲", "ج", "د" }, Models(list, k).Select(m => m.Name));
            Assert.Equal(k.Type, TestDb.Scalar("select infotypeid from Groups where name='اکسل'"));
            list.Close();
        }

        /// <summary>
        /// Adds a record through the list's add button; chooseGroup picks its group in the add
        /// window. The group window the add-group button opens is answered as it saves a group.
        /// </summary>
        static void Add(ListForm list, Kind k, string name, string secret, Action<Form> chooseGroup)
        {
            // The group window is answered without its own UI: the group is inserted directly and
            // OK is returned, so the add window reloads it.
            Run(f =>
            {
                if (f is GroupAddForm)
                {
                    Group.Insert(new Group(0, "تازه") { TypeInfo = new InfoType(k.Type, "") });
                    return DialogResult.OK;
                }
                // Every other window is the add window; it is filled and confirmed later, inside
                // its own message loop.
                return Later(f, () =>
                {
                    chooseGroup(f);
                    TestDb.Set(f, k.NameBox, name);
                    TestDb.Set(f, k.SecretBox, secret);
                    k.FillRequired(f);
                    TestDb.Click(f, "okButton");
                });
            }, () => TestDb.Click(list, k.AddButton));
        }

        /// <summary>
        /// Answers the Excel import window: a file holding the sample's captions and the given
        /// (name, group) rows, read and stored through the importer's own ExcelData.
        /// </summary>
        static List<ExcelRow> Import(Form wizard, Kind k, params string[][] rows)
        {
            // The wizard's private ExcelData does the reading and storing, so the import's own
            // column rules apply.
            var data = TestDb.Field<ExcelData>(wizard, "data");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("1");
                // Row 1 gets the first row of the sample's captions, so the reader maps the
                // columns as it would for its own template.
                for (int c = 0; c < data.Sample.GetLength(1); c++)
                    sheet.Cells[1, c + 1].Value = data.Sample[0, c];
                for (int r = 0; r < rows.Length; r++)
                {
                    // Data starts on sheet row 2 (r + 2), one-based, at the kind's name and group
                    // columns.
                    sheet.Cells[r + 2, k.NameField + 1].Value = rows[r][0];
                    sheet.Cells[r + 2, k.GroupField + 1].Value = rows[r][1];
                    sheet.Cells[r + 2, 3].Value = "مالک"; // the account's owner, required; a user name for the others
                }
                package.Save();
            }
            List<ExcelRow> read = data.ReadRows(path);
            // The rows are returned after ImportAction, so callers can read each row's AddResult.
            data.ImportAction(read, false);
            return read;
        }

        /// <summary>
        /// The first exception raised inside a window Later acts on; Run resets it before each job
        /// and throws it afterwards.
        /// </summary>
        static Exception failure;

        /// <summary>
        /// Runs job while answer answers the modal windows it opens; a failure inside a window
        /// fails the test.
        /// </summary>
        static List<Form> Run(Func<Form, DialogResult> answer, Action job)
        {
            // It is cleared so an old failure cannot fail this run.
            failure = null;
            using (var dialogs = new Dialogs(answer))
            {
                job();
                if (failure != null)
                    throw new Exception("in a window", failure);
                // Every window the answer saw, in order; callers count them or check their types.
                return dialogs.Seen;
            }
        }

        /// <summary>
        /// Acts on a modal window from its own message loop rather than inside the answering
        /// timer, so windows it opens in turn are answered too. A window the act leaves open (or
        /// fails in) is closed with Cancel.
        /// </summary>
        static DialogResult Later(Form f, Action act)
        {
            // BeginInvoke queues the act for after the answer returns. Because DialogResult.None
            // is returned, the window stays open and runs the act in its modal loop, where nested
            // windows can still be answered.
            f.BeginInvoke((Action)(() =>
            {
                try
                {
                    act();
                }
                catch (Exception e)
                {
                    // The first exception is kept; later ones are dropped.
                    failure = failure ?? e;
                }
                // If the act leaves the window open (for example after a refused OK), it is
                // cancelled so the job's click can return.
                if (f.Visible)
                    f.DialogResult = DialogResult.Cancel;
            }));
            return DialogResult.None;
        }

        /// <summary>
        /// The window receives a key press.
        /// </summary>
        static void Key(Form f, Keys keys)
        {
            // Calls the protected OnKeyDown directly, so the form's key handlers run without
            // needing focus.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new KeyEventArgs(keys) });
        }

        static string Error(Form f, string control)
        {
            // The account add window keeps its validator under another field name than the other
            // windows.
            var validator = TestDb.Field<ValidatorExtender>(f, f is AccountAddForm ? "VEasyPasswordExtender" : "validator");
            return TestDb.Field<ErrorProvider>(validator, "errorProvider").GetError(TestDb.Field<Control>(f, control));
        }

        static List<IEntity> Models(ListForm list, Kind k)
        {
            // The list window's model field, cast to IEntity so Name and ID can be read for every
            // kind.
            return TestDb.Field<IList>(list, k.Models).Cast<IEntity>().ToList();
        }

        /// <summary>
        /// The name of the record's group, by the group id the record holds.
        /// </summary>
        static string GroupOf(IEntity record)
        {
            // GroupInfo is read by reflection because IEntity does not expose it. The name comes
            // from Group.Get by id, not from the record's own Group object.
            return Group.Get(((Group)record.GetType().GetProperty("GroupInfo").GetValue(record)).ID).Name;
        }
    }
}
