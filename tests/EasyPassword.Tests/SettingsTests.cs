/*
 * Drives the settings window the way a user would. Each test builds a new database with
 * TestDb.Fresh and opens MainForm inside a Dialogs scope that answers every modal window with OK.
 * It reaches private controls by field name through TestDb.Field, edits a panel row found by its
 * caption and presses that panel's save button. The effects are checked on the open main window,
 * on a newly opened one, and on a DisplayInfo read back from the database. The last test switches
 * DbHelper's static database flag and puts it back afterwards, because the tests run one at a time
 * and share that state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace EasyPassword.Tests
{
    /// <summary>
    /// The software settings window (MainSettingsForm and its SettingsUC panels) and the
    /// DisplayInfo values it saves and the program reads back.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Opens the settings window by clicking the named menu item of the main window.
        /// </summary>
        static MainSettingsForm Open(MainForm main, string item)
        {
            // DoEvents lets the click's handler create and show the MDI child before it is looked
            // up.
            TestDb.Field<ToolStripMenuItem>(main, item).PerformClick();
            Application.DoEvents();
            // Single throws unless exactly one settings child is open, so a caller must close one
            // window before opening it again.
            return main.MdiChildren.OfType<MainSettingsForm>().Single();
        }

        /// <summary>
        /// The editor of a panel's row: the row whose label or check box carries the caption.
        /// </summary>
        static T Editor<T>(Control panel, string caption) where T : Control
        {
            // A row is a direct child of the panel whose own children include a control whose text
            // equals the caption. First throws if no row matches, and the row's first control of
            // type T is returned.
            return panel.Controls.Cast<Control>()
                .First(row => row.Controls.Cast<Control>().Any(c => c.Text == caption))
                .Controls.OfType<T>().First();
        }

        /// <summary>
        /// Find searches nested controls too, and indexing [0] throws if the panel has no
        /// saveButton.
        /// </summary>
        static void Save(Control panel)
        {
            ((Button)panel.Controls.Find("saveButton", true)[0]).PerformClick();
        }

        [Fact]
        public void WindowOpensFromBothPlacesAndItsSavedDisplaySettingsReachTheListsAndToolbar()
        {
            TestDb.Fresh();
            using (new Dialogs(f => DialogResult.OK))
            {
                MainForm main = TestDb.OpenMain();
                MainSettingsForm settings = Open(main, "tabToolMenu");
                settings.Close();
                settings = Open(main, "settingsMenu2");
                var tabs = TestDb.Field<TabControl>(settings, "tabControl1");
                Assert.Equal(7, tabs.TabCount);
                tabs.SelectedIndex = 1;

                var display = TestDb.Field<Control>(settings, "displaySettings1");
                Editor<CheckBox>(display, "پنهان بودن رمزها در فهرست‌ها").Checked = false;
                Editor<CheckBox>(display, "تصویر کوچک در نوار ابزار اصلی").Checked = true;
                // The display panel's values are saved before the window closes, so the toolbar
                // and the list below see the new settings.
                Save(display);
                settings.Close();
                Application.DoEvents();

                var toolbar = TestDb.Field<ToolStrip>(main, "toolStrip1");
                // This checks the main window that is still open, without reopening it.
                Assert.Equal(TextImageRelation.ImageBeforeText, toolbar.Items[0].TextImageRelation);
                using (var list = new Management.LoginListForm())
                    Assert.True(list.DisplayPass);
                main.Close();

                // A new main window goes through Utils.InitValues again, so these checks read the
                // settings saved to the database.
                main = TestDb.OpenMain();
                Assert.Equal(TextImageRelation.ImageBeforeText, TestDb.Field<ToolStrip>(main, "toolStrip1").Items[0].TextImageRelation);
                Assert.Equal(1, Utils.DisplayData.ShowPercent);
                main.Close();
            }
        }

        [Fact]
        public void TickingTheBackgroundImageShowsItInTheMainWindow()
        {
            TestDb.Fresh();
            using (new Dialogs(f => DialogResult.OK))
            {
                MainForm main = TestDb.OpenMain();
                // The directory is set without its trailing separator.
                Spec.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar);
                Assert.Null(main.BackgroundImage);
                MainSettingsForm settings = Open(main, "settingsMenu2");
                var theme = TestDb.Field<Control>(settings, "themeSettings1");
                // The theme panel's parent is its TabPage, so this selects the tab that holds the
                // panel.
                TestDb.Field<TabControl>(settings, "tabControl1").SelectedTab = (TabPage)theme.Parent;
                Editor<CheckBox>(theme, "تصویر زمینه").Checked = true;
                Save(theme);
                settings.Close();
                Application.DoEvents();
                Assert.NotNull(main.BackgroundImage);
                main.Close();
            }
        }

        [Fact]
        public void PrintPreviewsFollowThePanels()
        {
            TestDb.Fresh();
            using (new Dialogs(f => DialogResult.OK))
            {
                MainForm main = TestDb.OpenMain();
                MainSettingsForm settings = Open(main, "settingsMenu2");
                // The currency and slip width are edited without saving; the previews below are
                // built from the panels' current values.
                Editor<TextBox>(TestDb.Field<Control>(settings, "displaySettings1"), "واحد پول").Text = "ریال";
                Editor<NumericUpDown>(TestDb.Field<Control>(settings, "thermalSettings1"), "عرض فیش").Value = 100;
                Assert.Contains("تخفیف ردیف(ریال)", settings.PrintMethod(0));
                Assert.Contains("ریال", settings.PrintMethod(1));
                Assert.Contains("94", settings.PrintMethod(2));
                settings.Close();
                main.Close();
            }
        }

        [Fact]
        public void EverySavedValueIsReadBackWhereReadParsesIt()
        {
            TestDb.Fresh();
            var info = new DisplayInfo();
            info.Read();
            info.NameText = "نام";
            info.PostalCodeText = "123";
            info.EconomicalCodeText = "456";
            info.Currency = "ریال";
            info.Line = "1px|solid|black";
            info.BackColorOdd = "1|2|3";
            info.Fonts[3] = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
            info.Fonts[5] = new Font(FontFamily.GenericSansSerif, 8.25f);
            info.FishWidth = "58";
            info.SignCount = 3;
            info.SignList[7] = "مدیر";
            info.BackgroundIndex = 1;
            info.BackgroundColor = Color.FromArgb(10, 20, 30);
            info.BackgroundLayoutIndex = 3;
            info.SoftwareFontIndex = 6;
            info.ShowPercent = 1;
            info.MainToolbarImageSize = 1;
            info.AutoSizeList = 1;
            info.Save();

            var read = new DisplayInfo();
            read.Read();
            // The background colour is compared by ToArgb, so only its ARGB value matters, not how
            // the Color was built.
            Assert.Equal(new object[] { "نام", "123", "456", "ریال", "1px|solid|black", "1|2|3", "58", 3, "مدیر", 1, Color.FromArgb(10, 20, 30).ToArgb(), 3, 6 },
                new object[] { read.NameText, read.PostalCodeText, read.EconomicalCodeText, read.Currency, read.Line, read.BackColorOdd, read.FishWidth,
                    read.SignCount, read.SignList[7], read.BackgroundIndex, read.BackgroundColor.ToArgb(), read.BackgroundLayoutIndex, read.SoftwareFontIndex });
            Assert.Equal(new[] { 12f, 10f, 8.25f }, new[] { read.Fonts[3].SizeInPoints, read.Fonts[4].SizeInPoints, read.Fonts[5].SizeInPoints });
            Assert.True(read.Fonts[3].Bold);
            // ToolbarImageSize was never set here, so its expected 2 comes from Read, not from
            // this save.
            Assert.Equal(new[] { 1, 1, 1, 2 }, new[] { read.ShowPercent, read.MainToolbarImageSize, read.AutoSizeList, read.ToolbarImageSize });
        }

        [Fact]
        public void WithASharedDatabaseTheWindowOpensWithoutTabs()
        {
            TestDb.Fresh();
            // This is reset in the finally block, so later tests use the local database again.
            DbHelper.UseServerDatabase = true;
            // Mono hands an exception thrown in Load to Application.ThreadException.
            Exception thrown = null;
            System.Threading.ThreadExceptionEventHandler record = (s, e) => thrown = e.Exception;
            // The handler is removed in the finally block, so it cannot record exceptions from
            // other tests.
            Application.ThreadException += record;
            try
            {
                // The window is built directly, not through the main window's menu.
                var settings = new MainSettingsForm(0);
                settings.Show();
                Assert.Null(thrown);
                Assert.Equal(0, TestDb.Field<TabControl>(settings, "tabControl1").TabCount);
                settings.Dispose();
            }
            finally
            {
                Application.ThreadException -= record;
                DbHelper.UseServerDatabase = false;
            }
        }
    }
}
