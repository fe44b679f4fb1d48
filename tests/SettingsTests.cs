/*
 * Drives the Settings, SettingStatus and StatusForm dialogs through their controls and private
 * handlers, then checks what reached the database or the dialog's result properties. Each test
 * runs inside Forms.Run and seeds its own rows with SQL before creating the form, so the form
 * finds them when it loads. Closing and PressOk catch any modal box that an action opens. A timer
 * ticking inside that box's message loop reads the box's private string fields as its text and
 * closes it, so a null result means no box appeared. Set imitates user input by writing a bound
 * property and pushing it through its binding.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;
using Gardatra.Custom;
using Xunit;

namespace Gardatra.Conto.Tests
{
    // The settings dialogs, the status chain and the status picker, through their forms.
    [Collection("Forms")]
    public class SettingsTests
    {
        // Sets the control's bound property as the user does and leaves the control (the binding writes the value back).
        static void Set(Control control, string property, object value)
        {
            // Setting the property by reflection works for any control type. The name must also be
            // a binding's property name, because the next line looks the binding up by it.
            control.GetType().GetProperty(property).SetValue(control, value);
            // WriteValue copies the new value into the bound row at once, without waiting for
            // focus to leave, so the save sees it.
            control.DataBindings[property].WriteValue();
        }

        // Presses OK; a message box that it shows is closed and its text returned.
        static string PressOk(Form form)
        {
            // A null result means OK passed without any message box.
            return Closing(form, () => Forms.Get<Button>(form, "OkBtn").PerformClick());
        }

        // Runs the action; a modal form that it shows is closed and its texts returned.
        static string Closing(Form form, Action action)
        {
            string message = null;
            // The timer ticks only while a message loop runs. A ShowDialog or message box inside
            // the action runs one, so the tick fires while the action is still blocked in it.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Takes the first modal form other than the tested one. Until the box opens
                // nothing matches, and the tick returns to try again 200 ms later.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal);
                if (box == null) return;
                // The box's text is gathered from all its private instance string fields joined by
                // spaces, so callers test it with Contains rather than Equal. A null field joins
                // as an empty string.
                message = string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                box.Close();
            };
            timer.Start();
            action();
            // Disposing stops the timer, so a box opened after the action returns is not caught.
            timer.Dispose();
            return message;
        }

        static int NewStatus(string name)
        {
            // The INSERT and SELECT run as one batch, so SCOPE_IDENTITY gives the id of the row
            // just inserted. The name goes in as @p0.
            return Convert.ToInt32(Db.Scalar("INSERT INTO DebitManagementStatus (Name) VALUES (@p0) SELECT CAST(SCOPE_IDENTITY() AS int)", name));
        }

        [Fact]
        public void SavedSettingsAndBackupFileAreReadBackBySettingsValueAndTheClearedLogoStaysCleared()
        {
            Forms.Run(() =>
            {
                // A small PNG is stored as the logo first. The later check that Logo is null
                // therefore shows that the delete button cleared it, not that it was never set.
                using (MemoryStream png = new MemoryStream())
                using (Bitmap logo = new Bitmap(4, 4))
                {
                    logo.Save(png, ImageFormat.Png);
                    Db.Scalar("UPDATE DebitManagementSettings SET Logo = @p0", png.ToArray());
                }
                string xml = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "BackupPath.xml");
                // The backup file beside the executable is seeded with content that is not
                // well-formed XML. BackupPath must still read back as the entered path, so the
                // save has to replace this file.
                File.WriteAllText(xml, "<SettingParamDataSet><BackupParam>");
                using (Settings form = new Settings())
                {
                    form.Show();
                    Set(Forms.Get<IntegerEdit>(form, "voucherDigitsEdit"), "Value", 7);
                    Set(Forms.Get<TextEdit>(form, "voucherFirstSepTextEdit"), "Value", "#");
                    Set(Forms.Get<CheckBox>(form, "checkBox1"), "Checked", true);
                    Set(Forms.Get<ComboBox>(form, "SmsChannelCombo"), "SelectedValue", 1);
                    // These two controls are set directly, without Set and its binding write-back,
                    // so the dialog's save has to take their values from the controls.
                    Forms.Get<TextBox>(form, "fileTextBox").Text = "/tmp/mentes";
                    Forms.Get<NumericUpDown>(form, "numericUpDown").Value = 45;
                    // Clears the logo through the delete button's handler.
                    Forms.Call(form, "ImageDeleteBtn_Click", null, EventArgs.Empty);

                    // Null means no validation box was shown. A DialogResult of OK shows the
                    // dialog accepted the save.
                    Assert.Null(PressOk(form));
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                // A fresh SettingsValue loads from storage, so every value below must have been
                // saved, not just held by the form.
                SettingsValue sv = new SettingsValue();
                Assert.True(sv.Load());
                Assert.Equal(7, sv.VoucherDigits);
                Assert.Equal("#", sv.VoucherSepFirst);
                Assert.True(sv.IsFillStartBrowser);
                Assert.Equal(1, sv.SmsChannelId);
                Assert.Null(sv.Logo);
                Assert.Equal("/tmp/mentes", sv.BackupPath);
                Assert.Equal(45, sv.MessageCheckingPeriod);
                File.Delete(xml);
            });
        }

        [Fact]
        public void NewStartStatusIsSavedWithItsAllowedNextStatuses()
        {
            Forms.Run(() =>
            {
                int warning = NewStatus("Felszólítás"), court = NewStatus("Bírósági szakasz");
            // The random suffix makes the name unique, so the saved row can be found by name even
            // if earlier runs left rows behind.
            string name = "Új ügylet " + Guid.NewGuid().ToString("N").Substring(0, 6);
                using (SettingStatus form = new SettingStatus())
                {
                    form.Show();
                    BindingSource statuses = Forms.Get<BindingSource>(form, "debitManagementStatusBindingSource");
                    SettingsDataSet data = Forms.Get<SettingsDataSet>(form, "settingsDataSet");
                    DataTable table = data.Tables["DebitManagementStatus"];
                    // The row is added straight to the dataset table, and the binding source then
                    // moves onto it by its Id so the next steps act on the new status.
                    DataRow status = table.NewRow();
                    status["Name"] = name;
                    table.Rows.Add(status);
                    statuses.Position = statuses.Find("Id", status["Id"]);
                    // Marks the current status as the start status.
                    Forms.Call(form, "CheckStatStatusBtn_Click", null, EventArgs.Empty);
                    BindingSource next = Forms.Get<BindingSource>(form, "debitManagementStatusNextBindingSource");
                    DataGridView grid = Forms.Get<DataGridView>(form, "NextGrid");
                    ToolStripItemCollection tools = Forms.Get<DataGridToolStrip>(form, "dataGridToolStrip2").Items;
                    // One next status picked in the grid's combo cell, one set on the row; a third row added and deleted.
                    tools[0].PerformClick();
                    // The add button leaves the new row's status cell in edit mode, so the editing
                    // control is the combo.
                    ComboBox pick = (ComboBox)grid.EditingControl;
                    pick.SelectedIndex = pick.FindStringExact("Felszólítás");
                    Assert.True(grid.EndEdit());
                    // This second row's edit is cancelled, and its next status is written onto the
                    // bound row instead of being picked in the combo.
                    tools[0].PerformClick();
                    grid.CancelEdit();
                    ((DataRowView)next.Current)["StatusNext"] = court;
                    // The third row exists only to be deleted with the strip's second button, so
                    // just two next statuses should be saved.
                    tools[0].PerformClick();
                    grid.CancelEdit();
                    Forms.Confirming(() => tools[1].PerformClick());

                    Assert.Null(PressOk(form));
                }

                DataRow saved = Db.Row("SELECT Id, IsStartStatus, StatusColor FROM DebitManagementStatus WHERE Name = @p0", name);
                Assert.Equal(true, saved["IsStartStatus"]);
                Assert.Equal(-1315861, saved["StatusColor"]);
                // Setting one start status clears the flag on every other status.
                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM DebitManagementStatus WHERE IsStartStatus = 1 AND Id <> @p0", saved["Id"]));
                // Exactly the picked next status and the one set on the row were saved, and the
                // deleted third row left nothing behind.
                Assert.Equal(2, Db.Scalar("SELECT COUNT(*) FROM DebitManagementStatusNext WHERE DebitManagementStatusId = @p0 AND StatusNext IN (@p1, @p2)",
                    saved["Id"], warning, court));
            });
        }

        [Fact]
        public void StatusesWithoutAStartStatusAreRefused()
        {
            Forms.Run(() =>
            {
                // Ensures at least one status exists, so the refusal comes from the missing start
                // status and not from an empty list.
                NewStatus("Indulás nélkül");
                using (SettingStatus form = new SettingStatus())
                {
                    form.Show();
                    // Clears the flag on every row in the binding source, leaving no start status.
                    foreach (DataRowView r in Forms.Get<BindingSource>(form, "debitManagementStatusBindingSource"))
                        r["IsStartStatus"] = false;

                    Assert.Contains("Induló státusz megadása kötelező!", PressOk(form));
                    // A refused save keeps DialogResult at None, so the dialog stays open.
                    Assert.Equal(DialogResult.None, form.DialogResult);
                }
            });
        }

        [Fact]
        public void OneStatusIsEnoughAndAnEmptyListIsRefused()
        {
            Forms.Run(() =>
            {
                int only = NewStatus("Egyetlen");
                using (SettingStatus form = new SettingStatus())
                {
                    form.Show();
                    BindingSource statuses = Forms.Get<BindingSource>(form, "debitManagementStatusBindingSource");
                    // The filter leaves only the new status in view, and that status is then made
                    // the start status.
                    statuses.Filter = "Id = " + only;
                    Forms.Call(form, "CheckStatStatusBtn_Click", null, EventArgs.Empty);
                    // No row has Id -1, so the view is empty while the table still holds every
                    // row. The refusal shows that the check counts the rows in the view.
                    statuses.Filter = "Id = -1";
                    Assert.Contains("Minimum egy ügylet státusz definiálása kötelező!", PressOk(form));

                    // Restoring the filter lets the same save pass, so one status is enough.
                    statuses.Filter = "Id = " + only;
                    Assert.Null(PressOk(form));
                }

                Assert.Equal(true, Db.Scalar("SELECT IsStartStatus FROM DebitManagementStatus WHERE Id = @p0", only));
            });
        }

        [Fact]
        public void AStatusThatCannotBeSavedIsShownAndKeptByTheChainView()
        {
            Forms.Run(() =>
            {
                using (SettingStatus form = new SettingStatus())
                {
                    form.Show();
                    DataTable table = Forms.Get<SettingsDataSet>(form, "settingsDataSet").Tables["DebitManagementStatus"];
                    // A row with no name is added, which the save cannot store.
                    DataRow unnamed = table.NewRow();
                    table.Rows.Add(unnamed);
                    // Opening the chain view brings up a modal form, which is caught and closed
                    // here. Afterwards the row is still Added, so the view neither drops nor
                    // accepts it.
                    Assert.NotNull(Closing(form, () => Forms.Call(form, "ShowStatusTreeBtn_Click", null, EventArgs.Empty)));
                    Assert.Equal(DataRowState.Added, unnamed.RowState);
                }
            });
        }

        [Fact]
        public void DeletedStatusTakesItsNextStatusesAndLeavesTheListsOfTheOthers()
        {
            Forms.Run(() =>
            {
                int first = NewStatus("Első"), gone = NewStatus("Megszűnő"), last = NewStatus("Utolsó");
                // The chain runs first to gone to last, so the deleted status is both the target
                // and the source of next-status rows.
                Db.Scalar("INSERT INTO DebitManagementStatusNext (DebitManagementStatusId, StatusNext) VALUES (@p0, @p1)", first, gone);
                Db.Scalar("INSERT INTO DebitManagementStatusNext (DebitManagementStatusId, StatusNext) VALUES (@p0, @p1)", gone, last);
                // Only first is the start status, so the save is not refused under the
                // start-status rule.
                Db.Scalar("UPDATE DebitManagementStatus SET IsStartStatus = CASE WHEN Id = @p0 THEN 1 ELSE 0 END", first);
                using (SettingStatus form = new SettingStatus())
                {
                    form.Show();
                    BindingSource statuses = Forms.Get<BindingSource>(form, "debitManagementStatusBindingSource");
                    // Removing through the binding source only marks the row deleted; nothing is
                    // written until OK.
                    statuses.RemoveAt(statuses.Find("Id", gone));

                    Assert.Null(PressOk(form));
                }

                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM DebitManagementStatus WHERE Id = @p0", gone));
                // Both next-status rows that named the deleted status are gone, whichever side it
                // was on.
                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM DebitManagementStatusNext WHERE DebitManagementStatusId = @p0 OR StatusNext = @p0", gone));
            });
        }

        [Fact]
        public void AFollowUpCellOpensOnItsOwnStatusAndANewOneOnNone()
        {
            Forms.Run(() =>
            {
                int open = NewStatus("Új ügy"), warned = NewStatus("Végső felszólítás");
                // A third status that is not a next status of open, so the combo offers more than
                // the one stored choice.
                NewStatus("Kiegyenlítve");
                Db.Scalar("INSERT INTO DebitManagementStatusNext (DebitManagementStatusId, StatusNext) VALUES (@p0, @p1)", open, warned);
                using (SettingStatus form = new SettingStatus())
                {
                    form.Show();
                    BindingSource statuses = Forms.Get<BindingSource>(form, "debitManagementStatusBindingSource");
                    // Selecting open fills the next grid with its single next-status row.
                    statuses.Position = statuses.Find("Id", open);
                    CDataGrid grid = Forms.Get<CDataGrid>(form, "NextGrid");
                    grid.CurrentCell = grid.Rows[0].Cells[Forms.Get<DataGridViewColumn>(form, "statusNextColumn").Index];
                    grid.BeginEdit(false);
                    // The combo opens showing the stored next status, not the first item in its
                    // list.
                    Assert.Equal("Végső felszólítás", grid.EditingControl.Text);
                    Assert.True(grid.EndEdit());
                    // Ending the edit without a change keeps the stored id in the row.
                    Assert.Equal(warned, ((DataRowView)grid.Rows[0].DataBoundItem)["StatusNext"]);

                    Forms.Get<DataGridToolStrip>(form, "dataGridToolStrip2").Items[0].PerformClick();
                    // On a new row the combo has no selection (index -1), so no status is picked
                    // without the user choosing it.
                    Assert.Equal(-1, ((ComboBox)grid.EditingControl).SelectedIndex);
                }
            });
        }

        [Fact]
        public void ADeletionStaysPendingWhenTheSaveIsRefusedAndIsWrittenByTheNextOne()
        {
            Forms.Run(() =>
            {
                int first = NewStatus("Nyitó"), gone = NewStatus("Törlendő"), last = NewStatus("Záró");
                Db.Scalar("INSERT INTO DebitManagementStatusNext (DebitManagementStatusId, StatusNext) VALUES (@p0, @p1)", gone, last);
                Db.Scalar("UPDATE DebitManagementStatus SET IsStartStatus = CASE WHEN Id = @p0 THEN 1 ELSE 0 END", first);
                using (SettingStatus form = new SettingStatus())
                {
                    form.Show();
                    BindingSource statuses = Forms.Get<BindingSource>(form, "debitManagementStatusBindingSource");
                    statuses.RemoveAt(statuses.Find("Id", gone));
                    statuses.Position = statuses.Find("Id", first);
                    // Adds a next-status row to first and ends its edit with no status picked.
                    Forms.Get<DataGridToolStrip>(form, "dataGridToolStrip2").Items[0].PerformClick();
                    Assert.True(Forms.Get<CDataGrid>(form, "NextGrid").EndEdit());
                    // The empty next status makes the save refuse, while the deletion of gone is
                    // still pending.
                    Assert.NotNull(PressOk(form));

                    ((DataRowView)Forms.Get<BindingSource>(form, "debitManagementStatusNextBindingSource").Current)["StatusNext"] = last;
                    // Once the empty row gets last as its next status, the same dialog saves and
                    // writes the pending deletion with it.
                    Assert.Null(PressOk(form));
                }

                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM DebitManagementStatus WHERE Id = @p0", gone));
                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM DebitManagementStatusNext WHERE DebitManagementStatusId = @p0", gone));
                // The new next-status row of first was saved as well.
                Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM DebitManagementStatusNext WHERE DebitManagementStatusId = @p0 AND StatusNext = @p1", first, last));
            });
        }

        [Fact]
        public void StatusFormOffersOnlyTheNextStatusesOfTheStatusAndReturnsThePick()
        {
            Forms.Run(() =>
            {
                int open = NewStatus("Nyitott"), paid = NewStatus("Fizetve"), sued = NewStatus("Perelve"), other = NewStatus("Más ág");
                // Sued opens a new file, so picking it must report IsNewFile.
                Db.Scalar("UPDATE DebitManagementStatus SET IsNewFile = 1 WHERE Id = @p0", sued);
                Db.Scalar("INSERT INTO DebitManagementStatusNext (DebitManagementStatusId, StatusNext) VALUES (@p0, @p1)", open, paid);
                Db.Scalar("INSERT INTO DebitManagementStatusNext (DebitManagementStatusId, StatusNext) VALUES (@p0, @p1)", open, sued);
                // Paid to other is a second-level link, so other must not be offered for open.
                Db.Scalar("INSERT INTO DebitManagementStatusNext (DebitManagementStatusId, StatusNext) VALUES (@p0, @p1)", paid, other);
                int file = Convert.ToInt32(Db.Scalar("INSERT INTO DebitManagementFile (Name) VALUES (N'Peres állomány') SELECT CAST(SCOPE_IDENTITY() AS int)"));

                using (StatusForm form = new StatusForm(open))
                {
                    string[] offered = null;
                    Timer timer = new Timer { Interval = 200 };
                    // ShowDialog blocks below, so the picking is done from a timer tick inside the
                    // dialog's message loop.
                    timer.Tick += (s, e) =>
                    {
                        // The timer is stopped first so the tick runs only once; clicking OK
                        // inside the tick closes the dialog.
                        timer.Stop();
                        DataGridView grid = Forms.Get<DataGridView>(form, "Browser");
                        offered = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["childNameColumn"].Value).ToArray();
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["childNameColumn"].Value == "Perelve").Cells["childNameColumn"];
                        Forms.Get<ComboBox>(form, "DebitManagementFileCombo").SelectedValue = file;
                        Forms.Get<Button>(form, "OkBtn").PerformClick();
                    };
                    timer.Start();

                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                    // Only the direct next statuses of open are offered. Neither open itself nor
                    // other, which is reached through paid, appears.
                    Assert.Equal(new[] { "Fizetve", "Perelve" }, offered);
                    Assert.Equal(sued, form.TypeId);
                    Assert.Equal(file, form.FileId);
                    Assert.True(form.IsNewFile);
                }
            });
        }
    
        [Fact]
        public void VoucherSampleFollowsEachFormatWithItsSeparatorsAndDigits()
        {
            Forms.Run(() =>
            {
                using (Settings form = new Settings())
                {
                    form.Show();
                    // Four digits give the 0000 number part; the year and separators fill in the
                    // rest.
                    Forms.Get<IntegerEdit>(form, "voucherDigitsEdit").Value = 4;
                    Forms.Get<TextEdit>(form, "voucherFirstSepTextEdit").Value = "-";
                    Forms.Get<TextEdit>(form, "voucherLastSepTextEdit").Value = "/";
                    Forms.Get<IntegerEdit>(form, "YearNumIntegerEdit").Value = 2026;
                    string[] samples = new string[4];
                    for (int format = 0; format < 4; format++)
                    {
                        Forms.Get<ComboBox>(form, "voucherFormatCombo").SelectedValue = format;
                        // The sample is refreshed by calling SetVoucherSample after each format
                        // change.
                        Forms.Call(form, "SetVoucherSample");
                        samples[format] = Forms.Get<TextEdit>(form, "voucherSablonTextEdit").Text;
                    }

                    // Worked example: format 0 gives XXX, the first separator -, the year 2026,
                    // the last separator / and four zeros. Format 1 puts the year first, format 2
                    // swaps the year and the number, and format 3 drops the year and the last
                    // separator.
                    Assert.Equal(new[] { "XXX-2026/0000", "2026-XXX/0000", "XXX-0000/2026", "XXX-0000" }, samples);
                }
            });
        }
    }
}
