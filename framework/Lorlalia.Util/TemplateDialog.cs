/*
 * A product's template table is bound through one BindingSource that the name grid, its toolstrip
 * and every text box added later share, so selecting a row in the grid shows that template in all
 * fields. The changes are checked, validated and dropped on that table: HasChanges finds unsaved
 * edits, OnPreValidate refuses incomplete templates by throwing, and RejectChanges reverts every
 * unsaved edit.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Custom;

namespace Lorlalia.Util
{
    // The common part of the template editors: a product's templates listed by name, with the text column that each
    // must have; OK saves the changes. The editors add the text fields and load and save their own table.
    public abstract class TemplateDialog : DialogBase
    {
        protected readonly int mProductId;
        protected readonly BindingSource bindingSource = new BindingSource();
        protected CDataGrid templateGrid;
        protected DataGridToolStrip templateToolStrip;
        private readonly DataTable mTable;
        private readonly string mTextColumn;

        protected TemplateDialog(int AProductId, DataTable ATable, string ATextColumn)
        {
            mProductId = AProductId;
            mTable = ATable;
            mTextColumn = ATextColumn;
            // Rows added through the grid or toolstrip take this product's id without any code
            // setting it.
            mTable.Columns["ProductId"].DefaultValue = AProductId;
            bindingSource.DataSource = mTable;
            templateGrid = new CDataGrid { Name = "templateGrid", Dock = DockStyle.Fill, AutoGenerateColumns = false, DataSource = bindingSource,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false, BackgroundColor = Color.White };
            templateGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Megnevezés", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            templateToolStrip = new DataGridToolStrip { Name = "templateToolStrip", DataGrid = templateGrid, Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
            DataPanel.Padding = new Padding(6);
            DataPanel.Controls.AddRange(new Control[] { templateGrid, templateToolStrip });
        }

        // A text box bound to the column (one line for height 0), docked under the list with its caption above it.
        protected TextBox AddTextBox(string AName, string ACaption, string AColumn, int AHeight)
        {
            TextBox box = new TextBox { Name = AName, Dock = DockStyle.Bottom, Height = AHeight, Multiline = AHeight > 0, ScrollBars = ScrollBars.Vertical };
            // Each keystroke is written to the row; an emptied box stores DBNull, which
            // OnPreValidate then rejects for the text column.
            box.DataBindings.Add("Text", bindingSource, AColumn, true, DataSourceUpdateMode.OnPropertyChanged, "");
            DataPanel.Controls.Add(new Label { Text = ACaption, Dock = DockStyle.Bottom, Height = 18, Padding = new Padding(0, 4, 0, 0) });
            DataPanel.Controls.Add(box);
            return box;
        }

        protected override bool HasChanges()
        {
            // Ends the pending row edit first, so text still being typed counts as a change.
            bindingSource.EndEdit();
            return mTable.GetChanges() != null;
        }

        protected override void OnPreValidate()
        {
            base.OnPreValidate();
            // CurrentRows leaves out deleted rows, so a deleted incomplete template does not block
            // saving; a blank name is refused, while the text is only required to be non-null.
            foreach (DataRow row in mTable.Select(null, null, DataViewRowState.CurrentRows))
                if (row.IsNull("Name") || row.IsNull(mTextColumn) || ((string)row["Name"]).Trim().Length == 0)
                    throw new InvalidValueException("Minden sablonnak adjon nevet és szöveget!");
        }

        protected override void RejectChanges()
        {
            mTable.RejectChanges();
        }
    }
}
