/*
 * Static helpers over OleDb that share two connection objects: ServerConnection, used by almost
 * every query, and LocalConnection, used only for the local Tmp settings table. Some methods call
 * Utils.OpenConnection before using ServerConnection and close it afterwards. Others, such as
 * ExecuteCommand, InsertRecord, UpdateRecordFieldsNoClose and EnsureTableExists, leave the
 * connection as they find it, so the caller must open and close it. Writes build SQL from ordered
 * DBQueryField lists, where the first entry is the key, and fill positional parameters through
 * AddParameter. Other members number factors, compare the program version with the database
 * version, and switch between the local and server databases using the settings in Tmp.
 */
namespace DataAccess
{
    using ValdaLor.Code;
    using ValdaLor.Classes.Constants;
    using ValdaLor.Controls;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    internal class DbHelper
    {
        /// <summary>
        /// Built once, when the type is first used, from Spec.DBName and Spec.DBPass; both
        /// connections below start from this same string.
        /// </summary>
        private static string ConnectionString = string.Concat("", Spec.DBName, "", Spec.DBPass);
        /// <summary>
        /// Replaced by ValidateServerDatabase with a connection to the server database when the
        /// local settings ask for one, so code should read this field each time rather than keep
        /// its own reference.
        /// </summary>
        public static OleDbConnection ServerConnection = new OleDbConnection(ConnectionString);
        public static OleDbConnection LocalConnection = new OleDbConnection(ConnectionString);
        /// <summary>
        /// Set from the LinkDir column of Tmp by LoadServerSettings; it stays false if that read
        /// fails.
        /// </summary>
        public static bool UseServerDatabase = false;
        /// <summary>
        /// Folder read from the DBDir column of Tmp; ValidateServerDatabase appends the database
        /// name straight to it, so it must already end with a path separator.
        /// </summary>
        public static string ServerAddress = "";

        /// <summary>
        /// Returns the first field whose SubID equals subId, or the default DBField value when none
        /// matches; the nested SubIdFilter carries the target into the predicate.
        /// </summary>
        public static DBField FindBySubId(int subId, DBField[] fields)
        {
            SubIdFilter filter = new SubIdFilter();
            filter.TargetSubId = subId;
            return fields.FirstOrDefault<DBField>(new Func<DBField, bool>(filter.MatchesSubId));
        }

        /// <summary>
        /// Linear scan that returns the position of the first field with the given SubID, so with
        /// duplicates the earliest one wins; it returns -1 when none matches.
        /// </summary>
        public static int IndexOfSubId(int subId, DBField[] fields)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                if (fields[i].SubID == subId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Checks for one field/value pair only and opens and closes the server connection itself;
        /// pass a negative excludeId to skip the exclusion.
        /// </summary>
        public static bool ExistsRecord(string table, string field, string value, string excludeField, int excludeId)
        {
            return ExistsInTable(table, field, value, null, null, excludeField, excludeId, false);
        }

        /// <summary>
        /// Same check as ExistsRecord, but with keepOpen true the caller must already have
        /// ServerConnection open, and it is left open afterwards.
        /// </summary>
        public static bool ExistsRecordWithFlag(string table, string field, string value, string excludeField, int excludeId, bool keepOpen)
        {
            return ExistsInTable(table, field, value, null, null, excludeField, excludeId, keepOpen);
        }

        /// <summary>
        /// The second condition is added only when both field2 and value2 are non-null; otherwise
        /// this acts like ExistsRecord.
        /// </summary>
        public static bool ExistsWithOptionalFilter(string table, string field, string value, string field2, string value2, string excludeField, int excludeId)
        {
            return CheckRecordExists(table, field, value, field2, value2, null, null, excludeField, excludeId, false);
        }

        public static bool ExistsInTable(string table, string field, string value, string field2, string value2, string excludeField, int excludeId, bool keepOpen)
        {
            return CheckRecordExists(table, field, value, field2, value2, null, null, excludeField, excludeId, keepOpen);
        }

        public static bool ExistsWithRange(string table, string field, string value, string field2, string value2, string field3, string value3, string excludeField, int excludeId)
        {
            return CheckRecordExists(table, field, value, field2, value2, field3, value3, excludeField, excludeId, false);
        }

        public static bool CheckRecordExists(string table, string field, string value, string field2, string value2, string field3, string value3, string excludeField, int excludeId, bool keepOpen)
        {
            bool exists = false;
            string cmdText = "select * from " + table + " where " + field + " = @" + field;
            if ((field2 != null) && (value2 != null))
            {
                cmdText = cmdText + " and " + field2 + " = @" + field2;
            }
            if ((field3 != null) && (value3 != null))
            {
                cmdText = cmdText + " and " + field3 + " = @" + field3;
            }
            // The excluded id is written into the SQL text as a number rather than passed as a
            // parameter; any negative id turns the exclusion off.
            if (excludeId >= 0)
            {
                cmdText = cmdText + " and " + excludeField + "<> " + excludeId.ToString();
            }
            if (!keepOpen)
            {
                Utils.OpenConnection();
            }
            OleDbCommand command = new OleDbCommand(cmdText, ServerConnection);
            // OleDb binds parameters by position, so they are added in the same order in which
            // their placeholders were appended to cmdText.
            command.Parameters.AddWithValue("@" + field, value);
            if ((field2 != null) && (value2 != null))
            {
                command.Parameters.AddWithValue("@" + field2, value2);
            }
            if ((field3 != null) && (value3 != null))
            {
                command.Parameters.AddWithValue("@" + field3, value3);
            }
            try
            {
                OleDbDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    exists = true;
                }
                reader.Close();
            }
            finally
            {
                // The connection is closed even when the query throws, but only if this method
                // opened it.
                if (!keepOpen)
                {
                    ServerConnection.Close();
                }
            }
            return exists;
        }

        public static bool HasRecord(string table, string field, string value, string field2, string value2, string excludeField, int excludeId)
        {
            return QueryRecordExists(table, field, value, field2, value2, null, null, excludeField, excludeId, false);
        }

        public static bool HasRecordFlag(string table, string field, string value, string field2, string value2, string excludeField, int excludeId, bool keepOpen)
        {
            return QueryRecordExists(table, field, value, field2, value2, null, null, excludeField, excludeId, keepOpen);
        }

        public static bool HasRecordRange(string table, string field, string value, string field2, string value2, string field3, string value3, string excludeField, int excludeId)
        {
            return QueryRecordExists(table, field, value, field2, value2, field3, value3, excludeField, excludeId, false);
        }

        /// <summary>
        /// Builds the same query and follows the same connection rules as CheckRecordExists:
        /// optional conditions are applied only when both their name and value are non-null, and a
        /// negative excludeId disables the exclusion.
        /// </summary>
        public static bool QueryRecordExists(string table, string field, string value, string field2, string value2, string field3, string value3, string excludeField, int excludeId, bool keepOpen)
        {
            bool exists = false;
            string cmdText = "select * from " + table + " where " + field + " = @" + field;
            if ((field2 != null) && (value2 != null))
            {
                cmdText = cmdText + " and " + field2 + " = @" + field2;
            }
            if ((field3 != null) && (value3 != null))
            {
                cmdText = cmdText + " and " + field3 + " = @" + field3;
            }
            if (excludeId >= 0)
            {
                cmdText = cmdText + " and " + excludeField + "<> " + excludeId.ToString();
            }
            if (!keepOpen)
            {
                Utils.OpenConnection();
            }
            OleDbCommand command = new OleDbCommand(cmdText, ServerConnection);
            command.Parameters.AddWithValue("@" + field, value);
            if ((field2 != null) && (value2 != null))
            {
                command.Parameters.AddWithValue("@" + field2, value2);
            }
            if ((field3 != null) && (value3 != null))
            {
                command.Parameters.AddWithValue("@" + field3, value3);
            }
            try
            {
                OleDbDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    exists = true;
                }
                reader.Close();
            }
            finally
            {
                if (!keepOpen)
                {
                    ServerConnection.Close();
                }
            }
            return exists;
        }

