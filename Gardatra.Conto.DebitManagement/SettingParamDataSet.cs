/*
 * Defines an in-memory table holding a backup path and a message checking period, with typed row
 * access and helpers to create and add rows. The table has no key, so rows are reached by
 * position, and the getters cast directly, so a field left as DBNull throws when it is read.
 */
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The parameters kept in BackupPath.xml beside the program (no database table).
    public class SettingParamDataSet : DataSet
    {
        public SettingParamDataSet()
        {
            DataSetName = "SettingParamDataSet";
            Tables.Add(new BackupParamDataTable());
        }

        public BackupParamDataTable BackupParam { get { return (BackupParamDataTable)Tables["BackupParam"]; } }

        public class BackupParamDataTable : TypedTable<BackupParamRow>
        {
            public BackupParamDataTable() : base("BackupParam")
            {
                Column("BackupPath", typeof(string));
                Column("MessageCheckingPeriod", typeof(int));
            }
            public DataColumn BackupPathColumn { get { return Columns["BackupPath"]; } }
            public DataColumn MessageCheckingPeriodColumn { get { return Columns["MessageCheckingPeriod"]; } }
            /// <summary>
            /// Builds a detached row from the table's schema; it joins the table only when it is
            /// passed to AddBackupParamRow.
            /// </summary>
            public BackupParamRow NewBackupParamRow() { return (BackupParamRow)NewRow(); }
            public void AddBackupParamRow(BackupParamRow ARow) { Rows.Add(ARow); }
        }

        public class BackupParamRow : DataRow
        {
            internal BackupParamRow(DataRowBuilder rb) : base(rb) { }
            public string BackupPath { get { return (string)this["BackupPath"]; } set { this["BackupPath"] = value; } }
            public int MessageCheckingPeriod { get { return (int)this["MessageCheckingPeriod"]; } set { this["MessageCheckingPeriod"] = value; } }
        }
    }
}
