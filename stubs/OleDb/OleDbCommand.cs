// Stand-in for the Jet OLE DB provider (System.Data.OleDb): the program's SQL runs on SQLite
// through Mono.Data.Sqlite, with Jet's behaviour where the code relies on it.
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using Mono.Data.Sqlite;

    public sealed class OleDbCommand
    {
        /// <summary>
        /// Dates are stored as this text, which Mono.Data.Sqlite reads back as DateTime and which
        /// compares and sorts in date order.
        /// </summary>
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private static readonly string[] JetDateFormats = { "M/d/yyyy hh:mm:ss tt", "M/d/yyyy h:mm:ss tt" };

        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        /// <summary>
        /// The command made by OleDbCommandBuilder, which runs as it is.
        /// </summary>
        internal SqliteCommand Generated;

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        private bool IsEmpty
        {
            get { return string.IsNullOrWhiteSpace(CommandText); }
        }

        /// <summary>
        /// An empty command text runs as an empty batch: nothing changes.
        /// </summary>
        public int ExecuteNonQuery()
        {
            if (IsEmpty)
            {
                return 0;
            }
            using (SqliteCommand command = Build())
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            if (IsEmpty)
            {
                return null;
            }
            using (SqliteCommand command = Build())
            {
                return JetValue(command.ExecuteScalar());
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(IsEmpty ? null : Build().ExecuteReader());
        }

        /// <summary>
        /// Jet has no 64-bit integers: integer columns, COUNT and MAX are Int32.
        /// </summary>
        internal static object JetValue(object value)
        {
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
            {
                return (int)(long)value;
            }
            return value;
        }

        /// <summary>
        /// Rewrites the text for SQLite and binds the values. Every "?" and "@name" outside quotes
        /// and brackets is a placeholder and takes the next value in the order added, whatever
        /// its name, as OLE DB does; surplus values are ignored. A quoted literal in the
        /// M/d/yyyy hh:mm:ss tt form DbHelper writes becomes the stored date form.
        /// </summary>
        internal SqliteCommand Build()
        {
            string text = CommandText;
            StringBuilder sql = new StringBuilder();
            int count = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'' || c == '[')
                {
                    char close = c == '[' ? ']' : '\'';
                    int end = i + 1;
                    // A doubled quote inside a literal is a quote character.
                    while (end < text.Length && (text[end] != close || (close == '\'' && end + 1 < text.Length && text[end + 1] == close)))
                    {
                        end += text[end] == close ? 2 : 1;
                    }
                    string token = text.Substring(i, Math.Min(end + 1, text.Length) - i);
                    DateTime date;
                    if (c == '\'' && DateTime.TryParseExact(token.Trim('\''), JetDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    {
                        token = "'" + date.ToString(DateFormat) + "'";
                    }
                    sql.Append(token);
                    i = end;
                }
                else if (c == '?' || (c == '@' && i + 1 < text.Length && (char.IsLetterOrDigit(text[i + 1]) || text[i + 1] == '_')))
                {
                    while (c == '@' && i + 1 < text.Length && (char.IsLetterOrDigit(text[i + 1]) || text[i + 1] == '_'))
                    {
                        i++;
                    }
                    sql.Append("@p").Append(count++);
                }
                else
                {
                    sql.Append(c);
                }
            }
            SqliteCommand command = new SqliteCommand(sql.ToString(), Connection.Sqlite);
            for (int i = 0; i < count && i < parameters.Values.Count; i++)
            {
                object value = parameters.Values[i];
                if (value is DateTime)
                {
                    value = ((DateTime)value).ToString(DateFormat);
                }
                command.Parameters.Add(new SqliteParameter("@p" + i, value ?? DBNull.Value));
            }
            return command;
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        /// <summary>
        /// The name is only a label: values bind by position.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }
}
