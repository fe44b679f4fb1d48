/*
 * Drives the debit-case dialogs end to end and checks what each action leaves in the database.
 * Each test class instance creates its own debit file and partner, and NewCase saves a case
 * through the dialog, so every test starts from a fresh case. Dialogs that open modally are
 * answered by Answering: a UI timer polls the open forms while the triggering action runs, and
 * Confirm presses the Yes/OK button of plain message boxes. Event handlers on the dialog are
 * invoked by name through Forms.Call, and the results are read back both from the grids and labels
 * and from the tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;
using Gardatra.Conto.Login;
using Gardatra.Conto.Partner;
using Gardatra.Custom;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Gardatra.Conto.Tests
{
    [Collection("Forms")]
    public class DebitCaseTests
    {
        /// <summary>
        /// Set once per test instance, because xUnit creates a new instance for every fact; fileId
        /// and partnerId therefore never leak between tests.
        /// </summary>
        readonly int fileId, partnerId, statusId;

        public DebitCaseTests()
        {
            ContoUser.Login("admin");
            // The first six hex characters of a fresh GUID make the file and partner names unique
            // across runs. The file starts at counter 41, so the first case saved in it is
            // expected to take 42.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            fileId = Convert.ToInt32(Db.Scalar("INSERT INTO DebitManagementFile (Name, VoucherSign, CurrentCounter) VALUES (@p0, 'TK', 41) SELECT CAST(SCOPE_IDENTITY() AS int)", "Állomány " + tag));
            partnerId = Convert.ToInt32(Db.Scalar("INSERT INTO Partner (Name) VALUES (@p0) SELECT CAST(SCOPE_IDENTITY() AS int)", "Adós " + tag));
            // The start status of the settings (0 when there is none).
            statusId = Convert.ToInt32(Db.Scalar("SELECT ISNULL((SELECT TOP 1 Id FROM DebitManagementStatus WHERE IsStartStatus = 1), 0)"));
        }

        // Sets a bound control's value and writes it to the row, as leaving the control does.
        static void Set(Form form, string control, string property, object value)
        {
            // GetProperty returns null for a property the control lacks, so a wrong property name
            // fails here with a NullReferenceException rather than silently doing nothing.
            Control c = Forms.Get<Control>(form, control);
            c.GetType().GetProperty(property).SetValue(c, value);
            // Without WriteValue the new value would only sit in the control until focus left it,
            // and the dialog's save would not see it.
            foreach (Binding b in c.DataBindings) b.WriteValue();
        }

        // Runs the action while AAnswer handles each form of type T that it opens.
        static void Answering<T>(Action<T> answer, Action action) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, and only while messages are pumped. It
            // therefore fires inside the modal loop of a dialog that action opens. The using block
            // disposes the timer, which stops the polling once action returns.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open-forms list is copied first because answering may close a form,
                    // which changes Application.OpenForms while it is being walked. The Tag mark
                    // makes each form get answered only once, even though the timer ticks again
                    // every 100 ms.
                    foreach (Form f in new List<Form>(OpenForms()))
                        if (f is T && f.Visible && f.Tag == null) { f.Tag = "answered"; answer((T)f); }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Wraps the non-generic OpenForms collection so it can be copied into a List&lt;Form&gt;.
        /// </summary>
        static IEnumerable<Form> OpenForms() { foreach (Form f in Application.OpenForms) yield return f; }

        // Answers a message box with its Yes/OK button, filling its text box (an input box) with AText.
        static void Confirm(Form box, string text)
        {
            // Every text box is filled before any button is pressed. If the box has no text box,
            // this step does nothing.
            foreach (Control c in All(box)) if (c is TextBox) c.Text = text;
            // Walks the controls depth-first and presses only the first matching button. A
            // mnemonic ampersand is stripped, so "&Yes" also matches. If no button matches, the
            // box is left open.
            foreach (Control c in All(box))
                if (c is Button && (((Button)c).DialogResult == DialogResult.Yes || ((Button)c).DialogResult == DialogResult.OK || c.Text.Replace("&", "") == "Yes" || c.Text == "OK"))
                {
                    ((Button)c).PerformClick();
                    return;
                }
        }

        /// <summary>
        /// Yields each child before its own descendants, recursively, so nested panels are searched
        /// too.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls) { yield return c; foreach (Control d in All(c)) yield return d; }
        }

        // A new case of the test file, filled and saved through the dialog; gives its id.
        int NewCase(string name)
        {
            // Id 0 opens the dialog for a new case; the file id must be assigned before Show so
            // the case belongs to this test's file.
            using (DebitManagementDialog form = new DebitManagementDialog(0) { DebitManagementFileId = fileId })
            {
                form.Show();
                Set(form, "AffairNameEdit", "Value", name);
                Set(form, "PartnerEdit", "Value", partnerId);
                Set(form, "DeadlineDateEdit", "Value", new DateTime(2026, 12, 31));
                // The name, partner, deadline and service worker are all filled;
                // MissingRequiredDataKeepsTheDialogOpen shows that leaving some of these out
                // blocks the save.
                Set(form, "ServiceWorkerCombo", "SelectedValue", ContoUser.Id);
                Forms.Click(form, "OkBtn");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The dialog is expected to expose the new row's id after a successful OK.
                return form.DebitId;
            }
        }

        [Fact]
        public void NewCaseGetsItsVoucherNumberAndStatusHistory()
        {
            Forms.Run(() =>
            {
                int id = NewCase("Új ügylet");
                DataRow row = Db.Row("SELECT * FROM DebitManagement WHERE Id = @p0", id);
                // The file counter was 41, so the new case is numbered 42.
                Assert.Equal(42, row["Ordinalnumber"]);
                DataRow set = Db.Row("SELECT * FROM DebitManagementSettings");
                // Rebuilds the expected identifier from whatever voucher format, digits,
                // separators and year the settings hold, using the file's sign TK and counter 42.
                // The separators fall back to empty when they are null.
                Gardatra.Util.VoucherNumber expected = new Gardatra.Util.VoucherNumber
                {
                    Format = (Gardatra.Util.VoucherNumber.Formats)(int)set["VoucherFormat"], Counter = 42, Digits = (int)set["VoucherDigits"],
                    SeparatorFirst = set["VoucherSepFirst"] as string ?? "", SeparatorLast = set["VoucherSepLast"] as string ?? "", Year = (int)set["YearNum"], Sign = "TK"
                };
                Assert.Equal(expected.ToString(), row["Identifier"]);
                Assert.Equal(statusId, row["TypeId"]);
                Assert.NotEqual(DBNull.Value, row["AvatarId"]);
                // The file's counter must also have moved from 41 to 42, so the next case would
                // get 43.
                Assert.Equal(42, Db.Scalar("SELECT CurrentCounter FROM DebitManagementFile WHERE Id = @p0", fileId));
                DataRow history = Db.Row("SELECT * FROM DebitManagementStatusProcess WHERE DebitManagementId = @p0", id);
                Assert.Equal(statusId, history["DebitManagementStatusId"]);
                // The first status-history entry has no previous status.
                Assert.Equal(DBNull.Value, history["OldStatus"]);
            });
        }

        [Fact]
        public void EditingSavesAndCancelDoesNot()
        {
            Forms.Run(() =>
            {
                // The first dialog saves the change through OK. The second changes the name again
                // but cancels, so the stored name must stay at the first change.
                int id = NewCase("Eredeti");
                using (DebitManagementDialog form = new DebitManagementDialog(id) { DebitManagementFileId = fileId })
                {
                    form.Show();
                    Assert.Equal("Eredeti", Forms.Get<TextEdit>(form, "AffairNameEdit").Text);
                    Set(form, "AffairNameEdit", "Value", "Módosított");
                    Forms.Click(form, "OkBtn");
                }
                using (DebitManagementDialog form = new DebitManagementDialog(id) { DebitManagementFileId = fileId })
                {
                    form.Show();
                    Set(form, "AffairNameEdit", "Value", "Elvetett");
                    Forms.Click(form, "CancelBtn");
                }
                Assert.Equal("Módosított", Db.Scalar("SELECT Name FROM DebitManagement WHERE Id = @p0", id));
            });
        }

        [Fact]
        public void MissingRequiredDataKeepsTheDialogOpen()
        {
            Forms.Run(() =>
            {
                object before = Db.Scalar("SELECT COUNT(*) FROM DebitManagement");
                using (DebitManagementDialog form = new DebitManagementDialog(0) { DebitManagementFileId = fileId })
                {
                    form.Show();
                    // Only the partner is set; the name, deadline and service worker stay empty,
                    // so saving must be refused.
                    Set(form, "PartnerEdit", "Value", partnerId);
                    List<string> shown = Forms.ClosingMessages(() => Forms.Click(form, "OkBtn"));
                    // Exactly one message is expected, and afterwards the dialog must still be
                    // open, without an OK result and without a new row.
                    Assert.Single(shown);
                    Assert.True(form.Visible);
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                }
                Assert.Equal(before, Db.Scalar("SELECT COUNT(*) FROM DebitManagement"));
            });
        }

        [Fact]
        public void TodoIsClosedWithItsReason()
        {
            Forms.Run(() =>
            {
                int id = NewCase("Teendős ügylet");
                using (DebitManagementDialog form = new DebitManagementDialog(id) { DebitManagementFileId = fileId })
                {
                    form.Show();
                    // The insert handler opens the event dialog modally, and Answering fills in
                    // its name and presses OK. No message box may appear along the way.
                    List<string> shown = Forms.ClosingMessages(() => Answering<DebitManagementEventDialog>(ed => { Set(ed, "NameTextBox", "Value", "Felszólítás"); Forms.Click(ed, "OkBtn"); },
                        () => Forms.Call(form, "EventBrowser_RecInsertCommand", form, EventArgs.Empty)));
                    Assert.Empty(shown);
                    CBrowserGrid grid = Forms.Get<CBrowserGrid>(form, "Browser");
                    Assert.Equal(1, grid.RowCount);
                    // The delete command works on the grid's current row, so the only row is
                    // selected first.
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    // Every box other than the case dialog itself is confirmed, and the reason
                    // text goes into any input box it has.
                    Answering<Form>(box => { if (!(box is DebitManagementDialog)) Confirm(box, "Befizette"); },
                        () => Forms.Call(form, "EventBrowser_RecDeleteCommand", form, EventArgs.Empty));
                }
                DataRow ev = Db.Row("SELECT * FROM DebitManagementEvent WHERE DebitManagementId = @p0", id);
                Assert.Equal("Felszólítás", ev["Name"]);
                Assert.Equal((int)DebitEventType.Storno, ev["TypeId"]);
                Assert.Equal("Befizette", ev["StornoDescription"]);
            });
        }

        [Fact]
        public void ANewTodosPackageGetsItsOwnFlagsAndTextWhicheverRowIsSelected()
        {
            Forms.Run(() =>
            {
                int id = NewCase("Értesítendő ügylet");
                // A second event, dated five days ahead and flagged IsSms, is inserted first. The
                // new package must not take its flags or text from this row.
                Db.Scalar("INSERT INTO DebitManagementEvent (DebitManagementId, Name, TypeId, EventDate, IsSms) VALUES (@p0, N'Későbbi', 0, @p1, 1)", id, DateTime.Today.AddDays(5));
                using (DebitManagementDialog form = new DebitManagementDialog(id) { DebitManagementFileId = fileId })
                {
                    form.Show();
                    PackageActionForm package = null;
                    // A single answer handles every form that opens during the insert. The event
                    // dialog gets its name and the packaging box ticked. The package form is
                    // captured and closed, and any other box except the case dialog is confirmed.
                    Answering<Form>(f =>
                    {
                        if (f is DebitManagementEventDialog)
                        {
                            Set(f, "NameTextBox", "Value", "Értesítés");
                            Forms.Get<CheckBox>(f, "IsPackagingCheckBox").Checked = true;
                            Forms.Click(f, "OkBtn");
                        }
                        else if (f is PackageActionForm) { package = (PackageActionForm)f; f.Close(); }
                        else if (!(f is DebitManagementDialog)) Confirm(f, null);
                    }, () => Forms.Call(form, "EventBrowser_RecInsertCommand", form, EventArgs.Empty));
                    Assert.Equal("Értesítés", package.EventDescription);
                    // The new event was not flagged for SMS, so the package must not be either,
                    // even though the other event is.
                    Assert.False(package.IsSms);
                }
            });
        }

        [Fact]
        public void ClearingThePartnerEmptiesItsContacts()
        {
            Forms.Run(() =>
            {
                int id = NewCase("Partner nélkül");
                // The contact is added to the partner directly, so the dialog opened after it
                // shows one contact row.
                Db.Scalar("INSERT INTO PartnerContact (PartnerId, ChannelId, Value) VALUES (@p0, 2, N'+36301112233')", partnerId);
                using (DebitManagementDialog form = new DebitManagementDialog(id) { DebitManagementFileId = fileId })
                {
                    form.Show();
                    Assert.Equal(1, Forms.Get<CBrowserGrid>(form, "ContactBrowser").RowCount);
                    Set(form, "PartnerEdit", "Value", null);
                    // Setting the value through Set does not raise the commit event, so the
                    // handler is called by name to make the dialog react to the partner change.
                    Forms.Call(form, "PartnerEdit_DataChangeCommitted", form, EventArgs.Empty);
                    Assert.Equal(0, Forms.Get<CBrowserGrid>(form, "ContactBrowser").RowCount);
                }
            });
        }

        [Fact]
        public void ExistingTodoIsClosedByItsDialog()
        {
            Forms.Run(() =>
            {
                int id = NewCase("Lezárandó");
                // The event is inserted with type 0 and then opened directly in its own dialog.
                int eventId = Convert.ToInt32(Db.Scalar("INSERT INTO DebitManagementEvent (DebitManagementId, Name, TypeId) VALUES (@p0, N'Hívás', 0) SELECT CAST(SCOPE_IDENTITY() AS int)", id));
                using (DebitManagementEventDialog ed = new DebitManagementEventDialog(id, eventId))
                {
                    ed.Show();
                    Forms.Get<CheckBox>(ed, "FinelizedCheckBox").Checked = true;
                    Forms.Click(ed, "OkBtn");
                    Assert.Equal(DialogResult.OK, ed.DialogResult);
                }
                // Ticking the finalized box and pressing OK is expected to store type 2.
                Assert.Equal(2, Db.Scalar("SELECT TypeId FROM DebitManagementEvent WHERE Id = @p0", eventId));
            });
        }

        [Fact]
        public void ReferenceAndPaymentChangeTheBalanceAndAReferenceIsDeleted()
        {
            Forms.Run(() =>
            {
                int id = NewCase("Számlás ügylet");
                using (DebitManagementDialog form = new DebitManagementDialog(id) { DebitManagementFileId = fileId })
                {
                    form.Show();
                    // The first reference is for 1000; its dialog is answered with a reference
                    // text, an amount and OK.
                    Answering<ReferenceDialog>(rd => { Set(rd, "ReferenceTextEdit", "Value", "SZ-1"); Set(rd, "AmountDecimalEdit", "Value", 1000m); Forms.Click(rd, "OkBtn"); },
                        () => Forms.Call(form, "ReferenceBrowser_RecInsertCommand", form, EventArgs.Empty));
                    // The one reference stands preselected in the payment dialog.
                    Answering<AquittanceDialog>(ad =>
                    {
                        Set(ad, "PaiAmountDecimalEdit", "Value", 300m);
                        Set(ad, "NameTextBox", "Text", "Átutalás");
                        Forms.Click(ad, "OkBtn");
                    }, () => Forms.Call(form, "AquittanceBrowser_RecInsertCommand", form, EventArgs.Empty));
                    // The second reference adds 500 after a payment of 300, so the balance is 1000
                    // + 500 − 300 = 1200. The label shows it with a space as the group separator
                    // and a comma as the decimal separator.
                    Answering<ReferenceDialog>(rd => { Set(rd, "ReferenceTextEdit", "Value", "SZ-2"); Set(rd, "AmountDecimalEdit", "Value", 500m); Forms.Click(rd, "OkBtn"); },
                        () => Forms.Call(form, "ReferenceBrowser_RecInsertCommand", form, EventArgs.Empty));
                    Assert.Equal("1 200,00", Forms.Get<DecimalLabel>(form, "balanceDecimalLabel").Text);

                    CBrowserGrid refs = Forms.Get<CBrowserGrid>(form, "ReferenceBrowser");
                    // Row 1 is taken to be the 500 reference SZ-2. Deleting it after confirmation
                    // leaves one reference and a balance of 1000 − 300 = 700.
                    refs.CurrentCell = refs.Rows[1].Cells[0];
                    Answering<Form>(box => { if (!(box is DebitManagementDialog)) Confirm(box, null); },
                        () => Forms.Call(form, "ReferenceBrowser_RecDeleteCommand", form, EventArgs.Empty));
                    Assert.Equal(1, refs.RowCount);
                    Assert.Equal("700,00", Forms.Get<DecimalLabel>(form, "balanceDecimalLabel").Text);

                    // A deleted payment leaves the balance too.
                    Answering<AquittanceDialog>(ad =>
                    {
                        // A second payment of 200 lowers the balance to 700 − 200 = 500.
                        Set(ad, "PaiAmountDecimalEdit", "Value", 200m);
                        Set(ad, "NameTextBox", "Text", "Téves");
                        Forms.Click(ad, "OkBtn");
                    }, () => Forms.Call(form, "AquittanceBrowser_RecInsertCommand", form, EventArgs.Empty));
                    Assert.Equal("500,00", Forms.Get<DecimalLabel>(form, "balanceDecimalLabel").Text);
                    CBrowserGrid payments = Forms.Get<CBrowserGrid>(form, "AquittanceBrowser");
                    // The payment to delete is found by the 200 in its amount column rather than
                    // by position, and then made the current row.
                    int amount = Forms.Get<DataGridViewColumn>(form, "paidAmountDataGridViewTextBoxColumn").Index;
                    foreach (DataGridViewRow row in payments.Rows)
                        if (Equals(row.Cells[amount].Value, 200m)) payments.CurrentCell = row.Cells[0];
                    Answering<Form>(box => { if (!(box is DebitManagementDialog)) Confirm(box, null); },
                        () => Forms.Call(form, "AquittanceBrowser_RecDeleteCommand", form, EventArgs.Empty));
                    // Deleting that payment returns the balance to 700, and OK saves the case with
                    // one reference and one payment.
                    Assert.Equal("700,00", Forms.Get<DecimalLabel>(form, "balanceDecimalLabel").Text);
                    Forms.Click(form, "OkBtn");
                }
                // After saving, only the 300 payment is left, it is linked to SZ-1, SZ-1 is the
                // case's only reference, and the case's debit amount is 1000.
                Assert.Equal(300m, Db.Scalar("SELECT PaidAmount FROM DebitManagementAquittance WHERE DebitManagementId = @p0", id));
                Assert.Equal("SZ-1", Db.Scalar("SELECT r.Reference FROM DebitManagementAquittance a JOIN DebitManagementReference r ON r.Id = a.DebitManagementReferenceId " +
                    "WHERE a.DebitManagementId = @p0 AND (SELECT COUNT(*) FROM DebitManagementReference WHERE DebitManagementId = @p0) = 1", id));
                Assert.Equal(1000m, Db.Scalar("SELECT DebitAmount FROM DebitManagement WHERE Id = @p0", id));
            });
        }

        [Fact]
        public void AttachmentIsStoredAndReadBack()
        {
            Forms.Run(() =>
            {
                int id = NewCase("Csatolmányos");
                // A unique temporary file is used so that runs cannot collide.
                string file = Path.Combine(Path.GetTempPath(), "melleklet-" + Guid.NewGuid().ToString("N") + ".txt");
                File.WriteAllText(file, "szerződés");
                using (DebitManagementDialog form = new DebitManagementDialog(id) { DebitManagementFileId = fileId })
                {
                    form.Show();
                    Forms.Get<Gardatra.Conto.Link.AttachmentsControl>(form, "AttachmentBrowser").AddFile(file);
                    Forms.Click(form, "OkBtn");
                }
                using (DebitManagementDialog form = new DebitManagementDialog(id) { DebitManagementFileId = fileId })
                {
                    form.Show();
                    // A new dialog on the same case reads the stored attachment at index 0 back
                    // into a second file, and its content must match what was written.
                    Forms.Get<Gardatra.Conto.Link.AttachmentsControl>(form, "AttachmentBrowser").SaveFile(0, file + ".back");
                }
                Assert.Equal("szerződés", File.ReadAllText(file + ".back"));
            });
        }

        [Fact]
        public void FilesAttachedAndRemovedBeforeANotificationAreStoredByOk()
        {
            Forms.Run(() =>
            {
                int id = NewCase("Értesítéses");
                // Two files are attached to the case's avatar directly, before the dialog opens,
                // so its attachment grid starts with both of them.
                object avatar = Db.Scalar("SELECT AvatarId FROM DebitManagement WHERE Id = @p0", id);
                foreach (string name in new[] { "régi.txt", "levél.pdf" })
                    Db.Scalar("INSERT INTO FileStore (CreateDate, Name) VALUES (GETDATE(), @p0) DECLARE @f int SET @f = SCOPE_IDENTITY() " +
                        "INSERT INTO Attachment (FromAvatarId, ToFileStoreId) VALUES (@p1, @f)", name, avatar);
                int ev = Convert.ToInt32(Db.Scalar("INSERT INTO DebitManagementEvent (DebitManagementId, Name) VALUES (@p0, 'Felszólítás') SELECT CAST(SCOPE_IDENTITY() AS int)", id));
                string file = Path.Combine(Path.GetTempPath(), "ertesites-" + Guid.NewGuid().ToString("N") + ".txt");
                File.WriteAllText(file, "meghatalmazás");
                using (DebitManagementDialog form = new DebitManagementDialog(id) { DebitManagementFileId = fileId })
                {
                    form.Show();
                    Gardatra.Conto.Link.AttachmentsControl attachments = Forms.Get<Gardatra.Conto.Link.AttachmentsControl>(form, "AttachmentBrowser");
                    attachments.AddFile(file);
                    DataGridView files = Forms.Get<DataGridView>(attachments, "mGrid");
                    // Row 0 is selected and the third toolstrip item is pressed, which is expected
                    // to remove régi.txt and keep levél.pdf.
                    files.CurrentCell = files.Rows[0].Cells[0];
                    attachments.Controls.OfType<ToolStrip>().Single().Items[2].PerformClick();
                    // The package action runs on the pending attachment changes before OK; its
                    // form is simply closed.
                    Answering<PackageActionForm>(f => f.Close(), () => Forms.Call(form, "MakePackageAction", ev));
                    Forms.Click(form, "OkBtn");
                }
                DataRow names = Db.Row("SELECT (SELECT COUNT(*) FROM Attachment WHERE FromAvatarId = @p0), " +
                    "(SELECT COUNT(*) FROM Attachment a JOIN FileStore f ON f.Id = a.ToFileStoreId WHERE a.FromAvatarId = @p0 AND f.Name IN ('levél.pdf', @p1))", avatar, Path.GetFileName(file));
                // After OK, the avatar must have exactly two attachments, and both must be
                // levél.pdf and the newly added file. So both the addition and the removal were
                // stored by OK.
                Assert.Equal(new object[] { 2, 2 }, names.ItemArray);
            });
        }
    }
}
