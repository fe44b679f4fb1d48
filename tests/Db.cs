/*
 * Runs SQL against the test database for setup and checks. Every call opens its own connection, so
 * test data is committed independently of any connection the forms hold. Arguments are bound in
 * order as @p0, @p1 and so on.
 */
using System.Data;
using System.Data.SqlClient;
using Gardatra.Db;

namespace Gardatra.Conto.Tests
{
    /// <summary>
    /// Reads and writes the test database on a connection of its own.
    /// </summary>
    static class Db
    {
        /// <summary>
        /// Returns the first column of the first row. For a plain INSERT or UPDATE with no SELECT
        /// it returns null.
        /// </summary>
        public static object Scalar(string sql, params object[] args)
        {
            using (SqlConnection conn = ConnectionManager.GetSqlConnection())
            using (SqlCommand cmd = Command(conn, sql, args))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Returns the first row of the result, or null when there is none. The adapter opens and
        /// closes the connection itself.
        /// </summary>
        public static DataRow Row(string sql, params object[] args)
        {
            using (SqlConnection conn = ConnectionManager.GetSqlConnection())
            using (SqlDataAdapter da = new SqlDataAdapter(Command(conn, sql, args)))
            {
                DataTable table = new DataTable();
                da.Fill(table);
                return table.Rows.Count > 0 ? table.Rows[0] : null;
            }
        }

        /// <summary>
        /// Avatar has only default columns; the new id is what cases reference as AvatarId.
        /// </summary>
        public static int NewAvatar()
        {
            return System.Convert.ToInt32(Scalar("INSERT INTO Avatar DEFAULT VALUES SELECT CAST(SCOPE_IDENTITY() AS int)"));
        }

        static SqlCommand Command(SqlConnection conn, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            // The parameter names follow the order of the arguments, so "@p2" in the SQL is
            // args[2].
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }
    }
}
