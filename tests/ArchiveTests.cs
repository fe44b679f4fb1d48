/*
 * Tests for moving a file's closed cases into an archive file through the archive form. Each test
 * writes its own partner, source file, archive file and cases straight into the database. It then
 * opens the form filtered to that source file and target, and drives it through its private
 * handlers and named controls. Afterwards it reads back which file each case belongs to and
 * whether it is marked as settled. The archive file's name gets a random six-character suffix, so
 * repeated runs never collide on it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;
using Gardatra.Custom;
using Xunit;

namespace Gardatra.Conto.Tests
{
    // Moving the closed cases of a file into an archive file, through the archive form.
    [Collection("Forms")]
    public class ArchiveTests
    {
        /// <summary>
        /// Appends a SCOPE_IDENTITY select to the insert so that one round trip returns the new
        /// row's id. It only works for single-row inserts into tables with an identity column.
        /// </summary>
        static int Id(string sql, params object[] args)
        {
            return Convert.ToInt32(Db.Scalar(sql + " SELECT CAST(SCOPE_IDENTITY() AS int)", args));
        }

        /// <summary>
        /// Adds a case to the file with a debt and one payment dated today. A case whose paid
        /// amount equals its debt (1000 of 1000) is one the archive form treats as closed, while
        /// 300 of 1000 leaves it open unless IsClosed is set.
        /// </summary>
        static int NewCase(int partner, int file, string identifier, decimal debt, decimal paid)
        {
            // The case gets a fresh Avatar row of its own, so every case created here has a
            // distinct AvatarId.
            int id = Id("INSERT INTO DebitManagement (DebitManagementFileId, PartnerId, Identifier, DebitAmount, AvatarId) VALUES (@p0, @p1, @p2, @p3, @p4)",
                file, partner, identifier, debt, Db.NewAvatar());
            // The payment row has no SELECT after it, so the scalar result is not used.
            Db.Scalar("INSERT INTO DebitManagementAquittance (DebitManagementId, PaidAmount, PaymentDate) VALUES (@p0, @p1, @p2)", id, paid, DateTime.Today);
            return id;
        }

        // The archive form listing the file's closed cases, with the archive file as the target.
        static MoveToArchiveBrowser ShowArchive(int file, int archive)
        {
            MoveToArchiveBrowser form = new MoveToArchiveBrowser();
            form.Show();
            // Unchecks the all-files option first, so that the source combo, rather than every
            // file, decides which cases are listed.
            Forms.Get<CheckBox>(form, "AllFileCheckBox").Checked = false;
            Forms.Get<CComboBox>(form, "SourceFileCombo").SelectedValue = file;
            Forms.Get<CComboBox>(form, "GoalFileCombo").SelectedValue = archive;
            // Loads the grid the way the toolbar refresh would. Without it the list stays empty
            // and the later row counts would fail.
            Forms.Call(form, "Browser_RecRefreshCommand", null, EventArgs.Empty);
            return form;
        }

        [Fact]
        public void ArchivingMovesTheClosedCasesOfTheFileAndLeavesTheOpenOnes()
        {
            Forms.Run(() =>
            {
                int partner = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Archív Kft");
                int file = Id("INSERT INTO DebitManagementFile (Name) VALUES (@p0)", "Archiválandó állomány");
                int archive = Id("INSERT INTO DebitManagementFile (Name, IsArchive) VALUES (@p0, 1)", "Archív állomány " + Guid.NewGuid().ToString("N").Substring(0, 6));
                // Fully paid case: closed by its payments alone.
                int paid = NewCase(partner, file, "AR-1", 1000m, 1000m);
                // Partly paid (300 of 1000) but flagged closed on the next line, so it is closed
                // by the flag rather than by payment.
                int closed = NewCase(partner, file, "AR-2", 1000m, 300m);
                Db.Scalar("UPDATE DebitManagement SET IsClosed = 1 WHERE Id = @p0", closed);
                // Partly paid and not flagged, so it must stay in the source file.
                int open = NewCase(partner, file, "AR-3", 1000m, 300m);

                using (MoveToArchiveBrowser form = ShowArchive(file, archive))
                {
                    // Only the paid and the flagged case are listed, so the count is 2 out of 3.
                    Assert.Equal(2, Forms.Get<DataGridView>(form, "Browser").Rows.Count);
                    // The action button reports its result in message boxes, which are closed here
                    // so the click returns.
                    Forms.ClosingMessages(() => Forms.Click(form, "ActionBtn"));
                }
                foreach (int id in new[] { paid, closed })
                {
                    Assert.Equal(archive, Convert.ToInt32(Db.Scalar("SELECT DebitManagementFileId FROM DebitManagement WHERE Id = @p0", id)));
                    // Archived cases are also marked IsArrenged; the open case checked below must
                    // keep false.
                    Assert.True((bool)Db.Scalar("SELECT IsArrenged FROM DebitManagement WHERE Id = @p0", id));
                }
                Assert.Equal(file, Convert.ToInt32(Db.Scalar("SELECT DebitManagementFileId FROM DebitManagement WHERE Id = @p0", open)));
                Assert.False((bool)Db.Scalar("SELECT IsArrenged FROM DebitManagement WHERE Id = @p0", open));
            });
        }

        [Fact]
        public void TheCaseTakenOutOfTheListStaysAndTheOthersAreArchived()
        {
            Forms.Run(() =>
            {
                int partner = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Kivétel Bt");
                int file = Id("INSERT INTO DebitManagementFile (Name) VALUES (@p0)", "Kivételes állomány");
                int archive = Id("INSERT INTO DebitManagementFile (Name, IsArchive) VALUES (@p0, 1)", "Archív " + Guid.NewGuid().ToString("N").Substring(0, 6));
                // Three fully paid cases, so all three start in the list.
                int[] cases = { NewCase(partner, file, "TA-1", 500m, 500m), NewCase(partner, file, "TA-2", 500m, 500m), NewCase(partner, file, "TA-3", 500m, 500m) };

                using (MoveToArchiveBrowser form = ShowArchive(file, archive))
                {
                    DataGridView grid = Forms.Get<DataGridView>(form, "Browser");
                    // Looks up the column by name so the test does not depend on the column order
                    // in the grid.
                    int identifier = Forms.Get<DataGridViewColumn>(form, "identifierColumn").Index;
                    // Makes TA-2 the current row, because the remove button acts on the current
                    // row.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells[identifier].Value, "TA-2")).Cells[identifier];
                    Forms.Get<ToolStripButton>(form, "RemoveRowBtn").PerformClick();
                    // Removing takes the row out of the list only; sorting makes the check
                    // independent of the grid's order.
                    Assert.Equal(new[] { "TA-1", "TA-3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[identifier].Value).OrderBy(v => v));
                    Forms.ClosingMessages(() => Forms.Click(form, "ActionBtn"));
                }
                // The removed TA-2 keeps the source file while its neighbours move: archive, file,
                // archive, in the order the cases were created.
                Assert.Equal(new[] { archive, file, archive }, cases.Select(id => Convert.ToInt32(Db.Scalar("SELECT DebitManagementFileId FROM DebitManagement WHERE Id = @p0", id))));
            });
        }

        [Fact]
        public void TheLastCaseTakenOutWhileItsCellIsEditedLeavesTheListToReload()
        {
            Forms.Run(() =>
            {
                int partner = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Szerkesztett Zrt");
                int file = Id("INSERT INTO DebitManagementFile (Name) VALUES (@p0)", "Szerkesztett állomány");
                int archive = Id("INSERT INTO DebitManagementFile (Name, IsArchive) VALUES (@p0, 1)", "Archív " + Guid.NewGuid().ToString("N").Substring(0, 6));
                foreach (string identifier in new[] { "SZ-1", "SZ-2", "SZ-3" }) NewCase(partner, file, identifier, 500m, 500m);

                using (MoveToArchiveBrowser form = ShowArchive(file, archive))
                {
                    DataGridView grid = Forms.Get<DataGridView>(form, "Browser");
                    // Puts the last row (index 2) in a text column into edit mode, so the remove
                    // button has to end that edit before the row can go.
                    grid.CurrentCell = grid.Rows[2].Cells[Forms.Get<DataGridViewColumn>(form, "partnerNameColumn").Index];
                    Assert.True(grid.BeginEdit(false));
                    Forms.Get<ToolStripButton>(form, "RemoveRowBtn").PerformClick();
                    // The edit must have ended with the row removed. A cell still in edit mode on
                    // a removed last row would block the reload that follows.
                    Assert.False(grid.IsCurrentCellInEditMode);
                    Forms.Call(form, "Browser_RecRefreshCommand", null, EventArgs.Empty);
                    // Lets pending window messages run, so the grid is rebuilt before its rows are
                    // counted.
                    Application.DoEvents();
                    // Removal never touched the database, so a refresh brings back all three
                    // cases.
                    Assert.Equal(3, grid.Rows.Count);
                }
            });
        }
    }
}
