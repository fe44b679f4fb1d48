using CrystalDecisions.CrystalReports.Engine;

namespace Gardatra.Conto.Report.Reports
{
    // The late-payment interest letter (541): the letter head, the partner's address and the interest lines.
    public class InterestLetterReport : ReportDocument
    {
        protected override string[] ReportTables { get { return new[] { "InterestLetterDebit", "PartnerAddress", "InterestLetter" }; } }
    }

    // The dunning letter (540): every table of the letter's data set.
    public class DebitLetterReport : ReportDocument
    {
    }

    // The partner / case statement over a period: the cases, their events, references, payments, messages and files.
    public class PartnerStatementReport : ReportDocument
    {
        protected override string[] ReportTables
        {
            get
            {
                return new[] { "DebitManagement", "DebitManagementEvent", "DebitManagementAffairEvent", "DebitManagementReference",
                    "DebitManagementAquittance", "SentEmail", "SentSms", "FileStore", "PartnerEvent" };
            }
        }
    }
}
