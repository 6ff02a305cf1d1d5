namespace ZalleDor
{
    static class AccessDatabaseManager
    {
        public static void OpenAccessPersistentConnection(string path)
        {
        }

        public static void CloseMDBConnection()
        {
        }

        public static void SendSQLCommandResetCounter(string path, string sql)
        {
        }
    }
}
