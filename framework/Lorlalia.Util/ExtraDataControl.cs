/*
 * Shows the name/value rows that ExtraData holds for one AvatarId in a grid. LoadData replaces the
 * rows with those read from the database, ordered by Id, and marks them unchanged. SaveData later
 * writes only the rows the user added, changed or deleted, using the caller's connection and
 * transaction, and then marks everything unchanged again. LoadData must therefore run before
 * SaveData, with the same AvatarId.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Lorlalia.Util
{
    // The extra data of a record (its AvatarId): free name/value rows kept in ExtraData, saved in the caller's transaction.
    public class ExtraDataControl : UserControl
    {
        private readonly DataTable mData = new DataTable("ExtraData");
        private readonly DataGridView mGrid = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public ExtraDataControl()
        {
            mData.Columns.Add("Id", typeof(int));
            mData.Columns.Add("Name", typeof(string));
            mData.Columns.Add("Value", typeof(string));
            // This is set before DataSource, so only the two columns below appear; Id stays in
            // mData but gets no grid column.
            mGrid.AutoGenerateColumns = false;
            mGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Adat megnevezése" });
            mGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Value", HeaderText = "Érték" });
            mGrid.DataSource = mData;
            Controls.Add(mGrid);
        }

        // ATableType and ACategoryId name the kind of record; the rows are the record's own.
        public void LoadData(int AAvatarId, int ATableType, int ACategoryId, SqlConnection AConnection, int AWidth)
        {
            mData.Clear();
            using (SqlCommand cmd = new SqlCommand("SELECT Id, Name, Value FROM ExtraData WHERE AvatarId = @AvatarId ORDER BY Id", AConnection))
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                cmd.Parameters.AddWithValue("@AvatarId", AAvatarId);
                da.Fill(mData);
            }
            mData.AcceptChanges();
        }

        public void SaveData(int AAvatarId, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            // Both calls push an edit that is still open in a cell or in the current row into
            // mData. Without them the last typed value would not yet count as a change, and Select
            // would miss it.
            mGrid.EndEdit();
            mGrid.BindingContext[mData].EndCurrentEdit();
            foreach (DataRow row in mData.Select(null, null, DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent | DataViewRowState.Added))
            {
                bool deleted = row.RowState == DataRowState.Deleted;
                string sql = deleted ? "DELETE FROM ExtraData WHERE Id = @Id"
                    : row.RowState == DataRowState.Added ? "INSERT INTO ExtraData (AvatarId, Name, Value) VALUES (@AvatarId, @Name, @Value)"
                    : "UPDATE ExtraData SET Name = @Name, Value = @Value WHERE Id = @Id";
                // A new or edited row whose Name is null is not written. The AcceptChanges at the
                // end still marks it unchanged, so later saves skip it as well unless it is edited
                // again.
                if (!deleted && row.IsNull("Name")) continue;
                using (SqlCommand cmd = new SqlCommand(sql, AConnection, ATransaction))
                {
                    // A deleted row gives its values only through the Original version, and
                    // reading its current Id would throw. A new row's Id is DBNull, which its
                    // INSERT does not use.
                    cmd.Parameters.AddWithValue("@Id", deleted ? row["Id", DataRowVersion.Original] : row["Id"]);
                    cmd.Parameters.AddWithValue("@AvatarId", AAvatarId);
                    cmd.Parameters.AddWithValue("@Name", deleted ? "" : row["Name"]);
                    cmd.Parameters.AddWithValue("@Value", deleted ? "" : row["Value"]);
                    cmd.ExecuteNonQuery();
                }
            }
            // This line is reached only when every command has succeeded: deleted rows are removed
            // and the others are marked unchanged. If a command throws, the row states stay as
            // they were.
            mData.AcceptChanges();
        }
    }
}
