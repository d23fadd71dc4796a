/*
 * Tests the report windows and the helpers behind them. Each test resets the database with
 * TestDb.Fresh and Utils.InitValues and writes records into two groups. It then opens a report
 * form, picks one group in the filter, and hands the form to AssertReport, which checks headers,
 * row data and the HTML in both sort directions. Private controls and lists are read by field name
 * through TestDb.Field, so renaming a field in a form breaks these tests. Tests that raise dialogs
 * run inside a Dialogs scope: it is given a callback that returns each dialog's result, and the
 * tests then inspect the forms it collects in Seen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Formatting;
using Reporting;
using OfficeOpenXml;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace EasyPassword.Tests
{
    /// <summary>
    /// The report windows, opened as MainForm (or TellListForm) opens them, on records made
    /// through the program's classes. Where a class cannot write its records on this branch
    /// (Crypto, SecureText and Tell inserts belong to the records and phone book issues), the
    /// rows are written with SQL and read back through the class, as the report does.
    /// </summary>
    public class ReportsTests
    {
        /// <summary>
        /// Runs a statement through TestDb.Scalar and ignores its result. The tests use it for
        /// inserts that the classes cannot write here.
        /// </summary>
        static void Sql(string sql)
        {
            TestDb.Scalar(sql);
        }

        /// <summary>
        /// Show followed by DoEvents lets the form's load work and pending messages run before the
        /// test reads its fields. The same instance is returned so the call can wrap a constructor.
        /// </summary>
        static T Open<T>(T form) where T : ReportForm
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Selects the item whose ToString equals the text. If nothing matches, IndexOf gives -1,
        /// which clears the selection instead of throwing.
        /// </summary>
        static void ChooseFilter(ReportForm form, string combo, string text)
        {
            var cbx = TestDb.Field<ToolStripComboBox>(form, combo);
            cbx.SelectedIndex = cbx.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(text);
        }

        /// <summary>
        /// Ticks only the columns of the two sort keys (the later one first), sorts by the first
        /// key and runs the report in both directions: the headers are the two captions in list
        /// order, and the rows, given in ascending order with their cells in list order, come in
        /// the chosen direction, in the data and in the HTML.
        /// </summary>
        static void AssertReport(ReportForm form, SortItem[] items, string sortKey, string otherKey, params string[][] rows)
        {
            var chk = TestDb.Field<CheckedListBox>(form, "chkListItems");
            // Both positions are shifted by one because the checked list holds one item before the
            // class's sort items. The sort combo holds no such item, which is why it is set to s -
            // 1. For example, keys at SortItems positions 0 and 2 give s = 1 and o = 3.
            int s = Array.FindIndex(items, x => x.DBName == sortKey) + 1, o = Array.FindIndex(items, x => x.DBName == otherKey) + 1;
            for (int i = 0; i < chk.Items.Count; i++)
                chk.SetItemChecked(i, false);
            // The higher position is ticked before the lower one; only these two columns remain
            // ticked.
            chk.SetItemChecked(Math.Max(s, o), true);
            chk.SetItemChecked(Math.Min(s, o), true);
            TestDb.Field<ComboBox>(form, "cmbSort").SelectedIndex = s - 1;
            foreach (bool asc in new[] { true, false })
            {
                // Index 0 of the direction combo is ascending and index 1 is descending.
                TestDb.Field<ComboBox>(form, "cmbASC").SelectedIndex = asc ? 0 : 1;
                TestDb.Field<Button>(form, "btnReporting").PerformClick();
                // The expected headers are the captions of the two ticked items, taken in list
                // order rather than in sort-key order.
                Assert.Equal(new[] { chk.Items[Math.Min(s, o)].ToString(), chk.Items[Math.Max(s, o)].ToString() }, TestDb.Field<List<string>>(form, "HeadersExcel"));
                // The rows are passed in ascending order, so descending expects them reversed.
                var expected = asc ? rows : rows.Reverse().ToArray();
                Assert.Equal(expected, TestDb.Field<List<string[]>>(form, "DataExcel"));
                string html = TestDb.Field<ReportBrowser>(form, "webBrowser1").DocumentText;
                // Each row's cells are joined into one string and looked up in the page. All rows
                // must be found, and at rising offsets, so the HTML shows rows in the same order
                // as the data. The page is passed as the failure message.
                var at = expected.Select(r => html.IndexOf(string.Join("", r))).ToList();
                Assert.True(at.All(i => i >= 0) && at.SequenceEqual(at.OrderBy(i => i)), html);
            }
            form.Close();
        }

        [Fact]
        public void LoginReport()
        {
            // Each report test starts from a fresh database and the default values before writing
            // its records.
            TestDb.Fresh();
            Utils.InitValues();
            int g = TestDb.AddGroup(1, "کار"), h = TestDb.AddGroup(1, "خانه");
            Login.Insert(new Login(0, "bbb") { GroupInfo = new Group(g, ""), Password = "p1", Desc = "d1" });
            Login.Insert(new Login(0, "aaa") { GroupInfo = new Group(g, ""), Password = "p2", Desc = "d2" });
            // The record "ccc" sits in the other group, so the group filter must leave it out.
            // Only aaa and bbb are expected.
            Login.Insert(new Login(0, "ccc") { GroupInfo = new Group(h, ""), Password = "p3", Desc = "d3" });
            var form = Open(new Report.LoginReportForm());
            ChooseFilter(form, "cbxGroup", "کار");
            // Name precedes password in the list, so each row is name then password, ascending by
            // name.
            AssertReport(form, Login.SortItems, "NAME", "PASSWORD", new[] { "aaa", "p2" }, new[] { "bbb", "p1" });
        }

        [Fact]
        public void AccountReport()
        {
            TestDb.Fresh();
            Utils.InitValues();
            int g = TestDb.AddGroup(2, "ملی"), h = TestDb.AddGroup(2, "ملت");
            // Each tuple is name, group and first card password. The other secret fields are set
            // to empty strings.
            foreach (var a in new[] { Tuple.Create("bbb", g, "11"), Tuple.Create("aaa", g, "22"), Tuple.Create("ccc", h, "33") })
                Account.Insert(new Account(0, a.Item1) { GroupInfo = new Group(a.Item2, ""), CardPass1 = a.Item3, CardPass2 = "", CardCvv2 = "", SitePass = "", MobilePass = "", MobileCode = "" });
            var form = Open(new Report.AccountReportForm());
            ChooseFilter(form, "cbxGroup", "ملی");
            AssertReport(form, Account.SortItems, "name", "card_pass1", new[] { "aaa", "22" }, new[] { "bbb", "11" });
        }

        [Fact]
        public void AccountsShowAndSortByTheirGroupsName()
        {
            TestDb.Fresh();
            Utils.InitValues();
            // No filter is chosen in this test, so both accounts appear in the report.
            int g = TestDb.AddGroup(2, "ملی"), h = TestDb.AddGroup(2, "ملت");
            foreach (var a in new[] { Tuple.Create("aaa", g), Tuple.Create("bbb", h) })
                Account.Insert(new Account(0, a.Item1) { GroupInfo = new Group(a.Item2, ""), CardPass1 = "", CardPass2 = "", CardCvv2 = "", SitePass = "", MobilePass = "", MobileCode = "" });
            // The group is renamed after the accounts were written. Before the rename, "ملت" would
            // sort ahead of "ملی" and bbb would come first. With the new name "آینده", aaa must
            // lead. The report therefore has to show and sort by the group's current name.
            Group.Update(new Group(g, "آینده") { TypeInfo = new InfoType(2, "") });
            AssertReport(Open(new Report.AccountReportForm()), Account.SortItems, "group_name", "name", new[] { "aaa", "آینده" }, new[] { "bbb", "ملت" });
        }

        [Fact]
        public void SecureTextReport()
        {
            TestDb.Fresh();
            Utils.InitValues();
            int g = TestDb.AddGroup(3, "متن"), h = TestDb.AddGroup(3, "دیگر");
            // Secure texts are written directly with a copy of the group name in GroupName, all
            // owned by user 1. Only the two rows in the chosen group should be reported.
            Sql("insert into DESC_Text (ID, Name, [Group], GroupName, Content, [User]) values (1, 'bbb', " + g + ", 'متن', '', 1), (2, 'aaa', " + g + ", 'متن', '', 1), (3, 'ccc', " + h + ", 'دیگر', '', 1)");
            var form = Open(new Report.SecureTextReportForm());
            ChooseFilter(form, "cbxGroup", "متن");
            AssertReport(form, SecureText.SortItems, "DESC_Text.Name", "Name2", new[] { "aaa", "متن" }, new[] { "bbb", "متن" });
        }

        [Fact]
        public void CryptoReport()
        {
            TestDb.Fresh();
            Utils.InitValues();
            int g = TestDb.AddGroup(4, "کیف"), h = TestDb.AddGroup(4, "صرافی");
            // Crypto items go into the item table, with the amount kept as text. aaa's 7 and bbb's
            // 5 are the expected second cells.
            Sql("insert into item (i_id, i_name, g_id, i_usdt, user_id) values (1, 'bbb', " + g + ", '5', 1), (2, 'aaa', " + g + ", '7', 1), (3, 'ccc', " + h + ", '9', 1)");
            var form = Open(new Report.CryptoReportForm());
            ChooseFilter(form, "cbxGroup", "کیف");
            AssertReport(form, Crypto.SortItems, "i.i_name", "i.i_usdt", new[] { "aaa", "7" }, new[] { "bbb", "5" });
        }

        [Fact]
        public void PersonalReport()
        {
            TestDb.Fresh();
            Utils.InitValues();
            int g = TestDb.AddGroup(5, "دوستان"), h = TestDb.AddGroup(5, "همکاران");
            Personal.Insert(new Personal(0, "bbb") { GroupInfo = new Group(g, ""), Mobile = "0911" });
            Personal.Insert(new Personal(0, "aaa") { GroupInfo = new Group(g, ""), Mobile = "0912" });
            Personal.Insert(new Personal(0, "ccc") { GroupInfo = new Group(h, ""), Mobile = "0913" });
            var form = Open(new Report.PersonalReportForm());
            ChooseFilter(form, "cbxGroup", "دوستان");
            // The sort keys carry the People table prefix exactly as Personal.SortItems lists
            // them.
            AssertReport(form, Personal.SortItems, "People.Name", "People.Mobile", new[] { "aaa", "0912" }, new[] { "bbb", "0911" });
        }

        [Fact]
        public void OtherReport()
        {
            TestDb.Fresh();
            Utils.InitValues();
            int g = TestDb.AddGroup(6, "بیمه"), h = TestDb.AddGroup(6, "خودرو");
            // Only Info9 is set besides the group, and it becomes the report's second column.
            Other.Insert(new Other(0, "bbb") { GroupInfo = new Group(g, ""), Info9 = "x" });
            Other.Insert(new Other(0, "aaa") { GroupInfo = new Group(g, ""), Info9 = "y" });
            Other.Insert(new Other(0, "ccc") { GroupInfo = new Group(h, ""), Info9 = "z" });
            var form = Open(new Report.OtherReportForm());
            ChooseFilter(form, "cbxGroup", "بیمه");
            AssertReport(form, Other.SortItems, "Name", "Info9", new[] { "aaa", "y" }, new[] { "bbb", "x" });
        }

        [Fact]
        public void TellReportFromThePhoneBook()
        {
            TestDb.Fresh();
            Utils.InitValues();
            // Phone book groups are text names with a row number, not numeric group IDs. Tell rows
            // refer to their group by that name.
            Sql("insert into TellGroups ([Group], RowNum) values ('خانواده', 1), ('کار', 2)");
            Sql("insert into Tell (ID, Name, Phone, [Group], UserID) values (1, 'bbb', '021', 'خانواده', 1), (2, 'aaa', '031', 'خانواده', 1), (3, 'ccc', '041', 'کار', 1)");
            var list = new Tools.TellListForm();
            list.Show();
            // The report button opens the report form without handing it back, so the test finds
            // it among the open forms. Single also asserts that exactly one was opened.
            TestDb.Field<ToolStripButton>(list, "tbtnReport").PerformClick();
            var form = Application.OpenForms.OfType<Report.TellReportForm>().Single();
            // The list form is closed before the checks; the report form must keep working without
            // it.
            list.Close();
            ChooseFilter(form, "cbxGroup", "خانواده");
            AssertReport(form, Tell.SortItems, "Name", "Phone", new[] { "aaa", "031" }, new[] { "bbb", "021" });
        }

        /// <summary>
        /// The two log reports, with the date range: rows outside it are left out, and the preset
        /// captioned "this year" sets this year.
        /// </summary>
        [Fact]
        public void LogReportsByUserAndDate()
        {
            TestDb.Fresh();
            Utils.InitValues();
            // The user is written first to get its ID for the log entries that follow.
            int ali = User.Insert(new User(0, "ali") { Password = "1", FirstName = "", LastName = "", AccessList = new List<string>() });
            // This entry is written before the current user is switched, so it is not ali's. The
            // user report should therefore list only aaa and ccc.
            Log.Insert(new Log { Name = "bbb", Desc = "", Type = (int)LogTypes.Delete });
            User.CurrentUser = new User(ali, "ali");
            Log.Insert(new Log { Name = "aaa", Desc = "", Type = (int)LogTypes.Delete });
            Log.Insert(new Log { Name = "ccc", Desc = "", Type = (int)LogTypes.Delete });
            // The current user is set back to ID 1 for the rest of the test.
            User.CurrentUser = new User(1, "admin");

            ReportForm form = Open(new Report.UserLogReportForm());
            ChooseFilter(form, "cbxUser", "ali");
            // The user column shows the user's name rather than the ID.
            AssertReport(form, Log.SortItems, "Name", "UserID", new[] { "aaa", "ali" }, new[] { "ccc", "ali" });

            // AssertReport closes the form, so a fresh log report is opened for each check.
            // Without a user filter, all three entries appear.
            form = Open(new Report.LogReportForm());
            // ID comes before Name in the list, so each row is ID then name. The IDs 2, 1, 3
            // follow the order of insertion.
            AssertReport(form, Log.SortItems, "Name", "ID", new[] { "2", "aaa" }, new[] { "1", "bbb" }, new[] { "3", "ccc" });
            form = Open(new Report.LogReportForm());
            // A range from three days ago to yesterday excludes every entry written today, so the
            // run must return no rows.
            TestDb.Field<ToolStripEasyDateTime>(form, "faDateFrom").Value = DateTime.Today.AddDays(-3);
            TestDb.Field<ToolStripEasyDateTime>(form, "faDateTo").Value = DateTime.Today.AddDays(-1);
            TestDb.Field<Button>(form, "btnReporting").PerformClick();
            Assert.Empty(TestDb.Field<List<string[]>>(form, "DataExcel"));
            var interval = TestDb.Field<ToolStripComboBox>(form, "cmbInterval");
            // Choosing this preset must fill both date boxes with the values Utils.SetDates
            // computes for ThisYear.
            interval.SelectedIndex = interval.Items.IndexOf("سال جاری");
            DateTime? from = null, to = null;
            Utils.SetDates((int)DateIntervals.ThisYear, ref from, ref to);
            Assert.Equal(new[] { from, to }, new[] { TestDb.Field<ToolStripEasyDateTime>(form, "faDateFrom").Value, TestDb.Field<ToolStripEasyDateTime>(form, "faDateTo").Value });
            form.Close();
        }

        [Fact]
        public void LogReportsAreForTheAdministratorOnly()
        {
            TestDb.Fresh();
            Utils.InitValues();
            // Every dialog raised in this scope is answered with OK, including the access
            // refusals.
            using (var dialogs = new Dialogs(f => DialogResult.OK))
            {
                var main = new MainForm();
                main.Show();
                Application.DoEvents();
                // A non-administrator, ID 2, is made current after the main form is shown.
                User.CurrentUser = new User(2, "ali");
                TestDb.Field<ToolStripMenuItem>(main, "logReportMenu").PerformClick();
                TestDb.Field<ToolStripMenuItem>(main, "userLogReportMenu").PerformClick();
                // Both menu items must refuse with the forbidden-access message and open no
                // report.
                Assert.Equal(2, dialogs.Seen.Count(f => f.Text == Strings.Label.ForbiddenAccess));
                Assert.Empty(main.MdiChildren.OfType<ReportForm>());
                User.CurrentUser = new User(1, "admin");
                TestDb.Field<ToolStripMenuItem>(main, "logReportMenu").PerformClick();
                TestDb.Field<ToolStripMenuItem>(main, "userLogReportMenu").PerformClick();
                // As ID 1, both reports open as MDI children, in the order their menu items were
                // clicked.
                Assert.Equal(new[] { typeof(Report.LogReportForm), typeof(Report.UserLogReportForm) }, main.MdiChildren.OfType<ReportForm>().Select(f => f.GetType()));
                main.Close();
            }
        }

        /// <summary>
        /// Mono's file dialog takes its file only from its own Save button.
        /// </summary>
        static DialogResult SaveOrOK(Form form)
        {
            var all = new List<Control>();
            // Walks the control tree breadth first with a queue, so buttons nested inside panels
            // are found too.
            for (var todo = new Queue<Control>(form.Controls.Cast<Control>()); todo.Count > 0; )
            {
                Control c = todo.Dequeue();
                all.Add(c);
                foreach (Control child in c.Controls)
                    todo.Enqueue(child);
            }
            // The ampersand is removed so a mnemonic in "&Save" still matches. Dialogs without
            // such a button are simply answered with OK.
            all.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save")?.PerformClick();
            return DialogResult.OK;
        }

        /// <summary>
        /// Excel export writes the report's headers and rows to an .xlsx file that reads back; a
        /// report with no column ticked is refused with a message and leaves the last one; the
        /// print, preview, page setup and PDF buttons run without a printer.
        /// </summary>
        [Fact]
        public void ExcelExportNoColumnsAndPrinting()
        {
            TestDb.Fresh();
            Utils.InitValues();
            int g = TestDb.AddGroup(1, "کار");
            Login.Insert(new Login(0, "aaa") { GroupInfo = new Group(g, ""), Url = "u1", Password = "12" });
            Login.Insert(new Login(0, "bbb") { GroupInfo = new Group(g, ""), Url = "u2", Password = "34" });
            var form = Open(new Report.LoginReportForm());
            // A unique temporary path keeps runs from reading an older file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            TestDb.Field<SaveFileDialog>(form, "saveFileDialogExcel").FileName = path;
            // The lists are captured before the refused run, so Assert.Same can show that the run
            // left the last result in place.
            var headers = TestDb.Field<List<string>>(form, "HeadersExcel");
            var rows = TestDb.Field<List<string[]>>(form, "DataExcel");
            using (var dialogs = new Dialogs(SaveOrOK))
            {
                TestDb.Field<ToolStripButton>(form, "btnExcel").PerformClick();
                // A successful export raises no message form, and the file must exist afterward.
                // The failure message lists every dialog seen and the chosen file name.
                Assert.DoesNotContain(dialogs.Seen, f => f.GetType().Name == "MessageForm");
                Assert.True(File.Exists(path), string.Join(",", dialogs.Seen.Select(f => f.GetType().FullName + ":" + f.Text)) + " " + TestDb.Field<SaveFileDialog>(form, "saveFileDialogExcel").FileName);

                var chk = TestDb.Field<CheckedListBox>(form, "chkListItems");
                for (int i = 0; i < chk.Items.Count; i++)
                    chk.SetItemChecked(i, false);
                // The count is taken first so only the dialogs raised by the next run are checked.
                // Exactly one must appear, carrying the report form's message.
                int seen = dialogs.Seen.Count;
                TestDb.Field<Button>(form, "btnReporting").PerformClick();
                Assert.Equal(R.ReportForm, dialogs.Seen.Skip(seen).Single().Text);
                Assert.Same(rows, TestDb.Field<List<string[]>>(form, "DataExcel"));

                // These buttons only have to run without throwing, and the PDF one must show its
                // printer form.
                foreach (string button in new[] { "btnPrint", "btnPrintPreview", "btnPageSetup", "btnPdf" })
                    TestDb.Field<ToolStripButton>(form, button).PerformClick();
                Assert.Contains(dialogs.Seen, f => f is PdfPrinterForm);
            }
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                var sheet = package.Workbook.Worksheets[1];
                // Headers fill the first row, and data rows follow from row 2 with cells in header
                // order.
                Assert.Equal(headers, Enumerable.Range(1, headers.Count).Select(c => sheet.Cells[1, c].Text));
                Assert.Equal(rows, Enumerable.Range(2, rows.Count).Select(r => Enumerable.Range(1, headers.Count).Select(c => sheet.Cells[r, c].Text).ToArray()));
                // The row after the last data row is empty, so nothing extra was written.
                Assert.Equal("", sheet.Cells[rows.Count + 2, 1].Text);
            }
            form.Close();
        }

        /// <summary>
        /// Every sort key a report offers sorts its class's list both ways, and a key outside
        /// Account's white-list falls back to the ID.
        /// </summary>
        /// <summary>
        /// The pieces of the report markup: the contact line joins the shown parts with their
        /// labels, and a font size keeps its dot under a Persian culture (as off the main thread).
        /// </summary>
        [Fact]
        public void TheContactLineJoinsItsPartsAndFontSizesKeepTheirDot()
        {
            Utils.DisplayData = new DisplayInfo();
            // The fourth part is passed empty and has no piece in the expected line.
            Assert.Equal("T of 123 - Tel - 0912 - Mobile Rpt", ReceiptFormatter.BuildContactLine("T", "123", "0912", "", PrintTypes.A4));
            // The check runs under fa-IR, whose decimal separator is not a dot. Any
            // culture-dependent formatting would therefore fail the match.
            TestDb.InCulture("fa-IR", () => Assert.Contains("font-size:8.25pt;", ReceiptFormatter.FontToString(new Font("Tahoma", 8.25f))));
        }

        /// <summary>
        /// With decimal places set, an amount's fraction is spelled; with the Persian calendar, a
        /// date and time shows the time beside the Persian date.
        /// </summary>
        [Fact]
        public void AmountsSpellTheirFractionAndDateTimesShowTheirTime()
        {
            // FormatMoney is set here only as the setting under which 12.25 must end with the
            // expected fraction word.
            Utils.DisplayData = new DisplayInfo { FormatMoney = -2 };
            Assert.EndsWith("صدم", PersianCalendarHelper.FormatMoneyAmount(12.25));
            // The time comes first, then a dash, then the numeric Persian date of the same day.
            Assert.Equal("14:05 - " + PersianCalendarHelper.FormatPersianDateNumeric(new DateTime(2025, 3, 21)), PersianCalendarHelper.FormatDateTimeForDisplay(new DateTime(2025, 3, 21, 14, 5, 0)));
        }

        [Fact]
        public void EverySortKeySortsAndOthersFallBack()
        {
            TestDb.Fresh();
            Utils.InitValues();
            foreach (bool asc in new[] { true, false })
            {
                // With no records, these calls pass as long as no query for any key, in either
                // direction, throws.
                foreach (var s in Login.SortItems) Login.GetList(s.DBName, asc, null);
                foreach (var s in Account.SortItems) Account.GetList(s.DBName, asc, null);
                foreach (var s in SecureText.SortItems) SecureText.GetList(s.DBName, asc, null);
                foreach (var s in Crypto.SortItems) Crypto.GetList(s.DBName, asc, null);
                foreach (var s in Personal.SortItems) Personal.GetList(s.DBName, asc, null);
                foreach (var s in Other.SortItems) Other.GetList(s.DBName, asc, null);
                foreach (var s in Tell.SortItems) Tell.GetList(s.DBName, asc, null);
                // The log list takes two more arguments, left null here.
                foreach (var s in Log.SortItems) Log.GetList(s.DBName, asc, null, null, null);
            }
            int g = TestDb.AddGroup(2, "ملی");
            foreach (string name in new[] { "bbb", "aaa" })
                Account.Insert(new Account(0, name) { GroupInfo = new Group(g, ""), CardPass1 = "", CardPass2 = "", CardCvv2 = "", SitePass = "", MobilePass = "", MobileCode = "" });
            // bbb was inserted before aaa, so sorting by ID yields bbb, aaa, while a name sort
            // would yield aaa, bbb. The key is not one of Account's sort keys, so the result must
            // follow the ID order while still filtering by group g.
            Assert.Equal(new[] { "bbb", "aaa" }, Account.GetList("name; delete from account", true, g).Select(a => a.Name));
        }
    }
}
