using System;
using System.Data.SqlClient;
using Gardatra.Db;

namespace Gardatra.Conto.Data
{
    // The data of the firm that runs the program: its short name, from the Firm row.
    public class FirmData
    {
        public string ShortName
        {
            get
            {
                using (SqlConnection conn = ConnectionManager.GetSqlConnection())
                using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 ShortName FROM Firm ORDER BY Id", conn))
                {
                    conn.Open();
                    object name = cmd.ExecuteScalar();
                    return name == null || name is DBNull ? string.Empty : (string)name;
                }
            }
        }
    }
}
