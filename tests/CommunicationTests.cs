/*
 * Tests for direct SMS sending, the gateway balance lookup, the SMS and e-mail viewers, the
 * statement e-mail and the SMS state icon column. The forms are driven through named controls and
 * private handlers inside Forms.Run. Message boxes are collected and closed by
 * Forms.ClosingMessages, whose returned list the tests count. Results are checked by reading the
 * Sms and Email tables afterwards. The constructor logs in as admin before every test, since xUnit
 * builds a new instance for each one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;
using Gardatra.Conto.DebitManagement.Communication;
using Gardatra.Conto.Login;
using Gardatra.Conto.MailSender;
using Gardatra.Custom;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Gardatra.Conto.Tests
{
    // Direct SMS with its phone picker and the gateway balance, the SMS and e-mail viewers, the statement e-mail
    // and the SMS state icons.
    [Collection("Forms")]
    public class CommunicationTests
    {
        public CommunicationTests()
        {
            ContoUser.Login("admin");
        }

        static int NewPartner(string name)
        {
            return Convert.ToInt32(Db.Scalar("INSERT INTO Partner (Name) VALUES (@p0) SELECT CAST(SCOPE_IDENTITY() AS int)", name));
        }

        static int SmsCount()
        {
            return Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Sms"));
        }

        [Fact]
        public void DirectSmsQueuesTheTextToTheNumberPickedAndNormalisedBySelectPhoneBrowser()
        {
            // Loads the settings to learn which contact channel counts as SMS, so the phone
            // contact below is one the picker offers.
            SettingsValue sv = new SettingsValue();
            sv.Load();
            // A unique partner name, so the picker's filter and the later lookup by ContactName
            // each find only this partner.
            string name = "Telefonos " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int partnerId = NewPartner(name);
            // The number is stored in a formatted national form; the picker has to normalise it to
            // "36305551234", as asserted below.
            Db.Scalar("INSERT INTO PartnerContact (PartnerId, ChannelId, Value) VALUES (@p0, @p1, '06-30/555-1234')", partnerId, sv.SmsChannelId);
            Forms.Run(() =>
            {
                using (DirectSmsDialog form = new DirectSmsDialog(string.Empty))
                {
                    form.Show();
                    // The picker is modal: a timer picks the partner in it as the user does and presses OK.
                    Timer timer = new Timer { Interval = 200 };
                    // Polls every 200 ms until the picker is open, because clicking
                    // selectPartnerBtn below blocks while the modal picker runs.
                    timer.Tick += (s, e) =>
                    {
                        SelectPhoneBrowser picker = Application.OpenForms.OfType<SelectPhoneBrowser>().FirstOrDefault();
                        // The first ticks can fire before the picker exists; the timer then keeps
                        // running.
                        if (picker == null) return;
                        // Stops at once, so a later tick cannot press OK on a second picker.
                        timer.Stop();
                        // The first 14 characters are the 10-character prefix plus 4 characters of
                        // the unique part, which is enough to single out this partner.
                        Forms.Get<TextBox>(picker, "partnerTextBox").Text = name.Substring(0, 14);
                        Forms.Call(picker, "Browser_RecRefreshCommand", null, EventArgs.Empty);
                        Forms.Click(picker, "OkBtn");
                    };
                    timer.Start();
                    Forms.Click(form, "selectPartnerBtn");
                    // Runs after the picker has closed and the click has returned.
                    timer.Dispose();
                    Assert.Equal("36305551234", Forms.Get<TextEdit>(form, "MobilNrTextBox").Text);

                    Forms.Get<TextBox>(form, "SmsTextBox").Text = "Kérjük, rendezze tartozását!";
                    Forms.Get<DateEdit>(form, "SendingDateEdit").Value = new DateTime(2026, 12, 20);
                    // Sending shows exactly one message. The text box is then cleared, while the
                    // number stays for the next message.
                    Assert.Single(Forms.ClosingMessages(() => Forms.Click(form, "ActionBtn")));
                    Assert.Equal("", Forms.Get<TextBox>(form, "SmsTextBox").Text);
                }
            });
            DataRow row = Db.Row("SELECT * FROM Sms WHERE ContactName = @p0", name);
            Assert.Equal("36305551234", row["PhoneNumber"]);
            Assert.Equal("Kérjük, rendezze tartozását!", row["Body"]);
            Assert.Equal(new DateTime(2026, 12, 20), row["DueDate"]);
            // New messages are queued as Sendable; sending itself is left to whatever processes
            // the Sms table.
            Assert.Equal((int)RowState.Sendable, row["TypeId"]);
        }

        [Fact]
        public void DirectSmsWithoutTextWarnsAndQueuesNothing()
        {
            // Counts the whole table, so any row added by this dialog would show up as a
            // difference.
            int before = SmsCount();
            Forms.Run(() =>
            {
                using (DirectSmsDialog form = new DirectSmsDialog("36301112222"))
                {
                    form.Show();
                    // Pressing send with an empty text gives one warning, and the number given to
                    // the constructor stays in place.
                    Assert.Single(Forms.ClosingMessages(() => Forms.Click(form, "ActionBtn")));
                    Assert.Equal("36301112222", Forms.Get<TextEdit>(form, "MobilNrTextBox").Text);
                }
            });
            Assert.Equal(before, SmsCount());
        }

        [Fact]
        public void BalanceLinkShowsTheGatewaysBalanceOfTheApiKey()
        {
            Forms.Run(() =>
            {
                // The dialog reads the gateway's "1234.5" with a decimal comma, as on the Hungarian machines it was made for.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // Switches to the hu-HU culture, which formats with a space as group separator and
                // a comma as decimal separator. The finally block restores the old culture so
                // later tests are not affected.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("hu-HU");
                try
                {
                    using (DirectSmsDialog form = new DirectSmsDialog(string.Empty))
                    {
                        form.Show();
                        // Switches to the second tab, which holds the gateway settings and the
                        // balance link.
                        Forms.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                        Forms.Get<TextBox>(form, "apibipTextBox").Text = "teszt";
                        Forms.Get<TextBox>(form, "urlbipTextBox").Text = "http://api.bipkampany.hu";
                        // A successful lookup shows no message box.
                        Assert.Empty(Forms.ClosingMessages(() => Forms.Call(form, "balanceLinkLabel_LinkClicked", null, null)));
                        Assert.Equal("4 321,50", Forms.Get<DecimalLabel>(form, "balanceDecimalLabel").Text);
                    }
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            });
        }

        [Fact]
        public void ABalanceThatEndsTheGatewaysReplyIsShown()
        {
            // A gateway that answers the balance alone, reached as the proxy for this one request.
            System.Net.Sockets.TcpListener gateway = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            gateway.Start();
            System.Threading.Tasks.Task answer = System.Threading.Tasks.Task.Run(() =>
            {
                // Accepts the single request that the balance lookup sends.
                using (System.Net.Sockets.TcpClient client = gateway.AcceptTcpClient())
                using (System.IO.StreamReader reader = new System.IO.StreamReader(client.GetStream()))
                {
                    // Reads the request's header lines until the blank line that ends them, so the
                    // reply is only sent after the full request has arrived.
                    while (reader.ReadLine().Length > 0) { }
                    // The body "balance=987.5" is 13 ASCII bytes, which matches Content-Length.
                    // Connection: close ends the reply with the balance as its last bytes.
                    byte[] reply = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 13\r\nConnection: close\r\n\r\nbalance=987.5");
                    client.GetStream().Write(reply, 0, reply.Length);
                }
            });
            System.Net.IWebProxy proxy = System.Net.WebRequest.DefaultWebProxy;
            // Routes every WebRequest through the local listener, so the balance lookup reaches it
            // whatever URL the dialog uses. The old proxy is put back in finally.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + ((System.Net.IPEndPoint)gateway.LocalEndpoint).Port);
            try
            {
                Forms.Run(() =>
                {
                    using (DirectSmsDialog form = new DirectSmsDialog(string.Empty))
                    {
                        form.Show();
                        Forms.Get<TextBox>(form, "apibipTextBox").Text = "rovid";
                        Forms.Get<TextBox>(form, "urlbipTextBox").Text = "http://api.bipkampany.hu";
                        Assert.Empty(Forms.ClosingMessages(() => Forms.Call(form, "balanceLinkLabel_LinkClicked", null, null)));
                        Assert.Equal("987,50", Forms.Get<DecimalLabel>(form, "balanceDecimalLabel").Text);
                    }
                });
                // Gives the listener task up to 5 seconds to finish writing before the listener is
                // stopped.
                answer.Wait(5000);
            }
            finally
            {
                System.Net.WebRequest.DefaultWebProxy = proxy;
                gateway.Stop();
            }
        }

        [Fact]
        public void BalanceOfAnUnknownApiKeyIsRefusedWithAWarning()
        {
            Forms.Run(() =>
            {
                using (DirectSmsDialog form = new DirectSmsDialog(string.Empty))
                {
                    form.Show();
                    Forms.Get<TextBox>(form, "apibipTextBox").Text = "nincs-ilyen";
                    Forms.Get<TextBox>(form, "urlbipTextBox").Text = "http://api.bipkampany.hu";
                    // An unknown key produces exactly one warning, and the label shows "-" in
                    // place of an amount.
                    Assert.Single(Forms.ClosingMessages(() => Forms.Call(form, "balanceLinkLabel_LinkClicked", null, null)));
                    Assert.Equal("-", Forms.Get<DecimalLabel>(form, "balanceDecimalLabel").Text);
                }
            });
        }

        [Fact]
        public void SmsViewerKeepsTheMessagesWithTheTextAndDropsTheOthers()
        {
            // The random token keeps this test's rows apart from rows left by other runs.
            string token = Guid.NewGuid().ToString("N").Substring(0, 10);
            // Two queued messages that differ only in their first word, so the filter has to match
            // on the whole text.
            Db.Scalar("INSERT INTO Sms (TypeId, DueDate, Body, PhoneNumber) VALUES (1, GETDATE(), @p0, '36301234567')", "alma " + token);
            Db.Scalar("INSERT INTO Sms (TypeId, DueDate, Body, PhoneNumber) VALUES (1, GETDATE(), @p0, '36301234567')", "körte " + token);
            Forms.Run(() =>
            {
                using (SmsViewerBrowser form = new SmsViewerBrowser())
                {
                    form.Show();
                    Forms.Get<TextEdit>(form, "MessageTextEdit").Text = "alma " + token;
                    // Filtering takes effect only when the list is refreshed.
                    Forms.Call(form, "Browser_RecRefreshCommand", null, EventArgs.Empty);
                    DataGridView grid = Forms.Get<CBrowserGrid>(form, "Browser");
                    Assert.Equal(1, grid.RowCount);
                    // The detail box shows the body of the current row, which here is the only row
                    // left.
                    Assert.Equal("alma " + token, Forms.Get<TextBox>(form, "textBox1").Text);
                }
            });
        }

        [Fact]
        public void EmailViewerKeepsTheMailsOfTheCheckedStatesAndDropsTheOthers()
        {
            string token = Guid.NewGuid().ToString("N").Substring(0, 10);
            Db.Scalar("INSERT INTO Email (TypeId, Subject, Body, [To], MailAsHtml) VALUES (@p0, @p1, 'elküldve', 'a@b.hu', 0)", (int)EmailRowState.Sent, token);
            // One sent and one failed mail with the same subject token. The failed one is dropped
            // by unchecking lostCheckBox below.
            Db.Scalar("INSERT INTO Email (TypeId, Subject, Body, [To], MailAsHtml) VALUES (@p0, @p1, 'sikertelen', 'a@b.hu', 0)", (int)EmailRowState.Lost, token);
            Forms.Run(() =>
            {
                using (EmailViewerBrowser form = new EmailViewerBrowser())
                {
                    form.Show();
                    Forms.Get<TextEdit>(form, "MessageTextEdit").Text = token;
                    Forms.Get<CheckBox>(form, "lostCheckBox").Checked = false;
                    Forms.Call(form, "Browser_RecRefreshCommand", null, EventArgs.Empty);
                    // Lets the grid's pending selection messages run, so the body box has been
                    // filled before it is read.
                    Application.DoEvents();
                    Assert.Equal(1, Forms.Get<CBrowserGrid>(form, "Browser").RowCount);
                    Assert.Equal("elküldve", Forms.Get<TextBox>(form, "BodyTextBox").Text);
                }
            });
        }

        [Fact]
        public void StatementMailCarriesTheCasesReferencesPaymentsAndBalance()
        {
            int partnerId = NewPartner("Egyenleg Kft.");
            int fileId = Convert.ToInt32(Db.Scalar("INSERT INTO DebitManagementFile (Name) VALUES ('Levél') SELECT CAST(SCOPE_IDENTITY() AS int)"));
            // A case with a debt of 1500 and no payment yet.
            int debitId = Convert.ToInt32(Db.Scalar("INSERT INTO DebitManagement (DebitManagementFileId, PartnerId, Identifier, DebitAmount) " +
                "VALUES (@p0, @p1, 'U-777', 1500) SELECT CAST(SCOPE_IDENTITY() AS int)", fileId, partnerId));
            // Two invoice references, 1000 and 500, adding up to the case's debt.
            Db.Scalar("INSERT INTO DebitManagementReference (DebitManagementId, Reference, Amount, PaidDeadline) VALUES (@p0, 'SZ-1', 1000, '2026-10-01')", debitId);
            Db.Scalar("INSERT INTO DebitManagementReference (DebitManagementId, Reference, Amount, PaidDeadline) VALUES (@p0, 'SZ-2', 500, '2026-11-01')", debitId);
            // One payment of 300, so the statement's balance is 1500 - 300 = 1200.
            Db.Scalar("INSERT INTO DebitManagementAquittance (DebitManagementId, PaidAmount, PaymentDate) VALUES (@p0, 300, '2026-11-15')", debitId);
            int avatarId = Db.NewAvatar();

            // Builds and queues the statement mail directly, without a form; the returned id is
            // the new Email row.
            int id = new SendingEmailDetail().Send(debitId, avatarId, "ugyfel@example.hu", "Egyenlegközlő", "<p>Tisztelt Ügyfelünk!</p>", true);

            DataRow row = Db.Row("SELECT * FROM Email WHERE Id = @p0", id);
            string body = (string)row["Body"];
            // The given HTML text comes first, with the generated table appended right after it.
            Assert.StartsWith("<p>Tisztelt Ügyfelünk!</p><TABLE", body);
            // The paid amount is formatted with the current culture's "#,##0.00", the same way the
            // statement formats it.
            foreach (string text in new[] { "Egyenleg Kft.", "U-777", "SZ-1", "SZ-2", "Befizetés", 300m.ToString("#,##0.00") })
                Assert.Contains(text, body);
            // The balance row has a right-aligned amount of 1200 in the same number format.
            Assert.Contains("Egyenleg:</P></FONT></TD><TD><FONT size=2 face=Tahoma><P ALIGN=LEFT></P></FONT></TD>" +
                "<TD><FONT size=2 face=Tahoma><P ALIGN=RIGHT>" + 1200m.ToString("#,##0.00") + "</P>", body);
            // The references are listed before the payment line.
            Assert.True(body.IndexOf("SZ-2") < body.LastIndexOf("Befizetés"));
            Assert.Equal(true, row["MailAsHtml"]);
            Assert.Equal(avatarId, row["SrcAvatarId"]);
            Assert.Equal("ugyfel@example.hu", row["To"]);
        }

        [Fact]
        public void SmsStateColumnShowsAnIconForEveryStateAndNoneForANonState()
        {
            Forms.Run(() =>
            {
                using (Form form = new Form())
                {
                    DataGridView grid = new DataGridView { AllowUserToAddRows = false };
                    // An object value type lets one column hold ints, a bool and a string, so the
                    // formatting can be tried on each kind.
                    SmsRowStateColumn column = new SmsRowStateColumn { ValueType = typeof(object) };
                    grid.Columns.Add(column);
                    form.Controls.Add(grid);
                    form.Show();
                    // The three defined states, an int outside them, a bool and a numeric string.
                    object[] values = { (int)RowState.Sendable, (int)RowState.Sent, (int)RowState.ErrorSending, 7, true, "2" };
                    foreach (object v in values) grid.Rows.Add(v);
                    // The first five values all format to an image. Only the string in the sixth
                    // row formats to null.
                    for (int i = 0; i < 5; i++)
                        Assert.IsAssignableFrom<Image>(grid.Rows[i].Cells[0].FormattedValue);
                    Assert.Null(grid.Rows[5].Cells[0].FormattedValue);
                }
            });
        }
    }
}
