/*
 * Gathers what interest letters are built from: the cases with late payments, each case's late
 * payments, the rate valid on a given day, the letter templates, the report formats, the firm's
 * address and a partner's addresses. The letter itself is held in memory. One InterestLetterDebit
 * row holds the head (firm, partner, template texts, logos), and InterestLetter rows hold one line
 * per late payment with its interest amount; both are written through set-only row properties.
 * DebitInterest carries an IsSelected flag for choosing cases. DebitAquittanceTableAdapter is
 * called per case, and InterestRateTableAdapter per case and day.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The cases due for an interest letter, their late payments and rates, the letter templates and formats, the firm's
    // address and the letter's own report tables (InterestLetterDebit: the head, InterestLetter: the interest lines).
    public class DebitInterestGenerationDataSet : DataSet
    {
        public DebitInterestGenerationDataSet()
        {
            DataSetName = "DebitInterestGenerationDataSet";
            Tables.Add(new DebitInterestDataTable());
            Tables.Add(new DebitManagementFileDataTable());
            Tables.Add(new FirmChannelDataTable());
            Tables.Add(new DebitLetterTemplateDataTable());
            Tables.Add(new DebitAquittanceDataTable());
            Tables.Add(new InterestRateDataTable());
            Tables.Add(new InterestLetterDataTable());
            Tables.Add(new InterestLetterDebitDataTable());
            Tables.Add(new PartnerAddressDataTable());
            Tables.Add(new ReportDataTable());
            Tables.Add(new DebitInterestRateDataTable());
        }

        public DebitInterestDataTable DebitInterest { get { return (DebitInterestDataTable)Tables["DebitInterest"]; } }
        public DebitManagementFileDataTable DebitManagementFile { get { return (DebitManagementFileDataTable)Tables["DebitManagementFile"]; } }
        public FirmChannelDataTable FirmChannel { get { return (FirmChannelDataTable)Tables["FirmChannel"]; } }
        public DebitLetterTemplateDataTable DebitLetterTemplate { get { return (DebitLetterTemplateDataTable)Tables["DebitLetterTemplate"]; } }
        public DebitAquittanceDataTable DebitAquittance { get { return (DebitAquittanceDataTable)Tables["DebitAquittance"]; } }
        public InterestRateDataTable InterestRate { get { return (InterestRateDataTable)Tables["InterestRate"]; } }
        public InterestLetterDataTable InterestLetter { get { return (InterestLetterDataTable)Tables["InterestLetter"]; } }
        public InterestLetterDebitDataTable InterestLetterDebit { get { return (InterestLetterDebitDataTable)Tables["InterestLetterDebit"]; } }
        public PartnerAddressDataTable PartnerAddress { get { return (PartnerAddressDataTable)Tables["PartnerAddress"]; } }
        public ReportDataTable Report { get { return (ReportDataTable)Tables["Report"]; } }

        public class DebitInterestDataTable : TypedTable<DebitInterestRow>
        {
            public DebitInterestDataTable() : base("DebitInterest")
            {
                // IsSelected is not in the fill query, so every loaded case starts with the
                // default false until set through the row's IsSelected property.
                Column("IsSelected", typeof(bool)).DefaultValue = false;
                // Id is the case's Id, the same value the per-case adapters take as
                // ADebitManagementId.
                Key(Column("Id", typeof(int)));
                Column("PartnerId", typeof(int));
                Column("AvatarId", typeof(int));
                Column("Name", typeof(string));
                Column("FullName", typeof(string));
                Column("Identifier", typeof(string));
                // LastInterestDate is null for a case without a previous interest letter; every
                // query then treats all of its late payments as new.
                Column("LastInterestDate", typeof(DateTime));
                Column("Debit", typeof(decimal));
                // OldPaid sums payments up to LastInterestDate, NewPaid those after it up to the
                // end date, and NewDebit is the debt less every payment up to the end date.
                Column("OldPaid", typeof(decimal));
                Column("NewPaid", typeof(decimal));
                Column("NewDebit", typeof(decimal));
            }
        }

        public class DebitInterestRow : DataRow
        {
            internal DebitInterestRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// IsSelected is the only field of these rows with a typed accessor, and it can be both
            /// read and set.
            /// </summary>
            public bool IsSelected { get { return (bool)this["IsSelected"]; } set { this["IsSelected"] = value; } }
        }

        public class DebitManagementFileDataTable : TypedTable<DataRow>
        {
            public DebitManagementFileDataTable() : base("DebitManagementFile")
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }

        public class FirmChannelDataTable : TypedTable<FirmChannelRow>
        {
            public FirmChannelDataTable() : base("FirmChannel")
            {
                // All six columns are strings, and the fill query turns nulls into empty strings,
                // so the row's direct string casts never meet DBNull.
                foreach (string c in new[] { "RealZip", "RealCity", "RealStreet", "RealAddress", "ChannelName", "ChannelValue" }) Column(c, typeof(string));
            }
        }

        public class FirmChannelRow : DataRow
        {
            internal FirmChannelRow(DataRowBuilder rb) : base(rb) { }
            public string RealZip { get { return (string)this["RealZip"]; } }
            public string RealCity { get { return (string)this["RealCity"]; } }
            public string RealStreet { get { return (string)this["RealStreet"]; } }
            public string RealAddress { get { return (string)this["RealAddress"]; } }
            public string ChannelName { get { return (string)this["ChannelName"]; } }
            public string ChannelValue { get { return (string)this["ChannelValue"]; } }
        }

        public class DebitLetterTemplateDataTable : TypedTable<DebitLetterTemplateRow>
        {
            public DebitLetterTemplateDataTable() : base("DebitLetterTemplate")
            {
                Key(Column("Id", typeof(int)));
                // The text columns come in ISNULL-ed to '' from DebitLetterTemplateTableAdapter,
                // so the string getters below can read them directly.
                foreach (string c in new[] { "Name", "DateCity", "SubscroberPerson", "SubscroberTitle", "HeaderText", "FooterText" }) Column(c, typeof(string));
            }

            public DataColumn IdColumn { get { return Columns["Id"]; } }
            /// <summary>
            /// Rows.Find looks the template up by its key value and returns null when no row has
            /// AId, so check the result before reading its texts.
            /// </summary>
            public DebitLetterTemplateRow FindById(int AId) { return (DebitLetterTemplateRow)Rows.Find(AId); }
        }

        public class DebitLetterTemplateRow : DataRow
        {
            internal DebitLetterTemplateRow(DataRowBuilder rb) : base(rb) { }
            public string DateCity { get { return (string)this["DateCity"]; } }
            public string SubscroberPerson { get { return (string)this["SubscroberPerson"]; } }
            public string SubscroberTitle { get { return (string)this["SubscroberTitle"]; } }
            public string HeaderText { get { return (string)this["HeaderText"]; } }
            public string FooterText { get { return (string)this["FooterText"]; } }
        }

        public class DebitAquittanceDataTable : TypedTable<DebitAquittanceRow>
        {
            public DebitAquittanceDataTable() : base("DebitAquittance")
            {
                Column("Name", typeof(string));
                Column("Reference", typeof(string));
                Column("PaidDeadline", typeof(DateTime));
                Column("Amount", typeof(decimal));
                Column("PaymentDate", typeof(DateTime));
                Column("PaidAmount", typeof(decimal));
                // IsFixInterest and InterestRate come from the case, not the payment, so every row
                // of one case carries the same two values.
                Column("IsFixInterest", typeof(bool));
                Column("InterestRate", typeof(decimal));
            }
        }

        public class DebitAquittanceRow : DataRow
        {
            internal DebitAquittanceRow(DataRowBuilder rb) : base(rb) { }
            public string Name { get { return (string)this["Name"]; } }
            public string Reference { get { return (string)this["Reference"]; } }
            /// <summary>
            /// PaidDeadline and Amount are the paid reference's values when the payment has a
            /// reference, otherwise the case's payment deadline and full debt.
            /// </summary>
            public DateTime PaidDeadline { get { return (DateTime)this["PaidDeadline"]; } }
            public decimal Amount { get { return (decimal)this["Amount"]; } }
            public DateTime PaymentDate { get { return (DateTime)this["PaymentDate"]; } }
            public decimal PaidAmount { get { return (decimal)this["PaidAmount"]; } }
            public bool IsFixInterest { get { return (bool)this["IsFixInterest"]; } }
            public decimal InterestRate { get { return (decimal)this["InterestRate"]; } }
        }

        public class InterestRateDataTable : TypedTable<InterestRateRow>
        {
            public InterestRateDataTable() : base("InterestRate")
            {
                // InterestRateTableAdapter fills this table in code with at most one row, the rate
                // in force on the requested day.
                Column("FromDate", typeof(DateTime));
                // ToDate is the next rate's FromDate, or DateTime.MaxValue when the rate is the
                // latest one.
                Column("ToDate", typeof(DateTime));
                Column("Rate", typeof(decimal));
            }
        }

        public class InterestRateRow : DataRow
        {
            internal InterestRateRow(DataRowBuilder rb) : base(rb) { }
            public DateTime ToDate { get { return (DateTime)this["ToDate"]; } }
            public decimal Rate { get { return (decimal)this["Rate"]; } }
        }

        public class InterestLetterDataTable : TypedTable<InterestLetterRow>
        {
            public InterestLetterDataTable() : base("InterestLetter")
            {
                Column("PartnerName", typeof(string));
                Column("Reference", typeof(string));
                Column("DeadLineDate", typeof(DateTime));
                Column("Amount", typeof(decimal));
                Column("PaidDate", typeof(DateTime));
                Column("PaidAmount", typeof(decimal));
                Column("InterestAmount", typeof(decimal));
            }

            public InterestLetterRow NewInterestLetterRow() { return (InterestLetterRow)NewRow(); }
            public void AddInterestLetterRow(InterestLetterRow ARow) { Rows.Add(ARow); }
        }

        public class InterestLetterRow : DataRow
        {
            internal InterestLetterRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These setters only write; InterestAmount is the one field that can also be read back
            /// once it is set.
            /// </summary>
            public string PartnerName { set { this["PartnerName"] = value; } }
            public string Reference { set { this["Reference"] = value; } }
            public DateTime DeadLineDate { set { this["DeadLineDate"] = value; } }
            public decimal Amount { set { this["Amount"] = value; } }
            public DateTime PaidDate { set { this["PaidDate"] = value; } }
            public decimal PaidAmount { set { this["PaidAmount"] = value; } }
            public decimal InterestAmount { get { return (decimal)this["InterestAmount"]; } set { this["InterestAmount"] = value; } }
        }

        public class InterestLetterDebitDataTable : TypedTable<InterestLetterDebitRow>
        {
            public InterestLetterDebitDataTable() : base("InterestLetterDebit")
            {
                // Every head field is a string except the two logo columns added below.
                foreach (string c in new[] { "PartnerName", "Identifier", "Contact", "HeaderText", "FooterText", "Subsriber", "Title", "DateCity", "FirmName",
                    "FirmZip", "FirmCity", "FirmStreet", "FirmAddress", "FiemChannelName", "FirmChannelValue" }) Column(c, typeof(string));
                // The logos are held as byte arrays in the row; FirmLogoColumn and
                // HeaderLogoColumn expose these columns for assigning them by column.
                Column("FirmLogo", typeof(byte[]));
                Column("HeaderLogo", typeof(byte[]));
            }

            public DataColumn FirmLogoColumn { get { return Columns["FirmLogo"]; } }
            public DataColumn HeaderLogoColumn { get { return Columns["HeaderLogo"]; } }
            public InterestLetterDebitRow NewInterestLetterDebitRow() { return (InterestLetterDebitRow)NewRow(); }
            public void AddInterestLetterDebitRow(InterestLetterDebitRow ARow) { Rows.Add(ARow); }
        }

        public class InterestLetterDebitRow : DataRow
        {
            internal InterestLetterDebitRow(DataRowBuilder rb) : base(rb) { }
            public string PartnerName { set { this["PartnerName"] = value; } }
            public string Identifier { set { this["Identifier"] = value; } }
            public string Contact { set { this["Contact"] = value; } }
            public string HeaderText { set { this["HeaderText"] = value; } }
            public string FooterText { set { this["FooterText"] = value; } }
            public string Subsriber { set { this["Subsriber"] = value; } }
            public string Title { set { this["Title"] = value; } }
            public string DateCity { set { this["DateCity"] = value; } }
            public string FirmName { set { this["FirmName"] = value; } }
            public string FirmZip { set { this["FirmZip"] = value; } }
            public string FirmCity { set { this["FirmCity"] = value; } }
            public string FirmStreet { set { this["FirmStreet"] = value; } }
            public string FirmAddress { set { this["FirmAddress"] = value; } }
            public string FiemChannelName { set { this["FiemChannelName"] = value; } }
            public string FirmChannelValue { set { this["FirmChannelValue"] = value; } }
        }

        public class PartnerAddressDataTable : TypedTable<DataRow>
        {
            public PartnerAddressDataTable() : base("PartnerAddress")
            {
                // PartnerId is not a key, because the fill query returns one row per address and a
                // partner may therefore appear several times.
                Column("PartnerId", typeof(int));
                foreach (string c in new[] { "PartnerName", "Zip", "City", "Street" }) Column(c, typeof(string));
            }
        }

        public class ReportDataTable : TypedTable<DataRow>
        {
            public ReportDataTable() : base("Report")
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }

            public DataColumn IdColumn { get { return Columns["Id"]; } }
        }

        public class DebitInterestRateDataTable : TypedTable<DataRow>
        {
            public DebitInterestRateDataTable() : base("DebitInterestRate") { }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters
{
    // The cases of the file (0: all) and partner (0: all) that have a payment made after its deadline, up to the end date and
    // since their last interest letter, and an interest (a fixed rate or an interest type); with their paid sums.
    public class DebitInterestTableAdapter : TableAdapterBase
    {
        public int Fill(DebitInterestGenerationDataSet.DebitInterestDataTable ATable, DateTime AEndDate, int AFileId, int APartnerId)
        {
            // Each sum is a correlated subquery wrapped in ISNULL, so a case without matching
            // payments gets 0. When LastInterestDate is null, PaymentDate <= NULL is never true,
            // so OldPaid is 0 and NewPaid takes every payment up to @EndDate. Example: a debt of
            // 1000, with 200 paid before the last letter and 300 paid after it but before the end
            // date, gives OldPaid 200, NewPaid 300 and NewDebit 500. The EXISTS repeats
            // DebitAquittanceTableAdapter's late-payment test, so every listed case has at least
            // one row there.
            return FillTable(ATable,
                @"SELECT d.Id, d.PartnerId, d.AvatarId, p.Name, p.Name AS FullName, ISNULL(d.Identifier, '') AS Identifier, d.LastInterestDate,
                    d.DebitAmount AS Debit,
                    ISNULL((SELECT SUM(a.PaidAmount) FROM DebitManagementAquittance a WHERE a.DebitManagementId = d.Id AND a.PaymentDate <= d.LastInterestDate), 0) AS OldPaid,
                    ISNULL((SELECT SUM(a.PaidAmount) FROM DebitManagementAquittance a WHERE a.DebitManagementId = d.Id AND a.PaymentDate <= @EndDate
                        AND (d.LastInterestDate IS NULL OR a.PaymentDate > d.LastInterestDate)), 0) AS NewPaid,
                    d.DebitAmount - ISNULL((SELECT SUM(a.PaidAmount) FROM DebitManagementAquittance a WHERE a.DebitManagementId = d.Id AND a.PaymentDate <= @EndDate), 0) AS NewDebit
                  FROM DebitManagement d INNER JOIN Partner p ON p.Id = d.PartnerId
                  WHERE (@FileId = 0 OR d.DebitManagementFileId = @FileId) AND (@PartnerId = 0 OR d.PartnerId = @PartnerId)
                    AND (d.IsFixInterest = 1 OR d.DebitInterestId IS NOT NULL)
                    AND EXISTS (SELECT a.Id FROM DebitManagementAquittance a LEFT JOIN DebitManagementReference r ON r.Id = a.DebitManagementReferenceId
                        WHERE a.DebitManagementId = d.Id AND a.PaymentDate <= @EndDate AND a.PaymentDate > ISNULL(r.PaidDeadline, d.PaymentDeadline)
                        AND (d.LastInterestDate IS NULL OR a.PaymentDate > d.LastInterestDate))
                  ORDER BY p.Name, d.Identifier", "@EndDate", AEndDate, "@FileId", AFileId, "@PartnerId", APartnerId);
        }
    }

    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        public int Fill(DebitInterestGenerationDataSet.DebitManagementFileDataTable ATable)
        {
            // Only files with IsArchive = 0 are offered here, unlike the file lists of the other
            // browsers.
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile WHERE IsArchive = 0 ORDER BY Name");
        }
    }

    // The firm's address with its contact channel (the single Firm row).
    public class FirmChannelTableAdapter : TableAdapterBase
    {
        public int Fill(DebitInterestGenerationDataSet.FirmChannelDataTable ATable)
        {
            // Every column is ISNULL-ed to '' because FirmChannelRow casts straight to string. The
            // left join keeps the firm when it has no channel, and ordering by Id puts the
            // lowest-Id firm first.
            return FillTable(ATable,
                @"SELECT ISNULL(f.RealZip, '') AS RealZip, ISNULL(f.RealCity, '') AS RealCity, ISNULL(f.RealStreet, '') AS RealStreet,
                    ISNULL(f.RealAddress, '') AS RealAddress, ISNULL(c.Name, '') AS ChannelName, ISNULL(f.ChannelValue, '') AS ChannelValue
                  FROM Firm f LEFT JOIN Channel c ON c.Id = f.ChannelId ORDER BY f.Id");
        }
    }

    // The letter templates of a kind (0: interest letter, 1: dunning letter).
    public class DebitLetterTemplateTableAdapter : TableAdapterBase
    {
        public int Fill(DebitInterestGenerationDataSet.DebitLetterTemplateDataTable ATable, int ATemplateType)
        {
            // Apart from the key and Name, every column is ISNULL-ed to '' to match the row's
            // direct string casts.
            return FillTable(ATable,
                @"SELECT Id, Name, ISNULL(DateCity, '') AS DateCity, ISNULL(SubscroberPerson, '') AS SubscroberPerson, ISNULL(SubscroberTitle, '') AS SubscroberTitle,
                    ISNULL(HeaderText, '') AS HeaderText, ISNULL(FooterText, '') AS FooterText
                  FROM DebitLetterTemplate WHERE TemplateType = @TemplateType ORDER BY Name", "@TemplateType", ATemplateType);
        }
    }

    // The case's payments made after their deadline (the paid reference's, else the case's), up to the end date and since
    // the case's last interest letter.
    public class DebitAquittanceTableAdapter : TableAdapterBase
    {
        public int Fill(DebitInterestGenerationDataSet.DebitAquittanceDataTable ATable, int ADebitManagementId, DateTime AEndDate)
        {
            // Reference falls back to the case's Identifier and then to '', so every line has a
            // reference text. The strict > makes a payment on the deadline day itself not late.
            // Ordering by PaymentDate keeps the lines in time order.
            return FillTable(ATable,
                @"SELECT p.Name, ISNULL(r.Reference, ISNULL(d.Identifier, '')) AS Reference, ISNULL(r.PaidDeadline, d.PaymentDeadline) AS PaidDeadline,
                    ISNULL(r.Amount, d.DebitAmount) AS Amount, a.PaymentDate, a.PaidAmount, d.IsFixInterest, d.InterestRate
                  FROM DebitManagementAquittance a INNER JOIN DebitManagement d ON d.Id = a.DebitManagementId INNER JOIN Partner p ON p.Id = d.PartnerId
                    LEFT JOIN DebitManagementReference r ON r.Id = a.DebitManagementReferenceId
                  WHERE d.Id = @Id AND a.PaymentDate <= @EndDate AND a.PaymentDate > ISNULL(r.PaidDeadline, d.PaymentDeadline)
                    AND (d.LastInterestDate IS NULL OR a.PaymentDate > d.LastInterestDate)
                  ORDER BY a.PaymentDate", "@Id", ADebitManagementId, "@EndDate", AEndDate);
        }
    }

    // The rate of the case's interest type valid on the day: the latest rate from that day or before; it holds until
    // the next rate's FromDate (ToDate), the last one for ever.
    public class InterestRateTableAdapter : TableAdapterBase
    {
        public int Fill(DebitInterestGenerationDataSet.InterestRateDataTable ATable, DateTime ADay, int ADebitManagementId)
        {
            // Loads every rate of the case's interest type, oldest first; a case with no
            // DebitInterestId matches nothing in the join and yields no rows.
            DataTable rates = GetTable<DataTable>(
                @"SELECT r.FromDate, r.Rate FROM DebitInterestRate r INNER JOIN DebitManagement d ON d.DebitInterestId = r.DebitInterestId
                  WHERE d.Id = @Id ORDER BY r.FromDate", "@Id", ADebitManagementId);
            // The table is cleared first, so after the call it holds only the rate found, or
            // nothing.
            ATable.Clear();
            // Walks back from the latest rate, and the first one whose FromDate is on or before
            // ADay is in force. Example: with rates from day 1 (5) and day 10 (6), an ADay of day
            // 7 skips day 10 and takes day 1 with ToDate day 10, while an ADay before day 1 finds
            // nothing and returns 0.
            for (int i = rates.Rows.Count - 1; i >= 0; i--)
                if ((DateTime)rates.Rows[i]["FromDate"] <= ADay)
                {
                    // A later row exists only while i + 1 is below the count; the latest rate has
                    // no end and gets DateTime.MaxValue.
                    DateTime to = i + 1 < rates.Rows.Count ? (DateTime)rates.Rows[i + 1]["FromDate"] : DateTime.MaxValue;
                    // The values are passed in column order: FromDate, ToDate, Rate.
                    ATable.Rows.Add(rates.Rows[i]["FromDate"], to, rates.Rows[i]["Rate"]);
                    // AcceptChanges leaves the row Unchanged, so the built row looks like a filled
                    // one to callers that check row states.
                    ATable.AcceptChanges();
                    return 1;
                }
            return 0;
        }
    }

    public class PartnerAddressTableAdapter : TableAdapterBase
    {
        public int Fill(DebitInterestGenerationDataSet.PartnerAddressDataTable ATable, int APartnerId)
        {
            // The left join keeps a partner that has no address as a single row with null Zip,
            // City and Street; several addresses give several rows, lowest address Id first.
            return FillTable(ATable, @"SELECT p.Id AS PartnerId, p.Name AS PartnerName, a.Zip, a.City, a.Street
                FROM Partner p LEFT JOIN PartnerAddress a ON a.PartnerId = p.Id WHERE p.Id = @Id ORDER BY a.Id", "@Id", APartnerId);
        }
    }

    // The report formats of a kind (540, 541, ...).
    public class ReportTableAdapter : TableAdapterBase
    {
        public int Fill(DebitInterestGenerationDataSet.ReportDataTable ATable, int AReportType)
        {
            // AReportType picks which report formats are listed, and they are ordered by name.
            return FillTable(ATable, "SELECT Id, Name FROM Report WHERE ReportType = @ReportType ORDER BY Name", "@ReportType", AReportType);
        }
    }

    public class DebitInterestRateTableAdapter : TableAdapterBase
    {
    }
}
