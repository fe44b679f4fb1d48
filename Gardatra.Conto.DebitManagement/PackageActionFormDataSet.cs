/*
 * Holds, in one data set, what a case event's package action needs: letter templates, a partner's
 * contacts, the e-mail and SMS templates of a product, the reports of one type and the links
 * between case events and sent e-mails. Each table is filled by its own adapter in the second
 * namespace, each with its own filter, and is read back through the typed properties. Only the
 * event-to-e-mail table is written: rows are created through the table, filled, added, and the
 * table is passed to its adapter's Update.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The package action of a case event: the partner's contacts, the letter, e-mail and SMS templates, the letter
    // report formats and the event's e-mail link.
    public class PackageActionFormDataSet : DataSet
    {
        /// <summary>
        /// The names given to the table base constructors must match the names the properties below
        /// look up, because each property finds its table by name and casts it; a table whose name
        /// does not match makes its property return null.
        /// </summary>
        public PackageActionFormDataSet()
        {
            DataSetName = "PackageActionFormDataSet";
            Tables.Add(new DebitManagmentLetterFormDataTable());
            Tables.Add(new PartnerContactDataTable());
            Tables.Add(new LorlaliaEmailTemplateDataTable());
            Tables.Add(new LorlaliaSmsTemplateDataTable());
            Tables.Add(new ReportDataTable());
            Tables.Add(new DebitManagementEventToEmailDataTable());
        }

        public DebitManagmentLetterFormDataTable DebitManagmentLetterForm { get { return (DebitManagmentLetterFormDataTable)Tables["DebitManagmentLetterForm"]; } }
        public PartnerContactDataTable PartnerContact { get { return (PartnerContactDataTable)Tables["PartnerContact"]; } }
        public LorlaliaEmailTemplateDataTable LorlaliaEmailTemplate { get { return (LorlaliaEmailTemplateDataTable)Tables["LorlaliaEmailTemplate"]; } }
        public LorlaliaSmsTemplateDataTable LorlaliaSmsTemplate { get { return (LorlaliaSmsTemplateDataTable)Tables["LorlaliaSmsTemplate"]; } }
        public ReportDataTable Report { get { return (ReportDataTable)Tables["Report"]; } }
        public DebitManagementEventToEmailDataTable DebitManagementEventToEmail { get { return (DebitManagementEventToEmailDataTable)Tables["DebitManagementEventToEmail"]; } }

        // The dunning letter templates (DebitLetterTemplate of type 1).
        public class DebitManagmentLetterFormDataTable : TypedTable<DebitManagmentLetterFormRow>
        {
            public DebitManagmentLetterFormDataTable() : base("DebitManagmentLetterForm")
            {
                // Making Id the key is what lets FindById use Rows.Find; the other columns are
                // plain strings.
                Key(Column("Id", typeof(int)));
                foreach (string c in new[] { "Name", "HeaderText", "FooterText" }) Column(c, typeof(string));
            }

            /// <summary>
            /// Rows.Find returns null when no loaded row has the id, so callers must check the
            /// result.
            /// </summary>
            public DebitManagmentLetterFormRow FindById(int AId) { return (DebitManagmentLetterFormRow)Rows.Find(AId); }
        }

        public class DebitManagmentLetterFormRow : DataRow
        {
            internal DebitManagmentLetterFormRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These direct casts depend on the adapter's ISNULL wrapping, which turns database
            /// nulls into empty strings; a DBNull value here would make the cast throw.
            /// </summary>
            public string HeaderText { get { return (string)this["HeaderText"]; } }
            public string FooterText { get { return (string)this["FooterText"]; } }
        }

        public class PartnerContactDataTable : TypedTable<DataRow>
        {
            public PartnerContactDataTable() : base("PartnerContact")
            {
                // This table has no key, so it offers no lookup by id, and its rows are plain
                // DataRows read by column name.
                Column("Id", typeof(int));
                Column("ContactName", typeof(string));
                Column("Value", typeof(string));
            }
        }

        public class LorlaliaEmailTemplateDataTable : TypedTable<LorlaliaEmailTemplateRow>
        {
            public LorlaliaEmailTemplateDataTable() : base("LorlaliaEmailTemplate")
            {
                Key(Column("Id", typeof(int)));
                foreach (string c in new[] { "Name", "Subject", "BodyHtml" }) Column(c, typeof(string));
                Column("IsHtml", typeof(bool));
            }

            /// <summary>
            /// Works like the letter lookup: it returns null when the id is not among the loaded
            /// templates.
            /// </summary>
            public LorlaliaEmailTemplateRow FindById(int AId) { return (LorlaliaEmailTemplateRow)Rows.Find(AId); }
        }

        public class LorlaliaEmailTemplateRow : DataRow
        {
            internal LorlaliaEmailTemplateRow(DataRowBuilder rb) : base(rb) { }
            public string Subject { get { return (string)this["Subject"]; } }
            public string BodyHtml { get { return (string)this["BodyHtml"]; } }
            /// <summary>
            /// Tells whether BodyHtml is to be used as HTML; the cast needs a non-null value in the
            /// column.
            /// </summary>
            public bool IsHtml { get { return (bool)this["IsHtml"]; } }
        }

        public class LorlaliaSmsTemplateDataTable : TypedTable<LorlaliaSmsTemplateRow>
        {
            public LorlaliaSmsTemplateDataTable() : base("LorlaliaSmsTemplate")
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
                Column("Body", typeof(string));
            }

            public LorlaliaSmsTemplateRow FindById(int AId) { return (LorlaliaSmsTemplateRow)Rows.Find(AId); }
        }

        public class LorlaliaSmsTemplateRow : DataRow
        {
            internal LorlaliaSmsTemplateRow(DataRowBuilder rb) : base(rb) { }
            public string Body { get { return (string)this["Body"]; } }
        }

        public class ReportDataTable : TypedTable<DataRow>
        {
            public ReportDataTable() : base("Report")
            {
                // The key on Id allows Rows.Find on report rows, though this table offers no
                // FindById of its own.
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }

        public class DebitManagementEventToEmailDataTable : TypedTable<DebitManagementEventToEmailRow>
        {
            public DebitManagementEventToEmailDataTable() : base("DebitManagementEventToEmail")
            {
                IdentityKey("Id");
                Column("EmailId", typeof(int));
                Column("DebitManagementEventId", typeof(int));
            }

            /// <summary>
            /// Rows for this table are built here and then appended with
            /// AddDebitManagementEventToEmailRow. Setting EmailId and DebitManagementEventId in
            /// between gives the insert its values, while Id is left to the database.
            /// </summary>
            public DebitManagementEventToEmailRow NewDebitManagementEventToEmailRow() { return (DebitManagementEventToEmailRow)NewRow(); }
            public void AddDebitManagementEventToEmailRow(DebitManagementEventToEmailRow ARow) { Rows.Add(ARow); }
        }

        public class DebitManagementEventToEmailRow : DataRow
        {
            internal DebitManagementEventToEmailRow(DataRowBuilder rb) : base(rb) { }
            public int EmailId { get { return (int)this["EmailId"]; } set { this["EmailId"] = value; } }
            public int DebitManagementEventId { get { return (int)this["DebitManagementEventId"]; } set { this["DebitManagementEventId"] = value; } }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters
{
    public class DebitManagmentLetterFormTableAdapter : TableAdapterBase
    {
        public int Fill(PackageActionFormDataSet.DebitManagmentLetterFormDataTable ATable)
        {
            // TemplateType = 1 limits the list to one kind of letter template. ISNULL makes a
            // missing header or footer arrive as an empty string, so the row getters can cast it.
            return FillTable(ATable, "SELECT Id, Name, ISNULL(HeaderText, '') AS HeaderText, ISNULL(FooterText, '') AS FooterText " +
                "FROM DebitLetterTemplate WHERE TemplateType = 1 ORDER BY Name");
        }
    }

    // The partner's contacts with their channel's name.
    public class PartnerContactTableAdapter : TableAdapterBase
    {
        public int Fill(PackageActionFormDataSet.PartnerContactDataTable ATable, int APartnerId)
        {
            // The LEFT JOIN keeps contacts that have no channel. ISNULL falls back to the
            // channel's name when the contact has none: a nameless contact on a channel called
            // Phone shows as Phone, and one with neither a name nor a channel shows as null.
            return FillTable(ATable, "SELECT c.Id, ISNULL(c.ContactName, ch.Name) AS ContactName, c.Value FROM PartnerContact c " +
                "LEFT JOIN Channel ch ON ch.Id = c.ChannelId WHERE c.PartnerId = @PartnerId ORDER BY c.Id", "@PartnerId", APartnerId);
        }
    }

    public class LorlaliaEmailTemplateTableAdapter : TableAdapterBase
    {
        public int Fill(PackageActionFormDataSet.LorlaliaEmailTemplateDataTable ATable, int AProductId)
        {
            // Only the given product's templates are loaded, ordered by name. Subject and BodyHtml
            // are turned from null into empty strings for the typed getters.
            return FillTable(ATable, "SELECT Id, Name, ISNULL(Subject, '') AS Subject, ISNULL(BodyHtml, '') AS BodyHtml, IsHtml " +
                "FROM LorlaliaEmailTemplate WHERE ProductId = @ProductId ORDER BY Name", "@ProductId", AProductId);
        }
    }

    public class LorlaliaSmsTemplateTableAdapter : TableAdapterBase
    {
        public int Fill(PackageActionFormDataSet.LorlaliaSmsTemplateDataTable ATable, int AProductId)
        {
            // Unlike the e-mail query, Body comes without ISNULL, so a null body arrives in the
            // row as DBNull.
            return FillTable(ATable, "SELECT Id, Name, Body FROM LorlaliaSmsTemplate WHERE ProductId = @ProductId ORDER BY Name", "@ProductId", AProductId);
        }
    }

    public class ReportTableAdapter : TableAdapterBase
    {
        public int Fill(PackageActionFormDataSet.ReportDataTable ATable, int AReportType)
        {
            // Only the reports whose ReportType equals the argument are loaded, ordered by name
            // for display.
            return FillTable(ATable, "SELECT Id, Name FROM Report WHERE ReportType = @ReportType ORDER BY Name", "@ReportType", AReportType);
        }
    }

    public class DebitManagementEventToEmailTableAdapter : TableAdapterBase
    {
        public int Update(PackageActionFormDataSet.DebitManagementEventToEmailDataTable ATable)
        {
            // The INSERT takes its values from each new row. The SELECT in the same batch reads
            // the inserted row back by SCOPE_IDENTITY, the identity just created in this scope,
            // and so returns it with its database-assigned Id.
            return UpdateRows(ATable, "INSERT INTO DebitManagementEventToEmail (EmailId, DebitManagementEventId) VALUES (@EmailId, @DebitManagementEventId) " +
                "SELECT Id, EmailId, DebitManagementEventId FROM DebitManagementEventToEmail WHERE Id = SCOPE_IDENTITY()", null, null);
        }
    }
}
