/*
 * Saves one outgoing email as a row through MailSender, inside either a caller's connection and
 * transaction or ones it sets up itself. The short Send overload opens a connection, begins a
 * transaction and hands both to the long overload. It commits on success, rolls back and rethrows
 * on any exception, and closes the connection in every case. The long overload opens the given
 * connection only if it is closed, closes it again only in that case, and returns the saved row's
 * Id.
 */
using System;
using System.Data.SqlClient;

namespace Gardatra.Conto.DebitManagement
{
	public class SendingEmail
	{
		public int Send(string AEmailAddress, string AEmailSubject, string AEmailBody, int AvatarId)
		{
			int mailId = 0;
			SqlConnection LConnection =
				Gardatra.Db.ConnectionManager.GetSqlConnection();
			LConnection.Open();
			SqlTransaction LTransaction = LConnection.BeginTransaction();

			try
			{
				mailId = Send(AEmailAddress, AEmailSubject, AEmailBody, AvatarId,
					LConnection, LTransaction);

				LTransaction.Commit();
				return mailId;
			}
			catch
			{
				LTransaction.Rollback();
				throw;
			}
			finally
			{
				LConnection.Close();
			}
		}

		public int Send(string AEmailAddress, string AEmailSubject, string AEmailBody,
			int AAvatarId, SqlConnection AConnection, SqlTransaction ATransaction)
		{
			int mailId = 0;

			bool LICreatedConnection = false;

			// A connection the caller passes already open is left open here, so the caller's
			// transaction can go on using it.
			if (AConnection.State == System.Data.ConnectionState.Closed)
			{
				AConnection.Open();

				LICreatedConnection = true;
			}

			try
			{
				Gardatra.Conto.MailSender.MailSender LMailSender =
					new Gardatra.Conto.MailSender.MailSender(0, 0,
					AConnection, ATransaction);

				Gardatra.Conto.MailSender.EmailParamReplace EmailParamReplace =
					new Gardatra.Conto.MailSender.EmailParamReplace();

				LMailSender.EmailRow.Subject = AEmailSubject;
				LMailSender.EmailRow.Body = AEmailBody;
				LMailSender.EmailRow.FromName =
					null;
				LMailSender.EmailRow.To = AEmailAddress;
				LMailSender.EmailRow.SentDate = DateTime.Now;
				LMailSender.EmailRow.SrcAvatarId = AAvatarId;
				LMailSender.EmailRow.ContoUserId = Gardatra.Conto.Login.ContoUser.Id;

				LMailSender.Save();

				// Read after Save, so the returned Id is the one the saved row holds.
				mailId = LMailSender.EmailRow.Id;
				LMailSender = null;
			}
			// The caller owns the transaction and rolls it back.
			finally
			{
				if (LICreatedConnection)
					AConnection.Close();
			}

			return mailId;
		}
	}
}
