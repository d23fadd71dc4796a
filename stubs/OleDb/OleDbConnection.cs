// Stand-in for the Jet OLE DB provider (System.Data.OleDb): the program's SQL runs on SQLite
// through Mono.Data.Sqlite, with Jet's behaviour where the code relies on it.
namespace System.Data.OleDb
{
    using System.Configuration;
    using System.Data.Common;
    using System.IO;
    using Mono.Data.Sqlite;

    public sealed class OleDbConnection : DbConnection
    {
        private SqliteConnection connection;
        private string connectionString;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(NowFunction));
            SqliteFunction.RegisterFunction(typeof(DateFunction));
        }

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// The file is the connection string's Data Source; Provider, Password, User ID and the
        /// Jet keys are ignored. Without a Data Source the OleDbStub.DataSource setting is used,
        /// relative to the program's folder.
        /// </summary>
        public override string DataSource
        {
            get
            {
                string path = "";
                foreach (string part in (connectionString ?? "").Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    {
                        path = part.Substring(eq + 1).Trim().Trim('"');
                    }
                }
                if (path == "")
                {
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["OleDbStub.DataSource"] ?? "");
                }
                return path.Replace('\\', '/');
            }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string ServerVersion
        {
            get { return ""; }
        }

        public override ConnectionState State
        {
            get { return connection == null ? ConnectionState.Closed : connection.State; }
        }

        internal SqliteConnection Sqlite
        {
            get { return connection; }
        }

        /// <summary>
        /// Like Jet, a missing file is an error, not a new empty database.
        /// </summary>
        public override void Open()
        {
            if (connection == null)
            {
                connection = new SqliteConnection("Data Source=" + DataSource + ";FailIfMissing=True");
            }
            connection.Open();
        }

        public override void Close()
        {
            if (connection != null)
            {
                connection.Close();
            }
        }

        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            return connection.GetSchema(collectionName, restrictionValues);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Jet's Now(): the local date and time, in the text form the stand-in stores dates in.
    /// </summary>
    [SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal sealed class NowFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now.ToString(OleDbCommand.DateFormat);
        }
    }

    /// <summary>
    /// Jet's Date(): today at midnight.
    /// </summary>
    [SqliteFunction(Name = "date", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal sealed class DateFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Today.ToString(OleDbCommand.DateFormat);
        }
    }
}
