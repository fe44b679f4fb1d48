/*
 * Holds the data of the debt-case browser: a DataSet of seven typed tables, each filled by its own
 * table adapter in the second namespace with one SELECT. The case list is filtered by file,
 * partner, identifier and client-number patterns, and its size is capped by a row count. The other
 * tables supply the file, user and partner lookups, the total number of cases and the status
 * changes of one case. Typed row getters cast stored values directly, so a nullable column must be
 * checked with its Is...Null method first. The table name given to each base constructor is the
 * key that the matching typed property looks up, so the two must stay equal.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The cases of DebitManagementBrowser with its lookups, the demo count and the last status change.
    public class DebitManagementBrowserDataSet : DataSet
    {
        /// <summary>
        /// Adds one instance of every table. Each property below finds its table by name, and the
        /// collection indexer returns null for an unknown name, so a table left out here makes its
        /// property return null.
        /// </summary>
        public DebitManagementBrowserDataSet()
        {
            DataSetName = "DebitManagementBrowserDataSet";
            Tables.Add(new DebitManagementDataTable());
            Tables.Add(new DebitManagementFileDataTable());
            Tables.Add(new ContoUserDataTable());
            Tables.Add(new CheckDebitRecordsDataTable());
            Tables.Add(new ArchiveDebitManagementFileDataTable());
            Tables.Add(new PartnerDataTable());
            Tables.Add(new DebitManagementStatusProcessDataTable());
        }

        /// <summary>
        /// Each property looks its table up by the name passed to that table's base constructor.
        /// Renaming one side without the other makes the property return null.
        /// </summary>
        public DebitManagementDataTable DebitManagement { get { return (DebitManagementDataTable)Tables["DebitManagement"]; } }
        public DebitManagementFileDataTable DebitManagementFile { get { return (DebitManagementFileDataTable)Tables["DebitManagementFile"]; } }
        public ContoUserDataTable ContoUser { get { return (ContoUserDataTable)Tables["ContoUser"]; } }
        public CheckDebitRecordsDataTable CheckDebitRecords { get { return (CheckDebitRecordsDataTable)Tables["CheckDebitRecords"]; } }
        public ArchiveDebitManagementFileDataTable ArchiveDebitManagementFile { get { return (ArchiveDebitManagementFileDataTable)Tables["ArchiveDebitManagementFile"]; } }
        public PartnerDataTable Partner { get { return (PartnerDataTable)Tables["Partner"]; } }
        public DebitManagementStatusProcessDataTable DebitManagementStatusProcess { get { return (DebitManagementStatusProcessDataTable)Tables["DebitManagementStatusProcess"]; } }

        public class DebitManagementDataTable : TypedTable<DebitManagementRow>
        {
            public DebitManagementDataTable() : base("DebitManagement")
            {
                // Id becomes the primary key, which FindById relies on; Rows.Find throws when a
                // table has no primary key.
                Key(Column("Id", typeof(int)));
                Column("Ordinalnumber", typeof(int));
                Column("Identifier", typeof(string));
                Column("PartnerName", typeof(string));
                Column("ClientNo", typeof(string));
                Column("Name", typeof(string));
                Column("DebitAmount", typeof(decimal));
                Column("PaymentDeadline", typeof(DateTime));
                Column("ContoUserId", typeof(int));
                Column("StatusName", typeof(string));
                Column("StatusColor", typeof(int));
                Column("IsArrenged", typeof(bool));
                Column("IsClosed", typeof(bool));
                Column("PartnerId", typeof(int));
                Column("AvatarId", typeof(int));
                Column("DebitManagementFileId", typeof(int));
                Column("TypeId", typeof(int));
                // The timestamp arrives as a byte array with each case row, and the row exposes it
                // through a getter only.
                Column("timestamp", typeof(byte[]));
            }
            public DataColumn IdColumn { get { return Columns["Id"]; } }
            /// <summary>
            /// Searches only the rows already filled. An Id that was not loaded, for example one
            /// cut off by the TOP limit of Fill, gives null.
            /// </summary>
            public DebitManagementRow FindById(int AId) { return (DebitManagementRow)Rows.Find(AId); }
        }

        public class DebitManagementRow : DataRow
        {
            internal DebitManagementRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Casts directly, so a DBNull value throws InvalidCastException instead of returning
            /// null.
            /// </summary>
            public byte[] timestamp { get { return (byte[])this["timestamp"]; } }
        }

        public class DebitManagementFileDataTable : TypedTable<DebitManagementFileRow>
        {
            public DebitManagementFileDataTable() : base("DebitManagementFile")
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
            public DataColumn IdColumn { get { return Columns["Id"]; } }
        }

        public class DebitManagementFileRow : DataRow
        {
            internal DebitManagementFileRow(DataRowBuilder rb) : base(rb) { }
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

        public class CheckDebitRecordsDataTable : TypedTable<CheckDebitRecordsRow>
        {
            public CheckDebitRecordsDataTable() : base("CheckDebitRecords")
            {
                // Has no key, because the table only ever holds the single row that COUNT(*)
                // returns; that value is read through DebitRecordsColumn.
                Column("DebitRecords", typeof(int));
            }
            public DataColumn DebitRecordsColumn { get { return Columns["DebitRecords"]; } }
        }

        public class CheckDebitRecordsRow : DataRow
        {
            internal CheckDebitRecordsRow(DataRowBuilder rb) : base(rb) { }
        }

        public class ArchiveDebitManagementFileDataTable : TypedTable<ArchiveDebitManagementFileRow>
        {
            public ArchiveDebitManagementFileDataTable() : base("ArchiveDebitManagementFile")
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }

        public class ArchiveDebitManagementFileRow : DataRow
        {
            internal ArchiveDebitManagementFileRow(DataRowBuilder rb) : base(rb) { }
        }

        public class PartnerDataTable : TypedTable<PartnerRow>
        {
            public PartnerDataTable() : base("Partner")
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }

        public class PartnerRow : DataRow
        {
            internal PartnerRow(DataRowBuilder rb) : base(rb) { }
        }

        public class DebitManagementStatusProcessDataTable : TypedTable<DebitManagementStatusProcessRow>
        {
            public DebitManagementStatusProcessDataTable() : base("DebitManagementStatusProcess")
            {
                Key(Column("Id", typeof(int)));
                Column("DebitManagementId", typeof(int));
                Column("OldStatus", typeof(int));
                Column("OldFileId", typeof(int));
            }
        }

        public class DebitManagementStatusProcessRow : DataRow
        {
            internal DebitManagementStatusProcessRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// OldStatus and OldFileId may be null in stored rows. Call IsOldStatusNull or
            /// IsOldFileIdNull first, because these getters throw on DBNull.
            /// </summary>
            public int OldStatus { get { return (int)this["OldStatus"]; } }
            public int OldFileId { get { return (int)this["OldFileId"]; } }
            public bool IsOldStatusNull() { return IsNull("OldStatus"); }
            public bool IsOldFileIdNull() { return IsNull("OldFileId"); }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters
{
    // The cases of a file (0: every file of the view) by partner (0: any) and the identifier / client number LIKE patterns.
    public class DebitManagementTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Loads at most ATop cases of file AFileId, highest Id first: with ATop 100 and 250
        /// matching cases, only the 100 highest Ids arrive. An APartnerId of 0 turns the partner
        /// test off. Both filters are LIKE patterns tested against the value with null turned into
        /// an empty string. A '%' pattern keeps every row, including rows with no identifier or
        /// client number, while an empty pattern keeps only rows whose value is null or empty.
        /// AClientNoId chooses which kind of client number fills ClientNo; a case with no number of
        /// that kind still appears, with ClientNo null.
        /// </summary>
        public int Fill(DebitManagementBrowserDataSet.DebitManagementDataTable ATable, int ATop, int AClientNoId, int AFileId, int APartnerId,
            string AIdentifierFilter, string AClientNoFilter)
        {
            return FillTable(ATable,
                "SELECT TOP (@Top) d.Id, d.Ordinalnumber, d.Identifier, p.Name AS PartnerName, pc.Value AS ClientNo, d.Name, d.DebitAmount, d.PaymentDeadline, " +
                "d.ContoUserId, s.Name AS StatusName, s.StatusColor, d.IsArrenged, d.IsClosed, d.PartnerId, d.AvatarId, d.DebitManagementFileId, d.TypeId, d.timestamp " +
                "FROM DebitManagement d INNER JOIN Partner p ON p.Id = d.PartnerId " +
                "LEFT JOIN PartnerClientNo pc ON pc.PartnerId = d.PartnerId AND pc.ClientNoId = @ClientNoId " +
                "LEFT JOIN DebitManagementStatus s ON s.Id = d.TypeId " +
                "WHERE d.DebitManagementFileId = @FileId AND (@PartnerId = 0 OR d.PartnerId = @PartnerId) " +
                "AND ISNULL(d.Identifier, '') LIKE @IdentifierFilter AND ISNULL(pc.Value, '') LIKE @ClientNoFilter ORDER BY d.Id DESC",
                "@Top", ATop, "@ClientNoId", AClientNoId, "@FileId", AFileId, "@PartnerId", APartnerId,
                "@IdentifierFilter", AIdentifierFilter, "@ClientNoFilter", AClientNoFilter);
        }
    }

    // The files of the view: open ones, or the archived or the suspended ones.
    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Both flags must match exactly. Open files are requested with false, false, and an
        /// archived file that is also suspended is returned only for true, true. The names come
        /// sorted.
        /// </summary>
        public int Fill(DebitManagementBrowserDataSet.DebitManagementFileDataTable ATable, bool AIsArchive, bool AIsSuspended)
        {
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile WHERE IsArchive = @IsArchive AND IsSuspended = @IsSuspended ORDER BY Name",
                "@IsArchive", AIsArchive, "@IsSuspended", AIsSuspended);
        }
    }

    public class ContoUserTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementBrowserDataSet.ContoUserDataTable ATable)
        {
            return FillTable(ATable, "SELECT Id, FullName FROM ContoUser ORDER BY FullName");
        }
    }

    // The number of cases, which the demo limit counts.
    public class CheckDebitRecordsTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementBrowserDataSet.CheckDebitRecordsDataTable ATable)
        {
            // Counts every case in every file, with no filter, and always returns one row.
            return FillTable(ATable, "SELECT COUNT(*) AS DebitRecords FROM DebitManagement");
        }
    }

    public class ArchiveDebitManagementFileTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementBrowserDataSet.ArchiveDebitManagementFileDataTable ATable)
        {
            // Tests IsArchive alone, so suspended archived files are listed as well, unlike the
            // two-flag filter of DebitManagementFileTableAdapter.Fill.
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile WHERE IsArchive = 1 ORDER BY Name");
        }
    }

    public class PartnerTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementBrowserDataSet.PartnerDataTable ATable)
        {
            return FillTable(ATable, "SELECT Id, Name FROM Partner ORDER BY Name");
        }
    }

    // The case's status changes, the latest first.
    public class DebitManagementStatusProcessTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementBrowserDataSet.DebitManagementStatusProcessDataTable ATable, int ADebitId)
        {
            // Id DESC breaks ties between changes that share a StatusDate, so of two changes on
            // the same date the one with the higher Id comes first.
            return FillTable(ATable, "SELECT Id, DebitManagementId, OldStatus, OldFileId FROM DebitManagementStatusProcess " +
                "WHERE DebitManagementId = @DebitId ORDER BY StatusDate DESC, Id DESC", "@DebitId", ADebitId);
        }
    }
}
