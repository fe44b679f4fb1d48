/*
 * Holds what the debt import reads and writes. It reads lookup lists for its choices, the open
 * ledger receivables it starts from, and check queries that show whether a partner, case,
 * reference, event or voucher already exists. It writes new cases, their references and events,
 * partners, sites, client numbers, channels and contacts. The tables share a small base that
 * builds columns from name/type pairs, and each has a typed row with getters or setters over those
 * columns. Adapters fill the lists and checks with parameterised queries and save new rows with
 * INSERT batches that select the new identity back. A case's events and references carry its
 * DebitManagementId, which exists only once the case's own insert has returned its Id.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Invoicing.Import
{
    // The debts that ImportDebit writes (cases, references, first todos, new partners) and its lookups.
    public class ImportDebitDataSet : DataSet
    {
        public ImportDebitDataSet()
        {
            DataSetName = "ImportDebitDataSet";
            // Each table is registered under its own name, and DataSet.Tables.Add throws
            // DuplicateNameException on a repeated name, so a further IdNameTable needs a new
            // name. Seven tables share the IdNameTable layout and differ only by name and by the
            // query that fills them.
            foreach (DataTable t in new DataTable[] { new IdNameTable("TaxYear"), new IdNameTable("FinanceReceivableFile"), new ContoUserDataTable(),
                new IdNameTable("DebitManagementFile"), new DebitManagementDataTable(), new DebitFileDataTable(), new DebitManagementEventDataTable(),
                new DebitManagementReferenceDataTable(), new CheckReferenceDataTable(), new IdNameTable("CheckPartner"), new IdNameTable("CheckDebitManagementReference"),
                new IdNameTable("CheckDebitManagementEvent"), new FinanceReceivableDataTable(), new IdNameTable("CheckVoucherNum"), new PartnerDataTable(),
                new DepartmentDataTable(), new PartnerClientNoDataTable(), new DepartmentChannelDataTable(), new DepartmentContactDataTable(), new InsertContactDataTable() })
                Tables.Add(t);
        }

        /// <summary>
        /// The accessors fetch a table by name and cast it. The name must be the one given in the
        /// table's constructor, or the accessor returns null.
        /// </summary>
        public IdNameTable TaxYear { get { return (IdNameTable)Tables["TaxYear"]; } }
        public IdNameTable FinanceReceivableFile { get { return (IdNameTable)Tables["FinanceReceivableFile"]; } }
        public ContoUserDataTable ContoUser { get { return (ContoUserDataTable)Tables["ContoUser"]; } }
        public IdNameTable DebitManagementFile { get { return (IdNameTable)Tables["DebitManagementFile"]; } }
        public DebitManagementDataTable DebitManagement { get { return (DebitManagementDataTable)Tables["DebitManagement"]; } }
        public DebitFileDataTable DebitFile { get { return (DebitFileDataTable)Tables["DebitFile"]; } }
        public DebitManagementEventDataTable DebitManagementEvent { get { return (DebitManagementEventDataTable)Tables["DebitManagementEvent"]; } }
        public DebitManagementReferenceDataTable DebitManagementReference { get { return (DebitManagementReferenceDataTable)Tables["DebitManagementReference"]; } }
        public CheckReferenceDataTable CheckReference { get { return (CheckReferenceDataTable)Tables["CheckReference"]; } }
        public IdNameTable CheckPartner { get { return (IdNameTable)Tables["CheckPartner"]; } }
        public IdNameTable CheckDebitManagementReference { get { return (IdNameTable)Tables["CheckDebitManagementReference"]; } }
        public IdNameTable CheckDebitManagementEvent { get { return (IdNameTable)Tables["CheckDebitManagementEvent"]; } }
        public FinanceReceivableDataTable FinanceReceivable { get { return (FinanceReceivableDataTable)Tables["FinanceReceivable"]; } }
        public IdNameTable CheckVoucherNum { get { return (IdNameTable)Tables["CheckVoucherNum"]; } }
        public PartnerDataTable Partner { get { return (PartnerDataTable)Tables["Partner"]; } }
        public DepartmentDataTable Department { get { return (DepartmentDataTable)Tables["Department"]; } }
        public PartnerClientNoDataTable PartnerClientNo { get { return (PartnerClientNoDataTable)Tables["PartnerClientNo"]; } }
        public DepartmentChannelDataTable DepartmentChannel { get { return (DepartmentChannelDataTable)Tables["DepartmentChannel"]; } }
        public DepartmentContactDataTable DepartmentContact { get { return (DepartmentContactDataTable)Tables["DepartmentContact"]; } }
        public InsertContactDataTable InsertContact { get { return (InsertContactDataTable)Tables["InsertContact"]; } }

        // The base of the tables: a typed table whose columns are given by name and type.
        public abstract class Table<TRow> : TypedTable<TRow> where TRow : DataRow
        {
            protected Table(string AName, params object[] ANameTypes) : base(AName)
            {
                // ANameTypes alternates column name and column type. The loop steps by two and
                // runs only while a full pair remains, so a trailing odd item is dropped. For
                // example, ("Id", typeof(int), "Name", typeof(string)) makes two columns, from i =
                // 0 and i = 2. An item in the wrong position fails its cast with
                // InvalidCastException.
                for (int i = 0; i + 1 < ANameTypes.Length; i += 2) Column((string)ANameTypes[i], (Type)ANameTypes[i + 1]);
            }
            /// <summary>
            /// Returns null for a table without an Id column, since the column collection's name
            /// indexer gives null for an unknown name.
            /// </summary>
            public DataColumn IdColumn { get { return Columns["Id"]; } }
            /// <summary>
            /// The cast assumes that the rows this table creates are of type TRow. The New...Row
            /// wrappers below all go through it.
            /// </summary>
            public TRow NewTypedRow() { return (TRow)NewRow(); }
        }

        // An Id with a name (lookups, and the check queries of which only the row count matters).
        public class IdNameTable : Table<CheckPartnerRow>
        {
            /// <summary>
            /// The parameterless form gives a nameless table with no columns.
            /// </summary>
            public IdNameTable() : base(null) { }
            public IdNameTable(string AName) : base(AName, "Id", typeof(int), "Name", typeof(string)) { }
        }

        /// <summary>
        /// This is the row type of every IdNameTable; only Id has a typed getter.
        /// </summary>
        public class CheckPartnerRow : DataRow
        {
            internal CheckPartnerRow(DataRowBuilder rb) : base(rb) { }
            public int Id { get { return (int)this["Id"]; } }
        }

        public class ContoUserDataTable : Table<DataRow>
        {
            public ContoUserDataTable() : base("ContoUser", "Id", typeof(int), "FullName", typeof(string)) { }
        }

        public class DebitManagementDataTable : Table<DebitManagementRow>
        {
            /// <summary>
            /// The columns follow the pair list. Id is added afterwards by IdentityKey and receives
            /// the database identity when the adapter's insert batch selects the new case back.
            /// </summary>
            public DebitManagementDataTable() : base("DebitManagement", "DebitManagementFileId", typeof(int), "PartnerId", typeof(int), "TypeId", typeof(int),
                "Identifier", typeof(string), "Ordinalnumber", typeof(int), "Name", typeof(string), "DebitAmount", typeof(decimal), "PaymentDeadline", typeof(DateTime),
                "IsArrenged", typeof(bool), "IsClosed", typeof(bool), "ContoUserId", typeof(int), "IsFixInterest", typeof(bool), "InterestRate", typeof(decimal),
                "DefaultSmsNumber", typeof(string), "DefaultEmailAddress", typeof(string), "AvatarId", typeof(int))
            { IdentityKey("Id"); }
            public DebitManagementRow NewDebitManagementRow() { return NewTypedRow(); }
            public void AddDebitManagementRow(DebitManagementRow ARow) { Rows.Add(ARow); }
        }

        public class DebitManagementRow : DataRow
        {
            internal DebitManagementRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Id and AvatarId have getters only, because both come from the database when the
            /// insert batch selects the new row back.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } }
            /// <summary>
            /// Like every getter here, this casts directly, so reading a column that is still null
            /// throws InvalidCastException.
            /// </summary>
            public int DebitManagementFileId { get { return (int)this["DebitManagementFileId"]; } set { this["DebitManagementFileId"] = value; } }
            public int PartnerId { get { return (int)this["PartnerId"]; } set { this["PartnerId"] = value; } }
            public int TypeId { get { return (int)this["TypeId"]; } set { this["TypeId"] = value; } }
            public string Identifier { get { return (string)this["Identifier"]; } set { this["Identifier"] = value; } }
            public int Ordinalnumber { get { return (int)this["Ordinalnumber"]; } set { this["Ordinalnumber"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public decimal DebitAmount { get { return (decimal)this["DebitAmount"]; } set { this["DebitAmount"] = value; } }
            public DateTime PaymentDeadline { get { return (DateTime)this["PaymentDeadline"]; } set { this["PaymentDeadline"] = value; } }
            public bool IsArrenged { get { return (bool)this["IsArrenged"]; } set { this["IsArrenged"] = value; } }
            public bool IsClosed { get { return (bool)this["IsClosed"]; } set { this["IsClosed"] = value; } }
            public int ContoUserId { get { return (int)this["ContoUserId"]; } set { this["ContoUserId"] = value; } }
            public bool IsFixInterest { get { return (bool)this["IsFixInterest"]; } set { this["IsFixInterest"] = value; } }
            public decimal InterestRate { get { return (decimal)this["InterestRate"]; } set { this["InterestRate"] = value; } }
            public string DefaultSmsNumber { get { return (string)this["DefaultSmsNumber"]; } set { this["DefaultSmsNumber"] = value; } }
            public string DefaultEmailAddress { get { return (string)this["DefaultEmailAddress"]; } set { this["DefaultEmailAddress"] = value; } }
            public int AvatarId { get { return (int)this["AvatarId"]; } }
        }

        // The case's debt file with its counter and voucher sign.
        public class DebitFileDataTable : Table<DebitFileRow>
        {
            /// <summary>
            /// Id is declared after the pair list and made the key.
            /// </summary>
            public DebitFileDataTable() : base("DebitFile", "CurrentCounter", typeof(int), "VoucherSign", typeof(string)) { Key(Column("Id", typeof(int))); }
        }

        public class DebitFileRow : DataRow
        {
            internal DebitFileRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Holds the file's counter; DebitFileTableAdapter.Update writes back only this column.
            /// </summary>
            public int CurrentCounter { get { return (int)this["CurrentCounter"]; } set { this["CurrentCounter"] = value; } }
            /// <summary>
            /// A null VoucherSign reads as an empty string instead of throwing, unlike the other
            /// getters.
            /// </summary>
            public string VoucherSign { get { return IsNull("VoucherSign") ? string.Empty : (string)this["VoucherSign"]; } }
        }

        public class DebitManagementEventDataTable : Table<DebitManagementEventRow>
        {
            /// <summary>
            /// DebitManagementId ties each event row to its case, so the case's Id must be known
            /// before the event row is filled.
            /// </summary>
            public DebitManagementEventDataTable() : base("DebitManagementEvent", "DebitManagementId", typeof(int), "Reference", typeof(string), "Name", typeof(string),
                "Description", typeof(string), "EventDate", typeof(DateTime), "PaymentDeadline", typeof(DateTime), "TypeId", typeof(int), "IsSms", typeof(bool),
                "IsEmail", typeof(bool), "IsLetter", typeof(bool), "IsAllowGroupEmail", typeof(bool), "StornoDescription", typeof(string))
            { IdentityKey("Id"); }
            public DebitManagementEventRow NewDebitManagementEventRow() { return NewTypedRow(); }
            public void AddDebitManagementEventRow(DebitManagementEventRow ARow) { Rows.Add(ARow); }
        }

        public class DebitManagementEventRow : DataRow
        {
            internal DebitManagementEventRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Setters only: the import fills event rows but never reads them through this type.
            /// </summary>
            public int DebitManagementId { set { this["DebitManagementId"] = value; } }
            public string Reference { set { this["Reference"] = value; } }
            public string Name { set { this["Name"] = value; } }
            public string Description { set { this["Description"] = value; } }
            public DateTime EventDate { set { this["EventDate"] = value; } }
            public DateTime PaymentDeadline { set { this["PaymentDeadline"] = value; } }
            public int TypeId { set { this["TypeId"] = value; } }
            public bool IsSms { set { this["IsSms"] = value; } }
            public bool IsEmail { set { this["IsEmail"] = value; } }
            public bool IsLetter { set { this["IsLetter"] = value; } }
            public bool IsAllowGroupEmail { set { this["IsAllowGroupEmail"] = value; } }
            public string StornoDescription { set { this["StornoDescription"] = value; } }
        }

        public class DebitManagementReferenceDataTable : Table<DebitManagementReferenceRow>
        {
            /// <summary>
            /// Reference and PaidDeadline together are what
            /// CheckDebitManagementReferenceTableAdapter matches when it looks for an existing
            /// reference.
            /// </summary>
            public DebitManagementReferenceDataTable() : base("DebitManagementReference", "Reference", typeof(string), "DebitManagementId", typeof(int),
                "PaidDeadline", typeof(DateTime), "Amount", typeof(decimal))
            { IdentityKey("Id"); }
            public DebitManagementReferenceRow NewDebitManagementReferenceRow() { return NewTypedRow(); }
            public void AddDebitManagementReferenceRow(DebitManagementReferenceRow ARow) { Rows.Add(ARow); }
        }

        public class DebitManagementReferenceRow : DataRow
        {
            internal DebitManagementReferenceRow(DataRowBuilder rb) : base(rb) { }
            public string Reference { set { this["Reference"] = value; } }
            public int DebitManagementId { set { this["DebitManagementId"] = value; } }
            /// <summary>
            /// This is the only getter on this row, so PaidDeadline can be read back after it is
            /// set.
            /// </summary>
            public DateTime PaidDeadline { get { return (DateTime)this["PaidDeadline"]; } set { this["PaidDeadline"] = value; } }
            public decimal Amount { set { this["Amount"] = value; } }
        }

        // An open case of a partner.
        public class CheckReferenceDataTable : Table<CheckReferenceRow>
        {
            /// <summary>
            /// The columns match the select list of the check adapter's queries. The table has no
            /// key, since one partner may have several open cases.
            /// </summary>
            public CheckReferenceDataTable() : base("CheckReference", "Id", typeof(int), "Identifier", typeof(string), "PartnerId", typeof(int),
                "DebitManagementFileId", typeof(int), "ContoUserId", typeof(int)) { }
        }

        public class CheckReferenceRow : DataRow
        {
            internal CheckReferenceRow(DataRowBuilder rb) : base(rb) { }
            public int Id { get { return (int)this["Id"]; } }
            public string Identifier { get { return (string)this["Identifier"]; } }
            public int PartnerId { get { return (int)this["PartnerId"]; } }
            public int DebitManagementFileId { get { return (int)this["DebitManagementFileId"]; } }
            public int ContoUserId { get { return (int)this["ContoUserId"]; } }
        }

        // The ledger's open receivables; Delay: days past due on the reference day.
        public class FinanceReceivableDataTable : Table<FinanceReceivableRow>
        {
            /// <summary>
            /// Delay is not a stored column: the query selects 0 for it, and
            /// FinanceReceivableTableAdapter.Fill then overwrites it.
            /// </summary>
            public FinanceReceivableDataTable() : base("FinanceReceivable", "VoucherNum", typeof(string), "Balance", typeof(decimal), "DueDate", typeof(DateTime),
                "PartnerName", typeof(string), "PartnerId", typeof(int), "Delay", typeof(int)) { }
            public DataColumn VoucherNumColumn { get { return Columns["VoucherNum"]; } }
        }

        public class FinanceReceivableRow : DataRow
        {
            internal FinanceReceivableRow(DataRowBuilder rb) : base(rb) { }
            public string VoucherNum { get { return (string)this["VoucherNum"]; } }
            public decimal Balance { get { return (decimal)this["Balance"]; } }
            public DateTime DueDate { get { return (DateTime)this["DueDate"]; } }
            public string PartnerName { get { return (string)this["PartnerName"]; } }
            public int PartnerId { get { return (int)this["PartnerId"]; } }
            public int Delay { get { return (int)this["Delay"]; } }
        }

        public class PartnerDataTable : Table<PartnerRow>
        {
            /// <summary>
            /// Id is the identity; the adapter's insert selects the whole new partner row back.
            /// </summary>
            public PartnerDataTable() : base("Partner", "Name", typeof(string), "PaymentId", typeof(int), "PriceTypeId", typeof(int),
                "VatRegistated", typeof(bool), "CashAccounting", typeof(bool)) { IdentityKey("Id"); }
            public PartnerRow NewPartnerRow() { return NewTypedRow(); }
            public void AddPartnerRow(PartnerRow ARow) { Rows.Add(ARow); }
        }

        public class PartnerRow : DataRow
        {
            internal PartnerRow(DataRowBuilder rb) : base(rb) { }
            public int Id { get { return (int)this["Id"]; } }
            public string Name { set { this["Name"] = value; } }
            public int PaymentId { set { this["PaymentId"] = value; } }
            public int PriceTypeId { set { this["PriceTypeId"] = value; } }
            public bool VatRegistated { set { this["VatRegistated"] = value; } }
            public bool CashAccounting { set { this["CashAccounting"] = value; } }
        }

        // A partner's site ("Székhely" is 1): its real and postal address.
        public class DepartmentDataTable : Table<DepartmentRow>
        {
            /// <summary>
            /// PartnerId and Id together form the key, so Id only has to be unique within one
            /// partner. The adapter's insert writes Id from the row instead of taking an identity,
            /// so Id must be set before saving.
            /// </summary>
            public DepartmentDataTable() : base("Department", "Id", typeof(int), "PartnerId", typeof(int), "Name", typeof(string), "LanguageId", typeof(string),
                "RealAddrInherited", typeof(bool), "PostAddrReal", typeof(bool), "PostAddrInherited", typeof(bool), "InvoiceAddress", typeof(bool), "InvoicePostAddress", typeof(bool),
                "RealZip", typeof(string), "RealCity", typeof(string), "RealStreet", typeof(string), "PostZip", typeof(string), "PostCity", typeof(string), "PostStreet", typeof(string))
            { Key(Columns["PartnerId"], Columns["Id"]); }
            public DepartmentRow NewDepartmentRow() { return NewTypedRow(); }
            public void AddDepartmentRow(DepartmentRow ARow) { Rows.Add(ARow); }
        }

        public class DepartmentRow : DataRow
        {
            internal DepartmentRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Id has a setter because department ids are supplied by the caller, not by the
            /// database.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public int PartnerId { set { this["PartnerId"] = value; } }
            public string Name { set { this["Name"] = value; } }
            public string LanguageId { set { this["LanguageId"] = value; } }
            public bool RealAddrInherited { set { this["RealAddrInherited"] = value; } }
            public bool PostAddrReal { set { this["PostAddrReal"] = value; } }
            public bool PostAddrInherited { set { this["PostAddrInherited"] = value; } }
            public bool InvoiceAddress { set { this["InvoiceAddress"] = value; } }
            public bool InvoicePostAddress { set { this["InvoicePostAddress"] = value; } }
            public string RealZip { set { this["RealZip"] = value; } }
            public string RealCity { set { this["RealCity"] = value; } }
            public string RealStreet { set { this["RealStreet"] = value; } }
            public string PostZip { set { this["PostZip"] = value; } }
            public string PostCity { set { this["PostCity"] = value; } }
            public string PostStreet { set { this["PostStreet"] = value; } }
        }

        public class PartnerClientNoDataTable : Table<PartnerClientNoRow>
        {
            /// <summary>
            /// Like the channel, contact-link and contact tables below, this table uses an identity
            /// Id that its adapter's insert batch selects back.
            /// </summary>
            public PartnerClientNoDataTable() : base("PartnerClientNo", "PartnerId", typeof(int), "ClientNoId", typeof(int), "Value", typeof(string)) { IdentityKey("Id"); }
            public PartnerClientNoRow NewPartnerClientNoRow() { return NewTypedRow(); }
            public void AddPartnerClientNoRow(PartnerClientNoRow ARow) { Rows.Add(ARow); }
        }

        public class PartnerClientNoRow : DataRow
        {
            internal PartnerClientNoRow(DataRowBuilder rb) : base(rb) { }
            public int PartnerId { set { this["PartnerId"] = value; } }
            public int ClientNoId { set { this["ClientNoId"] = value; } }
            public string Value { set { this["Value"] = value; } }
        }

        public class DepartmentChannelDataTable : Table<DepartmentChannelRow>
        {
            public DepartmentChannelDataTable() : base("DepartmentChannel", "DepartmentId", typeof(int), "PartnerId", typeof(int), "ChannelId", typeof(int), "Value", typeof(string)) { IdentityKey("Id"); }
            public DepartmentChannelRow NewDepartmentChannelRow() { return NewTypedRow(); }
            public void AddDepartmentChannelRow(DepartmentChannelRow ARow) { Rows.Add(ARow); }
        }

        public class DepartmentChannelRow : DataRow
        {
            internal DepartmentChannelRow(DataRowBuilder rb) : base(rb) { }
            public int DepartmentId { set { this["DepartmentId"] = value; } }
            public int PartnerId { set { this["PartnerId"] = value; } }
            public int ChannelId { set { this["ChannelId"] = value; } }
            public string Value { set { this["Value"] = value; } }
        }

        public class DepartmentContactDataTable : Table<DepartmentContactRow>
        {
            public DepartmentContactDataTable() : base("DepartmentContact", "PartnerId", typeof(int), "DepartmentId", typeof(int), "ContactId", typeof(int), "Title", typeof(string)) { IdentityKey("Id"); }
            public DepartmentContactRow NewDepartmentContactRow() { return NewTypedRow(); }
            public void AddDepartmentContactRow(DepartmentContactRow ARow) { Rows.Add(ARow); }
        }

        public class DepartmentContactRow : DataRow
        {
            internal DepartmentContactRow(DataRowBuilder rb) : base(rb) { }
            public int PartnerId { set { this["PartnerId"] = value; } }
            public int DepartmentId { set { this["DepartmentId"] = value; } }
            public int ContactId { set { this["ContactId"] = value; } }
            public string Title { set { this["Title"] = value; } }
        }

        // A contact person by name (found or inserted).
        public class InsertContactDataTable : Table<InsertContactRow>
        {
            /// <summary>
            /// This table is backed by the Contact table: its adapter fills it from Contact by
            /// exact name and inserts into Contact.
            /// </summary>
            public InsertContactDataTable() : base("InsertContact", "Name", typeof(string), "LanguageId", typeof(string), "Gender", typeof(int), "FileAs", typeof(string)) { IdentityKey("Id"); }
            public InsertContactRow NewInsertContactRow() { return NewTypedRow(); }
            public void AddInsertContactRow(InsertContactRow ARow) { Rows.Add(ARow); }
        }

        public class InsertContactRow : DataRow
        {
            internal InsertContactRow(DataRowBuilder rb) : base(rb) { }
            public string Name { set { this["Name"] = value; } }
            public string LanguageId { set { this["LanguageId"] = value; } }
            public int Gender { set { this["Gender"] = value; } }
            public string FileAs { set { this["FileAs"] = value; } }
        }
    }
}

namespace Invoicing.Import.ImportDebitDataSetTableAdapters
{
    public class TaxYearTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable ATable) { return FillTable(ATable, "SELECT Id, Name FROM TaxYear ORDER BY Name"); }
    }

    public class FinanceReceivableFileTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Returns only one tax year's receivable files, sorted by name; an unknown year gives an
        /// empty list.
        /// </summary>
        public int Fill(DataTable ATable, int ATaxYearId) { return FillTable(ATable, "SELECT Id, Name FROM FinanceReceivableFile WHERE TaxYearId = @TaxYearId ORDER BY Name", "@TaxYearId", ATaxYearId); }
    }

    public class ContoUserTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable ATable) { return FillTable(ATable, "SELECT Id, FullName FROM ContoUser ORDER BY FullName"); }
    }

    // The debt files that take new cases (not archive).
    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// IsArchive = 0 is the complement of the payment import's archive list.
        /// </summary>
        public int Fill(DataTable ATable) { return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile WHERE IsArchive = 0 ORDER BY Name"); }
    }

    // The case; a new case gets its Avatar row in the same batch and is read back (Id, AvatarId).
    public class DebitManagementTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// DefaultSms and DefaultEmail are aliased to DefaultSmsNumber and DefaultEmailAddress, so
        /// the selected columns match the data table's column names. The insert's parameters use
        /// the aliased names too.
        /// </summary>
        private const string Cols = "Id, DebitManagementFileId, PartnerId, TypeId, Identifier, Ordinalnumber, Name, DebitAmount, PaymentDeadline, IsArrenged, IsClosed, " +
            "ContoUserId, IsFixInterest, InterestRate, DefaultSms AS DefaultSmsNumber, DefaultEmail AS DefaultEmailAddress, AvatarId";

        public int Fill(DataTable ATable, int AId) { return FillTable(ATable, "SELECT " + Cols + " FROM DebitManagement WHERE Id = @Id", "@Id", AId); }

        public int Update(DataTable ATable)
        {
            // The insert batch first adds an Avatar row and stores its SCOPE_IDENTITY in
            // @NewAvatar, because the next insert changes SCOPE_IDENTITY to the case's id. It then
            // inserts the case with that avatar and selects the case back by the new
            // SCOPE_IDENTITY, which brings Id and AvatarId into the row. The update writes only
            // DebitAmount and PaymentDeadline, matched on the original Id, and no delete text is
            // given.
            return UpdateRows(ATable,
                "INSERT INTO Avatar DEFAULT VALUES DECLARE @NewAvatar int SET @NewAvatar = SCOPE_IDENTITY() " +
                "INSERT INTO DebitManagement (DebitManagementFileId, PartnerId, TypeId, Identifier, Ordinalnumber, Name, DebitAmount, PaymentDeadline, IsArrenged, IsClosed, " +
                "ContoUserId, IsFixInterest, InterestRate, DefaultSms, DefaultEmail, AvatarId) VALUES (@DebitManagementFileId, @PartnerId, @TypeId, @Identifier, @Ordinalnumber, " +
                "@Name, @DebitAmount, @PaymentDeadline, @IsArrenged, @IsClosed, @ContoUserId, @IsFixInterest, @InterestRate, @DefaultSmsNumber, @DefaultEmailAddress, @NewAvatar) " +
                "SELECT " + Cols + " FROM DebitManagement WHERE Id = SCOPE_IDENTITY()",
                "UPDATE DebitManagement SET DebitAmount = @DebitAmount, PaymentDeadline = @PaymentDeadline WHERE Id = @Original_Id", null);
        }
    }

    public class DebitFileTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Loads one debt file by id, for its counter and voucher sign.
        /// </summary>
        public int Fill(DataTable ATable, int AId) { return FillTable(ATable, "SELECT Id, CurrentCounter, VoucherSign FROM DebitManagementFile WHERE Id = @Id", "@Id", AId); }
        /// <summary>
        /// Only updates are written, since the insert and delete texts are null. The update sets
        /// the counter alone and targets the row's original Id.
        /// </summary>
        public int Update(DataTable ATable) { return UpdateRows(ATable, null, "UPDATE DebitManagementFile SET CurrentCounter = @CurrentCounter WHERE Id = @Original_Id", null); }
    }

    public class DebitManagementEventTableAdapter : TableAdapterBase
    {
        public int Update(DataTable ATable)
        {
            // Insert only; the batch selects the new event's Id back by SCOPE_IDENTITY.
            return UpdateRows(ATable, "INSERT INTO DebitManagementEvent (DebitManagementId, Reference, Name, Description, EventDate, PaymentDeadline, TypeId, IsSms, IsEmail, " +
                "IsLetter, IsAllowGroupEmail, StornoDescription) VALUES (@DebitManagementId, @Reference, @Name, @Description, @EventDate, @PaymentDeadline, @TypeId, @IsSms, " +
                "@IsEmail, @IsLetter, @IsAllowGroupEmail, @StornoDescription) SELECT Id FROM DebitManagementEvent WHERE Id = SCOPE_IDENTITY()", null, null);
        }
    }

    public class DebitManagementReferenceTableAdapter : TableAdapterBase
    {
        public int Update(DataTable ATable)
        {
            // Values bind by parameter name, so the order of the column list need not match the
            // data table's column order. The new reference's Id is selected back.
            return UpdateRows(ATable, "INSERT INTO DebitManagementReference (DebitManagementId, Reference, Amount, PaidDeadline) VALUES (@DebitManagementId, @Reference, " +
                "@Amount, @PaidDeadline) SELECT Id FROM DebitManagementReference WHERE Id = SCOPE_IDENTITY()", null, null);
        }
    }

    // The open cases of a partner found by name (LIKE), client number or id; the latest first.
    public class CheckReferenceTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// The text ends in "AND " so each Fill appends exactly one condition; only cases with
        /// IsClosed = 0 are returned.
        /// </summary>
        private const string Select = "SELECT d.Id, d.Identifier, d.PartnerId, d.DebitManagementFileId, d.ContoUserId FROM DebitManagement d JOIN Partner p ON p.Id = d.PartnerId WHERE d.IsClosed = 0 AND ";

        /// <summary>
        /// AName is used as a LIKE pattern exactly as given: % or _ in it act as wildcards, and
        /// without them the match is whole-name, under the column's collation.
        /// </summary>
        public int Fill(DataTable ATable, string AName) { return FillTable(ATable, Select + "p.Name LIKE @Name ORDER BY d.Id DESC", "@Name", AName); }
        /// <summary>
        /// The client number resolves to partners through PartnerClientNo, and the query then
        /// returns all open cases of those partners.
        /// </summary>
        public int FillByClientNo(DataTable ATable, string AValue) { return FillTable(ATable, Select + "d.PartnerId IN (SELECT PartnerId FROM PartnerClientNo WHERE Value = @Value) ORDER BY d.Id DESC", "@Value", AValue); }
        /// <summary>
        /// Looks up by a known partner id, for example one just chosen or inserted.
        /// </summary>
        public int FillByPartnerId(DataTable ATable, int APartnerId) { return FillTable(ATable, Select + "d.PartnerId = @PartnerId ORDER BY d.Id DESC", "@PartnerId", APartnerId); }
    }

    public class CheckPartnerTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Finds partners rather than cases, by name pattern or by client number, lowest Id first.
        /// </summary>
        public int Fill(DataTable ATable, string AName) { return FillTable(ATable, "SELECT Id, Name FROM Partner WHERE Name LIKE @Name ORDER BY Id", "@Name", AName); }
        public int FillByClientNo(DataTable ATable, string AValue) { return FillTable(ATable, "SELECT Id, Name FROM Partner WHERE Id IN (SELECT PartnerId FROM PartnerClientNo WHERE Value = @Value) ORDER BY Id", "@Value", AValue); }
    }

    public class CheckDebitManagementReferenceTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable ATable, string AReference, DateTime ADeadline)
        {
            // Both values must match exactly. PaidDeadline is compared as a full date and time, so
            // the same reference with a different deadline or time of day is not found. Reference
            // is aliased to Name to fit the IdNameTable layout.
            return FillTable(ATable, "SELECT Id, Reference AS Name FROM DebitManagementReference WHERE Reference = @Reference AND PaidDeadline = @PaidDeadline", "@Reference", AReference, "@PaidDeadline", ADeadline);
        }
    }

    public class CheckDebitManagementEventTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable ATable, DateTime AEventDate, int ADebitManagementId)
        {
            // Returns the case's events that fall on exactly this EventDate, time included.
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementEvent WHERE EventDate = @EventDate AND DebitManagementId = @DebitManagementId", "@EventDate", AEventDate, "@DebitManagementId", ADebitManagementId);
        }
    }

    // The ledger's receivables still open and due at least ADelay days before ARefDate (AFileId 0: of every file).
    public class FinanceReceivableTableAdapter : TableAdapterBase
    {
        public int Fill(ImportDebitDataSet.FinanceReceivableDataTable ATable, DateTime ARefDate, int ADelay, int AFileId)
        {
            // Takes receivables with a positive balance that fell due on or before @LastDue, which
            // is the reference day minus ADelay days. With ADelay 30, a receivable due 30 days
            // before the reference day is included and one due 29 days before is not. @FileId = 0
            // switches the file filter off. Delay is selected as 0 only to give the column a value
            // for the loop below.
            int n = FillTable(ATable, "SELECT f.VoucherNum, f.Balance, f.DueDate, p.Name AS PartnerName, f.PartnerId, 0 AS Delay FROM FinanceReceivable f JOIN Partner p ON p.Id = f.PartnerId " +
                "WHERE f.Balance > 0 AND f.DueDate <= @LastDue AND (@FileId = 0 OR f.FinanceReceivableFileId = @FileId) ORDER BY f.DueDate, f.Id",
                "@LastDue", ARefDate.Date.AddDays(-ADelay), "@FileId", AFileId);
            // Delay is the number of whole days from the due day to the reference day, both taken
            // without time; a receivable due 45 days before gives 45. Since DueDate is at most
            // @LastDue, every row ends up with Delay of at least ADelay.
            foreach (DataRow row in ATable.Rows) row["Delay"] = (ARefDate.Date - ((DateTime)row["DueDate"]).Date).Days;
            // AcceptChanges makes the Delay values the rows' original values, so the rows stay
            // Unchanged and are not pending edits.
            ATable.AcceptChanges();
            // This returns the fill's row count; the Delay loop does not change it.
            return n;
        }
    }

    // A ledger voucher already taken in as a case's reference.
    public class CheckVoucherNumTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Matches the voucher number against the reference alone, whatever its deadline, unlike
        /// the reference check adapter.
        /// </summary>
        public int Fill(DataTable ATable, string AVoucherNum) { return FillTable(ATable, "SELECT Id, Reference AS Name FROM DebitManagementReference WHERE Reference = @Reference", "@Reference", AVoucherNum); }
    }

    public class PartnerTableAdapter : TableAdapterBase
    {
        private const string Cols = "Id, Name, PaymentId, PriceTypeId, VatRegistated, CashAccounting";

        public int Fill(DataTable ATable, int AId) { return FillTable(ATable, "SELECT " + Cols + " FROM Partner WHERE Id = @Id", "@Id", AId); }

        public int Update(DataTable ATable)
        {
            // The insert selects the full new partner row back by SCOPE_IDENTITY. The update
            // rewrites all five fields and is keyed on the original Id.
            return UpdateRows(ATable, "INSERT INTO Partner (Name, PaymentId, PriceTypeId, VatRegistated, CashAccounting) VALUES (@Name, @PaymentId, @PriceTypeId, @VatRegistated, " +
                "@CashAccounting) SELECT " + Cols + " FROM Partner WHERE Id = SCOPE_IDENTITY()",
                "UPDATE Partner SET Name = @Name, PaymentId = @PaymentId, PriceTypeId = @PriceTypeId, VatRegistated = @VatRegistated, CashAccounting = @CashAccounting WHERE Id = @Original_Id", null);
        }
    }

    public class DepartmentTableAdapter : TableAdapterBase
    {
        private const string Cols = "Id, PartnerId, Name, LanguageId, RealAddrInherited, PostAddrReal, PostAddrInherited, InvoiceAddress, InvoicePostAddress, " +
            "RealZip, RealCity, RealStreet, PostZip, PostCity, PostStreet";

        public int Fill(DataTable ATable, int APartnerId) { return FillTable(ATable, "SELECT " + Cols + " FROM Department WHERE PartnerId = @PartnerId ORDER BY Id", "@PartnerId", APartnerId); }

        public int Update(DataTable ATable)
        {
            // The insert passes Id from the row and selects nothing back. The update writes only
            // the six address fields, matched on both original key parts, so changes to the name,
            // language or flags are not written.
            return UpdateRows(ATable, "INSERT INTO Department (" + Cols + ") VALUES (@Id, @PartnerId, @Name, @LanguageId, @RealAddrInherited, @PostAddrReal, @PostAddrInherited, " +
                "@InvoiceAddress, @InvoicePostAddress, @RealZip, @RealCity, @RealStreet, @PostZip, @PostCity, @PostStreet)",
                "UPDATE Department SET RealZip = @RealZip, RealCity = @RealCity, RealStreet = @RealStreet, PostZip = @PostZip, PostCity = @PostCity, PostStreet = @PostStreet " +
                "WHERE PartnerId = @Original_PartnerId AND Id = @Original_Id", null);
        }
    }

    public class PartnerClientNoTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable ATable, int APartnerId) { return FillTable(ATable, "SELECT Id, PartnerId, ClientNoId, Value FROM PartnerClientNo WHERE PartnerId = @PartnerId ORDER BY Id", "@PartnerId", APartnerId); }

        public int Update(DataTable ATable)
        {
            // The update can change a client number's type and value, but not its partner.
            return UpdateRows(ATable, "INSERT INTO PartnerClientNo (PartnerId, ClientNoId, Value) VALUES (@PartnerId, @ClientNoId, @Value) SELECT Id FROM PartnerClientNo WHERE Id = SCOPE_IDENTITY()",
                "UPDATE PartnerClientNo SET ClientNoId = @ClientNoId, Value = @Value WHERE Id = @Original_Id", null);
        }
    }

    public class DepartmentChannelTableAdapter : TableAdapterBase
    {
        public int Update(DataTable ATable)
        {
            // Insert only; the new channel's Id is selected back.
            return UpdateRows(ATable, "INSERT INTO DepartmentChannel (DepartmentId, PartnerId, ChannelId, Value) VALUES (@DepartmentId, @PartnerId, @ChannelId, @Value) " +
                "SELECT Id FROM DepartmentChannel WHERE Id = SCOPE_IDENTITY()", null, null);
        }
    }

    public class DepartmentContactTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable ATable, int APartnerId) { return FillTable(ATable, "SELECT Id, PartnerId, DepartmentId, ContactId, Title FROM DepartmentContact WHERE PartnerId = @PartnerId ORDER BY Id", "@PartnerId", APartnerId); }

        public int Update(DataTable ATable)
        {
            // The update can change a link's contact and title; its partner and department stay as
            // they are.
            return UpdateRows(ATable, "INSERT INTO DepartmentContact (PartnerId, DepartmentId, ContactId, Title) VALUES (@PartnerId, @DepartmentId, @ContactId, @Title) " +
                "SELECT Id FROM DepartmentContact WHERE Id = SCOPE_IDENTITY()", "UPDATE DepartmentContact SET ContactId = @ContactId, Title = @Title WHERE Id = @Original_Id", null);
        }
    }

    public class InsertContactTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Exact name match; several contacts may share a name, and the lowest Id comes first.
        /// </summary>
        public int Fill(DataTable ATable, string AName) { return FillTable(ATable, "SELECT Id, Name, LanguageId, Gender, FileAs FROM Contact WHERE Name = @Name ORDER BY Id", "@Name", AName); }

        public int Update(DataTable ATable)
        {
            // Insert only; the new Contact row's Id is selected back by SCOPE_IDENTITY.
            return UpdateRows(ATable, "INSERT INTO Contact (Name, LanguageId, Gender, FileAs) VALUES (@Name, @LanguageId, @Gender, @FileAs) SELECT Id FROM Contact WHERE Id = SCOPE_IDENTITY()", null, null);
        }
    }
}
