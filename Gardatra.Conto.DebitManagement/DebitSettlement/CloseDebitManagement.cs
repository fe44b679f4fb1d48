using System.Data.SqlClient;

namespace Gardatra.Conto.DebitManagement.DebitSettlement
{
    // Closes a paid case: it gets the closing status and moves to the archive file (recorded by MakeStatusProcess), and its open todos are closed.
    public class CloseDebitManagement
    {
        public void ExecuteClosing(int ADebitId, int AStatusId, int AOldTypeId, int AArchiveFileId, int AOldFileId, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            // The old type and old file arrive as parameters instead of being read back, because
            // this update has already overwritten them by the time MakeStatusProcessRow records
            // the change.
            using (SqlCommand cmd = new SqlCommand("UPDATE DebitManagement SET IsClosed = 1, TypeId = @TypeId, DebitManagementFileId = @FileId WHERE Id = @Id", AConnection, ATransaction))
            {
                cmd.Parameters.AddWithValue("@TypeId", AStatusId);
                cmd.Parameters.AddWithValue("@FileId", AArchiveFileId);
                cmd.Parameters.AddWithValue("@Id", ADebitId);
                cmd.ExecuteNonQuery();
            }
            new MakeStatusProcess().MakeStatusProcessRow(ADebitId, AStatusId, AOldTypeId, AOldFileId, AConnection, ATransaction);
        }

        public void TodoClosing(int ADebitId, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            // Only events with TypeId 0 are changed, to TypeId 1, and each gets the same fixed
            // reason text in StornoDescription. A case with no such events changes nothing.
            using (SqlCommand cmd = new SqlCommand("UPDATE DebitManagementEvent SET TypeId = 1, StornoDescription = @Reason WHERE DebitManagementId = @Id AND TypeId = 0", AConnection, ATransaction))
            {
                cmd.Parameters.AddWithValue("@Reason", "Az ügylet kiegyenlítéssel lezárva");
                cmd.Parameters.AddWithValue("@Id", ADebitId);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
