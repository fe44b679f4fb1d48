/*
 * Holds the data of a partner statement in eleven untyped tables whose columns come from whatever
 * each adapter's SELECT returns. Most adapters derive from StatementAdapter, which keeps the
 * shared partner and file filter on the case alias d and turns the from and to dates into a
 * half-open range; a partner or file id of 0 lifts that part of the filter. The case, event,
 * e-mail, SMS and stored-file queries are limited to the period. References and payments are taken
 * for every matching case regardless of date, and the file list and the event type lookup are not
 * filtered. Rows of the child tables carry DebitManagementId, the Id of the case they belong to.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement.Reports
{
    // The statement of a partner's cases (partner 0: all, file 0: all) over a period: the cases whose deadline falls in it,
    // with their events, references, payments, sent e-mails and SMS, stored files; the partner's events; the two lookups.
    // The columns come from the queries.
    public class StatementReportDataSet : DataSet
    {
        public StatementReportDataSet()
        {
            DataSetName = "StatementReportDataSet";
            // The names listed here are the ones the properties below look up; a name left out of
            // this list makes its property return null.
            foreach (string t in new[] { "DebitManagement", "DebitManagementFile", "DebitManagementEvent", "DebitManagementAffairEvent", "DebitManagementReference",
                "DebitManagementAquittance", "SentEmail", "SentSms", "FileStore", "EventTypeLookup", "PartnerEvent" })
                Tables.Add(new Table(t));
        }

        public Table DebitManagement { get { return (Table)Tables["DebitManagement"]; } }
        public Table DebitManagementFile { get { return (Table)Tables["DebitManagementFile"]; } }
        public Table DebitManagementEvent { get { return (Table)Tables["DebitManagementEvent"]; } }
        public Table DebitManagementAffairEvent { get { return (Table)Tables["DebitManagementAffairEvent"]; } }
        public Table DebitManagementReference { get { return (Table)Tables["DebitManagementReference"]; } }
        public Table DebitManagementAquittance { get { return (Table)Tables["DebitManagementAquittance"]; } }
        public Table SentEmail { get { return (Table)Tables["SentEmail"]; } }
        public Table SentSms { get { return (Table)Tables["SentSms"]; } }
        public Table FileStore { get { return (Table)Tables["FileStore"]; } }
        public Table EventTypeLookup { get { return (Table)Tables["EventTypeLookup"]; } }
        public Table PartnerEvent { get { return (Table)Tables["PartnerEvent"]; } }

        public class Table : TypedTable<DataRow>
        {
            public Table() : base(null) { }
            public Table(string AName) : base(AName) { }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.Reports.StatementReportDataSetTableAdapters
{
    using Table = StatementReportDataSet.Table;

    // The base of the statement's adapters: the partner/file filter on DebitManagement d and the period [from, to].
    public abstract class StatementAdapter : TableAdapterBase
    {
        /// <summary>
        /// A zero id makes its half of the filter always true, so PartnerId 0 with FileId 7 selects
        /// the cases of file 7 for every partner. The spaces at both ends let the text be pasted
        /// between WHERE and the AND or ORDER BY that follows it.
        /// </summary>
        protected const string CaseFilter = " (@PartnerId = 0 OR d.PartnerId = @PartnerId) AND (@FileId = 0 OR d.DebitManagementFileId = @FileId) ";

        protected int Fill(Table ATable, string ASql, int APartnerId, int AFileId, DateTime AFrom, DateTime ATo)
        {
            // Both dates are cut to midnight and the end is moved one day on, so the queries test
            // >= @From and < @ToNext. A period from day 1 at 15:30 to day 5 becomes day 1 at 00:00
            // to day 6 at 00:00, which keeps an event at 23:59 on day 5.
            return FillTable(ATable, ASql, "@PartnerId", APartnerId, "@FileId", AFileId, "@From", AFrom.Date, "@ToNext", ATo.Date.AddDays(1));
        }
    }

    public class DebitManagementTableAdapter : StatementAdapter
    {
        public int Fill(Table ATable, int APartnerId, int AFileId, DateTime AFrom, DateTime ATo)
        {
            // PaidAmount sums every payment of the case regardless of date and is 0 when there are
            // none, so payments of 300 and 200 give 500. The INNER JOIN to Partner leaves out
            // cases with no matching partner row, and a case is chosen when its payment deadline
            // falls in the period.
            return Fill(ATable, @"SELECT d.Id, p.Name AS PartnerName, d.Identifier, d.Name, d.PaymentDeadline, d.DebitAmount,
                    ISNULL((SELECT SUM(a.PaidAmount) FROM DebitManagementAquittance a WHERE a.DebitManagementId = d.Id), 0) AS PaidAmount
                  FROM DebitManagement d INNER JOIN Partner p ON p.Id = d.PartnerId
                  WHERE" + CaseFilter + "AND d.PaymentDeadline >= @From AND d.PaymentDeadline < @ToNext ORDER BY p.Name, d.PaymentDeadline",
                APartnerId, AFileId, AFrom, ATo);
        }
    }

    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// The file list is not filtered, so it holds every file whatever the statement's filter
        /// is.
        /// </summary>
        public int Fill(Table ATable) { return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile ORDER BY Name"); }
    }

    public class DebitManagementEventTableAdapter : StatementAdapter
    {
        public int Fill(Table ATable, int APartnerId, int AFileId, DateTime AFrom, DateTime ATo)
        {
            // Events are chosen by their own date, not by their case's deadline, so an event in
            // the period can belong to a case the case table does not hold.
            return Fill(ATable, @"SELECT e.Id, e.DebitManagementId, e.EventDate, e.Name, e.Description
                  FROM DebitManagementEvent e INNER JOIN DebitManagement d ON d.Id = e.DebitManagementId
                  WHERE" + CaseFilter + "AND e.EventDate >= @From AND e.EventDate < @ToNext ORDER BY e.EventDate", APartnerId, AFileId, AFrom, ATo);
        }
    }

    public class DebitManagementAffairEventTableAdapter : StatementAdapter
    {
        public int Fill(Table ATable, int APartnerId, int AFileId, DateTime AFrom, DateTime ATo)
        {
            return Fill(ATable, @"SELECT e.Id, e.DebitManagementId, e.EventDate, e.EventText
                  FROM DebitManagementAffairEvent e INNER JOIN DebitManagement d ON d.Id = e.DebitManagementId
                  WHERE" + CaseFilter + "AND e.EventDate >= @From AND e.EventDate < @ToNext ORDER BY e.EventDate", APartnerId, AFileId, AFrom, ATo);
        }
    }

    public class DebitManagementReferenceTableAdapter : StatementAdapter
    {
        public int Fill(Table ATable, int APartnerId, int AFileId)
        {
            // References have no period filter: every reference of every case that passes the
            // partner and file filter is returned. Only the two filter parameters are bound, since
            // this SQL has no date parameters.
            return FillTable(ATable, @"SELECT r.Id, r.DebitManagementId, r.Reference, r.Amount, r.PaidDeadline FROM DebitManagementReference r
                  INNER JOIN DebitManagement d ON d.Id = r.DebitManagementId WHERE" + CaseFilter, "@PartnerId", APartnerId, "@FileId", AFileId);
        }
    }

    public class DebitManagementAquittanceTableAdapter : StatementAdapter
    {
        public int Fill(Table ATable, int APartnerId, int AFileId)
        {
            // Payments are handled like references: all payments of the filtered cases, whatever
            // their date, ordered by payment date.
            return FillTable(ATable, @"SELECT a.Id, a.DebitManagementId, a.PaymentDate, a.PaidAmount FROM DebitManagementAquittance a
                  INNER JOIN DebitManagement d ON d.Id = a.DebitManagementId WHERE" + CaseFilter + "ORDER BY a.PaymentDate", "@PartnerId", APartnerId, "@FileId", AFileId);
        }
    }

    public class SentEmailTableAdapter : StatementAdapter
    {
        /// <summary>
        /// This method takes the period before the partner and file ids, the reverse of the case
        /// adapters' order, so callers must pass the arguments in this order. A sent e-mail belongs
        /// to a case when its SrcAvatarId equals the case's AvatarId.
        /// </summary>
        public int Fill(Table ATable, DateTime AFrom, DateTime ATo, int APartnerId, int AFileId)
        {
            return Fill(ATable, @"SELECT m.Id, d.Id AS DebitManagementId, m.SentDate, m.[To], m.Subject
                  FROM Email m INNER JOIN DebitManagement d ON d.AvatarId = m.SrcAvatarId
                  WHERE" + CaseFilter + "AND m.SentDate >= @From AND m.SentDate < @ToNext ORDER BY m.SentDate", APartnerId, AFileId, AFrom, ATo);
        }
    }

    public class SentSmsTableAdapter : StatementAdapter
    {
        public int Fill(Table ATable, DateTime AFrom, DateTime ATo, int APartnerId, int AFileId)
        {
            // SMS messages are matched like e-mails, through the case's AvatarId, and are dated by
            // SendingDate.
            return Fill(ATable, @"SELECT s.Id, d.Id AS DebitManagementId, s.SendingDate, s.PhoneNumber, s.Body
                  FROM Sms s INNER JOIN DebitManagement d ON d.AvatarId = s.SrcAvatarId
                  WHERE" + CaseFilter + "AND s.SendingDate >= @From AND s.SendingDate < @ToNext ORDER BY s.SendingDate", APartnerId, AFileId, AFrom, ATo);
        }
    }

    public class FileStoreTableAdapter : StatementAdapter
    {
        public int Fill(Table ATable, DateTime AFrom, DateTime ATo, int APartnerId, int AFileId)
        {
            // Stored files are reached through Attachment rows whose FromAvatarId is the case's
            // AvatarId and whose ToFileStoreId points to the file; the period applies to the
            // file's CreateDate.
            return Fill(ATable, @"SELECT f.Id, d.Id AS DebitManagementId, f.CreateDate, f.Name, f.FileExtension
                  FROM FileStore f INNER JOIN Attachment t ON t.ToFileStoreId = f.Id INNER JOIN DebitManagement d ON d.AvatarId = t.FromAvatarId
                  WHERE" + CaseFilter + "AND f.CreateDate >= @From AND f.CreateDate < @ToNext ORDER BY f.CreateDate", APartnerId, AFileId, AFrom, ATo);
        }
    }

    public class EventTypeLookupTableAdapter : TableAdapterBase
    {
        public int Fill(Table ATable) { return FillTable(ATable, "SELECT Id, Name FROM PartnerEventType ORDER BY Name"); }
    }

    // The partner's own events of a type (0: all) in the period.
    public class PartnerEventTableAdapter : TableAdapterBase
    {
        public int Fill(Table ATable, int AEventType, int APartnerId, DateTime AFrom, DateTime ATo)
        {
            // This adapter derives from TableAdapterBase, so it repeats the date cut and the
            // one-day shift itself. It has a type filter in place of the file filter, and 0 again
            // means all.
            return FillTable(ATable, @"SELECT e.Id, e.PartnerId, e.EventDate, e.Description FROM PartnerEvent e
                  WHERE (@TypeId = 0 OR e.TypeId = @TypeId) AND (@PartnerId = 0 OR e.PartnerId = @PartnerId) AND e.EventDate >= @From AND e.EventDate < @ToNext
                  ORDER BY e.EventDate", "@TypeId", AEventType, "@PartnerId", APartnerId, "@From", AFrom.Date, "@ToNext", ATo.Date.AddDays(1));
        }
    }
}
