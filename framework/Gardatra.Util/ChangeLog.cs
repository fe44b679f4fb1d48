/*
 * Keeps a written log of DataTable edits. RowChange turns each added, modified or deleted row into
 * one line read from its row versions. The public methods either join these lines into one text
 * for a record or store them one by one for a table, through Insert on the caller's connection and
 * transaction. Logging has to happen before AcceptChanges, because afterwards the rows are
 * Unchanged and yield nothing. Show reads the log rows back with each user's name and lists them
 * in a modal grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Gardatra.Db;

namespace Gardatra.Util
{
    // The codes of the tables whose changes are logged as a whole (ChangeLog.TableType); the letter
    // templates log theirs as 992.
    public enum TableType { DebitManagementFile = 991 }

    // Describes the pending changes of DataTables in words and stores them in the ChangeLog table, either
    // for a record (by its AvatarId) or for a table (by its TableType); shows the stored log.
    public static class ChangeLog
    {
        // The pending changes of every added, modified or deleted row of the table, one row a line.
        public static string MakeRecordChangeLog(DataTable ATable)
        {
            StringBuilder log = new StringBuilder();
            foreach (DataRow row in ATable.Rows)
            {
                string line = RowChange(row);
                // Unchanged rows, and modified rows whose values all compare equal, give empty
                // lines and are left out.
                if (line.Length > 0) log.AppendLine(line);
            }
            // TrimEnd drops the last line break; a table without changes gives an empty string,
            // which StoreRecordChangeLog skips.
            return log.ToString().TrimEnd();
        }

        // Stores the log of a record; an empty log (nothing changed) stores nothing.
        public static void StoreRecordChangeLog(string ALog, int AAvatarId, int AUserId, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            if (!string.IsNullOrEmpty(ALog))
                Insert(AAvatarId, null, null, AUserId, ALog, AConnection, ATransaction);
        }

        // Stores one log row for every pending change of the table, with the row's key.
        public static void StoreTableChangeLog(DataTable ATable, int ATableType, int AUserId, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            foreach (DataRow row in ATable.Rows)
            {
                string line = RowChange(row);
                if (line.Length == 0) continue;
                // Deleted rows keep only their Original values, and reading Current from them
                // throws.
                DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                // The key is logged only for a single-column primary key; a composite key, no key
                // or a value that is not an int leaves RecordId null.
                object key = ATable.PrimaryKey.Length == 1 ? row[ATable.PrimaryKey[0], version] : null;
                // Each row gets its own log row, with AvatarId null.
                Insert(null, ATableType, key is int ? key : null, AUserId, line, AConnection, ATransaction);
            }
        }

        public static void ShowRecordChangeLog(int AAvatarId, IWin32Window AOwner)
        {
            Show("c.AvatarId = @Key", AAvatarId, AOwner);
        }

        public static void ShowTableChangeLog(TableType ATableType, IWin32Window AOwner)
        {
            Show("c.TableType = @Key", (int)ATableType, AOwner);
        }

        private static string RowChange(DataRow ARow)
        {
            StringBuilder s = new StringBuilder();
            DataTable table = ARow.Table;
            switch (ARow.RowState)
            {
                case DataRowState.Added:
                    s.Append("Új tétel (").Append(table.TableName).Append("):");
                    // Binary columns and null values are left out of the listing.
                    foreach (DataColumn c in table.Columns)
                        if (c.DataType != typeof(byte[]) && !(ARow[c] is DBNull))
                            s.Append(' ').Append(c.ColumnName).Append(" = ").Append(ARow[c]).Append(';');
                    break;
                case DataRowState.Modified:
                    foreach (DataColumn c in table.Columns)
                    {
                        object before = ARow[c, DataRowVersion.Original], after = ARow[c, DataRowVersion.Current];
                        // Equals compares the boxed values by value, so 5 and 5 count as equal
                        // while 5 and DBNull do not.
                        if (c.DataType != typeof(byte[]) && !Equals(before, after))
                            s.Append(' ').Append(c.ColumnName).Append(": ").Append(Text(before)).Append(" -> ").Append(Text(after)).Append(';');
                    }
                    // The heading is put in front only when some column differed, giving a line
                    // such as Módosítás (Partner): Name: A -> B;
                    if (s.Length > 0) s.Insert(0, "Módosítás (" + table.TableName + "):");
                    break;
                case DataRowState.Deleted:
                    s.Append("Törlés (").Append(table.TableName).Append("):");
                    foreach (DataColumn c in table.Columns)
                        if (c.DataType != typeof(byte[]) && !(ARow[c, DataRowVersion.Original] is DBNull))
                            s.Append(' ').Append(c.ColumnName).Append(" = ").Append(ARow[c, DataRowVersion.Original]).Append(';');
                    break;
            }
            return s.ToString();
        }

        private static string Text(object AValue)
        {
            // null and DBNull read as (üres), so a cleared field logs as old -> (üres).
            return AValue is DBNull || AValue == null ? "(üres)" : AValue.ToString();
        }

        private static void Insert(object AAvatarId, object ATableType, object ARecordId, int AUserId, string ADescription,
            SqlConnection AConnection, SqlTransaction ATransaction)
        {
            using (SqlCommand cmd = new SqlCommand(
                @"INSERT INTO ChangeLog (AvatarId, TableType, RecordId, ContoUserId, ChangeDate, Description)
                  VALUES (@AvatarId, @TableType, @RecordId, @ContoUserId, @ChangeDate, @Description)", AConnection, ATransaction))
            {
                cmd.Parameters.Add("@AvatarId", SqlDbType.Int).Value = AAvatarId ?? DBNull.Value;
                cmd.Parameters.Add("@TableType", SqlDbType.Int).Value = ATableType ?? DBNull.Value;
                cmd.Parameters.Add("@RecordId", SqlDbType.Int).Value = ARecordId ?? DBNull.Value;
                // A user id of 0 or less is stored as NULL.
                cmd.Parameters.Add("@ContoUserId", SqlDbType.Int).Value = AUserId > 0 ? (object)AUserId : DBNull.Value;
                // The time is taken from this machine's local clock at the moment of storing.
                cmd.Parameters.Add("@ChangeDate", SqlDbType.DateTime).Value = DateTime.Now;
                // Size -1 sends the description as nvarchar(max), so long logs are not cut.
                cmd.Parameters.Add("@Description", SqlDbType.NVarChar, -1).Value = ADescription;
                // The caller's connection has to be open already, because this method opens none.
                cmd.ExecuteNonQuery();
            }
        }

        // Lists the matching log rows, newest first, in a modal window.
        private static void Show(string AWhere, int AKey, IWin32Window AOwner)
        {
            DataTable log = new DataTable("ChangeLog");
            using (SqlConnection conn = ConnectionManager.GetSqlConnection())
            using (SqlCommand cmd = new SqlCommand(
                "SELECT c.ChangeDate AS [Időpont], u.FullName AS [Felhasználó], c.Description AS [Változás] " +
                "FROM ChangeLog c LEFT JOIN ContoUser u ON u.Id = c.ContoUserId WHERE " + AWhere + " ORDER BY c.ChangeDate DESC, c.Id DESC", conn))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                // The key goes in as a parameter, while AWhere comes only from the two public Show
                // methods.
                cmd.Parameters.AddWithValue("@Key", AKey);
                adapter.Fill(log);
            }
            using (Form form = new Form())
            {
                form.Text = "Változásnapló";
                form.Font = new Font("Tahoma", 8.25F);
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(700, 400);
                DataGridView grid = new DataGridView
                {
                    Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                    RowHeadersVisible = false, BackgroundColor = Color.White, DataSource = log,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                    AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells
                };
                // Columns exist only once binding is complete, so they are styled here. Column 2
                // is Változás, which wraps its text and gets three times the default fill weight.
                grid.DataBindingComplete += (s, e) =>
                {
                    grid.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    grid.Columns[2].FillWeight = 300;
                };
                form.Controls.Add(grid);
                // Without an owner the window is shown modal on its own; with an owner it is
                // centred on that owner.
                if (AOwner == null) form.ShowDialog(); else form.ShowDialog(AOwner);
            }
        }
    }
}
