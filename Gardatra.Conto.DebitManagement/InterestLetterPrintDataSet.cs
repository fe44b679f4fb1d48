/*
 * Holds one letter kind's print settings in a one-table typed DataSet. The constructor builds the
 * LetterParam table, and each of its rows exposes every column as a typed property that reads and
 * writes the underlying cell. A caller makes a row with NewLetterParamRow, sets its properties and
 * adds it with AddLetterParamRow.
 */
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The print parameters of a letter kind, kept as DataSet XML beside the program (one LetterParam row).
    public class InterestLetterPrintDataSet : DataSet
    {
        public InterestLetterPrintDataSet()
        {
            DataSetName = "InterestLetterPrintDataSet";
            // The LetterParam accessor finds this table by name, so the name passed to the base
            // constructor of LetterParamDataTable must stay "LetterParam".
            Tables.Add(new LetterParamDataTable());
        }

        public LetterParamDataTable LetterParam { get { return (LetterParamDataTable)Tables["LetterParam"]; } }

        public class LetterParamDataTable : TypedTable<LetterParamRow>
        {
            public LetterParamDataTable() : base("LetterParam")
            {
                // Columns are added in groups by type. A new column belongs in the group whose
                // type matches the cast in its LetterParamRow property, or reading that property
                // fails.
                foreach (string c in new[] { "TemplateId", "ReportFormatId", "Copies" }) Column(c, typeof(int));
                foreach (string c in new[] { "SubscriberName", "TitleName", "CityName", "PrinterName", "FontType", "FintSize" }) Column(c, typeof(string));
                foreach (string c in new[] { "IsFirmLogo", "IsHeaderLogo", "IsWindow", "LeftWindow" }) Column(c, typeof(bool));
            }

            public LetterParamRow NewLetterParamRow() { return (LetterParamRow)NewRow(); }
            public void AddLetterParamRow(LetterParamRow ARow) { Rows.Add(ARow); }
        }

        public class LetterParamRow : DataRow
        {
            /// <summary>
            /// Only code in this assembly can construct rows directly, so callers go through
            /// NewLetterParamRow.
            /// </summary>
            internal LetterParamRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Each getter casts the stored value straight to its type, so reading a column that
            /// still holds DBNull throws InvalidCastException. The row has no IsNull checks, so set
            /// every property before reading it back.
            /// </summary>
            public int TemplateId { get { return (int)this["TemplateId"]; } set { this["TemplateId"] = value; } }
            public int ReportFormatId { get { return (int)this["ReportFormatId"]; } set { this["ReportFormatId"] = value; } }
            public int Copies { get { return (int)this["Copies"]; } set { this["Copies"] = value; } }
            public string SubscriberName { get { return (string)this["SubscriberName"]; } set { this["SubscriberName"] = value; } }
            public string TitleName { get { return (string)this["TitleName"]; } set { this["TitleName"] = value; } }
            public string CityName { get { return (string)this["CityName"]; } set { this["CityName"] = value; } }
            public string PrinterName { get { return (string)this["PrinterName"]; } set { this["PrinterName"] = value; } }
            public string FontType { get { return (string)this["FontType"]; } set { this["FontType"] = value; } }
            public string FintSize { get { return (string)this["FintSize"]; } set { this["FintSize"] = value; } }
            public bool IsFirmLogo { get { return (bool)this["IsFirmLogo"]; } set { this["IsFirmLogo"] = value; } }
            public bool IsHeaderLogo { get { return (bool)this["IsHeaderLogo"]; } set { this["IsHeaderLogo"] = value; } }
            public bool IsWindow { get { return (bool)this["IsWindow"]; } set { this["IsWindow"] = value; } }
            public bool LeftWindow { get { return (bool)this["LeftWindow"]; } set { this["LeftWindow"] = value; } }
        }
    }
}
