using System;

namespace ValdaLor.Forms
{
    /// <summary>
    /// The kind of value an ExcelField reads from its cell.
    /// </summary>
    public enum ExcelDataType
    {
        String,
        Date
    }

    /// <summary>
    /// One value the importer expects in each row, in the order of ExcelRow.Values.
    /// </summary>
    public class ExcelField
    {
        /// <summary>
        /// Name matched against the sheet's header row; shown when Title is empty.
        /// </summary>
        public string Name;
        /// <summary>
        /// False makes a row with an empty cell invalid.
        /// </summary>
        public bool AllowEmpty;
        public string Title;
        /// <summary>
        /// Applied to the text of a String field, including the default of an empty cell.
        /// </summary>
        public Func<string, string> Converter;
        public ExcelDataType DataType;
        /// <summary>
        /// Value of an empty cell; for a String field null stands for "".
        /// </summary>
        public object DefaultValue;

        public ExcelField(string name, bool allowEmpty, string title = "", Func<string, string> converter = null, ExcelDataType dataType = ExcelDataType.String, object defaultValue = null)
        {
            Name = name;
            AllowEmpty = allowEmpty;
            Title = title;
            Converter = converter;
            DataType = dataType;
            DefaultValue = defaultValue;
        }

        /// <summary>
        /// Title, or Name when there is no title.
        /// </summary>
        public string Caption
        {
            get { return string.IsNullOrEmpty(Title) ? Name : Title; }
        }
    }
}
