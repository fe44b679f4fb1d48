using System;
using System.Data.SqlClient;

namespace Gardatra.Conto.MailSender
{
    /// <summary>
    /// The state of a queued e-mail (Email.TypeId).
    /// </summary>
    public enum EmailRowState
    {
        WaitToSend = 0,
        Sent = 1,
        Sending = 2,
        Lost = 3
    }

    /// <summary>
    /// One e-mail of the queue (a row of the Email table) that the message centre sends.
    /// </summary>
    public class EmailRow
    {
        public int Id { get; internal set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string FromName { get; set; }
        public string To { get; set; }
        public bool MailAsHtml { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? SentDate { get; set; }
        public int? SrcAvatarId { get; set; }
        public int? ContoUserId { get; set; }
    }

    /// <summary>
    /// Queues an e-mail in the Email table, in the caller's connection and transaction.
    /// </summary>
    public class MailSender
    {
        private readonly SqlConnection FConnection;
        private readonly SqlTransaction FTransaction;

        /// <summary>
        /// A positive avatar or user id is the new e-mail's sender; zero leaves it unset.
        /// </summary>
        public MailSender(int ASrcAvatarId, int AContoUserId, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            FConnection = AConnection;
            FTransaction = ATransaction;
            EmailRow = new EmailRow();
            if (ASrcAvatarId > 0)
                EmailRow.SrcAvatarId = ASrcAvatarId;
            if (AContoUserId > 0)
                EmailRow.ContoUserId = AContoUserId;
        }

        public EmailRow EmailRow { get; private set; }

        /// <summary>
        /// Writes the e-mail into the queue, waiting to be sent; EmailRow.Id is then its new key.
        /// </summary>
        public void Save()
        {
            using (SqlCommand cmd = new SqlCommand(
                @"INSERT INTO Email (TypeId, Subject, Body, FromName, [To], MailAsHtml, DueDate, SentDate, SrcAvatarId, ContoUserId)
                  VALUES (@TypeId, @Subject, @Body, @FromName, @To, @MailAsHtml, @DueDate, @SentDate, @SrcAvatarId, @ContoUserId)
                  SELECT CAST(SCOPE_IDENTITY() AS int)", FConnection, FTransaction))
            {
                cmd.Parameters.AddWithValue("@TypeId", (int)EmailRowState.WaitToSend);
                cmd.Parameters.AddWithValue("@Subject", (object)EmailRow.Subject ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Body", (object)EmailRow.Body ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@FromName", (object)EmailRow.FromName ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@To", EmailRow.To);
                cmd.Parameters.AddWithValue("@MailAsHtml", EmailRow.MailAsHtml);
                cmd.Parameters.AddWithValue("@DueDate", (object)EmailRow.DueDate ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@SentDate", (object)EmailRow.SentDate ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@SrcAvatarId", (object)EmailRow.SrcAvatarId ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ContoUserId", (object)EmailRow.ContoUserId ?? DBNull.Value);
                EmailRow.Id = Convert.ToInt32(cmd.ExecuteScalar());
            }
        }
    }

    /// <summary>
    /// Replaces the parameters of e-mail templates; the senders create it before they fill a mail.
    /// </summary>
    public class EmailParamReplace
    {
    }
}