        /// <summary>
        /// Adds one positional parameter for the field, unboxing its value to the type named by
        /// DataType. A null or DBNull value becomes DBNull whatever the type.
        /// </summary>
        private static void AddParameter(OleDbCommand command, DBQueryField field)
        {
            if ((field.Value == DBNull.Value) || (field.Value == null))
            {
                command.Parameters.AddWithValue("@" + field.Name, DBNull.Value);
            }
            else
            {
                switch (field.DataType)
                {
                    case DBDataType.String:
                        command.Parameters.AddWithValue("@" + field.Name, (string) field.Value);
                        return;

                    case DBDataType.Integer:
                        command.Parameters.AddWithValue("@" + field.Name, (int) field.Value);
                        return;

                    case DBDataType.Double:
                        command.Parameters.AddWithValue("@" + field.Name, (double) field.Value);
                        return;

                    case DBDataType.Date:
                        command.Parameters.AddWithValue("@" + field.Name, (DateTime) field.Value);
                        return;

                    case DBDataType.Boolean:
                        command.Parameters.AddWithValue("@" + field.Name, (bool) field.Value);
                        return;

                    // A non-null DateTime field gets no parameter because InsertRecord and the
                    // update methods write its value into the SQL text as a literal and give it no
                    // placeholder; skipping it here keeps the remaining parameters aligned with
                    // their placeholders.
                    case DBDataType.DateTime:
                        return;
                }
            }
        }

