using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // The todo (event) of DebitManagementEventDialog.
    public class DebitManagementEventDataSet : DataSet
    {
        public DebitManagementEventDataSet()
        {
            DataSetName = "DebitManagementEventDataSet";
            // The table registers under the name "DebitManagementEvent", which the
            // DebitManagementEvent property looks up. If the two names differ, the lookup yields
            // null.
            Tables.Add(new DebitManagementEventDataTable());
        }

        public DebitManagementEventDataTable DebitManagementEvent { get { return (DebitManagementEventDataTable)Tables["DebitManagementEvent"]; } }

        public class DebitManagementEventDataTable : TypedTable<DebitManagementEventRow>
        {
            public DebitManagementEventDataTable() : base("DebitManagementEvent")
            {
                IdentityKey("Id");
                Column("DebitManagementId", typeof(int));
                Column("Reference", typeof(string));
                Column("Name", typeof(string));
                Column("EventDate", typeof(DateTime));
                Column("PaymentDeadline", typeof(DateTime));
                Column("Description", typeof(string));
                Column("TypeId", typeof(int));
                Column("IsSms", typeof(bool));
                Column("IsEmail", typeof(bool));
                Column("IsLetter", typeof(bool));
                Column("IsAllowGroupEmail", typeof(bool));
                Column("StornoDescription", typeof(string));
            }
            public DataColumn IdColumn { get { return Columns["Id"]; } }
            /// <summary>
            /// The new row starts detached. It joins the table, and so is inserted by Update, only
            /// once AddDebitManagementEventRow adds it.
            /// </summary>
            public DebitManagementEventRow NewDebitManagementEventRow() { return (DebitManagementEventRow)NewRow(); }
            public void AddDebitManagementEventRow(DebitManagementEventRow ARow) { Rows.Add(ARow); }
        }

        public class DebitManagementEventRow : DataRow
        {
            internal DebitManagementEventRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Each getter casts the stored value directly, so reading a field that still holds
            /// DBNull throws InvalidCastException. On a new row, set a field before reading it.
            /// </summary>
            public string Reference { get { return (string)this["Reference"]; } set { this["Reference"] = value; } }
            public int DebitManagementId { get { return (int)this["DebitManagementId"]; } set { this["DebitManagementId"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public DateTime EventDate { get { return (DateTime)this["EventDate"]; } set { this["EventDate"] = value; } }
            public DateTime PaymentDeadline { get { return (DateTime)this["PaymentDeadline"]; } set { this["PaymentDeadline"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
            public int TypeId { get { return (int)this["TypeId"]; } set { this["TypeId"] = value; } }
            public bool IsSms { get { return (bool)this["IsSms"]; } set { this["IsSms"] = value; } }
            public bool IsEmail { get { return (bool)this["IsEmail"]; } set { this["IsEmail"] = value; } }
            public bool IsLetter { get { return (bool)this["IsLetter"]; } set { this["IsLetter"] = value; } }
            public bool IsAllowGroupEmail { get { return (bool)this["IsAllowGroupEmail"]; } set { this["IsAllowGroupEmail"] = value; } }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.DebitManagementEventDataSetTableAdapters
{
    // One todo by its id; an insert reads the new row back (Id).
    public class DebitManagementEventTableAdapter : TableAdapterBase
    {
        public DebitManagementEventTableAdapter() { AcceptChangesDuringUpdate = false; }

        /// <summary>
        /// Cols is shared by Fill and by the read-back after the insert, so both return the same
        /// column shape.
        /// </summary>
        private const string Cols = "Id, DebitManagementId, Reference, Name, EventDate, PaymentDeadline, Description, TypeId, IsSms, IsEmail, IsLetter, IsAllowGroupEmail, StornoDescription";

        public int Fill(DebitManagementEventDataSet.DebitManagementEventDataTable ATable, int AEventId)
        {
            // The id is bound as a parameter. An unknown id selects no row.
            return FillTable(ATable, "SELECT " + Cols + " FROM DebitManagementEvent WHERE Id = @Id", "@Id", AEventId);
        }

        public int Update(DataTable ATable)
        {
            // An added row is inserted with every column except Id and StornoDescription. The
            // SELECT after it reads the new row back by SCOPE_IDENTITY(), which gives the row its
            // database Id. A modified row writes only Reference, Name, EventDate, PaymentDeadline,
            // Description, TypeId and IsAllowGroupEmail, matched by its original Id.
            // DebitManagementId, IsSms, IsEmail and IsLetter keep their stored values.
            return UpdateRows(ATable,
                "INSERT INTO DebitManagementEvent (DebitManagementId, Reference, Name, EventDate, PaymentDeadline, Description, TypeId, IsSms, IsEmail, IsLetter, IsAllowGroupEmail) " +
                "VALUES (@DebitManagementId, @Reference, @Name, @EventDate, @PaymentDeadline, @Description, @TypeId, @IsSms, @IsEmail, @IsLetter, @IsAllowGroupEmail) " +
                "SELECT " + Cols + " FROM DebitManagementEvent WHERE Id = SCOPE_IDENTITY()",
                "UPDATE DebitManagementEvent SET Reference = @Reference, Name = @Name, EventDate = @EventDate, PaymentDeadline = @PaymentDeadline, " +
                "Description = @Description, TypeId = @TypeId, IsAllowGroupEmail = @IsAllowGroupEmail WHERE Id = @Original_Id",
                null);
        }
    }
}
