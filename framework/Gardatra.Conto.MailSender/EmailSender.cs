using System;
using System.Data.SqlClient;
using Gardatra.Conto.Login;

namespace Gardatra.Conto.MailSender
{
    // Queues one e-mail for the message centre in the caller's transaction; gives the new Email row's id.
    public class EmailSender
    {
        public int Send(string AAddress, string ASubject, string ABody, int AAvatarId, DateTime ADueDate, bool AIsHtml,
            SqlConnection AConnection, SqlTransaction ATransaction)
        {
            MailSender ml = new MailSender(AAvatarId, ContoUser.Id, AConnection, ATransaction);
            ml.EmailRow.To = AAddress;
            ml.EmailRow.Subject = ASubject;
            ml.EmailRow.Body = ABody;
            ml.EmailRow.MailAsHtml = AIsHtml;
            ml.EmailRow.DueDate = ADueDate;
            ml.Save();
            return ml.EmailRow.Id;
        }
    }
}
