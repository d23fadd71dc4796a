/*
 * Tests the Help and About menus against local services. VersionServer answers update checks on a
 * free loopback port. ProductService runs a Python script from the stubs folder for the comment
 * service. Both point a setting at themselves and restore it on Dispose. Dialogs scopes record or
 * answer each window that opens, and TextOf flattens a window and its children into one string for
 * text checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ActivationForms;
using ActivationLicensing;
using DataAccess;
using EasyPassword.About;
using UpdateChecking;
using ValdaLor.Code;
using ValdaLor.EasyLock;
using Xunit;

namespace EasyPassword.Tests
{
    /// <summary>
    /// The Help and About menus: the licence window, the update check, the comments, and the
    /// history, manual, law text, about, profile and about-the-maker windows.
    /// </summary>
    public class HelpAboutTests
    {
        /// <summary>
        /// A key that must be refused for the serial A-V1234, used both in the licence window and
        /// directly with the validator.
        /// </summary>
        const string MadeUpKey = "Q2hlY2tpbmcgYSBrZXkgdGhhdCBub2JvZHkgbWFkZSBmb3IgdGhpcyBtYWNoaW5l";

        [Fact]
        public void LicenceWindowRefusesAMadeUpSerialAndKeyAndStoresNothing()
        {
            TestDb.Fresh();
            var messages = new List<string>();
            // Every message box is recorded with all its nested text and answered OK.
            using (new Dialogs(f => { messages.Add(TextOf(f)); return DialogResult.OK; }))
            {
                // The window gets a validator built from Spec data and the local connection, which
                // is the store that the final count checks.
                var form = new ActivationForm(ActivationType.Activation, new LicenseValidator(Spec.SetData()), DbHelper.LocalConnection);
                form.Show();
                TestDb.Field<TextBox>(form, "serialTextBox").Text = "A-V1234";
                TestDb.Field<TextBox>(form, "keyTextBox").Text = MadeUpKey;
                TestDb.Field<Button>(form, "okButton").PerformClick();
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Contains("کد فعال سازی نادرست است.", Assert.Single(messages));
                // A refused key leaves the machine code box empty.
                Assert.Equal("", TestDb.Field<TextBox>(form, "machineCodeTextBox").Text);
                form.Dispose();
            }
            // No row of 限制 may hold a non-empty 序號 or 機碼 after the refusal.
            Assert.Equal(0, TestDb.Scalar("select count(*) from 限制 where 序號 <> '' or 機碼 <> ''"));
        }

        [Theory]
        [InlineData("A-V1234")]
        [InlineData(MadeUpKey)]
        public void KeyOfTheWrongLengthOrThatDoesNotDecodeIsRefused(string key)
        {
            var validator = new LicenseValidator(Spec.SetData());
            // A key of the wrong length and one that does not decode give the same result, and the
            // validator stays not activated.
            Assert.Equal(ValidationResult.序號錯誤, validator.ValidateKey(key, "A-V1234"));
            Assert.False(validator.IsActivated);
        }

        [Fact]
        public void UpdateWindowShowsANewerAndAnEqualVersion()
        {
            // The server first answers a far higher version, then the running assembly's own
            // version.
            using (var server = new VersionServer("99.0.0.0"))
            {
                var form = new UpdateForm(false);
                form.Show();
                Assert.Contains("99.0.0.0", TestDb.Field<Label>(form, "latestVersionLabel").Text);
                Assert.Contains("نسخه جدید", TestDb.Field<Label>(form, "messageLabel").Text);
                form.Dispose();

                // The listener thread reads Answer on each request, so the next window sees the
                // new value.
                server.Answer = typeof(UpdateForm).Assembly.GetName().Version.ToString();
                form = new UpdateForm(false);
                form.Show();
                Assert.Contains("آخرین نسخه نرم افزار", TestDb.Field<Label>(form, "messageLabel").Text);
                form.Dispose();
            }
        }

        [Fact]
        public void VersionsCompareAsNumbersAndNoAnswerIsNoUpdate()
        {
            using (var server = new VersionServer("1.10.0.0"))
            {
                // 1.10 counts as newer than 1.9 because each part compares as a number, not as
                // text.
                Assert.True(VersionChecker.CheckUpdates(new Version(1, 9, 0, 0)));
                Assert.False(VersionChecker.CheckUpdates(new Version(1, 10, 0, 0)));
                Assert.False(VersionChecker.CheckUpdates(new Version(2, 0, 0, 0)));
                // A reply that is not a version counts as no update.
                server.Answer = "<html>not found</html>";
                Assert.False(VersionChecker.CheckUpdates(new Version(1, 0, 0, 0)));
                // Nothing answers on loopback port 1 in these tests, so GetLatestVersion gets no
                // reply and returns null.
                Properties.Settings.Default["UpdateServerUrl"] = "http://127.0.0.1:1/EasyPassword/version";
                Assert.Null(VersionChecker.GetLatestVersion());
            }
        }

        [Fact]
        public void AutomaticCheckIsLoggedAndOpensTheWindowOnlyWhenNewer()
        {
            TestDb.Fresh();
            Utils.InitValues();
            // A last check two days ago makes the automatic check due.
            Utils.DisplayData.LastCheckUpdate = DateTime.Today.AddDays(-2);
            using (var server = new VersionServer(typeof(UpdateForm).Assembly.GetName().Version.ToString()))
            using (var dialogs = new Dialogs(f => DialogResult.OK))
            {
                Utils.OpenConnection();
                Utils.CheckUpdates();
                DbHelper.ServerConnection.Close();
                // Waits until the server has finished two requests, then checks for one log row
                // and LastCheckUpdate moved to today.
                Assert.True(server.WaitForHits(2));
                Assert.Equal(1, TestDb.Scalar("select count(*) from Logs where Name = 'بررسی خودکار به روز رسانی'"));
                Assert.Equal(DateTime.Today, Utils.DisplayData.LastCheckUpdate);
                // After the values are reloaded, the check is no longer due and adds no second log
                // row.
                Utils.InitValues();
                Utils.OpenConnection();
                Utils.CheckUpdates();
                DbHelper.ServerConnection.Close();
                Assert.Equal(1, TestDb.Scalar("select count(*) from Logs where Name = 'بررسی خودکار به روز رسانی'"));

                // With the same version no window opens; with a higher one, exactly one UpdateForm
                // is shown.
                Utils.CheckUpdatesNet();
                Assert.Empty(dialogs.Seen);
                server.Answer = "99.0.0.0";
                Utils.CheckUpdatesNet();
                Assert.IsType<UpdateForm>(Assert.Single(dialogs.Seen));
            }
        }

        [Fact]
        public void TwoCommentsAreSentListedAndOneIsFoundBySearch()
        {
            var messages = new List<string>();
            using (new ProductService())
            using (new Dialogs(f => { messages.Add(TextOf(f)); return DialogResult.OK; }))
            {
                var form = new CommentListForm();
                form.Show();
                var list = TestDb.Field<ListView>(form, "listView1");
                Assert.Empty(list.Items);
                // Each send posts the name and the comment, and every send must bring a message
                // box saying it was sent.
                foreach (string text in new[] { "برنامه خوبی است", "پشتیبان گیری را بیشتر توضیح دهید" })
                {
                    TestDb.Field<TextBox>(form, "txtName").Text = "کاربر";
                    TestDb.Field<TextBox>(form, "txtComment").Text = text;
                    TestDb.Field<Button>(form, "btnSend").PerformClick();
                }
                Assert.Equal(2, list.Items.Count);
                Assert.Equal("کاربر", list.Items[0].Text);
                TestDb.Field<TextBox>(form, "txtSearch").Text = "پشتیبان";
                TestDb.Field<Button>(form, "btnSearch").PerformClick();
                // The search keeps only the matching comment, whose text sits in the third column.
                Assert.Equal("پشتیبان گیری را بیشتر توضیح دهید", ((ListViewItem)Assert.Single(list.Items)).SubItems[2].Text);
                Assert.All(messages, m => Assert.Contains("نظر شما ارسال شد.", m));
                form.Dispose();
            }
        }

        [Fact]
        public void HistoryManualAndLawTextOpenFromTheMenus()
        {
            using (new Dialogs(f => DialogResult.OK))
            {
                TestDb.Fresh();
                MainForm main = TestDb.OpenMain();
                // Each item opens an MDI child, and DoEvents lets them appear before the checks.
                TestDb.Field<ToolStripMenuItem>(main, "historyMenu").PerformClick();
                TestDb.Field<ToolStripMenuItem>(main, "manualMenu").PerformClick();
                TestDb.Field<ToolStripMenuItem>(main, "pdfMenu").PerformClick();
                Application.DoEvents();
                var history = Assert.Single(main.MdiChildren, f => f is HistoryForm);
                Assert.Contains("1.1.0.0", TestDb.Field<RichTextBox>(history, "historyTextBox").Text);
                Assert.Contains(main.MdiChildren, f => f is PdfForm && f.Text == Spec.SoftwareNameFa);
                Assert.Contains(main.MdiChildren, f => f is PdfForm && f.Text == "قانون حقوق خانواده از سال 1313 تا اکنون");
                // The manual file must sit beside the test binaries.
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Manual.pdf")));
                main.Close();
            }
        }

        [Fact]
        public void AboutProfileAndMakerWindowsShowTheirContent()
        {
            var windows = new List<string>();
            using (new Dialogs(f => { windows.Add(TextOf(f)); return DialogResult.OK; }))
            {
                TestDb.Fresh();
                MainForm main = TestDb.OpenMain();
                // Windows shown while the main window opens are dropped, so only the three windows
                // that follow are counted.
                windows.Clear();
                // Setting the licence service's user and expiry gives the about and profile
                // windows known values to show.
                Launcher.Program.LicenseService.RegisteredUser = "A-V1234";
                Launcher.Program.LicenseService.ExpiryDate = DateTime.Today.AddDays(20);
                TestDb.Field<ToolStripMenuItem>(main, "aboutMenu").PerformClick();
                TestDb.Field<ToolStripMenuItem>(main, "profileMenu2").PerformClick();
                TestDb.Field<ToolStripMenuItem>(main, "valdalorMenu").PerformClick();
                // The windows arrive in click order: about, profile, then the maker window.
                Assert.Equal(3, windows.Count);
                string about = windows[0];
                Assert.Contains(Spec.PublishDate, about);
                Assert.Contains("A-V1234", about);
                Assert.Contains(typeof(MainForm).Assembly.GetName().Version.ToString(), about);
                Assert.Contains("A-V1234", windows[1]);
                Assert.Contains("روزهای باقیمانده", windows[1]);
                Assert.Contains("www.software-site.example", windows[2]);
                main.Close();
            }
        }

        static string TextOf(Control control)
        {
            // Depth-first: the control's own text, then each child's text on a line of its own.
            var text = new StringBuilder(control.Text);
            foreach (Control child in control.Controls)
                text.Append("\n").Append(TextOf(child));
            return text.ToString();
        }

        static int FreePort()
        {
            // Port 0 lets the system choose a free port, which is read back and released for the
            // server to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// An update server on a free loopback port for one test: answers every GET with Answer,
        /// and points the setting UpdateServerUrl at itself meanwhile.
        /// </summary>
        sealed class VersionServer : IDisposable
        {
            /// <summary>
            /// volatile because the listener thread reads it while the test thread changes it.
            /// </summary>
            public volatile string Answer;
            int hits;
            readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// Read when the object is created, before the constructor points the setting at this
            /// server, and written back on Dispose.
            /// </summary>
            readonly string oldUrl = Properties.Settings.Default.UpdateServerUrl;

            public VersionServer(string answer)
            {
                Answer = answer;
                string prefix = "http://127.0.0.1:" + FreePort() + "/";
                listener.Prefixes.Add(prefix);
                listener.Start();
                // A background thread serves requests until the listener is closed; GetContext
                // then throws, and the empty catch ends the loop.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            // Reads Answer on each request, so a change made between requests is
                            // served.
                            byte[] data = Encoding.UTF8.GetBytes(Answer);
                            context.Response.OutputStream.Write(data, 0, data.Length);
                            context.Response.Close();
                            // Counted only after the response is closed, so WaitForHits sees
                            // finished requests only.
                            Interlocked.Increment(ref hits);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
                Properties.Settings.Default["UpdateServerUrl"] = prefix + "EasyPassword/version";
            }

            public bool WaitForHits(int count)
            {
                // Polls up to 200 times at 50 ms (about ten seconds), then waits 200 ms more
                // before reading the count.
                for (int i = 0; i < 200 && hits < count; i++)
                    Thread.Sleep(50);
                Thread.Sleep(200);
                return hits >= count;
            }

            public void Dispose()
            {
                // The setting is restored before the listener is closed.
                Properties.Settings.Default["UpdateServerUrl"] = oldUrl;
                listener.Close();
            }
        }

        /// <summary>
        /// The product service stand-in (stubs/ProductService) on a free loopback port for one
        /// test, with the setting of the proxy pointed at it meanwhile.
        /// </summary>
        sealed class ProductService : IDisposable
        {
            readonly Process process;
            readonly string oldUrl = Properties.Settings.Default.EasyWS_ir_valdalor_product_ProductWebService;

            public ProductService()
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the binaries folder until it reaches one that contains a stubs
                // folder.
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                // Output is redirected so the first line the script prints can be read; the test
                // fails if it does not arrive within ten seconds.
                process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "ProductService", "product_service.py") + "\" 0") { RedirectStandardOutput = true, UseShellExecute = false });
                var line = process.StandardOutput.ReadLineAsync();
                Assert.True(line.Wait(10000), "the product service stand-in did not start");
                // The address is the text after the last space of that first line, and the service
                // URL is built from it.
                string address = line.Result.Substring(line.Result.LastIndexOf(' ') + 1);
                Properties.Settings.Default["EasyWS_ir_valdalor_product_ProductWebService"] = "http://" + address + "/product/ProductWebService.asmx";
            }

            public void Dispose()
            {
                // Restores the setting, then kills the process and waits up to five seconds for it
                // to exit.
                Properties.Settings.Default["EasyWS_ir_valdalor_product_ProductWebService"] = oldUrl;
                process.Kill();
                process.WaitForExit(5000);
            }
        }
    }
}
