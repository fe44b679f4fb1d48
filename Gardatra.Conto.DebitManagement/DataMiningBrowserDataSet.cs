/*
 * Backs a case search. DebitManagementTableAdapter fills DebitManagement with the highest-Id cases
 * that pass every filter, capped at a given count. Each case is joined with its partner, a client
 * number of a chosen kind, and its status name and colour. The other two adapters fill the file
 * list and the status list, both as IdNameTable, and the filters take their Ids from these lists;
 * an Id of 0 means no filter on that field.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The cases found by DataMiningBrowser's filters, and the files and statuses of its filter combos.
    public class DataMiningBrowserDataSet : DataSet
    {
        public DataMiningBrowserDataSet()
        {
            DataSetName = "DataMiningBrowserDataSet";
            Tables.Add(new DebitManagementDataTable());
            // One IdNameTable type serves both lists; the name passed here is what the typed
            // properties below look each table up by.
            Tables.Add(new IdNameTable("DebitManagementFile"));
            Tables.Add(new IdNameTable("DebitManagementStatus"));
        }

        public DebitManagementDataTable DebitManagement { get { return (DebitManagementDataTable)Tables["DebitManagement"]; } }
        public IdNameTable DebitManagementFile { get { return (IdNameTable)Tables["DebitManagementFile"]; } }
        public IdNameTable DebitManagementStatus { get { return (IdNameTable)Tables["DebitManagementStatus"]; } }

        public class DebitManagementDataTable : TypedTable<DebitManagementRow>
        {
            public DebitManagementDataTable() : base("DebitManagement")
            {
                Key(Column("Id", typeof(int)));
                Column("AvatarId", typeof(int));
                Column("DebitManagementFileId", typeof(int));
                Column("PartnerName", typeof(string));
                Column("ClientNo", typeof(string));
                Column("Name", typeof(string));
                Column("Identifier", typeof(string));
                Column("DebitAmount", typeof(decimal));
                Column("PaymentDeadline", typeof(DateTime));
                Column("StatusName", typeof(string));
                // StatusColor stays null for a case whose TypeId matches no status, because the
                // status is left-joined.
                Column("StatusColor", typeof(int));
            }
        }

        public class DebitManagementRow : DataRow
        {
            internal DebitManagementRow(DataRowBuilder rb) : base(rb) { }
        }

        // An Id/Name list of a filter combo.
        public class IdNameTable : TypedTable<IdNameRow>
        {
            /// <summary>
            /// The parameterless constructor names the table IdName; the data set itself always
            /// passes its own table names.
            /// </summary>
            public IdNameTable() : this("IdName") { }

            public IdNameTable(string AName) : base(AName)
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }

        public class IdNameRow : DataRow
        {
            internal IdNameRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.DataMiningBrowserDataSetTableAdapters
{
    // The cases by the filters: 0 file, debtor or status and a null date mean "any"; the text filters are
    // LIKE patterns (SqlFilter), the client number is the partner's of the kind the settings name.
    public class DebitManagementTableAdapter : TableAdapterBase
    {
        public int Fill(DataMiningBrowserDataSet.DebitManagementDataTable ATable, int ATop, int AClientNoId, int AFileId, int ADebitorId,
            string AIdentifierFilter, string AClientNoFilter, int AStatusId, string ANameFilter, DateTime? AFromDate, DateTime? AToDate)
        {
            // Every filter has an off form: @x = 0 or @x IS NULL disables it, and the text columns
            // are wrapped in ISNULL(..., '') so a null identifier, client number or name still
            // matches a pattern such as '%' rather than dropping the case. The client number kind
            // sits in the LEFT JOIN's ON clause, so cases whose partner has none of that kind
            // stay, with a null ClientNo. Example: ATop 100, AFileId 0, all patterns '%' and both
            // dates null return the 100 highest-Id cases.
            return FillTable(ATable,
                "SELECT TOP (@Top) d.Id, d.AvatarId, d.DebitManagementFileId, p.Name AS PartnerName, pc.Value AS ClientNo, d.Name, " +
                "d.Identifier, d.DebitAmount, d.PaymentDeadline, s.Name AS StatusName, s.StatusColor " +
                "FROM DebitManagement d INNER JOIN Partner p ON p.Id = d.PartnerId " +
                "LEFT JOIN PartnerClientNo pc ON pc.PartnerId = d.PartnerId AND pc.ClientNoId = @ClientNoId " +
                "LEFT JOIN DebitManagementStatus s ON s.Id = d.TypeId " +
                "WHERE (@FileId = 0 OR d.DebitManagementFileId = @FileId) AND (@DebitorId = 0 OR d.PartnerId = @DebitorId) " +
                "AND (@StatusId = 0 OR d.TypeId = @StatusId) AND ISNULL(d.Identifier, '') LIKE @IdentifierFilter " +
                "AND ISNULL(pc.Value, '') LIKE @ClientNoFilter AND ISNULL(d.Name, '') LIKE @NameFilter " +
                "AND (@FromDate IS NULL OR d.PaymentDeadline >= @FromDate) AND (@ToDate IS NULL OR d.PaymentDeadline <= @ToDate) " +
                "ORDER BY d.Id DESC",
                "@Top", ATop, "@ClientNoId", AClientNoId, "@FileId", AFileId, "@DebitorId", ADebitorId, "@StatusId", AStatusId,
                "@IdentifierFilter", AIdentifierFilter, "@ClientNoFilter", AClientNoFilter, "@NameFilter", ANameFilter,
                "@FromDate", AFromDate, "@ToDate", AToDate);
        }
    }

    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        public int Fill(DataMiningBrowserDataSet.IdNameTable ATable)
        {
            // All files are listed, archived ones included, ordered by name.
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile ORDER BY Name");
        }
    }

    public class DebitManagementStatusTableAdapter : TableAdapterBase
    {
        public int Fill(DataMiningBrowserDataSet.IdNameTable ATable)
        {
            // All statuses are listed by name; their Ids are what DebitManagement.TypeId refers to
            // and what AStatusId filters on.
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementStatus ORDER BY Name");
        }
    }
}
