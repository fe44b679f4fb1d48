using System;
using System.Data.SqlClient;
using Gardatra.Db;

namespace Gardatra.Util
{
    // Program-wide values read once from the database.
    public static class Globals
    {
        private static int? FCurrentTaxYearId;

        // The TaxYear row named after the current year, else the latest one; 0 when there is none.
        public static int CurrentTaxYearId
        {
            get
            {
                if (FCurrentTaxYearId == null)
                    using (SqlConnection conn = ConnectionManager.GetSqlConnection())
                    using (SqlCommand cmd = new SqlCommand(
                        "SELECT ISNULL((SELECT MAX(Id) FROM TaxYear WHERE Name = @Name), (SELECT MAX(Id) FROM TaxYear))", conn))
                    {
                        cmd.Parameters.AddWithValue("@Name", DateTime.Today.Year.ToString());
                        conn.Open();
                        object id = cmd.ExecuteScalar();
                        FCurrentTaxYearId = id == null || id is DBNull ? 0 : Convert.ToInt32(id);
                    }
                return FCurrentTaxYearId.Value;
            }
        }
    }
}
