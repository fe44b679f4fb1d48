/*
 * Drives the case-event package forms, grouped sending and letter printing inside Forms.Run,
 * seeding rows with plain SQL and then asserting what the forms wrote to the database. Id returns
 * the identity of each seeding insert, and NewCase, ShowPackageAction and ShowGrouped build the
 * cases and the opened forms the tests share. Every test runs logged in as admin. The letter test
 * writes a parameter file beside the executable and always deletes it. The Forms collection keeps
 * these tests out of parallel runs with other classes in that collection.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;
using Gardatra.Conto.Login;
using Gardatra.Custom;
using Xunit;

namespace Gardatra.Conto.Tests
{
    // The package action of a case event, grouped package sending and moving closed cases to the archive, through their forms.
    [Collection("Forms")]
    public class PackageTests
    {
        /// <summary>
        /// Runs before every fact, because the queued mails and SMS rows are stamped with the
        /// logged-in user.
        /// </summary>
        public PackageTests()
        {
            ContoUser.Login("admin");
        }

        /// <summary>
        /// Appends SCOPE_IDENTITY to the same batch, so the key of the insert just run is returned;
        /// the SQL must therefore be a single INSERT into a table with an identity column.
        /// </summary>
        static int Id(string sql, params object[] args)
        {
            return Convert.ToInt32(Db.Scalar(sql + " SELECT CAST(SCOPE_IDENTITY() AS int)", args));
        }

        // A case of a new partner in the file, of the status, with an avatar, the debt and the paid sum.
        static int NewCase(int partner, int file, int status, string identifier, decimal debt, decimal paid, out int avatar)
        {
            // Each case gets its own new avatar; mails, SMS rows and attachments of the case are
            // later found through it.
            avatar = Db.NewAvatar();
            int id = Id(@"INSERT INTO DebitManagement (DebitManagementFileId, PartnerId, TypeId, Identifier, DebitAmount, AvatarId)
                          VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", file, partner, status, identifier, debt, avatar);
            // A positive paid sum adds an acquittance dated today. A debt of 1000 with 200 paid
            // leaves 800, which the grouped SMS test expects in its #OSSZEG text.
            if (paid > 0) Db.Scalar("INSERT INTO DebitManagementAquittance (DebitManagementId, PaidAmount, PaymentDate) VALUES (@p0, @p1, @p2)", id, paid, DateTime.Today);
            return id;
        }

        /// <summary>
        /// The column name is pasted into the SQL text, so callers pass one of the event's flag
        /// columns (IsEmail, IsSms, IsLetter) as a literal.
        /// </summary>
        static int Flag(string column, int eventId)
        {
            return Convert.ToInt32(Db.Scalar("SELECT " + column + " FROM DebitManagementEvent WHERE Id = @p0", eventId));
        }

        static PackageActionForm ShowPackageAction(int eventId, int partner, int debit, int avatar, bool isEmail)
        {
            // isEmail tells the form that the e-mail of the event is already done, which decides
            // which channel radio button it preselects.
            PackageActionForm form = new PackageActionForm(eventId, partner) { DebitId = debit, AvatarId = avatar, EventDescription = "Felszólítás", IsEmail = isEmail };
            form.Show();
            // The due date is set on the shown form, so the control found by name already exists.
            Forms.Get<DateEdit>(form, "DueDateEdit").Value = DateTime.Today;
            return form;
        }

        [Fact]
        public void ThePackageActionQueuesTheEmailAndTheSmsOfTheEventAndMarksIt()
        {
            Forms.Run(() =>
            {
                int partner = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Csomag Kft");
                Db.Scalar("INSERT INTO PartnerContact (PartnerId, ChannelId, Value) VALUES (@p0, 3, @p1)", partner, "penzugy@csomag.hu");
                Db.Scalar("INSERT INTO PartnerContact (PartnerId, ChannelId, Value) VALUES (@p0, 2, @p1)", partner, "+36 30 123-4567");
                int file = Id("INSERT INTO DebitManagementFile (Name) VALUES (@p0)", "Csomag állomány");
                int avatar;
                int debit = NewCase(partner, file, 0, "CS-1", 1000m, 0m, out avatar);
                int ev = Id("INSERT INTO DebitManagementEvent (DebitManagementId, Name) VALUES (@p0, @p1)", debit, "Felszólítás");
                int mailTpl = Id("INSERT INTO LorlaliaEmailTemplate (ProductId, Name, Subject, BodyHtml, IsHtml) VALUES (5, @p0, @p1, @p2, 1)", "Felszólító", "Tartozás", "<p>Kérjük fizessen</p>");
                int smsTpl = Id("INSERT INTO LorlaliaSmsTemplate (ProductId, Name, Body) VALUES (5, @p0, @p1)", "Emlékeztető", "Kérjük fizessen");

                // isEmail false: the form must start on the e-mail channel.
                using (PackageActionForm form = ShowPackageAction(ev, partner, debit, avatar, false))
                {
                    Assert.True(Forms.Get<RadioButton>(form, "EmailRadioBtn").Checked);
                    Forms.Get<CComboBox>(form, "EmailFormatCombo").SelectedValue = mailTpl;
                    Forms.ClosingMessages(() => Forms.Click(form, "ActionBtn"));
                }
                // The mail is reached through the DebitManagementEventToEmail link, proving that
                // the queued mail belongs to this event.
                DataRow mail = Db.Row("SELECT e.[To], e.Subject, e.SrcAvatarId FROM Email e INNER JOIN DebitManagementEventToEmail l ON l.EmailId = e.Id WHERE l.DebitManagementEventId = @p0", ev);
                Assert.Equal("penzugy@csomag.hu", mail["To"]);
                Assert.Equal(avatar, Convert.ToInt32(mail["SrcAvatarId"]));
                // Only the e-mail flag is set after the first action; IsSms is still 0 until the
                // second form runs.
                Assert.Equal(1, Flag("IsEmail", ev));
                Assert.Equal(0, Flag("IsSms", ev));

                // The e-mail is done: the form offers the SMS, to the mobile number chosen in the contact grid.
                using (PackageActionForm form = ShowPackageAction(ev, partner, debit, avatar, true))
                {
                    Assert.True(Forms.Get<RadioButton>(form, "SmsRadioBtn").Checked);
                    Forms.Get<CComboBox>(form, "SmsFormatCombo").SelectedValue = smsTpl;
                    DataGridView contacts = Forms.Get<DataGridView>(form, "ContactBrowser");
                    // Selecting the second contact row, in the value column, chooses the phone
                    // number instead of the e-mail address.
                    contacts.CurrentCell = contacts.Rows[1].Cells[Forms.Get<DataGridViewColumn>(form, "valueColumn").Index];
                    Forms.ClosingMessages(() => Forms.Click(form, "ActionBtn"));
                }
                DataRow sms = Db.Row("SELECT s.PhoneNumber, s.Body, s.PartnerId FROM Sms s INNER JOIN DebitManagementEventToSms l ON l.SmsId = s.Id WHERE l.DebitManagementEventId = @p0", ev);
                // The typed number "+36 30 123-4567" is stored as "+36301234567": spaces and
                // dashes are removed and the plus sign is kept.
                Assert.Equal("+36301234567", sms["PhoneNumber"]);
                Assert.Equal("Kérjük fizessen", sms["Body"]);
                Assert.Equal(partner, Convert.ToInt32(sms["PartnerId"]));
                Assert.Equal(1, Flag("IsSms", ev));

                // The case's packages list the SMS beside the e-mail, of the kind that opens the SMS viewer (0).
                using (ShowPackegeBrowser packages = new ShowPackegeBrowser(avatar))
                {
                    packages.Show();
                    DataGridView grid = Forms.Get<DataGridView>(packages, "Browser");
                    Assert.Equal(2, grid.Rows.Count);
                    // Exactly one listed package has type 0, and its text is the SMS body.
                    DataGridViewRow listed = grid.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells["packagTypeIdColumn"].Value, 0));
                    Assert.Equal("Kérjük fizessen", listed.Cells["textColumn"].Value);
                }
            });
        }

        static string ParamPath(string name)
        {
            // The parameter file sits next to the executable, where the letter printing of the
            // form looks for it.
            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), name);
        }

        // Writes the dunning letter's print parameters (DebitLetterParam.xml) with a new template of the given texts.
        static void WriteLetterParam(string header)
        {
            // A new letter template is inserted so that its id can be written into the parameter
            // row.
            int template = Id("INSERT INTO DebitLetterTemplate (TemplateType, Name, DateCity, SubscroberPerson, SubscroberTitle, HeaderText, FooterText) " +
                "VALUES (1, @p0, @p1, @p2, @p3, @p4, @p5)", "Felszólító levél", "Budapest", "Kiss Anna", "ügyvezető", header, "Üdvözlettel");
            InterestLetterPrintDataSet param = new InterestLetterPrintDataSet();
            InterestLetterPrintDataSet.LetterParamRow p = param.LetterParam.NewLetterParamRow();
            // The report format is looked up by ReportType, so a Report row of that type must
            // exist in the test database.
            p.TemplateId = template; p.ReportFormatId = Convert.ToInt32(Db.Scalar("SELECT Id FROM Report WHERE ReportType = 540"));
            p.Copies = 1; p.SubscriberName = "Kiss Anna"; p.TitleName = "ügyvezető"; p.CityName = "Budapest"; p.PrinterName = "Irodai";
            p.FontType = "Arial"; p.FintSize = "10"; p.IsFirmLogo = false; p.IsHeaderLogo = false; p.IsWindow = false; p.LeftWindow = false;
            param.LetterParam.AddLetterParamRow(p);
            // WriteSchema stores the column types with the data, so the typed data set can be read
            // back from the file.
            param.WriteXml(ParamPath("DebitLetterParam.xml"), XmlWriteMode.WriteSchema);
        }

        [Fact]
        public void TheEventsLetterIsStoredAsThePdfAttachmentOfTheCase()
        {
            Forms.Run(() =>
            {
                int partner = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Levél Bt");
                int file = Id("INSERT INTO DebitManagementFile (Name) VALUES (@p0)", "Levél állomány");
                int avatar;
                int debit = NewCase(partner, file, 0, "LV-1", 2500m, 500m, out avatar);
                // The event is already flagged for e-mail and SMS, so only the letter channel is
                // left to act on.
                int ev = Id("INSERT INTO DebitManagementEvent (DebitManagementId, Name, IsEmail, IsSms) VALUES (@p0, @p1, 1, 1)", debit, "Levél");
                WriteLetterParam("Tisztelt Ügyfelünk");
                // The finally block deletes the parameter file even when the form fails, so no
                // later test reads it.
                try
                {
                    using (PackageActionForm form = ShowPackageAction(ev, partner, debit, avatar, true))
                    {
                        // IsSms is set on the shown form as well, matching the event's flags
                        // before the letter radio button is chosen.
                        form.IsSms = true;
                        Forms.Get<RadioButton>(form, "LetterRadioBtn").Checked = true;
                        Forms.ClosingMessages(() => Forms.Click(form, "ActionBtn"));
                    }
                }
                finally { File.Delete(ParamPath("DebitLetterParam.xml")); }
                // Only attachments marked IsGenerated of the case's avatar are taken, so the
                // stored letter is told apart from uploaded files.
                DataRow pdf = Db.Row(@"SELECT f.Name, f.FileContent, a.isDefault FROM FileStore f INNER JOIN Attachment a ON a.ToFileStoreId = f.Id
                                       WHERE a.FromAvatarId = @p0 AND a.IsGenerated = 1", avatar);
                Assert.Equal("Generált levél <Felszólítás> teendőhöz", pdf["Name"]);
                // Code page 28591 (ISO-8859-1) maps each byte to one character, so the PDF bytes
                // can be searched as text.
                string text = Encoding.GetEncoding(28591).GetString((byte[])pdf["FileContent"]);
                Assert.StartsWith("%PDF-", text);
                // The case identifier must appear in the generated PDF text.
                Assert.Contains("LV-1", text);
                Assert.Equal(1, Flag("IsLetter", ev));
            });
        }
            // Shows the grouped sending of the mode, lists the file's cases of the status and ticks them all.
        static GroupedPackageSending ShowGrouped(int mode, int file, int status)
        {
            // The tests below use mode 0 for the e-mail run and mode 2 for the SMS run.
            GroupedPackageSending form = new GroupedPackageSending(mode);
            form.Show();
            Forms.Get<CComboBox>(form, "DebitManagementFileCombo").SelectedValue = file;
            Forms.Get<CComboBox>(form, "StatusCombo").SelectedValue = status;
            // The refresh handler is invoked by name after the file and status are chosen, so the
            // grid lists exactly the cases matching both.
            Forms.Call(form, "Browser_RecRefreshCommand", null, EventArgs.Empty);
            Forms.Get<CheckBox>(form, "signOutCheckBox").Checked = true;
            return form;
        }

        // The contact channel of the settings (EmailChannelId, SmsChannelId).
        static int Channel(string column)
        {
            // Reads the channel ids from the settings, so the seeded contacts use the same
            // channels that grouped sending looks up.
            return Convert.ToInt32(Db.Scalar("SELECT " + column + " FROM DebitManagementSettings"));
        }

        static void ChangeStatus(GroupedPackageSending form, int status)
        {
            // With the box ticked, each case that is sent moves to the chosen status.
            Forms.Get<CheckBox>(form, "changeStatusCheckBox").Checked = true;
            Forms.Get<CComboBox>(form, "newStatusCombo").SelectedValue = status;
        }

        [Fact]
        public void AGroupedEmailAndSmsPackageQueuesOneOfEachPerTickedCaseAndMovesTheirStatus()
        {
            Forms.Run(() =>
            {
                int file = Id("INSERT INTO DebitManagementFile (Name) VALUES (@p0)", "Csoportos állomány");
                int first = Id("INSERT INTO DebitManagementStatus (Name) VALUES (@p0)", "Felszólítandó");
                int second = Id("INSERT INTO DebitManagementStatus (Name) VALUES (@p0)", "Felszólítva emailben");
                int third = Id("INSERT INTO DebitManagementStatus (Name) VALUES (@p0)", "Felszólítva sms-ben");
                int[] cases = new int[2], avatars = new int[2];
                // Typed numbers and their expected stored forms: "06301234567" becomes
                // "36301234567" and "+36 20 555 1234" becomes "36205551234", so grouped sending
                // drops the plus sign, unlike the single package action.
                string[] typed = { "06301234567", "+36 20 555 1234" }, normalised = { "36301234567", "36205551234" };
                for (int i = 0; i < 2; i++)
                {
                    int partner = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Csoport " + i + " Kft");
                    Db.Scalar("INSERT INTO PartnerContact (PartnerId, ChannelId, Value) VALUES (@p0, @p1, @p2)", partner, Channel("EmailChannelId"), "ugyfel" + i + "@csoport.hu");
                    Db.Scalar("INSERT INTO PartnerContact (PartnerId, ChannelId, Value) VALUES (@p0, @p1, @p2)", partner, Channel("SmsChannelId"), typed[i]);
                    cases[i] = NewCase(partner, file, first, "CSP-" + i, 1000m, 200m, out avatars[i]);
                }
                int mailTpl = Id("INSERT INTO LorlaliaEmailTemplate (ProductId, Name, Subject, BodyHtml, IsHtml) VALUES (5, @p0, @p1, @p2, 1)", "Csoportos levél", "Egyenlegközlő", "<p>Egyenlege:</p>");
                // #OSSZEG is replaced by the remaining sum and #DATUM by the SMS deadline, as
                // checked in the assertion below.
                int smsTpl = Id("INSERT INTO LorlaliaSmsTemplate (ProductId, Name, Body) VALUES (5, @p0, @p1)", "Csoportos sms", "Tartozasa #OSSZEG Ft, hatarido #DATUM");
                DateTime deadline = DateTime.Today.AddDays(8);

                // The e-mail run lists the cases in the first status and moves them to the second.
                // The SMS run then finds them there, so the two runs must stay in this order.
                using (GroupedPackageSending form = ShowGrouped(0, file, first))
                {
                    // Both cases of the file are listed, so both are ticked and sent.
                    Assert.Equal(2, Forms.Get<DataGridView>(form, "Browser").Rows.Count);
                    Forms.Get<CComboBox>(form, "emailTemplateCombo").SelectedValue = mailTpl;
                    ChangeStatus(form, second);
                    Forms.ClosingMessages(() => Forms.Click(form, "ActionBtn"));
                }
                using (GroupedPackageSending form = ShowGrouped(2, file, second))
                {
                    Forms.Get<CComboBox>(form, "smsTemplateCombo").SelectedValue = smsTpl;
                    Forms.Get<DateEdit>(form, "smsDateEdit").Value = deadline;
                    ChangeStatus(form, third);
                    Forms.ClosingMessages(() => Forms.Click(form, "ActionBtn"));
                }
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Email WHERE SrcAvatarId = @p0 AND [To] = @p1", avatars[i], "ugyfel" + i + "@csoport.hu")));
                    // 1000 debt minus 200 paid gives 800, formatted with N2 in the current
                    // culture, followed by the deadline's short date string.
                    Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Sms WHERE PhoneNumber = @p0 AND Body = @p1",
                        normalised[i], "Tartozasa " + 800m.ToString("N2") + " Ft, hatarido " + deadline.ToShortDateString())));
                    Assert.Equal(third, Convert.ToInt32(Db.Scalar("SELECT TypeId FROM DebitManagement WHERE Id = @p0", cases[i])));
                    // Two status process rows per case, one for each move made by the two runs.
                    Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM DebitManagementStatusProcess WHERE DebitManagementId = @p0", cases[i])));
                }
            });
        }

        [Fact]
        public void AGroupedEmailRefusesTheCaseWithoutAnAddressAndSendsTheOthers()
        {
            Forms.Run(() =>
            {
                int file = Id("INSERT INTO DebitManagementFile (Name) VALUES (@p0)", "Cím nélküli állomány");
                int status = Id("INSERT INTO DebitManagementStatus (Name) VALUES (@p0)", "Cím ellenőrzés");
                int moved = Id("INSERT INTO DebitManagementStatus (Name) VALUES (@p0)", "Cím ellenőrizve");
                int withAddress = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Van Címe Kft");
                Db.Scalar("INSERT INTO PartnerContact (PartnerId, ChannelId, Value) VALUES (@p0, @p1, @p2)", withAddress, Channel("EmailChannelId"), "iroda@vancime.hu");
                int without = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Nincs Címe Bt");
                int sentAvatar, refusedAvatar;
                int sent = NewCase(withAddress, file, status, "CIM-1", 500m, 0m, out sentAvatar);
                int refused = NewCase(without, file, status, "CIM-2", 700m, 0m, out refusedAvatar);
                int mailTpl = Id("INSERT INTO LorlaliaEmailTemplate (ProductId, Name, Subject, BodyHtml, IsHtml) VALUES (5, @p0, @p1, @p2, 0)", "Cím teszt", "Egyenleg", "Egyenlege");

                using (GroupedPackageSending form = ShowGrouped(0, file, status))
                {
                    Forms.Get<CComboBox>(form, "emailTemplateCombo").SelectedValue = mailTpl;
                    ChangeStatus(form, moved);
                    Forms.ClosingMessages(() => Forms.Click(form, "ActionBtn"));
                    DataGridView grid = Forms.Get<DataGridView>(form, "Browser");
                    // The grid's error text column reports the outcome of each case after sending.
                    int result = Forms.Get<DataGridViewColumn>(form, "errorTextColumn").Index, ident = Forms.Get<DataGridViewColumn>(form, "identifierColumn").Index;
                    foreach (DataGridViewRow row in grid.Rows)
                        Assert.Equal((string)row.Cells[ident].Value == "CIM-2" ? "Hibás email cím" : "Ok.", row.Cells[result].Value);
                }
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Email WHERE SrcAvatarId = @p0", sentAvatar)));
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Email WHERE SrcAvatarId = @p0", refusedAvatar)));
                Assert.Equal(moved, Convert.ToInt32(Db.Scalar("SELECT TypeId FROM DebitManagement WHERE Id = @p0", sent)));
                // The refused case keeps its original status, so the status change applies only to
                // cases that were actually sent.
                Assert.Equal(status, Convert.ToInt32(Db.Scalar("SELECT TypeId FROM DebitManagement WHERE Id = @p0", refused)));
            });
        }
    }
}
