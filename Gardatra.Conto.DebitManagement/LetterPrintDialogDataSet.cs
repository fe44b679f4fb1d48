/*
 * Gathers what a dunning letter prints into three typed tables, each filled by its own adapter
 * from the case Id or from the firm table. DebitManagement holds one row per case with the
 * partner's address and balance, and also letter text, firm data and logo columns that Fill leaves
 * empty. FirmChannel lists the firms' addresses. DebitAmountDetail interleaves the case's
 * references and payments by date.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The data of a dunning letter (report 540): the case with its partner's address and the firm's data, the firm's
    // address and the case's references and payments.
    public class LetterPrintDialogDataSet : DataSet
    {
        public LetterPrintDialogDataSet()
        {
            DataSetName = "LetterPrintDialogDataSet";
            Tables.Add(new DebitManagementDataTable());
            Tables.Add(new FirmChannelDataTable());
            Tables.Add(new DebitAmountDetailDataTable());
        }

        public DebitManagementDataTable DebitManagement { get { return (DebitManagementDataTable)Tables["DebitManagement"]; } }
        public FirmChannelDataTable FirmChannel { get { return (FirmChannelDataTable)Tables["FirmChannel"]; } }
        public DebitAmountDetailDataTable DebitAmountDetail { get { return (DebitAmountDetailDataTable)Tables["DebitAmountDetail"]; } }

        public class DebitManagementDataTable : TypedTable<DataRow>
        {
            public DebitManagementDataTable() : base("DebitManagement")
            {
                Column("Id", typeof(int));
                foreach (string c in new[] { "PartnerName", "Identifier", "Zip", "City", "Street" }) Column(c, typeof(string));
                // The query computes Balance as DebitAmount minus the summed payments; it is not a
                // stored value.
                foreach (string c in new[] { "DebitAmount", "PaidAmount", "Balance" }) Column(c, typeof(decimal));
                // The Fill query does not select these columns or the two logo columns, so they
                // stay DBNull until set on the row. The Column accessors below return their
                // DataColumn objects.
                foreach (string c in new[] { "LetterBody", "LetterFooter", "FirmName", "FirmZip", "FirmCity", "FirmStreet" }) Column(c, typeof(string));
                Column("FirmLogo", typeof(byte[]));
                Column("HeaderLogo", typeof(byte[]));
            }

            public DataColumn LetterBodyColumn { get { return Columns["LetterBody"]; } }
            public DataColumn LetterFooterColumn { get { return Columns["LetterFooter"]; } }
            public DataColumn FirmNameColumn { get { return Columns["FirmName"]; } }
            public DataColumn FirmZipColumn { get { return Columns["FirmZip"]; } }
            public DataColumn FirmCityColumn { get { return Columns["FirmCity"]; } }
            public DataColumn FirmStreetColumn { get { return Columns["FirmStreet"]; } }
            public DataColumn FirmLogoColumn { get { return Columns["FirmLogo"]; } }
            public DataColumn HeaderLogoColumn { get { return Columns["HeaderLogo"]; } }
        }

        public class FirmChannelDataTable : TypedTable<DataRow>
        {
            public FirmChannelDataTable() : base("FirmChannel")
            {
                // Fill turns NULL address parts into empty strings, so rows from a fill never hold
                // DBNull here.
                foreach (string c in new[] { "RealZip", "RealCity", "RealStreet" }) Column(c, typeof(string));
            }

            public DataColumn RealZipColumn { get { return Columns["RealZip"]; } }
            public DataColumn RealCityColumn { get { return Columns["RealCity"]; } }
            public DataColumn RealStreetColumn { get { return Columns["RealStreet"]; } }
        }

        public class DebitAmountDetailDataTable : TypedTable<DataRow>
        {
            public DebitAmountDetailDataTable() : base("DebitAmountDetail")
            {
                Column("Reference", typeof(string));
                Column("Date", typeof(DateTime));
                Column("DebitAmount", typeof(decimal));
                Column("PaidAmount", typeof(decimal));
            }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters
{
    // The case with its partner's first address and its debt, paid sum and balance.
    public class DebitManagementTableAdapter : TableAdapterBase
    {
        public int Fill(LetterPrintDialogDataSet.DebitManagementDataTable ATable, int ADebitId)
        {
            // Each address part comes from a separate subquery, but all three order by a.Id and
            // take the first row, so they come from the same address, the one with the lowest Id.
            // A partner with no address yields NULL for all three. Because of the INNER JOIN, a
            // case whose partner row is missing returns nothing. With no payments the sum becomes
            // 0: a debt of 1000 with payments of 300 and 200 gives PaidAmount 500 and Balance 500;
            // with none, PaidAmount is 0 and Balance is 1000.
            return FillTable(ATable,
                @"SELECT d.Id, p.Name AS PartnerName, ISNULL(d.Identifier, '') AS Identifier,
                    (SELECT TOP 1 a.Zip FROM PartnerAddress a WHERE a.PartnerId = d.PartnerId ORDER BY a.Id) AS Zip,
                    (SELECT TOP 1 a.City FROM PartnerAddress a WHERE a.PartnerId = d.PartnerId ORDER BY a.Id) AS City,
                    (SELECT TOP 1 a.Street FROM PartnerAddress a WHERE a.PartnerId = d.PartnerId ORDER BY a.Id) AS Street,
                    d.DebitAmount, ISNULL((SELECT SUM(q.PaidAmount) FROM DebitManagementAquittance q WHERE q.DebitManagementId = d.Id), 0) AS PaidAmount,
                    d.DebitAmount - ISNULL((SELECT SUM(q.PaidAmount) FROM DebitManagementAquittance q WHERE q.DebitManagementId = d.Id), 0) AS Balance
                  FROM DebitManagement d INNER JOIN Partner p ON p.Id = d.PartnerId WHERE d.Id = @Id", "@Id", ADebitId);
        }
    }

    public class FirmChannelTableAdapter : TableAdapterBase
    {
        public int Fill(LetterPrintDialogDataSet.FirmChannelDataTable ATable)
        {
            // Returns one row per firm, ordered by Id, with NULL address parts turned into empty
            // strings.
            return FillTable(ATable, "SELECT ISNULL(RealZip, '') AS RealZip, ISNULL(RealCity, '') AS RealCity, ISNULL(RealStreet, '') AS RealStreet FROM Firm ORDER BY Id");
        }
    }

    // The case's references (debt by deadline) and payments, in date order.
    public class DebitAmountDetailTableAdapter : TableAdapterBase
    {
        public int Fill(LetterPrintDialogDataSet.DebitAmountDetailDataTable ATable, int ADebitId)
        {
            // Reference rows put their amount in DebitAmount and 0 in PaidAmount. Payment rows do
            // the reverse and carry a fixed label as Reference. The CAST gives both branches the
            // same decimal type. Column names come from the first SELECT, and ORDER BY Date sorts
            // the whole union, so a reference due on the 10th and a payment on the 5th list the
            // payment first.
            return FillTable(ATable,
                "SELECT Reference, PaidDeadline AS Date, Amount AS DebitAmount, CAST(0 AS decimal(18,2)) AS PaidAmount FROM DebitManagementReference WHERE DebitManagementId = @Id " +
                "UNION ALL SELECT N'Befizetés', PaymentDate, CAST(0 AS decimal(18,2)), PaidAmount FROM DebitManagementAquittance WHERE DebitManagementId = @Id ORDER BY Date",
                "@Id", ADebitId);
        }
    }
}
