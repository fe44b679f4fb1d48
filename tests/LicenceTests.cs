/*
 * Checks that an unloaded licence puts the program in demo mode, then probes the record limit
 * against the current number of DebitManagement rows. A count equal to the existing cases must be
 * reported as limited, and one more must not.
 */
using System;
using System.Data.SqlClient;
using Gardatra.Db;
using LorlaLiaLicence.Licence;
using Xunit;

namespace Gardatra.Conto.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void WithoutALicenceTheProgramIsInDemoModeAndLimitedAtTheGivenNumberOfCases()
        {
            LicenceInformation licence = new LicenceInformation();
            Assert.False(licence.Loaded());
            Assert.True(licence.IsDemo);

            using (SqlConnection conn = ConnectionManager.GetSqlConnection())
            {
                int cases = Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM DebitManagement"));
                Assert.False(CheckRecordNumber.IsRecordLimited(cases + 1, conn));
                Assert.True(CheckRecordNumber.IsRecordLimited(cases, conn));
            }
        }
    }
}
