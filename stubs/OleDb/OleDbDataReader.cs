// Stand-in for the Jet OLE DB provider (System.Data.OleDb): the program's SQL runs on SQLite
// through Mono.Data.Sqlite, with Jet's behaviour where the code relies on it.
namespace System.Data.OleDb
{
    using System.Globalization;
    using Mono.Data.Sqlite;

    public sealed class OleDbDataReader
    {
        private static readonly string[] TextDateFormats = { "M/d/yyyy hh:mm:ss tt", "M/d/yyyy h:mm:ss tt", "M/d/yyyy", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd" };

        /// <summary>
        /// Null for an empty batch, which has no rows.
        /// </summary>
        private readonly SqliteDataReader reader;
        private bool onRow;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool HasRows
        {
            get { return reader != null && reader.HasRows; }
        }

        public object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        /// <summary>
        /// Column names are matched without regard to case.
        /// </summary>
        public object this[string name]
        {
            get { return GetValue(onRow ? reader.GetOrdinal(name) : -1); }
        }

        public bool Read()
        {
            onRow = reader != null && reader.Read();
            return onRow;
        }

        public void Close()
        {
            if (reader != null)
            {
                reader.Close();
            }
        }

        /// <summary>
        /// As with OLE DB, there is no value before the first row or after the last. Integers
        /// come back as Int32, Yes/No columns as bool and date columns as DateTime, also when
        /// the stored text is in the M/d/yyyy form.
        /// </summary>
        private object GetValue(int ordinal)
        {
            if (!onRow)
            {
                throw new InvalidOperationException("No data exists for the row/column.");
            }
            try
            {
                return OleDbCommand.JetValue(reader.GetValue(ordinal));
            }
            catch (FormatException)
            {
                return DateTime.ParseExact(reader.GetString(ordinal), TextDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None);
            }
        }
    }
}
