/*
 * Tests drive the database menu's windows against a fresh database and check their effects on disk
 * and in the tables. Each test first calls Fresh so that Spec and Utils.DisplayData point at that
 * database. It then opens the forms with Open, fills their fields and clicks their buttons through
 * TestDb. Every window the forms raise is answered inside a Dialogs scope, whose Seen list lets
 * the test count them. Results are read back with TestDb.Scalar, Records and Copies. Tests that
 * reach the automatic backup call WaitForAutoBackup before checking anything.
 */
extern alias sysdata;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DataAccess;
using EasyPassword.Backup;
using Formatting;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyPassword.Tests
{
    /// <summary>
    /// The database menu: backup, restore, automatic backup, the overdue-backup prompt, compact and
    /// reset, on a fresh database that stands where the program keeps it (Spec.CurrentDirectory).
    /// </summary>
    public class DatabaseMenuTests
    {
        /// <summary>
        /// Returns the database's folder.
        /// </summary>
        static string Fresh()
        {
            // TestDb.Fresh yields the database file's path; only its folder is kept, and live/tmp
            // checks are made under it.
            string folder = Path.GetDirectoryName(TestDb.Fresh());
            // Spec is set where the program sets it, then pointed at the database's folder.
            RuntimeHelpers.RunClassConstructor(typeof(Launcher.Program).TypeHandle);
            Spec.CurrentDirectory = Spec.CurrentDirectoryLocal = folder;
            // Reads the display settings from the database now in that folder, so
            // Utils.DisplayData reflects it before a test changes it.
            Utils.ReadDisplayInfo();
            return folder;
        }

        static string NewFolder()
        {
            // The "N" form of a GUID is 32 hex digits without hyphens, which gives each call a
            // folder of its own, so Assert.Single over Copies sees only that call's copies.
            string dir = Path.Combine(Path.GetTempPath(), "ep-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static void AddRecord(string name)
        {
            // Adds one Reminder row through the program's own DbHelper; the tests only ever count
            // these rows afterwards.
            DbHelper.NextIdForField(new List<DBQueryField> { new DBQueryField("P_ID", 0, DBDataType.Integer), new DBQueryField("P_Name", name, DBDataType.String) }, "Reminder");
        }

        static int Records()
        {
            // count(*) comes back as Int32 through JetValue in the OleDb layer, so the unbox to
            // int works; a long would throw InvalidCastException here.
            return (int)TestDb.Scalar("select count(*) from Reminder");
        }

        static T Open<T>(T form) where T : Form
        {
            // Show runs the form's Load handlers, so fields are filled and buttons clicked on a
            // loaded form.
            form.Show();
            return form;
        }

        /// <summary>
        /// Answers each window with the result and keeps its text (a message box's message).
        /// </summary>
        static Dialogs Answer(DialogResult result, List<string> texts)
        {
            return new Dialogs(f =>
            {
                // Each window adds exactly one entry; a window without labels adds an empty
                // string.
                texts.Add(string.Join("\n", f.Controls.OfType<System.Windows.Forms.Label>().Select(l => l.Text)));
                return result;
            });
        }

        /// <summary>
        /// Types the backup administrator's password into the restore's password window; any other
        /// window is answered OK.
        /// </summary>
        static DialogResult AdminPassword(Form f)
        {
            if (!(f is RestorePassForm))
                return DialogResult.OK;
            // This is the administrator password of the fresh database, the same one the reset
            // test logs in with.
            TestDb.Field<TextBox>(f, "passwordTextBox").Text = "admin";
            TestDb.Click(f, "okButton");
            // Returns the result the form's own OK handler set, so a refused password ends the
            // exchange as the form decides.
            return f.DialogResult;
        }

        /// <summary>
        /// The database copies CopyDB made under a folder (one new folder each).
        /// </summary>
        static string[] Copies(string dir)
        {
            // The search covers subfolders because each copy sits in a new folder; a folder never
            // made counts as no copies instead of throwing DirectoryNotFoundException.
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "EasyPassword.mdb", SearchOption.AllDirectories) : new string[0];
        }

        /// <summary>
        /// The automatic backup copies on a thread of its own; it logs the copy when it is done and
        /// then closes the program's connection.
        /// </summary>
        static void WaitForAutoBackup()
        {
            // Polls at most 200 times, 50 ms apart (about ten seconds), until both the 'autos' row
            // exists and the connection is Closed. On timeout it returns quietly and the following
            // assertions report the failure.
            for (int i = 0; i < 200 && ((int)TestDb.Scalar("select count(*) from Logs where Name='autos'") == 0 || DbHelper.ServerConnection.State != sysdata::System.Data.ConnectionState.Closed); i++)
            {
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void BackupToAChosenFolderHoldsACopyThatOpens()
        {
            Fresh();
            AddRecord("علی");
            string folder = NewFolder();
            var texts = new List<string>();
            using (Answer(DialogResult.OK, texts))
            {
                BackupForm form = Open(new BackupForm());
                TestDb.Field<TextBox>(form, "tBDirectory").Text = folder;
                TestDb.Field<TextBox>(form, "tBDesc").Text = "سفر";
                TestDb.Click(form, "bOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // One copy must exist, and its path carries the typed description.
                string copy = Assert.Single(Copies(folder));
                Assert.Contains("سفر", copy);
                // The message and the 'manuals' log row may hold backslashes, so both are
                // normalised to '/' before comparing with the path GetFiles returned.
                Assert.Contains(copy, Assert.Single(texts).Replace('\\', '/'));
                Assert.Equal(copy, TestDb.Scalar("select [Desc] from Logs where Name='manuals'").ToString().Replace('\\', '/'));
                using (var connection = new OleDbConnection("Data Source=" + copy))
                {
                    connection.Open();
                    // Opening the copy with FailIfMissing proves it is a database file.
                    // ExecuteScalar gives a boxed Int32 1, which equals the expected 1.
                    Assert.Equal(1, new OleDbCommand("select count(*) from Reminder", connection).ExecuteScalar());
                }
            }
        }

        [Fact]
        public void RestoreBringsTheBackupBackAndRefusesAFolderWithoutDatabaseOrPassword()
        {
            string live = Fresh();
            // The backup is taken before AddRecord, so it has no Reminder rows; Records falling
            // from 1 to 0 later shows the restore replaced the live data.
            string backup = Path.GetDirectoryName(Utils.CopyDB(NewFolder(), Utils.CopyDBTypes.Manual));
            AddRecord("پس از پشتیبان");
            var form = Open(new RestoreForm());
            var directory = TestDb.Field<TextBox>(form, "tBDirectory");

            using (var dialogs = new Dialogs(f => DialogResult.OK))
            {
                directory.Text = NewFolder();
                TestDb.Click(form, "bOK");
                // A folder without a database gets one ordinary message and never the password
                // window.
                Assert.IsNotType<RestorePassForm>(Assert.Single(dialogs.Seen));
            }
            using (var dialogs = new Dialogs(f => DialogResult.Cancel))
            {
                directory.Text = backup + "\\";
                TestDb.Click(form, "bOK");
                // Cancelling the password window must leave the live record in place, as the next
                // assertion checks.
                Assert.IsType<RestorePassForm>(Assert.Single(dialogs.Seen));
            }
            Assert.Equal(1, Records());

            using (var dialogs = new Dialogs(f => AdminPassword(f)))
            {
                TestDb.Click(form, "bOK");
                // The password window plus one message after the restore.
                Assert.Equal(2, dialogs.Seen.Count);
            }
            Assert.Equal(0, Records());
            // Before overwriting, the restore keeps one copy of the live database under live/tmp.
            Assert.Single(Copies(Path.Combine(live, "tmp")));
            // Utils.RestartApp's launcher is missing here, so the restart ends at Application.Exit:
            // it closes the windows and posts a quit, which is taken now, not by the next dialog.
            Assert.True(form.IsDisposed);
            Application.DoEvents();
        }

        /// <summary>
        /// With the server/client box ticked, the restore copies the backup's tables into the live
        /// database after its version and password; an older backup is refused as the older one.
        /// </summary>
        [Fact]
        public void ACheckedRestoreCopiesTheTablesOfABackupOfThisVersionOnly()
        {
            Fresh();
            string folder = NewFolder();
            // The checked restore looks in the chosen folder for a file named after
            // Spec.DBNameServer.
            string backup = Path.Combine(folder, Spec.DBNameServer + ".mdb");
            File.Copy(Utils.CopyDB(NewFolder(), Utils.CopyDBTypes.Manual), backup);
            AddRecord("پس از پشتیبان");
            var form = Open(new RestoreForm());
            TestDb.Field<CheckBox>(form, "cBIsServer").Checked = true;
            TestDb.Field<TextBox>(form, "tBDirectory").Text = folder;
            // Restores a backup of that version and returns the texts of the windows it showed.
            List<string> Restore(string version)
            {
                using (var connection = new OleDbConnection("Data Source=" + backup))
                {
                    connection.Open();
                    // Writes the version into Info.Description, which the restore compares with
                    // the running assembly's version.
                    new OleDbCommand("update Info set Description='" + version + "'", connection).ExecuteNonQuery();
                }
                var texts = new List<string>();
                using (new Dialogs(f =>
                {
                    texts.Add(string.Join("\n", f.Controls.OfType<System.Windows.Forms.Label>().Select(l => l.Text)));
                    return AdminPassword(f);
                }))
                    TestDb.Click(form, "bOK");
                return texts;
            }
            string current = typeof(RestoreForm).Assembly.GetName().Version.ToString();

            // An older version raises a single window, starting with the message that names the
            // current version, and no password window; the live record survives.
            Assert.StartsWith("現在軟體版本[" + current + "]", Assert.Single(Restore("0.0.0.1")));
            Assert.Equal(1, Records());
            // A matching version ends with the completion message, after which the live Reminder
            // table holds the backup's empty one.
            Assert.StartsWith("資料轉換還原完成", Restore(current).Last());
            Assert.Equal(0, Records());
            Application.DoEvents();
        }

        [Fact]
        public void RestorePasswordMustBeTheBackupAdministratorsOne()
        {
            using (var dialogs = new Dialogs(f => DialogResult.OK))
            {
                // Either stored password is accepted. A wrong or empty entry is refused even when
                // the second password is empty.
                foreach (var (pass1, pass2, typed, accepted) in new[] { ("admin", "", "admin", true), ("admin", "", "wrong", false), ("admin", "", "", false), ("admin", "second", "second", true) })
                {
                    var form = Open(new RestorePassForm(pass1, pass2));
                    TestDb.Field<TextBox>(form, "passwordTextBox").Text = typed;
                    TestDb.Click(form, "okButton");
                    Assert.Equal(accepted, form.DialogResult == DialogResult.OK);
                    form.Dispose();
                }
                // Only the two refused cases add windows: two windows in all.
                Assert.Equal(2, dialogs.Seen.Count);
            }
        }

        [Fact]
        public void AutomaticBackupEveryDayCopiesWhenTheMainWindowCloses()
        {
            Fresh();
            string folder = NewFolder();
            using (var dialogs = new Dialogs(f => DialogResult.OK))
            {
                var settings = Open(new AutoBackupForm());
                TestDb.Field<CheckBox>(settings, "cBBackupAuto").Checked = true;
                TestDb.Field<NumericUpDown>(settings, "nUDBackupDays").Value = 1;
                TestDb.Field<TextBox>(settings, "tBDirectory").Text = folder;
                TestDb.Click(settings, "bOK");
                // The setting is stored as "flag#days#folder" in one DisplayInfo column.
                Assert.Equal("True#1#" + folder, TestDb.Scalar("select DInfBackup from DisplayInfo"));

                Utils.InitValues();
                var main = new MainForm();
                main.Show();
                Application.DoEvents();
                // Closing the main window is what starts the automatic backup, so it must be shown
                // and closed after InitValues.
                main.Close();
            }
            WaitForAutoBackup();
            Assert.Single(Copies(folder));
            // The last-backup date is stored as the Persian-calendar text of today.
            Assert.Equal(PersianCalendarHelper.FormatMonthDayYear(DateTime.Today), TestDb.Scalar("select DInfLastBackup from DisplayInfo"));
        }

        [Fact]
        public void AutomaticBackupWaitsForTheDaysToPass()
        {
            Fresh();
            string folder = NewFolder();
            Utils.DisplayData.BackupAuto = true;
            Utils.DisplayData.BackupDays = 1;
            Utils.DisplayData.BackupPath = folder;
            Utils.DisplayData.LastBackup = DateTime.Today;
            Utils.CheckAutoBackup();
            Assert.Empty(Copies(folder));
            // With one day set and the last backup today, nothing is due: no copy and no Logs row
            // at all.
            Assert.Equal(0, TestDb.Scalar("select count(*) from Logs"));

            // Zero days makes the backup due on the same day.
            Utils.DisplayData.BackupDays = 0;
            Utils.CheckAutoBackup();
            WaitForAutoBackup();
            Assert.Single(Copies(folder));

            // Re-reading from the database proves LastBackup was saved, not only changed in
            // memory.
            Utils.ReadDisplayInfo();
            Assert.Equal(DateTime.Today, Utils.DisplayData.LastBackup);
        }

        [Fact]
        public void OverdueBackupPromptBacksUpNow()
        {
            Fresh();
            // The path is set only in memory; the overdue prompt's OK backs up there and raises
            // one window.
            Utils.DisplayData.BackupPath = NewFolder();
            using (var dialogs = new Dialogs(f => DialogResult.OK))
            {
                TestDb.Click(Open(new CheckBackupForm()), "bOK");
                Assert.Single(dialogs.Seen);
            }
            Assert.Single(Copies(Utils.DisplayData.BackupPath));
        }

        [Fact]
        public void CompactReportsSuccessAndKeepsTheRecords()
        {
            string live = Fresh();
            AddRecord("علی");
            // CompactAccessDB runs cmdcompact.dll from the program's folder. The helper takes a
            // bare database name from the working folder, so both the dll and the working folder
            // must point at live.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cmdcompact.dll"), Path.Combine(live, "cmdcompact.dll"));
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = live;
            try
            {
                var texts = new List<string>();
                using (Answer(DialogResult.OK, texts))
                {
                    TestDb.Click(Open(new DatabaseOptimiseForm()), "bOK");
                }
                Assert.Equal("بهینه سازی با موفقیت انجام شد", Assert.Single(texts));
            }
            finally
            {
                // Restored in finally so a failure does not move later tests' working folder.
                Environment.CurrentDirectory = cwd;
            }
            Assert.Equal(1, Records());
            // Compaction also leaves one copy of the database under live/tmp first.
            Assert.Single(Copies(Path.Combine(live, "tmp")));
        }

        [Fact]
        public void ResetEmptiesTheRecordsAndTheAdministratorStillLogsIn()
        {
            string live = Fresh();
            AddRecord("علی");
            using (var dialogs = new Dialogs(f => DialogResult.Yes))
            {
                TestDb.Click(Open(new DatabaseResetForm()), "bOK");
                Assert.Equal(2, dialogs.Seen.Count);

                Assert.Equal(0, Records());
                // Resetting keeps four groups while emptying Reminder.
                Assert.Equal(4, Tell.GetGroups().Count);
                Assert.Single(Copies(Path.Combine(live, "tmp")));
                var login = Open(new LoginForm());
                TestDb.Field<TextBox>(login, "userNameTextBox").Text = "admin";
                TestDb.Field<TextBox>(login, "passwordTextBox").Text = "admin";
                TestDb.Click(login, "okButton");
                // The administrator's admin/admin login must still be accepted after the reset.
                Assert.Equal(DialogResult.OK, login.DialogResult);
                login.Dispose();
            }
        }

        [Fact]
        public void AnotherUserIsRefusedCompactAndReset()
        {
            string live = Fresh();
            AddRecord("علی");
            // A user other than the administrator, with id 2.
            User.CurrentUser = new User(2, "user");
            using (var dialogs = new Dialogs(f => DialogResult.Yes))
            {
                var main = new MainForm();
                TestDb.Field<ToolStripMenuItem>(main, "databaseOptimiseMenu").PerformClick();
                TestDb.Field<ToolStripMenuItem>(main, "databaseResetMenu").PerformClick();
                Assert.Equal(2, dialogs.Seen.Count);
                // Each click raises one window, but neither the compact form nor the reset form
                // opens.
                Assert.DoesNotContain(dialogs.Seen, f => f is DatabaseOptimiseForm || f is DatabaseResetForm);
                main.Dispose();
            }
            Assert.Equal(1, Records());
            // No tmp folder means no copy was made, so neither action started.
            Assert.False(Directory.Exists(Path.Combine(live, "tmp")));
        }
    }
}
