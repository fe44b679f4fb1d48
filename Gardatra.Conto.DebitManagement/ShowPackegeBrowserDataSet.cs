/*
 * Defines the single-table data set behind ShowPackegeBrowser and the adapter that loads it with
 * one UNION query over the Email, Sms and FileStore tables. The table's column names match both
 * the query's output names and the grid's DataPropertyName values, so renaming any one of them
 * breaks the binding.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The packages (e-mails, SMS, generated letters) sent for a record, of ShowPackegeBrowser.
    public class ShowPackegeBrowserDataSet : DataSet
    {
        public ShowPackegeBrowserDataSet()
        {
            DataSetName = "ShowPackegeBrowserDataSet";
            Tables.Add(new ShowPackagesDataTable());
        }

        public ShowPackagesDataTable ShowPackages { get { return (ShowPackagesDataTable)Tables["ShowPackages"]; } }

        public class ShowPackagesDataTable : TypedTable<ShowPackagesRow>
        {
            public ShowPackagesDataTable() : base("ShowPackages")
            {
                Column("Id", typeof(int));
                Column("Date", typeof(DateTime));
                Column("Text", typeof(string));
                Column("PackageType", typeof(string));
                Column("PackagTypeId", typeof(int));
            }
        }

        public class ShowPackagesRow : DataRow
        {
            internal ShowPackagesRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.ShowPackegeBrowserDataSetTableAdapters
{
    // The record's e-mails (PackagTypeId 1; AOnlyEmail 1: only those of TypeId 1, -2: all) and, for all, its SMS (0) and generated letters (2).
    public class ShowPackagesTableAdapter : TableAdapterBase
    {
        public int Fill(ShowPackegeBrowserDataSet.ShowPackagesDataTable ATable, int AAvatarId, int AOnlyEmail)
        {
            return FillTable(ATable,
                "SELECT Id, ISNULL(SentDate, DueDate) AS Date, Subject AS Text, N'E-mail' AS PackageType, 1 AS PackagTypeId FROM Email " +
                "WHERE SrcAvatarId = @AvatarId AND (@OnlyEmail = -2 OR TypeId = @OnlyEmail) " +
                "UNION ALL SELECT Id, ISNULL(SendingDate, DueDate), Body, N'SMS', 0 FROM Sms WHERE SrcAvatarId = @AvatarId AND @OnlyEmail = -2 " +
                "UNION ALL SELECT Id, CreateDate, Name, N'Levél', 2 FROM FileStore WHERE SrcAvatarId = @AvatarId AND IsGenerated = 1 AND @OnlyEmail = -2 " +
                "ORDER BY 2 DESC", "@AvatarId", AAvatarId, "@OnlyEmail", AOnlyEmail);
        }
    }
}
