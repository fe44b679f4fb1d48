/*
 * Holds the event text templates, each an Id and a Name, as a one-table DataSet.
 * DebitManagementEventTemplateTableAdapter fills it in name order, and the templates are only
 * read, never written back.
 */
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The event text templates offered by GetTextForm and EventTemplateForm.
    public class GetTextFormDataSet : DataSet
    {
        public GetTextFormDataSet()
        {
            DataSetName = "GetTextFormDataSet";
            Tables.Add(new DebitManagementEventTemplateDataTable());
        }

        public DebitManagementEventTemplateDataTable DebitManagementEventTemplate { get { return (DebitManagementEventTemplateDataTable)Tables["DebitManagementEventTemplate"]; } }

        public class DebitManagementEventTemplateDataTable : TypedTable<DebitManagementEventTemplateRow>
        {
            public DebitManagementEventTemplateDataTable() : base("DebitManagementEventTemplate")
            {
                // Id keys the table. Name holds the template's text itself, which is what
                // EventTemplateForm hands back as Description.
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }

        public class DebitManagementEventTemplateRow : DataRow
        {
            internal DebitManagementEventTemplateRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// The cast throws on DBNull, so a template stored without a name cannot be read
            /// through this property.
            /// </summary>
            public string Name { get { return (string)this["Name"]; } }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.GetTextFormDataSetTableAdapters
{
    public class DebitManagementEventTemplateTableAdapter : TableAdapterBase
    {
        public int Fill(GetTextFormDataSet.DebitManagementEventTemplateDataTable ATable)
        {
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementEventTemplate ORDER BY Name");
        }
    }
}
