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
    public class EmailTemplateBrowser : DialogBase
    {
        private readonly int mProductId;
        private readonly EmailTemplateDataSet.LorlaliaEmailTemplateDataTable mTable = new EmailTemplateDataSet.LorlaliaEmailTemplateDataTable();
        private readonly EmailTemplateDataSet.LorlaliaEmailTemplateTableAdapter mAdapter = new EmailTemplateDataSet.LorlaliaEmailTemplateTableAdapter();
        private readonly BindingSource bindingSource = new BindingSource();
        private CDataGrid templateGrid;
        private DataGridToolStrip templateToolStrip;
        private TextBox subjectTextBox;
        private TextBox bodyTextBox;
        private CheckBox isHtmlCheckBox;

        public EmailTemplateBrowser(int AProductId)
        {
            mProductId = AProductId;
            Text = "Email sablonok";
            ClientSize = new Size(520, 480);
            mTable.Columns["ProductId"].DefaultValue = AProductId;
            mTable.Columns["IsHtml"].DefaultValue = true;
            bindingSource.DataSource = mTable;
            templateGrid = new CDataGrid { Name = "templateGrid", Dock = DockStyle.Fill, AutoGenerateColumns = false, DataSource = bindingSource,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false, BackgroundColor = Color.White };
            templateGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Megnevezés", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            templateToolStrip = new DataGridToolStrip { Name = "templateToolStrip", DataGrid = templateGrid, Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
            subjectTextBox = new TextBox { Name = "subjectTextBox", Dock = DockStyle.Bottom };
            subjectTextBox.DataBindings.Add("Text", bindingSource, "Subject", true, DataSourceUpdateMode.OnPropertyChanged, "");
            isHtmlCheckBox = new CheckBox { Name = "isHtmlCheckBox", Text = "HTML formátum", Dock = DockStyle.Bottom, Height = 22 };
            isHtmlCheckBox.DataBindings.Add("Checked", bindingSource, "IsHtml", true, DataSourceUpdateMode.OnPropertyChanged, false);
            bodyTextBox = new TextBox { Name = "bodyTextBox", Dock = DockStyle.Bottom, Height = 130, Multiline = true, ScrollBars = ScrollBars.Vertical };
            bodyTextBox.DataBindings.Add("Text", bindingSource, "BodyHtml", true, DataSourceUpdateMode.OnPropertyChanged, "");
            Label subjectLabel = new Label { Text = "Tárgy:", Dock = DockStyle.Bottom, Height = 18, Padding = new Padding(0, 4, 0, 0) };
            Label bodyLabel = new Label { Text = "Üzenet:", Dock = DockStyle.Bottom, Height = 18, Padding = new Padding(0, 4, 0, 0) };
            DataPanel.Padding = new Padding(6);
            DataPanel.Controls.AddRange(new Control[] { templateGrid, templateToolStrip, subjectLabel, subjectTextBox, bodyLabel, bodyTextBox, isHtmlCheckBox });
            SetConnection();
        }

        protected override void SafeLoad()
        {
            mAdapter.Connection = Connection;
            mAdapter.Fill(mTable, mProductId);
        }

        protected override bool HasChanges()
        {
            bindingSource.EndEdit();
            return mTable.GetChanges() != null;
        }

        protected override void OnPreValidate()
        {
            base.OnPreValidate();
            foreach (DataRow row in mTable.Select(null, null, DataViewRowState.CurrentRows))
                if (row.IsNull("Name") || row.IsNull("BodyHtml") || ((string)row["Name"]).Trim().Length == 0)
                    throw new InvalidValueException("Minden sablonnak adjon nevet és szöveget!");
        }

        protected override void AcceptChanges()
        {
            mAdapter.Update(mTable);
        }

        protected override void RejectChanges()
        {
            mTable.RejectChanges();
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
                return UpdateRows(ATable,
                    "INSERT INTO LorlaliaEmailTemplate (ProductId, Name, Subject, BodyHtml, IsHtml) VALUES (@ProductId, @Name, @Subject, @BodyHtml, @IsHtml) " + Select + " WHERE Id = SCOPE_IDENTITY()",
                    "UPDATE LorlaliaEmailTemplate SET Name = @Name, Subject = @Subject, BodyHtml = @BodyHtml, IsHtml = @IsHtml WHERE Id = @Original_Id",
                    "DELETE FROM LorlaliaEmailTemplate WHERE Id = @Original_Id");
            }
        }
    }
}
