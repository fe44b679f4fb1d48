/*
 * Holds a single debt case for the case dialog: a DataSet of fourteen typed tables, each loaded by
 * its adapter in the second namespace. Each adapter selects by the case Id, its partner, its file,
 * its status or one of its events. Only two tables write back: the case row, whose insert also
 * creates its Avatar row and whose insert and update both read the stored row back, and the file
 * row, of which only CurrentCounter is saved. Every other table is a read-only lookup or history.
 * Typed getters cast stored values directly, so nullable columns need their Is...Null check before
 * they are read.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The debt case of DebitManagementDialog with its file, events, payments, references, history, interest, contacts and lookups.
    public class DebitManagementDataSet : DataSet
    {
        /// <summary>
        /// Adds every table once. The properties below find their tables by these names, so a table
        /// left out here makes its property return null.
        /// </summary>
        public DebitManagementDataSet()
        {
            DataSetName = "DebitManagementDataSet";
            Tables.Add(new DebitManagementDataTable());
            Tables.Add(new DebitManagementFileDataTable());
            Tables.Add(new DebitInterestDataTable());
            Tables.Add(new ContoUserDataTable());
            Tables.Add(new DebitManagementEventDataTable());
            Tables.Add(new DebitManagementAquittanceDataTable());
            Tables.Add(new DebitManagementReferenceDataTable());
            Tables.Add(new StatusProcessDataTable());
            Tables.Add(new DebitManagementInterestDataTable());
            Tables.Add(new DebitManagementAffairEventDataTable());
            Tables.Add(new PartnerContactDataTable());
            Tables.Add(new PartnerAddressDataTable());
            Tables.Add(new DebitManagementStatusDataTable());
            Tables.Add(new GetCorrespondenceIdDataTable());
        }

        /// <summary>
        /// Each property looks its table up by the name passed to that table's base constructor, so
        /// both sides must be renamed together.
        /// </summary>
        public DebitManagementDataTable DebitManagement { get { return (DebitManagementDataTable)Tables["DebitManagement"]; } }
        public DebitManagementFileDataTable DebitManagementFile { get { return (DebitManagementFileDataTable)Tables["DebitManagementFile"]; } }
        public DebitInterestDataTable DebitInterest { get { return (DebitInterestDataTable)Tables["DebitInterest"]; } }
        public ContoUserDataTable ContoUser { get { return (ContoUserDataTable)Tables["ContoUser"]; } }
        public DebitManagementEventDataTable DebitManagementEvent { get { return (DebitManagementEventDataTable)Tables["DebitManagementEvent"]; } }
        public DebitManagementAquittanceDataTable DebitManagementAquittance { get { return (DebitManagementAquittanceDataTable)Tables["DebitManagementAquittance"]; } }
        public DebitManagementReferenceDataTable DebitManagementReference { get { return (DebitManagementReferenceDataTable)Tables["DebitManagementReference"]; } }
        public StatusProcessDataTable StatusProcess { get { return (StatusProcessDataTable)Tables["StatusProcess"]; } }
        public DebitManagementInterestDataTable DebitManagementInterest { get { return (DebitManagementInterestDataTable)Tables["DebitManagementInterest"]; } }
        public DebitManagementAffairEventDataTable DebitManagementAffairEvent { get { return (DebitManagementAffairEventDataTable)Tables["DebitManagementAffairEvent"]; } }
        public PartnerContactDataTable PartnerContact { get { return (PartnerContactDataTable)Tables["PartnerContact"]; } }
        public PartnerAddressDataTable PartnerAddress { get { return (PartnerAddressDataTable)Tables["PartnerAddress"]; } }
        public DebitManagementStatusDataTable DebitManagementStatus { get { return (DebitManagementStatusDataTable)Tables["DebitManagementStatus"]; } }
        public GetCorrespondenceIdDataTable GetCorrespondenceId { get { return (GetCorrespondenceIdDataTable)Tables["GetCorrespondenceId"]; } }

        public class DebitManagementDataTable : TypedTable<DebitManagementRow>
        {
            public DebitManagementDataTable() : base("DebitManagement")
            {
                // Id is declared through IdentityKey rather than Key, because this is the one
                // table whose rows are inserted here. The insert batch selects the new row back by
                // SCOPE_IDENTITY(), which returns the Id the database assigned.
                IdentityKey("Id");
                Column("DebitManagementFileId", typeof(int));
                Column("PartnerId", typeof(int));
                Column("TypeId", typeof(int));
                Column("Identifier", typeof(string));
                Column("Ordinalnumber", typeof(int));
                Column("Name", typeof(string));
                Column("DebitAmount", typeof(decimal));
                Column("PaymentDeadline", typeof(DateTime));
                Column("IsArrenged", typeof(bool));
                Column("IsClosed", typeof(bool));
                Column("ContoUserId", typeof(int));
                Column("IsFixInterest", typeof(bool));
                Column("InterestRate", typeof(decimal));
                Column("DebitInterestId", typeof(int));
                // LastInterestDate is loaded, but neither the insert nor the update statement
                // writes it, so a value changed in the row is not saved.
                Column("LastInterestDate", typeof(DateTime));
                Column("ProjectId", typeof(int));
                Column("DefaultSms", typeof(string));
                Column("DefaultEmail", typeof(string));
                Column("Note", typeof(string));
                // AvatarId is set only by the database: the insert batch fills it from the new
                // Avatar row and the update never writes it. That is why the row exposes no setter
                // for it.
                Column("AvatarId", typeof(int));
                // Returned by every read-back but written by neither statement.
                Column("timestamp", typeof(byte[]));
            }
            public DataColumn IdColumn { get { return Columns["Id"]; } }
            public DataColumn AvatarIdColumn { get { return Columns["AvatarId"]; } }
            public DataColumn PartnerIdColumn { get { return Columns["PartnerId"]; } }
            public DataColumn TypeIdColumn { get { return Columns["TypeId"]; } }
            /// <summary>
            /// The cast holds only if the base table builds DebitManagementRow instances through
            /// the internal DataRowBuilder constructor. The new row stays detached, and Update does
            /// not send it, until AddDebitManagementRow adds it to Rows.
            /// </summary>
            public DebitManagementRow NewDebitManagementRow() { return (DebitManagementRow)NewRow(); }
            public void AddDebitManagementRow(DebitManagementRow ARow) { Rows.Add(ARow); }
        }

        public class DebitManagementRow : DataRow
        {
            internal DebitManagementRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Setters write straight into the column. Getters cast, so reading any column that
            /// holds DBNull throws InvalidCastException.
            /// </summary>
            public int DebitManagementFileId { get { return (int)this["DebitManagementFileId"]; } set { this["DebitManagementFileId"] = value; } }
            public int PartnerId { get { return (int)this["PartnerId"]; } set { this["PartnerId"] = value; } }
            public string Identifier { get { return (string)this["Identifier"]; } set { this["Identifier"] = value; } }
            public int Ordinalnumber { get { return (int)this["Ordinalnumber"]; } set { this["Ordinalnumber"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public decimal DebitAmount { get { return (decimal)this["DebitAmount"]; } set { this["DebitAmount"] = value; } }
            public DateTime PaymentDeadline { get { return (DateTime)this["PaymentDeadline"]; } set { this["PaymentDeadline"] = value; } }
            public bool IsArrenged { get { return (bool)this["IsArrenged"]; } set { this["IsArrenged"] = value; } }
            public bool IsClosed { get { return (bool)this["IsClosed"]; } set { this["IsClosed"] = value; } }
            public int ContoUserId { get { return (int)this["ContoUserId"]; } set { this["ContoUserId"] = value; } }
            public int TypeId { get { return (int)this["TypeId"]; } set { this["TypeId"] = value; } }
            public bool IsFixInterest { get { return (bool)this["IsFixInterest"]; } set { this["IsFixInterest"] = value; } }
            public decimal InterestRate { get { return (decimal)this["InterestRate"]; } set { this["InterestRate"] = value; } }
            public int AvatarId { get { return (int)this["AvatarId"]; } }
        }

        public class DebitManagementFileDataTable : TypedTable<DebitManagementFileRow>
        {
            public DebitManagementFileDataTable() : base("DebitManagementFile")
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
                Column("VoucherSign", typeof(string));
                Column("ExtraDataCategoryId", typeof(int));
                Column("CurrentCounter", typeof(int));
            }
        }

        public class DebitManagementFileRow : DataRow
        {
            internal DebitManagementFileRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// VoucherSign never holds DBNull, because Fill turns a null into an empty string.
            /// ExtraDataCategoryId has no such guard, so test IsExtraDataCategoryIdNull before
            /// reading it.
            /// </summary>
            public string VoucherSign { get { return (string)this["VoucherSign"]; } }
            public int ExtraDataCategoryId { get { return (int)this["ExtraDataCategoryId"]; } }
            /// <summary>
            /// The only writable value of the file row. The adapter's Update writes just this
            /// column, so any other change to a file row is never stored.
            /// </summary>
            public int CurrentCounter { get { return (int)this["CurrentCounter"]; } set { this["CurrentCounter"] = value; } }
            public bool IsExtraDataCategoryIdNull() { return IsNull("ExtraDataCategoryId"); }
        }

        public class DebitInterestDataTable : TypedTable<DebitInterestRow>
        {
            public DebitInterestDataTable() : base("DebitInterest")
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }

        public class DebitInterestRow : DataRow
        {
            internal DebitInterestRow(DataRowBuilder rb) : base(rb) { }
        }

        public class ContoUserDataTable : TypedTable<ContoUserRow>
        {
            public ContoUserDataTable() : base("ContoUser")
            {
                Key(Column("Id", typeof(int)));
                Column("FullName", typeof(string));
            }
        }

        public class ContoUserRow : DataRow
        {
            internal ContoUserRow(DataRowBuilder rb) : base(rb) { }
        }

        public class DebitManagementEventDataTable : TypedTable<DebitManagementEventRow>
        {
            public DebitManagementEventDataTable() : base("DebitManagementEvent")
            {
                Key(Column("Id", typeof(int)));
                Column("DebitManagementId", typeof(int));
                Column("Reference", typeof(string));
                Column("Name", typeof(string));
                Column("EventDate", typeof(DateTime));
                Column("PaymentDeadline", typeof(DateTime));
                Column("Description", typeof(string));
                Column("TypeId", typeof(int));
                Column("IsSms", typeof(bool));
                Column("IsEmail", typeof(bool));
                Column("IsLetter", typeof(bool));
                Column("IsAllowGroupEmail", typeof(bool));
                Column("StornoDescription", typeof(string));
            }
        }

        public class DebitManagementEventRow : DataRow
        {
            internal DebitManagementEventRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Id is the value that GetCorrespondenceIdTableAdapter.Fill matches against
            /// DebitManagementEventId to find the messages linked to this event.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } }
            public int TypeId { get { return (int)this["TypeId"]; } }
        }

        public class DebitManagementAquittanceDataTable : TypedTable<DebitManagementAquittanceRow>
        {
            public DebitManagementAquittanceDataTable() : base("DebitManagementAquittance")
            {
                Key(Column("Id", typeof(int)));
                Column("DebitManagementId", typeof(int));
                Column("DebitManagementReferenceId", typeof(int));
                Column("Reference", typeof(string));
                Column("Name", typeof(string));
                Column("PaidAmount", typeof(decimal));
                Column("PaymentDate", typeof(DateTime));
            }
        }

        public class DebitManagementAquittanceRow : DataRow
        {
            internal DebitManagementAquittanceRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Casts directly, as does Amount of DebitManagementReferenceRow, so a null amount in
            /// the store throws when it is read.
            /// </summary>
            public decimal PaidAmount { get { return (decimal)this["PaidAmount"]; } }
        }

        public class DebitManagementReferenceDataTable : TypedTable<DebitManagementReferenceRow>
        {
            public DebitManagementReferenceDataTable() : base("DebitManagementReference")
            {
                Key(Column("Id", typeof(int)));
                Column("DebitManagementId", typeof(int));
                Column("Reference", typeof(string));
                Column("Amount", typeof(decimal));
                Column("PaidDeadline", typeof(DateTime));
            }
        }

        public class DebitManagementReferenceRow : DataRow
        {
            internal DebitManagementReferenceRow(DataRowBuilder rb) : base(rb) { }
            public decimal Amount { get { return (decimal)this["Amount"]; } }
        }

        public class StatusProcessDataTable : TypedTable<StatusProcessRow>
        {
            public StatusProcessDataTable() : base("StatusProcess")
            {
                Key(Column("Id", typeof(int)));
                Column("DebitManagementId", typeof(int));
                // DebitManagementStatusName, DebitManagementFileName and FullName are names joined
                // in by StatusProcessTableAdapter.Fill; the history row itself does not store
                // them.
                Column("DebitManagementStatusName", typeof(string));
                Column("StatusDate", typeof(DateTime));
                Column("DebitManagementFileName", typeof(string));
                Column("FullName", typeof(string));
            }
        }

        public class StatusProcessRow : DataRow
        {
            internal StatusProcessRow(DataRowBuilder rb) : base(rb) { }
        }

        public class DebitManagementInterestDataTable : TypedTable<DebitManagementInterestRow>
        {
            public DebitManagementInterestDataTable() : base("DebitManagementInterest")
            {
                Key(Column("Id", typeof(int)));
                Column("DebitManagementId", typeof(int));
                Column("Debits", typeof(decimal));
                Column("DebitsDate", typeof(DateTime));
                Column("Credits", typeof(decimal));
                Column("CreditsDate", typeof(DateTime));
            }
        }

        public class DebitManagementInterestRow : DataRow
        {
            internal DebitManagementInterestRow(DataRowBuilder rb) : base(rb) { }
        }

        public class DebitManagementAffairEventDataTable : TypedTable<DebitManagementAffairEventRow>
        {
            public DebitManagementAffairEventDataTable() : base("DebitManagementAffairEvent")
            {
                Key(Column("Id", typeof(int)));
                Column("DebitManagementId", typeof(int));
                Column("EventDate", typeof(DateTime));
                Column("EventText", typeof(string));
            }
        }

        public class DebitManagementAffairEventRow : DataRow
        {
            internal DebitManagementAffairEventRow(DataRowBuilder rb) : base(rb) { }
        }

        public class PartnerContactDataTable : TypedTable<PartnerContactRow>
        {
            public PartnerContactDataTable() : base("PartnerContact")
            {
                Key(Column("Id", typeof(int)));
                Column("PartnerId", typeof(int));
                Column("ContactName", typeof(string));
                Column("Value", typeof(string));
            }
        }

        public class PartnerContactRow : DataRow
        {
            internal PartnerContactRow(DataRowBuilder rb) : base(rb) { }
        }

        public class PartnerAddressDataTable : TypedTable<PartnerAddressRow>
        {
            public PartnerAddressDataTable() : base("PartnerAddress")
            {
                Key(Column("Id", typeof(int)));
                Column("PartnerId", typeof(int));
                Column("ClientNo", typeof(string));
                Column("Zip", typeof(string));
                Column("City", typeof(string));
                Column("Street", typeof(string));
            }
        }

        public class PartnerAddressRow : DataRow
        {
            internal PartnerAddressRow(DataRowBuilder rb) : base(rb) { }
        }

        public class DebitManagementStatusDataTable : TypedTable<DebitManagementStatusRow>
        {
            public DebitManagementStatusDataTable() : base("DebitManagementStatus")
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
                Column("StatusColor", typeof(int));
            }
        }

        public class DebitManagementStatusRow : DataRow
        {
            internal DebitManagementStatusRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These come from the single status row that DebitManagementStatusTableAdapter loads
            /// for the case's TypeId, so they are meaningful only after that Fill has run.
            /// </summary>
            public string Name { get { return (string)this["Name"]; } }
            public int StatusColor { get { return (int)this["StatusColor"]; } }
        }

        public class GetCorrespondenceIdDataTable : TypedTable<GetCorrespondenceIdRow>
        {
            public GetCorrespondenceIdDataTable() : base("GetCorrespondenceId")
            {
                // Has no key, because Fill always returns exactly one row. ISNULL turns a missing
                // link into 0, so neither column is ever null.
                Column("EmailId", typeof(int));
                Column("SmsId", typeof(int));
            }
            public DataColumn EmailIdColumn { get { return Columns["EmailId"]; } }
            public DataColumn SmsIdColumn { get { return Columns["SmsId"]; } }
        }

        public class GetCorrespondenceIdRow : DataRow
        {
            internal GetCorrespondenceIdRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters
{
    // The case itself; a new case gets its Avatar row in the same batch (AvatarId), and every write reads the row back.
    public class DebitManagementTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// With AcceptChangesDuringUpdate off, rows keep their Added or Modified state after
        /// Update. The caller decides when to accept them, and until then a second Update sends
        /// them again.
        /// </summary>
        public DebitManagementTableAdapter() { AcceptChangesDuringUpdate = false; }

        /// <summary>
        /// Cols is shared by Fill and both read-backs, so a row gets the same columns whether it
        /// was loaded or just saved. A new column must be added here and to the table.
        /// </summary>
        private const string Cols = "Id, DebitManagementFileId, PartnerId, TypeId, Identifier, Ordinalnumber, Name, DebitAmount, PaymentDeadline, " +
            "IsArrenged, IsClosed, ContoUserId, IsFixInterest, InterestRate, DebitInterestId, LastInterestDate, ProjectId, DefaultSms, DefaultEmail, Note, AvatarId, timestamp";
        /// <summary>
        /// Sets lists what an update writes. AvatarId, LastInterestDate and timestamp are left out,
        /// so they keep their stored values.
        /// </summary>
        private const string Sets = "DebitManagementFileId = @DebitManagementFileId, PartnerId = @PartnerId, TypeId = @TypeId, Identifier = @Identifier, " +
            "Ordinalnumber = @Ordinalnumber, Name = @Name, DebitAmount = @DebitAmount, PaymentDeadline = @PaymentDeadline, IsArrenged = @IsArrenged, " +
            "IsClosed = @IsClosed, ContoUserId = @ContoUserId, IsFixInterest = @IsFixInterest, InterestRate = @InterestRate, DebitInterestId = @DebitInterestId, " +
            "ProjectId = @ProjectId, DefaultSms = @DefaultSms, DefaultEmail = @DefaultEmail, Note = @Note";

        public int Fill(DebitManagementDataSet.DebitManagementDataTable ATable, int AId)
        {
            // Loads the one case with that Id. An unknown Id adds no row.
            return FillTable(ATable, "SELECT " + Cols + " FROM DebitManagement WHERE Id = @Id", "@Id", AId);
        }

        public int Update(DataTable ATable)
        {
            // The insert batch runs in a fixed order. It adds an empty Avatar row and keeps that
            // row's Id in @NewAvatar before the second insert changes SCOPE_IDENTITY(). It then
            // inserts the case with that AvatarId and selects the case back by SCOPE_IDENTITY(),
            // which now holds the case's Id. Swapping the two inserts, or reading SCOPE_IDENTITY()
            // at a different point, would link the wrong Avatar or return the wrong row. Example:
            // if the Avatar gets Id 57 and the case gets 812, the read-back returns case 812 with
            // AvatarId 57.
            return UpdateRows(ATable,
                "INSERT INTO Avatar DEFAULT VALUES DECLARE @NewAvatar int SET @NewAvatar = SCOPE_IDENTITY() " +
                "INSERT INTO DebitManagement (DebitManagementFileId, PartnerId, TypeId, Identifier, Ordinalnumber, Name, DebitAmount, PaymentDeadline, IsArrenged, " +
                "IsClosed, ContoUserId, IsFixInterest, InterestRate, DebitInterestId, ProjectId, DefaultSms, DefaultEmail, Note, AvatarId) VALUES (@DebitManagementFileId, " +
                "@PartnerId, @TypeId, @Identifier, @Ordinalnumber, @Name, @DebitAmount, @PaymentDeadline, @IsArrenged, @IsClosed, @ContoUserId, @IsFixInterest, " +
                "@InterestRate, @DebitInterestId, @ProjectId, @DefaultSms, @DefaultEmail, @Note, @NewAvatar) " +
                "SELECT " + Cols + " FROM DebitManagement WHERE Id = SCOPE_IDENTITY()",
                "UPDATE DebitManagement SET " + Sets + " WHERE Id = @Original_Id SELECT " + Cols + " FROM DebitManagement WHERE Id = @Original_Id",
                "DELETE FROM Avatar WHERE Id = @Original_AvatarId");
        }
    }

    // The case's file: its counter numbers the new cases.
    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Same setting as the case adapter: file rows stay Modified after Update until the caller
        /// accepts them.
        /// </summary>
        public DebitManagementFileTableAdapter() { AcceptChangesDuringUpdate = false; }

        public int Fill(DebitManagementDataSet.DebitManagementFileDataTable ATable, int AId)
        {
            return FillTable(ATable, "SELECT Id, Name, ISNULL(VoucherSign, '') AS VoucherSign, ExtraDataCategoryId, CurrentCounter FROM DebitManagementFile WHERE Id = @Id", "@Id", AId);
        }

        public int Update(DataTable ATable)
        {
            // The insert and delete statements are null, so only a modified file row is sent. The
            // update writes CurrentCounter alone and matches the row by its original Id.
            return UpdateRows(ATable, null, "UPDATE DebitManagementFile SET CurrentCounter = @CurrentCounter WHERE Id = @Original_Id", null);
        }
    }

    public class DebitInterestTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.DebitInterestDataTable ATable)
        {
            return FillTable(ATable, "SELECT Id, Name FROM DebitInterest ORDER BY Name");
        }
    }

    public class ContoUserTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.ContoUserDataTable ATable)
        {
            return FillTable(ATable, "SELECT Id, FullName FROM ContoUser ORDER BY FullName");
        }
    }

    public class DebitManagementEventTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.DebitManagementEventDataTable ATable, int ADebitId)
        {
            // Newest event first; among events with the same EventDate, the higher Id comes first.
            return FillTable(ATable, "SELECT Id, DebitManagementId, Reference, Name, EventDate, PaymentDeadline, Description, TypeId, IsSms, IsEmail, IsLetter, " +
                "IsAllowGroupEmail, StornoDescription FROM DebitManagementEvent WHERE DebitManagementId = @DebitId ORDER BY EventDate DESC, Id DESC", "@DebitId", ADebitId);
        }
    }

    public class DebitManagementAquittanceTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.DebitManagementAquittanceDataTable ATable, int ADebitId)
        {
            // The LEFT JOIN keeps payments that have no reference or whose reference row no longer
            // exists, with Reference null. Payments come oldest first, with Id breaking ties.
            return FillTable(ATable, "SELECT a.Id, a.DebitManagementId, a.DebitManagementReferenceId, r.Reference, a.Name, a.PaidAmount, a.PaymentDate " +
                "FROM DebitManagementAquittance a LEFT JOIN DebitManagementReference r ON r.Id = a.DebitManagementReferenceId " +
                "WHERE a.DebitManagementId = @DebitId ORDER BY a.PaymentDate, a.Id", "@DebitId", ADebitId);
        }
    }

    public class DebitManagementReferenceTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.DebitManagementReferenceDataTable ATable, int ADebitId)
        {
            // Sorted by Id only.
            return FillTable(ATable, "SELECT Id, DebitManagementId, Reference, Amount, PaidDeadline FROM DebitManagementReference " +
                "WHERE DebitManagementId = @DebitId ORDER BY Id", "@DebitId", ADebitId);
        }
    }

    // The status history with the names of the status, the file and the user.
    public class StatusProcessTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.StatusProcessDataTable ATable, int ADebitId)
        {
            // All three joins are LEFT, so a history row still appears when its status, file or
            // user no longer exists, with that name null. Rows come newest first, with Id breaking
            // ties on the same StatusDate.
            return FillTable(ATable, "SELECT p.Id, p.DebitManagementId, s.Name AS DebitManagementStatusName, p.StatusDate, f.Name AS DebitManagementFileName, u.FullName " +
                "FROM DebitManagementStatusProcess p LEFT JOIN DebitManagementStatus s ON s.Id = p.DebitManagementStatusId " +
                "LEFT JOIN DebitManagementFile f ON f.Id = p.DebitManagementFileId LEFT JOIN ContoUser u ON u.Id = p.ContoUserId " +
                "WHERE p.DebitManagementId = @DebitId ORDER BY p.StatusDate DESC, p.Id DESC", "@DebitId", ADebitId);
        }
    }

    public class DebitManagementInterestTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.DebitManagementInterestDataTable ATable, int ADebitId)
        {
            // Sorted by Id only. Each row pairs a debit amount and date with a credit amount and
            // date.
            return FillTable(ATable, "SELECT Id, DebitManagementId, Debits, DebitsDate, Credits, CreditsDate FROM DebitManagementInterest " +
                "WHERE DebitManagementId = @DebitId ORDER BY Id", "@DebitId", ADebitId);
        }
    }

    public class DebitManagementAffairEventTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.DebitManagementAffairEventDataTable ATable, int ADebitId)
        {
            return FillTable(ATable, "SELECT Id, DebitManagementId, EventDate, EventText FROM DebitManagementAffairEvent " +
                "WHERE DebitManagementId = @DebitId ORDER BY EventDate DESC, Id DESC", "@DebitId", ADebitId);
        }
    }

    public class PartnerContactTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.PartnerContactDataTable ATable, int APartnerId)
        {
            // The LEFT JOIN keeps contacts whose channel is missing, with ContactName null. SQL
            // Server sorts those nulls first in this ascending ORDER BY.
            return FillTable(ATable, "SELECT c.Id, c.PartnerId, ch.Name AS ContactName, c.Value FROM PartnerContact c " +
                "LEFT JOIN Channel ch ON ch.Id = c.ChannelId WHERE c.PartnerId = @PartnerId ORDER BY ch.Name, c.Id", "@PartnerId", APartnerId);
        }
    }

    // The partner's addresses with its client number of the configured kind.
    public class PartnerAddressTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.PartnerAddressDataTable ATable, int AClientNoId, int APartnerId)
        {
            // The correlated TOP 1 subquery gives each address at most one client number of kind
            // AClientNoId. A partner with several such numbers therefore still gets one row per
            // address, and with none, ClientNo is null. Example: two addresses and no number of
            // that kind give two rows, each with ClientNo null.
            return FillTable(ATable, "SELECT a.Id, a.PartnerId, (SELECT TOP 1 n.Value FROM PartnerClientNo n WHERE n.PartnerId = a.PartnerId AND n.ClientNoId = @ClientNoId) AS ClientNo, " +
                "a.Zip, a.City, a.Street FROM PartnerAddress a WHERE a.PartnerId = @PartnerId ORDER BY a.Id", "@ClientNoId", AClientNoId, "@PartnerId", APartnerId);
        }
    }

    public class DebitManagementStatusTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.DebitManagementStatusDataTable ATable, int ATypeId)
        {
            // Loads the status by the case's TypeId, which is a DebitManagementStatus Id. The
            // table gets one row, or none for an unknown id.
            return FillTable(ATable, "SELECT Id, Name, StatusColor FROM DebitManagementStatus WHERE Id = @Id", "@Id", ATypeId);
        }
    }

    // The e-mail and SMS that the package action sent for an event (0 when none); the link tables belong to the package action.
    public class GetCorrespondenceIdTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementDataSet.GetCorrespondenceIdDataTable ATable, int AEventId)
        {
            // The outer SELECT has no FROM, so it always yields one row, even for an event that
            // was never sent. Each subquery takes a single link even if there are several.
            return FillTable(ATable, "SELECT ISNULL((SELECT TOP 1 EmailId FROM DebitManagementEventToEmail WHERE DebitManagementEventId = @EventId), 0) AS EmailId, " +
                "ISNULL((SELECT TOP 1 SmsId FROM DebitManagementEventToSms WHERE DebitManagementEventId = @EventId), 0) AS SmsId", "@EventId", AEventId);
        }
    }
}
