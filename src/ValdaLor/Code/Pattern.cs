/*
 * Holds invoice-number patterns in the shared Spec.FactorPatternsList and persists all of them as
 * one delimited text value in the Data column of table Info. ReadDB only updates list entries
 * whose ID matches a stored row, so the list must already be filled before it runs. SaveDB writes
 * every entry back in the column order that ReadDB parses. GetFactorNumber expands a pattern's
 * placeholders from a date and a number. UpdateNumber commits a pattern's pending TempNumber as
 * its MaxNumber and saves.
 */
using System;
using System.Data.OleDb;
using System.Globalization;
using DataAccess;

namespace ValdaLor.Code
{
    public class Pattern
    {
        public int ID;
        public string Name;
        public string PatternCode;
        public string ResetCode;
        public int Start;
        /// <summary>
        /// A value of -1 means no number is stored yet. TempNumber holds a pending number that
        /// UpdateNumber copies into MaxNumber.
        /// </summary>
        public int MaxNumber = -1;
        public DateTime MaxDate = new DateTime(2010, 1, 1);
        public int TempNumber = -1;

        public Pattern(int id, string name, string pattern, string reset, int start)
        {
            this.ID = id;
            this.Name = name;
            this.PatternCode = pattern;
            this.ResetCode = reset;
            this.Start = start;
        }

        /// <summary>
        /// The id indexes the array directly, so only 0 to 7 are accepted.
        /// </summary>
        public static string GetResetString(int id)
        {
            string[] strResets = {
				"NoReset",
				"Reset Day",
				"Reset Month",
				"Reset Year",
				"Reset در Day و Month",
				"Reset در Day و Year",
				"Reset در Month و Year",
				"Reset در Day و Month و Year"
			};
            return strResets[id];
        }
        /// <summary>
        /// Any unrecognised string maps to NoReset.
        /// </summary>
        public static int GetResetID(string str)
        {
            switch (str)
            {
                case "NoReset":
                    return (int)ValdaLor.Classes.Constants.FactorResets.NoReset;
                case "Reset Day":
                    return (int)ValdaLor.Classes.Constants.FactorResets.ResetDay;
                case "Reset Month":
                    return (int)ValdaLor.Classes.Constants.FactorResets.ResetMonth;
                case "Reset Year":
                    return (int)ValdaLor.Classes.Constants.FactorResets.ResetYear;
                case "Reset در Day و Month":
                    return (int)ValdaLor.Classes.Constants.FactorResets.ResetMonthDay;
                case "Reset در Day و Year":
                    return (int)ValdaLor.Classes.Constants.FactorResets.ResetYearDay;
                case "Reset در Month و Year":
                    return (int)ValdaLor.Classes.Constants.FactorResets.ResetYearMonth;
                case "Reset در Day و Month و Year":
                    return (int)ValdaLor.Classes.Constants.FactorResets.ResetYearMonthDay;
                default:
                    return (int)ValdaLor.Classes.Constants.FactorResets.NoReset;
            }
        }

