using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace ZalleDor
{
    /// <summary>One OleDb connection kept open to the log file; the saving thread and the form both use
    /// it, so each use holds the lock.</summary>
    static class AccessDatabaseManager
    {
        private static readonly object sync = new object();
        private static OleDbConnection connection;
        private static string connectionPath = "";

        public static string ConnectionString(string path)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;
        }

        /// <summary>A missing file leaves it closed (the next command tries again); one that is not a log throws.</summary>
        public static void OpenAccessPersistentConnection(string path)
        {
            try
            {
                ExecuteScalar(path, "SELECT COUNT(*) FROM tblContacts");
            }
            catch when (!ApplicationPath.FileExists(path))
            {
                CloseMDBConnection();
            }
        }

        public static void CloseMDBConnection()
        {
            lock (sync)
            {
                if (connection != null)
                {
                    connection.Dispose();
                    connection = null;
                }
            }
        }

        /// <summary>A delete; the key counter resets with it (the next key follows the highest left, as the
        /// stand-in's file does by itself). Callers reload the file for the in-memory counters.</summary>
        public static void SendSQLCommandResetCounter(string path, string sql)
        {
            ExecuteNonQuery(path, sql);
        }

        internal static int ExecuteNonQuery(string path, string sql, params object[] values)
        {
            lock (sync)
            {
                using (OleDbCommand command = Command(path, sql, values))
                {
                    return command.ExecuteNonQuery();
                }
            }
        }

        internal static object ExecuteScalar(string path, string sql, params object[] values)
        {
            lock (sync)
            {
                using (OleDbCommand command = Command(path, sql, values))
                {
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>All rows are read under the lock.</summary>
        internal static List<T> ReadRows<T>(string path, string sql, Func<OleDbDataReader, T> read, params object[] values)
        {
            lock (sync)
            {
                List<T> rows = new List<T>();
                using (OleDbCommand command = Command(path, sql, values))
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(read(reader));
                    }
                }
                return rows;
            }
        }

        private static OleDbCommand Command(string path, string sql, object[] values)
        {
            OleDbCommand command = new OleDbCommand(sql, Connect(path));
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value);
            }
            return command;
        }

        private static OleDbConnection Connect(string path)
        {
            if (connection != null && (connectionPath != path || connection.State != ConnectionState.Open))
            {
                CloseMDBConnection();
            }
            if (connection == null)
            {
                OleDbConnection opened = new OleDbConnection(ConnectionString(path));
                opened.Open();
                connection = opened;
                connectionPath = path;
            }
            return connection;
        }
    }
}
