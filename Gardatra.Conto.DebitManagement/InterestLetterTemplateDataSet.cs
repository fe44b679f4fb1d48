/*
 * Declares the typed table of letter templates and the adapter that loads and saves it. Fill reads
 * every template ordered by Name, and Update writes a batch of changed rows back through insert,
 * update or delete statements handed to UpdateRows. TemplateType separates template kinds and is
 * absent from the UPDATE, so a row's kind is fixed once it is inserted.
 */
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The letter templates: place of dating, signer and title, the RTF texts above and below the letter's lines.
    public class InterestLetterTemplateDataSet : DataSet
    {
        public InterestLetterTemplateDataSet()
        {
            DataSetName = "InterestLetterTemplateDataSet";
            Tables.Add(new DebitLetterTemplateDataTable());
        }

        public DebitLetterTemplateDataTable DebitLetterTemplate { get { return (DebitLetterTemplateDataTable)Tables["DebitLetterTemplate"]; } }

        public class DebitLetterTemplateDataTable : TypedTable<DebitLetterTemplateRow>
        {
            public DebitLetterTemplateDataTable() : base("DebitLetterTemplate")
            {
                // Id is an identity value produced by the database; the INSERT's trailing SELECT
                // reads it back through SCOPE_IDENTITY together with TemplateType.
                IdentityKey("Id");
                // Rows default to kind 0. LetterTemplate sets this default to 1 on its own data
                // set, so new rows there become dunning letter templates.
                Column("TemplateType", typeof(int)).DefaultValue = 0;
                foreach (string c in new[] { "Name", "DateCity", "SubscroberPerson", "SubscroberTitle", "HeaderText", "FooterText" }) Column(c, typeof(string));
            }
        }

        public class DebitLetterTemplateRow : DataRow
        {
            internal DebitLetterTemplateRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Only these four string columns have null checks; HeaderText and FooterText have
            /// none.
            /// </summary>
            public bool IsNameNull() { return IsNull("Name"); }
            public bool IsDateCityNull() { return IsNull("DateCity"); }
            public bool IsSubscroberPersonNull() { return IsNull("SubscroberPerson"); }
            public bool IsSubscroberTitleNull() { return IsNull("SubscroberTitle"); }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.InterestLetterTemplateDataSetTableAdapters
{
    public class DebitLetterTemplateTableAdapter : TableAdapterBase
    {
        public DebitLetterTemplateTableAdapter() { AcceptChangesDuringUpdate = false; }

        public int Fill(InterestLetterTemplateDataSet.DebitLetterTemplateDataTable ATable)
        {
            return FillTable(ATable, "SELECT Id, TemplateType, Name, DateCity, SubscroberPerson, SubscroberTitle, HeaderText, FooterText FROM DebitLetterTemplate ORDER BY Name");
        }

        public int Update(DataRow[] ARows)
        {
            // Update and delete match rows by @Original_Id. The UPDATE leaves TemplateType
            // untouched, so a change to a row's kind in memory is never saved.
            return UpdateRows(ARows,
                @"INSERT INTO DebitLetterTemplate (TemplateType, Name, DateCity, SubscroberPerson, SubscroberTitle, HeaderText, FooterText)
                  VALUES (@TemplateType, @Name, @DateCity, @SubscroberPerson, @SubscroberTitle, @HeaderText, @FooterText)
                  SELECT Id, TemplateType FROM DebitLetterTemplate WHERE Id = SCOPE_IDENTITY()",
                @"UPDATE DebitLetterTemplate SET Name = @Name, DateCity = @DateCity, SubscroberPerson = @SubscroberPerson, SubscroberTitle = @SubscroberTitle,
                    HeaderText = @HeaderText, FooterText = @FooterText WHERE Id = @Original_Id",
                "DELETE FROM DebitLetterTemplate WHERE Id = @Original_Id");
        }
    }
}
