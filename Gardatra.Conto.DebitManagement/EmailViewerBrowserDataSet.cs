/*
 * Lists e-mails for the browser, with filters on user, partner, case, case event, text, period and
 * state, plus the user list for the filter combo. Fill creates one SQL parameter per state id in
 * the comma-separated string. It passes all names and values to FillTable as alternating pairs.
 * E-mails are joined to the case whose Avatar queued them, to that case's partner, and to the
 * user. All these are LEFT JOINs, so a mail with no matching case or user still appears, with
 * empty names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The queued and sent e-mails of EmailViewerBrowser and the users to filter them by.
    public class EmailViewerBrowserDataSet : DataSet
    {
        public EmailViewerBrowserDataSet()
        {
            DataSetName = "EmailViewerBrowserDataSet";
            Tables.Add(new DebitEmailBrowserDataTable());
            Tables.Add(new ContoUserDataTable());
        }

        public DebitEmailBrowserDataTable DebitEmailBrowser { get { return (DebitEmailBrowserDataTable)Tables["DebitEmailBrowser"]; } }
        public ContoUserDataTable ContoUser { get { return (ContoUserDataTable)Tables["ContoUser"]; } }

        public class DebitEmailBrowserDataTable : TypedTable<DebitEmailBrowserRow>
        {
            public DebitEmailBrowserDataTable() : base("DebitEmailBrowser")
            {
                // Id is the key. The browser table is only filled, never saved.
                Key(Column("Id", typeof(int)));
                Column("SentDate", typeof(DateTime));
                Column("To", typeof(string));
                Column("Subject", typeof(string));
                Column("PartnerName", typeof(string));
                Column("UserName", typeof(string));
                Column("TypeId", typeof(int));
                Column("MailAsHtml", typeof(bool));
                Column("Body", typeof(string));
            }
        }

        public class DebitEmailBrowserRow : DataRow
        {
            internal DebitEmailBrowserRow(DataRowBuilder rb) : base(rb) { }
        }

        public class ContoUserDataTable : TypedTable<ContoUserRow>
        {
            public ContoUserDataTable() : base("ContoUser")
            {
                Key(Column("Id", typeof(int)));
                Column("FullName", typeof(string));
            }
        }

        public class ContoUserRow : DataRow
        {
            internal ContoUserRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.EmailViewerBrowserDataSetTableAdapters
{
    // The e-mails of a user, a partner, a case and a case event (0: any) in the listed states (comma-separated
    // EmailRowState values), whose subject or text matches the pattern, in the period (sent date, else due date).
    // The partner and the case are those whose Avatar queued the mail.
    public class DebitEmailBrowserTableAdapter : TableAdapterBase
    {
        public int Fill(EmailViewerBrowserDataSet.DebitEmailBrowserDataTable ATable, int AUserId, int APartnerId, string AMessage,
            DateTime? AFromDate, DateTime? AToDate, int ADebitId, int AEventId, string ATypeIds)
        {
            // args holds name, value, name, value in turn, so the order within each pair matters.
            // AFromDate and AToDate may be null, in which case the SQL applies no bound on that
            // side.
            List<object> args = new List<object> { "@UserId", AUserId, "@PartnerId", APartnerId, "@Message", AMessage,
                "@FromDate", AFromDate, "@ToDate", AToDate, "@DebitId", ADebitId, "@EventId", AEventId };
            List<string> types = new List<string>();
            // For example, "0, 2,,5" gives @T0 = 0, @T1 = 2 and @T2 = 5. The empty piece is
            // skipped, and int.Parse accepts the spaces around a number. A piece that is not an
            // integer throws FormatException, and a null ATypeIds throws before any query runs.
            foreach (string t in ATypeIds.Split(','))
                if (t.Trim().Length > 0) { types.Add("@T" + types.Count); args.Add(types[types.Count - 1]); args.Add(int.Parse(t)); }
            // AMessage goes straight into LIKE, so the caller supplies the wildcards; "%" matches
            // every mail, and a null subject or body counts as empty. A non-zero partner or case
            // filter drops mails with no matching case, since the case columns are then NULL. The
            // upper bound is the start of the day after @ToDate, so the whole of that day is
            // included. With no state ids the condition is 1 = 0 and no row is returned. Results
            // come newest Id first.
            return FillTable(ATable,
                "SELECT e.Id, e.SentDate, e.[To], e.Subject, p.Name AS PartnerName, u.FullName AS UserName, e.TypeId, e.MailAsHtml, e.Body " +
                "FROM Email e LEFT JOIN DebitManagement d ON d.AvatarId = e.SrcAvatarId LEFT JOIN Partner p ON p.Id = d.PartnerId " +
                "LEFT JOIN ContoUser u ON u.Id = e.ContoUserId " +
                "WHERE (@UserId = 0 OR e.ContoUserId = @UserId) AND (@PartnerId = 0 OR d.PartnerId = @PartnerId) " +
                "AND (@DebitId = 0 OR d.Id = @DebitId) " +
                "AND (@EventId = 0 OR e.Id IN (SELECT EmailId FROM DebitManagementEventToEmail WHERE DebitManagementEventId = @EventId)) " +
                "AND (ISNULL(e.Subject, N'') LIKE @Message OR ISNULL(e.Body, N'') LIKE @Message) " +
                "AND (@FromDate IS NULL OR ISNULL(e.SentDate, e.DueDate) >= @FromDate) " +
                "AND (@ToDate IS NULL OR ISNULL(e.SentDate, e.DueDate) < DATEADD(day, 1, @ToDate)) " +
                "AND " + (types.Count == 0 ? "1 = 0" : "e.TypeId IN (" + string.Join(", ", types) + ")") + " ORDER BY e.Id DESC",
                args.ToArray());
        }
    }

    public class ContoUserTableAdapter : TableAdapterBase
    {
        public int Fill(EmailViewerBrowserDataSet.ContoUserDataTable ATable)
        {
            return FillTable(ATable, "SELECT Id, FullName FROM ContoUser ORDER BY FullName");
        }
    }
}
