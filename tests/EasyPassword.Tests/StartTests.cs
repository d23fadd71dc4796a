/*
 * Checks the login window and the main window that follows it. LogIn fills the user name and
 * password boxes and clicks OK; the test then reads the result from the form's DialogResult and
 * User.CurrentUser. Each test clears the administrator that TestDb.Fresh sets as the current user,
 * so these checks reflect only what the login did.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyPassword.Tests
{
    /// <summary>
    /// The start behind the licence check, as Program.Main goes on after CheckActivation.
    /// </summary>
    public class StartTests
    {
        static LoginForm LogIn(string userName, string password, Dialogs dialogs)
        {
            var login = new LoginForm();
            login.Show();
            TestDb.Field<TextBox>(login, "userNameTextBox").Text = userName;
            TestDb.Field<TextBox>(login, "passwordTextBox").Text = password;
            // The login's outcome stays in the form's DialogResult, which the tests read after
            // this returns.
            TestDb.Field<Button>(login, "okButton").PerformClick();
            return login;
        }

        [Fact]
        public void AdministratorLogsInAndTheMainWindowLoads()
        {
            TestDb.Fresh();
            // TestDb.Fresh had already set the administrator as the current user, so it is cleared
            // here to show that the login sets it.
            User.CurrentUser = null;
            using (var dialogs = new Dialogs(f => DialogResult.OK))
            {
                LoginForm login = LogIn("admin", "admin", dialogs);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal(1, User.CurrentUser.ID);
                login.Dispose();

                var main = TestDb.OpenMain();
                Assert.False(main.IsDisposed);
                // The warning the main window opens is recorded and answered OK by the Dialogs
                // timer.
                Assert.Contains(dialogs.Seen, f => f is Management.WarningForm);
                Assert.Contains(PersianCalendarYear(), TestDb.Field<ToolStripStatusLabel>(main, "nameStatusLabel").Text);
                main.Close();
            }
        }

        [Fact]
        public void WrongPasswordAndEmptyUserNameAreRefused()
        {
            TestDb.Fresh();
            User.CurrentUser = null;
            using (var dialogs = new Dialogs(f => DialogResult.OK))
            {
                LoginForm login = LogIn("admin", "wrong", dialogs);
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                TestDb.Field<TextBox>(login, "userNameTextBox").Text = "";
                TestDb.Field<Button>(login, "okButton").PerformClick();
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                // Across the two refused attempts exactly two modal windows came up.
                Assert.Equal(2, dialogs.Seen.Count);
                Assert.Null(User.CurrentUser);
                login.Dispose();
            }
        }

        static string PersianCalendarYear()
        {
            // The year is the current Persian calendar year of today, formatted with the current
            // culture.
            return new System.Globalization.PersianCalendar().GetYear(DateTime.Today).ToString();
        }
    }
}
