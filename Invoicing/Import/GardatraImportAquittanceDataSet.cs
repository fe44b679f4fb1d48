/*
 * Reads, from the ledger side, the settlements completed since a given day, each with its
 * partner's name. It also reads the latest payment date already recorded among debt-case payments.
 * Each table is filled by its own adapter below. The date table holds the single result of a MAX
 * query, and the settlement rows have typed getters.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Invoicing.Import
{
    // The ledger's settlements (FinanceAcquittance) that ImportAquittance reads, and the latest payment date.
    public class GardatraImportAquittanceDataSet : DataSet
    {
        public GardatraImportAquittanceDataSet()
        {
            DataSetName = "GardatraImportAquittanceDataSet";
            // MAX over an empty DebitManagementAquittance table still returns one row, holding
            // NULL. The value must therefore be checked for DBNull before it is cast to DateTime.
            Tables.Add(new OneColumnTable("CheckMaxPaymentDate", "MaxPaymentDate", typeof(DateTime)));
            Tables.Add(new FinanceAcquittanceDataTable());
        }

        public DataTable CheckMaxPaymentDate { get { return Tables["CheckMaxPaymentDate"]; } }
        public FinanceAcquittanceDataTable FinanceAcquittance { get { return (FinanceAcquittanceDataTable)Tables["FinanceAcquittance"]; } }

        // A table of one column.
        public class OneColumnTable : TypedTable<DataRow>
        {
            /// <summary>
            /// The parameterless form gives a nameless table with no columns.
            /// </summary>
            public OneColumnTable() : base(null) { }
            public OneColumnTable(string AName, string AColumn, Type AType) : base(AName) { Column(AColumn, AType); }
        }

        public class FinanceAcquittanceDataTable : TypedTable<FinanceAcquittanceRow>
        {
            public FinanceAcquittanceDataTable() : base("FinanceAcquittance")
            {
                Column("VoucherNum", typeof(string)); Column("Amount", typeof(decimal)); Column("CompletionDate", typeof(DateTime));
                Column("PartnerName", typeof(string)); Column("PartnerId", typeof(int)); Column("FinanceSource", typeof(string));
            }
        }

        /// <summary>
        /// The getters cast the stored value directly, so reading a null column throws
        /// InvalidCastException.
        /// </summary>
        public class FinanceAcquittanceRow : DataRow
        {
            internal FinanceAcquittanceRow(DataRowBuilder rb) : base(rb) { }
            public string VoucherNum { get { return (string)this["VoucherNum"]; } }
            public decimal Amount { get { return (decimal)this["Amount"]; } }
            public DateTime CompletionDate { get { return (DateTime)this["CompletionDate"]; } }
            public string PartnerName { get { return (string)this["PartnerName"]; } }
            public int PartnerId { get { return (int)this["PartnerId"]; } }
            public string FinanceSource { get { return (string)this["FinanceSource"]; } }
        }
    }
}

namespace Invoicing.Import.GardatraImportAquittanceDataSetTableAdapters
{
    public class CheckMaxPaymentDateTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable ATable) { return FillTable(ATable, "SELECT MAX(PaymentDate) AS MaxPaymentDate FROM DebitManagementAquittance"); }
    }

    // The ledger's settlements completed from the given day on.
    public class FinanceAcquittanceTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable ATable, DateTime AFrom)
        {
            // AFrom.Date drops the time of day, so the whole starting day is included. The inner
            // join leaves out settlements without a matching Partner row. Sorting by date and then
            // Id gives same-day settlements a fixed order.
            return FillTable(ATable, "SELECT f.VoucherNum, f.Amount, f.CompletionDate, p.Name AS PartnerName, f.PartnerId, f.FinanceSource " +
                "FROM FinanceAcquittance f JOIN Partner p ON p.Id = f.PartnerId WHERE f.CompletionDate >= @From ORDER BY f.CompletionDate, f.Id", "@From", AFrom.Date);
        }
    }
}
