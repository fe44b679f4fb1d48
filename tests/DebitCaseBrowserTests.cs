/*
 * Tests for the debit case browser: filtering, deleting, restoring and changing status, detecting
 * concurrent changes, and the limit on new cases. Each test instance creates its own file and
 * partner, both named with a random tag, before anything else runs. Case adds rows to that file,
 * and Open shows the browser set to it. Refresh and Select then load the grid and make a case
 * current before a handler is called. The results are read back from DebitManagement and its
 * status history.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;
using Gardatra.Conto.Login;
using Gardatra.Custom;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Gardatra.Conto.Tests
{
    [Collection("Forms")]
    public class DebitCaseBrowserTests
    {
        /// <summary>
        /// A new tag per test, since xUnit builds a fresh instance for every test method, so names
        /// and identifiers stay unique across runs.
        /// </summary>
        readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
        readonly int fileId, partnerId;

        public DebitCaseBrowserTests()
        {
            // Logs in as admin before the browser opens.
            ContoUser.Login("admin");
            // The file every case of this instance goes into and that Open selects.
            fileId = Id("INSERT INTO DebitManagementFile (Name, VoucherSign) VALUES (@p0, 'B')", "Böngészett " + tag);
            partnerId = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Ügyfél " + tag);
        }

        static int Id(string insert, params object[] args)
        {
            return Convert.ToInt32(Db.Scalar(insert + " SELECT CAST(SCOPE_IDENTITY() AS int)", args));
        }

        static int Status(string name) { return Id("INSERT INTO DebitManagementStatus (Name) VALUES (@p0)", name); }

        // A case with its Avatar row, a reference and a todo.
        int Case(string identifier, int typeId = 0)
        {
            int avatar = Db.NewAvatar();
            int id = Id("INSERT INTO DebitManagement (DebitManagementFileId, PartnerId, TypeId, Identifier, Name, AvatarId) VALUES (@p0, @p1, @p2, @p3, N'Ügylet', @p4)",
                fileId, partnerId, typeId, identifier, avatar);
            Db.Scalar("INSERT INTO DebitManagementReference (DebitManagementId, Reference, Amount) VALUES (@p0, N'SZ', 100)", id);
            Db.Scalar("INSERT INTO DebitManagementEvent (DebitManagementId, Name) VALUES (@p0, N'Teendő')", id);
            return id;
        }

        DebitManagementBrowser Open()
        {
            DebitManagementBrowser form = new DebitManagementBrowser(false, false);
            form.Show();
            // Selecting the file is what limits the grid to this test's cases.
            Forms.Get<ComboBox>(form, "DebitManagementFileCombo").SelectedValue = fileId;
            return form;
        }

        /// <summary>
        /// Calls the browser's refresh handler, which reloads the grid from the database with the
        /// current filters.
        /// </summary>
        static void Refresh(Form form) { Forms.Call(form, "Browser_RecRefreshCommand", form, EventArgs.Empty); }

        static void Select(Form form, int id)
        {
            CBrowserGrid grid = Forms.Get<CBrowserGrid>(form, "Browser");
            // Looks for the row by its id value. If no row matches, the current cell stays as it
            // was.
            foreach (DataGridViewRow row in grid.Rows)
                if (Equals(row.Cells["idColumn"].Value, id)) grid.CurrentCell = row.Cells["identifierColumn"];
        }

        [Fact]
        public void FilterKeepsTheMatchingCaseAndDropsTheOther()
        {
            Forms.Run(() =>
            {
                int hit = Case("K-" + tag + "-1");
                Case("M-" + tag + "-2");
                using (DebitManagementBrowser form = Open())
                {
                    // The "K-" prefix plus the tag matches the first case only; the "M-" case has
                    // the same tag under another prefix.
                    Forms.Get<TextEdit>(form, "IdentifierFilterEdit").Text = "K-" + tag;
                    Refresh(form);
                    CBrowserGrid grid = Forms.Get<CBrowserGrid>(form, "Browser");
                    Assert.Equal(1, grid.RowCount);
                    Assert.Equal(hit, grid.Rows[0].Cells["idColumn"].Value);
                    Assert.Equal("Ügyfél " + tag, grid.Rows[0].Cells["partnerNameColumn"].Value);
                }
            });
        }

        [Fact]
        public void PartnerFilterFindsAPartnerAddedAfterTheBrowserOpened()
        {
            Forms.Run(() =>
            {
                Case("R-" + tag);
                using (DebitManagementBrowser form = Open())
                {
                    // The partner and its case are created after the browser has opened, so the
                    // filter has to query the partner on refresh instead of using a list loaded at
                    // startup.
                    int newPartner = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Új ügyfél " + tag);
                    int hit = Id("INSERT INTO DebitManagement (DebitManagementFileId, PartnerId, TypeId, Identifier) VALUES (@p0, @p1, 0, @p2)", fileId, newPartner, "U-" + tag);
                    Forms.Get<TextBox>(form, "PartnerEdit").Text = "Új ügyfél " + tag;
                    Refresh(form);
                    CBrowserGrid grid = Forms.Get<CBrowserGrid>(form, "Browser");
                    Assert.Equal(1, grid.RowCount);
                    Assert.Equal(hit, grid.Rows[0].Cells["idColumn"].Value);
                }
            });
        }

        [Fact]
        public void DeleteRemovesTheCaseAndItsRows()
        {
            Forms.Run(() =>
            {
                int id = Case("T-" + tag);
                using (DebitManagementBrowser form = Open())
                {
                    Refresh(form);
                    Select(form, id);
                    // Confirming answers the delete confirmation, so the handler goes on to
                    // delete.
                    Forms.Confirming(() => Forms.Call(form, "Browser_RecDeleteCommand", form, EventArgs.Empty));
                    Assert.Equal(0, Forms.Get<CBrowserGrid>(form, "Browser").RowCount);
                }
                // The case's reference and event rows must be deleted along with it.
                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM DebitManagement WHERE Id = @p0", id));
                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM DebitManagementReference WHERE DebitManagementId = @p0", id));
                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM DebitManagementEvent WHERE DebitManagementId = @p0", id));
            });
        }

        [Fact]
        public void RestoreWritesTheHistoryAndTakesThePreviousStatus()
        {
            Forms.Run(() =>
            {
                int first = Status("Első " + tag), second = Status("Második " + tag);
                int id = Case("R-" + tag, second);
                // A history entry saying the case moved from first to second, in the same file.
                Db.Scalar("INSERT INTO DebitManagementStatusProcess (DebitManagementId, DebitManagementStatusId, OldStatus, DebitManagementFileId, OldFileId, StatusDate) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p3, GETDATE())", id, second, first, fileId);
                using (DebitManagementBrowser form = Open())
                {
                    Refresh(form);
                    Select(form, id);
                    // Restore goes back to the OldStatus of the latest history entry and writes a
                    // new entry of its own.
                    Forms.Confirming(() => Forms.Call(form, "RestoreStatusBtn_Click", form, EventArgs.Empty));
                }
                Assert.Equal(first, Db.Scalar("SELECT TypeId FROM DebitManagement WHERE Id = @p0", id));
                System.Data.DataRow last = Db.Row("SELECT TOP 1 * FROM DebitManagementStatusProcess WHERE DebitManagementId = @p0 ORDER BY Id DESC", id);
                Assert.Equal(first, last["DebitManagementStatusId"]);
                // The new entry is the reverse of the first one: its status is first and its
                // OldStatus is second.
                Assert.Equal(second, last["OldStatus"]);
                Assert.Equal(fileId, last["OldFileId"]);
            });
        }

        [Fact]
        public void StatusChangeWritesTheHistory()
        {
            Forms.Run(() =>
            {
                int first = Status("Kezdő " + tag), next = Status("Következő " + tag);
                // Declares next as the only status that may follow first, so the status picker
                // lists exactly one row.
                Db.Scalar("INSERT INTO DebitManagementStatusNext (DebitManagementStatusId, StatusNext) VALUES (@p0, @p1)", first, next);
                int id = Case("S-" + tag, first);
                using (DebitManagementBrowser form = Open())
                {
                    Refresh(form);
                    Select(form, id);
                    // The status picker is modal, so a timer answers it while the click below is
                    // still waiting.
                    using (Timer timer = new Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form f in Application.OpenForms)
                                if (f is StatusForm && f.Visible && f.Tag == null && Forms.Get<CBrowserGrid>(f, "Browser").RowCount > 0)
                                {
                                    f.Tag = "answered";
                                    CBrowserGrid grid = Forms.Get<CBrowserGrid>(f, "Browser");
                                    foreach (DataGridViewCell cell in grid.Rows[0].Cells)
                                        if (cell.Visible) { grid.CurrentCell = cell; break; }
                                    Forms.Click(f, "OkBtn");
                                    break;
                                }
                        };
                        timer.Start();
                        Forms.Call(form, "ChangeToNewStatusBtn_Click", form, EventArgs.Empty);
                    }
                }
                // The case takes the picked status, and the history records the change from first
                // to next in the same file.
                Assert.Equal(next, Db.Scalar("SELECT TypeId FROM DebitManagement WHERE Id = @p0", id));
                System.Data.DataRow last = Db.Row("SELECT TOP 1 * FROM DebitManagementStatusProcess WHERE DebitManagementId = @p0 ORDER BY Id DESC", id);
                Assert.Equal(next, last["DebitManagementStatusId"]);
                Assert.Equal(first, last["OldStatus"]);
                Assert.Equal(fileId, last["OldFileId"]);
            });
        }

        [Fact]
        public void ACaseChangedMeanwhileIsReported()
        {
            Forms.Run(() =>
            {
                int id = Case("V-" + tag);
                using (DebitManagementBrowser form = Open())
                {
                    Refresh(form);
                    Select(form, id);
                    // Changes the case behind the loaded grid, as another user would.
                    Db.Scalar("UPDATE DebitManagement SET Name = N'Másik felhasználó' WHERE Id = @p0", id);
                    // Opening the stale row shows exactly one message, and no case dialog is left
                    // open.
                    List<string> shown = Forms.Confirming(() => Forms.Call(form, "Browser_RecOpenCommand", form, EventArgs.Empty));
                    Assert.Single(shown);
                    foreach (Form f in Application.OpenForms) Assert.False(f is DebitManagementDialog);
                }
            });
        }

        [Fact]
        public void DemoModeRefusesANewCasePastTheLimit()
        {
            Forms.Run(() =>
            {
                // Five cases in the file before the insert command is tried.
                for (int i = 0; i < 5; i++) Case("D-" + tag + "-" + i);
                object before = Db.Scalar("SELECT COUNT(*) FROM DebitManagement");
                using (DebitManagementBrowser form = Open())
                {
                    // The insert shows a single message, and the table's total count stays the
                    // same.
                    List<string> shown = Forms.Confirming(() => Forms.Call(form, "Browser_RecInsertCommand", form, EventArgs.Empty));
                    Assert.Single(shown);
                }
                Assert.Equal(before, Db.Scalar("SELECT COUNT(*) FROM DebitManagement"));
            });
        }
    }
}
