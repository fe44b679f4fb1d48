namespace Gardatra.Conto.Report
{
    // The kinds of report; a report format (table Report) belongs to one kind (ReportType).
    public class ReportTypes
    {
        public enum Value { DebitLetter = 540, InterestLetter = 541, PartnerStatementReport = 550 }
    }
}
