/*
 * Drives the debt and payment import forms end to end. Each test writes a tab-separated text file
 * or ledger rows, loads them into the form's grid through the fill handler, and presses the action
 * button. It then checks the database rows, the messages shown and where the source file ended up.
 * xUnit builds a new instance for each test, so every test has its own tag, its own temp directory
 * with a backup folder inside, and its own debt file with voucher sign IM. BackupSetting has to
 * come before a form is shown, because the form picks up the backup folder only when it loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;
using Gardatra.Conto.Login;
using Gardatra.Custom;
using Gardatra.Util;
using Invoicing.Import;
using Xunit;

namespace Gardatra.Conto.Tests
{
    [Collection("Forms")]
    public class ImportTests
    {
        /// <summary>
        /// Eight hex characters of a Guid. Every partner name, reference and file name in the test
        /// ends with it, so later queries can find them by that suffix.
        /// </summary>
        readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string dir, backup;
        readonly int debitFile;

        public ImportTests()
        {
            ContoUser.Login("admin");
            dir = Path.Combine(Path.GetTempPath(), "import-" + tag);
            // The backup folder lies inside the test directory, and CreateDirectory makes both at
            // once.
            backup = Path.Combine(dir, "mentes");
            Directory.CreateDirectory(backup);
            // Imported cases take the start status, so one must exist. The count check leaves an
            // existing one alone instead of adding a second.
            if (Db.Scalar("SELECT COUNT(*) FROM DebitManagementStatus WHERE IsStartStatus = 1").Equals(0))
                Id("INSERT INTO DebitManagementStatus (Name, IsStartStatus) VALUES (N'Új ügylet', 1)");
            // A tax year named after the current year is added only when none exists yet.
            if (Db.Scalar("SELECT COUNT(*) FROM TaxYear WHERE Name = @p0", DateTime.Today.Year.ToString()).Equals(0))
                Id("INSERT INTO TaxYear (Name) VALUES (@p0)", DateTime.Today.Year.ToString());
            // IM is the Sign the first test builds into its expected voucher numbers. This file's
            // CurrentCounter is expected to count the cases imported into it.
            debitFile = Id("INSERT INTO DebitManagementFile (Name, VoucherSign) VALUES (@p0, N'IM')", "Import " + tag);
        }

        // Read by the form's Load (SettingsValue), at the path joined as SettingsValue joins it.
        void BackupSetting()
        {
            // Every test overwrites the same settings file beside the executable and points it at
            // its own backup folder. The Forms collection keeps tests from overlapping on it.
            File.WriteAllText(Path.GetDirectoryName(Application.ExecutablePath) + "\\BackupPath.xml",
                "<SettingParamDataSet><BackupParam><BackupPath>" + backup + "</BackupPath><MessageCheckingPeriod>0</MessageCheckingPeriod></BackupParam></SettingParamDataSet>");
        }

        static int Id(string sql, params object[] args)
        {
            return Convert.ToInt32(Db.Scalar(sql + " SELECT CAST(SCOPE_IDENTITY() AS int)", args));
        }

        // A partner as the debt import keeps it: client number and head office.
        int Partner(string name, string clientNo)
        {
            int id = Id("INSERT INTO Partner (Name) VALUES (@p0)", name);
            // Client number type 1 and a department with Id 1 named Székhely match what the first
            // test expects the import to create for a new partner.
            Db.Scalar("INSERT INTO PartnerClientNo (PartnerId, ClientNoId, Value) VALUES (@p0, 1, @p1)", id, clientNo);
            Db.Scalar("INSERT INTO Department (Id, PartnerId, Name) VALUES (1, @p0, N'Székhely')", id);
            return id;
        }

        // An open case of the partner with one reference; gives the case id.
        int Case(int partner, string reference, decimal amount)
        {
            // The case starts in the lowest-id start status. Its identifier is the reference with
            // a T- prefix, so it differs from the reference itself.
            int id = Id("INSERT INTO DebitManagement (DebitManagementFileId, PartnerId, TypeId, Identifier, DebitAmount) " +
                "VALUES (@p0, @p1, (SELECT MIN(Id) FROM DebitManagementStatus WHERE IsStartStatus = 1), @p2, @p3)", debitFile, partner, "T-" + reference, amount);
            // The reference row carries the full amount. Payment lines in the later tests name
            // this reference.
            Db.Scalar("INSERT INTO DebitManagementReference (DebitManagementId, Reference, Amount) VALUES (@p0, @p1, @p2)", id, reference, amount);
            return id;
        }

        string TextFile(params string[] lines)
        {
            // Every call in one test writes the same file name, so a second call overwrites the
            // first. The backup test relies on this to put a debt file under a path that held a
            // payment file.
            string path = Path.Combine(dir, "import-" + tag + ".txt");
            // Each line, including the last, ends with a line break.
            File.WriteAllText(path, string.Join(Environment.NewLine, lines) + Environment.NewLine);
            return path;
        }

        static List<string> Run(Form form, Action action)
        {
            // DoEvents lets anything queued by the action run before ClosingMessages returns its
            // list.
            return Forms.ClosingMessages(() => { action(); Application.DoEvents(); });
        }

        /// <summary>
        /// Loads the file or the ledger rows into the form's grid through the fill button's
        /// handler.
        /// </summary>
        static void Fill(Form form) { Forms.Call(form, "importDataFillupBtn_Click", null, EventArgs.Empty); }

        static object Value(string sql, params object[] args) { return Db.Scalar(sql, args); }

        [Fact]
        public void TextDebtsMakeNumberedCasesWithReferenceTodoAndStartStatusAndANewPartnerAndTheFileGoesToBackup()
        {
            Forms.Run(() =>
            {
                // The first line names this partner by name and client number. The second names a
                // partner that does not exist yet and adds a contact name, a phone number and an
                // email address.
                int known = Partner("Meglévő Kft " + tag, "K" + tag);
                string path = TextFile("Meglévő Kft " + tag + "\tK" + tag + "\tSZ1-" + tag + "\t2026.01.15.\t10000",
                    "Új Bt " + tag + "\tU" + tag + "\tSZ2-" + tag + "\t2026.02.01.\t2500\tKiss Anna " + tag + "\t+36301234567\tuj@pelda.hu");
                using (ImportDebit form = new ImportDebit(false))
                {
                    BackupSetting();
                    form.Show();
                    Forms.Get<CComboBox>(form, "DebitManagementFileCombo").SelectedValue = debitFile;
                    Forms.Get<TextEdit>(form, "TextFilePathEditEdit").Value = path;
                    // File.WriteAllText without an encoding writes UTF-8, so the utf8 option is
                    // chosen.
                    Forms.Get<CComboBox>(form, "encodingCombo").SelectedIndex = EncodingEnum.utf8;
                    // Filling shows no message and puts both lines into the grid.
                    Assert.Empty(Run(form, () => Fill(form)));
                    Assert.Equal(2, Forms.Get<CDataGrid>(form, "Grid").Rows.Count);
                    // The expected messages are a question before the import and a success notice
                    // after it.
                    Assert.Equal(new[] { "Kérdés", "Sikeres művelet" }, Run(form, () => Forms.Click(form, "ActionBtn")).ToArray());
                }

                // The new partner is found by the name from the file. Its client number, head
                // office department, two channel rows and contact are expected to come from the
                // second line.
                DataRow partner = Db.Row("SELECT * FROM Partner WHERE Name = @p0", "Új Bt " + tag);
                int created = (int)partner["Id"];
                Assert.Equal("U" + tag, Value("SELECT Value FROM PartnerClientNo WHERE PartnerId = @p0", created));
                Assert.Equal("Székhely", Value("SELECT Name FROM Department WHERE PartnerId = @p0 AND Id = 1", created));
                Assert.Equal(2, Value("SELECT COUNT(*) FROM DepartmentChannel WHERE PartnerId = @p0", created));
                Assert.Equal("Kiss Anna " + tag, Value("SELECT c.Name FROM DepartmentContact d JOIN Contact c ON c.Id = d.ContactId WHERE d.PartnerId = @p0", created));

                // The expected identifiers are built from the same voucher settings the import
                // reads, so the numbering format is not hard-coded.
                SettingsValue settings = new SettingsValue();
                settings.Load();
                int n = 0;
                // Cases are numbered in file order: the known partner's case gets counter 1 and
                // the new partner's case gets 2, which is also each case's Ordinalnumber.
                foreach (object[] debt in new[] { new object[] { known, "SZ1-", 10000m }, new object[] { created, "SZ2-", 2500m } })
                {
                    // Each partner has exactly one case, because its name carries this test's tag.
                    DataRow c = Db.Row("SELECT * FROM DebitManagement WHERE PartnerId = @p0", debt[0]);
                    VoucherNumber number = new VoucherNumber { Format = (VoucherNumber.Formats)settings.VoucherFormat, Counter = ++n, Digits = settings.VoucherDigits,
                        SeparatorFirst = settings.VoucherSepFirst, SeparatorLast = settings.VoucherSepLast, Year = settings.YearNum, Sign = "IM" };
                    Assert.Equal(number.ToString(), c["Identifier"]);
                    Assert.Equal(n, c["Ordinalnumber"]);
                    Assert.Equal(debt[2], c["DebitAmount"]);
                    Assert.Equal(settings.StartStatusId, c["TypeId"]);
                    // Each reference is the line's prefix plus the tag and carries the line's full
                    // amount.
                    Assert.Equal(debt[2], Value("SELECT Amount FROM DebitManagementReference WHERE DebitManagementId = @p0 AND Reference = @p1", c["Id"], (string)debt[1] + tag));
                    // Every imported case also gets an event of TypeId 0 and a status process row
                    // in the start status.
                    Assert.Equal("Kapcsolatfelvétel", Value("SELECT Name FROM DebitManagementEvent WHERE DebitManagementId = @p0 AND TypeId = 0", c["Id"]));
                    Assert.Equal(settings.StartStatusId, Value("SELECT DebitManagementStatusId FROM DebitManagementStatusProcess WHERE DebitManagementId = @p0", c["Id"]));
                }
                Assert.Equal("+36301234567", Value("SELECT DefaultSms FROM DebitManagement WHERE PartnerId = @p0", created));
                // The file's counter ends at 2, the last number given out.
                Assert.Equal(2, Value("SELECT CurrentCounter FROM DebitManagementFile WHERE Id = @p0", debitFile));
                // After a successful import the source file has moved into the backup folder under
                // the same name.
                Assert.False(File.Exists(path));
                Assert.True(File.Exists(Path.Combine(backup, Path.GetFileName(path))));
            });
        }

        [Fact]
        public void ALineWithABadAmountRejectsTheWholeImportAndTheFileStays()
        {
            Forms.Run(() =>
            {
                Partner("Jó Kft " + tag, "J" + tag);
                // The second line's amount is a word instead of a number.
                string path = TextFile("Jó Kft " + tag + "\tJ" + tag + "\tJ1-" + tag + "\t2026.01.15.\t1000",
                    "Jó Kft " + tag + "\tJ" + tag + "\tJ2-" + tag + "\t2026.01.20.\tezer");
                using (ImportDebit form = LoadText(path, EncodingEnum.utf8))
                {
                    // A question, then a warning instead of success. The grid still holds both
                    // lines.
                    Assert.Equal(new[] { "Kérdés", "Figyelmeztetés" }, Run(form, () => Forms.Click(form, "ActionBtn")).ToArray());
                    Assert.Equal(2, Forms.Get<CDataGrid>(form, "Grid").Rows.Count);
                }
                // Both references end with the tag, so the LIKE would find the valid first line as
                // well as the bad one. Neither is stored, the counter stays 0 and the file is not
                // moved.
                Assert.Equal(0, Value("SELECT COUNT(*) FROM DebitManagementReference WHERE Reference LIKE @p0", "%" + tag));
                Assert.Equal(0, Value("SELECT CurrentCounter FROM DebitManagementFile WHERE Id = @p0", debitFile));
                Assert.True(File.Exists(path));
            });
        }

        // Loads the debt text file with the given encoding; with AFindLength, matching partners by that much of the name.
        ImportDebit LoadText(string path, int encoding, int findLength = 0)
        {
            // The caller owns the returned form and disposes it.
            ImportDebit form = new ImportDebit(false);
            BackupSetting();
            form.Show();
            Forms.Get<CComboBox>(form, "DebitManagementFileCombo").SelectedValue = debitFile;
            Forms.Get<TextEdit>(form, "TextFilePathEditEdit").Value = path;
            Forms.Get<CComboBox>(form, "encodingCombo").SelectedIndex = encoding;
            // When no length is given, the form keeps its default way of finding partners.
            if (findLength > 0)
            {
                Forms.Get<RadioButton>(form, "partnerIdentByNameRadioBtn").Checked = true;
                Forms.Get<NumericUpDown>(form, "numericUpDown1").Value = findLength;
            }
            // The fill messages are dropped, so callers check the grid or the action's messages
            // instead.
            Run(form, () => Fill(form));
            return form;
        }

        [Fact]
        public void ANameSharedByTwoPartnersRenamesNeitherAndAnAnsiFileKeepsItsAccents()
        {
            Forms.Run(() =>
            {
                // Both partners' names and the file's name start with the prefix, so matching on
                // prefix.Length characters finds both partners.
                string prefix = "Kozos" + tag;
                int bela = Partner(prefix + " Béla", "B" + tag), anna = Partner(prefix + " Anna", "A" + tag);
                string path = Path.Combine(dir, "ansi-" + tag + ".txt");
                // Written with code page 1252 and an explicit CRLF to match the ansi option chosen
                // below. The accented name reads back correctly only if that option is honoured.
                File.WriteAllText(path, prefix + " Cecília\t\tK1-" + tag + "\t2026.01.15.\t1000\r\n", System.Text.Encoding.GetEncoding(1252));
                // The grid must show the name from the file rather than either partner's name, and
                // neither partner row may be renamed.
                using (ImportDebit form = LoadText(path, EncodingEnum.ansi, prefix.Length))
                    Assert.Equal(prefix + " Cecília", Forms.Get<CDataGrid>(form, "Grid").Rows[0].Cells[Forms.Get<DataGridViewColumn>(form, "partnernameColumn").Index].Value);
                Assert.Equal(prefix + " Béla", Value("SELECT Name FROM Partner WHERE Id = @p0", bela));
                Assert.Equal(prefix + " Anna", Value("SELECT Name FROM Partner WHERE Id = @p0", anna));
            });
        }

        [Fact]
        public void ALineMatchedToAnOpenCaseByNameIsAddedToThatCase()
        {
            Forms.Run(() =>
            {
                string name = "Gyűjtő Kft " + tag;
                int partner = Partner(name, "G" + tag);
                // The open case's reference differs from the line's, so the line can only reach it
                // through the partner name.
                int open = Case(partner, "G1-" + tag, 1000m);
                // Before the import, the case gets an owner user, a deadline and a new avatar.
                Db.Scalar("UPDATE DebitManagement SET ContoUserId = @p0, PaymentDeadline = '2026-01-15', AvatarId = @p1 WHERE Id = @p2", ContoUser.Id, Db.NewAvatar(), open);
                // The client number field of the line is empty, so the partner is found by name.
                using (ImportDebit form = LoadText(TextFile(name + "\t\tG2-" + tag + "\t2026.02.01.\t500"), EncodingEnum.utf8, 50))
                    Assert.Equal(new[] { "Kérdés", "Sikeres művelet" }, Run(form, () => Forms.Click(form, "ActionBtn")).ToArray());
                // No second case is made: the amount becomes 1000 + 500 = 1500, and the new
                // reference hangs on the open case.
                Assert.Equal(1, Value("SELECT COUNT(*) FROM DebitManagement WHERE PartnerId = @p0", partner));
                Assert.Equal(1500m, Value("SELECT DebitAmount FROM DebitManagement WHERE Id = @p0", open));
                Assert.Equal(open, Value("SELECT DebitManagementId FROM DebitManagementReference WHERE Reference = @p0", "G2-" + tag));
            });
        }

        [Fact]
        public void AFileAlreadyInTheBackupKeepsTheSavedPaymentsAndRollsBackTheDebtsWithTheirRows()
        {
            Forms.Run(() =>
            {
                int partner = Partner("Mentett Kft " + tag, "M" + tag);
                int debt = Case(partner, "M1-" + tag, 4000m);
                // A payment line holds the reference, the date and the amount.
                string path = TextFile("M1-" + tag + "\t2026.03.01.\t1000");
                // A file of the same name is already in the backup folder.
                File.WriteAllText(Path.Combine(backup, Path.GetFileName(path)), "korábbi");
                using (ImportAquittance form = new ImportAquittance(false))
                {
                    BackupSetting();
                    form.Show();
                    Forms.Get<TextEdit>(form, "TextFilePathEditEdit").Value = path;
                    Run(form, () => Fill(form));
                    // Closing paid cases is switched off, so the 1000 only adds a payment to the
                    // 4000 case.
                    Forms.Get<CheckBox>(form, "closeIfPaidCheckBox").Checked = false;
                    // The payments are saved and the success notice comes, and then a warning
                    // follows. The info text reports the last run.
                    Assert.Equal(new[] { "Kérdés", "Sikeres művelet", "Figyelmeztetés" }, Run(form, () => Forms.Click(form, "ActionBtn")).ToArray());
                    Assert.StartsWith("Utolsó végrehajtás", Forms.Get<string>(form, "FInfoText"));
                }
                Assert.Equal(1000m, Value("SELECT PaidAmount FROM DebitManagementAquittance WHERE DebitManagementId = @p0", debt));

                // Rewrites the same path with a debt line for a partner that does not exist. The
                // backup still holds a file of that name.
                TextFile("Másik Kft " + tag + "\tN" + tag + "\tM2-" + tag + "\t2026.01.15.\t700");
                using (ImportDebit form = LoadText(path, EncodingEnum.utf8))
                {
                    // This time the warning replaces the success notice: no reference from the
                    // debt line is stored and the file stays where it is.
                    Assert.Equal(new[] { "Kérdés", "Figyelmeztetés" }, Run(form, () => Forms.Click(form, "ActionBtn")).ToArray());
                    Assert.Equal(1, Forms.Get<CDataGrid>(form, "Grid").Rows.Count);
                }
                Assert.Equal(0, Value("SELECT COUNT(*) FROM DebitManagementReference WHERE Reference = @p0", "M2-" + tag));
                Assert.True(File.Exists(path));
            });
        }

        [Fact]
        public void TextPaymentsClosePaidOffCaseIntoTheArchiveAndLeaveTheOtherOpenWithItsBalance()
        {
            Forms.Run(() =>
            {
                int partner = Partner("Fizető Kft " + tag, "F" + tag);
                // Both cases belong to the same partner: a 10000 debt that will be paid 9995 and
                // an 8000 debt that will be paid 3000.
                int paid = Case(partner, "P1-" + tag, 10000m), part = Case(partner, "P2-" + tag, 8000m);
                // An event of TypeId 0 on the case to be closed; after the import it is expected
                // to have TypeId 1.
                Db.Scalar("INSERT INTO DebitManagementEvent (DebitManagementId, Name, TypeId) VALUES (@p0, N'Felszólítás', 0)", paid);
                int archive = Id("INSERT INTO DebitManagementFile (Name, IsArchive) VALUES (@p0, 1)", "Archív " + tag);
                // The closing status points at the archive file through its DebitManagementFile
                // column.
                int closed = Id("INSERT INTO DebitManagementStatus (Name, DebitManagementFile) VALUES (@p0, @p1)", "Kiegyenlítve " + tag, archive);
                // The third line names an unknown reference and is left out of the grid, which
                // holds 2 rows.
                string path = TextFile("P1-" + tag + "\t2026.03.01.\t9995", "P2-" + tag + "\t2026.03.02.\t3000", "ISMERETLEN-" + tag + "\t2026.03.02.\t100");
                using (ImportAquittance form = new ImportAquittance(false))
                {
                    BackupSetting();
                    form.Show();
                    // The text path box is visible because the form was built with false.
                    Assert.True(Forms.Get<TextEdit>(form, "TextFilePathEditEdit").Visible);
                    Forms.Get<TextEdit>(form, "TextFilePathEditEdit").Value = path;
                    Assert.Empty(Run(form, () => Fill(form)));
                    Assert.Equal(2, Forms.Get<CDataGrid>(form, "Grid").Rows.Count);
                    Forms.Get<CheckBox>(form, "closeIfPaidCheckBox").Checked = true;
                    Forms.Get<CComboBox>(form, "statusCombo").SelectedValue = closed;
                    // Setting SelectedValue in code does not raise SelectionChangeCommitted, so
                    // the handler is called directly. It is expected to pick the archive file that
                    // belongs to the chosen status.
                    Forms.Call(form, "statusCombo_SelectionChangeCommitted", null, EventArgs.Empty);
                    Assert.Equal(archive, Forms.Get<CComboBox>(form, "archiveFileCombo").SelectedValue);
                    Assert.Equal(new[] { "Kérdés", "Sikeres művelet" }, Run(form, () => Forms.Click(form, "ActionBtn")).ToArray());
                }
                // A payment of 9995 against 10000 is still expected to close the case and move it,
                // in the closing status, to the archive file. The status process row records the
                // old file.
                DataRow c = Db.Row("SELECT * FROM DebitManagement WHERE Id = @p0", paid);
                Assert.Equal(true, c["IsClosed"]);
                Assert.Equal(closed, c["TypeId"]);
                Assert.Equal(archive, c["DebitManagementFileId"]);
                Assert.Equal(debitFile, Value("SELECT OldFileId FROM DebitManagementStatusProcess WHERE DebitManagementId = @p0 AND DebitManagementStatusId = @p1", paid, closed));
                Assert.Equal(1, Value("SELECT TypeId FROM DebitManagementEvent WHERE DebitManagementId = @p0", paid));
                Assert.Equal("Befizetés (törlesztés)", Value("SELECT Name FROM DebitManagementAquittance WHERE DebitManagementId = @p0 AND PaidAmount = 9995", paid));
                Assert.Equal(false, Value("SELECT IsClosed FROM DebitManagement WHERE Id = @p0", part));
                Assert.True(File.Exists(Path.Combine(backup, Path.GetFileName(path))));
                // 8000 less the 3000 paid leaves a balance of 5000 on the case that stays open.
                Assert.Equal(5000m, Convert.ToDecimal(Value("SELECT d.DebitAmount - SUM(a.PaidAmount) FROM DebitManagement d JOIN DebitManagementAquittance a ON a.DebitManagementId = d.Id WHERE d.Id = @p0 GROUP BY d.DebitAmount", part)));
                Assert.False(File.Exists(path));
            });
        }

        [Fact]
        public void LedgerPaymentsAreImportedAndTheHiddenKeyDeletesThemAgain()
        {
            Forms.Run(() =>
            {
                int partner = Partner("Főkönyvi Kft " + tag, "L" + tag);
                int debt = Case(partner, "L1-" + tag, 4000m);
                // A ledger payment of 1500, dated today, whose voucher number is the case's
                // reference.
                Db.Scalar("INSERT INTO FinanceAcquittance (VoucherNum, PartnerId, CompletionDate, Amount, FinanceSource) VALUES (@p0, @p1, @p2, 1500, N'B')",
                    "L1-" + tag, partner, DateTime.Today);
                // Built with true, the form works from ledger rows, so no text path is set;
                // dateEdit sets the date.
                using (ImportAquittance form = new ImportAquittance(true))
                {
                    BackupSetting();
                    form.Show();
                    Forms.Get<DateEdit>(form, "dateEdit").Value = DateTime.Today;
                    Forms.Get<CheckBox>(form, "closeIfPaidCheckBox").Checked = false;
                    Assert.Empty(Run(form, () => Fill(form)));
                    Assert.Equal(new[] { "Kérdés", "Sikeres művelet" }, Run(form, () => Forms.Click(form, "ActionBtn")).ToArray());
                    Assert.Equal(1500m, Value("SELECT PaidAmount FROM DebitManagementAquittance WHERE DebitManagementId = @p0", debt));

                    // The grid is filled again before the hidden delete.
                    Run(form, () => Fill(form));
                    // Ctrl+Alt+Esc in the grid runs the hidden delete, which announces itself and
                    // ends with success. Afterwards the case has no payment rows.
                    Assert.Equal(new[] { "Rejtett művelet: ügyletek törlése", "Sikeres művelet" }, Run(form, () => Forms.Call(form, "Grid_KeyDown", null, new KeyEventArgs(Keys.Escape | Keys.Control | Keys.Alt))).ToArray());
                }
                Assert.Equal(0, Value("SELECT COUNT(*) FROM DebitManagementAquittance WHERE DebitManagementId = @p0", debt));
            });
        }

        [Fact]
        public void LedgerReceivablesPastTheDelayBecomeCasesOnceAndAnImportedVoucherIsNotOfferedAgain()
        {
            Forms.Run(() =>
            {
                int partner = Partner("Vevő Kft " + tag, "V" + tag);
                int ledger = Id("INSERT INTO FinanceReceivableFile (TaxYearId, Name) VALUES (@p0, @p1)", Globals.CurrentTaxYearId, "Vevők " + tag);
                // Due 40 days ago, with 7000 of the 9000 still open.
                Db.Scalar("INSERT INTO FinanceReceivable (FinanceReceivableFileId, VoucherNum, PartnerId, DueDate, Amount, Balance) VALUES (@p0, @p1, @p2, @p3, 9000, 7000)",
                    ledger, "V1-" + tag, partner, DateTime.Today.AddDays(-40));
                // Due only 5 days ago.
                Db.Scalar("INSERT INTO FinanceReceivable (FinanceReceivableFileId, VoucherNum, PartnerId, DueDate, Amount, Balance) VALUES (@p0, @p1, @p2, @p3, 500, 500)",
                    ledger, "V2-" + tag, partner, DateTime.Today.AddDays(-5));
                using (ImportDebit form = new ImportDebit(true))
                {
                    BackupSetting();
                    form.Show();
                    Forms.Get<CComboBox>(form, "DebitManagementFileCombo").SelectedValue = debitFile;
                    Forms.Get<CComboBox>(form, "receivableFileCombo").SelectedValue = ledger;
                    Forms.Get<DateEdit>(form, "dateEdit").Value = DateTime.Today;
                    // A 30-day delay counted back from today keeps the 40-day receivable and drops
                    // the 5-day one, so the grid has 1 row.
                    Forms.Get<NumericUpDown>(form, "numericUpDown").Value = 30;
                    Assert.Empty(Run(form, () => Fill(form)));
                    Assert.Equal(1, Forms.Get<CDataGrid>(form, "Grid").Rows.Count);
                    Assert.Equal(new[] { "Kérdés", "Sikeres művelet" }, Run(form, () => Forms.Click(form, "ActionBtn")).ToArray());
                    // A second fill only warns, because the imported voucher is not offered again.
                    Assert.Equal(new[] { "Figyelmeztetés" }, Run(form, () => Fill(form)).ToArray());
                }
                DataRow c = Db.Row("SELECT * FROM DebitManagement WHERE PartnerId = @p0", partner);
                // The case takes the open balance of 7000, not the full 9000, and uses the
                // receivable's due date as its deadline.
                Assert.Equal(7000m, c["DebitAmount"]);
                Assert.Equal(DateTime.Today.AddDays(-40), c["PaymentDeadline"]);
                Assert.Equal("V1-" + tag, Value("SELECT Reference FROM DebitManagementReference WHERE DebitManagementId = @p0", c["Id"]));
                Assert.Equal(0, Value("SELECT COUNT(*) FROM DebitManagementReference WHERE Reference = @p0", "V2-" + tag));
            });
        }
    }
}
