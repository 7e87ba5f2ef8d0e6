// Stand-in for the Jet OLE DB provider, which Mono lacks: only the members MediaTracker calls.
// Every statement is handed on to SQLite (Mono.Data.Sqlite) on the file named by the connection
// string's Data Source; Jet's "DELETE * FROM" becomes "DELETE FROM", and every engine error comes
// back as OleDbException.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbException : Exception
    {
        public OleDbException(string message, Exception inner) : base(message, inner) { }
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            Sqlite = new SqliteConnection("Data Source=" + builder["Data Source"]);
        }

        public void Open() { Sqlite.Open(); }
        public void Close() { Sqlite.Close(); }
        public void Dispose() { Sqlite.Dispose(); }
    }

    public class OleDbCommand : IDisposable
    {
        private string text;
        public OleDbConnection Connection { get; set; }
        public int CommandTimeout { get; set; }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            text = Regex.Replace(commandText, @"^\s*DELETE\s+\*\s+", "DELETE ", RegexOptions.IgnoreCase);
            Connection = connection;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = new SqliteCommand(text, Connection.Sqlite))
            {
                command.CommandTimeout = CommandTimeout;
                try { return command.ExecuteNonQuery(); }
                catch (SqliteException e) { throw new OleDbException(e.Message, e); }
            }
        }

        // Each run's SQLite command is released as it ends, so nothing is left to release here.
        public void Dispose() { }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private SqliteDataAdapter adapter;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            adapter = new SqliteDataAdapter(selectCommandText, selectConnection.Sqlite);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            try { return adapter.Fill(dataSet, srcTable); }
            catch (SqliteException e) { throw new OleDbException(e.Message, e); }
        }

        public void Dispose()
        {
            adapter.SelectCommand.Dispose();
            adapter.Dispose();
        }
    }
}
