/*
 * Holds what the payment import reads and writes: the archive files and statuses offered for a
 * paid case, the payment rows to insert, and two check queries. CheckReference finds open cases by
 * invoice reference or client number and works out what is still owed on each. CheckDebitBalance
 * gives one case's balance, status and file. Both queries subtract the sum of the case's
 * DebitManagementAquittance rows. A payment saved through DebitManagementAquittanceTableAdapter
 * therefore lowers what either query reports on its next fill.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Invoicing.Import
{
    // The payments that ImportAquittance writes, the cases they pay and the closing choices.
    public class ImportAquittanceDataSet : DataSet
    {
        public ImportAquittanceDataSet()
        {
            DataSetName = "ImportAquittanceDataSet";
            Tables.Add(new DebitArchivetFileDataTable());
            Tables.Add(new DebitManagementStatusDataTable());
            Tables.Add(new DebitManagementAquittanceDataTable());
            Tables.Add(new CheckReferenceDataTable());
            Tables.Add(new CheckDebitBalanceDataTable());
        }

        /// <summary>
        /// The accessors look tables up by the names given in each table's constructor and cast
        /// them to the typed class.
        /// </summary>
        public DebitArchivetFileDataTable DebitArchivetFile { get { return (DebitArchivetFileDataTable)Tables["DebitArchivetFile"]; } }
        public DebitManagementStatusDataTable DebitManagementStatus { get { return (DebitManagementStatusDataTable)Tables["DebitManagementStatus"]; } }
        public DebitManagementAquittanceDataTable DebitManagementAquittance { get { return (DebitManagementAquittanceDataTable)Tables["DebitManagementAquittance"]; } }
        public CheckReferenceDataTable CheckReference { get { return (CheckReferenceDataTable)Tables["CheckReference"]; } }
        public CheckDebitBalanceDataTable CheckDebitBalance { get { return (CheckDebitBalanceDataTable)Tables["CheckDebitBalance"]; } }

        // The archive files a paid case may move to.
        public class DebitArchivetFileDataTable : TypedTable<DataRow>
        {
            /// <summary>
            /// Unlike the status table, this table declares no key column.
            /// </summary>
            public DebitArchivetFileDataTable() : base("DebitArchivetFile") { Column("Id", typeof(int)); Column("Name", typeof(string)); }
        }

        // The statuses a paid case may get, with the file each status moves it to.
        public class DebitManagementStatusDataTable : TypedTable<DebitManagementStatusRow>
        {
            public DebitManagementStatusDataTable() : base("DebitManagementStatus")
            {
                // Declaring Id as the key is what lets FindById work, because
                // DataRowCollection.Find needs a primary key. Find returns null when no status has
                // the id.
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
                Column("DebitManagementFile", typeof(int));
            }
            public DebitManagementStatusRow FindById(int AId) { return (DebitManagementStatusRow)Rows.Find(AId); }
        }

        public class DebitManagementStatusRow : DataRow
        {
            internal DebitManagementStatusRow(DataRowBuilder rb) : base(rb) { }
            public int DebitManagementFile { get { return (int)this["DebitManagementFile"]; } }
            /// <summary>
            /// DebitManagementFile may be null. Call IsDebitManagementFileNull before the getter,
            /// because the getter's cast throws on DBNull.
            /// </summary>
            public bool IsDebitManagementFileNull() { return IsNull("DebitManagementFile"); }
        }

        // The payments written.
        public class DebitManagementAquittanceDataTable : TypedTable<DebitManagementAquittanceRow>
        {
            public DebitManagementAquittanceDataTable() : base("DebitManagementAquittance")
            {
                // Id is the database identity. The adapter's insert batch reads it back with
                // SCOPE_IDENTITY.
                IdentityKey("Id");
                Column("DebitManagementId", typeof(int));
                Column("DebitManagementReferenceId", typeof(int));
                Column("Name", typeof(string));
                Column("PaidAmount", typeof(decimal));
                Column("PaymentDate", typeof(DateTime));
            }
            /// <summary>
            /// Creates a detached row of this table's row type. The row reaches the database only
            /// after AddDebitManagementAquittanceRow and the adapter's Update.
            /// </summary>
            public DebitManagementAquittanceRow NewDebitManagementAquittanceRow() { return (DebitManagementAquittanceRow)NewRow(); }
            public void AddDebitManagementAquittanceRow(DebitManagementAquittanceRow ARow) { Rows.Add(ARow); }
        }

        public class DebitManagementAquittanceRow : DataRow
        {
            internal DebitManagementAquittanceRow(DataRowBuilder rb) : base(rb) { }
            public int DebitManagementId { get { return (int)this["DebitManagementId"]; } set { this["DebitManagementId"] = value; } }
            public int DebitManagementReferenceId { get { return (int)this["DebitManagementReferenceId"]; } set { this["DebitManagementReferenceId"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public decimal PaidAmount { get { return (decimal)this["PaidAmount"]; } set { this["PaidAmount"] = value; } }
            public DateTime PaymentDate { get { return (DateTime)this["PaymentDate"]; } set { this["PaymentDate"] = value; } }
        }

        // An open case with a reference (invoice) of the payment, and what remains to pay on it.
        public class CheckReferenceDataTable : TypedTable<CheckReferenceRow>
        {
            public CheckReferenceDataTable() : base("CheckReference")
            {
                Column("Id", typeof(int)); Column("Reference", typeof(string)); Column("RemainAmount", typeof(decimal));
                Column("Identifier", typeof(string)); Column("Name", typeof(string)); Column("DebitManagementReferenceId", typeof(int));
            }
        }

        public class CheckReferenceRow : DataRow
        {
            internal CheckReferenceRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Going by the query, Id is the case's id (DebitManagement.Id) and
            /// DebitManagementReferenceId is the matched reference's id. A payment row takes both.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } }
            public string Reference { get { return (string)this["Reference"]; } }
            public decimal RemainAmount { get { return (decimal)this["RemainAmount"]; } }
            public string Identifier { get { return (string)this["Identifier"]; } }
            public string Name { get { return (string)this["Name"]; } }
            public int DebitManagementReferenceId { get { return (int)this["DebitManagementReferenceId"]; } }
        }

        // A case's balance after its payments, with its status and file.
        public class CheckDebitBalanceDataTable : TypedTable<DataRow>
        {
            public CheckDebitBalanceDataTable() : base("CheckDebitBalance") { Column("DebitBalance", typeof(decimal)); Column("TypeId", typeof(int)); Column("DebitManagementFileId", typeof(int)); }
            public DataColumn DebitBalanceColumn { get { return Columns["DebitBalance"]; } }
            public DataColumn TypeIdColumn { get { return Columns["TypeId"]; } }
            public DataColumn DebitManagementFileIdColumn { get { return Columns["DebitManagementFileId"]; } }
        }
    }
}

namespace Invoicing.Import.ImportAquittanceDataSetTableAdapters
{
    // The archive debt files.
    public class DebitArchivetFileTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// IsArchive = 1 picks the archive files; the debt import's file adapter reads the
        /// complementary IsArchive = 0 set.
        /// </summary>
        public int Fill(DataTable ATable) { return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile WHERE IsArchive = 1 ORDER BY Name"); }
    }

    public class DebitManagementStatusTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable ATable) { return FillTable(ATable, "SELECT Id, Name, DebitManagementFile FROM DebitManagementStatus ORDER BY Name"); }
    }

    public class DebitManagementAquittanceTableAdapter : TableAdapterBase
    {
        public int Update(DataTable ATable)
        {
            // Only new rows are written, since the update and delete texts are null. After the
            // insert, the batch selects the row whose Id is SCOPE_IDENTITY(), the identity made by
            // that insert in the same scope, which returns the new payment's Id.
            return UpdateRows(ATable, "INSERT INTO DebitManagementAquittance (DebitManagementId, DebitManagementReferenceId, Name, PaidAmount, PaymentDate) " +
                "VALUES (@DebitManagementId, @DebitManagementReferenceId, @Name, @PaidAmount, @PaymentDate) SELECT Id FROM DebitManagementAquittance WHERE Id = SCOPE_IDENTITY()", null, null);
        }
    }

    // Open cases by the reference (invoice number) or the partner's client number; RemainAmount: the case's debt less its payments.
    public class CheckReferenceTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// RemainAmount is DebitAmount minus the sum of the case's payments, with ISNULL turning
        /// "no payments" into 0. For example, a 1000 debt with payments of 300 and 200 gives 500,
        /// and with no payments gives 1000. The text ends in "d.IsClosed = 0 " with a trailing
        /// space so each Fill can append its own AND clause. A case with several references appears
        /// once per reference, with the same RemainAmount on each row.
        /// </summary>
        private const string Select = "SELECT d.Id, r.Reference, d.DebitAmount - ISNULL((SELECT SUM(a.PaidAmount) FROM DebitManagementAquittance a WHERE a.DebitManagementId = d.Id), 0) AS RemainAmount, " +
            "d.Identifier, p.Name, r.Id AS DebitManagementReferenceId FROM DebitManagementReference r JOIN DebitManagement d ON d.Id = r.DebitManagementId JOIN Partner p ON p.Id = d.PartnerId WHERE d.IsClosed = 0 ";

        /// <summary>
        /// This is an exact reference match. Several open cases may share one reference, so more
        /// than one row can come back, lowest case id first.
        /// </summary>
        public int Fill(DataTable ATable, string AReference) { return FillTable(ATable, Select + "AND r.Reference = @Reference ORDER BY d.Id", "@Reference", AReference); }

        public int FillByClientNo(DataTable ATable, string AClientNo)
        {
            // The client number resolves to partners through PartnerClientNo. Every open case of
            // those partners is returned, whatever its reference, with one row per reference.
            return FillTable(ATable, Select + "AND d.PartnerId IN (SELECT PartnerId FROM PartnerClientNo WHERE Value = @Value) ORDER BY d.Id", "@Value", AClientNo);
        }
    }

    // DebitBalance: the case's debt less all its payments.
    public class CheckDebitBalanceTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable ATable, int ADebitManagementId)
        {
            // Unlike CheckReference, this query does not test IsClosed, so it also reports closed
            // cases; an unknown id gives no row. A DebitBalance of 0 means the payments equal the
            // debt exactly, and a negative one means they exceed it.
            return FillTable(ATable, "SELECT d.DebitAmount - ISNULL((SELECT SUM(a.PaidAmount) FROM DebitManagementAquittance a WHERE a.DebitManagementId = d.Id), 0) AS DebitBalance, " +
                "d.TypeId, d.DebitManagementFileId FROM DebitManagement d WHERE d.Id = @Id", "@Id", ADebitManagementId);
        }
    }
}