        /// <summary>
        /// Only the first record of Info is read. Each stored row holds an ID, the pattern and the
        /// reset code, then an optional start value that defaults to 1. MaxNumber and MaxDate are
        /// read only when the row has exactly six columns.
        /// </summary>
        public static void ReadDB()
        {
            Utils.OpenConnection();

            OleDbCommand comm = new OleDbCommand("SELECT Data FROM Info", DbHelper.ServerConnection);
            OleDbDataReader reader = comm.ExecuteReader();
            reader.Read();
            string dbData = reader["Data"].ToString();
            reader.Close();
            DbHelper.ServerConnection.Close();

            // Rows whose ID matches no pattern in the list are skipped.
            string[] rows = dbData.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries);
            foreach (string row in rows)
            {
                string[] cols = row.Split(Utils.SepCols, StringSplitOptions.None);
                int id = int.Parse(cols[0]);
                foreach (Pattern pat in Spec.FactorPatternsList)
                {
                    if (pat.ID == id)
                    {
                        pat.PatternCode = cols[1];
                        pat.ResetCode = cols[2];
                        pat.Start = 1;
                        if (cols.Length > 3)
                            pat.Start = int.Parse(cols[3]);
                        pat.MaxNumber = -1;
                        pat.MaxDate = new DateTime(2010, 1, 1);
                        if (cols.Length == 6)
                        {
                            pat.MaxNumber = int.Parse(cols[4]);
                            // A date that fails to parse keeps the default date, while the parsed
                            // MaxNumber is still applied.
                            try
                            {
                                pat.MaxDate = DateTime.Parse(cols[5]);
                            }
                            catch
                            {
                            }
                        }
                        // This resets any pending number to the stored maximum.
                        pat.TempNumber = pat.MaxNumber;
                        break;
                    }
                }
            }
        }
        public static void SaveDB()
        {
            // Each pattern is written as six columns in the order ReadDB expects. The "/" in the
            // date format becomes the current culture's date separator, and DateTime.Parse reads
            // it back under that same culture.
            string SepCols = Utils.SepCols.ToString();

            Utils.OpenConnection();

            string res = "";

            foreach (Pattern pat in Spec.FactorPatternsList)
            {
                if (res != "")
                    res += Utils.SepRows;
                res += pat.ID.ToString() + SepCols;
                res += pat.PatternCode + SepCols;
                res += pat.ResetCode + SepCols;
                res += pat.Start.ToString() + SepCols;
                res += pat.MaxNumber.ToString() + SepCols;
                res += pat.MaxDate.ToString("yyyy/MM/dd");
            }
            // There is no WHERE clause, so this sets Data on every row of Info. OleDb binds
            // parameters by position.
            OleDbCommand comm = new OleDbCommand("UPDATE Info SET Data=@data", DbHelper.ServerConnection);
            comm.Parameters.AddWithValue("@data", res);
            comm.ExecuteNonQuery();
            DbHelper.ServerConnection.Close();
        }

        /// <summary>
        /// Replacements are case-sensitive. Lowercase date tokens use the Gregorian date and
        /// uppercase ones use the Persian calendar. Padding sets only a minimum width, so 12345
        /// stays 12345. For example, 2024-03-05 with number 7 and the pattern "F[yy][mm]-[NUMBER]"
        /// gives "F2403-0007".
        /// </summary>
        public static string GetFactorNumber(DateTime dt, int number, string pat)
        {
            string[] findVars = {
				"[yy]", "[yyyy]", "[mm]", "[dd]", 
				"[YY]", "[YYYY]", "[MM]", "[DD]", 
				"[NUMBER]", "[Number]", "[number]", "[nUMBER]", 
				"[NumberForMonth]", "[NumberForDay]", "[NumberForYear]", "[NumberForWeek]"
			};

            PersianCalendar p = new PersianCalendar();

            string[] replVars = {
				(dt.Year % 100).ToString("00"),
				dt.Year.ToString("0000"),
				dt.Month.ToString("00"),
				dt.Day.ToString("00"),
				
				(p.GetYear(dt) % 100).ToString("00"),
				p.GetYear(dt).ToString("0000"),
				p.GetMonth(dt).ToString("00"),
				p.GetDayOfMonth(dt).ToString("00"),
				
				number.ToString("0000"),
				number.ToString("0000"),
				number.ToString("0000"),
				number.ToString("0000"),
				number.ToString("00"),
				number.ToString("00"),
				number.ToString("00"),
				number.ToString("00")
			};
            string res = pat;
            for (int i = 0; i < findVars.Length; i++)
            {
                res = res.Replace(findVars[i], replVars[i]);
            }
            return res;
        }

        /// <summary>
        /// Saves the current TempNumber as the maximum, dated today, for the pattern with this ID.
        /// It then persists the whole list through SaveDB, which opens its own connection.
        /// </summary>
        public static void UpdateNumber(ValdaLor.Classes.Constants.FactorPatterns pat)
        {
            int index = 0;
            for (int i = 0; i < Spec.FactorPatternsList.Length; i++)
            {
                if (Spec.FactorPatternsList[i].ID == (int)pat)
                {
                    index = i;
                    break;
                }
            }
            Spec.FactorPatternsList[index].MaxNumber = Spec.FactorPatternsList[index].TempNumber;
            Spec.FactorPatternsList[index].MaxDate = DateTime.Today;
            SaveDB();
        }
    }
}
