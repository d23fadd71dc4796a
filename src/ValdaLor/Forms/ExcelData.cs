using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using OfficeOpenXml;

namespace ValdaLor.Forms
{
    /// <summary>
    /// What an Excel import needs: a sample of the sheet layout for the user, the fields each row
    /// is read into, and the callback that stores the rows (its bool is "update existing records").
    /// The file is read here, so ReadRows works without the wizard window.
    /// </summary>
    public class ExcelData
    {
        /// <summary>
        /// Template shown to the user: the first row holds the column captions.
        /// </summary>
        public string[,] Sample;
        public Func<List<ExcelRow>, bool, bool> ImportAction;
        public List<ExcelField> Fields { get; } = new List<ExcelField>();

        public ExcelData(string[,] sample, Func<List<ExcelRow>, bool, bool> importAction)
        {
            Sample = sample;
            ImportAction = importAction;
        }

        #region Read

        /// <summary>
        /// The texts of the first row of the file's first worksheet, one per used column.
        /// </summary>
        public static List<string> ReadHeaders(string path)
        {
            using (ExcelPackage package = new ExcelPackage(new FileInfo(path)))
            {
                List<string> headers = new List<string>();
                ExcelWorksheet sheet = package.Workbook.Worksheets.FirstOrDefault();
                if (sheet == null || sheet.Dimension == null)
                    return headers;
                for (int c = 1; c <= sheet.Dimension.End.Column; c++)
                    headers.Add(CellText(sheet.Cells[1, c].Value).Trim());
                return headers;
            }
        }

        /// <summary>
        /// For each field, the 1-based column whose header equals the field's name, its title or
        /// the sample caption at the field's position; 0 when none does.
        /// </summary>
        public int[] MatchColumns(List<string> headers)
        {
            int[] columns = new int[Fields.Count];
            for (int i = 0; i < Fields.Count; i++)
            {
                string sample = Sample != null && i < Sample.GetLength(1) ? Sample[0, i] : null;
                int index = headers.FindIndex(h => h != "" && (h == Fields[i].Name || h == Fields[i].Title || h == sample));
                columns[i] = index + 1;
            }
            return columns;
        }

        /// <summary>
        /// Reads the data rows (row 2 on) of the first worksheet into ExcelRows. columns[i] is the
        /// 1-based sheet column of Fields[i], 0 for none; null matches them by header. Rows whose
        /// cells are all empty are skipped.
        /// </summary>
        public List<ExcelRow> ReadRows(string path, int[] columns = null)
        {
            if (columns == null)
                columns = MatchColumns(ReadHeaders(path));
            List<ExcelRow> rows = new List<ExcelRow>();
            using (ExcelPackage package = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.FirstOrDefault();
                if (sheet == null || sheet.Dimension == null)
                    return rows;
                for (int r = 2; r <= sheet.Dimension.End.Row; r++)
                {
                    object[] cells = new object[Fields.Count];
                    bool empty = true;
                    for (int i = 0; i < Fields.Count; i++)
                    {
                        cells[i] = columns[i] > 0 ? sheet.Cells[r, columns[i]].Value : null;
                        if (CellText(cells[i]).Trim() != "")
                            empty = false;
                    }
                    if (!empty)
                        rows.Add(ReadRow(cells));
                }
            }
            return rows;
        }

        /// <summary>
        /// Turns the raw cell values of one row into an ExcelRow, checking the required fields
        /// and the dates.
        /// </summary>
        private ExcelRow ReadRow(object[] cells)
        {
            ExcelRow row = new ExcelRow { Values = new object[Fields.Count], IsValid = true };
            List<string> errors = new List<string>();
            for (int i = 0; i < Fields.Count; i++)
            {
                ExcelField field = Fields[i];
                string text = CellText(cells[i]).Trim();
                if (text == "")
                {
                    if (!field.AllowEmpty)
                        errors.Add("«" + field.Caption + "» خالی است");
                    row.Values[i] = field.DataType == ExcelDataType.String ? (object)(field.DefaultValue?.ToString() ?? "") : field.DefaultValue;
                }
                else if (field.DataType == ExcelDataType.Date)
                {
                    DateTime? date = ReadDate(cells[i], text);
                    if (date == null)
                        errors.Add("«" + field.Caption + "» تاریخ درستی نیست");
                    row.Values[i] = date;
                }
                else
                {
                    // The text is passed on as the cell holds it; the callbacks trim where they match.
                    row.Values[i] = CellText(cells[i]);
                }
                if (field.DataType == ExcelDataType.String && field.Converter != null)
                    row.Values[i] = field.Converter((string)row.Values[i]);
            }
            if (errors.Count > 0)
            {
                row.IsValid = false;
                row.AddResult = AddDBResult.Fail;
                row.Desc = string.Join("، ", errors);
            }
            return row;
        }

        /// <summary>
        /// A date cell, an Excel date number, or text yyyy/MM/dd (Solar Hijri when the year is
        /// below 1700, otherwise Gregorian); null when it is none of these.
        /// </summary>
        private static DateTime? ReadDate(object value, string text)
        {
            if (value is DateTime)
                return (DateTime)value;
            try
            {
                if (value is double)
                    return DateTime.FromOADate((double)value);
            }
            catch (ArgumentException)
            {
                return null;
            }
            string[] parts = Formatting.PersianCalendarHelper.ToEnglishDigits(text).Split('/', '-');
            int year;
            if (parts.Length == 3 && parts[0].Length == 4 && int.TryParse(parts[0], out year))
                return EasyDateTime.Parse(text, year < 1700);
            DateTime date;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return null;
        }

        /// <summary>
        /// Text of a cell value; whole numbers without exponent or decimals (phone and card numbers).
        /// </summary>
        private static string CellText(object value)
        {
            if (value is double)
                return ((double)value).ToString("0.##########", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }

        #endregion
    }
}
