/*
 * Edits the SMS templates of one product on top of the shared TemplateDialog base, which receives
 * the table and the column name "Body". The only added control is the body text box. SafeLoad and
 * AcceptChanges override the base to load this product's rows through the base's Connection and to
 * write the changes back. MessageText reads the Body of whichever row the base's bindingSource has
 * as current. SmsTemplateDataSet defines the columns and the SQL.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Custom;
using Gardatra.Db;

namespace Lorlalia.Util
{
    // The SMS texts of a product (table LorlaliaSmsTemplate): add, edit and delete them; OK saves the changes and
    // gives the chosen text in MessageText.
    public class SmsTemplate : TemplateDialog
    {
        private readonly SmsTemplateDataSet.LorlaliaSmsTemplateDataTable mTable;
        private readonly SmsTemplateDataSet.LorlaliaSmsTemplateTableAdapter mAdapter = new SmsTemplateDataSet.LorlaliaSmsTemplateTableAdapter();
        private TextBox bodyTextBox;

        /// <summary>
        /// The public constructor chains to the private one so the same new table goes to both the
        /// base constructor and mTable.
        /// </summary>
        public SmsTemplate(int AProductId) : this(AProductId, new SmsTemplateDataSet.LorlaliaSmsTemplateDataTable())
        {
        }

        private SmsTemplate(int AProductId, SmsTemplateDataSet.LorlaliaSmsTemplateDataTable ATable) : base(AProductId, ATable, "Body")
        {
            mTable = ATable;
            Text = "SMS sablonok";
            ClientSize = new Size(460, 420);
            bodyTextBox = AddTextBox("bodyTextBox", "Üzenet:", "Body", 110);
            SetConnection();
        }

        // The text of the chosen template, empty when none is chosen.
        public string MessageText
        {
            get
            {
                // Current is null when the list is empty, so no template gives an empty string. A
                // chosen row without a Body (DBNull) also gives an empty string rather than a cast
                // error.
                DataRowView row = bindingSource.Current as DataRowView;
                return row == null || row.Row.IsNull("Body") ? string.Empty : (string)row["Body"];
            }
        }

        protected override void SafeLoad()
        {
            mAdapter.Connection = Connection;
            // Only this product's templates are loaded, ordered by Name.
            mAdapter.Fill(mTable, mProductId);
        }

        protected override void AcceptChanges()
        {
            mAdapter.Update(mTable);
        }
    }

    // The SMS templates of SmsTemplate.
    public static class SmsTemplateDataSet
    {
        public class LorlaliaSmsTemplateDataTable : TypedTable<DataRow>
        {
            public LorlaliaSmsTemplateDataTable() : base("LorlaliaSmsTemplate")
            {
                IdentityKey("Id");
                Column("ProductId", typeof(int));
                Column("Name", typeof(string));
                Column("Body", typeof(string));
            }
        }

        public class LorlaliaSmsTemplateTableAdapter : TableAdapterBase
        {
            private const string Select = "SELECT Id, ProductId, Name, Body FROM LorlaliaSmsTemplate";

            public int Fill(LorlaliaSmsTemplateDataTable ATable, int AProductId)
            {
                return FillTable(ATable, Select + " WHERE ProductId = @ProductId ORDER BY Name", "@ProductId", AProductId);
            }

            public int Update(LorlaliaSmsTemplateDataTable ATable)
            {
                // Each INSERT re-reads the new row through SCOPE_IDENTITY() to get its Id. UPDATE
                // and DELETE match the Id the row had when it was loaded, and UPDATE leaves
                // ProductId as it is.
                return UpdateRows(ATable,
                    "INSERT INTO LorlaliaSmsTemplate (ProductId, Name, Body) VALUES (@ProductId, @Name, @Body) " + Select + " WHERE Id = SCOPE_IDENTITY()",
                    "UPDATE LorlaliaSmsTemplate SET Name = @Name, Body = @Body WHERE Id = @Original_Id",
                    "DELETE FROM LorlaliaSmsTemplate WHERE Id = @Original_Id");
            }
        }
    }
}
