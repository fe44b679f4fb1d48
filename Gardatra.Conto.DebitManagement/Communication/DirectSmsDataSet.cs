/*
 * Queues text messages. A caller makes a row with NewSmsRow, sets its type, due date, body, phone
 * number and contact name, and adds it with AddSmsRow. SmsTableAdapter.Update then inserts the
 * row, and Fill reads the queue back with the same columns.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement.Communication
{
    // The SMS queue (table Sms) that DirectSmsDialog adds a message to.
    public class DirectSmsDataSet : DataSet
    {
        public DirectSmsDataSet()
        {
            DataSetName = "DirectSmsDataSet";
            Tables.Add(new SmsDataTable());
        }

        public SmsDataTable Sms { get { return (SmsDataTable)Tables["Sms"]; } }

        public class SmsDataTable : TypedTable<SmsRow>
        {
            public SmsDataTable() : base("Sms")
            {
                // The caller never sets Id; the insert command reads the database's value back.
                IdentityKey("Id");
                Column("TypeId", typeof(int));
                Column("DueDate", typeof(DateTime));
                Column("Body", typeof(string));
                Column("PhoneNumber", typeof(string));
                Column("ContactName", typeof(string));
            }

            public SmsRow NewSmsRow() { return (SmsRow)NewRow(); }
            public void AddSmsRow(SmsRow ARow) { Rows.Add(ARow); }
        }

        public class SmsRow : DataRow
        {
            internal SmsRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// The getters cast directly, so reading a column left null throws
            /// InvalidCastException.
            /// </summary>
            public int TypeId { get { return (int)this["TypeId"]; } set { this["TypeId"] = value; } }
            public DateTime DueDate { get { return (DateTime)this["DueDate"]; } set { this["DueDate"] = value; } }
            public string Body { get { return (string)this["Body"]; } set { this["Body"] = value; } }
            public string PhoneNumber { get { return (string)this["PhoneNumber"]; } set { this["PhoneNumber"] = value; } }
            public string ContactName { get { return (string)this["ContactName"]; } set { this["ContactName"] = value; } }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.Communication.DirectSmsDataSetTableAdapters
{
    // Reads the SMS queue and inserts the new messages.
    public class SmsTableAdapter : TableAdapterBase
    {
        public int Fill(DirectSmsDataSet.SmsDataTable ATable)
        {
            // There is no WHERE clause, so every message in the queue is loaded, sent or not.
            return FillTable(ATable, "SELECT Id, TypeId, DueDate, Body, PhoneNumber, ContactName FROM Sms");
        }

        public int Update(DirectSmsDataSet.SmsDataTable ATable)
        {
            // Only an insert is given, with null for update and delete; the trailing SELECT
            // returns the new Id by SCOPE_IDENTITY() so the added row learns its key.
            return UpdateRows(ATable,
                "INSERT INTO Sms (TypeId, DueDate, Body, PhoneNumber, ContactName) VALUES (@TypeId, @DueDate, @Body, @PhoneNumber, @ContactName) " +
                "SELECT Id FROM Sms WHERE Id = SCOPE_IDENTITY()", null, null);
        }
    }
}
