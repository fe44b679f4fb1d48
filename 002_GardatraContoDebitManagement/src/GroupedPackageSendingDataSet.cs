using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The statement rows of one case (its references and payments) that SendingEmailDetail mails as a table.
    public class GroupedPackageSendingDataSet : DataSet
    {
        public GroupedPackageSendingDataSet()
        {
            DataSetName = "GroupedPackageSendingDataSet";
            Tables.Add(new DebitManagementDetailsDataTable());
        }

        public DebitManagementDetailsDataTable DebitManagementDetails { get { return (DebitManagementDetailsDataTable)Tables["DebitManagementDetails"]; } }

        public class DebitManagementDetailsDataTable : TypedTable<DebitManagementDetailsRow>
        {
            public DebitManagementDetailsDataTable() : base("DebitManagementDetails")
            {
                Column("Reference", typeof(string));
                Column("Date", typeof(DateTime));
                Column("DebitAmount", typeof(decimal));
                Column("PaidAmount", typeof(decimal));
                Column("PartnerName", typeof(string));
                Column("Identifier", typeof(string));
            }

            public DebitManagementDetailsRow NewDebitManagementDetailsRow() { return (DebitManagementDetailsRow)NewRow(); }
            public void AddDebitManagementDetailsRow(DebitManagementDetailsRow ARow) { Rows.Add(ARow); }
        }

        public class DebitManagementDetailsRow : DataRow
        {
            internal DebitManagementDetailsRow(DataRowBuilder rb) : base(rb) { }
            public string Reference { get { return (string)this["Reference"]; } set { this["Reference"] = value; } }
            public DateTime Date { get { return (DateTime)this["Date"]; } }
            public decimal DebitAmount { get { return (decimal)this["DebitAmount"]; } set { this["DebitAmount"] = value; } }
            public decimal PaidAmount { get { return (decimal)this["PaidAmount"]; } set { this["PaidAmount"] = value; } }
            public string PartnerName { get { return (string)this["PartnerName"]; } }
            public string Identifier { get { return IsNull("Identifier") ? string.Empty : (string)this["Identifier"]; } }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters
{
    // A case's references (debt by payment deadline) and payments (by payment date), in date order.
    public class DebitManagementDetailsTableAdapter : TableAdapterBase
    {
        public int Fill(GroupedPackageSendingDataSet.DebitManagementDetailsDataTable ATable, int ADebitId)
        {
            return FillTable(ATable,
                "SELECT r.Reference, r.PaidDeadline AS Date, CAST(r.Amount AS decimal(18,2)) AS DebitAmount, CAST(0 AS decimal(18,2)) AS PaidAmount, " +
                "p.Name AS PartnerName, d.Identifier FROM DebitManagementReference r INNER JOIN DebitManagement d ON d.Id = r.DebitManagementId " +
                "INNER JOIN Partner p ON p.Id = d.PartnerId WHERE d.Id = @DebitId " +
                "UNION ALL SELECT N'Befizetés', a.PaymentDate, CAST(0 AS decimal(18,2)), CAST(a.PaidAmount AS decimal(18,2)), p.Name, d.Identifier " +
                "FROM DebitManagementAquittance a INNER JOIN DebitManagement d ON d.Id = a.DebitManagementId " +
                "INNER JOIN Partner p ON p.Id = d.PartnerId WHERE d.Id = @DebitId ORDER BY Date",
                "@DebitId", ADebitId);
        }
    }
}
