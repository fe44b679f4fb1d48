/*
 * Checks the debit-file maintenance form and two small input forms through their UI. Files are
 * added through the grid's binding source and saved with OK, then checked in the table and the
 * change log. Select mode, the date form and the text form are driven modally: a Shown handler
 * fills in the fields and presses OK while ShowDialog runs. Each test uses GUID-tagged names so
 * its rows can be found again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Conto.DebitManagement;
using Gardatra.Conto.Login;
using Gardatra.Custom;
using Gardatra.Util;
using Xunit;

namespace Gardatra.Conto.Tests
{
    [Collection("Forms")]
    public class DebitFileTests
    {
        public DebitFileTests()
        {
            ContoUser.Login("admin");
        }

        // Adds a file through the grid's binding source, as the toolstrip's new-row button does.
        static void AddFile(DebitManagementFileForm form, string name, bool archive, bool suspended)
        {
            // The first toolstrip item adds a new row, and the binding source's Current then
            // points at it, so the fields are set on that new row.
            Forms.Get<DataGridToolStrip>(form, "dataGridToolStrip").Items[0].PerformClick();
            DataRowView row = (DataRowView)Forms.Get<BindingSource>(form, "debitManagementFileBindingSource").Current;
            row["Name"] = name;
            row["VoucherSign"] = "TV";
            row["IsArchive"] = archive;
            row["IsSuspended"] = suspended;
        }

        [Fact]
        public void FileCreatedIsStoredWithItsLogAndPickedInSelectMode()
        {
            Forms.Run(() =>
            {
                string name = "Állomány " + Guid.NewGuid().ToString("N").Substring(0, 8);
                using (DebitManagementFileForm form = new DebitManagementFileForm())
                {
                    form.Show();
                    // The file is not archived but is suspended, a combination the form accepts.
                    AddFile(form, name, false, true);
                    Forms.Click(form, "OkBtn");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                DataRow stored = Db.Row("SELECT * FROM DebitManagementFile WHERE Name = @p0", name);
                Assert.Equal("TV", stored["VoucherSign"]);
                Assert.Equal(true, stored["IsSuspended"]);
                Assert.NotEqual(DBNull.Value, stored["AvatarId"]);
                // Saving the file must write exactly one change-log entry whose description
                // contains the file's name.
                Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM ChangeLog WHERE TableType = @p0 AND Description LIKE @p1",
                    (int)TableType.DebitManagementFile, "%" + name + "%"));

                // It starts at −1, so if the Shown handler never ran, the comparison with the
                // stored id fails.
                int before = -1;
                using (DebitManagementFileForm form = new DebitManagementFileForm { IsSelect = true })
                {
                    // The handler runs inside ShowDialog. It selects the row with the new name,
                    // reads FileId before OK, and then presses OK. Both the value read before OK
                    // and the value after it must equal the stored id.
                    form.Shown += (s, e) =>
                    {
                        CDataGrid grid = Forms.Get<CDataGrid>(form, "Grid");
                        foreach (DataGridViewRow row in grid.Rows)
                            if (Equals(row.Cells[0].Value, name)) grid.CurrentCell = row.Cells[0];
                        before = form.FileId;
                        Forms.Click(form, "OkBtn");
                    };
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                    Assert.Equal(stored["Id"], before);
                    Assert.Equal(stored["Id"], form.FileId);
                }
            });
        }

        [Fact]
        public void ArchivedAndSuspendedFileIsRefusedAndNotStored()
        {
            Forms.Run(() =>
            {
                string name = "Hibás " + Guid.NewGuid().ToString("N").Substring(0, 8);
                using (DebitManagementFileForm form = new DebitManagementFileForm())
                {
                    form.Show();
                    // A file that is both archived and suspended is refused on OK. Exactly one
                    // message with that caption is expected, and no row may be stored.
                    AddFile(form, name, true, true);
                    Assert.Equal(new[] { "Figyelmeztetés" }, Forms.ClosingMessages(() => Forms.Click(form, "OkBtn")));
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                }
                Assert.Null(Db.Row("SELECT Id FROM DebitManagementFile WHERE Name = @p0", name));
            });
        }

        [Fact]
        public void GetDateFormReturnsOkWithTheDate()
        {
            Forms.Run(() =>
            {
                using (GetDateForm form = new GetDateForm())
                {
                    DialogResult result = DialogResult.None;
                    form.Shown += (s, e) =>
                    {
                        // The date is typed as text in the dialog and must come back parsed in
                        // Date after OK.
                        Forms.Get<DateEdit>(form, "dateEdit").Text = "2026.03.15.";
                        Forms.Get<Button>(form, "OkBtn").PerformClick();
                    };
                    result = form.ShowDialog();
                    Assert.Equal(DialogResult.OK, result);
                    Assert.Equal(new DateTime(2026, 3, 15), form.Date);
                }
            });
        }

        [Fact]
        public void GetTextFormReturnsOkWithTheTextAndOffersTheEventTemplates()
        {
            Forms.Run(() =>
            {
                string template = "Fizetési felszólítás " + Guid.NewGuid().ToString("N").Substring(0, 6);
                Db.Scalar("INSERT INTO DebitManagementEventTemplate (Name) VALUES (@p0)", template);
                // The connection is opened for the form and disposed together with it by the using
                // blocks.
                using (System.Data.SqlClient.SqlConnection conn = Gardatra.Db.ConnectionManager.GetSqlConnection())
                using (GetTextForm form = new GetTextForm(true, conn))
                {
                    TextEdit text = Forms.Get<TextEdit>(form, "textBox");
                    bool offered = false;
                    form.Shown += (s, e) =>
                    {
                        // The autocomplete list is checked inside Shown, after the form has
                        // loaded, and it must contain the template inserted above. The typed text
                        // must then come back in Description.
                        offered = text.AutoCompleteCustomSource.Contains(template);
                        text.Text = "Telefonon egyeztetve";
                        Forms.Get<Button>(form, "OkBtn").PerformClick();
                    };
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                    Assert.True(offered);
                    Assert.Equal("Telefonon egyeztetve", form.Description);
                }
            });
        }
    }
}
