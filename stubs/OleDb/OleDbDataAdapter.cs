// Stand-in for the Jet OLE DB provider (System.Data.OleDb): the program's SQL runs on SQLite
// through Mono.Data.Sqlite, with Jet's behaviour where the code relies on it.
namespace System.Data.OleDb
{
    using Mono.Data.Sqlite;

    public sealed class OleDbDataAdapter
    {
        private readonly SqliteDataAdapter adapter;

        /// <summary>
        /// The command's text and values are taken as they are now.
        /// </summary>
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            adapter = new SqliteDataAdapter(selectCommand.Build());
        }

        internal SqliteDataAdapter Sqlite
        {
            get { return adapter; }
        }

        /// <summary>
        /// Takes a command made by OleDbCommandBuilder.
        /// </summary>
        public OleDbCommand UpdateCommand
        {
            set { adapter.UpdateCommand = value.Generated; }
        }

        public int Fill(DataSet dataSet)
        {
            return adapter.Fill(dataSet);
        }

        /// <summary>
        /// Added rows are inserted through the commands of an attached OleDbCommandBuilder.
        /// </summary>
        public int Update(DataTable dataTable)
        {
            return adapter.Update(dataTable);
        }

        public void Dispose()
        {
            adapter.Dispose();
        }
    }

    public sealed class OleDbCommandBuilder
    {
        private readonly SqliteCommandBuilder builder;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            builder = new SqliteCommandBuilder(adapter.Sqlite);
        }

        public OleDbCommand GetUpdateCommand(bool useColumnsForParameterNames)
        {
            return new OleDbCommand { Generated = builder.GetUpdateCommand(useColumnsForParameterNames) };
        }
    }
}
