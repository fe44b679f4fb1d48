/*
 * Sums, per partner, the debt of the cases, what has been paid on them and what remains, for one
 * debt file or for all files. It also lists the files for the picker. CheckDebitTableAdapter fills
 * CheckDebit with one row per partner, and DebitManagementFileTableAdapter fills the file list
 * ordered by name. The rows only expose read-only totals plus their null checks.
 */
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The debt, payment and balance totals per partner of CheckDebitBrowser, and the files to pick from.
    public class CheckDebitBrowserDataSet : DataSet
    {
        public CheckDebitBrowserDataSet()
        {
            DataSetName = "CheckDebitBrowserDataSet";
            Tables.Add(new CheckDebitDataTable());
            Tables.Add(new DebitManagementFileDataTable());
        }

        public CheckDebitDataTable CheckDebit { get { return (CheckDebitDataTable)Tables["CheckDebit"]; } }
        public DebitManagementFileDataTable DebitManagementFile { get { return (DebitManagementFileDataTable)Tables["DebitManagementFile"]; } }

        public class CheckDebitDataTable : TypedTable<CheckDebitRow>
        {
            public CheckDebitDataTable() : base("CheckDebit")
            {
                // PartnerId is the key because the query groups by partner, giving one row per
                // partner.
                Key(Column("PartnerId", typeof(int)));
                Column("PartnerName", typeof(string));
                Column("TotalAmount", typeof(decimal));
                Column("PaidAmount", typeof(decimal));
                Column("Balance", typeof(decimal));
            }
        }

        public class CheckDebitRow : DataRow
        {
            internal CheckDebitRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These getters cast directly and throw on DBNull, so call the matching Is...Null
            /// method before reading.
            /// </summary>
            public decimal TotalAmount { get { return (decimal)this["TotalAmount"]; } }
            public decimal PaidAmount { get { return (decimal)this["PaidAmount"]; } }
            public decimal Balance { get { return (decimal)this["Balance"]; } }
            public bool IsTotalAmountNull() { return IsNull("TotalAmount"); }
            public bool IsPaidAmountNull() { return IsNull("PaidAmount"); }
            public bool IsBalanceNull() { return IsNull("Balance"); }
        }

        public class DebitManagementFileDataTable : TypedTable<DebitManagementFileRow>
        {
            public DebitManagementFileDataTable() : base("DebitManagementFile")
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }

        public class DebitManagementFileRow : DataRow
        {
            internal DebitManagementFileRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.CheckDebitBrowserDataSetTableAdapters
{
    // Per partner: the cases' debt (DebitAmount), their payments and the balance, of one file or of all (0).
    public class CheckDebitTableAdapter : TableAdapterBase
    {
        public int Fill(CheckDebitBrowserDataSet.CheckDebitDataTable ATable, int ADebitManagementFileId)
        {
            // Payments are first summed per case in the derived table a, so each case joins at
            // most one payment row and its DebitAmount is counted once; joining the payments
            // directly would add the debt again for every payment. Example: a partner with cases
            // of 100 and 50 and payments of 30 and 20 on the first gives TotalAmount 150,
            // PaidAmount 50, Balance 100. ISNULL counts a case without payments as 0 paid, and
            // @FileId = 0 drops the file condition.
            return FillTable(ATable,
                "SELECT p.Id AS PartnerId, p.Name AS PartnerName, CAST(SUM(d.DebitAmount) AS decimal(18,2)) AS TotalAmount, " +
                "CAST(SUM(ISNULL(a.Paid, 0)) AS decimal(18,2)) AS PaidAmount, " +
                "CAST(SUM(d.DebitAmount - ISNULL(a.Paid, 0)) AS decimal(18,2)) AS Balance " +
                "FROM DebitManagement d INNER JOIN Partner p ON p.Id = d.PartnerId " +
                "LEFT JOIN (SELECT DebitManagementId, SUM(PaidAmount) AS Paid FROM DebitManagementAquittance GROUP BY DebitManagementId) a " +
                "ON a.DebitManagementId = d.Id " +
                "WHERE @FileId = 0 OR d.DebitManagementFileId = @FileId " +
                "GROUP BY p.Id, p.Name ORDER BY p.Name",
                "@FileId", ADebitManagementFileId);
        }
    }

    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        public int Fill(CheckDebitBrowserDataSet.DebitManagementFileDataTable ATable)
        {
            // All files are listed, archived ones included, ordered by name.
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile ORDER BY Name");
        }
    }
}
