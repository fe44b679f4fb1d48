/*
 * Defines the two-table data set of SmsViewerBrowser and one adapter per table.
 * DebitSmsBrowserTableAdapter loads the SMS list, filtered by partner, user, record, text and
 * period. ContoUserTableAdapter loads every user for the user filter.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The queued and sent SMS of SmsViewerBrowser and the users to filter them by.
    public class SmsViewerBrowserDataSet : DataSet
    {
        public SmsViewerBrowserDataSet()
        {
            DataSetName = "SmsViewerBrowserDataSet";
            Tables.Add(new DebitSmsBrowserDataTable());
            Tables.Add(new ContoUserDataTable());
        }

        public DebitSmsBrowserDataTable DebitSmsBrowser { get { return (DebitSmsBrowserDataTable)Tables["DebitSmsBrowser"]; } }
        public ContoUserDataTable ContoUser { get { return (ContoUserDataTable)Tables["ContoUser"]; } }

        public class DebitSmsBrowserDataTable : TypedTable<DebitSmsBrowserRow>
        {
            public DebitSmsBrowserDataTable() : base("DebitSmsBrowser")
            {
                // Id is the table's primary key, so rows are identified by the SMS id.
                Key(Column("Id", typeof(int)));
                Column("SendingDate", typeof(DateTime));
                Column("PhoneNumber", typeof(string));
                Column("PartnerName", typeof(string));
                Column("UserName", typeof(string));
                Column("Message", typeof(string));
            }
        }

        public class DebitSmsBrowserRow : DataRow
        {
            internal DebitSmsBrowserRow(DataRowBuilder rb) : base(rb) { }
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

namespace Gardatra.Conto.DebitManagement.SmsViewerBrowserDataSetTableAdapters
{
    // The SMS of a partner, a user and a record (0: any), whose text matches the pattern, in the period
    // (sending date, or the due date while not sent; null: open).
    public class DebitSmsBrowserTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// AMessage goes into LIKE unchanged, so the caller supplies the wildcards, for example
        /// %reminder%, or % for any text. The LEFT JOINs keep SMS that have no partner or user, and
        /// those names are then null. The upper bound adds one day, so a to-date at midnight still
        /// includes SMS sent later that same day. An SMS not yet sent is dated by its due date for
        /// both bounds.
        /// </summary>
        public int Fill(SmsViewerBrowserDataSet.DebitSmsBrowserDataTable ATable, int APartnerId, int AUserId, string AMessage,
            DateTime? AFromDate, DateTime? AToDate, int AAvatarId)
        {
            return FillTable(ATable,
                "SELECT s.Id, s.SendingDate, s.PhoneNumber, p.Name AS PartnerName, u.FullName AS UserName, s.Body AS Message " +
                "FROM Sms s LEFT JOIN Partner p ON p.Id = s.PartnerId LEFT JOIN ContoUser u ON u.Id = s.ContoUserId " +
                "WHERE (@PartnerId = 0 OR s.PartnerId = @PartnerId) AND (@UserId = 0 OR s.ContoUserId = @UserId) " +
                "AND s.Body LIKE @Message AND (@AvatarId = 0 OR s.SrcAvatarId = @AvatarId) " +
                "AND (@FromDate IS NULL OR ISNULL(s.SendingDate, s.DueDate) >= @FromDate) " +
                "AND (@ToDate IS NULL OR ISNULL(s.SendingDate, s.DueDate) < DATEADD(day, 1, @ToDate)) ORDER BY s.Id DESC",
                "@PartnerId", APartnerId, "@UserId", AUserId, "@Message", AMessage, "@AvatarId", AAvatarId,
                "@FromDate", AFromDate, "@ToDate", AToDate);
        }
    }

    public class ContoUserTableAdapter : TableAdapterBase
    {
        public int Fill(SmsViewerBrowserDataSet.ContoUserDataTable ATable)
        {
            // Orders by FullName, so users appear alphabetically wherever this table is bound. No
            // "any user" row is added here, while the SMS query treats user id 0 as any user.
            return FillTable(ATable, "SELECT Id, FullName FROM ContoUser ORDER BY FullName");
        }
    }
}
