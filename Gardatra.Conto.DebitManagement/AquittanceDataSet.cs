/*
 * Holds one payment being recorded against a debt case, together with the case's references that
 * the payment may be booked to. The reference adapter loads DebitManagementReference for one case.
 * A new payment row is made with NewDebitManagementAquittanceRow and added with
 * AddDebitManagementAquittanceRow. The aquittance adapter's Update then writes it, and that
 * adapter is given only an insert command.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // A payment of AquittanceDialog and the case's references it may pay.
    public class AquittanceDataSet : DataSet
    {
        public AquittanceDataSet()
        {
            DataSetName = "AquittanceDataSet";
            Tables.Add(new DebitManagementAquittanceDataTable());
            Tables.Add(new DebitManagementReferenceDataTable());
        }

        public DebitManagementAquittanceDataTable DebitManagementAquittance { get { return (DebitManagementAquittanceDataTable)Tables["DebitManagementAquittance"]; } }
        public DebitManagementReferenceDataTable DebitManagementReference { get { return (DebitManagementReferenceDataTable)Tables["DebitManagementReference"]; } }

        public class DebitManagementAquittanceDataTable : TypedTable<DebitManagementAquittanceRow>
        {
            public DebitManagementAquittanceDataTable() : base("DebitManagementAquittance")
            {
                IdentityKey("Id");
                Column("DebitManagementId", typeof(int));
                // DebitManagementReferenceId has no typed accessor on the row, so it is set
                // through the indexer by column name; the interest queries treat a payment without
                // a reference as due by the case's own deadline.
                Column("DebitManagementReferenceId", typeof(int));
                Column("Name", typeof(string));
                Column("PaidAmount", typeof(decimal));
                Column("PaymentDate", typeof(DateTime));
            }
            public DebitManagementAquittanceRow NewDebitManagementAquittanceRow() { return (DebitManagementAquittanceRow)NewRow(); }
            public void AddDebitManagementAquittanceRow(DebitManagementAquittanceRow ARow) { Rows.Add(ARow); }
        }

        public class DebitManagementAquittanceRow : DataRow
        {
            internal DebitManagementAquittanceRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// The typed getters cast straight from the column, so reading one that still holds
            /// DBNull throws InvalidCastException.
            /// </summary>
            public int DebitManagementId { get { return (int)this["DebitManagementId"]; } set { this["DebitManagementId"] = value; } }
            public decimal PaidAmount { get { return (decimal)this["PaidAmount"]; } set { this["PaidAmount"] = value; } }
            public DateTime PaymentDate { get { return (DateTime)this["PaymentDate"]; } set { this["PaymentDate"] = value; } }
        }

        public class DebitManagementReferenceDataTable : TypedTable<DebitManagementReferenceRow>
        {
            public DebitManagementReferenceDataTable() : base("DebitManagementReference")
            {
                Key(Column("Id", typeof(int)));
                Column("Reference", typeof(string));
            }
        }

        public class DebitManagementReferenceRow : DataRow
        {
            internal DebitManagementReferenceRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.AquittanceDataSetTableAdapters
{
    public class DebitManagementAquittanceTableAdapter : TableAdapterBase
    {
        public int Update(DataTable ATable)
        {
            // The insert is the only command passed, with null for the update and delete commands;
            // the trailing SELECT reads the new row back by SCOPE_IDENTITY() so the generated Id
            // and stored values return to the added row.
            return UpdateRows(ATable,
                "INSERT INTO DebitManagementAquittance (DebitManagementId, DebitManagementReferenceId, Name, PaidAmount, PaymentDate) " +
                "VALUES (@DebitManagementId, @DebitManagementReferenceId, @Name, @PaidAmount, @PaymentDate) " +
                "SELECT Id, DebitManagementId, DebitManagementReferenceId, Name, PaidAmount, PaymentDate FROM DebitManagementAquittance WHERE Id = SCOPE_IDENTITY()",
                null, null);
        }
    }

    public class DebitManagementReferenceTableAdapter : TableAdapterBase
    {
        public int Fill(AquittanceDataSet.DebitManagementReferenceDataTable ATable, int ADebitId)
        {
            // Only the one case's references are loaded, ordered by Id, with @DebitId bound from
            // ADebitId; a case with no references leaves the table empty.
            return FillTable(ATable, "SELECT Id, Reference FROM DebitManagementReference WHERE DebitManagementId = @DebitId ORDER BY Id", "@DebitId", ADebitId);
        }
    }
}
