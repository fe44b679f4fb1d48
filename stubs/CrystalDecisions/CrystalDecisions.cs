// Stand-in for Crystal Reports: only the members the program calls. A report renders the formula values and the
// rows of the data source it is given as plain text lines: into a real PDF (Helvetica, WinAnsi with ő and ű) for ExportToStream,
// into a text box for the preview, and for printing into a PDF in the "print" folder beside the program.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class FormulaFieldDefinition
    {
        public string Name { get; internal set; }
        public string Text { get; set; } = string.Empty;
    }

    // The report's formulas by name; a name not met before is added (the stand-in has no report file declaring them).
    public class FormulaFieldDefinitions : List<FormulaFieldDefinition>
    {
        public FormulaFieldDefinition this[string AName]
        {
            get
            {
                FormulaFieldDefinition f = Find(x => x.Name == AName);
                if (f == null) Add(f = new FormulaFieldDefinition { Name = AName });
                return f;
            }
        }
    }

    public class DataDefinition
    {
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; } = string.Empty;
    }

    public class SummaryInfo
    {
        public string ReportTitle { get; set; } = string.Empty;
    }

    // A report: its data source and formulas rendered plainly; a report class names the tables it shows.
    public class ReportDocument : IDisposable
    {
        private DataSet FData;

        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public SummaryInfo SummaryInfo { get; } = new SummaryInfo();

        // The tables the report shows, in order; null: every table of the data source.
        protected virtual string[] ReportTables { get { return null; } }

        public void SetDataSource(DataSet ADataSet) { FData = ADataSet; }

        // Title, formula values ("name: value"), then each shown table: its rows (column: value) and the sums of its decimal columns.
        public List<string> RenderLines()
        {
            List<string> lines = new List<string> { SummaryInfo.ReportTitle, string.Empty };
            foreach (FormulaFieldDefinition f in DataDefinition.FormulaFields)
                lines.Add(f.Name + ": " + f.Text.Trim('"'));
            if (FData == null) return lines;
            foreach (DataTable t in FData.Tables)
                if (ReportTables == null || Array.IndexOf(ReportTables, t.TableName) >= 0) RenderTable(t, lines);
            return lines;
        }

        private static void RenderTable(DataTable ATable, List<string> ALines)
        {
            ALines.Add(string.Empty);
            ALines.Add("[" + ATable.TableName + "]");
            Dictionary<DataColumn, decimal> sums = new Dictionary<DataColumn, decimal>();
            foreach (DataRow row in ATable.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                List<string> cells = new List<string>();
                foreach (DataColumn c in ATable.Columns)
                {
                    if (row.IsNull(c) || c.DataType == typeof(byte[])) continue;
                    object v = row[c];
                    if (v is decimal) sums[c] = (sums.ContainsKey(c) ? sums[c] : 0m) + (decimal)v;
                    cells.Add(c.ColumnName + ": " + Format(v));
                }
                ALines.Add(string.Join("; ", cells));
            }
            foreach (KeyValuePair<DataColumn, decimal> s in sums)
                ALines.Add("Összesen " + s.Key.ColumnName + ": " + Format(s.Value));
        }

        private static string Format(object AValue)
        {
            if (AValue is DateTime) return ((DateTime)AValue).ToString("yyyy.MM.dd.");
            if (AValue is decimal) return ((decimal)AValue).ToString("0.##", CultureInfo.InvariantCulture);
            string s = Convert.ToString(AValue, CultureInfo.CurrentCulture);
            return s.StartsWith(@"{\rtf", StringComparison.Ordinal) ? RtfText(s) : s.Replace("\r", "").Replace("\n", " ");
        }

        // The plain text of an RTF value.
        private static string RtfText(string ARtf)
        {
            using (RichTextBox box = new RichTextBox())
            {
                try { box.Rtf = ARtf; } catch (ArgumentException) { return ARtf; }
                return box.Text.Replace("\r", "").Replace("\n", " ");
            }
        }

        public Stream ExportToStream(ExportFormatType AFormat)
        {
            if (AFormat != ExportFormatType.PortableDocFormat) throw new NotSupportedException(AFormat.ToString());
            return new MemoryStream(Pdf.Write(RenderLines()));
        }

        // A printer is a device: each copy goes as a PDF into print/ beside the program, named after the printer.
        public void PrintToPrinter(int ACopies, bool ACollated, int AStartPage, int AEndPage)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
            Directory.CreateDirectory(dir);
            string printer = string.Join("_", (PrintOptions.PrinterName.Length == 0 ? "printer" : PrintOptions.PrinterName).Split(Path.GetInvalidFileNameChars()));
            byte[] pdf = Pdf.Write(RenderLines());
            for (int i = 1; i <= Math.Max(1, ACopies); i++)
                File.WriteAllBytes(Path.Combine(dir, printer + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Guid.NewGuid().ToString("N").Substring(0, 6) + "_" + i + ".pdf"), pdf);
        }

        public void Close() { }
        public void Dispose() { }
    }

    // A minimal PDF writer: text lines in Helvetica (WinAnsi with ő and ű), 60 lines an A4 page.
    internal static class Pdf
    {
        public static byte[] Write(List<string> ALines)
        {
            List<string> objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica " +
                "/Encoding << /BaseEncoding /WinAnsiEncoding /Differences [213 /Ohungarumlaut 219 /Uhungarumlaut 245 /ohungarumlaut 251 /uhungarumlaut] >> >>" };
            List<int> kids = new List<int>();
            for (int start = 0; start == 0 || start < ALines.Count; start += 60)
            {
                StringBuilder c = new StringBuilder("BT /F1 10 Tf 13 TL 50 800 Td\n");
                for (int i = start; i < Math.Min(start + 60, ALines.Count); i++) c.Append('(').Append(Escape(ALines[i])).Append(") '\n");
                c.Append("ET");
                objects.Add("<< /Length " + c.Length + " >>\nstream\n" + c + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
                kids.Add(objects.Count);
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids.ConvertAll(k => k + " 0 R")) + "] /Count " + kids.Count + " >>";
            MemoryStream ms = new MemoryStream();
            List<long> offsets = new List<long>();
            Put(ms, "%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(ms.Length);
                Put(ms, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = ms.Length;
            StringBuilder x = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) x.Append(o.ToString("D10")).Append(" 00000 n \n");
            x.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            Put(ms, x.ToString());
            return ms.ToArray();
        }

        // Latin-1 characters stand for themselves in WinAnsi; ő/ű/Ő/Ű take the codes of õ/û/Õ/Û, which the font's encoding names so; the rest '?'.
        private static string Escape(string AText)
        {
            StringBuilder b = new StringBuilder();
            foreach (char ch in AText ?? string.Empty)
            {
                char c = ch == 'ő' ? 'õ' : ch == 'ű' ? 'û' : ch == 'Ő' ? 'Õ' : ch == 'Ű' ? 'Û' : ch < 32 ? ' ' : ch > 255 ? '?' : ch;
                if (c == '(' || c == ')' || c == '\\') b.Append('\\');
                b.Append(c);
            }
            return b.ToString();
        }

        private static void Put(Stream AStream, string AText)
        {
            byte[] bytes = new byte[AText.Length];
            for (int i = 0; i < AText.Length; i++) bytes[i] = (byte)AText[i];
            AStream.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    // The report preview: the rendered lines in a read-only text box.
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox FText = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new System.Drawing.Font("Courier New", 9F) };
        private object FSource;

        public CrystalReportViewer() { Controls.Add(FText); }

        public object ReportSource
        {
            get { return FSource; }
            set { FSource = value; RefreshReport(); }
        }

        public override string Text { get { return FText.Text; } set { } }

        public void RefreshReport()
        {
            ReportDocument doc = FSource as ReportDocument;
            FText.Text = doc == null ? string.Empty : string.Join(Environment.NewLine, doc.RenderLines());
            FText.Select(0, 0);
        }
    }
}
