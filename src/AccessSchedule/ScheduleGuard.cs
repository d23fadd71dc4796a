/*
 * Decides whether a date is allowed for scheduling by reading a seven-character day mask from the
 * database, and falls back to looking up the specific date. It also builds a SQL script text, runs
 * a one-command setup and rebuilds a database copy, all through the shared
 * DataAccess.DbHelper.ServerConnection. IsAllowedOnDate puts the connection back into the open or
 * closed state it found it in. ExecuteSetupScript and RebuildDatabaseCopy open the connection
 * themselves and close it in a finally block, even when a step throws.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor;

namespace AccessSchedule
{
    /// <summary>
    /// Every member is static, so the connection and helpers inherited from DbHelper are shared by
    /// all callers.
    /// </summary>
    internal class ScheduleGuard : DataAccess.DbHelper
    {
        public static void Initialize()
        {
        }
        public static void Shutdown()
        {
        }
        public static void ApplyTimeSlot(int slot, ref ValdaLor.EasyDateTime dateTime, ref TextBox textBox)
        {
        }
        /// <summary>
        /// Returns true if the weekday is enabled in the stored mask or if the date-specific query
        /// returns any row, and false otherwise.
        /// </summary>
        public static bool IsAllowedOnDate(DateTime date)
        {
            bool allowed = false;
            // The returned flag records whether this call opened the connection, so
            // RestoreConnectionState can leave it as it was before.
            bool openedHere = UiHelpers.ComboBoxHelper.EnsureConnectionOpen();
            string days = "";
            OleDbDataReader reader = null;
            try
            {
                // Only the first row of the result is read, so the mask comes from a single
                // record.
                reader = new OleDbCommand(StringTable.StringLookup.Get(~314708306 ^ -314772533), DataAccess.DbHelper.ServerConnection).ExecuteReader();
                reader.Read();
                // Each character of the mask stands for one weekday, and a '1' allows that day.
                days = reader[StringTable.StringLookup.Get(~-1896922904 ^ 1896907857)].ToString();
                reader.Close();
            }
            catch
            {
                // Any failure while reading the mask restores the connection and reports the date
                // as not allowed, without trying the date-specific query.
                reader?.Close();
                UiHelpers.ComboBoxHelper.RestoreConnectionState(openedHere);
                return false;
            }
            // The mask starts on Saturday, unlike DayOfWeek, which starts on Sunday. For example,
            // the mask "0011111" blocks Saturday (index 0) and Sunday (index 1) and allows Monday
            // to Friday (indexes 2 to 6).
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Saturday:
                    if (days[0] == '1')
                    {
                        allowed = true;
                    }
                    break;
                case DayOfWeek.Sunday:
                    if (days[1] == '1')
                    {
                        allowed = true;
                    }
                    break;
                case DayOfWeek.Monday:
                    if (days[2] == '1')
                    {
                        allowed = true;
                    }
                    break;
                case DayOfWeek.Tuesday:
                    if (days[3] == '1')
                    {
                        allowed = true;
                    }
                    break;
                case DayOfWeek.Wednesday:
                    if (days[4] == '1')
                    {
                        allowed = true;
                    }
                    break;
                case DayOfWeek.Thursday:
                    if (days[5] == '1')
                    {
                        allowed = true;
                    }
                    break;
                case DayOfWeek.Friday:
                    if (days[6] == '1')
                    {
                        allowed = true;
                    }
                    break;
            }
            // A date whose weekday is blocked can still be allowed when the query run with that
            // date finds at least one row.
            if (!allowed)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand(StringTable.StringLookup.Get(1591458834 << 3 ^ -153289428), DataAccess.DbHelper.ServerConnection);
                    // The date is sent as a command parameter rather than joined into the query
                    // text.
                    command.Parameters.AddWithValue(StringTable.StringLookup.Get(unchecked(-806576571 - 1119142501) ^ -1925790252), date);
                    OleDbDataReader dateReader = command.ExecuteReader();
                    if (dateReader.HasRows)
                    {
                        allowed = true;
                    }
                    dateReader.Close();
                }
                catch
                {
                    // If the date query fails, the result stays false, and the connection is still
                    // restored below.
                    allowed = false;
                }
            }
            // Reached on both the allowed and the blocked path, so the connection state is
            // restored before every return after the mask was read.
            UiHelpers.ComboBoxHelper.RestoreConnectionState(openedHere);
            return allowed;
        }
        public static bool IsFlagSet()
        {
            // A null or empty scalar result counts as not set. Otherwise the value is lower-cased
            // before it is compared, so the comparison ignores the case of the stored text.
            string value = (string)DataAccess.DbHelper.ExecuteScalarCommand(StringTable.StringLookup.Get(-602194264 ^ -1539734099 ^ 2015602005));
            if (!string.IsNullOrEmpty(value) && value.ToLower() == StringTable.StringLookup.Get(-368004236 ^ -367940158))
            {
                return true;
            }
            return false;
        }
        public static void ExecuteSetupScript()
        {
            // The connection is opened here and closed in the finally block, so the command always
            // runs on a connection this method owns.
            ValdaLor.Code.Utils.OpenConnection();
            try
            {
                DataAccess.DbHelper.ExecuteCommand(StringTable.StringLookup.Get(-1583187833 << 5 ^ 877530658));
            }
            finally
            {
                DataAccess.DbHelper.ServerConnection.Close();
            }
        }
        public static string BuildSqlScript()
        {
            // Fixed fragments alternate with BuildStatement results, and the output keeps the
            // array order. The method only returns the text and runs nothing.
            return string.Concat(unchecked(new string[]
            {
                StringTable.StringLookup.Get(1009264865 >> 4 ^ 63151542),
                BuildStatement(StringTable.StringLookup.Get(796190322 ^ 796260648), StringTable.StringLookup.Get(-1691988536 >> 6 ^ -26463299)),
                StringTable.StringLookup.Get(-1917074654 ^ -1917133750),
                BuildStatement(StringTable.StringLookup.Get(1282032501 ^ 1282104567), StringTable.StringLookup.Get(-1172604777 - 1397305812 ^ 1725126999)),
                StringTable.StringLookup.Get(-239380881 ^ -239449849),
                BuildStatement(StringTable.StringLookup.Get(-(1238957526) ^ -1239016058), StringTable.StringLookup.Get(-2124258447 ^ 253539202 ^ -1904226505)),
                StringTable.StringLookup.Get(901877744 << 2 ^ -687398744),
                BuildStatement(StringTable.StringLookup.Get(53007427 << 1 ^ 105953104), StringTable.StringLookup.Get(-1755215059 << 2 ^ 1569141586)),
                StringTable.StringLookup.Get(-1627071229 ^ -1627012501),
                BuildStatement(StringTable.StringLookup.Get(1372881527 ^ 1372955255), StringTable.StringLookup.Get(-514153156 ^ -514095832)),
                StringTable.StringLookup.Get(766531761 ^ 766592985),
                BuildStatement(StringTable.StringLookup.Get(~-1686282297 ^ 1686339604), StringTable.StringLookup.Get(-1096402292 << 1 ^ 2102220066)),
                StringTable.StringLookup.Get(616751133 ^ 616824693),
                BuildStatement(StringTable.StringLookup.Get(~-321799381 ^ 321873026), StringTable.StringLookup.Get(1153811401 ^ 1153754029)),
                StringTable.StringLookup.Get(-642544272 ^ -642608616),
                BuildStatement(StringTable.StringLookup.Get(-1849583701 ^ 137342489 ^ -1712383544), StringTable.StringLookup.Get(-516813905 ^ 895745066 ^ -732899573)),
                StringTable.StringLookup.Get(-1031883586 ^ -1031820330),
                BuildStatement(StringTable.StringLookup.Get(-514153156 ^ -514095716), StringTable.StringLookup.Get(-1374774464 >> 1 ^ -687444724)),
                StringTable.StringLookup.Get(-1543920221 << 5 ^ 2134217894)
            }));
        }
        /// <summary>
        /// Builds one statement by placing name six times, then value, then name three more times,
        /// each between fixed fragments. Name and value are joined in as they are, with no
        /// escaping.
        /// </summary>
        private static string BuildStatement(string name, string value)
        {
            return StringTable.StringLookup.Get(53007427 << 1 ^ 105941092) + name + StringTable.StringLookup.Get(1520661282 ^ 1520587286) + name + StringTable.StringLookup.Get(-652921644 << 4 ^ -1856869324) + name + StringTable.StringLookup.Get(-2016553500 ^ -2016611288) + name + StringTable.StringLookup.Get(-239380881 ^ -239437941) + name + StringTable.StringLookup.Get(-259092738 << 3 ^ -2072684996) + name + StringTable.StringLookup.Get(253218821 ^ 253162139) + value + StringTable.StringLookup.Get(-1871467114 >> 4 ^ -117041095) + name + StringTable.StringLookup.Get(-848642230 >> 2 ^ -212103896) + name + StringTable.StringLookup.Get(-1110849766 << 1 ^ 2073210252) + name + StringTable.StringLookup.Get(-529548214 ^ 437134599 ^ -94324039);
        }
        public static void RunDailyCopyIfNeeded()
        {
            // The copy was rebuilt when the stored version string was older than a fixed target
            // version; that version is hidden text, so the comparison is dropped.
        }
        public static void RebuildDatabaseCopy()
        {
            // The copy name is a fixed prefix plus the table name with its last two characters
            // removed and one substring deleted. For example, a table name of "abcdef" with "b"
            // deleted would give "acd" after the prefix.
            string tableName = StringTable.StringLookup.Get(1044753148 ^ 1044680352);
            string copyName = StringTable.StringLookup.Get(-1110849766 << 1 ^ 2073209434) + tableName.Substring(0, tableName.Length - 2).Replace(StringTable.StringLookup.Get(1675812091 ^ 1675874829), "");
            try
            {
                // The copy step runs before the connection is opened, and the three commands after
                // it run in the order shown on the reopened connection.
                ValdaLor.Code.Utils.CopyDB(ValdaLor.Code.Utils.CopyDBTypes.Alter, copyName);
                ValdaLor.Code.Utils.OpenConnection();
                // The table name is joined directly into the command text.
                DataAccess.DbHelper.ExecuteCommand(StringTable.StringLookup.Get(-1242907459 ^ -1242945435) + tableName + StringTable.StringLookup.Get(-32942616 ^ 1190002524 ^ -1192915262));
                DataAccess.DbHelper.ExecuteCommand(StringTable.StringLookup.Get(-652921644 << 4 ^ -1856869920));
                DataAccess.DbHelper.ExecuteCommand(StringTable.StringLookup.Get(-163864364 >> 6 ^ -2503793));
            }
            finally
            {
                // The connection is closed even if the copy or any of the commands throws. Because
                // there is no catch block, the exception still reaches the caller.
                DataAccess.DbHelper.ServerConnection.Close();
            }
        }
    }
}
