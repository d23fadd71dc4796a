/*
 * Drives secure texts, other info, personal records and the cross-kind panel through their list
 * and add windows, as a user would. Open gives each test a fresh database and a shown list window.
 * Modal windows are answered by functions passed to Dialogs: Answer inserts groups for group
 * windows, fills add windows later through BeginInvoke and answers questions with Yes, while
 * Import fills the Excel wizard. Exceptions raised inside windows are parked in the static failure
 * field and rethrown by Click once the clicked action returns. Results are read back from the
 * list's rows and directly from the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyPassword.Framework;
using EasyPassword.Management;
using ExcelPackage = OfficeOpenXml.ExcelPackage;
using ExcelWorksheet = OfficeOpenXml.ExcelWorksheet;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Xunit;

namespace EasyPassword.Tests
{
    /// <summary>
    /// Secure texts, personal records, other info and the site panel, as the main window's View
    /// menu opens them.
    /// </summary>
    public class RecordsTextPersonalOtherPanelTests
    {
        static T Open<T>() where T : ListForm, new()
        {
            // The database is reset before the window is built, so the window loads an empty list;
            // DoEvents lets its load handlers run.
            TestDb.Fresh();
            Utils.InitValues();
            var list = new T();
            list.Show();
            Application.DoEvents();
            return list;
        }

        static ObjectListView Rows(ListForm list)
        {
            return TestDb.Field<ObjectListView>(list, "listView1");
        }

        /// <summary>
        /// The text each row shows in the given column, in list order.
        /// </summary>
        static List<string> Column(ListForm list, int column)
        {
            ObjectListView rows = Rows(list);
            var texts = new List<string>();
            // The list is virtual, so rows are read by index up to VirtualListSize rather than by
            // enumerating Items.
            for (int i = 0; i < rows.VirtualListSize; i++)
                texts.Add(rows.Items[i].SubItems[column].Text);
            return texts;
        }

        static void Select(ListForm list, int row)
        {
            ObjectListView rows = Rows(list);
            // Clearing first leaves exactly one selected row for the edit and delete buttons.
            rows.SelectedIndices.Clear();
            rows.SelectedIndices.Add(row);
            Application.DoEvents();
        }

        static void Search(ListForm list, string text)
        {
            TestDb.Field<ToolStripTextBox>(list, "txtSearch").Text = text;
        }

        /// <summary>
        /// Answers the add window of each kind with fill, the group window (whose own fields belong
        /// to the group issue) by adding a group of that kind, and every question with Yes.
        /// </summary>
        static Func<Form, DialogResult> Answer<TAdd>(int type, Action<TAdd> fill) where TAdd : Form
        {
            // Group windows come first, because an add window's add-group button opens one while
            // the add window is still open.
            return f =>
            {
                if (f is GroupAddForm)
                {
                    Group.Insert(new Group(0, "گروه تازه") { TypeInfo = new InfoType(type, "") });
                    return DialogResult.OK;
                }
                if (f is TAdd)
                {
                    // Filled after this answer returns, so the group window it may open is answered
                    // too; a window its OK leaves open is cancelled.
                    f.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            fill((TAdd)f);
                        }
                        catch (Exception e)
                        {
                            // Unlike the login test's helper, this keeps the latest exception, not
                            // the first.
                            failure = e;
                        }
                        // Checks DialogResult rather than visibility: an add window whose OK was
                        // refused is still None and gets cancelled.
                        if (f.DialogResult == DialogResult.None)
                            f.DialogResult = DialogResult.Cancel;
                    }));
                    return DialogResult.None;
                }
                // Any other window, such as a delete confirmation, is answered Yes.
                return DialogResult.Yes;
            };
        }

        /// <summary>
        /// What went wrong in a window answered by Answer, thrown again once its click returns.
        /// </summary>
        static Exception failure;

        static void Click(object owner, string button)
        {
            TestDb.Click(owner, button);
            Application.DoEvents();
            // The failure is cleared before it is rethrown, so the next Click starts clean.
            Exception e = failure;
            failure = null;
            if (e != null)
                throw new Exception(e.Message, e);
        }

        static void Pick(ComboBox combo, string name)
        {
            // FindIndex gives -1 when no entry matches, which leaves the combo with nothing
            // selected.
            combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(g => g.ToString() == name);
        }

        /// <summary>
        /// The error the window's validator shows beside a control.
        /// </summary>
        static string Error(Form form, string validator, Control control)
        {
            var extender = TestDb.Field<ValidatorExtender>(form, validator);
            // errorProvider is a private field of ValidatorExtender, read by reflection.
            var provider = (ErrorProvider)typeof(ValidatorExtender).GetField("errorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(extender);
            return provider.GetError(control);
        }

        static string Sheet(params string[][] rows)
        {
            // Row 1 of the sheet is the first array given, so callers pass the header row first.
            string path = Path.Combine(Path.GetTempPath(), "ep-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("1");
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        sheet.Cells[r + 1, c + 1].Value = rows[r][c];
                package.Save();
            }
            return path;
        }

        /// <summary>
        /// Answers the import wizard as the user does: the file is chosen, its columns are matched
        /// by their headers, and Import is clicked.
        /// </summary>
        static Func<Form, DialogResult> Import(string path)
        {
            return f =>
            {
                if (f is ExcelImportWizardForm)
                {
                    // FillColumns is called with the file's own headers, as choosing the file
                    // would do, and then the path is set. Click rethrows any failure from windows
                    // the import opens.
                    typeof(ExcelImportWizardForm).GetMethod("FillColumns", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { ExcelData.ReadHeaders(path) });
                    TestDb.Field<TextBox>(f, "txtFile").Text = path;
                    Click(f, "btnImport");
                }
                // OK answers the wizard and every other window alike.
                return DialogResult.OK;
            };
        }

        [Fact]
        public void SecureTextsAreAddedFoundModifiedAndDeletedThroughTheirWindows()
        {
            var list = Open<SecureTextListForm>();
            TestDb.AddGroup(3, "یادداشت");
            var texts = new[] { "بانک", "سرور" };
            for (int i = 0; i < 2; i++)
            {
                using (new Dialogs(Answer<SecureTextAddForm>(3, f =>
                {
                    // The first text gets a group from the add-group button, which Answer turns
                    // into "گروه تازه"; the second picks the group added before.
                    TestDb.Field<TextBox>(f, "nameTextBox").Text = texts[i];
                    if (i == 0)
                        Click(f, "addGroupButton");
                    else
                        Pick(TestDb.Field<ComboBox>(f, "groupComboBox"), "یادداشت");
                    TestDb.Field<TextBox>(f, "contentTextBox").Text = "رمز " + texts[i];
                    Click(f, "okButton");
                })))
                    Click(list, "btnAdd");
            }
            // Column 3 shows each text's group name, in list order.
            Assert.Equal(new[] { "گروه تازه", "یادداشت" }, Column(list, 3));
            // Stored as the class encrypts it, read back as entered.
            string stored = TestDb.Scalar("select Content from DESC_Text where Name='بانک'").ToString();
            Assert.NotEqual("رمز بانک", stored);
            // Crypto2.Decode with the key the class uses gives back the entered content.
            Assert.Equal("رمز بانک", Security2.Crypto2.Decode(stored, "<ENCRYPTION_KEY>"));

            Search(list, "سرور");
            Assert.Equal(new[] { "سرور" }, Column(list, 0));
            Search(list, "");

            Select(list, 1);
            using (new Dialogs(Answer<SecureTextAddForm>(3, f =>
            {
                // The edit window shows the stored content already decoded.
                Assert.Equal("رمز سرور", TestDb.Field<TextBox>(f, "contentTextBox").Text);
                TestDb.Field<TextBox>(f, "contentTextBox").Text = "رمز نو";
                Click(f, "okButton");
            })))
                Click(list, "btnEdit");
            Assert.Equal("رمز نو", SecureText.GetList().Single(t => t.Name == "سرور").Content);

            Select(list, 0);
            using (var dialogs = new Dialogs(f => DialogResult.Yes))
            {
                Click(list, "btnDelete");
                // Deleting asks exactly one question.
                Assert.Single(dialogs.Seen);
            }
            Assert.Equal(new[] { "سرور" }, Column(list, 0));

            // A text stays listed when the user who saved it last is deleted.
            int ali = User.Insert(new User(0, "ali") { Password = "1", FirstName = "", LastName = "", AccessList = new List<string>() });
            User.CurrentUser = new User(ali, "ali");
            SecureText.Update(SecureText.GetList().Single());
            User.CurrentUser = new User(1, "admin");
            User.Delete(ali);
            Assert.Equal("سرور", SecureText.GetList().Single().Name);
            list.Close();
        }

        [Fact]
        public void OtherInfoIsAddedFoundModifiedAndDeletedThroughItsWindows()
        {
            var list = Open<OtherListForm>();
            // Type 6 is the group kind Answer uses for the other-info window.
            TestDb.AddGroup(6, "بیمه");
            var names = new[] { "خودرو", "خانه" };
            for (int i = 0; i < 2; i++)
            {
                using (new Dialogs(Answer<OtherAddForm>(6, f =>
                {
                    TestDb.Field<TextBox>(f, "nameTextBox").Text = names[i];
                    if (i == 0)
                        Click(f, "addGroupButton");
                    else
                        Pick(TestDb.Field<ComboBox>(f, "groupComboBox"), "بیمه");
                    TestDb.Field<TextBox>(f, "info9TextBox").Text = "شماره " + i;
                    Click(f, "okButton");
                })))
                    Click(list, "tsBtnAdd");
            }
            Assert.Equal(new[] { "گروه تازه", "بیمه" }, Column(list, 1));
            // Column 10 shows info9, numbered by i.
            Assert.Equal(new[] { "شماره 0", "شماره 1" }, Column(list, 10));

            Search(list, "خانه");
            Assert.Equal(new[] { "خانه" }, Column(list, 0));
            Search(list, "");

            Select(list, 0);
            using (new Dialogs(Answer<OtherAddForm>(6, f =>
            {
                TestDb.Field<TextBox>(f, "info1TextBox").Text = "پلاک";
                Click(f, "okButton");
            })))
                Click(list, "tsBtnEdit");
            // The edit sets info1 on row 0 only; column 2 shows it there and stays empty on row 1.
            Assert.Equal(new[] { "پلاک", "" }, Column(list, 2));

            Select(list, 0);
            using (new Dialogs(f => DialogResult.Yes))
                Click(list, "tsBtnDelete");
            Assert.Equal(new[] { "خانه" }, Column(list, 0));
            list.Close();
        }

        [Fact]
        public void PersonalRecordsAreAddedWithTheirBirthdayReminderModifiedAndDeleted()
        {
            var list = Open<PersonalListForm>();
            TestDb.AddGroup(5, "همکاران");
            var codes = new[] { "P1", "P2" };
            for (int i = 0; i < 2; i++)
            {
                using (new Dialogs(Answer<PersonalAddForm>(5, f =>
                {
                    TestDb.Field<TextBox>(f, "TB_Name").Text = codes[i];
                    if (i == 0)
                        Click(f, "BTN_AddGroup");
                    else
                        Pick(TestDb.Field<ComboBox>(f, "CBX_Group"), "همکاران");
                    TestDb.Field<TextBox>(f, "TB_FirstName").Text = "علی";
                    TestDb.Field<TextBox>(f, "TB_LastName").Text = "رضایی " + i;
                    TestDb.Field<TextBox>(f, "TB_NationalCode").Text = "123";
                    TestDb.Field<EasyDateTime>(f, "EDT_Birthday").Value = new DateTime(1990, 1, 2);
                    // Only the first person asks for a reminder, so exactly one live reminder row
                    // exists below.
                    TestDb.Field<CheckBox>(f, "CBC_Reminder").Checked = i == 0;
                    Click(f, "BTN_OK");
                })))
                    Click(list, "btnPersonalAdd");
            }
            Assert.Equal(new[] { "گروه تازه", "همکاران" }, Column(list, 3));
            int p1 = Personal.GetList().Single(p => p.Name == "P1").ID;
            // The reminder date equals Reminder.GetBirthDate of the entered birthday.
            Assert.Equal(Reminder.GetBirthDate(new DateTime(1990, 1, 2)), (DateTime)TestDb.Scalar("select P_Date from Reminder where P_deleted = 0 and P_ref = " + p1));

            // The birthday button moves the person's reminder to the next birthday.
            TestDb.Scalar("update Reminder set P_Date = '2000-01-02 00:00:00'");
            Spec.SetData();
            // Spec.CurrentDirectory is set to the test database's folder, taken from the
            // connection string by removing its "Data Source=" prefix.
            Spec.CurrentDirectory = Path.GetDirectoryName(DataAccess.DbHelper.ServerConnection.ConnectionString.Substring("Data Source=".Length));
            using (new Dialogs(f => DialogResult.OK))
                Click(list, "btnPersonalBirthday");
            // After the button the reminder is back at GetBirthDate of the birthday.
            Assert.Equal(Reminder.GetBirthDate(new DateTime(1990, 1, 2)), (DateTime)TestDb.Scalar("select P_Date from Reminder where P_deleted = 0"));

            Search(list, "P2");
            // Column 2 holds the person code.
            Assert.Equal(new[] { "P2" }, Column(list, 2));
            Search(list, "");

            Select(list, 1);
            using (new Dialogs(Answer<PersonalAddForm>(5, f =>
            {
                TestDb.Field<TextBox>(f, "TB_FatherName").Text = "حسن";
                Click(f, "BTN_OK");
            })))
                Click(list, "btnPersonalEdit");
            // Only the edited row 1 shows the father's name in column 4.
            Assert.Equal(new[] { "", "حسن" }, Column(list, 4));

            Select(list, 0);
            using (new Dialogs(f => DialogResult.Yes))
                Click(list, "btnPersonalDelete");
            Assert.Equal(new[] { "P2" }, Column(list, 2));
            list.Close();
        }

        [Fact]
        public void ThePanelListsEveryKindAndModifiesAndDeletesThroughTheKindsOwnWindowsAndClasses()
        {
            var list = Open<PanelListForm>();
            // Six groups of kinds 1 to 6. The raw inserts refer to group ids 1, 2, 4 and 5, so
            // they rely on the fresh database numbering these groups in insert order.
            for (int type = 1; type <= 6; type++)
                TestDb.AddGroup(type, "گروه " + type);
            // The insert is done with raw SQL and no secret fields, so the panel must list rows
            // that have none.
            TestDb.Scalar("insert into DBLOGIN (ID, NAME, GROUP_ID, USER_ID) values (1, 'ورود', 1, 1)");
            TestDb.Scalar("insert into account (id, name, group_id, link_id) values (1, 'حساب', 2, 1)");
            SecureText.Insert(new SecureText(0, "متن") { GroupInfo = new Group(3, ""), Content = "x" });
            TestDb.Scalar("insert into item (i_id, i_name, g_id, user_id) values (1, 'کیف پول', 4, 1)");
            TestDb.Scalar("insert into People (ID, Name, Group_ID, User_ID) values (1, 'شخص', 5, 1)");
            Other.Insert(new Other(0, "سایر") { GroupInfo = new Group(6, "") });
            Click(list, "btnReload");
            var names = new[] { "ورود", "حساب", "متن", "کیف پول", "شخص", "سایر" };
            // Both sides are sorted, because the panel's row order is not fixed by this test.
            Assert.Equal(names.OrderBy(n => n), Column(list, 1).OrderBy(n => n));
            Assert.Equal(Enumerable.Range(1, 6).Select(t => "گروه " + t).OrderBy(n => n), Column(list, 2).OrderBy(n => n));

            var windows = new Dictionary<string, Type> { { "ورود", typeof(LoginAddForm) }, { "حساب", typeof(AccountAddForm) }, { "متن", typeof(SecureTextAddForm) },
                { "کیف پول", typeof(CryptoAddForm) }, { "شخص", typeof(PersonalAddForm) }, { "سایر", typeof(OtherAddForm) } };
            foreach (string name in windows.Keys)
            {
                Select(list, Column(list, 1).IndexOf(name));
                // Each edit window is cancelled from its own message loop; the single window seen
                // must be the add window of the row's kind.
                using (var dialogs = new Dialogs(f => { f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.Cancel)); return DialogResult.None; }))
                {
                    Click(list, "btnEdit");
                    Assert.IsType(windows[name], dialogs.Seen.Single());
                }
            }
            Select(list, Column(list, 1).IndexOf("متن"));
            // The renamed text shows in the panel, so editing through the panel saves through the
            // kind's own window.
            using (new Dialogs(Answer<SecureTextAddForm>(3, f =>
            {
                TestDb.Field<TextBox>(f, "nameTextBox").Text = "متن نو";
                Click(f, "okButton");
            })))
                Click(list, "btnEdit");
            Assert.Contains("متن نو", Column(list, 1));

            foreach (string name in new[] { "ورود", "حساب", "متن نو", "کیف پول", "شخص", "سایر" })
            {
                Select(list, Column(list, 1).IndexOf(name));
                using (new Dialogs(f => DialogResult.Yes))
                    Click(list, "btnDelete");
            }
            Assert.Empty(Column(list, 1));
            Assert.Equal(0, TestDb.Scalar("select (select count(*) from DBLOGIN) + (select count(*) from account) + (select count(*) from DESC_Text)"
                + " + (select count(*) from item) + (select count(*) from Others)"));
            // All other tables end empty, but the person's row stays with Deleted set.
            Assert.True((bool)TestDb.Scalar("select Deleted from People"));
            list.Close();
        }

        [Fact]
        public void AnEmptyNameADuplicateNameAndNoGroupAreRefusedWithAMessage()
        {
            TestDb.Fresh();
            Utils.InitValues();
            TestDb.AddGroup(3, "متن‌ها");
            // The existing text is in group 1, not the text group, so the duplicate check below is
            // on the name across groups.
            SecureText.Insert(new SecureText(0, "بانک") { GroupInfo = new Group(1, ""), Content = "" });

            var text = new SecureTextAddForm(0);
            text.Show();
            var name = TestDb.Field<TextBox>(text, "nameTextBox");
            var group = TestDb.Field<ComboBox>(text, "groupComboBox");
            Click(text, "okButton");
            // None means the window stayed open.
            Assert.Equal(DialogResult.None, text.DialogResult);
            // The messages are built from resource strings: a prompt plus the field's name.
            Assert.Equal(Properties.Resources.PleaseEnter + Properties.Resources.Name, Error(text, "validator", name));
            Assert.Equal(Properties.Resources.PleaseSelect + Properties.Resources.Group, Error(text, "validator", group));
            name.Text = " بانک ";
            group.SelectedIndex = 0;
            Click(text, "okButton");
            // The padded name counts as the existing "بانک", and no second row is written.
            Assert.Equal(Properties.Resources.Name + Properties.Resources.AlreadyExists, Error(text, "validator", name));
            Assert.Equal(1, TestDb.Scalar("select count(*) from DESC_Text"));
            text.Close();

            var other = new OtherAddForm(0);
            other.Show();
            Click(other, "okButton");
            Assert.Equal(DialogResult.None, other.DialogResult);
            Assert.Equal(Properties.Resources.PleaseEnter + Properties.Resources.Name, Error(other, "validator", TestDb.Field<TextBox>(other, "nameTextBox")));
            other.Close();

            // The personal window's messages are hidden text: the validator's own message stands in.
            var person = new PersonalAddForm(0);
            person.Show();
            Click(person, "BTN_OK");
            Assert.Equal(DialogResult.None, person.DialogResult);
            // The personal window is checked only for a non-empty message. Once the name is
            // filled, its error clears and the group error remains.
            Assert.NotEqual("", Error(person, "ValidatorExtender1", TestDb.Field<TextBox>(person, "TB_Name")));
            TestDb.Field<TextBox>(person, "TB_Name").Text = "P1";
            Click(person, "BTN_OK");
            Assert.Equal(DialogResult.None, person.DialogResult);
            Assert.Equal("", Error(person, "ValidatorExtender1", TestDb.Field<TextBox>(person, "TB_Name")));
            Assert.NotEqual("", Error(person, "ValidatorExtender1", TestDb.Field<ComboBox>(person, "CBX_Group")));
            person.Close();
        }

        [Fact]
        public void TheDuplicateCheckIgnoresTheEditedRecordAndSurroundingSpaces()
        {
            TestDb.Fresh();
            int text = SecureText.Insert(new SecureText(0, "بانک") { GroupInfo = new Group(1, ""), Content = "" });
            int other = Other.Insert(new Other(0, "بانک") { GroupInfo = new Group(1, "") });
            int person = Personal.Insert(new Personal(0, "بانک") { GroupInfo = new Group(1, "") });
            // CheckDuplicate(id, name) is true when another record has the trimmed name, and false
            // when the only match is the record with that id.
            Assert.True(SecureText.CheckDuplicate(0, " بانک "));
            Assert.False(SecureText.CheckDuplicate(text, "بانک"));
            Assert.True(Other.CheckDuplicate(0, " بانک "));
            Assert.False(Other.CheckDuplicate(other, "بانک"));
            Assert.True(Personal.CheckDuplicate(0, " بانک "));
            Assert.False(Personal.CheckDuplicate(person, "بانک"));
        }

        [Fact]
        public void SecureTextsSortByEachOfTheirSortItems()
        {
            TestDb.Fresh();
            // Each SortItem's DBName is passed to GetList as the sort; the test passes if none of
            // them throws.
            foreach (SortItem item in SecureText.SortItems)
                SecureText.GetList(item.DBName, false, null);
        }

        [Fact]
        public void ExcelSheetsOfTwoRowsImportIntoTheListsInAGroupOfTheirKind()
        {
            var list = Open<SecureTextListForm>();
            // The importer finds columns by header text; both rows go into "واردشده", which is
            // created with the list's kind (3, then 6, then 5).
            string path = Sheet(new[] { "名称", "分组", "内容", "描述" }, new[] { "الف", "واردشده", "رمز الف", "" }, new[] { "ب", "واردشده", "رمز ب", "" });
            using (new Dialogs(Import(path)))
                Click(list, "btnExcel");
            Assert.Equal(new[] { "الف", "ب" }, Column(list, 0));
            Assert.Equal("رمز ب", SecureText.GetList().Single(t => t.Name == "ب").Content);
            Assert.Equal(3, Group.GetList().Single(g => g.Name == "واردشده").TypeInfo.ID);
            list.Close();

            var others = Open<OtherListForm>();
            path = Sheet(new[] { "名称", "分组", "信息一" }, new[] { "الف", "واردشده", "۱" }, new[] { "ب", "واردشده", "۲" });
            using (new Dialogs(Import(path)))
                Click(others, "tsBtnExcel");
            Assert.Equal(new[] { "الف", "ب" }, Column(others, 0));
            Assert.Equal(6, Group.GetList().Single(g => g.Name == "واردشده").TypeInfo.ID);
            others.Close();

            var people = Open<PersonalListForm>();
            // New people are numbered past a deleted one, which keeps its row.
            Personal.Delete(Personal.Insert(new Personal(0, "P0") { GroupInfo = new Group(TestDb.AddGroup(5, "قدیمی"), "") }));
            path = Sheet(new[] { "کد شخص", "بابت گروه", "نام" }, new[] { "P1", "واردشده", "علی" }, new[] { "P2", "واردشده", "رضا" });
            using (new Dialogs(Import(path)))
                Click(people, "btnPersonalExcel");
            Assert.Equal(new[] { "P1", "P2" }, Column(people, 2));
            Assert.Equal(5, Group.GetList().Single(g => g.Name == "واردشده").TypeInfo.ID);
            people.Close();
        }

        [Fact]
        public void AnImportedRowWithoutANameOrInAnotherKindsGroupIsNotWritten()
        {
            // Each tuple holds the list opener, the import button, the header row, and the list
            // column that shows the name.
            var kinds = new[]
            {
                Tuple.Create((Func<ListForm>)Open<SecureTextListForm>, "btnExcel", new[] { "名称", "分组" }, 0),
                Tuple.Create((Func<ListForm>)Open<OtherListForm>, "tsBtnExcel", new[] { "名称", "分组" }, 0),
                Tuple.Create((Func<ListForm>)Open<PersonalListForm>, "btnPersonalExcel", new[] { "کد شخص", "بابت گروه" }, 2)
            };
            foreach (var kind in kinds)
            {
                // Open runs here, inside the loop, so each kind starts with a fresh database.
                ListForm list = kind.Item1();
                // A group of kind 1 is another kind's group for all three lists. The second row
                // has no name but names a new group.
                TestDb.AddGroup(1, "سایت‌ها");
                string path = Sheet(kind.Item3, new[] { "الف", "سایت‌ها" }, new[] { "", "تازه" });
                using (new Dialogs(Import(path)))
                    Click(list, kind.Item2);
                Assert.Empty(Column(list, kind.Item4));
                // Nothing is listed, and the new group from the nameless row was not created
                // either.
                Assert.Single(Group.GetList());
                list.Close();
            }
        }
    }
}
