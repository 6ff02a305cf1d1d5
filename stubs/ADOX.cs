// Stand-in for ADOX (the COM library that makes a new, empty .mdb). As in stubs/OleDb.cs the file
// is an SQLite database: Create makes an empty one at the connection string's Data Source.
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace ADOX
{
    public class Catalog
    {
        public void Create(string connectionString)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                SqliteConnection.CreateFile(connection.path);
            }
        }
    }
}
