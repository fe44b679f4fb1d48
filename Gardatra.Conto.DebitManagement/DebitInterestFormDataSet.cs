/*
 * Edits the interest types and their rates, each rate being valid from its FromDate. The relation
 * ties a type's Id to its rates' DebitInterestId. The two adapters fill and save each table
 * separately, taking arrays of rows, so the caller decides which rows go into each pass and in
 * what order.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The interest types and their dated rates (relation fDebitInterestRateDebitInterest: a type's rates).
    public class DebitInterestFormDataSet : DataSet
    {
        public DebitInterestFormDataSet()
        {
            DataSetName = "DebitInterestFormDataSet";
            Tables.Add(new DebitInterestDataTable());
            Tables.Add(new DebitInterestRateDataTable());
            // Relations.Add creates a foreign-key constraint with cascading update and delete by
            // default. When a new type's Id is replaced by the database value, its rates'
            // DebitInterestId follow, and deleting a type row also deletes its rate rows. A rate
            // whose DebitInterestId is not present in DebitInterest cannot be added.
            Relations.Add("fDebitInterestRateDebitInterest", DebitInterest.Columns["Id"], DebitInterestRate.Columns["DebitInterestId"]);
        }

        public DebitInterestDataTable DebitInterest { get { return (DebitInterestDataTable)Tables["DebitInterest"]; } }
        public DebitInterestRateDataTable DebitInterestRate { get { return (DebitInterestRateDataTable)Tables["DebitInterestRate"]; } }

        public class DebitInterestDataTable : TypedTable<DataRow>
        {
            public DebitInterestDataTable() : base("DebitInterest")
            {
                IdentityKey("Id");
                Column("Name", typeof(string));
            }
        }

        public class DebitInterestRateDataTable : TypedTable<DataRow>
        {
            public DebitInterestRateDataTable() : base("DebitInterestRate")
            {
                IdentityKey("Id");
                Column("DebitInterestId", typeof(int));
                Column("FromDate", typeof(DateTime));
                Column("Rate", typeof(decimal));
            }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.DebitInterestFormDataSetTableAdapters
{
    public class DebitInterestTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// With AcceptChangesDuringUpdate off, rows keep their added, modified or deleted state
        /// after Update until the caller accepts them.
        /// </summary>
        public DebitInterestTableAdapter() { AcceptChangesDuringUpdate = false; }

        public int Fill(DebitInterestFormDataSet.DebitInterestDataTable ATable) { return FillTable(ATable, "SELECT Id, Name FROM DebitInterest ORDER BY Name"); }

        public int Update(DataRow[] ARows)
        {
            // Added rows run the insert and are read back by SCOPE_IDENTITY(); modified and
            // deleted rows are matched by @Original_Id, the Id before any edit. Types must be
            // saved before their new rates so that those rates carry the stored Id.
            return UpdateRows(ARows,
                "INSERT INTO DebitInterest (Name) VALUES (@Name) SELECT Id, Name FROM DebitInterest WHERE Id = SCOPE_IDENTITY()",
                "UPDATE DebitInterest SET Name = @Name WHERE Id = @Original_Id",
                "DELETE FROM DebitInterest WHERE Id = @Original_Id");
        }
    }

    public class DebitInterestRateTableAdapter : TableAdapterBase
    {
        public DebitInterestRateTableAdapter() { AcceptChangesDuringUpdate = false; }

        public int Fill(DebitInterestFormDataSet.DebitInterestRateDataTable ATable)
        {
            // Loads every rate of every type, earliest FromDate first.
            return FillTable(ATable, "SELECT Id, DebitInterestId, FromDate, Rate FROM DebitInterestRate ORDER BY FromDate");
        }

        public int Update(DataRow[] ARows)
        {
            // The update sets only FromDate and Rate, and DebitInterestId is written only on
            // insert, so a rate stays with the type it was created under.
            return UpdateRows(ARows,
                @"INSERT INTO DebitInterestRate (DebitInterestId, FromDate, Rate) VALUES (@DebitInterestId, @FromDate, @Rate)
                  SELECT Id, DebitInterestId, FromDate, Rate FROM DebitInterestRate WHERE Id = SCOPE_IDENTITY()",
                "UPDATE DebitInterestRate SET FromDate = @FromDate, Rate = @Rate WHERE Id = @Original_Id",
                "DELETE FROM DebitInterestRate WHERE Id = @Original_Id");
        }
    }
}
