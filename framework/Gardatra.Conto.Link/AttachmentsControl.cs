/*
 * Keeps a record's attached files in an in-memory table that the grid shows. Rows read from the
 * database start unchanged and carry no content, new rows hold the file bytes with a null Id, and
 * removed rows stay in the table as deleted rows. LoadAttachments refills the table while
 * replaying these pending changes. SaveAttachments turns deleted rows into FileStore deletes and
 * added rows into FileStore plus Attachment inserts inside the caller's transaction, then accepts
 * the changes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Gardatra.Conto.Link
{
    // The files of a record (its AvatarId): FileStore rows linked by Attachment rows. Added and removed files are kept
    // until SaveAttachments writes them in the caller's transaction; a stored file can be saved to disk.
    public class AttachmentsControl : UserControl
    {
        /// <summary>
        /// Row states are the record of pending changes: Added means not yet stored, and Deleted
        /// means to be removed on save.
        /// </summary>
        private readonly DataTable mFiles = new DataTable("Attachment");
        private readonly DataGridView mGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public AttachmentsControl()
        {
            mFiles.Columns.Add("Id", typeof(int));
            mFiles.Columns.Add("Name", typeof(string));
            mFiles.Columns.Add("CreateDate", typeof(DateTime));
            // FileContent is filled only for files attached in this session; rows loaded from the
            // database leave it DBNull.
            mFiles.Columns.Add("FileContent", typeof(byte[]));
            ToolStrip tools = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            tools.Items.Add("Fájl csatolása...", null, (s, e) => { using (OpenFileDialog d = new OpenFileDialog()) if (d.ShowDialog(this) == DialogResult.OK) AddFile(d.FileName); });
            tools.Items.Add("Mentés fájlba...", null, (s, e) => SaveCurrent());
            // Deleting a row that is still Added drops it from the table at once, so a file
            // attached and then removed before saving is never written.
            tools.Items.Add("Törlés", null, (s, e) => { if (mGrid.CurrentRow != null) ((DataRowView)mGrid.CurrentRow.DataBoundItem).Row.Delete(); });
            mGrid.AutoGenerateColumns = false;
            mGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Fájl neve" });
            mGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CreateDate", HeaderText = "Csatolva", FillWeight = 40 });
            mGrid.DataSource = mFiles;
            Controls.Add(mGrid);
            Controls.Add(tools);
        }

        // Attaches a file from disk; it is stored by the next SaveAttachments.
        public void AddFile(string APath)
        {
            mFiles.Rows.Add(null, Path.GetFileName(APath), DateTime.Now, File.ReadAllBytes(APath));
        }

        // Writes the current file's content to APath (stored files are read from the database).
        public void SaveFile(int ARowIndex, string APath)
        {
            DataRow row = ((DataRowView)mGrid.Rows[ARowIndex].DataBoundItem).Row;
            byte[] content = row["FileContent"] as byte[];
            // A null content means the row came from the database, so the bytes are read by its Id
            // on a separate connection.
            if (content == null)
                using (SqlConnection con = Gardatra.Db.ConnectionManager.GetSqlConnection())
                using (SqlCommand cmd = new SqlCommand("SELECT FileContent FROM FileStore WHERE Id = @Id", con))
                {
                    cmd.Parameters.AddWithValue("@Id", row["Id"]);
                    con.Open();
                    content = (byte[])cmd.ExecuteScalar();
                }
            File.WriteAllBytes(APath, content);
        }

        private void SaveCurrent()
        {
            if (mGrid.CurrentRow == null) return;
            // Cell 0 is the Name column, so the dialog proposes the attached file's name.
            using (SaveFileDialog d = new SaveFileDialog { FileName = (string)mGrid.CurrentRow.Cells[0].Value })
                if (d.ShowDialog(this) == DialogResult.OK) SaveFile(mGrid.CurrentRow.Index, d.FileName);
        }

        // Shows the record's stored files; the files attached or removed since the last SaveAttachments stay so.
        public void LoadAttachments(int AAvatarId, SqlConnection AConnection)
        {
            // Captured before Clear, since Clear discards the added and deleted rows.
            DataTable pending = mFiles.GetChanges();
            mFiles.Clear();
            using (SqlCommand cmd = new SqlCommand("SELECT f.Id, f.Name, f.CreateDate FROM Attachment a JOIN FileStore f ON f.Id = a.ToFileStoreId " +
                "WHERE a.FromAvatarId = @AvatarId ORDER BY f.CreateDate, f.Id", AConnection))
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                cmd.Parameters.AddWithValue("@AvatarId", AAvatarId);
                da.Fill(mFiles);
            }
            // Makes the freshly loaded rows unchanged, so afterwards only the replayed pending
            // changes count as changes.
            mFiles.AcceptChanges();
            if (pending == null) return;
            // Example: stored files 5 and 7, with file 7 removed and a.pdf attached. After the
            // refill a.pdf is imported as Added and row 7 is deleted again; any pending row that
            // is not Added is looked up by its original Id.
            foreach (DataRow row in pending.Rows)
                if (row.RowState == DataRowState.Added) mFiles.ImportRow(row);
                else foreach (DataRow stored in mFiles.Select("Id = " + row["Id", DataRowVersion.Original])) stored.Delete();
        }

        public void SaveAttachments(int AAvatarId, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            // Deleted rows keep only their Original version, so the Id is read from it.
            foreach (DataRow row in mFiles.Select(null, null, DataViewRowState.Deleted))
                Run("DELETE FROM FileStore WHERE Id = @Id", AConnection, ATransaction, "@Id", row["Id", DataRowVersion.Original]);
            // One batch inserts the FileStore row, links it in Attachment through SCOPE_IDENTITY
            // and returns the new Id, which is written back into the row. The extension is taken
            // from the name: report.pdf gives PDF, and a name without one gives an empty string.
            foreach (DataRow row in mFiles.Select(null, null, DataViewRowState.Added))
                row["Id"] = Run("INSERT INTO FileStore (SrcAvatarId, CreateDate, AccessLevelId, IsGenerated, IsArchiveable, IsArchived, Name, OriginalName, FileExtension, FileContent) " +
                    "VALUES (@AvatarId, GETDATE(), 0, 0, 0, 0, @Name, @Name, @Ext, @Content) DECLARE @FileId int SET @FileId = SCOPE_IDENTITY() " +
                    "INSERT INTO Attachment (FromAvatarId, ToFileStoreId, IsGenerated, isDefault) VALUES (@AvatarId, @FileId, 0, 0) SELECT @FileId",
                    AConnection, ATransaction, "@AvatarId", AAvatarId, "@Name", row["Name"], "@Ext", Path.GetExtension((string)row["Name"]).TrimStart('.').ToUpper(), "@Content", row["FileContent"]);
            // Marks all written rows unchanged and removes the deleted ones, so a repeated save
            // writes nothing twice.
            mFiles.AcceptChanges();
        }

        private static object Run(string ASql, SqlConnection AConnection, SqlTransaction ATransaction, params object[] ANameValues)
        {
            using (SqlCommand cmd = new SqlCommand(ASql, AConnection, ATransaction))
            {
                // ANameValues alternates parameter names and values. ExecuteScalar returns the
                // first column of the first row, or null when the statement returns no rows, as
                // with the DELETE.
                for (int i = 0; i < ANameValues.Length; i += 2) cmd.Parameters.AddWithValue((string)ANameValues[i], ANameValues[i + 1]);
                return cmd.ExecuteScalar();
            }
        }
    }
}
