/*
 * Wraps one Crystal ReportDocument chosen by a row of the Report table. The constructor reads the
 * row's ReportType and Name, builds the matching report class through Create and sets the title
 * from the name. Every other member works on ReportDoc. Data goes in through SetData, either
 * directly or through the viewer methods, and the report is then shown, printed or exported.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Gardatra.Conto.Report.Reports;
using Gardatra.Db;

namespace Gardatra.Conto.Report
{
    // Loads a report format (table Report: its kind and name) as its report class, gives it the data, shows, prints and exports it.
    public class ReportLoader
    {
        public string LanguageId { get; set; }
        public string ForeignLanguageId { get; set; }
        public PrintOptions PrinterSettings { get { return ReportDoc.PrintOptions; } }
        public ReportDocument ReportDoc { get; private set; }

        public ReportLoader(int AReportFormatId) : this(AReportFormatId, null, null) { }

        public ReportLoader(int AReportFormatId, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            DataTable format = new DataTable();
            // A connection is made here only when none is given. The caller's connection and
            // transaction are used as they are, so the read joins that transaction; using does not
            // dispose when own is null.
            using (SqlConnection own = AConnection == null ? ConnectionManager.GetSqlConnection() : null)
            using (SqlCommand cmd = new SqlCommand("SELECT ReportType, Name FROM Report WHERE Id = @Id", AConnection ?? own, ATransaction))
            {
                cmd.Parameters.AddWithValue("@Id", AReportFormatId);
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again
                // afterwards.
                new SqlDataAdapter(cmd).Fill(format);
            }
            // An unknown id fails here, before any report object is made.
            if (format.Rows.Count == 0) throw new InvalidOperationException("A nyomtatási kép (" + AReportFormatId + ") nem található!");
            ReportDoc = Create((ReportTypes.Value)Convert.ToInt32(format.Rows[0]["ReportType"]));
            ReportDoc.SummaryInfo.ReportTitle = Convert.ToString(format.Rows[0]["Name"]);
        }

        // The first report format of the kind; 0 when there is none.
        public static int DefaultFormatId(ReportTypes.Value AType)
        {
            using (SqlConnection own = ConnectionManager.GetSqlConnection())
            using (SqlCommand cmd = new SqlCommand("SELECT MIN(Id) FROM Report WHERE ReportType = @Type", own))
            {
                cmd.Parameters.AddWithValue("@Type", (int)AType);
                own.Open();
                object id = cmd.ExecuteScalar();
                // MIN over no rows returns a single NULL, which arrives as DBNull. Both that and a
                // null result become 0, which RunReport in PrintBase treats as no format.
                return id == null || id is DBNull ? 0 : Convert.ToInt32(id);
            }
        }

        private static ReportDocument Create(ReportTypes.Value AType)
        {
            switch (AType)
            {
                case ReportTypes.Value.InterestLetter: return new InterestLetterReport();
                case ReportTypes.Value.PartnerStatementReport: return new PartnerStatementReport();
                // Any kind other than the two listed, including an unknown number, gets a
                // DebitLetterReport.
                default: return new DebitLetterReport();
            }
        }

        public void SetData(DataSet AData)
        {
            ReportDoc.SetDataSource(AData);
        }

        // The preview window of the report, filled with the data.
        public Form CreateViewer(DataSet AData)
        {
            SetData(AData);
            // The window title is the format's Name, which the constructor stored as ReportTitle.
            Form f = new Form { Text = ReportDoc.SummaryInfo.ReportTitle, Width = 800, Height = 600, StartPosition = FormStartPosition.CenterScreen };
            f.Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = ReportDoc });
            return f;
        }

        public void Show(DataSet AData)
        {
            // Non-modal: the window stays open after the call and is not disposed here.
            CreateViewer(AData).Show();
        }

        public void ShowDialog(DataSet AData)
        {
            // Modal: the call returns when the window closes, and the window is then disposed.
            using (Form f = CreateViewer(AData)) f.ShowDialog();
        }

        public void PrintToPrinter(int ACopies, bool ACollated, int AStartPage, int AEndPage)
        {
            ReportDoc.PrintToPrinter(ACopies, ACollated, AStartPage, AEndPage);
        }

        public byte[] ExportToStream(ExportFormatType AFormat)
        {
            // The export stream is copied into memory so the caller gets plain bytes, and both
            // streams are closed before returning.
            using (Stream s = ReportDoc.ExportToStream(AFormat))
            using (MemoryStream ms = new MemoryStream())
            {
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
