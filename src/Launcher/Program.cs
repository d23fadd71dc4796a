/*
 * Starts the desktop program: it fixes number formatting on the UI thread, lets only one copy run
 * per install directory, then passes a chain of startup checks (update argument, database file,
 * activation, server database, licence, updates) where any failure ends Main before login. The
 * main form runs only after the login dialog returns OK. Its static constructor builds
 * LicenseService before Main runs, so the activation check can use it.
 */
using ActivationLicensing;
using DataAccess;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Launcher
{
    static class Program
    {
        public static LicenseValidator LicenseService;

        #region Properties

        /// <summary>
        /// Set just before Application.Run, so it stays null until login succeeds.
        /// </summary>
        public static EasyPassword.MainForm MainWindow;

        #endregion Properties

        [STAThread]
        static void Main(string[] args)
        {
            // Starts from en-US but replaces its NumberFormat so that separators stay fixed; for
            // example -1234.5 formats as "-1,234.5", since NumberNegativePattern 1 is a leading
            // minus.
            var culture = new CultureInfo("en-US");
            var numberFormat = new NumberFormatInfo();
            numberFormat.CurrencyDecimalSeparator = ".";
            numberFormat.CurrencyGroupSeparator = ",";
            numberFormat.CurrencyGroupSizes = new int[] { 3 };
            numberFormat.NumberDecimalSeparator = ".";
            numberFormat.NumberGroupSeparator = ",";
            numberFormat.NumberGroupSizes = new int[] { 3 };
            numberFormat.NumberNegativePattern = 1;
            numberFormat.PercentDecimalSeparator = ".";
            numberFormat.PercentGroupSeparator = ",";
            numberFormat.PercentGroupSizes = new int[] { 3 };
            culture.NumberFormat = numberFormat;

            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Backslashes in the directory are replaced because Windows reads a backslash in a
            // mutex name as a namespace prefix; different install folders therefore get separate
            // mutexes.
            using (var mutex = new Mutex(false, "Mutex_" + ValdaLor.Code.Spec.CurrentDirectoryLocal.Replace('\\', '_')))
            {
                try
                {
                    // A timeout of zero returns at once; false means another process holds the
                    // mutex, so this one quietly exits.
                    if (!mutex.WaitOne(0, false))
                    {
                        return;//If another instance is running... 
                    }
                }
                catch
                {
                    // Any exception while acquiring, such as an abandoned mutex, also ends
                    // startup.
                    return;
                }

                // A true result ends Main before fonts, database or licence are touched.
                if (HandleUpdateArgument(args))
                {
                    return;
                }
                ValdaLor.Code.Utils.InitSoftwareFonts();

                if (!DbHelper.DatabaseFileExists())
                {
                    return;
                }

                AccessSchedule.ScheduleGuard.Shutdown();

                if (!LicenseService.CheckActivation(DataAccess.DbHelper.LocalConnection))
                {
                    return;
                }

                if (!DbHelper.ValidateServerDatabase())
                {
                    DbHelper.ConfirmAndRestart();
                    return;
                }

                // The server licence and update checks run only when the server database is in
                // use.
                if (DataAccess.DbHelper.UseServerDatabase)
                {
                    if (!LicenseValidator.IsLicenseValid(DataAccess.DbHelper.ServerConnection, ValdaLor.Code.Spec.EncPassServer))
                    {
                        DbHelper.ConfirmAndRestart();
                        return;
                    }

                    if (!DbHelper.CheckForUpdates())
                    {
                        DbHelper.ConfirmAndRestart();
                        return;
                    }
                }

                var loginForm = new EasyPassword.LoginForm();
                if (loginForm.ShowDialog() == DialogResult.OK)
                {
                    ValdaLor.Code.Utils.InitValues();
                    MainWindow = new EasyPassword.MainForm();
                    Application.Run(MainWindow);
                }
            }
        }

        /// <summary>
        /// Returns false with no arguments. When the first argument is "update", it returns false
        /// only if tbl_Langs has rows and the user answers Yes. Every other case, including any
        /// other first argument, returns true, which makes Main exit.
        /// </summary>
        static bool HandleUpdateArgument(string[] args)
        {
            if (args == null || args.Length == 0)
            {
                return false;
            }

            if (args[0].Trim().ToLower() == "update")
            {
                // The query reads through DbHelper.ServerConnection, which is closed again once
                // the row check is done.
                ValdaLor.Code.Utils.OpenConnection();
                var find = false;
                var reader = new System.Data.OleDb.OleDbCommand("select * from [tbl_Langs]", DataAccess.DbHelper.ServerConnection).ExecuteReader();
                if (reader.HasRows)
                {
                    find = true;
                }

                reader.Close();

                DataAccess.DbHelper.ServerConnection.Close();

                if (find && ValdaLor.Controls.MessageBoxFa.Show("نسخه ی جدید برناه نصب می شود؛ آیا اطلاعات نسخه ی فعلی برای پشتیبان و جایگزینی موقت حذف شود؟",
                ValdaLor.Code.Spec.SoftwareNameFa2, ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Question) == ValdaLor.Controls.MBFDialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs before Main, so LicenseService is never null when CheckActivation is called.
        /// </summary>
        static Program()
        {
            LicenseService = new LicenseValidator(ValdaLor.Code.Spec.SetData());
        }
    }
}
