/*
 * Holds two lookup tables for choosing a debt case's next status: the allowed transitions, and the
 * list of debt files. Each transition carries the following status's name, colour and new-file
 * flag. The constructor registers the tables under the names the typed accessors look up, and each
 * adapter fills one of them with an ordered query.
 */
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The statuses that may follow a status (with the names and colours to show) and the files to pick from.
    public class StatusFormDataSet : DataSet
    {
        public StatusFormDataSet()
        {
            DataSetName = "StatusFormDataSet";
            Tables.Add(new DebitManagementStatusNextDataTable());
            Tables.Add(new DebitManagementFileDataTable());
        }

        /// <summary>
        /// These accessors find tables by name, so each name must match the one passed to the
        /// table's base constructor; a mismatch yields null.
        /// </summary>
        public DebitManagementStatusNextDataTable DebitManagementStatusNext { get { return (DebitManagementStatusNextDataTable)Tables["DebitManagementStatusNext"]; } }
        public DebitManagementFileDataTable DebitManagementFile { get { return (DebitManagementFileDataTable)Tables["DebitManagementFile"]; } }

        public class DebitManagementStatusNextDataTable : TypedTable<DataRow>
        {
            public DebitManagementStatusNextDataTable() : base("DebitManagementStatusNext")
            {
                Column("Name", typeof(string));
                Column("ChildName", typeof(string));
                // StatusNext is the id of the following status. ChildName, StatusColor and
                // IsNewFile describe that following status, not the current one.
                Column("StatusNext", typeof(int));
                Column("StatusColor", typeof(int));
                Column("IsNewFile", typeof(bool));
            }
        }

        public class DebitManagementFileDataTable : TypedTable<DataRow>
        {
            public DebitManagementFileDataTable() : base("DebitManagementFile")
            {
                // Id is made the key column of the file list.
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.StatusFormDataSetTableAdapters
{
    public class DebitManagementStatusNextTableAdapter : TableAdapterBase
    {
        // The next statuses of the status ATypeId; 0 gives every status's (the whole chain, as SettingStatus shows it).
        public int Fill(StatusFormDataSet.DebitManagementStatusNextDataTable ATable, int ATypeId)
        {
            // Both joins are inner, so a transition whose status row or following status row is
            // missing is left out. Rows come sorted by the current status name, then by the
            // following status name.
            return FillTable(ATable,
                @"SELECT s.Name, c.Name AS ChildName, n.StatusNext, c.StatusColor, c.IsNewFile
                  FROM DebitManagementStatusNext n
                  INNER JOIN DebitManagementStatus s ON s.Id = n.DebitManagementStatusId
                  INNER JOIN DebitManagementStatus c ON c.Id = n.StatusNext
                  WHERE @TypeId = 0 OR n.DebitManagementStatusId = @TypeId
                  ORDER BY s.Name, c.Name", "@TypeId", ATypeId);
        }
    }

    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Lists every debt file, archive or not, sorted by name.
        /// </summary>
        public int Fill(StatusFormDataSet.DebitManagementFileDataTable ATable) { return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile ORDER BY Name"); }
    }
}
