/*
 * Opens a stored file for the user. Its content is read by Id, written to a temporary file named
 * after the Id and its extension, and handed to the shell to open with the associated program.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Gardatra.Base;

namespace Gardatra.Conto.MailSender
{
    // The stored files (FileStore): View writes the file into the temporary folder and opens it with its program.
    public static class FileStoreUtils
    {
        public static void View(IWin32Window AOwner, int AFileStoreId, SqlConnection AConnection)
        {
            string path;
            // The connection is opened only if it was closed, and in that case it is closed again
            // in finally, so a caller's open connection stays open.
            bool open = AConnection.State == System.Data.ConnectionState.Closed;
            if (open) AConnection.Open();
            try
            {
                using (SqlCommand cmd = new SqlCommand("SELECT Id, FileExtension, FileContent FROM FileStore WHERE Id = @Id", AConnection))
                {
                    cmd.Parameters.AddWithValue("@Id", AFileStoreId);
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // A missing row or empty content shows a warning and returns before
                        // anything is written.
                        if (!reader.Read() || reader.IsDBNull(2))
                        {
                            CMessageBox.Warning(AOwner, "A fájl nem található!");
                            return;
                        }
                        // Dots around the extension are trimmed and the rest is lowercased: id 42
                        // with PDF gives FileStore_42.pdf in the temp folder, and an earlier file
                        // of that name is overwritten.
                        string ext = reader.IsDBNull(1) ? string.Empty : "." + reader.GetString(1).Trim('.').ToLowerInvariant();
                        path = Path.Combine(Path.GetTempPath(), "FileStore_" + AFileStoreId + ext);
                        File.WriteAllBytes(path, (byte[])reader[2]);
                    }
                }
            }
            finally
            {
                if (open) AConnection.Close();
            }
            try
            {
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(AOwner, "A fájl megnyitása nem sikerült: " + path, ex.Message);
            }
        }
    }
}
