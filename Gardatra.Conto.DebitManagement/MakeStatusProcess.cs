using System.Data.SqlClient;

namespace Gardatra.Conto.DebitManagement
{
    // Records a case's status change in DebitManagementStatusProcess: new status and the case's (already moved) file,
    // old status and old file. An old status of 0 (a new case) is stored as NULL, so it cannot be restored; an old file
    // of 0 (not moved) is stored as the case's file.
    public class MakeStatusProcess
    {
        public void MakeStatusProcessRow(int ADebitId, int ANewTypeId, int AOldTypeId, int AOldFileId, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            using (SqlCommand cmd = new SqlCommand(
                "INSERT INTO DebitManagementStatusProcess (DebitManagementId, DebitManagementStatusId, OldStatus, DebitManagementFileId, OldFileId, StatusDate, ContoUserId) " +
                "SELECT Id, @NewTypeId, NULLIF(@OldTypeId, 0), DebitManagementFileId, " +
                "CASE WHEN @OldTypeId = 0 THEN NULL WHEN @OldFileId = 0 THEN DebitManagementFileId ELSE @OldFileId END, GETDATE(), @UserId " +
                "FROM DebitManagement WHERE Id = @Id", AConnection, ATransaction))
            {
                cmd.Parameters.AddWithValue("@Id", ADebitId);
                cmd.Parameters.AddWithValue("@NewTypeId", ANewTypeId);
                cmd.Parameters.AddWithValue("@OldTypeId", AOldTypeId);
                cmd.Parameters.AddWithValue("@OldFileId", AOldFileId);
                cmd.Parameters.AddWithValue("@UserId", Gardatra.Conto.Login.ContoUser.Id > 0 ? (object)Gardatra.Conto.Login.ContoUser.Id : System.DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
    }

    // The states of a case's todo (DebitManagementEvent.TypeId): open (waiting for its message), closed with a reason, done.
    public enum DebitEventType
    {
        NeedToSendMsg = 0,
        Storno = 1,
        Finalized = 2
    }
}
