using System;
using System.Data.SqlClient;
using Gardatra.Db;

namespace Gardatra.Conto.Login
{
    /// <summary>
    /// The signed-in user of the program, a row of the ContoUser table.
    /// </summary>
    public static class ContoUser
    {
        public static int Id { get; private set; }

        /// <summary>
        /// Signs in the user with the given login name; an unknown name is refused.
        /// </summary>
        public static void Login(string ALoginName)
        {
            using (SqlConnection conn = ConnectionManager.GetSqlConnection())
            using (SqlCommand cmd = new SqlCommand("SELECT Id FROM ContoUser WHERE LoginName = @LoginName", conn))
            {
                cmd.Parameters.AddWithValue("@LoginName", ALoginName ?? string.Empty);
                conn.Open();
                object id = cmd.ExecuteScalar();
                if (id == null)
                    throw new ApplicationException("Ismeretlen felhasználó: " + ALoginName);
                Id = Convert.ToInt32(id);
            }
        }
    }
}
