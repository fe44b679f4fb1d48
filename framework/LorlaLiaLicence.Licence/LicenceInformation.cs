using System;
using System.Data;
using System.Data.SqlClient;

namespace LorlaLiaLicence.Licence
{
    // The program's licence. This build carries no licence key and reads none, so Loaded() finds no licence
    // and the program runs in demo mode.
    public class LicenceInformation
    {
        private bool FLoaded;

        public bool IsDemo { get { return !FLoaded; } }

        // Looks for the licence; there is none in this build, so the result is false.
        public bool Loaded()
        {
            FLoaded = false;
            return FLoaded;
        }
    }

    // The record limit of demo mode.
    public static class CheckRecordNumber
    {
        // True when the program runs in demo mode and the debt cases (DebitManagement rows) already reach ALimit.
        public static bool IsRecordLimited(int ALimit, SqlConnection AConnection)
        {
            LicenceInformation licence = new LicenceInformation();
            licence.Loaded();
            if (!licence.IsDemo) return false;
            bool open = AConnection.State == ConnectionState.Closed;
            if (open) AConnection.Open();
            try
            {
                using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM DebitManagement", AConnection))
                    return Convert.ToInt32(cmd.ExecuteScalar()) >= ALimit;
            }
            finally
            {
                if (open) AConnection.Close();
            }
        }
    }
}
