using CrystalDecisions.CrystalReports.Engine;

namespace Gardatra.Conto.Report
{
    // Sets a report formula to a text constant.
    public static class ReplaceReportFormula
    {
        public static void Text(ReportDocument AReport, string AFormulaName, string AValue)
        {
            AReport.DataDefinition.FormulaFields[AFormulaName].Text = "\"" + (AValue ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
    }
}
