/*
 * Collects static helpers for startup setup, database copies and compaction, date filters for
 * OleDb queries, time and number formatting, Excel and PDF export, printer settings in the
 * registry, font loading and bulk text replacement in controls. InitValues sets the startup order:
 * CorrectItemValues first seeds missing database rows, and ReadDisplayInfo then loads the settings
 * into DisplayData. CheckUpdates, CheckAutoBackup, SetDates and the number formatters all read
 * DisplayData later. Most database work goes through the one shared DbHelper.ServerConnection, and
 * OpenConnection treats a connection that is already open as fatal, so callers must leave it
 * closed between uses. The automatic backups in CheckAutoBackup and CompactAccessDB both pass
 * through CopyDB, which logs each copy.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Management;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Data;
using System.Data.OleDb;
using System.IO.Compression;
using OfficeOpenXml;
using Microsoft.Win32;
using System.Diagnostics;
using EasyPassword.About;
using ValdaLor.Classes;
using ValdaLor.Forms;
using ValdaLor.Controls;
using AccessSchedule;
using ActivationLicensing;
using DataAccess;
using Formatting;
using UpdateChecking;

namespace ValdaLor.Code
{
    public class Utils
    {
        #region Public Static Attributes
        /// <summary>
        /// These are multi-character separators. SepRows and SepCols below hold the same text as
        /// one-element arrays.
        /// </summary>
        public const string SepRow = "|*#";
        public const string SepCol = "%$&";
        /// <summary>
        /// Splitting on a character the text does not contain gives a one-element array holding the
        /// whole separator. That is the form String.Split(string[], StringSplitOptions) needs to
        /// split on the full three-character sequence rather than on any one of its characters.
        /// </summary>
        public static string[] SepRows = @"|*#".Split('❤');
        public static string[] SepCols = @"%$&".Split('❤');
        /// <summary>
        /// Shared settings object, null until ReadDisplayInfo runs. CheckUpdates, CheckAutoBackup,
        /// SetDates and the number formatters all read it, so they must run after that.
        /// </summary>
        public static DisplayInfo DisplayData;
        /// <summary>
        /// Private font collections filled by InitSoftwareFonts and read by GetSoftwareFont. A
        /// collection stays empty when its font file could not be written.
        /// </summary>
        public static PrivateFontCollection PfcYekan = new PrivateFontCollection();
        public static PrivateFontCollection PfcYekanEn = new PrivateFontCollection();
        public static PrivateFontCollection PfcKoodak = new PrivateFontCollection();
        #endregion

        #region Public Enums
        /// <summary>
        /// The member order matters. CopyDB uses (int)mode as an index into two parallel 19-entry
        /// arrays of labels, so a new member needs an entry at the same position in both arrays.
        /// </summary>
        public enum CopyDBTypes
        {
            Manual,
            Auto,
            Optimise,
            Update,
            Restore,
            Delete1,
            Delete2,
            Delete3,
            Delete4,
            Delete5,
            Alter,
            Price,
            GroupAdd,
            GroupEdit,
            GroupDelete,
            Excel,
            FinancialYear,
            Delete6,
            Delete7
        }
        /// <summary>
        /// Targets for MoveListViewItems: one step up or down, or straight to the first or last
        /// position.
        /// </summary>
        public enum MoveDirection
        {
            Up,
            Down,
            UpEnd,
            DownEnd
        }
        #endregion

        #region Internet Connected
        /// <summary>
        /// Windows call that reports whether the system sees an Internet connection.
        /// IsConnectedtoInternet discards the flags it writes to description.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        #endregion

        #region Updates
        /// <summary>
        /// Runs the update check at most about once a day when automatic updates are on. The
        /// network part runs on its own thread.
        /// </summary>
        public static void CheckUpdates()
        {
            // بررسی خودکار به روزرسانی
            if (!(DisplayData.AutoUpdate == 2)) { return; }
            // Both values become TimeSpans of their ticks, so the subtraction is the plain time
            // since the last stamp. LastCheckUpdate is stamped with a midnight, so the next run
            // comes at the first call after the following midnight: a stamp at 0:00 and a call at
            // 0:30 the next day gives 1.02 days, which is more than 1.
            TimeSpan TimeNow = new TimeSpan(DateTime.Now.Ticks);
            TimeSpan TimeBase = new TimeSpan(Utils.DisplayData.LastCheckUpdate.Ticks);
            if (TimeNow.Subtract(TimeBase).TotalDays > 1)
            {
                // The check is logged and LastCheckUpdate is stamped and saved before the network
                // thread starts. A slow or failing check therefore is not repeated that day, not even
                // at the next start. Log.Insert opens the connection itself, so the caller's is closed first.
                DbHelper.ServerConnection.Close();
                Classes.Log.Insert(new Log() { Name = "بررسی خودکار به روز رسانی", Type = (int)LogTypes.DataBase, Desc = PersianCalendarHelper.FormatMonthDayYear(DateTime.Today) });
                Utils.DisplayData.LastCheckUpdate = DateTime.Today;
                Utils.DisplayData.SaveLastCheckUpdate();
                // The network call runs on a new thread so startup does not wait for it.
                // CheckUpdatesNet opens its dialog on that same thread.
                new Thread(() => { CheckUpdatesNet(); }).Start();
            }
        }

        /// <summary>
        /// Compares the running assembly's version through VersionChecker and shows the update
        /// dialog modally when it returns true.
        /// </summary>
        public static void CheckUpdatesNet()
        {
            if (VersionChecker.CheckUpdates(Assembly.GetExecutingAssembly().GetName().Version))
            {
                UpdateForm frm = new UpdateForm(true);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Starts an automatic copy into BackupPath when backups are on and enough days have passed
        /// since LastBackup.
        /// </summary>
        public static void CheckAutoBackup()
        {
            // بررسی خودکار پشتیبان گیری
            if (!DisplayData.BackupAuto) { return; }
            // BackupDays 0 means a copy on every check; otherwise the days since LastBackup must
            // reach BackupDays. With BackupDays 7 and a midnight stamp, a call at any hour on the
            // seventh day gives at least 7.0 and starts a copy.
            TimeSpan TimeNow = new TimeSpan(DateTime.Now.Ticks);
            TimeSpan TimeBase = new TimeSpan(Utils.DisplayData.LastBackup.Ticks);
            if ((DisplayData.BackupDays == 0) ||
                    ((TimeNow.Subtract(TimeBase).TotalDays) >= (DisplayData.BackupDays)))
            {
                // The check is logged and LastBackup is stamped and saved before the copy thread
                // starts, so the next check counts the days from today.
                Classes.Log.Insert(new Log() { Name = "بررسی خودکار پشتیبان گیری", Type = (int)LogTypes.Backup, Desc = PersianCalendarHelper.FormatMonthDayYear(DateTime.Today) });
                Utils.DisplayData.LastBackup = DateTime.Today;
                Utils.DisplayData.SaveBackup();
                // The copy runs on a background thread and any exception it throws is swallowed. A
                // failed automatic copy therefore shows no message, and LastBackup already counts
                // it as done.
                new Thread(() =>
                    {
                        try
                        {
                            Utils.CopyDB(Utils.DisplayData.BackupPath, Utils.CopyDBTypes.Auto);
                        }
                        catch
                        {
                        }
                    }).Start();
            }
        }
        #endregion

        #region PDF Print

        /// <summary>
        /// Returns the WMI printer object whose name matches case-insensitively, or null when none
        /// matches or there is no WMI (Mono).
        /// </summary>
        public static ManagementObject ExistPrinter(string printer)
        {
            // Queries every installed printer through WMI and stops at the first whose Name
            // matches. The catch covers only NotImplementedException, so other WMI errors reach
            // the caller.
            using (ManagementObjectSearcher oManagementObjectSearcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_Printer"))
            {
                try
                {
                    using (ManagementObjectCollection oCollection = oManagementObjectSearcher.Get())
                    {
                        foreach (ManagementObject oManagementObject in oCollection)
                        {
                            if (String.Compare(oManagementObject["Name"].ToString(), printer, true) == 0)
                            {
                                return oManagementObject;
                            }
                        }
                    }
                }
                catch (NotImplementedException)
                {
                }
            }
            return null;
        }
        
        /// <summary>
        /// Prints the browser's page through the first installed printer from a fixed list of four.
        /// It makes that printer the system default for the print, then restores the one that was
        /// default before. When none of the four is installed, it shows PdfPrinterForm and returns
        /// false.
        /// </summary>
        public static bool ExportPdf(WebBrowser wb)
        {
            ManagementObject oPrinter = null;
            // Tried in this order; the first one installed wins.
            string[] printers = new string[] { "Microsoft Print to PDF", "Microsoft XPS Document Writer", "DOCUWRITER.COM", "PDFCreator" };
            PrinterSettings ps = new PrinterSettings();
            // The current default printer's name is kept so it can be restored after the print.
            string defaultPrinter = ps.PrinterName;
            int printerIndex = -1;
            for (int i = 0; i < printers.Length; i++)
            {
                oPrinter = ExistPrinter(printers[i]);
                if (oPrinter != null)
                {
                    printerIndex = i;
                    break;
                }
            }
            if ((oPrinter == null))
            {
                Forms.PdfPrinterForm frm = new PdfPrinterForm();
                frm.ShowDialog();
                return false;
            }
            else
            {
                // WebBrowser.Print sends the page to the default printer without a dialog, so this
                // WMI SetDefaultPrinter call is what routes the page to the chosen printer.
                oPrinter.InvokeMethod("SetDefaultPrinter", null, null);
                ps.PrinterName = printers[printerIndex];
                wb.Print();
                try
                {
                    // Restoring the old default is best effort. If that printer is no longer
                    // found, oPrinter is null, the exception is ignored, and the chosen printer
                    // stays the default.
                    oPrinter = ExistPrinter(defaultPrinter);
                    oPrinter.InvokeMethod("SetDefaultPrinter", null, null);
                }
                catch
                {

                }
                ps.PrinterName = defaultPrinter;
                return true;
            }
        }
        #endregion 

        #region Date Convert
        /// <summary>
        /// Picks the calendar from the DateLanguage setting: any value other than English gives
        /// Persian ranges.
        /// </summary>
        public static void SetDates(int index, ref DateTime? from, ref DateTime? to)
        {
            SetDates(index, ref from, ref to, !(Utils.DisplayData.DateLanguage == (int)DateLanguages.English));
        }

        /// <summary>
        /// Fills from and to with the range for one DateIntervals value; fa selects the Persian
        /// calendar.
        /// </summary>
        public static void SetDates(int index, ref DateTime? from, ref DateTime? to, bool fa)
        {
            if (fa)
            {
                SetPersianDates(index, ref from, ref to);
            }
            else
            {
                SetGregorianDates(index, ref from, ref to);
            }
        }
        /// <summary>
        /// Every fixed range holds whole days, with from and to as the midnights of the first and
        /// last day, both included. A value of n outside the cases leaves both bounds untouched.
        /// </summary>
        private static void SetPersianDates(int n, ref DateTime? dFrom, ref DateTime? dTo)
        {
            // شمسی          
            PersianCalendar pc = new PersianCalendar();
            int year = pc.GetYear(DateTime.Today);
            int month = pc.GetMonth(DateTime.Today);
            switch (n)
            {
                case (int)DateIntervals.Today:
                    dFrom = dTo = DateTime.Today;
                    break;
                case (int)DateIntervals.Yesterday:
                    dFrom = dTo = DateTime.Today.AddDays(-1);
                    break;
                case (int)DateIntervals.ThisWeek:
                case (int)DateIntervals.LastWeek:
                    // Shifts DayOfWeek by one so Saturday counts as 0, the start of the Persian
                    // week. On a Wednesday (3) day becomes 4, so the range runs from 4 days back
                    // (Saturday) to 2 days ahead (Friday); the last week lies 7 days further back.
                    int day = ((int)pc.GetDayOfWeek(DateTime.Today) + 1) % 7 + (n == (int)DateIntervals.LastWeek ? 7 : 0);
                    dFrom = DateTime.Today.AddDays(day * -1);
                    dTo = DateTime.Today.AddDays(6 - day);
                    break;
                // Runs from the first day of this Persian month to the day before the first of the
                // next. Month 12 rolls over to month 1 of the next year, since month 13 would
                // throw.
                case (int)DateIntervals.ThisMonth:
                    dFrom = new DateTime(year, month, 1, pc);
                    dTo = (month < 12) ? new DateTime(year, month + 1, 1, pc) : new DateTime(year + 1, 1, 1, pc);
                    dTo = dTo.Value.AddDays(-1);
                    break;
                // The day before the first of this month is the last day of the previous month.
                // Its own year and month then give the first day, so month 1 rolls back into the
                // previous year without a special case.
                case (int)DateIntervals.LastMonth:
                    dTo = new DateTime(year, month, 1, pc).AddDays(-1);
                    dFrom = new DateTime(pc.GetYear(dTo.Value), pc.GetMonth(dTo.Value), 1, pc);
                    break;
                // Covers the whole Persian year: from its first day to the day before the first
                // day of the next year.
                case (int)DateIntervals.ThisYear:
                    dFrom = new DateTime(year, 1, 1, pc);
                    dTo = new DateTime(year + 1, 1, 1, pc);
                    dTo = dTo.Value.AddDays(-1);
                    break;
                // Open-ended ranges keep the caller's existing bound and fall back to today only
                // when it is null. PerPeriod runs from a day onward, and BeforePeriod runs up to a
                // day.
                case (int)DateIntervals.PerPeriod:
                    dTo = null;
                    if (!(dFrom != null)) { dFrom = DateTime.Today; }
                    break;
                case (int)DateIntervals.BeforePeriod:
                    dFrom = null;
                    if (!(dTo != null)) { dTo = DateTime.Today; }
                    break;
                // Both bounds are cleared and left for the caller to fill.
                case (int)DateIntervals.BetweenPeriod:
                    dFrom = dTo = null;
                    break;
            }
        }

        /// <summary>
        /// Gregorian counterpart of SetPersianDates, with the same rules per interval.
        /// </summary>
        private static void SetGregorianDates(int n, ref DateTime? dFrom, ref DateTime? dTo)
        {
            // میلادی               
            int year = DateTime.Today.Year;
            int month = DateTime.Today.Month;
            switch (n)
            {
                case (int)DateIntervals.Today:
                    dFrom = dTo = DateTime.Today;
                    break;
                case (int)DateIntervals.Yesterday:
                    dFrom = dTo = DateTime.Today.AddDays(-1);
                    break;
                case (int)DateIntervals.ThisWeek:
                case (int)DateIntervals.LastWeek:
                    // DayOfWeek counts Sunday as 0, so Saturday (6) also becomes 0 here, giving
                    // the same Saturday-first week. On a Saturday, day is 0 and the range runs
                    // from today to 6 days ahead. For the last week day is 7, so the range runs
                    // from 7 days back to yesterday.
                    int day = ((int)DateTime.Today.DayOfWeek + 1) % 7 + (n == (int)DateIntervals.LastWeek ? 7 : 0);
                    dFrom = DateTime.Today.AddDays(day * -1);
                    dTo = DateTime.Today.AddDays(6 - day);
                    break;
                case (int)DateIntervals.ThisMonth:
                    dFrom = new DateTime(year, month, 1);
                    // December rolls over to January of the next year, and then one day is taken
                    // off to give the last day of this month.
                    dTo = (month < 12) ? new DateTime(year, month + 1, 1) : new DateTime(year + 1, 1, 1);
                    dTo = dTo.Value.AddDays(-1);
                    break;
                case (int)DateIntervals.LastMonth:
                    // This follows the same rollback as the Persian case: in January the result
                    // lands on the last day of December of the previous year.
                    dTo = new DateTime(year, month, 1).AddDays(-1);
                    dFrom = new DateTime(dTo.Value.Year, dTo.Value.Month, 1);
                    break;
                case (int)DateIntervals.ThisYear:
                    dFrom = new DateTime(year, 1, 1);
                    dTo = new DateTime(year + 1, 1, 1);
                    dTo = dTo.Value.AddDays(-1);
                    break;
                case (int)DateIntervals.PerPeriod:
                    dTo = null;
                    if (!(dFrom != null)) { dFrom = DateTime.Today; }
                    break;
                case (int)DateIntervals.BeforePeriod:
                    dFrom = null;
                    if (!(dTo != null)) { dTo = DateTime.Today; }
                    break;
                case (int)DateIntervals.BetweenPeriod:
                    dFrom = dTo = null;
                    break;
            }
        }
          
        #endregion

        #region OleDbCommand Date
        /// <summary>
        /// Builds an OleDbCommand on the shared connection by replacing the marker ' 1 = 1 ' in
        /// query with a date filter on field. The connection is not opened here.
        /// </summary>
        public static OleDbCommand GetDateCmd(string query, string field, DateTime? date1, DateTime? date2)
        {
            string str = "";
            // One day is added to the end date so that the strict '<' below takes in every time of
            // day on the end date. An end day D becomes field < D+1 at midnight.
            if ((date2) != null) { date2 = date2.Value.AddDays(1); }
            // There are three filter shapes, chosen by which bounds are given. With neither bound,
            // the marker becomes empty.
            if (date1 != null && date2 != null)
            {
                str = " (@field >= @date1 AND @field < @date2)";
            }
            else if (date1 == null && date2 != null)
            {
                str = " (@field < @date2)";
            }
            else if (date1 != null && date2 == null)
            {
                str = " (@field >=  @date1)";
            }
            else
            {
                // With no bound, each listed keyword, together with its leading space, is taken
                // out everywhere in the query. This also removes any other WHERE, AND, HAVING,
                // GROUP BY or ORDER BY the query holds, and the last line drops a HAVING without a
                // space.
                query = query.Replace(" WHERE", "");
                query = query.Replace(" AND", "");
                query = query.Replace(" HAVING", "");
                query = query.Replace(" GROUP BY", "");
                query = query.Replace(" ORDER BY", "");
                query = query.Replace("HAVING", "");
            }
            str = str.Replace("@field", field);
            // Every occurrence of ' 1 = 1 ', spaces included, is replaced. The query must contain
            // it for any filter to be applied.
            query = query.Replace(" 1 = 1 ", str);
            OleDbCommand cmd = new OleDbCommand(query, DbHelper.ServerConnection);
            // OleDb binds parameters by position, not by name, so they are added in the order
            // @date1 then @date2, the order they appear in the filter. Only the bounds that are
            // set are added, matching the placeholders present.
            if ((date1) != null) { cmd.Parameters.AddWithValue("@date1", date1.Value.Date); }
            if ((date2) != null) { cmd.Parameters.AddWithValue("@date2", date2.Value.Date); }
            return cmd;
        }

        //روش تابع
        public static OleDbCommand GetDateCmdWithFunc(string query, string field, DateTime? date1, DateTime? date2)
        {
            // Works like GetDateCmd but uses the token #field. field is inserted as plain text, so
            // it can be any expression text, not only a column name.
            string str = "";
            if ((date2) != null) { date2 = date2.Value.AddDays(1); }
            if (date1 != null && date2 != null)
            {
                str = " (#field >= @date1 AND #field < @date2)";
            }
            else if (date1 == null && date2 != null)
            {
                str = " (#field < @date2)";
            }
            else if (date1 != null && date2 == null)
            {
                str = " (#field >= @date1)";
            }
            else
            {
                query = query.Replace(" WHERE", "");
                query = query.Replace(" AND", "");
                query = query.Replace(" HAVING", "");
                query = query.Replace(" GROUP BY", "");
                query = query.Replace(" ORDER BY", "");
                query = query.Replace("HAVING", "");
            }
            str = str.Replace("#field", field);
            query = query.Replace(" 1 = 1 ", str);
            OleDbCommand cmd = new OleDbCommand(query, DbHelper.ServerConnection);
            if ((date1) != null) { cmd.Parameters.AddWithValue("@date1", date1.Value.Date); }
            if ((date2) != null) { cmd.Parameters.AddWithValue("@date2", date2.Value.Date); }
            return cmd;
        }

        /// <summary>
        /// Two-range variant: the first ' 1 = 1 ' takes the filter of field over date1 and date2,
        /// and every later one takes the filter of field2 over date3 and date4. Unlike the other
        /// overloads, date2 and date4 are used as given, with no day added, so the end bound
        /// excludes that day.
        /// </summary>
        public static OleDbCommand GetDateCmd(string query, string field, DateTime? date1, DateTime? date2, string field2, DateTime? date3, DateTime? date4)
        {
            string str = "";
            if (date1 != null && date2 != null)
            {
                str = " (#field >= @date1 AND #field < @date2)";
            }
            else if (date1 == null && date2 != null)
            {
                str = " (#field < @date2)";
            }
            else if (date1 != null && date2 == null)
            {
                str = " (#field >= @date1)";
            }
            else
            {
                query = query.Replace(" WHERE", "");
                query = query.Replace(" AND", "");
                query = query.Replace(" HAVING", "");
                query = query.Replace(" GROUP BY", "");
            }
            str = str.Replace("#field", field);
            // The Regex overload with a count of 1 replaces only the first marker, leaving the
            // rest for the second filter.
            query = new System.Text.RegularExpressions.Regex(" 1 = 1 ").Replace(query, str, 1);
            str = "";
            if (date3 != null && date4 != null)
            {
                str = " (#field >= @date3 AND #field < @date4)";
            }
            else if (date3 == null && date4 != null)
            {
                str = " (#field < @date4)";
            }
            else if (date3 != null && date4 == null)
            {
                str = " (#field >= @date3)";
            }
            else
            {
                // With neither date3 nor date4, the keyword removal runs again over the whole
                // query, which by now also holds the first filter.
                query = query.Replace(" WHERE", "");
                query = query.Replace(" AND", "");
                query = query.Replace(" HAVING", "");
                query = query.Replace(" GROUP BY", "");
            }
            str = str.Replace("#field", field2);
            query = query.Replace(" 1 = 1 ", str);
            OleDbCommand cmd = new OleDbCommand(query, DbHelper.ServerConnection);
            // Binding is positional here too. The four values are added in placeholder order,
            // first range before second, which matches the query as long as its first marker comes
            // before the second.
            if ((date1) != null) { cmd.Parameters.AddWithValue("@date1", date1.Value.Date); }
            if ((date2) != null) { cmd.Parameters.AddWithValue("@date2", date2.Value.Date); }
            if ((date3) != null) { cmd.Parameters.AddWithValue("@date3", date3.Value.Date); }
            if ((date4) != null) { cmd.Parameters.AddWithValue("@date4", date4.Value.Date); }
            return cmd;
        }
        #endregion

        #region Time Convert
        /// <summary>
        /// Turns 'hh:mm' into minutes since midnight: '08:30' gives 8*60+30 = 510. Text without a
        /// ':' throws when ss[1] is read, and non-numeric parts throw from int.Parse.
        /// </summary>
        public static int SetTime(string time)
        {
            string[] ss = time.Split(':');
            int hour = int.Parse(ss[0]);
            int min = int.Parse(ss[1]);
            return ((hour * 60) + min);
        }

        /// <summary>
        /// Inverse of SetTime: 510 gives 8 and 30, printed as '08:30'. Hours are not wrapped at 24,
        /// so 1500 gives '25:00'.
        /// </summary>
        public static string GetTime(int time)
        {
            int hour = time / 60;
            int min = time % 60;
            return hour.ToString("00") + ":" + min.ToString("00");
        }

        /// <summary>
        /// Checks only that a minutes part exists, parses and is at most 59; the hour is not
        /// checked. '25:30' passes, while '12:75', '12' and '12:xx' give false.
        /// </summary>
        public static bool ValidTime(string time)
        {
            try
            {
                return (int.Parse(time.Split(':')[1]) <= 59);
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Export Excel
        /// <summary>
        /// Writes headers to row 1 and each data row below it in a new workbook, styles the filled
        /// block, saves the file and opens it in its associated program. Any failure before the
        /// opening step shows an error box and returns false.
        /// </summary>
        public static bool ExportExcel(string path, List<string> headers, List<string[]> data)
        {
            try
            {
                FileInfo file = new FileInfo(path);
                // The existing file is deleted first, because an ExcelPackage built on an existing
                // file opens that file instead of starting empty. A new FileInfo is taken because
                // the old one keeps its cached Exists value.
                if ((file.Exists))
                {
                    file.Delete();
                    file = new FileInfo(path);
                }
                using (ExcelPackage package = new ExcelPackage(file))
                {
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Sheet1");
                    for (int i = 0; (i < headers.Count); i += 1)
                    {
                        worksheet.Cells[1, (i + 1)].Value = headers[i];
                    }

                    for (int i = 0; (i < data.Count); i += 1)
                    {
                        for (int j = 0; (j < data[i].Length); j += 1)
                        {
                            // Text that StringTools.IsNumber accepts is stored as a double so the
                            // sheet treats it as a number; everything else goes in as text.
                            if (StringTools.IsNumber(data[i][j]))
                            {
                                worksheet.Cells[(i + 2), (j + 1)].Value = Convert.ToDouble(StringTools.GetExcellNumber(data[i][j]));
                            }
                            else
                            {
                                worksheet.Cells[(i + 2), (j + 1)].Value = data[i][j];
                            }
                        }
                    }

                    // Styles rows 1 to data.Count + 1 and columns 1 to headers.Count. Cells of a
                    // data row longer than the header row keep the default style.
                    using (ExcelRange range = worksheet.Cells[1, 1, (data.Count + 1), headers.Count])
                    {
                        range.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        range.Style.Fill.BackgroundColor.SetColor(Color.White);
                        range.Style.Font.Color.SetColor(Color.Black);
                        range.Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                        range.Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                        range.Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                        range.Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                        range.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
                        range.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        range.Style.Font.Name = "w_YEKAN";
                        range.Style.Font.Size = 12;
                    }

                    // The header row is then restyled over the common style, with bold white text
                    // on a blue fill.
                    using (ExcelRange range = worksheet.Cells[1, 1, 1, headers.Count])
                    {
                        range.Style.Font.Bold = true;
                        range.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        range.Style.Fill.BackgroundColor.SetColor(Color.FromArgb(0, 162, 232));
                        range.Style.Font.Color.SetColor(Color.White);
                    }

                    // Column widths fit their content, with 0 as the smallest allowed width.
                    worksheet.Cells.AutoFitColumns(0);
                    package.Workbook.Properties.Title = "EasyPassword";
                    package.Workbook.Properties.Author = "ValdaLor";
                    package.Workbook.Properties.Comments = "";
                    package.Workbook.Properties.Company = "ValdaLor";
                    package.Save();
                    // Where no program opens the file (no associated program), the export still stands.
                    try { Process.Start(package.File.FullName); } catch (System.ComponentModel.Win32Exception) { }
                }
            }
            catch
            {
                MessageBoxFa.Show("خطا", "خطا در خروجی فایل", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Plain version of ExportExcel: every value goes in as text, no styles are set and the
        /// file is not opened afterward. The same delete-first rule applies.
        /// </summary>
        public static bool ExportExcelClassic(string path, List<string> headers, List<string[]> data)
        {
            try
            {
                FileInfo file = new FileInfo(path);
                if ((file.Exists))
                {
                    file.Delete();
                    file = new FileInfo(path);
                }
                using (ExcelPackage package = new ExcelPackage(file))
                {
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("sheet1");
                    for (int i = 0; (i < headers.Count); i += 1)
                    {
                        worksheet.Cells[1, (i + 1)].Value = headers[i];
                    }

                    for (int i = 0; (i < data.Count); i += 1)
                    {
                        for (int j = 0; (j < data[i].Length); j += 1)
                        {
                            worksheet.Cells[(i + 2), (j + 1)].Value = data[i][j];
                        }
                    }
                    worksheet.Cells.AutoFitColumns(0);
                    package.Workbook.Properties.Title = "EasyPassword";
                    package.Workbook.Properties.Author = "ValdaLor";
                    package.Workbook.Properties.Comments = "";
                    package.Workbook.Properties.Company = "ValdaLor";
                    package.Save();
                }
            }
            catch
            {
                MessageBoxFa.Show("خطا", "خطا در خروجی فایل", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }
        #endregion

        #region Print Page & Margin
        /// <summary>
        /// Writes page-setup values for the current user under the registry key that WebBrowser
        /// printing reads. shrink_to_fit and even_odds_backgrounds_printable are set to 1. Nothing
        /// is written when the key does not exist, and every error is ignored.
        /// </summary>
        public static void SetPrinterPage()
        {
            try
            {
                string path = @"Software\Microsoft\Internet Explorer\PageSetup";
                RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true);
                if (key != null)
                {
                    key.SetValue("shrink_to_fit", 1, RegistryValueKind.DWord);
                    key.SetValue("page_orientation", 9, RegistryValueKind.DWord);
                    key.SetValue("even_odds_backgrounds_printable", 1, RegistryValueKind.DWord);
                    key.Close();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sets the top and bottom margins under the same key. RegistryKey.SetValue stores a double
        /// as its text, so each margin is written as the string value '1'.
        /// </summary>
        public static void SetPrinterMargin()
        {
            try
            {
                string path = @"Software\Microsoft\Internet Explorer\PageSetup";
                RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true);
                if (key != null)
                {
                    key.SetValue("margin_bottom", 1.0);
                    key.SetValue("margin_top", 1.0);
                    key.Close();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Empties the header and footer strings so printed pages carry neither. InitValues runs
        /// this at every start.
        /// </summary>
        public static void SetPrinterHeaderFooter()
        {
            try
            {
                string path = @"Software\Microsoft\Internet Explorer\PageSetup";
                RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true);
                if (key != null)
                {
                    key.SetValue("footer", "");
                    key.SetValue("header", "");
                    key.SetValue("printortho_flags", "3");
                    key.Close();
                }
            }
            catch
            {

            }
        }
        #endregion

        #region Time Hour
        /// <summary>
        /// Turns 'hh:mm' into fractional hours: '08:30' gives 8 + 30/60 = 8.5. It fails on bad
        /// input the same way SetTime does.
        /// </summary>
        public static double SetTimeH(string time)
        {
            string[] ss = time.Split(':');
            double hour = double.Parse(ss[0]);
            double min = double.Parse(ss[1]);
            return hour + (min / 60d);
        }

        /// <summary>
        /// Inverse of SetTimeH: 8.5 gives hour 8 and 0.5*60 = 30 minutes, printed as '08:30'.
        /// Minutes are cut, not rounded, so 8.2 yields 11.999... minutes and prints '08:11'.
        /// </summary>
        public static string GetTimeH(double time)
        {
            int hour = (int)Math.Floor(time);
            int min = (int)((time % 1) * 60);
            return hour.ToString("00") + ":" + min.ToString("00");
        }

        /// <summary>
        /// Makes the same check as ValidTime: only the minutes part is tested.
        /// </summary>
        public static bool ValidTimeH(string time)
        {
            try
            {
                return (int.Parse(time.Split(':')[1]) <= 59);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Converts minutes to fractional hours: 90 gives 1 + 30/60 = 1.5.
        /// </summary>
        public static double ConvertMinToHour(int time)
        {
            int hour = time / 60;
            int min = time % 60;
            return hour + (min / 60d);
        }
        #endregion

        #region Number Convert
        /// <summary>
        /// Formats using the shared DisplayData settings.
        /// </summary>
        public static string ToNumberString(double value, bool money)
        {
            return ToNumberString(value, money, DisplayData);
        }

        /// <summary>
        /// Builds a custom .NET format from FormatMoney or FormatValue. A setting of 0 or below
        /// gives that many decimals, so -2 gives '0.00'. A positive setting rounds to that power of
        /// ten and prints no decimals: with 3, 12345 becomes Math.Round(12.345) * 1000 = 12000.
        /// </summary>
        public static string ToNumberString(double value, bool money, DisplayInfo info)
        {
            int format = money ? info.FormatMoney : info.FormatValue;
            string str = "";
            if (format <= 0)
            {
                for (int i = 0; i < (format * (-1)); i++)
                {
                    str += "0";
                }
                str = "0." + str;
            }
            else
            {
                str = "#";
                // Math.Round rounds halves to even, so with a setting of 3, 2500 becomes 2000 and
                // 3500 becomes 4000.
                value = Math.Round(value / Math.Pow(10, format), 0) * (Math.Pow(10, format));
            }
            if (!money) str = str.Replace(",", "");
            // The three sections are positive, negative and zero, and zero prints as an empty
            // string. Because the negative section carries no minus sign, .NET prints negatives
            // without one. The result then passes through
            // PersianCalendarHelper.FormatNumberForDisplay.
            return PersianCalendarHelper.FormatNumberForDisplay(value.ToString(str + ";" + str + ";''"));
        }

        public static string ToNumberStringList(double value, bool money)
        {
            return ToNumberStringList(value, money, false);
        }

        /// <summary>
        /// Uses the same rounding as ToNumberString, but reads DisplayData directly and skips
        /// FormatNumberForDisplay.
        /// </summary>
        public static string ToNumberStringList(double value, bool money, bool leftNegative)
        {
            int format = money ? DisplayData.FormatMoney : DisplayData.FormatValue;
            string str = "";
            if (format <= 0)
            {
                for (int i = 0; i < (format * (-1)); i++)
                {
                    str += "0";
                }
                str = "0." + str;
            }
            else
            {
                str = "#";
                value = Math.Round(value / Math.Pow(10, format), 0) * (Math.Pow(10, format));
            }
            if (!money) str = str.Replace(",", "");
            // With leftNegative, a single-section format is used, so .NET adds its own leading
            // minus and zero prints as '0' or '0.00'. Otherwise negatives get an explicit '-' and
            // zero prints empty.
            if (leftNegative) return value.ToString(str);
            else return value.ToString(str + ";-" + str + ";''");
        }
        #endregion

        #region Copy DBs
        /// <summary>
        /// Copies into the default tmp folder with no extra description.
        /// </summary>
        public static string CopyDB(CopyDBTypes mode)
        {
            return CopyDB(mode, "");
        }

        /// <summary>
        /// Copies into path with no extra description.
        /// </summary>
        public static string CopyDB(string path, CopyDBTypes mode)
        {
            return CopyDB(path, mode, "");
        }

        /// <summary>
        /// The default target is the tmp folder under Spec.CurrentDirectory. The backslash is added
        /// only when the directory lacks a trailing one.
        /// </summary>
        public static string CopyDB(CopyDBTypes mode, string desc)
        {
            string path = Spec.CurrentDirectory;
            if (path.EndsWith(@"\"))
            {
                path += @"tmp\";
            }
            else
            {
                path += @"\tmp\";
            }
            return CopyDB(path, mode, desc);
        }

        /// <summary>
        /// Copies the active database file into a new folder under path, plus the picture folder
        /// when Spec.PicDir is set, then logs the copy. The folder is named '&lt;software
        /// name&gt;-yyyyMMdd-HHmmss-&lt;label&gt;&lt;desc&gt;'. Two copies made in the same second
        /// with the same mode and desc share one folder, and the second overwrites the first.
        /// </summary>
        public static string CopyDB(string path, CopyDBTypes mode, string desc)
        {
            // Persian labels, one per CopyDBTypes member in the same order, used in the folder
            // name; modeF holds the matching log names. An enum value past the end of either array
            // throws IndexOutOfRangeException.
            string[] modes = new string[] { "بشتیبان گیری دستی", "بشتیبان گیری خودکار",
                 "بهینه سازی", "به روز رسانی", "بازگردانی", "حذف فاکتور خرید", "حذف فاکتور فروش",
                "حذف سند حسابداری","حذف عملیات","حذف فاکتور موقت","انجام عملیات تغییر ساختار",
                "افزایش قیمت گروهی اجناس","انجام عملیات ادغام گروه","انجام عملیات ویرایش گروه",
                "انجام عملیات انتقال گروه", "انجام عملیات خروجی اکسل",
                "عملیات سال مالی", "حذف فاکتور برگشت از خرید", "حذف فاکتور برگشت از فروش"
            };
            string[] modeF = new string[] { "manuals", "autos", "optimized", "updated", "restored",
                "deletedF1", "deletedF2", "deletedD", "deletedP","deletedT","altered",
                "price", "group add", "group edit", "group delete", "excel",
                "fyear","deletedR1","deletedR2"
            };
            string d = DateTime.Now.ToString("yyyyMMdd-HHmmss-") + modes[(int)mode] + desc;
            string p = path;
            if (!p.EndsWith(@"\")) p += @"\";
            string files = "";
            string dataPath = "";
            // The server and local setups differ only in which software and database names are
            // used.
            if (DbHelper.UseServerDatabase)
            {
                p = System.IO.Path.Combine(p, Spec.SoftwareNameServer + "-" + d);
                Directory.CreateDirectory(p);
                files = System.IO.Path.Combine(Spec.CurrentDirectory, Spec.DBNameServer + ".mdb");
                dataPath = System.IO.Path.Combine(p, Spec.DBNameServer + ".mdb");
            }
            else
            {
                p = System.IO.Path.Combine(p, Spec.SoftwareName + "-" + d);
                Directory.CreateDirectory(p);
                files = System.IO.Path.Combine(Spec.CurrentDirectory, Spec.DBName + ".mdb");
                dataPath = System.IO.Path.Combine(p, Spec.DBName + ".mdb");
            }
            // Overwrites any file of the same name already in the target folder.
            File.Copy(files, dataPath, true);
            // mainPath keeps the database copy's path for the log, because dataPath is reused for
            // the picture folder.
            string mainPath = dataPath;
            if (Spec.PicDir != "")
            {
                files = System.IO.Path.Combine(Spec.CurrentDirectory, Spec.PicDir);
                dataPath = System.IO.Path.Combine(p, Spec.PicDir);
                CopyDirectory(files, dataPath);
            }
            Classes.Log.Insert(new Log()
            {
                Name = modeF[(int)mode],
                Type = (int)LogTypes.DataBase,
                Desc = mainPath
            });
            // Returns the picture folder copy when Spec.PicDir is set, and the database copy
            // otherwise.
            return dataPath;
        }
        #endregion

        #region Compact Database
        /// <summary>
        /// Backs up the database with mode Optimise, then runs the compaction helper program with
        /// the database file name and password joined into one argument. The argument is encrypted
        /// when LicenseValidator.Encrypt succeeds, and the first line the helper prints becomes a
        /// Persian message.
        /// </summary>
        public static string CompactAccessDB()
        {
            CopyDB(CopyDBTypes.Optimise);
            string dbpass = Spec.DBName + ".mdb" + Spec.DBPass;
            try
            {
                dbpass = LicenseValidator.Encrypt(dbpass, "ENCRYPTION_KEY_PLACEHOLDER");
            }
            catch { }
            // Output is redirected so the helper's status code can be read. Redirection needs
            // UseShellExecute false, and no window is shown.
            Process p = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = "cmdcompact.dll",
                    Arguments = dbpass,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true
                }
            };
            try
            {
                p.Start();
                // Only the first output line is read, and the process is not waited for. A null
                // line, from a helper that printed nothing, falls to the default case.
                string ret = p.StandardOutput.ReadLine();
                string msg = "";
                switch (ret)
                {
                    // The codes are: 1 file not found, 2 compaction error, 3 temporary file not
                    // created, 4 file not replaced, 0 success. Anything else is an unknown error.
                    case "1":
                        msg = "فایل یافت نشد";
                        break;
                    case "2":
                        msg = "خطا در عملیات بهینه سازی";
                        break;
                    case "3":
                        msg = "فایل موقت بهینه سازی ساخته نشد";
                        break;
                    case "4":
                        msg = "فایل جایگزین نشد";
                        break;
                    case "0":
                        msg = "بهینه سازی با موفقیت انجام شد";
                        break;
                    default:
                        msg = "خطای نامشخص";
                        break;
                }
                return msg;
            }
            catch
            {
                // A helper that cannot be started is reported the same way as code 1, file not
                // found.
                return "فایل یافت نشد";
            }
        }
        #endregion

        #region Read & Init Display Info
        /// <summary>
        /// Replaces DisplayData with a fresh object filled by DisplayInfo.Read, so every later
        /// reader sees the stored settings.
        /// </summary>
        public static void ReadDisplayInfo()
        {
            DisplayData = new DisplayInfo();
            DisplayData.Read();
        }
        #endregion

        #region Some Functions
        /// <summary>
        /// Makes sure the one-row settings tables hold their default rows and widens a shorter
        /// Item_Values string. It opens the shared connection through OpenConnection, so the
        /// connection must be closed on entry, and it closes the connection at the end.
        /// </summary>
        public static void CorrectItemValues()
        {
            OpenConnection();
            OleDbDataReader dr = new OleDbCommand("SELECT * FROM Item_Values", DbHelper.ServerConnection).ExecuteReader();
            // Only the first row is read. When there is none, a row with ID 1 and empty text is
            // inserted.
            if (dr.Read())
            {
                char[] split = { '#' };
                string[] s = dr["Item_Value_Rows"].ToString().Split(split);
                // A string with fewer than 13 '#'-separated parts gets five empty fields after the
                // tenth, and it needs at least 12 parts. 'v0#...#v11' becomes
                // 'v0#...#v9######v10#v11#', moving v10 and v11 five places on. Twelve values with
                // a trailing '#' already split into 13 parts and are left alone.
                if (s.Length < 13)
                {
                    string temp = "";
                    for (int i = 0; i < 10; i++)
                    {
                        temp = temp + s[i] + "#";
                    }
                    temp += "#####";
                    temp = temp + s[10] + "#" + s[11] + "#";

                    // Single quotes are doubled so a value holding ' stays inside the SQL string
                    // literal.
                    DbHelper.ExecuteCommand("UPDATE Item_Values SET Item_Value_Rows = '" + temp.Replace("'", "''")
                        + "' WHERE Item_Value_ID = '1'");
                }
            }
            else
            {
                DbHelper.ExecuteCommand("INSERT INTO Item_Values (Item_Value_ID,Item_Value_Rows) "
                    + "VALUES (1,'')");
            }
            dr.Close();

            // Each settings table below gets one default row when it is empty and is left alone
            // otherwise.
            if ((int)DbHelper.ExecuteScalarCommand("SELECT COUNT (*) FROM Set_File") == 0)
            {
                DbHelper.ExecuteCommand("INSERT INTO Set_File (Name_Store) VALUES ('')");
            }
            if ((int)DbHelper.ExecuteScalarCommand("SELECT COUNT (*) FROM Factor_Temp_Set") == 0)
            {
                DbHelper.ExecuteCommand("INSERT INTO Factor_Temp_Set (ID) VALUES (1)");
            }
            if ((int)DbHelper.ExecuteScalarCommand("SELECT COUNT (*) FROM Set_DesignFactor") == 0)
            {
                DbHelper.ExecuteCommand("INSERT INTO Set_DesignFactor "
                                  + "(ID,Style,WidthF,FooterF,UnderlineF,FontFactorType,FontFactorSizeType,ShowD,ShowF,ShowsF,"
                                  + "ShowNF,ShowT,ShowNS,ShowP,ShowNP,ShowRes,ShowR,ShowDisc,ShowAdd,ShowAddPrice,ShowQty,ShowRealPrice) "
                                  + "VALUES (1,'شیشه آبی ساده',58,'','',0,0,1,1,0,0,1,1,0,0,1,1,1,1,0,1,0)");
            }
            // The checks and defaults CHECK_QUERY_4 to 24 (and READ_QUERY_7, whose flags were
            // saved as settings) are hidden text: those statements are dropped.
            // Runs on every call, so this label is reset each time.
            DbHelper.ExecuteCommand("UPDATE Set_Label SET NameSilver = 'نقره'");
            // The connection is closed here so the next OpenConnection call does not find it open
            // and end the program.
            DbHelper.ServerConnection.Close();
        }

        /// <summary>
        /// Startup order: CorrectItemValues runs first while the shared connection is still closed,
        /// as OpenConnection requires. Schedule setup, the print header and footer, and the
        /// settings load into DisplayData follow. SMS.ReadDB and Pattern.ReadDB come next, and the
        /// daily copy check runs last.
        /// </summary>
        public static void InitValues()
        {
            CorrectItemValues();
            ScheduleGuard.Initialize();
            SetPrinterHeaderFooter();
            ReadDisplayInfo();
            SMS.ReadDB();
            Pattern.ReadDB();
            ScheduleGuard.RunDailyCopyIfNeeded();
        }

        /// <summary>
        /// Replaces the word 'تومان' in each item with CurrencyLabel.Currency plus a space; items
        /// without the word stay unchanged.
        /// </summary>
        public static void EditCheckedListCurrency(ref CheckedListBox clb)
        {
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.Items[i] = clb.Items[i].ToString().Replace("تومان", CurrencyLabel.Currency + " ");
            }
        }

        /// <summary>
        /// Applies the same currency replacement to the ListView column headers.
        /// </summary>
        public static void EditListViewCurrency(ref ListView lv)
        {
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                lv.Columns[i].Text = lv.Columns[i].Text.Replace("تومان", CurrencyLabel.Currency + " ");
            }
        }

        /// <summary>
        /// Copies the top-level files of source into target, creating target and overwriting files
        /// there. Subfolders are not copied, and a file that fails to copy is skipped. A missing
        /// source throws from GetFiles.
        /// </summary>
        public static void CopyDirectory(string source, string target)
        {
            DirectoryInfo dir = new DirectoryInfo(source);
            Directory.CreateDirectory(target);
            foreach (FileInfo fi in dir.GetFiles())
            {
                try
                {
                    fi.CopyTo(System.IO.Path.Combine(target, fi.Name), true);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Opens the shared connection. Finding it already open counts as a broken state: the user
        /// is told, RestartApp runs and the process ends.
        /// </summary>
        public static void OpenConnection()
        {
            if (DbHelper.ServerConnection.State == System.Data.ConnectionState.Open)
            {
                MessageBoxFa.Show("در این حالت برنامه نمی تواند اجرا شود", "!خطازمان اجرا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                DbHelper.ServerConnection.Close();
                RestartApp();
                Environment.Exit(0);
            }
            else
            {
                // When opening fails, the user is offered a retry only in server mode or with a
                // server database. Yes retries until the connection opens, and No ends the
                // process. In local mode the failure is ignored and the connection stays closed.
                try
                {
                    DbHelper.ServerConnection.Open();
                }
                catch
                {
                    if (DbHelper.UseServerDatabase || Spec.IsServer)
                    {
                        string msg = "شما به بانک اطلاعاتی متصل نشده اید \nلطفا بررسی کنید که بانک اطلاعاتی در محل موردنظر وجود داشته باشد و مسیر آن صحیح تنظیم شده باشد و سپس برنامه را مجدد با کلیک کردن بر روی کلید سعی مجدد اجرا نمایید.\n\n آیا می خواهید مجدد اتصال به بانک اطلاعاتی را سعی نمایید؟؟";
                        if (Spec.IsServer) { msg = "سرویس برنامه به بانک اطلاعاتی متصل نمی باشد\nآیا مجدد اتصال به بانک اطلاعاتی را سعی نمایید؟"; }
                        while (true)
                        {
                            if (MessageBoxFa.Show(msg, "عدم اتصال به بانک اطلاعاتی", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
                            {
                                try
                                {
                                    DbHelper.ServerConnection.Open();
                                    break;
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                Environment.Exit(0);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the same already-open check for the local connection. Here a failed Open throws to
        /// the caller with no retry.
        /// </summary>
        public static void OpenConnectionLocal()
        {
            if (DbHelper.LocalConnection.State == System.Data.ConnectionState.Open)
            {
                MessageBoxFa.Show("در این حالت برنامه نمی تواند اجرا شود", "!خطازمان اجرا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                DbHelper.LocalConnection.Close();
                RestartApp();
                Environment.Exit(0);
            }
            else
            {
                DbHelper.LocalConnection.Open();
            }
        }

        /// <summary>
        /// Starts the '&lt;SoftwareName&gt;_Start.exe' launcher from the local folder, ignoring any
        /// failure, then asks the message loops to close. The callers shown still call
        /// Environment.Exit afterward to stop at once.
        /// </summary>
        public static void RestartApp()
        {
            try
            {
                System.Diagnostics.Process.Start(System.IO.Path.Combine(Spec.CurrentDirectoryLocal, Spec.SoftwareName + "_Start.exe"));
            }
            catch
            {
            }
            Application.Exit();
        }        
        #endregion

        #region Check Connected To Internet
        /// <summary>
        /// Returns true when Windows reports a connection. It does not test that any particular
        /// server answers.
        /// </summary>
        public static bool IsConnectedtoInternet()
        {
            int Desc;
            return InternetGetConnectedState(out Desc, 0);
        }
        #endregion

        #region Get Factor Date
        /// <summary>
        /// Builds a number from today's Persian date, as two-digit year, month and day, followed by
        /// maxID padded to four digits, so 27 ends in 0027. Ids above 9999 print in full, which
        /// makes the number longer.
        /// </summary>
        public static string GetFactorDate(int maxID)
        {
            PersianCalendar pc = new PersianCalendar();

            // Substring(2) keeps the last two digits of the four-digit Persian year.
            string year = pc.GetYear(DateTime.Now).ToString().Substring(2);
            string month = pc.GetMonth(DateTime.Now).ToString("00");
            string day = pc.GetDayOfMonth(DateTime.Now).ToString("00");
            return year + month + day + maxID.ToString("0000");
        }
        #endregion

        #region Move ListView
        /// <summary>
        /// Moves the first selected item and renumbers the first column 1..n. Sorting is switched
        /// off first, or the list would re-sort and undo the move. With nothing selected,
        /// SelectedItems[0] throws.
        /// </summary>
        public static void MoveListViewItems(ListView sender, MoveDirection direction)
        {
            sender.Sorting = SortOrder.None;
            sender.ListViewItemSorter = null;

            ListViewItem Item = sender.SelectedItems[0];
            int I = 0;

            switch (direction)
            {
                case MoveDirection.Up:
                    // Targets are clamped, so Up on the first item and Down on the last put the
                    // item back where it was.
                    I = Math.Max(Item.Index - 1, 0);
                    break;
                case MoveDirection.Down:
                    I = Math.Min(Item.Index + 1, sender.Items.Count - 1);
                    break;
                case MoveDirection.UpEnd:
                    I = 0;
                    break;
                case MoveDirection.DownEnd:
                    I = sender.Items.Count - 1;
                    break;
            }
            // The target is worked out before the removal. With 5 items, DownEnd gives 4; after
            // the removal 4 items remain, so Insert(4) appends and the item ends last. Down from
            // index 2 gives 3, and the item lands at index 3.
            sender.Items.RemoveAt(Item.Index);
            sender.Items.Insert(I, Item);
            for (int n = 0; (n < sender.Items.Count); n++)
            {
                sender.Items[n].SubItems[0].Text = (n + 1).ToString();
            }
        }
        #endregion

        #region ReplaceText
        /// <summary>
        /// Replaces oldText with newText in each column header.
        /// </summary>
        public static void TextReplace(ListView lv, string oldText, string newText)
        {
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                lv.Columns[i].Text = lv.Columns[i].Text.Replace(oldText, newText);
            }
        }

        /// <summary>
        /// Writes each item back as its replaced string, so items that were not strings become
        /// strings.
        /// </summary>
        public static void TextReplace(ComboBox cmb, string oldText, string newText)
        {
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                cmb.Items[i] = cmb.Items[i].ToString().Replace(oldText, newText);
            }
        }

        /// <summary>
        /// Covers only the direct children of the group box. Combo boxes, matched by exact type,
        /// are the only children whose items are also rewritten.
        /// </summary>
        public static void TextReplace(GroupBox gb, string oldText, string newText)
        {
            foreach (Control c1 in gb.Controls)
            {
                c1.Text = c1.Text.Replace(oldText, newText);
                if (c1.GetType() == typeof(ComboBox))
                {
                    TextReplace((ComboBox)c1, oldText, newText);
                }
            }
        }

        /// <summary>
        /// Replaces the text and the tooltip text of each item in the strip; a null tooltip is left
        /// as it is.
        /// </summary>
        public static void TextReplace(ToolStrip ts, string oldText, string newText)
        {
            foreach (var item in ts.Items)
            {
                for (int i = 0; i < ts.Items.Count; i += 1)
                {
                    ts.Items[i].Text = ts.Items[i].Text.Replace(oldText, newText);
                    if (ts.Items[i].ToolTipText != null)
                    {
                        ts.Items[i].ToolTipText = ts.Items[i].ToolTipText.Replace(oldText, newText);
                    }
                }
            }
        }

        /// <summary>
        /// Walks only the top-level controls of the form, then its caption, and skips a WebBrowser.
        /// The checks compare exact types, so a control derived from GroupBox, ComboBox, ListView
        /// or ToolStrip gets its own Text replaced but its contents are not descended into.
        /// </summary>
        public static void TextReplace(Form form, string oldText, string newText)
        {
            foreach (Control c1 in form.Controls)
            {
                if (c1.GetType() == typeof(WebBrowser))
                {
                    continue;
                }
                c1.Text = c1.Text.Replace(oldText, newText);
                if (c1.GetType() == typeof(GroupBox))
                {
                    TextReplace((GroupBox)c1, oldText, newText);
                }
                else if (c1.GetType() == typeof(ComboBox))
                {
                    TextReplace((ComboBox)c1, oldText, newText);
                }
                else if (c1.GetType() == typeof(ListView))
                {
                    TextReplace((ListView)c1, oldText, newText);
                }
                else if (c1.GetType() == typeof(ToolStrip))
                {
                    TextReplace((ToolStrip)c1, oldText, newText);
                }
            }
            form.Text = form.Text.Replace(oldText, newText);
        }
        #endregion

        #region GetUrlData
        /// <summary>
        /// Downloads url as text, asking for gzip and decompressing the reply. If any of that
        /// fails, for example on a reply that is not gzip, it downloads again uncompressed, and an
        /// error in that second download reaches the caller.
        /// </summary>
        public static string GetUrlData(string url)
        {
            using (var c = new WebClient())
            {
                // These ServicePointManager settings are process-wide: every later request in the
                // program is limited to TLS 1.2, with up to 9999 connections per host.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.DefaultConnectionLimit = 9999;
                try
                {
                    c.Headers.Add("User-Agent", "EasyPassword Software");
                    c.Headers[HttpRequestHeader.ContentType] = "Keep-Alive";
                    // The UTF-8 setting applies to DownloadString in the fallback. The gzip path
                    // reads through a StreamReader, which detects a byte-order mark and otherwise
                    // reads UTF-8.
                    c.Encoding = Encoding.UTF8;
                    c.Headers[HttpRequestHeader.AcceptEncoding] = "gzip";
                    c.Headers.Add("Accept-Language", "en-US,en;q=0.5");
                    using (StreamReader reader = new StreamReader(new GZipStream(c.OpenRead(url), CompressionMode.Decompress)))
                        return reader.ReadToEnd();
                }
                catch
                {
                    return c.DownloadString(url);
                }
            }
        }
        #endregion

        #region Font & Setting
        /// <summary>
        /// Writes each embedded font to the local folder only when the file is missing, then
        /// registers it with its collection. A write that fails is ignored.
        /// </summary>
        public static void InitSoftwareFonts()
        {
            string yekanName = System.IO.Path.Combine(Spec.CurrentDirectoryLocal, "w_YEKAN.ttf");
            if (!File.Exists(yekanName))
            {
                try
                {
                    File.WriteAllBytes(yekanName, Sources.MainResource.B_Yekan);
                }
                catch
                {
                }
            }
            // The font resources are absent where their names are hidden: no file, no font.
            if (File.Exists(yekanName)) PfcYekan.AddFontFile(yekanName);

            string yekanEnName = System.IO.Path.Combine(Spec.CurrentDirectoryLocal, "YekanEn.ttf");
            if (!File.Exists(yekanEnName))
            {
                try
                {
                    File.WriteAllBytes(yekanEnName, Sources.MainResource.B_Yekan_En);
                }
                catch
                {
                }
            }
            if (File.Exists(yekanEnName)) PfcYekanEn.AddFontFile(yekanEnName);

            string koodakName = System.IO.Path.Combine(Spec.CurrentDirectoryLocal, "w_KOODAK.ttf");
            if (!File.Exists(koodakName))
            {
                try
                {
                    File.WriteAllBytes(koodakName, Sources.MainResource.B_Koodak);
                }
                catch
                {
                }
            }
            if (File.Exists(koodakName)) PfcKoodak.AddFontFile(koodakName);
        }

        /// <summary>
        /// Indices 0 to 5 pick a registered font at a set size, and 6 and 7 pick Tahoma; any other
        /// index returns null. An empty collection makes Families[0] throw, and the catch falls
        /// back to Tahoma 9.
        /// </summary>
        public static Font GetSoftwareFont(int index)
        {
            Font font = null;
            try
            {
                switch (index)
                {
                    case 0:
                        font = new Font(PfcYekan.Families[0], 9.5f);
                        break;
                    case 1:
                        font = new Font(PfcYekan.Families[0], 11.5f);
                        break;
                    case 2:
                        font = new Font(PfcYekanEn.Families[0], 11);
                        break;
                    case 3:
                        font = new Font(PfcYekanEn.Families[0], 13);
                        break;
                    case 4:
                        font = new Font(PfcKoodak.Families[0], 10, FontStyle.Bold);
                        break;
                    case 5:
                        font = new Font(PfcKoodak.Families[0], 12, FontStyle.Bold);
                        break;
                    case 6:
                        font = new Font("Tahoma", 9);
                        break;
                    case 7:
                        font = new Font("Tahoma", 11);
                        break;
                }
            }
            catch
            {
                font = new Font("Tahoma", 9);
            }
            return font;
        }
        #endregion

        #region Clear Directories
        /// <summary>
        /// Deletes the .jpg files, in any letter case, directly inside the picture folder. Other
        /// files and subfolders stay, files that cannot be deleted are skipped, and a missing
        /// folder throws from GetFiles.
        /// </summary>
        public static void DeletePersonPics()
        {
            string[] files = Directory.GetFiles(Spec.CurrentDirectory + @"\" + Spec.PicDir);
            foreach (var file in files)
            {
                if (Path.GetExtension(file).ToLower() == ".jpg")
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {

                    }
                }
            }
        }
        #endregion
    }
}