        /// <summary>
        /// Takes the next key as max(fields[0]) + 1, stores it in fields[0] and inserts the row,
        /// then returns it. For example, if the largest key is 41, the new row gets 42.
        /// </summary>
        public static int NextIdForField(List<DBQueryField> fields, string table)
        {
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("select max(" + fields[0].Name + ") from " + table, ServerConnection);
            int nextId = 1;
            try
            {
                // On an empty table max returns DBNull, the int cast throws, and the catch leaves
                // nextId at 1.
                nextId = ((int) command.ExecuteScalar()) + 1;
            }
            catch
            {
            }
            fields[0].Value = nextId;
            InsertRecord(fields, table);
            ServerConnection.Close();
            return nextId;
        }

        public static void InsertRecord(List<DBQueryField> fields, string table)
        {
            string columns = "";
            string values = "";
            foreach (DBQueryField field in fields)
            {
                if ((field.Value != DBNull.Value) && (field.DataType == DBDataType.DateTime))
                {
                    columns = columns + ", [" + field.Name + "]";
                    values = values + ", '" + ((DateTime) field.Value).ToString("M/d/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "'";
                }
                else
                {
                    columns = columns + ", [" + field.Name + "]";
                    values = values + ", @" + field.Name;
                }
            }
            // Substring(2) strips the leading ", " from both lists, so an empty field list throws
            // ArgumentOutOfRangeException here.
            OleDbCommand command = new OleDbCommand(string.Concat(new object[] { "insert into ", table, " (", columns.Substring(2), ") Values (", values.Substring(2), ")" }), ServerConnection);
            // Parameters are added in list order, which matches the placeholder order; DateTime
            // fields add nothing, just as they left no placeholder.
            foreach (DBQueryField field in fields)
            {
                AddParameter(command, field);
            }
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Treats fields[0] as the key: fields 1 to n become the SET list and fields[0] the WHERE
        /// test. It opens and closes the server connection and returns the number of rows changed.
        /// A list holding only the key leaves the SET list empty, and Substring(2) then throws.
        /// </summary>
        public static int UpdateRecordFields(List<DBQueryField> fields, string table)
        {
            string assignments = "";
            for (int i = 1; i < fields.Count; i++)
            {
                if ((fields[i].Value != DBNull.Value) && (fields[i].DataType == DBDataType.DateTime))
                {
                    assignments = assignments + ", [" + fields[i].Name + "] = '" + ((DateTime) fields[i].Value).ToString("M/d/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "'";
                }
                else
                {
                    assignments = assignments + ", [" + fields[i].Name + "] = @" + fields[i].Name;
                }
            }
            string cmdText = "Update " + table + " set " + assignments.Substring(2) + " Where " + fields[0].Name + "=@" + fields[0].Name;
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand(cmdText, ServerConnection);
            // The SET parameters are bound first and the key last because positional binding must
            // follow the order of the placeholders in the text: set clause, then where clause.
            for (int j = 1; j < fields.Count; j++)
            {
                AddParameter(command, fields[j]);
            }
            AddParameter(command, fields[0]);
            int affected = command.ExecuteNonQuery();
            ServerConnection.Close();
            return affected;
        }

        /// <summary>
        /// Same update as UpdateRecordFields, but it neither opens nor closes the connection, so
        /// several updates can share one connection the caller keeps open.
        /// </summary>
        public static int UpdateRecordFieldsNoClose(List<DBQueryField> fields, string table)
        {
            string assignments = "";
            for (int i = 1; i < fields.Count; i++)
            {
                if ((fields[i].Value != DBNull.Value) && (fields[i].DataType == DBDataType.DateTime))
                {
                    assignments = assignments + ", [" + fields[i].Name + "] = '" + ((DateTime) fields[i].Value).ToString("M/d/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "'";
                }
                else
                {
                    assignments = assignments + ", [" + fields[i].Name + "] = @" + fields[i].Name;
                }
            }
            OleDbCommand command = new OleDbCommand(string.Concat(new object[] { "Update ", table, " set ", assignments.Substring(2), " Where ", fields[0].Name, "=@", fields[0].Name }), ServerConnection);
            for (int j = 1; j < fields.Count; j++)
            {
                AddParameter(command, fields[j]);
            }
            AddParameter(command, fields[0]);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes the rows that match every condition with an equality test joined by "and", then
        /// returns the count removed.
        /// </summary>
        public static int DeleteRecords(string table, List<DBQueryField> conditions)
        {
            string where = "";
            foreach (DBQueryField field in conditions)
            {
                where = where + " and " + field.Name + " = @" + field.Name;
            }
            // Substring(4) drops the first "and" together with its leading space, so the text
            // keeps one space after Where; an empty conditions list throws here instead of
            // deleting every row.
            string cmdText = "delete from " + table + " Where " + where.Substring(4);
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand(cmdText, ServerConnection);
            foreach (DBQueryField field in conditions)
            {
                AddParameter(command, field);
            }
            int affected = command.ExecuteNonQuery();
            ServerConnection.Close();
            return affected;
        }

        /// <summary>
        /// Runs the SQL on ServerConnection as it stands; the caller opens and closes it.
        /// </summary>
        public static int ExecuteCommand(string sql)
        {
            return new OleDbCommand(sql, ServerConnection).ExecuteNonQuery();
        }

        /// <summary>
        /// Same as ExecuteCommand but on LocalConnection, which the caller must have opened, as
        /// ResetLocalDatabase does.
        /// </summary>
        public static int ExecuteCommandLocal(string sql)
        {
            return new OleDbCommand(sql, LocalConnection).ExecuteNonQuery();
        }

        public static object ExecuteScalarCommand(string sql)
        {
            return new OleDbCommand(sql, ServerConnection).ExecuteScalar();
        }

        /// <summary>
        /// Works out the next free factor number for a numbering pattern. It finds the pattern in
        /// Spec.FactorPatternsList, using index 0 when no ID matches. It picks a starting count
        /// from either rows dated within the pattern's reset period or the pattern's stored
        /// MaxNumber. It then formats successive numbers until one is not yet used in numberField.
        /// </summary>
        public static string GetNextFactorNumber(string table, string countField, string dateField, string numberField, ValdaLor.Classes.Constants.FactorPatterns patternId)
        {
            DateTime? fromDate = null;
            DateTime? toDate = null;
            int index = 0;
            for (int i = 0; i < Spec.FactorPatternsList.Length; i++)
            {
                if (Spec.FactorPatternsList[i].ID == ((int) patternId))
                {
                    index = i;
                    break;
                }
            }
            int number = 1;
            int resetID = ValdaLor.Code.Pattern.GetResetID(Spec.FactorPatternsList[index].ResetCode);
            // Reset ids 0 to 3 pass true as the last argument to Utils.SetDates and the others
            // pass false; the switch below maps reset ids to the range code: 0→1, 1 and 4→2, 2 and
            // 5→3, 3 and 6→4, 7→7, and any other id→0.
            bool resetDateBreakMonth = resetID <= 3;
            int dateRange = 0;
            switch (resetID)
            {
                case 0:
                    dateRange = 1;
                    break;

                case 1:
                case 4:
                    dateRange = 2;
                    break;

                case 2:
                case 5:
                    dateRange = 3;
                    break;

                case 3:
                case 6:
                    dateRange = 4;
                    break;

                case 7:
                    dateRange = 7;
                    break;
            }
            Utils.SetDates(dateRange, ref fromDate, ref toDate, resetDateBreakMonth);
            Pattern pattern = Spec.FactorPatternsList[index];
            pattern.TempNumber = pattern.MaxNumber;
            // A negative MaxNumber means the count of rows dated in the range is used as the last
            // number; a failed count is treated as 0.
            if (pattern.MaxNumber < 0)
            {
                OleDbCommand dateCmd = Utils.GetDateCmd("select count(" + countField + ") from " + table + " where ", dateField, fromDate, toDate);
                try
                {
                    number = (int) dateCmd.ExecuteScalar();
                }
                catch
                {
                    number = 0;
                }
            }
            else
            {
                // The stored MaxNumber is used only when MaxDate lies within the range, checking
                // each bound only when it is set; otherwise number stays at 1.
                bool inRange = true;
                if (fromDate.HasValue && (Spec.FactorPatternsList[index].MaxDate < fromDate.Value))
                {
                    inRange = false;
                }
                else if (toDate.HasValue && (Spec.FactorPatternsList[index].MaxDate > toDate.Value))
                {
                    inRange = false;
                }
                if (inRange)
                {
                    number = Spec.FactorPatternsList[index].MaxNumber + 1;
                }
            }
            // Raises the count to Start - 1 so that the first number tried is at least Start. For
            // example, with Start 100 and number 1, number becomes 99 and the loop tries 100
            // first.
            if (number < (Spec.FactorPatternsList[index].Start - 1))
            {
                number = Spec.FactorPatternsList[index].Start - 1;
            }
            pattern.TempNumber = number;
            string factorNumber = "";
            string previousNumber = "";
            int existing;
            // Each pass increments before formatting, so a count of 10 first tries 11, and a
            // MaxNumber of 41 that is in range first tries 43.
            do
            {
                number++;
                factorNumber = ValdaLor.Code.Pattern.GetFactorNumber(DateTime.Today, number, Spec.FactorPatternsList[index].PatternCode);
                // When two numbers in a row format to the same text, the number has no effect on
                // the output, so the loop stops and returns that text rather than probing forever.
                if (previousNumber == factorNumber)
                {
                    break;
                }
                previousNumber = factorNumber;
                OleDbCommand command = new OleDbCommand("select count(" + countField + ") from " + table + " where " + numberField + " = ?", ServerConnection);
                command.Parameters.AddWithValue("@FactorNumber", factorNumber);
                existing = 0;
                try
                {
                    // A failed count leaves existing at 0, which ends the loop and accepts the
                    // candidate.
                    existing = (int) command.ExecuteScalar();
                }
                catch
                {
                }
            }
            while (existing != 0);
            return factorNumber;
        }

        /// <summary>
        /// Same as HasPositiveCountWithCondition with no extra condition.
        /// </summary>
        public static bool HasPositiveCount(string table, string field, int id)
        {
            return HasPositiveCountWithCondition(table, field, id, "");
        }

        /// <summary>
        /// Counts rows whose table.field equals id and opens and closes the server connection
        /// around the query. The condition is appended directly after the id, so it must bring its
        /// own leading space and connector, for example " and Active = 1".
        /// </summary>
        public static bool HasPositiveCountWithCondition(string table, string field, int id, string condition)
        {
            Utils.OpenConnection();
            int count = (int) ExecuteScalarCommand("select count(*) from " + table + " where " + table + "." + field + " = " + id.ToString() + condition);
            ServerConnection.Close();
            return (count > 0);
        }

        /// <summary>
        /// Compares the strings as System.Version values, so "1.2" is older than "1.10" because
        /// each part compares as a number; a string that is not a valid version throws.
        /// </summary>
        public static bool IsVersionOlder(string version, string otherVersion)
        {
            Version other = new Version(otherVersion);
            return (new Version(version).CompareTo(other) < 0);
        }

        /// <summary>
        /// Writes the running assembly's version into Syst.VerNo when it is newer than the stored
        /// one and returns true in that case only. It does not open the connection. Any failure,
        /// such as a closed connection or an unparsable VerNo, returns false.
        /// </summary>
        public static bool CheckAppVersionAndUpdate()
        {
            try
            {
                Version dbVersion = new Version((string) ExecuteScalarCommand("select VerNo from Syst"));
                Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;
                if (appVersion.CompareTo(dbVersion) > 0)
                {
                    ExecuteCommand("update Syst set VerNo = '" + appVersion + "'");
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns true when the database and program versions are equal or when the check itself
        /// fails. It returns false, after telling the user, when either side is newer.
        /// </summary>
        public static bool CheckForUpdates()
        {
            try
            {
                Utils.OpenConnection();
                Version dbVersion = new Version((string) ExecuteScalarCommand("select VerNo from Syst"));
                Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;
                if (appVersion.CompareTo(dbVersion) > 0)
                {
                    ServerConnection.Close();
                    MessageBoxFa.Show("نسخه برنامه نسبت به دیتابیس\u200cی فعلی جدیدتر است." + Environment.NewLine + "نسخه برنامه: " + appVersion.ToString() + Environment.NewLine + "نسخه بانک اطلاعات: " + dbVersion.ToString(), "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (appVersion.CompareTo(dbVersion) < 0)
                {
                    ServerConnection.Close();
                    // Answering Yes runs Utils.CheckUpdatesNet and asks the application to exit;
                    // the method still returns false to its caller.
                    if (MessageBoxFa.Show("نسخه برنامه نسبت به دیتابیس\u200cی فعلی قدیمی تر است." + Environment.NewLine + "نسخه برنامه: " + appVersion.ToString() + Environment.NewLine + "نسخه بانک اطلاعات: " + dbVersion.ToString(), "هشدار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
                    {
                        Utils.CheckUpdatesNet();
                        Application.Exit();
                    }
                    return false;
                }
            }
            catch
            {
                return true;
            }
            finally
            {
                // The connection may already have been closed in a branch above; closing a closed
                // OleDb connection is harmless.
                ServerConnection.Close();
            }
            return true;
        }

        /// <summary>
        /// Returns Syst.NetVer as text, or an empty string when the read fails or the value is
        /// null.
        /// </summary>
        public static string ReadNetVersion()
        {
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("select NetVer from Syst", ServerConnection);
            string result = "";
            try
            {
                result = command.ExecuteScalar().ToString();
            }
            catch
            {
            }
            ServerConnection.Close();
            return result;
        }

        /// <summary>
        /// Probes for the ActivePoint column of Syst by reading it; any error during the probe is
        /// taken to mean the column is missing and it is added as a MEMO column. The caller must
        /// have ServerConnection open.
        /// </summary>
        public static void EnsureTableExists()
        {
            bool missing = true;
            OleDbCommand command = new OleDbCommand("select ActivePoint from Syst", ServerConnection);
            try
            {
                command.ExecuteReader().Close();
                missing = false;
            }
            catch
            {
                missing = true;
            }
            if (missing)
            {
                ExecuteCommand("ALTER TABLE Syst ADD ActivePoint MEMO");
            }
        }

        /// <summary>
        /// Maps the document types that have a finance type one to one; any other document type
        /// falls back to FinanceTypes.Pay.
        /// </summary>
        public static FinanceTypes ToFinanceType(DocTypes docType)
        {
            switch (docType)
            {
                case DocTypes.Received:
                    return FinanceTypes.Received;

                case DocTypes.Pay:
                    return FinanceTypes.Pay;

                case DocTypes.Fund:
                    return FinanceTypes.Fund;

                case DocTypes.Harvest:
                    return FinanceTypes.Harvest;

                case DocTypes.Income:
                    return FinanceTypes.Income;

                case DocTypes.Cost:
                    return FinanceTypes.Cost;

                case DocTypes.BuyCheck:
                    return FinanceTypes.BuyCheck;

                case DocTypes.SellCheck:
                    return FinanceTypes.SellCheck;

                case DocTypes.Transfer:
                    return FinanceTypes.Transfer;

                case DocTypes.Wage:
                    return FinanceTypes.Wage;
            }
            return FinanceTypes.Pay;
        }

        /// <summary>
        /// Maps document types to their SMS section; any type not listed falls back to
        /// SMSSections.Pay.
        /// </summary>
        public static SMSSections ToSmsSection(DocTypes docType)
        {
            switch (docType)
            {
                case DocTypes.Received:
                    return SMSSections.Receive;

                case DocTypes.Pay:
                    return SMSSections.Pay;

                case DocTypes.Fund:
                    return SMSSections.Fund;

                case DocTypes.Harvest:
                    return SMSSections.Harvest;

                case DocTypes.Income:
                    return SMSSections.Income;

                case DocTypes.Creditor:
                    return SMSSections.AddCreditor;

                case DocTypes.Debtor:
                    return SMSSections.AddDebtor;

                case DocTypes.Enter:
                    return SMSSections.InvEntry;

                case DocTypes.Exit:
                    return SMSSections.InvExit;

                case DocTypes.InBack:
                    return SMSSections.InvInBack;

                case DocTypes.OutBack:
                    return SMSSections.InvOutBack;

                case DocTypes.BuyFactor:
                    return SMSSections.FactorBuy;

                case DocTypes.SellFactor:
                    return SMSSections.FactorSell;

                case DocTypes.BackFactor:
                    return SMSSections.FactorBack;

                case DocTypes.ReturnFactor:
                    return SMSSections.FactorReturn;

                case DocTypes.PreSellFactor:
                    return SMSSections.FactorPrv;
            }
            return SMSSections.Pay;
        }

        /// <summary>
        /// Counts rows for the goods id within one order number. The state returned by
        /// EnsureConnectionOpen is handed back to RestoreConnection after the count.
        /// </summary>
        public static bool HasGoodsInOrder(string table, string goodsId, int orderNo)
        {
            bool state = UiHelpers.ComboBoxHelper.EnsureConnectionOpen();
            // orderNo is formatted into the text while goodsId is bound to the "?" placeholder.
            OleDbCommand command = new OleDbCommand(string.Format("select count(*) from {0} where {0}.gdID = ? and {0}.Order_No ={1}", table, orderNo), ServerConnection);
            command.Parameters.AddWithValue("@gdID", goodsId);
            int count = (int) command.ExecuteScalar();
            UiHelpers.ComboBoxHelper.RestoreConnection(state);
            return (count > 0);
        }

        /// <summary>
        /// Returns 0 when Syst.ServerPassDate holds the marker text (compared case-insensitively),
        /// -1 when the server returns a null date, and 1 when the server date is more than seven
        /// days before today. For example, a server date eight days ago gives 1 and one seven days
        /// ago gives 0. Every other case, including any exception, returns 0.
        /// </summary>
        public static int CheckLicenseStatus()
        {
            try
            {
                object passMarker = ExecuteScalarCommand("select ServerPassDate from Syst");
                // If Syst has no row, ExecuteScalar yields null, the ToString call throws, and the
                // catch returns 0.
                if ((passMarker != DBNull.Value) && (passMarker.ToString().ToLower() == "server_pass_marker"))
                {
                    return 0;
                }
                object serverDate = ExecuteScalarCommand("select GetDate()");
                if (serverDate == DBNull.Value)
                {
                    return -1;
                }
                if (((DateTime) serverDate).Date < DateTime.Today.AddDays(-7.0))
                {
                    return 1;
                }
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Looks for Spec.DBName plus ".mdb" in Spec.CurrentDirectory; when the file is missing it
        /// tells the user and returns false.
        /// </summary>
        public static bool DatabaseFileExists()
        {
            string path = Spec.CurrentDirectory + @"\" + Spec.DBName + ".mdb";
            if (!File.Exists(path))
            {
                MessageBoxFa.Show("فایل زیر یافت نشد برنامه بسته خواهد شد. \r\n" + path, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the first row of the local Tmp table into ServerAddress and UseServerDatabase. A
        /// failure keeps whatever values were read before it, and the local connection is always
        /// closed.
        /// </summary>
        private static void LoadServerSettings()
        {
            try
            {
                Utils.OpenConnectionLocal();
                OleDbDataReader reader = new OleDbCommand("select * from Tmp", LocalConnection).ExecuteReader();
                reader.Read();
                ServerAddress = reader["DBDir"].ToString();
                // LinkDir must be text that bool.Parse accepts, such as "True" or "False".
                UseServerDatabase = bool.Parse(reader["LinkDir"].ToString());
                reader.Close();
            }
            catch
            {
            }
            finally
            {
                LocalConnection.Close();
            }
        }

        /// <summary>
        /// On a client, switches ServerConnection to the server database when the local settings
        /// ask for it and points Spec.CurrentDirectory at the server folder. It returns false only
        /// when that server database file cannot be found; a server machine skips all of this and
        /// returns true.
        /// </summary>
        public static bool ValidateServerDatabase()
        {
            if (!Spec.IsServer)
            {
                LoadServerSettings();
                if (UseServerDatabase)
                {
                    ServerConnection = new OleDbConnection("User ID=sa; Data Source=" + ServerAddress + Spec.DBNameServer + ";Password=" + Spec.DBPassServer);
                    Spec.CurrentDirectory = ServerAddress;
                    string path = ServerAddress + Spec.DBNameServer + ".mdb";
                    if (!File.Exists(path))
                    {
                        string displayPath = path;
                        // For a UNC path, the double backslash pairs are removed before the path
                        // is shown, and a suffix is added; for example, \\srv\data\X.mdb is shown
                        // starting with srv\data\X.mdb.
                        if (path.StartsWith("\\\\"))
                        {
                            displayPath = path.Replace(@"\\", "") + "-شارپ";
                        }
                        MessageBoxFa.Show("فایل زیر در مسیر یافت نشد\r\n" + displayPath, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// After a Yes answer it clears the server link in the local settings and restarts, so the
        /// next start stays on the local database.
        /// </summary>
        public static void ConfirmAndRestart()
        {
            if (MessageBoxFa.Show("آیا مایل به انتقال صندوق مستقیم به میانی می\u200cباشید؟", "پیغام", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                ResetLocalDatabase();
                Utils.RestartApp();
            }
        }

        /// <summary>
        /// Setting LinkDir to False makes the next LoadServerSettings leave UseServerDatabase
        /// false.
        /// </summary>
        public static void ResetLocalDatabase()
        {
            Utils.OpenConnectionLocal();
            ExecuteCommandLocal("update Tmp set LinkDir = False");
            LocalConnection.Close();
        }

        /// <summary>
        /// The restriction array is catalog, schema, table name and table type, so only entries of
        /// type TABLE are returned, and column 2 of each schema row is the table name. The
        /// connection is opened and closed here, so it must be closed when passed in.
        /// </summary>
        public static List<string> GetTableNames(OleDbConnection connection)
        {
            string[] restrictionValues = { null, null, null, "TABLE" };
            connection.Open();
            DataTable schema = connection.GetSchema("Tables", restrictionValues);
            connection.Close();
            List<string> list = new List<string>();
            for (int i = 0; i < schema.Rows.Count; i++)
            {
                list.Add(schema.Rows[i][2].ToString());
            }
            return list;
        }

        /// <summary>
        /// Holds the SubID target for the predicate passed to FirstOrDefault in FindBySubId.
        /// </summary>
        private sealed class SubIdFilter
        {
            public int TargetSubId;

            internal bool MatchesSubId(DBField item)
            {
                return item.SubID == TargetSubId;
            }
        }
    }
}
