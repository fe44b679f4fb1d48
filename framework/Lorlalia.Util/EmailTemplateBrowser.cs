/*
 * Edits the e-mail templates of one product on top of the shared TemplateDialog base, which
 * receives the table and the column name "BodyHtml". The constructor adds the subject and body
 * text boxes and an HTML check box bound to the base's bindingSource. SafeLoad and AcceptChanges
 * override the base: the first points the adapter at the base's Connection and loads the rows of
 * mProductId, and the second writes the inserts, updates and deletes back. EmailTemplateDataSet
 * defines the table's columns and the SQL that the adapter runs.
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
    // The e-mail texts of a product (table LorlaliaEmailTemplate): add, edit and delete them; OK saves the changes.
    public class EmailTemplateBrowser : TemplateDialog
    {
        private readonly EmailTemplateDataSet.LorlaliaEmailTemplateDataTable mTable;
        private readonly EmailTemplateDataSet.LorlaliaEmailTemplateTableAdapter mAdapter = new EmailTemplateDataSet.LorlaliaEmailTemplateTableAdapter();
        private TextBox subjectTextBox;
        private TextBox bodyTextBox;
        private CheckBox isHtmlCheckBox;

        /// <summary>
        /// The public constructor creates the table and chains to the private one, so the same
        /// instance passed to the base constructor is also kept in mTable; a field cannot be read
        /// inside the base(...) call.
        /// </summary>
        public EmailTemplateBrowser(int AProductId) : this(AProductId, new EmailTemplateDataSet.LorlaliaEmailTemplateDataTable())
        {
        }

        private EmailTemplateBrowser(int AProductId, EmailTemplateDataSet.LorlaliaEmailTemplateDataTable ATable) : base(AProductId, ATable, "BodyHtml")
        {
            mTable = ATable;
            Text = "Email sablonok";
            ClientSize = new Size(520, 480);
            // A new row starts with IsHtml true. Without this default it would be DBNull, which
            // the check box binding below shows as unchecked.
            mTable.Columns["IsHtml"].DefaultValue = true;
            subjectTextBox = AddTextBox("subjectTextBox", "Tárgy:", "Subject", 0);
            bodyTextBox = AddTextBox("bodyTextBox", "Üzenet:", "BodyHtml", 130);
            isHtmlCheckBox = new CheckBox { Name = "isHtmlCheckBox", Text = "HTML formátum", Dock = DockStyle.Bottom, Height = 22 };
            // OnPropertyChanged writes each click into the current row at once, not when the box
            // loses focus; the last argument, false, is what is shown for a DBNull IsHtml.
            isHtmlCheckBox.DataBindings.Add("Checked", bindingSource, "IsHtml", true, DataSourceUpdateMode.OnPropertyChanged, false);
            DataPanel.Controls.Add(isHtmlCheckBox);
            SetConnection();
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

    // The e-mail templates of EmailTemplateBrowser.
    public static class EmailTemplateDataSet
    {
        public class LorlaliaEmailTemplateDataTable : TypedTable<DataRow>
        {
            public LorlaliaEmailTemplateDataTable() : base("LorlaliaEmailTemplate")
            {
                IdentityKey("Id");
                Column("ProductId", typeof(int));
                foreach (string c in new[] { "Name", "Subject", "BodyHtml" }) Column(c, typeof(string));
                Column("IsHtml", typeof(bool));
            }
        }

        public class LorlaliaEmailTemplateTableAdapter : TableAdapterBase
        {
            private const string Select = "SELECT Id, ProductId, Name, Subject, BodyHtml, IsHtml FROM LorlaliaEmailTemplate";

            public int Fill(LorlaliaEmailTemplateDataTable ATable, int AProductId)
            {
                return FillTable(ATable, Select + " WHERE ProductId = @ProductId ORDER BY Name", "@ProductId", AProductId);
            }

            public int Update(LorlaliaEmailTemplateDataTable ATable)
            {
                // Each INSERT is followed by a select of the new row through SCOPE_IDENTITY(), the
                // identity that this INSERT created in this scope, so the stored row comes back
                // with its Id. UPDATE and DELETE find the row by the Id it had when it was loaded,
                // and UPDATE never changes ProductId.
                return UpdateRows(ATable,
                    "INSERT INTO LorlaliaEmailTemplate (ProductId, Name, Subject, BodyHtml, IsHtml) VALUES (@ProductId, @Name, @Subject, @BodyHtml, @IsHtml) " + Select + " WHERE Id = SCOPE_IDENTITY()",
                    "UPDATE LorlaliaEmailTemplate SET Name = @Name, Subject = @Subject, BodyHtml = @BodyHtml, IsHtml = @IsHtml WHERE Id = @Original_Id",
                    "DELETE FROM LorlaliaEmailTemplate WHERE Id = @Original_Id");
            }
        }
    }
}
