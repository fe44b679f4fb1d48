/*
 * Checks that SMS and e-mail sending both queue rows in the Email table, read back through the Db
 * helpers. An SMS becomes a plain-text mail addressed to the number at the gateway domain, with
 * the WaitToSend row state. The sender columns are filled from the avatar and the logged-in
 * ContoUser. Avatar 0 leaves both columns unset, and an avatar id with no row makes the insert
 * fail without leaving a row. The overloads that take a connection and transaction leave commit,
 * rollback and the open connection to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Gardatra.Conto.DebitManagement;
using Gardatra.Conto.Login;
using Gardatra.Conto.MailSender;
using Gardatra.Db;
using Lorlalia.Sms;
using Xunit;

namespace Gardatra.Conto.Tests
{
    public class MailQueueTests
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so each test starts logged in as admin; the
        /// ContoUser.Id assertions below depend on this.
        /// </summary>
        public MailQueueTests()
        {
            ContoUser.Login("admin");
        }

        [Fact]
        public void SignInTakesTheUserOfTheContoUserTableAndRefusesAnUnknownName()
        {
            Assert.Equal(Db.Scalar("SELECT Id FROM ContoUser WHERE LoginName = 'admin'"), ContoUser.Id);
            // A login name with no ContoUser row is refused with an ApplicationException, not by
            // returning a result.
            Assert.Throws<ApplicationException>(() => ContoUser.Login("nincs ilyen"));
        }

        [Fact]
        public void SmsIsQueuedAsAGatewayMailOfTheAvatarAndTheUser()
        {
            int avatarId = Db.NewAvatar();
            // A fixed due date, so that it can be compared exactly with the stored DueDate column.
            DateTime due = new DateTime(2026, 12, 20, 10, 30, 0);

            int id = new SmsSender().Send("36301234567", "Kérjük, fizessen.", avatarId, due, true);

            DataRow row = Db.Row("SELECT * FROM Email WHERE Id = @p0", id);
            // The recipient is the number joined to the gateway's mail domain, so the SMS travels
            // through the ordinary mail queue.
            Assert.Equal("36301234567@bipkampany.hu", row["To"]);
            Assert.Equal("Kérjük, fizessen.", row["Body"]);
            Assert.Equal(due, row["DueDate"]);
            Assert.Equal(false, row["MailAsHtml"]);
            Assert.Equal(avatarId, row["SrcAvatarId"]);
            Assert.Equal(ContoUser.Id, row["ContoUserId"]);
            // TypeId holds the queue state as the integer value of EmailRowState.
            Assert.Equal((int)EmailRowState.WaitToSend, row["TypeId"]);
        }

        [Fact]
        public void SmsWithoutAvatarLeavesBothSenderFieldsUnset()
        {
            // Avatar 0 stands for no avatar: SrcAvatarId and ContoUserId both stay DBNull, even
            // though a user is logged in.
            int id = new SmsSender().Send("36201111111", "Emlékeztető", 0, DateTime.Today, false);

            DataRow row = Db.Row("SELECT SrcAvatarId, ContoUserId FROM Email WHERE Id = @p0", id);
            Assert.Equal(DBNull.Value, row["SrcAvatarId"]);
            Assert.Equal(DBNull.Value, row["ContoUserId"]);
        }

        [Fact]
        public void SmsOfAMissingAvatarIsRefusedAndNothingStays()
        {
            // int.MaxValue is used as an avatar id that no row has, and the insert then fails with
            // a SqlException.
            Assert.Throws<SqlException>(() => new SmsSender().Send("36709999999", "Hiba", int.MaxValue, DateTime.Today, false));

            // The failed send leaves no partial Email row for that recipient.
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM Email WHERE [To] = '36709999999@bipkampany.hu'"));
        }

        [Fact]
        public void SmsInTheCallersTransactionStaysOnlyWhenCommitted()
        {
            using (SqlConnection conn = ConnectionManager.GetSqlConnection())
            {
                conn.Open();
                SqlTransaction tx = conn.BeginTransaction();
                // The row written inside the rolled-back transaction must disappear, while the one
                // in the committed transaction stays.
                new SmsSender().Send("36302222222", "Elvetve", 0, DateTime.Today, false, conn, tx);
                tx.Rollback();
                tx = conn.BeginTransaction();
                int committed = new SmsSender().Send("36302222222", "Megmarad", 0, DateTime.Today, false, conn, tx);
                tx.Commit();

                // Send does not close a connection it was given, so the caller still owns it
                // afterwards.
                Assert.Equal(ConnectionState.Open, conn.State);
                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM Email WHERE Body = 'Elvetve'"));
                Assert.Equal("Megmarad", Db.Row("SELECT Body FROM Email WHERE Id = @p0", committed)["Body"]);
            }
        }

        [Fact]
        public void EmailIsQueuedWithItsSubjectSenderAndSentDate()
        {
            int avatarId = Db.NewAvatar();

            int id = new SendingEmail().Send("ugyfel@example.hu", "Fizetési felszólítás", "Tisztelt Ügyfelünk!", avatarId);

            DataRow row = Db.Row("SELECT * FROM Email WHERE Id = @p0", id);
            Assert.Equal("ugyfel@example.hu", row["To"]);
            Assert.Equal("Fizetési felszólítás", row["Subject"]);
            Assert.Equal("Tisztelt Ügyfelünk!", row["Body"]);
            Assert.Equal(avatarId, row["SrcAvatarId"]);
            Assert.Equal(ContoUser.Id, row["ContoUserId"]);
            // SentDate is stamped when Send runs; a one-minute window allows for a slow test run.
            Assert.True(DateTime.Now - (DateTime)row["SentDate"] < TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void EmailInTheCallersTransactionIsSeenByAnotherConnectionAfterCommit()
        {
            int avatarId = Db.NewAvatar();
            using (SqlConnection conn = ConnectionManager.GetSqlConnection())
            {
                conn.Open();
                SqlTransaction tx = conn.BeginTransaction();
                int id = new SendingEmail().Send("penzugy@example.hu", "Egyenleg", "Egyenlegközlő", avatarId, conn, tx);
                tx.Commit();

                // The row is read back only after Commit, so it must be visible to a read made
                // after the transaction ends.
                Assert.Equal("penzugy@example.hu", Db.Row("SELECT [To] FROM Email WHERE Id = @p0", id)["To"]);
            }
        }
    }
}
