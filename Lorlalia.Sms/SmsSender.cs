/*
 * Queues SMS messages in two ways. The Send overloads store an email row through MailSender,
 * addressed to the phone number with a fixed mail domain appended. The Sms properties with Save
 * insert a row straight into the Sms table, which MakeSmsRelation can then link to a case event.
 * The outer Send supplies its own connection and transaction, while the inner one joins the
 * caller's. Save must run before MakeSmsRelation, because the link uses the Id that Save assigns.
 */
using System;
using Gardatra.Conto.MailSender;
using Gardatra.Conto.Login;
using Gardatra.Db;
using System.Data.SqlClient;

namespace Lorlalia.Sms
{
    public class SmsSender
    {
        /// <summary>
        /// Opens its own connection and transaction and delegates to the seven-argument overload.
        /// It commits on success, rolls back and rethrows on any failure, and always closes the
        /// connection. It returns the new email row id.
        /// </summary>
        public int Send(string APhoneNumber, string AEmailBody, int AvatarId, DateTime ADueDate, bool IsHtml)
        {
            int result = 0;
            SqlConnection conn = ConnectionManager.GetSqlConnection();
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();
            try
            {
                // The connection is already open here, so the inner overload leaves it open and
                // the commit that follows can still use it.
                result = Send(APhoneNumber, AEmailBody, AvatarId, ADueDate, IsHtml, conn, trans);
                trans.Commit();
                return result;
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                conn.Close();
            }


        }

        /// <summary>
        /// Opens the connection only if it is Closed, and in that case closes it again in finally.
        /// IsHtml is not read, and the row is always stored as plain text.
        /// </summary>
        public int Send(string APhoneNumber, string AEmailBody, int AAvatarId, DateTime ADueDate, bool IsHtml, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            int result = 0;

            bool needClosing = false;

            if (AConnection.State == System.Data.ConnectionState.Closed)
            {
                AConnection.Open();
                needClosing = true;
            }
            try
            {
                MailSender ml = new MailSender(0, 0, AConnection, ATransaction);
                ml.EmailRow.Subject = "key=<SMS_GATEWAY_KEY>";
                ml.EmailRow.DueDate = ADueDate;
                ml.EmailRow.Body = AEmailBody;
                ml.EmailRow.FromName = null;
                // The phone number is used as given, with nothing checked or reformatted. For
                // example, "36301234567" simply gets the domain suffix.
                ml.EmailRow.To = APhoneNumber + "@bipkampany.hu";
                // An avatar id of zero or less leaves both SrcAvatarId and ContoUserId unset.
                if (AAvatarId > 0)
                    ml.EmailRow.SrcAvatarId = AAvatarId;
                ml.EmailRow.MailAsHtml = false;
                if (AAvatarId > 0)
                    ml.EmailRow.ContoUserId = ContoUser.Id;
                ml.Save();
                // Read after Save, so it holds the id the saved row received.
                result = ml.EmailRow.Id;
                ml = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (needClosing) AConnection.Close();
            }


            return result;


        }

        // One SMS of the Sms queue, written by Save in the caller's transaction (the package action's way).
        public int Id { get; private set; }
        public int SrcAvatarId { get; set; }
        public string PhoneNumber { get; set; }
        public string Body { get; set; }
        public int PartnerId { get; set; }
        public int ContoUserId { get; set; }
        public DateTime DueDate { get; set; }

        /// <summary>
        /// Clears every field for a new SMS and sets DueDate to today at midnight.
        /// </summary>
        public void NewSms()
        {
            Id = 0; SrcAvatarId = PartnerId = ContoUserId = 0; PhoneNumber = Body = string.Empty; DueDate = DateTime.Today;
        }

        /// <summary>
        /// Inserts one row with TypeId 0 and reads back its identity in the same batch, storing it
        /// in Id. Ids of zero or less are written as NULL; for example, PartnerId 0 becomes NULL
        /// and 17 stays 17.
        /// </summary>
        public void Save(SqlConnection AConnection, SqlTransaction ATransaction)
        {
            using (SqlCommand cmd = new SqlCommand("INSERT INTO Sms (TypeId, DueDate, Body, PhoneNumber, PartnerId, ContoUserId, SrcAvatarId) " +
                "VALUES (0, @DueDate, @Body, @PhoneNumber, @PartnerId, @ContoUserId, @SrcAvatarId) SELECT CAST(SCOPE_IDENTITY() AS int)", AConnection, ATransaction))
            {
                cmd.Parameters.AddWithValue("@DueDate", DueDate);
                cmd.Parameters.AddWithValue("@Body", Body);
                cmd.Parameters.AddWithValue("@PhoneNumber", PhoneNumber);
                cmd.Parameters.AddWithValue("@PartnerId", PartnerId > 0 ? (object)PartnerId : DBNull.Value);
                cmd.Parameters.AddWithValue("@ContoUserId", ContoUserId > 0 ? (object)ContoUserId : DBNull.Value);
                cmd.Parameters.AddWithValue("@SrcAvatarId", SrcAvatarId > 0 ? (object)SrcAvatarId : DBNull.Value);
                Id = Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        // Links the saved SMS to the record it was sent for; 982 is a case event (DebitManagementEventToSms).
        public void MakeSmsRelation(int ARecordId, int ATableType, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            // Any table type other than 982 throws before the database is touched. If Save has not
            // run, SmsId is written as 0.
            if (ATableType != 982) throw new ArgumentException("Ismeretlen kapcsolat: " + ATableType);
            using (SqlCommand cmd = new SqlCommand("INSERT INTO DebitManagementEventToSms (SmsId, DebitManagementEventId) VALUES (@SmsId, @EventId)", AConnection, ATransaction))
            {
                cmd.Parameters.AddWithValue("@SmsId", Id);
                cmd.Parameters.AddWithValue("@EventId", ARecordId);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
