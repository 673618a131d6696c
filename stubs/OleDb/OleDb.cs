// Stands in for System.Data.OleDb with the Microsoft Jet OLE DB 4.0 provider (Windows-only): the OleDb
// classes and members the program calls, compiled into PDPLite so that they take the place of the
// framework's. They hand on to Mono.Data.Sqlite: the Jet data source (mapping.mdb) is a SQLite file.
// What Jet reads differently from SQLite is turned over here: "double-quoted" strings, TRUE/FALSE (-1/0),
// a keyword after a table name (DataGroups.Group), @name parameters bound by position like `?`,
// 32-bit numbers for counts, and Windows paths ('\', any letter case) to the data source.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { BSTR = 8 }

    public class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OleDbConnectionStringBuilder() { }
        public OleDbConnectionStringBuilder(string AConnectionString) { ConnectionString = AConnectionString; }

        public string DataSource { get { return Get("Data Source"); } set { this["Data Source"] = value; } }
        public string Provider { get { return Get("Provider"); } set { this["Provider"] = value; } }

        string Get(string AKey)
        {
            object v;
            return TryGetValue(AKey, out v) ? (string)v : "";
        }
    }

    public class OleDbConnection : IDisposable
    {
        readonly OleDbConnectionStringBuilder _Builder;
        internal SqliteConnection Inner;

        public OleDbConnection(string AConnectionString)
        {
            _Builder = new OleDbConnectionStringBuilder(AConnectionString);
        }

        public string ConnectionString { get { return _Builder.ConnectionString; } }
        public string DataSource { get { return _Builder.DataSource; } }
        public string Provider { get { return _Builder.Provider; } }
        public string Database { get { return ""; } }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            var b = new SqliteConnectionStringBuilder();
            b.DataSource = LocalPath(DataSource);
            b.FailIfMissing = true; // Jet opens an existing file only
            Inner = new SqliteConnection(b.ConnectionString);
            Inner.Open();
        }

        public void Close()
        {
            if (Inner != null) Inner.Close();
            Inner = null;
        }

        public void Dispose() { Close(); }

        public DataTable GetSchema(string ACollection) { return GetSchema(ACollection, new string[0]); }

        /// <summary>
        /// The framework's OleDbConnection.GetSchema throws InvalidOperationException on a closed
        /// connection. This one opens the SQLite file for the call and closes it again. The table
        /// it returns is the one Mono.Data.Sqlite builds for that collection name, so its rows
        /// follow SQLite's schema.
        /// </summary>
        public DataTable GetSchema(string ACollection, string[] ARestrictions)
        {
            bool wasClosed = OpenIfClosed();
            try { return Inner.GetSchema(ACollection, ARestrictions); }
            finally { if (wasClosed) Close(); }
        }

        internal bool OpenIfClosed()
        {
            if (State == ConnectionState.Open) return false;
            Open();
            return true;
        }

        /// <summary>A Windows path as this file system has it: '\' separators, each part in any letter case.</summary>
        internal static string LocalPath(string APath)
        {
            string path = APath.Replace('\\', '/');
            if (File.Exists(path) || Directory.Exists(path)) return path;
            string done = path.StartsWith("/") ? "/" : "";
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string next = Path.Combine(done, part);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(done.Length > 0 ? done : "."))
                    foreach (string e in Directory.GetFileSystemEntries(done.Length > 0 ? done : "."))
                        if (string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase))
                        {
                            next = Path.Combine(done, Path.GetFileName(e));
                            break;
                        }
                done = next;
            }
            return done;
        }
    }

    public class OleDbParameter
    {
        public string ParameterName;
        public object Value;
        public OleDbType OleDbType;
        public int Size;
        public string SourceColumn;
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string AName, object AValue)
        {
            var p = new OleDbParameter { ParameterName = AName, Value = AValue };
            Add(p);
            return p;
        }

        public OleDbParameter Add(string AName, OleDbType AType, int ASize, string ASourceColumn)
        {
            var p = new OleDbParameter { ParameterName = AName, OleDbType = AType, Size = ASize, SourceColumn = ASourceColumn };
            Add(p);
            return p;
        }
    }

    public class OleDbCommand
    {
        public string CommandText;
        public OleDbConnection Connection;
        public readonly OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand(string ACommandText) { CommandText = ACommandText; }
        public OleDbCommand(string ACommandText, OleDbConnection AConnection) { CommandText = ACommandText; Connection = AConnection; }

        public int ExecuteNonQuery()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteNonQuery requires an open connection.");
            using (SqliteCommand cmd = ToSqlite())
                return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteScalar requires an open connection.");
            using (SqliteCommand cmd = ToSqlite())
                return cmd.ExecuteScalar();
        }

        /// <summary>The command in SQLite's terms; parameters go by position, as in Jet.</summary>
        internal SqliteCommand ToSqlite()
        {
            var cmd = new SqliteCommand(JetSql.ToSqlite(CommandText), Connection.Inner);
            foreach (OleDbParameter p in Parameters)
                cmd.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
            return cmd;
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand;
        public OleDbCommand InsertCommand;
        public OleDbCommand UpdateCommand;
        public OleDbCommand DeleteCommand;

        public OleDbDataAdapter(string ASelectCommandText, OleDbConnection AConnection)
        {
            SelectCommand = new OleDbCommand(ASelectCommandText, AConnection);
        }

        public int Fill(DataTable ATable)
        {
            bool wasClosed = SelectCommand.Connection.OpenIfClosed();
            try
            {
                var read = new DataTable();
                using (SqliteCommand cmd = SelectCommand.ToSqlite())
                using (var adapter = new SqliteDataAdapter(cmd))
                    adapter.Fill(read);
                // Jet has no 64-bit integers: its counts and sums of Long come back as Int32.
                foreach (DataColumn c in read.Columns)
                    if (!ATable.Columns.Contains(c.ColumnName))
                        ATable.Columns.Add(c.ColumnName, c.DataType == typeof(long) ? typeof(int) : c.DataType);
                ATable.BeginLoadData();
                foreach (DataRow r in read.Rows)
                {
                    DataRow row = ATable.NewRow();
                    foreach (DataColumn c in read.Columns)
                        row[c.ColumnName] = r[c];
                    ATable.Rows.Add(row);
                    row.AcceptChanges();
                }
                ATable.EndLoadData();
                return read.Rows.Count;
            }
            finally { if (wasClosed) SelectCommand.Connection.Close(); }
        }

        /// <summary>
        /// DbDataAdapter.Update opens a closed connection for the call. Here the connection must
        /// already be open, or the first ExecuteNonQuery throws InvalidOperationException.
        /// </summary>
        public int Update(DataRow[] ARows)
        {
            int count = 0;
            foreach (DataRow row in ARows)
            {
                OleDbCommand cmd = row.RowState == DataRowState.Added ? InsertCommand
                    : row.RowState == DataRowState.Modified ? UpdateCommand
                    : row.RowState == DataRowState.Deleted ? DeleteCommand : null;
                // The framework throws InvalidOperationException when an added, modified or
                // deleted row has no matching command. Here such a row is skipped and keeps its
                // pending state.
                if (cmd == null) continue;
                foreach (OleDbParameter p in cmd.Parameters)
                    if (!string.IsNullOrEmpty(p.SourceColumn))
                        p.Value = row[p.SourceColumn, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current];
                // The framework throws DBConcurrencyException when an update or delete command
                // affects no row. Here that row adds zero to the count and is still accepted.
                count += cmd.ExecuteNonQuery();
                row.AcceptChanges();
            }
            return count;
        }
    }

    /// <summary>Jet SQL as SQLite reads it. Only what the two read differently is changed.</summary>
    internal static class JetSql
    {
        public static string ToSqlite(string ASql)
        {
            var sb = new StringBuilder(ASql.Length + 8);
            int i = 0, n = ASql.Length;
            while (i < n)
            {
                char c = ASql[i];
                if (c == '\'' || c == '"')
                {
                    // A string literal; Jet takes "..." as a string where SQLite could take a column name.
                    int j = i + 1;
                    var lit = new StringBuilder();
                    while (j < n)
                    {
                        if (ASql[j] == c)
                        {
                            if (j + 1 < n && ASql[j + 1] == c) { lit.Append(c); j += 2; continue; }
                            break;
                        }
                        lit.Append(ASql[j++]);
                    }
                    sb.Append('\'').Append(lit.ToString().Replace("'", "''")).Append('\'');
                    i = j + 1;
                }
                else if (c == '[')
                {
                    int j = ASql.IndexOf(']', i);
                    if (j < 0) j = n - 1;
                    sb.Append(ASql, i, j - i + 1);
                    i = j + 1;
                }
                else if (c == '@' || char.IsLetter(c) || c == '_')
                {
                    int j = i + 1;
                    while (j < n && (char.IsLetterOrDigit(ASql[j]) || ASql[j] == '_')) j++;
                    string word = ASql.Substring(i, j - i);
                    bool afterDot = sb.Length > 0 && sb[sb.Length - 1] == '.';
                    if (c == '@')
                        sb.Append('?'); // a named parameter: Jet binds it by position
                    else if (afterDot)
                        sb.Append('[').Append(word).Append(']'); // a column of a table, even a keyword like Group
                    else if (word.Equals("TRUE", StringComparison.OrdinalIgnoreCase))
                        sb.Append("-1");
                    else if (word.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                        sb.Append("0");
                    else
                        sb.Append(word);
                    i = j;
                }
                else if (char.IsDigit(c))
                {
                    int j = i + 1;
                    while (j < n && (char.IsDigit(ASql[j]) || ASql[j] == '.')) j++;
                    sb.Append(ASql, i, j - i);
                    i = j;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }
    }
}
