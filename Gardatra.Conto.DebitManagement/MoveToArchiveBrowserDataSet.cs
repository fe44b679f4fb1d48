/*
 * Supplies the archive move screen with three lists, each loaded by its own adapter: archive
 * files, ordinary files, and the cases ready for the archive. Both file lists share FileDataTable
 * under different table names. CheckBalancedDebit can be narrowed to one file by its Id.
 */
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // Moving closed cases to an archive file: the archive files, the other files and the cases ready for the archive.
    public class MoveToArchiveBrowserDataSet : DataSet
    {
        public MoveToArchiveBrowserDataSet()
        {
            DataSetName = "MoveToArchiveBrowserDataSet";
            // The same table class is used twice, so each instance needs its own name. The
            // accessors below look the tables up by these names.
            Tables.Add(new FileDataTable("ArchiveDebitManagementFile"));
            Tables.Add(new FileDataTable("DebitManagementFile"));
            Tables.Add(new CheckBalancedDebitDataTable());
        }

        public FileDataTable ArchiveDebitManagementFile { get { return (FileDataTable)Tables["ArchiveDebitManagementFile"]; } }
        public FileDataTable DebitManagementFile { get { return (FileDataTable)Tables["DebitManagementFile"]; } }
        public CheckBalancedDebitDataTable CheckBalancedDebit { get { return (CheckBalancedDebitDataTable)Tables["CheckBalancedDebit"]; } }

        public class FileDataTable : TypedTable<DataRow>
        {
            /// <summary>
            /// Without a name the table is called "File", which matches none of this data set's
            /// accessors.
            /// </summary>
            public FileDataTable() : this("File") { }
            public FileDataTable(string AName) : base(AName)
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }

            public DataColumn IdColumn { get { return Columns["Id"]; } }
        }

        public class CheckBalancedDebitDataTable : TypedTable<DataRow>
        {
            public CheckBalancedDebitDataTable() : base("CheckBalancedDebit")
            {
                // PaidAmount holds the summed payments from Fill, or 0 when there are none. The
                // row has no balance column, so callers compare it with DebitAmount themselves.
                Key(Column("Id", typeof(int)));
                Column("DebitManagementFileId", typeof(int));
                Column("PartnerName", typeof(string));
                Column("Identifier", typeof(string));
                Column("DebitAmount", typeof(decimal));
                Column("PaidAmount", typeof(decimal));
            }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.MoveToArchiveBrowserDataSetTableAdapters
{
    public class ArchiveDebitManagementFileTableAdapter : TableAdapterBase
    {
        public int Fill(MoveToArchiveBrowserDataSet.FileDataTable ATable)
        {
            // Reads only files flagged as archive, ordered by name;
            // DebitManagementFileTableAdapter reads the rest.
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile WHERE IsArchive = 1 ORDER BY Name");
        }
    }

    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        public int Fill(MoveToArchiveBrowserDataSet.FileDataTable ATable)
        {
            // Reads only files not flagged as archive, ordered by name.
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile WHERE IsArchive = 0 ORDER BY Name");
        }
    }

    // The closed cases (closed, or paid in full) not yet archived of the file (0: of every file that is not an archive).
    public class CheckBalancedDebitTableAdapter : TableAdapterBase
    {
        public int Fill(MoveToArchiveBrowserDataSet.CheckBalancedDebitDataTable ATable, int AFileId)
        {
            // A case qualifies when IsArrenged is 0 and it is either closed or paid at least up to
            // its debt. For example, a debt of 500 with 500 or 600 paid qualifies, but 499.99 paid
            // on an open case does not. Cases already in an archive file are left out by
            // f.IsArchive = 0. Rows sort by partner name, then by Identifier.
            return FillTable(ATable,
                @"SELECT d.Id, d.DebitManagementFileId, p.Name AS PartnerName, ISNULL(d.Identifier, '') AS Identifier, d.DebitAmount,
                    ISNULL((SELECT SUM(a.PaidAmount) FROM DebitManagementAquittance a WHERE a.DebitManagementId = d.Id), 0) AS PaidAmount
                  FROM DebitManagement d INNER JOIN Partner p ON p.Id = d.PartnerId INNER JOIN DebitManagementFile f ON f.Id = d.DebitManagementFileId
                  WHERE d.IsArrenged = 0 AND f.IsArchive = 0 AND (@FileId = 0 OR d.DebitManagementFileId = @FileId)
                    AND (d.IsClosed = 1 OR d.DebitAmount <= ISNULL((SELECT SUM(a.PaidAmount) FROM DebitManagementAquittance a WHERE a.DebitManagementId = d.Id), 0))
                  ORDER BY p.Name, d.Identifier", "@FileId", AFileId);
        }
    }
}
