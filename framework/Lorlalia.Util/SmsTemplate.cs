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
    public class SmsTemplate : DialogBase
    {
        private readonly int mProductId;
        private readonly SmsTemplateDataSet.LorlaliaSmsTemplateDataTable mTable = new SmsTemplateDataSet.LorlaliaSmsTemplateDataTable();
        private readonly SmsTemplateDataSet.LorlaliaSmsTemplateTableAdapter mAdapter = new SmsTemplateDataSet.LorlaliaSmsTemplateTableAdapter();
        private readonly BindingSource bindingSource = new BindingSource();
        private CDataGrid templateGrid;
        private DataGridToolStrip templateToolStrip;
        private TextBox bodyTextBox;

        public SmsTemplate(int AProductId)
        {
            mProductId = AProductId;
            Text = "SMS sablonok";
            ClientSize = new Size(460, 420);
            mTable.Columns["ProductId"].DefaultValue = AProductId;
            bindingSource.DataSource = mTable;
            templateGrid = new CDataGrid { Name = "templateGrid", Dock = DockStyle.Fill, AutoGenerateColumns = false, DataSource = bindingSource,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false, BackgroundColor = Color.White };
            templateGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Megnevezés", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            templateToolStrip = new DataGridToolStrip { Name = "templateToolStrip", DataGrid = templateGrid, Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
            bodyTextBox = new TextBox { Name = "bodyTextBox", Dock = DockStyle.Bottom, Height = 110, Multiline = true, ScrollBars = ScrollBars.Vertical };
            bodyTextBox.DataBindings.Add("Text", bindingSource, "Body", true, DataSourceUpdateMode.OnPropertyChanged, "");
            Label bodyLabel = new Label { Text = "Üzenet:", Dock = DockStyle.Bottom, Height = 18, Padding = new Padding(0, 4, 0, 0) };
            DataPanel.Padding = new Padding(6);
            DataPanel.Controls.AddRange(new Control[] { templateGrid, templateToolStrip, bodyLabel, bodyTextBox });
            SetConnection();
        }

        // The text of the chosen template, empty when none is chosen.
        public string MessageText
        {
            get
            {
                DataRowView row = bindingSource.Current as DataRowView;
                return row == null || row.Row.IsNull("Body") ? string.Empty : (string)row["Body"];
            }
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
                if (row.IsNull("Name") || row.IsNull("Body") || ((string)row["Name"]).Trim().Length == 0)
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

    // The SMS templates of SmsTemplate.
    public static class SmsTemplateDataSet
    {
        public class LorlaliaSmsTemplateDataTable : TypedTable<DataRow>
        {
            public LorlaliaSmsTemplateDataTable() : base("LorlaliaSmsTemplate")
            {
                DataColumn id = Column("Id", typeof(int));
                id.AutoIncrement = true; id.AutoIncrementSeed = -1; id.AutoIncrementStep = -1;
                Key(id);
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
                return UpdateRows(ATable,
                    "INSERT INTO LorlaliaSmsTemplate (ProductId, Name, Body) VALUES (@ProductId, @Name, @Body) " + Select + " WHERE Id = SCOPE_IDENTITY()",
                    "UPDATE LorlaliaSmsTemplate SET Name = @Name, Body = @Body WHERE Id = @Original_Id",
                    "DELETE FROM LorlaliaSmsTemplate WHERE Id = @Original_Id");
            }
        }
    }
}
