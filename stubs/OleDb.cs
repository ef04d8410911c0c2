// Stand-in for System.Data.OleDb: Mono has no OleDb and the Access engine can't be had here.
// Only the members that GAMENET3 calls; the work is handed on to Mono.Data.Sqlite.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        static readonly object creating = new object();
        readonly string path;
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            path = (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
            Sqlite = new SqliteConnection("Data Source=" + path);
        }

        public ConnectionState State { get { return Sqlite.State; } }

        // A data file that is missing is made from the schema beside it (GAMENET3.sql for GAMENET3.accdb).
        public void Open()
        {
            lock (creating)
            {
                bool missing = !File.Exists(path);
                Sqlite.Open();
                if (missing)
                    using (var schema = new SqliteCommand(File.ReadAllText(Path.ChangeExtension(path, ".sql")), Sqlite))
                        schema.ExecuteNonQuery();
            }
        }

        public void Close() { Sqlite.Close(); }
    }

    public class OleDbCommand
    {
        readonly SqliteCommand command;

        // Access's "select top N ..." is SQLite's "select ... limit N".
        public OleDbCommand(string query, OleDbConnection connection)
        {
            query = Regex.Replace(query, @"^\s*select\s+top\s+(\d+)\s+(.*?)\s*$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            command = new SqliteCommand(query, connection.Sqlite);
        }

        public OleDbParameterCollection Parameters { get { return new OleDbParameterCollection(command); } }

        public int ExecuteNonQuery() { return command.ExecuteNonQuery(); }

        public object ExecuteScalar() { return command.ExecuteScalar(); }

        public OleDbDataReader ExecuteReader()
        {
            using (var reader = command.ExecuteReader())
                return new OleDbDataReader(reader);
        }
    }

    public class OleDbParameterCollection
    {
        readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command) { this.command = command; }

        // OleDb binds "?" by position, whatever the name.
        public void AddWithValue(string name, object value)
        {
            command.Parameters.Add(new SqliteParameter { Value = value });
        }
    }

    // The rows are read at once, so that no lock stays on the data file while the caller reads them.
    public class OleDbDataReader
    {
        readonly List<string> names = new List<string>();
        readonly List<object[]> rows = new List<object[]>();
        int row = -1;

        internal OleDbDataReader(IDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
                names.Add(reader.GetName(i));
            while (reader.Read())
            {
                var values = new object[reader.FieldCount];
                reader.GetValues(values);
                rows.Add(values);
            }
        }

        public bool Read() { return ++row < rows.Count; }

        public object this[string name]
        {
            get { return rows[row][names.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase))]; }
        }
    }
}
