// Stand-in for System.Data.OleDb with Jet (Microsoft.Jet.OLEDB.4.0): Mono has no OleDb, and there is
// no Jet. The .mdb of the Data Source is an SQLite database (Mono.Data.Sqlite) running the program's
// SQL; only AccessDatabaseManager's members. "?" parameters bind in the order added. COUNTER
// (AutoNumber) is translated. A missing file fails to open, as with Jet; Long comes back as int.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection sqlite;
        internal readonly string path = "";

        public OleDbConnection(string connectionString)
        {
            // Only the Data Source key is read, so Provider and every other key are ignored here;
            // System.Data.OleDb's connection needs a Provider and throws without one.
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && part.Substring(0, equals).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    path = part.Substring(equals + 1).Trim();
                }
            }
            // SQLite opens the file itself, so the program's backslashes are turned round here.
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = path;
            builder.FailIfMissing = true;
            sqlite = new SqliteConnection(builder.ToString());
        }

        public ConnectionState State
        {
            get { return sqlite.State; }
        }

        public void Open()
        {
            sqlite.Open();
        }

        public void Close()
        {
            sqlite.Close();
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> values = new List<object>();

        // OleDb binds by position: the name is not used.
        public void AddWithValue(string parameterName, object value)
        {
            // Nothing is returned here, unlike OleDb's AddWithValue, which returns the new
            // OleDbParameter.
            values.Add(value);
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand sqlite;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            if (Regex.IsMatch(commandText, @"^\s*CREATE\s+TABLE", RegexOptions.IgnoreCase))
            {
                commandText = Regex.Replace(commandText, @"\bCOUNTER\b", "INTEGER", RegexOptions.IgnoreCase);
            }
            sqlite = new SqliteCommand(commandText, connection.sqlite);
        }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        private SqliteCommand Bound()
        {
            sqlite.Parameters.Clear();
            foreach (object value in Parameters.values)
            {
                SqliteParameter parameter = new SqliteParameter();
                parameter.Value = value ?? DBNull.Value;
                sqlite.Parameters.Add(parameter);
            }
            return sqlite;
        }

        public int ExecuteNonQuery()
        {
            return Bound().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return OleDbDataReader.JetValue(Bound().ExecuteScalar());
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Bound().ExecuteReader());
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }
    }

    public sealed class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader sqlite;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            sqlite = reader;
        }

        internal static object JetValue(object value)
        {
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
            {
                return (int)(long)value;
            }
            return value;
        }

        public object this[string name]
        {
            get { return JetValue(sqlite[name]); }
        }

        public bool Read()
        {
            return sqlite.Read();
        }

        public void Close()
        {
            sqlite.Close();
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }
    }
}
