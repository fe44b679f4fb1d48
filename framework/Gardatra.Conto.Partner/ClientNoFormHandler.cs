/*
 * Edits the ClientNo table in a grid. SafeLoad fills an in-memory table through a nested adapter,
 * edits build up as row changes, and AcceptChanges writes them all in one transaction. HasChanges
 * reports pending changes after committing any grid edit in progress, and RejectChanges drops
 * them.
 */
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Custom;
using Gardatra.Db;

namespace Gardatra.Conto.Partner
{
    // "Partner azonosítók": edits the list of partner identifier kinds (table ClientNo); OK saves them.
    public class ClientNoFormHandler : DialogBase
    {
        private readonly DataTable mTable = new DataTable("ClientNo");
        private readonly CDataGrid Grid;
        private readonly ClientNoAdapter mAdapter = new ClientNoAdapter();

        public ClientNoFormHandler()
        {
            Text = "Partner azonosítók";
            ClientSize = new Size(360, 330);
            DataColumn id = mTable.Columns.Add("Id", typeof(int));
            id.AutoIncrement = true;
            // New rows get Ids -1, -2 and so on, counting down, as a temporary primary key until
            // the row is stored.
            id.AutoIncrementSeed = id.AutoIncrementStep = -1;
            mTable.PrimaryKey = new[] { id };
            mTable.Columns.Add("Name", typeof(string));
            Grid = new CDataGrid { Name = "Grid", Dock = DockStyle.Fill, AutoGenerateColumns = false, BackgroundColor = Color.White };
            Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "nameColumn", DataPropertyName = "Name", HeaderText = "Megnevezés", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            Grid.DataSource = new BindingSource(mTable, null);
            DataPanel.Controls.Add(Grid);
            DataPanel.Controls.Add(new DataGridToolStrip { DataGrid = Grid, Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden });
            SetConnection();
        }

        protected override void SafeLoad()
        {
            mAdapter.Fill(mTable);
        }

        protected override void OnPreValidate()
        {
            // Only current rows are checked, so a deleted row with an empty name does not block
            // saving; a blank or whitespace-only name throws.
            foreach (DataRow r in mTable.Select(null, null, DataViewRowState.CurrentRows))
                if (string.IsNullOrWhiteSpace(r["Name"] as string))
                    throw new InvalidValueException("A megnevezés megadása kötelező!");
        }

        protected override void AcceptChanges()
        {
            SqlConnection conn = Connection;
            conn.Open();
            // All inserts, updates and deletes run in one transaction. Any failure rolls back
            // every row and rethrows, and finally detaches the transaction and closes the
            // connection.
            SqlTransaction tran = conn.BeginTransaction();
            try
            {
                mAdapter.Transaction = tran;
                mAdapter.Update(mTable);
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
                throw;
            }
            finally
            {
                mAdapter.Transaction = null;
                conn.Close();
            }
        }

        protected override void RejectChanges()
        {
            mTable.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // The grid's and the binding source's pending edits are committed first; otherwise a
            // cell still being typed would not count as a change.
            Grid.EndEdit();
            ((BindingSource)Grid.DataSource).EndEdit();
            return mTable.GetChanges() != null;
        }

        private class ClientNoAdapter : TableAdapterBase
        {
            public int Fill(DataTable ATable) { return FillTable(ATable, "SELECT Id, Name FROM ClientNo ORDER BY Name"); }

            public int Update(DataTable ATable)
            {
                // The INSERT selects the new row back through SCOPE_IDENTITY, returning the stored
                // Id for the inserted row; updates and deletes match on the original Id.
                return UpdateRows(ATable, "INSERT INTO ClientNo (Name) VALUES (@Name) SELECT Id, Name FROM ClientNo WHERE Id = SCOPE_IDENTITY()",
                    "UPDATE ClientNo SET Name = @Name WHERE Id = @Original_Id", "DELETE FROM ClientNo WHERE Id = @Original_Id");
            }
        }
    }
}
