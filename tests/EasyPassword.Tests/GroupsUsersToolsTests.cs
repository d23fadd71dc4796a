/*
 * Drives the main window's File and Tools windows the way a user would, over a fresh database in
 * each test. OpenMain opens MainForm with its start-up warning answered. Child clicks a menu item
 * and takes the newest MDI child of the wanted type. Select picks a list row by searching the list
 * window's own model list. Modal windows are filled and submitted by Answer through a callback
 * queued on each window, and Answer also collects the text of every message box. Results are then
 * checked straight in the tables with TestDb.Scalar, or in private fields through TestDb.Field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EasyPassword.Framework;
using EasyPassword.Tools;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using OfficeOpenXml;
using ExcelRow = ValdaLor.Forms.ExcelRow;
using Xunit;

namespace EasyPassword.Tests
{
    /// <summary>
    /// Groups, users and password (File menu); phone book, reminders, calculator and games (Tools),
    /// each opened from the main window behind the licence check.
    /// </summary>
    public class GroupsUsersToolsTests
    {
        /// <summary>
        /// The main window as Program.Main opens it after the log-in (its warning answered OK).
        /// </summary>
        static MainForm OpenMain()
        {
            // Every window shown while the main window opens is answered OK, and the Dialogs scope
            // ends once the window is returned.
            using (new Dialogs(f => DialogResult.OK))
                return TestDb.OpenMain();
        }

        static T Child<T>(MainForm main, string menu) where T : Form
        {
            TestDb.Field<ToolStripMenuItem>(main, menu).PerformClick();
            // Takes the last match, since an earlier window of the same type may still be open.
            // The click has to have added the child by the time it returns.
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>
        /// Answers each modal window: a message box gets Yes; any other window has act run on it
        /// once it is up, and is cancelled if act left it open. The messages are kept; a failure
        /// in act is thrown again at the end.
        /// </summary>
        sealed class Answer : IDisposable
        {
            public readonly List<string> Messages = new List<string>();
            readonly Dialogs dialogs;
            Exception failure;

            public Answer(Action<Form> act)
            {
                dialogs = new Dialogs(f =>
                {
                    // Message boxes are recognised by their namespace; their first control holds
                    // the text, which is recorded before the box is answered Yes.
                    if (f.GetType().Namespace == "ValdaLor.Controls")
                    {
                        Messages.Add(f.Controls[0].Text);
                        return DialogResult.Yes;
                    }
                    // act is queued with BeginInvoke so it runs once the window is up and its
                    // controls respond; the callback itself returns None and leaves the answer to
                    // act.
                    f.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            act(f);
                        }
                        catch (Exception e)
                        {
                            // Only the first failure is kept, so the exception thrown at Dispose
                            // carries the earliest cause.
                            failure = failure ?? e;
                        }
                        // A window that act left open is cancelled so its modal loop ends and the
                        // test cannot hang on it.
                        if (f.DialogResult == DialogResult.None)
                            f.DialogResult = DialogResult.Cancel;
                    }));
                    return DialogResult.None;
                });
            }

            public void Dispose()
            {
                // The Dialogs scope ends before any rethrow, so this callback answers no later
                // window.
                dialogs.Dispose();
                if (failure != null)
                    throw new Exception("answering a window", failure);
            }
        }

        /// <summary>
        /// Selects the row of the list window's list whose model matches.
        /// </summary>
        static void Select<T>(ListForm list, string field, Func<T, bool> match)
        {
            var view = TestDb.Field<EasyListView>(list, "listView1");
            view.SelectedIndices.Clear();
            // FindIndex in the model list is used as the row index, which relies on the list view
            // showing that list in the same order.
            view.SelectedIndices.Add(TestDb.Field<List<T>>(list, field).FindIndex(new Predicate<T>(match)));
            // DoEvents lets the selection-change handling run before the next button is clicked.
            Application.DoEvents();
        }

        static int Count(string sql)
        {
            // Convert.ToInt32 accepts whatever numeric type the count comes back as.
            return Convert.ToInt32(TestDb.Scalar(sql));
        }

        [Fact]
        public void GroupsOfAKindAreAddedRenamedAndOnlyTheEmptyOneDeleted()
        {
            TestDb.Fresh();
            MainForm main = OpenMain();
            var list = Child<GroupListForm>(main, "groupMenu");
            // One name per window, in the order the windows open: two adds, then the rename of the
            // first group.
            var names = new Queue<string>(new[] { "کاری", "شخصی من", "بانکی" });
            using (new Answer(f => { TestDb.Set(f, "nameTextBox", names.Dequeue()); TestDb.Click(f, "okButton"); }))
            {
                TestDb.Click(list, "addButton");
                TestDb.Click(list, "addButton");
                // GetList(1) returns the groups of kind 1 with the newest last.
                Assert.Equal("شخصی من", Group.GetList(1).Last().Name);
                Select<Group>(list, "groups", g => g.Name == "کاری");
                TestDb.Click(list, "modifyButton");
            }
            List<Group> groups = Group.GetList(1);
            // After the rename the kind holds two groups, with the renamed one first, and
            // groups[0] is that group.
            Assert.Equal(new[] { "بانکی", "شخصی من" }, groups.Select(g => g.Name));
            // A login row pointing at the renamed group makes it non-empty, so deleting it must be
            // refused.
            TestDb.Scalar("insert into DBLOGIN (ID, NAME, GROUP_ID, USER_ID) values (1, 'gmail', " + groups[0].ID + ", 1)");

            using (var answer = new Answer(f => { }))
            {
                Select<Group>(list, "groups", g => g.Name == "بانکی");
                TestDb.Click(list, "deleteButton");
                Select<Group>(list, "groups", g => g.Name == "شخصی من");
                TestDb.Click(list, "deleteButton");
                // Messages[0] comes from the first delete, the refusal, and must name the login
                // kind that still uses the group.
                Assert.Contains("ورود", answer.Messages[0]);
            }
            // Only the group without records is deleted; the one holding the login remains.
            Assert.Equal(new[] { "بانکی" }, Group.GetList(1).Select(g => g.Name));
            main.Close();
        }

        [Fact]
        public void AGroupHoldingARecordOfAnyKindIsKeptAndNamesEachKind()
        {
            TestDb.Fresh();
            // A group of kind 1 with an empty description, inserted directly without the window.
            int id = Group.Insert(new Group(0, "همه") { TypeInfo = new InfoType(1, ""), Desc = "" });
            // One row for each table that can refer to a group, each written through that table's
            // own group column.
            string[] inserts =
            {
                "insert into DBLOGIN (ID, GROUP_ID) values (1, {0})", "insert into account (id, group_id) values (1, {0})",
                "insert into item (i_id, g_id) values (1, {0})", "insert into DESC_Text (ID, [Group]) values (1, {0})",
                "insert into People (ID, Group_ID) values (1, {0})", "insert into Others (ID, GroupID) values (1, {0})"
            };
            foreach (string sql in inserts)
                TestDb.Scalar(string.Format(sql, id));
            // With all six tables referring to it, Delete returns a value with six flag bits set
            // (0x7E), and the group row stays.
            Assert.Equal((GroupDeleteState)0x7E, Group.Delete(id));
            Assert.Equal(1, Count("select count(*) from Groups where id=" + id));

            foreach (string table in new[] { "DBLOGIN", "account", "item", "DESC_Text", "People" })
                TestDb.Scalar("delete from " + table);
            // With only Others still referring to the group, the result is OtherError and the
            // group is still kept; once that row is gone, the delete succeeds.
            Assert.Equal(GroupDeleteState.OtherError, Group.Delete(id));
            TestDb.Scalar("delete from Others");
            Assert.Equal(GroupDeleteState.OK, Group.Delete(id));
            Assert.Equal(0, Count("select count(*) from Groups where id=" + id));
        }

        [Fact]
        public void ASecondUserWithAHiddenMenuItemLogsInWithoutItAndNoNameIsTakenTwice()
        {
            TestDb.Fresh();
            MainForm main = OpenMain();
            var list = Child<UserListForm>(main, "userMenu");
            // The second name differs only in case and must be refused, leaving two users: the
            // administrator and ali.
            var names = new Queue<string>(new[] { "ali", "ALI" });
            using (new Answer(f =>
            {
                TestDb.Set(f, "userNameTextBox", names.Dequeue());
                TestDb.Set(f, "passwordTextBox", "1234");
                var access = TestDb.Field<CheckedListBox>(f, "accessListBox");
                // Ticks the item whose text ends with the calculator caption; a ticked item is
                // hidden from that user.
                access.SetItemChecked(access.Items.IndexOf(access.Items.Cast<string>().First(i => i.EndsWith("ماشین حساب"))), true);
                TestDb.Click(f, "okButton");
            }))
            {
                TestDb.Click(list, "addButton");
                TestDb.Click(list, "addButton");
            }
            Assert.Equal(2, Count("select count(*) from Users"));
            main.Close();

            // Logging in as ali sets the user that the next main window is built for.
            var login = new LoginForm();
            login.Show();
            TestDb.Set(login, "userNameTextBox", "ali");
            TestDb.Set(login, "passwordTextBox", "1234");
            TestDb.Click(login, "okButton");
            Assert.Equal(DialogResult.OK, login.DialogResult);
            login.Dispose();
            main = OpenMain();
            var calculator = TestDb.Field<ToolStripMenuItem>(main, "calculatorMenu");
            // The ticked item is neither shown nor enabled, the games item stays, and the users
            // item is not shown to this non-administrator.
            Assert.False(calculator.Available || calculator.Enabled);
            Assert.True(TestDb.Field<ToolStripMenuItem>(main, "gameMenu").Available);
            Assert.False(TestDb.Field<ToolStripMenuItem>(main, "userMenu").Available);
            main.Close();
        }

        [Fact]
        public void AUsersHiddenItemsHideTheirToolbarButtonsAndContextItemsAndNoOthers()
        {
            TestDb.Fresh();
            // The user is created with two access entries and made current without the log-in
            // window. Per the assertions, the bank items (menu and context menu) and the password
            // item are hidden, while the secure text and login items stay.
            int ali = User.Insert(new User(0, "ali") { Password = "1", FirstName = "", LastName = "", AccessList = new List<string> { "2,2", "1,3" } });
            User.CurrentUser = User.Get(ali);
            MainForm main = OpenMain();
            Assert.False(TestDb.Field<ToolStripItem>(main, "bankMenu").Available || TestDb.Field<ToolStripItem>(main, "bankContextMenu").Available);
            Assert.False(TestDb.Field<ToolStripItem>(main, "passwordMenu").Available);
            Assert.True(TestDb.Field<ToolStripItem>(main, "secureTextMenu").Available && TestDb.Field<ToolStripItem>(main, "loginMenu").Available);
            main.Close();
        }

        [Fact]
        public void EachDeletedRecordIsLoggedAndListedByTheDeletedItemsReport()
        {
            TestDb.Fresh();
            // An empty group to delete, a login in a second group, and a backup log entry that the
            // deleted-items report must leave out.
            int empty = TestDb.AddGroup(1, "خالی");
            Login.Insert(new Login(0, "gmail") { GroupInfo = new Group(TestDb.AddGroup(1, "کار"), ""), Password = "", Desc = "" });
            Log.Insert(new Log { Name = "پشتیبان", Desc = "", Type = (int)LogTypes.Backup });
            MainForm main = OpenMain();
            using (new Answer(f => { }))
            {
                var groups = Child<GroupListForm>(main, "groupMenu");
                Select<Group>(groups, "groups", g => g.ID == empty);
                TestDb.Click(groups, "deleteButton");
                var panel = Child<Management.PanelListForm>(main, "panelMenu2");
                Select<Panel>(panel, "mPanelList", p => p.Name == "gmail");
                TestDb.Click(panel, "btnDelete");
            }
            var report = Child<Report.LogReportForm>(main, "logReportMenu");
            // Column 3 of each report row names the kind and the record. Ordering by length makes
            // the check independent of the report's own order.
            Assert.Equal(new[] { "گروه: خالی", "ورود: gmail" }, TestDb.Field<List<string[]>>(report, "DataExcel").Select(r => r[3]).OrderBy(n => n.Length));
            main.Close();
        }

        [Fact]
        public void TheAdministratorIsNeverDeletedAndAnotherUserGoesWithHisHiddenItems()
        {
            TestDb.Fresh();
            // Three access rows in all; updating ali with his own stored data must neither add nor
            // remove any.
            int ali = User.Insert(new User(0, "ali") { Password = "1", FirstName = "", LastName = "", AccessList = new List<string> { "5,1", "5,2" } });
            int reza = User.Insert(new User(0, "reza") { Password = "2", FirstName = "", LastName = "", AccessList = new List<string> { "5,3" } });
            User.Update(User.Get(ali));
            Assert.Equal(3, Count("select count(*) from UserAccess"));

            MainForm main = OpenMain();
            var list = Child<UserListForm>(main, "userMenu");
            using (var answer = new Answer(f => { }))
            {
                // Deleting the administrator (ID 1) brings exactly one message, the refusal. Reza
                // is then deleted together with his access rows.
                Select<User>(list, "users", u => u.ID == 1);
                TestDb.Click(list, "deleteButton");
                Assert.Single(answer.Messages);
                Select<User>(list, "users", u => u.ID == reza);
                TestDb.Click(list, "deleteButton");
            }
            Assert.Equal(new[] { "admin", "ali" }, User.GetList().Select(u => u.UserName));
            Assert.Equal(0, Count("select count(*) from UserAccess where UserID=" + reza));
            main.Close();
        }

        [Fact]
        public void PasswordIsChangedAndTheNewOneLogsIn()
        {
            TestDb.Fresh();
            MainForm main = OpenMain();
            using (new Answer(f =>
            {
                // The Answer callback fills the password window that the menu opens modally; a
                // fresh database's administrator password is admin.
                TestDb.Set(f, "currentPasswordTextBox", "admin");
                TestDb.Set(f, "newPasswordTextBox", "n3w pass");
                TestDb.Set(f, "repeatPasswordTextBox", "n3w pass");
                TestDb.Click(f, "okButton");
            }))
                TestDb.Field<ToolStripMenuItem>(main, "passwordMenu").PerformClick();
            main.Close();

            var login = new LoginForm();
            login.Show();
            TestDb.Set(login, "userNameTextBox", "admin");
            TestDb.Set(login, "passwordTextBox", "n3w pass");
            TestDb.Click(login, "okButton");
            Assert.Equal(DialogResult.OK, login.DialogResult);
            login.Dispose();
        }

        [Theory]
        [InlineData("wrong", "n3w", "n3w", "فعلی")]
        [InlineData("admin", "n3w", "n3W", "تکرار")]
        public void AWrongCurrentPasswordOrTwoDifferentNewOnesAreRefused(string current, string password, string repeat, string message)
        {
            TestDb.Fresh();
            // Opened modelessly for user 1 so the test can type into it; only the refusal message
            // box goes through Answer.
            var form = new UserPassForm(1);
            using (var answer = new Answer(f => { }))
            {
                form.Show();
                TestDb.Set(form, "currentPasswordTextBox", current);
                TestDb.Set(form, "newPasswordTextBox", password);
                TestDb.Set(form, "repeatPasswordTextBox", repeat);
                TestDb.Click(form, "okButton");
                Assert.Contains(message, answer.Messages.Single());
            }
            // Either refusal leaves the stored password unchanged.
            Assert.Equal("admin", TestDb.Scalar("select UserPassword from Users where ID=1"));
            form.Dispose();
        }

        [Fact]
        public void PhoneEntriesAreAddedModifiedFoundByGroupAndDeleted()
        {
            TestDb.Fresh();
            MainForm main = OpenMain();
            var list = Child<TellListForm>(main, "telephoneMenu");
            // Three windows: two adds, then an edit that gives the second entry a new phone.
            var entries = new Queue<string[]>(new[] { new[] { "مریم", "خانواده", "021-1" }, new[] { "رضا", "دوستان", "021-2" }, new[] { "رضا", "دوستان", "021-3" } });
            using (new Answer(f =>
            {
                string[] entry = entries.Dequeue();
                TestDb.Set(f, "nameTextBox", entry[0]);
                TestDb.Set(f, "groupComboBox", entry[1]);
                TestDb.Set(f, "phoneTextBox", entry[2]);
                TestDb.Click(f, "okButton");
            }))
            {
                TestDb.Click(list, "btnAdd");
                TestDb.Click(list, "btnAdd");
                // Backdates both times so the edit's effect on each can be told apart from today.
                TestDb.Scalar("update Tell set RegTime='2020-01-01 10:00:00', EditTime=RegTime");
                Select<Tell>(list, "tells", t => t.Name == "رضا");
                TestDb.Click(list, "btnEdit");
            }
            Assert.Equal("021-3", TestDb.Scalar("select Phone from Tell where Name='رضا'"));
            // The edit keeps the entry's registration time and stamps its edit time.
            Assert.Equal(2020, ((DateTime)TestDb.Scalar("select RegTime from Tell where Name='رضا'")).Year);
            Assert.Equal(DateTime.Today, ((DateTime)TestDb.Scalar("select EditTime from Tell where Name='رضا'")).Date);

            var groups = TestDb.Field<EasyCompletionToolStripComboBox>(list, "cmbGroup");
            // Choosing a group and reloading leaves only the entry in that group.
            groups.SelectedIndex = groups.Items.IndexOf("دوستان");
            TestDb.Click(list, "btnReload");
            Assert.Equal(new[] { "رضا" }, TestDb.Field<List<Tell>>(list, "tells").Select(t => t.Name));

            using (new Answer(f => { }))
            {
                Select<Tell>(list, "tells", t => t.Name == "رضا");
                TestDb.Click(list, "btnDelete");
            }
            // group_concat over the remaining rows leaves just the first entry's name.
            Assert.Equal("مریم", TestDb.Scalar("select group_concat(Name) from Tell"));
            main.Close();
        }

        [Fact]
        public void PhoneEntriesAreImportedFromExcelAfterTheLastOne()
        {
            TestDb.Fresh();
            // An existing entry whose name matches the last spreadsheet row, so the import must
            // skip that row.
            Tell.Insert(new Tell(0, "مریم") { Phone = "", Mobile = "", Fax = "", Group = "", Desc = "" });
            MainForm main = OpenMain();
            var list = Child<TellListForm>(main, "telephoneMenu");
            List<ExcelRow> rows = null;
            using (new Answer(f =>
            {
                // The import window's data object supplies the header row (Sample) that the sheet
                // must begin with.
                var data = TestDb.Field<ExcelData>(f, "data");
                // The sheet is written with EPPlus to a uniquely named temp file; its rows and
                // columns are numbered from one.
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
                using (var package = new ExcelPackage(new FileInfo(path)))
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets.Add("1");
                    string[,] cells = { { data.Sample[0, 0], data.Sample[0, 1], data.Sample[0, 2] }, { "دوستان", "رضا", "021" }, { "دوستان", "سارا", "022" }, { "خانواده", "مریم", "023" } };
                    for (int r = 0; r < cells.GetLength(0); r++)
                        for (int c = 0; c < cells.GetLength(1); c++)
                            sheet.Cells[r + 1, c + 1].Value = cells[r, c];
                    package.Save();
                }
                // The rows are read and imported by calling the data object directly, from inside
                // the import window that btnExcel opens.
                rows = data.ReadRows(path);
                data.ImportAction(rows, false);
            }))
                TestDb.Click(list, "btnExcel");
            // The two new names are inserted and the duplicate is ignored, so ids run 1, 2, 3 with
            // no gap and the list shows three entries.
            Assert.Equal(new[] { AddDBResult.Insert, AddDBResult.Insert, AddDBResult.Ignored }, rows.Select(r => r.AddResult).ToArray());
            Assert.Equal("1,2,3", TestDb.Scalar("select group_concat(ID) from (select ID from Tell order by ID)"));
            Assert.Equal(3, TestDb.Field<List<Tell>>(list, "tells").Count);
            main.Close();
        }

        [Fact]
        public void RemindersAreAddedTheDueOneShownAtStartAndMarkedDone()
        {
            TestDb.Fresh();
            MainForm main = OpenMain();
            var list = Child<ReminderListForm>(main, "reminderMenu");
            // One reminder due today and one due forty days ahead.
            var reminders = new Queue<Tuple<string, DateTime>>(new[] { Tuple.Create("تمدید بیمه", DateTime.Today), Tuple.Create("تولد مریم", DateTime.Today.AddDays(40)) });
            using (new Answer(f =>
            {
                var reminder = reminders.Dequeue();
                TestDb.Set(f, "nameTextBox", reminder.Item1);
                TestDb.Field<EasyDateTime>(f, "dateBox").Value = reminder.Item2;
                TestDb.Click(f, "okButton");
            }))
            {
                TestDb.Click(list, "addButton");
                TestDb.Click(list, "addButton");
            }
            // A range from today to a week ahead shows only the reminder due today.
            TestDb.Field<ToolStripEasyDateTime>(list, "faDateFrom").Value = DateTime.Today;
            TestDb.Field<ToolStripEasyDateTime>(list, "faDateTo").Value = DateTime.Today.AddDays(7);
            TestDb.Click(list, "btnReload");
            Assert.Equal(new[] { "تمدید بیمه" }, TestDb.Field<List<Reminder>>(list, "reminders").Select(r => r.Name));
            TestDb.Field<ToolStripEasyDateTime>(list, "faDateFrom").Value = null;
            // With no start and an end of yesterday nothing matches; clearing both bounds lists
            // both reminders, the later date first.
            TestDb.Field<ToolStripEasyDateTime>(list, "faDateTo").Value = DateTime.Today.AddDays(-1);
            TestDb.Click(list, "btnReload");
            Assert.Empty(TestDb.Field<List<Reminder>>(list, "reminders"));
            TestDb.Field<ToolStripEasyDateTime>(list, "faDateTo").Value = null;
            TestDb.Click(list, "btnReload");
            Assert.Equal(new[] { "تولد مریم", "تمدید بیمه" }, TestDb.Field<List<Reminder>>(list, "reminders").Select(r => r.Name));
            main.Close();

            // Reopening the main window opens the reminder list at start, and the reminder due
            // today is in it.
            main = OpenMain();
            var start = main.MdiChildren.OfType<ReminderListForm>().Single();
            Assert.Contains(TestDb.Field<List<Reminder>>(start, "reminders"), r => r.Name == "تمدید بیمه");
            Select<Reminder>(start, "reminders", r => r.Name == "تمدید بیمه");
            // Marking it done writes true to P_Status and removes it from the open list.
            TestDb.Click(start, "doneButton");
            Assert.Equal(true, TestDb.Scalar("select P_Status from Reminder where P_Name='تمدید بیمه'"));
            Assert.DoesNotContain(TestDb.Field<List<Reminder>>(start, "reminders"), r => r.Name == "تمدید بیمه");
            main.Close();
        }

        [Fact]
        public void EachDatePresetOfTheListsGivesTheRangeItsCaptionNames()
        {
            TestDb.Fresh();
            Reminder.Insert(new Reminder(0, "امروز") { Date = DateTime.Today, Type = "" });
            MainForm main = OpenMain();
            // Closes the reminder list opened at start so only the one from the menu is open.
            main.MdiChildren.OfType<ReminderListForm>().Single().Close();
            var list = Child<ReminderListForm>(main, "reminderMenu");
            var interval = TestDb.Field<ToolStripComboBox>(list, "cmbInterval");
            // Picks a preset by its caption, reloads, and returns the from and to dates that the
            // preset wrote into the date boxes.
            Func<string, DateTime[]> choose = caption =>
            {
                interval.SelectedIndex = interval.Items.IndexOf(caption);
                TestDb.Click(list, "btnReload");
                return new[] { TestDb.Field<ToolStripEasyDateTime>(list, "faDateFrom").Value.Value, TestDb.Field<ToolStripEasyDateTime>(list, "faDateTo").Value.Value };
            };
            var pc = new System.Globalization.PersianCalendar();
            DateTime today = DateTime.Today;
            Assert.Equal(new[] { today.AddDays(-1), today.AddDays(-1) }, choose("دیروز"));
            DateTime[] week = choose("هفته جاری"), month = choose("ماه جاری");
            // The current-week preset runs Saturday to Friday, and the previous-week preset covers
            // the seven days before its start.
            Assert.Equal(new[] { DayOfWeek.Saturday, DayOfWeek.Friday }, week.Select(d => d.DayOfWeek).ToArray());
            Assert.Equal(new[] { week[0].AddDays(-7), week[0].AddDays(-1) }, choose("هفته گذشته"));
            // The month presets follow Persian-calendar months. The current month starts on day 1
            // and ends in today's month; the previous month starts on day 1 and ends the day
            // before the current month starts.
            Assert.Equal(new[] { 1, pc.GetMonth(today) }, new[] { pc.GetDayOfMonth(month[0]), pc.GetMonth(month[1]) });
            DateTime[] last = choose("ماه گذشته");
            Assert.Equal(new[] { 1, pc.GetMonth(last[0]) }, new[] { pc.GetDayOfMonth(last[0]), pc.GetMonth(last[1]) });
            Assert.Equal(month[0].AddDays(-1), last[1]);
            // The year preset runs from day 1 of month 1 of the current Persian year to the day
            // before the next year's first day.
            Assert.Equal(new[] { new DateTime(pc.GetYear(today), 1, 1, pc), new DateTime(pc.GetYear(today) + 1, 1, 1, pc).AddDays(-1) }, choose("سال جاری"));
            // The reminder due today is the only one listed under the year preset.
            Assert.Equal("امروز", TestDb.Field<List<Reminder>>(list, "reminders").Single().Name);
            main.Close();
        }

        [Fact]
        public void TheListToolbarShowsItsSearchAndDateBoxesAtTheirWidthAndTheSearchFilters()
        {
            TestDb.Fresh();
            Reminder.Insert(new Reminder(0, "تمدید بیمه") { Date = DateTime.Today, Type = "" });
            Reminder.Insert(new Reminder(0, "تولد مریم") { Date = DateTime.Today, Type = "" });
            MainForm main = OpenMain();
            main.MdiChildren.OfType<ReminderListForm>().Single().Close();
            // A wide main window and a maximized list leave room for the toolbar boxes to take
            // their full widths: 150 for search and 127 for each date box.
            main.Width = 1300;
            var list = Child<ReminderListForm>(main, "reminderMenu");
            list.WindowState = FormWindowState.Maximized;
            Application.DoEvents();
            var search = TestDb.Field<ToolStripTextBox>(list, "txtSearch");
            Assert.Equal(new[] { 150, 127, 127 }, new ToolStripItem[] { search, TestDb.Field<ToolStripEasyDateTime>(list, "faDateFrom"), TestDb.Field<ToolStripEasyDateTime>(list, "faDateTo") }.Select(i => i.Bounds.Width));
            // Typing in the search box filters the list view at once, with no reload.
            search.Text = "بیمه";
            Assert.Equal(1, TestDb.Field<EasyListView>(list, "listView1").Items.Count);
            main.Close();
        }

        [Fact]
        public void TheCalculatorStartsNothingWhereThereIsNoneAndAMissingGameSaysSo()
        {
            TestDb.Fresh();
            MainForm main = OpenMain();
            // The open-form count shows that the calculator item opens no form here.
            int forms = Application.OpenForms.Count;
            TestDb.Field<ToolStripMenuItem>(main, "calculatorMenu").PerformClick();
            Assert.Equal(forms, Application.OpenForms.Count);

            // The games window is answered by clicking its 2048 button, and the missing executable
            // is reported in one message that names it.
            using (var answer = new Answer(f => TestDb.Click(f, "game2048Button")))
            {
                TestDb.Field<ToolStripMenuItem>(main, "gameMenu").PerformClick();
                Assert.Contains("Easy2048.exe", answer.Messages.Single());
            }
            main.Close();
        }
    }
}
