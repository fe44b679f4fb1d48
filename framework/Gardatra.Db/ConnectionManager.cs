using System.Configuration;
using System.Data.SqlClient;

namespace Gardatra.Db
{
    /// <summary>
    /// Gives new connections to the program's database, from the "Conto" connection string of the
    /// program's configuration file.
    /// </summary>
    public static class ConnectionManager
    {
        public static SqlConnection GetSqlConnection()
        {
            return new SqlConnection(ConfigurationManager.ConnectionStrings["Conto"].ConnectionString);
        }
    }
}
