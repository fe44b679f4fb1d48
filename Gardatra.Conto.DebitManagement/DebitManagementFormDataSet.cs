/*
 * Keeps the list of debt files, together with the extra data categories a file can point to, and
 * saves the files through DebitManagementFileTableAdapter. ExtraDataCategoryTableAdapter only
 * reads the categories. The file adapter reads all files in name order, and its Update inserts,
 * updates or deletes each changed row. Inserting a file is one SQL batch: it first creates an
 * empty Avatar row and then stores that row's id in the file's AvatarId.
 */
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The debt files and the extra data categories of DebitManagementFileForm.
    public class DebitManagementFormDataSet : DataSet
    {
        public DebitManagementFormDataSet()
        {
            DataSetName = "DebitManagementFormDataSet";
            Tables.Add(new DebitManagementFileDataTable());
            Tables.Add(new ExtraDataCategoryDataTable());
        }

        public DebitManagementFileDataTable DebitManagementFile { get { return (DebitManagementFileDataTable)Tables["DebitManagementFile"]; } }
        public ExtraDataCategoryDataTable ExtraDataCategory { get { return (ExtraDataCategoryDataTable)Tables["ExtraDataCategory"]; } }

        // The debt files; new rows get negative Ids until the database gives theirs.
        public class DebitManagementFileDataTable : TypedTable<DebitManagementFileRow>
        {
            public DebitManagementFileDataTable() : base("DebitManagementFile")
            {
                IdentityKey("Id");
                Column("Name", typeof(string));
                // VoucherSign defaults to an empty string, so a new row carries "" rather than
                // DBNull, which is a DataColumn's usual default.
                Column("VoucherSign", typeof(string)).DefaultValue = string.Empty;
                Column("ExtraDataCategoryId", typeof(int));
                // The form sets these defaults too, but only after the grid may have started its new row.
                Column("IsArchive", typeof(bool)).DefaultValue = false;
                Column("IsSuspended", typeof(bool)).DefaultValue = false;
                // CurrentCounter starts at 0 and is sent only by the insert. The update never
                // writes it, so a later change to it in the table is not saved.
                Column("CurrentCounter", typeof(int)).DefaultValue = 0;
                // AvatarId has no default because the insert never takes it from the row. It comes
                // back in the insert's read-back.
                Column("AvatarId", typeof(int));
            }

            /// <summary>
            /// These accessors let the form reach the defaulted columns. They index by name and
            /// return null if a column is renamed.
            /// </summary>
            public DataColumn VoucherSignColumn { get { return Columns["VoucherSign"]; } }
            public DataColumn IsArchiveColumn { get { return Columns["IsArchive"]; } }
            public DataColumn IsSuspendedColumn { get { return Columns["IsSuspended"]; } }
            public DataColumn CurrentCounterColumn { get { return Columns["CurrentCounter"]; } }
        }

        public class DebitManagementFileRow : DataRow
        {
            internal DebitManagementFileRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These getters can be read on a fresh row because both columns default to false
            /// rather than DBNull, which the cast would reject.
            /// </summary>
            public bool IsArchive { get { return (bool)this["IsArchive"]; } }
            public bool IsSuspended { get { return (bool)this["IsSuspended"]; } }
        }

        public class ExtraDataCategoryDataTable : TypedTable<ExtraDataCategoryRow>
        {
            public ExtraDataCategoryDataTable() : base("ExtraDataCategory")
            {
                // Category Ids are plain int keys taken from the database. This table is only ever
                // filled, never saved.
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }

        public class ExtraDataCategoryRow : DataRow
        {
            internal ExtraDataCategoryRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.DebitManagementFormDataSetTableAdapters
{
    // Reads and writes the debt files; a new file gets an Avatar row of its own.
    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        public DebitManagementFileTableAdapter() { AcceptChangesDuringUpdate = false; }

        /// <summary>
        /// Columns is the select list shared by Fill and by the read-backs after insert and update.
        /// </summary>
        private const string Columns = "Id, Name, VoucherSign, ExtraDataCategoryId, IsArchive, IsSuspended, CurrentCounter, AvatarId";

        public int Fill(DebitManagementFormDataSet.DebitManagementFileDataTable ATable)
        {
            return FillTable(ATable, "SELECT " + Columns + " FROM DebitManagementFile ORDER BY Name");
        }

        public int Update(DataTable ATable)
        {
            // The insert batch adds an Avatar row with default values and keeps its identity in
            // @NewAvatar. It then inserts the file with that AvatarId and reads the file back by
            // SCOPE_IDENTITY(), which by then refers to the file insert. The update writes the
            // editable fields but not CurrentCounter or AvatarId, then re-reads the row so the
            // database's values replace the local ones. The delete matches on the original Id
            // only.
            return UpdateRows(ATable,
                "INSERT INTO Avatar DEFAULT VALUES DECLARE @NewAvatar int SET @NewAvatar = SCOPE_IDENTITY() " +
                "INSERT INTO DebitManagementFile (Name, VoucherSign, ExtraDataCategoryId, IsArchive, IsSuspended, CurrentCounter, AvatarId) " +
                "VALUES (@Name, @VoucherSign, @ExtraDataCategoryId, @IsArchive, @IsSuspended, @CurrentCounter, @NewAvatar) " +
                "SELECT " + Columns + " FROM DebitManagementFile WHERE Id = SCOPE_IDENTITY()",
                "UPDATE DebitManagementFile SET Name = @Name, VoucherSign = @VoucherSign, ExtraDataCategoryId = @ExtraDataCategoryId, " +
                "IsArchive = @IsArchive, IsSuspended = @IsSuspended WHERE Id = @Original_Id " +
                "SELECT " + Columns + " FROM DebitManagementFile WHERE Id = @Original_Id",
                "DELETE FROM DebitManagementFile WHERE Id = @Original_Id");
        }
    }

    public class ExtraDataCategoryTableAdapter : TableAdapterBase
    {
        public int Fill(DebitManagementFormDataSet.ExtraDataCategoryDataTable ATable)
        {
            return FillTable(ATable, "SELECT Id, Name FROM ExtraDataCategory ORDER BY Name");
        }
    }
}
