/*
 * Holds the debit-management settings in one typed DataSet and moves them to and from the database
 * through the table adapters below. The dataset builds eight tables: one settings row, a row
 * count, four Id and Name lookups, and the editable statuses with their next-status rows, which a
 * cascading relation ties together by status id. Each adapter fills one table with a fixed SELECT.
 * The settings, status and next-status adapters also write changes back through UpdateRows, and
 * their inserts read the new row back by SCOPE_IDENTITY so generated ids can replace the local
 * ones.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The settings row, the case statuses with their next statuses, and the lookups of the settings forms.
    public class SettingsDataSet : DataSet
    {
        public SettingsDataSet()
        {
            DataSetName = "SettingsDataSet";
            Tables.Add(new DebitManagementSettingsDataTable());
            Tables.Add(new DebitManagementRowCountDataTable());
            Tables.Add(new ChannelDataTable());
            Tables.Add(new ClientNoDataTable());
            Tables.Add(new DebitManagementStatusDataTable());
            Tables.Add(new DebitManagementStatusNextDataTable());
            Tables.Add(new DebitManagementStatusLookupDataTable());
            Tables.Add(new DebitManagementFileDataTable());
            // New status ids (negative until saved) reach their next-status rows; deleting a status takes its rows.
            DataRelation relation = Relations.Add("fDebitManagementStatusNextDebitManagementStatus",
                DebitManagementStatus.IdColumn, DebitManagementStatusNext.DebitManagementStatusIdColumn);
            // Besides cascading, the relation's foreign-key constraint requires each next-status
            // row's DebitManagementStatusId to match a status Id already in this dataset while
            // constraints are enforced, so statuses are to be loaded before their next-status
            // rows.
            relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
            relation.ChildKeyConstraint.DeleteRule = Rule.Cascade;
        }

        /// <summary>
        /// Each property finds its table by the name passed to that table's base constructor, so
        /// the two strings must stay equal; if they differ, Tables returns null and so does the
        /// property.
        /// </summary>
        public DebitManagementSettingsDataTable DebitManagementSettings { get { return (DebitManagementSettingsDataTable)Tables["DebitManagementSettings"]; } }
        public DebitManagementRowCountDataTable DebitManagementRowCount { get { return (DebitManagementRowCountDataTable)Tables["DebitManagementRowCount"]; } }
        public ChannelDataTable Channel { get { return (ChannelDataTable)Tables["Channel"]; } }
        public ClientNoDataTable ClientNo { get { return (ClientNoDataTable)Tables["ClientNo"]; } }
        public DebitManagementStatusDataTable DebitManagementStatus { get { return (DebitManagementStatusDataTable)Tables["DebitManagementStatus"]; } }
        public DebitManagementStatusNextDataTable DebitManagementStatusNext { get { return (DebitManagementStatusNextDataTable)Tables["DebitManagementStatusNext"]; } }
        public DebitManagementStatusLookupDataTable DebitManagementStatusLookup { get { return (DebitManagementStatusLookupDataTable)Tables["DebitManagementStatusLookup"]; } }
        public DebitManagementFileDataTable DebitManagementFile { get { return (DebitManagementFileDataTable)Tables["DebitManagementFile"]; } }

        // Id and Name of a lookup table.
        public abstract class LookupTable<TRow> : TypedTable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Subclasses pass only a table name; the four lookup tables share this Id and Name
            /// shape, which matches the SELECT Id, Name of their adapters.
            /// </summary>
            protected LookupTable(string AName) : base(AName)
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }

        public class DebitManagementSettingsDataTable : TypedTable<DebitManagementSettingsRow>
        {
            public DebitManagementSettingsDataTable() : base("DebitManagementSettings")
            {
                // These column names must match the Columns list of the settings adapter and the
                // parameter names of its UPDATE, and the row class reads them by the same strings.
                Key(Column("Id", typeof(int)));
                Column("VoucherFormat", typeof(int));
                Column("VoucherDigits", typeof(int));
                Column("VoucherSepFirst", typeof(string));
                Column("VoucherSepLast", typeof(string));
                Column("YearNum", typeof(int));
                Column("ClientNoId", typeof(int));
                Column("EmailChannelId", typeof(int));
                Column("SmsChannelId", typeof(int));
                Column("IsFillStartBrowser", typeof(bool));
                Column("GsmModemPort", typeof(string));
                Column("Logo", typeof(byte[]));
                Column("HeaderLogo", typeof(byte[]));
            }
        }

        public class DebitManagementSettingsRow : DataRow
        {
            internal DebitManagementSettingsRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// The int, bool and plain string getters cast directly, so they throw
            /// InvalidCastException on a DBNull value; check IsVoucherSepFirstNull or
            /// IsVoucherSepLastNull before reading the separators. GsmModemPort, Logo and
            /// HeaderLogo use as and give null instead.
            /// </summary>
            public int VoucherFormat { get { return (int)this["VoucherFormat"]; } }
            public int VoucherDigits { get { return (int)this["VoucherDigits"]; } }
            public string VoucherSepFirst { get { return (string)this["VoucherSepFirst"]; } }
            public string VoucherSepLast { get { return (string)this["VoucherSepLast"]; } }
            public int YearNum { get { return (int)this["YearNum"]; } }
            public int ClientNoId { get { return (int)this["ClientNoId"]; } }
            public int EmailChannelId { get { return (int)this["EmailChannelId"]; } }
            public int SmsChannelId { get { return (int)this["SmsChannelId"]; } }
            public bool IsFillStartBrowser { get { return (bool)this["IsFillStartBrowser"]; } }
            public string GsmModemPort { get { return this["GsmModemPort"] as string; } }
            public byte[] Logo { get { return this["Logo"] as byte[]; } set { this["Logo"] = value; } }
            public byte[] HeaderLogo { get { return this["HeaderLogo"] as byte[]; } set { this["HeaderLogo"] = value; } }
            public bool IsVoucherSepFirstNull() { return IsNull("VoucherSepFirst"); }
            public bool IsVoucherSepLastNull() { return IsNull("VoucherSepLast"); }
            public bool IsLogoNull() { return IsNull("Logo"); }
            /// <summary>
            /// To clear a logo, call SetLogoNull: it stores DBNull, after which IsLogoNull is true
            /// and Logo returns null.
            /// </summary>
            public void SetLogoNull() { this["Logo"] = DBNull.Value; }
            public bool IsHeaderLogoNull() { return IsNull("HeaderLogo"); }
            public void SetHeaderLogoNull() { this["HeaderLogo"] = DBNull.Value; }
        }

        public class DebitManagementRowCountDataTable : TypedTable<DataRow>
        {
            /// <summary>
            /// One int column and no key; its adapter fills it with the single row holding the
            /// count of rows in the DebitManagement table.
            /// </summary>
            public DebitManagementRowCountDataTable() : base("DebitManagementRowCount") { Column("RowNumber", typeof(int)); }
            public DataColumn RowNumberColumn { get { return Columns["RowNumber"]; } }
        }

        public class ChannelDataTable : LookupTable<DataRow> { public ChannelDataTable() : base("Channel") { } }
        public class ClientNoDataTable : LookupTable<DataRow> { public ClientNoDataTable() : base("ClientNo") { } }
        /// <summary>
        /// Filled from the same DebitManagementStatus database table as the editable status table,
        /// but separately, so it lists saved statuses and not edits still pending in this dataset
        /// until it is filled again.
        /// </summary>
        public class DebitManagementStatusLookupDataTable : LookupTable<DataRow> { public DebitManagementStatusLookupDataTable() : base("DebitManagementStatusLookup") { } }
        public class DebitManagementFileDataTable : LookupTable<DataRow> { public DebitManagementFileDataTable() : base("DebitManagementFile") { } }

        public class DebitManagementStatusDataTable : TypedTable<DebitManagementStatusRow>
        {
            public DebitManagementStatusDataTable() : base("DebitManagementStatus")
            {
                IdentityKey("Id");
                Column("Name", typeof(string));
                Column("StatusColor", typeof(int));
                Column("IsStartStatus", typeof(bool));
                Column("IsNewFile", typeof(bool));
                Column("DebitManagementFile", typeof(int));
            }
            public DataColumn IdColumn { get { return Columns["Id"]; } }
            public DataColumn StatusColorColumn { get { return Columns["StatusColor"]; } }
            public DataColumn IsStartStatusColumn { get { return Columns["IsStartStatus"]; } }
            public DataColumn IsNewFileColumn { get { return Columns["IsNewFile"]; } }
        }

        public class DebitManagementStatusRow : DataRow
        {
            internal DebitManagementStatusRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Only IsStartStatus is writable through this class; Id, Name and StatusColor cast
            /// directly and throw if the column holds DBNull.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } }
            public string Name { get { return (string)this["Name"]; } }
            public int StatusColor { get { return (int)this["StatusColor"]; } }
            public bool IsStartStatus { get { return (bool)this["IsStartStatus"]; } set { this["IsStartStatus"] = value; } }
        }

        public class DebitManagementStatusNextDataTable : TypedTable<DataRow>
        {
            public DebitManagementStatusNextDataTable() : base("DebitManagementStatusNext")
            {
                // Each row pairs an owning status (DebitManagementStatusId, the child side of the
                // relation) with a status it may move to (StatusNext), which no relation in this
                // dataset checks.
                IdentityKey("Id");
                Column("DebitManagementStatusId", typeof(int));
                Column("StatusNext", typeof(int));
            }
            public DataColumn DebitManagementStatusIdColumn { get { return Columns["DebitManagementStatusId"]; } }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters
{
    public class DebitManagementSettingsTableAdapter : TableAdapterBase
    {
        public DebitManagementSettingsTableAdapter() { AcceptChangesDuringUpdate = false; }

        /// <summary>
        /// Used only by Fill. ORDER BY Id puts the lowest Id first when the database holds more
        /// than one settings row.
        /// </summary>
        private const string Columns = "Id, VoucherFormat, VoucherDigits, VoucherSepFirst, VoucherSepLast, YearNum, ClientNoId, EmailChannelId, SmsChannelId, IsFillStartBrowser, GsmModemPort, Logo, HeaderLogo";

        public int Fill(SettingsDataSet.DebitManagementSettingsDataTable ATable)
        {
            return FillTable(ATable, "SELECT " + Columns + " FROM DebitManagementSettings ORDER BY Id");
        }

        public int Update(DataTable ATable)
        {
            // Only an UPDATE command is given; the insert and delete commands are null. Each
            // modified row is matched by its original Id, so changing Id in memory does not move
            // the saved row.
            return UpdateRows(ATable, null,
                @"UPDATE DebitManagementSettings SET VoucherFormat = @VoucherFormat, VoucherDigits = @VoucherDigits,
                    VoucherSepFirst = @VoucherSepFirst, VoucherSepLast = @VoucherSepLast, YearNum = @YearNum, ClientNoId = @ClientNoId,
                    EmailChannelId = @EmailChannelId, SmsChannelId = @SmsChannelId, IsFillStartBrowser = @IsFillStartBrowser,
                    Logo = @Logo, HeaderLogo = @HeaderLogo
                  WHERE Id = @Original_Id", null);
        }
    }

    public class DebitManagementRowCountTableAdapter : TableAdapterBase
    {
        public int Fill(SettingsDataSet.DebitManagementRowCountDataTable ATable)
        {
            // COUNT(*) always yields exactly one row, with RowNumber 0 on an empty table; the CAST
            // keeps the result typed as int to match the RowNumber column.
            return FillTable(ATable, "SELECT CAST(COUNT(*) AS int) AS RowNumber FROM DebitManagement");
        }
    }

    public class ChannelTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// ORDER BY Name sets the lookup order; rows with equal names come in whatever order the
        /// server returns.
        /// </summary>
        public int Fill(SettingsDataSet.ChannelDataTable ATable) { return FillTable(ATable, "SELECT Id, Name FROM Channel ORDER BY Name"); }
    }

    public class ClientNoTableAdapter : TableAdapterBase
    {
        public int Fill(SettingsDataSet.ClientNoDataTable ATable) { return FillTable(ATable, "SELECT Id, Name FROM ClientNo ORDER BY Name"); }
    }

    public class DebitManagementStatusLookupTableAdapter : TableAdapterBase
    {
        public int Fill(SettingsDataSet.DebitManagementStatusLookupDataTable ATable) { return FillTable(ATable, "SELECT Id, Name FROM DebitManagementStatus ORDER BY Name"); }
    }

    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        public int Fill(SettingsDataSet.DebitManagementFileDataTable ATable) { return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile ORDER BY Name"); }
    }

    public class DebitManagementStatusTableAdapter : TableAdapterBase
    {
        public DebitManagementStatusTableAdapter() { AcceptChangesDuringUpdate = false; }

        private const string Select = "SELECT Id, Name, StatusColor, IsStartStatus, IsNewFile, DebitManagementFile FROM DebitManagementStatus";

        public int Fill(SettingsDataSet.DebitManagementStatusDataTable ATable) { return FillTable(ATable, Select + " ORDER BY Name"); }

        // A deleted status first leaves the next-status lists of the other statuses.
        public int Update(DataRow[] ARows)
        {
            // Takes an array of rows rather than the table, so the caller chooses which rows are
            // written and in what order. The INSERT runs the shared SELECT for the
            // SCOPE_IDENTITY() row in the same batch, so a saved status comes back with its
            // database Id. When that Id replaces the local negative one, the cascading relation
            // rewrites DebitManagementStatusId on the next-status rows, so statuses are to be
            // saved before those rows are inserted.
            return UpdateRows(ARows,
                @"INSERT INTO DebitManagementStatus (Name, StatusColor, IsStartStatus, IsNewFile, DebitManagementFile)
                  VALUES (@Name, @StatusColor, @IsStartStatus, @IsNewFile, @DebitManagementFile)
                  " + Select + " WHERE Id = SCOPE_IDENTITY()",
                @"UPDATE DebitManagementStatus SET Name = @Name, StatusColor = @StatusColor, IsStartStatus = @IsStartStatus,
                    IsNewFile = @IsNewFile, DebitManagementFile = @DebitManagementFile WHERE Id = @Original_Id",
                @"DELETE FROM DebitManagementStatusNext WHERE StatusNext = @Original_Id
                  DELETE FROM DebitManagementStatus WHERE Id = @Original_Id");
        }
    }

    public class DebitManagementStatusNextTableAdapter : TableAdapterBase
    {
        public DebitManagementStatusNextTableAdapter() { AcceptChangesDuringUpdate = false; }

        private const string Select = "SELECT Id, DebitManagementStatusId, StatusNext FROM DebitManagementStatusNext";

        /// <summary>
        /// No ORDER BY, so rows arrive in whatever order the server returns.
        /// </summary>
        public int Fill(SettingsDataSet.DebitManagementStatusNextDataTable ATable) { return FillTable(ATable, Select); }

        public int Update(DataRow[] ARows)
        {
            // Inserts read the new row back through SCOPE_IDENTITY, as in the status adapter. The
            // DebitManagementStatusId and StatusNext values sent must already be saved status ids,
            // which is why inserted statuses are written first.
            return UpdateRows(ARows,
                @"INSERT INTO DebitManagementStatusNext (DebitManagementStatusId, StatusNext) VALUES (@DebitManagementStatusId, @StatusNext)
                  " + Select + " WHERE Id = SCOPE_IDENTITY()",
                "UPDATE DebitManagementStatusNext SET DebitManagementStatusId = @DebitManagementStatusId, StatusNext = @StatusNext WHERE Id = @Original_Id",
                "DELETE FROM DebitManagementStatusNext WHERE Id = @Original_Id");
        }
    }
}
