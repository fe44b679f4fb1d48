/*
 * Lists the phone contacts for a picker: PartnerTableAdapter fills Partner with one row per
 * contact of the given channel whose partner's name matches a LIKE pattern, ordered by partner
 * name.
 */
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement.Communication
{
    // The partners' contacts of one channel (the SMS channel) for SelectPhoneBrowser.
    public class SelectPhoneBrowserDataSet : DataSet
    {
        public SelectPhoneBrowserDataSet()
        {
            DataSetName = "SelectPhoneBrowserDataSet";
            Tables.Add(new PartnerDataTable());
        }

        public PartnerDataTable Partner { get { return (PartnerDataTable)Tables["Partner"]; } }

        public class PartnerDataTable : TypedTable<PartnerRow>
        {
            public PartnerDataTable() : base("Partner")
            {
                // Id holds the contact's Id, not the partner's, so a partner with two numbers on
                // the channel gives two rows with distinct keys.
                Key(Column("Id", typeof(int)));
                // Nev and Telefon are the aliases the query gives to the partner's name and the
                // contact's value.
                Column("Nev", typeof(string));
                Column("Telefon", typeof(string));
            }
        }

        public class PartnerRow : DataRow
        {
            internal PartnerRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.Communication.SelectPhoneBrowserDataSetTableAdapters
{
    // The contacts of the channel whose partner's name matches the LIKE pattern; Id is the contact's.
    public class PartnerTableAdapter : TableAdapterBase
    {
        public int Fill(SelectPhoneBrowserDataSet.PartnerDataTable ATable, int AChannelId, string ANamePattern)
        {
            // ANamePattern goes to LIKE unchanged, so the caller supplies the wildcards; a pattern
            // without any matches only the exact name.
            return FillTable(ATable,
                "SELECT c.Id, p.Name AS Nev, c.Value AS Telefon FROM PartnerContact c INNER JOIN Partner p ON p.Id = c.PartnerId " +
                "WHERE c.ChannelId = @ChannelId AND p.Name LIKE @Name ORDER BY p.Name",
                "@ChannelId", AChannelId, "@Name", ANamePattern);
        }
    }
}
