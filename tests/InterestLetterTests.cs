/*
 * Each test inserts its rows straight into the database, drives one debt management form, and
 * checks the saved rows, the grid or the report text. GenerateLetters and the print parameter test
 * write settings files beside the executable and delete them afterwards. The Forms collection
 * keeps these tests from running alongside other form tests. A letter is checked through the PDF
 * stored as a generated attachment of its case's avatar, which Letter turns into text to search.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;
using Gardatra.Conto.DebitManagement.Reports;
using Gardatra.Custom;
using Gardatra.Conto.Partner;
using Xunit;

namespace Gardatra.Conto.Tests
{
    // Interest types, interest letter generation, letter print settings, letter templates and the statement, through their forms.
    [Collection("Forms")]
    public class InterestLetterTests
    {
        static int Id(string sql, params object[] args)
        {
            // Appending SCOPE_IDENTITY makes the insert return its new id.
            return Convert.ToInt32(Db.Scalar(sql + " SELECT CAST(SCOPE_IDENTITY() AS int)", args));
        }

        static int NewFile(string name)
        {
            return Id("INSERT INTO DebitManagementFile (Name) VALUES (@p0)", name);
        }

        // A case of the partner and file with a fixed rate, its deadline and one payment.
        static int NewCase(int partner, int file, int avatar, string identifier, DateTime deadline, decimal amount, DateTime paid)
        {
            // IsFixInterest 1 with InterestRate 10 gives the case a fixed 10% rate. The single
            // payment covers the whole amount, so interest can only run from the deadline to a
            // late payment date.
            int id = Id(@"INSERT INTO DebitManagement (DebitManagementFileId, PartnerId, Identifier, DebitAmount, PaymentDeadline, AvatarId, IsFixInterest, InterestRate)
                          VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 1, 10)", file, partner, identifier, amount, deadline, avatar);
            Db.Scalar("INSERT INTO DebitManagementAquittance (DebitManagementId, PaidAmount, PaymentDate) VALUES (@p0, @p1, @p2)", id, amount, paid);
            return id;
        }

        // Letter templates of the names, all with the same place and signer.
        static void NewTemplates(params string[] names)
        {
            // Every template gets TemplateType 0.
            foreach (string name in names)
                Id("INSERT INTO DebitLetterTemplate (TemplateType, Name, DateCity, SubscroberPerson, SubscroberTitle) VALUES (0, @p0, 'Pécs', 'Kiss Anna', 'ügyvezető')", name);
        }

        // The row of the template form's grid that shows the named template, if any.
        static DataGridViewRow TemplateRow(CDataGrid grid, string name)
        {
            // Calling name.Equals on the cell value gives false for an empty cell instead of
            // failing. Two rows with the same name would make SingleOrDefault throw.
            return grid.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => name.Equals(r.Cells["nameColumn"].Value));
        }

        static string ParamPath(string name)
        {
            // The settings files are read from the executable's folder.
            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), name);
        }

        [Fact]
        public void AnInterestTypeIsSavedWithItsTwoDatedRates()
        {
            Forms.Run(() =>
            {
                using (DebitInterestForm form = new DebitInterestForm())
                {
                    form.Show();
                    // The first tool strip item adds a row. Its name is typed into the editing
                    // control and committed with EndEdit.
                    Forms.Get<DataGridToolStrip>(form, "dataGridToolStrip1").Items[0].PerformClick();
                    CDataGrid grid = Forms.Get<CDataGrid>(form, "Grid");
                    grid.EditingControl.Text = "Jegybanki alapkamat";
                    grid.EndEdit();
                    BindingSource rates = Forms.Get<BindingSource>(form, "debitInterestRateBindingSource");
                    DataGridToolStrip rateStrip = Forms.Get<DataGridToolStrip>(form, "dataGridToolStrip");
                    CDataGrid rateGrid = Forms.Get<CDataGrid>(form, "RateGrid");
                    // For each rate, a new row is added, the grid's edit is cancelled, and the
                    // date and rate are written into the binding source's current row.
                    rateStrip.Items[0].PerformClick();
                    rateGrid.CancelEdit();
                    ((DataRowView)rates.Current)["FromDate"] = new DateTime(2026, 1, 1);
                    ((DataRowView)rates.Current)["Rate"] = 6.5m;
                    rateStrip.Items[0].PerformClick();
                    rateGrid.CancelEdit();
                    ((DataRowView)rates.Current)["FromDate"] = new DateTime(2026, 7, 1);
                    ((DataRowView)rates.Current)["Rate"] = 7.25m;

                    // The OK press must show no message and close with OK before the rows are read
                    // back from the database.
                    Assert.Empty(Forms.ClosingMessages(() => Forms.Click(form, "OkBtn")));
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                int type = Convert.ToInt32(Db.Scalar("SELECT Id FROM DebitInterest WHERE Name = @p0", "Jegybanki alapkamat"));
                Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM DebitInterestRate WHERE DebitInterestId = @p0", type)));
                Assert.Equal(7.25m, Convert.ToDecimal(Db.Scalar("SELECT Rate FROM DebitInterestRate WHERE DebitInterestId = @p0 AND FromDate = @p1", type, new DateTime(2026, 7, 1))));
            });
        }

        [Fact]
        public void TheRatesFollowTheTypePickedWhenItHasFewerRatesThanTheRowCurrentBefore()
        {
            Forms.Run(() =>
            {
                int basic = Id("INSERT INTO DebitInterest (Name) VALUES (@p0)", "Alap"), bank = Id("INSERT INTO DebitInterest (Name) VALUES (@p0)", "Jegybanki"),
                    none = Id("INSERT INTO DebitInterest (Name) VALUES (@p0)", "Kulcs nélküli");
                // The basic type gets three rates of 6 + month / 4: 6.25 from January, 7.75 from
                // July and 8.5 from October. The bank type has one rate and the third type none.
                foreach (int month in new[] { 1, 7, 10 })
                    Db.Scalar("INSERT INTO DebitInterestRate (DebitInterestId, FromDate, Rate) VALUES (@p0, @p1, @p2)", basic, new DateTime(2026, month, 1), 6m + month / 4m);
                Db.Scalar("INSERT INTO DebitInterestRate (DebitInterestId, FromDate, Rate) VALUES (@p0, @p1, 10)", bank, new DateTime(2026, 1, 1));
                using (DebitInterestForm form = new DebitInterestForm())
                {
                    form.Show();
                    CDataGrid grid = Forms.Get<CDataGrid>(form, "Grid"), rateGrid = Forms.Get<CDataGrid>(form, "RateGrid");
                    // Returns the first cell of the type grid's row bound to the given Id. Single
                    // throws unless exactly one row matches.
                    Func<int, DataGridViewCell> type = id => grid.Rows.Cast<DataGridViewRow>().Single(r => (int)((DataRowView)r.DataBoundItem)["Id"] == id).Cells[0];
                    // The third rate of one type is current, then the one rate of the next is being edited, when the type changes.
                    grid.CurrentCell = type(basic);
                    // Index 2 exists only in the basic type's rate list; the bank type's list has
                    // a single row.
                    rateGrid.CurrentCell = rateGrid.Rows[2].Cells[0];
                    grid.CurrentCell = type(bank);
                    // After the switch, the current rate is the bank type's only one, 10.
                    Assert.Equal(10m, ((DataRowView)Forms.Get<BindingSource>(form, "debitInterestRateBindingSource").Current)["Rate"]);
                    Assert.Equal(1, rateGrid.Rows.Count);
                    // Even with an edit open on a rate row, switching to the type without rates
                    // must leave the rate grid empty.
                    rateGrid.BeginEdit(false);
                    grid.CurrentCell = type(none);
                    Assert.Equal(0, rateGrid.Rows.Count);
                }
            });
        }

        // Writes the interest letter's print parameters, lists the file's due cases up to the end date in the generation form,
        // generates the letters of them all; gives back the identifiers of the cases listed.
        static string[] GenerateLetters(int file, DateTime end)
        {
            // Each call adds another template with the same name.
            int template = Id("INSERT INTO DebitLetterTemplate (TemplateType, Name, DateCity, SubscroberPerson, SubscroberTitle) VALUES (0, @p0, @p1, @p2, @p3)",
                "Kamatlevél", "Budapest", "Kiss Anna", "ügyvezető");
            InterestLetterPrintDataSet param = new InterestLetterPrintDataSet();
            InterestLetterPrintDataSet.LetterParamRow p = param.LetterParam.NewLetterParamRow();
            // The report format is the Report row of type 541.
            p.TemplateId = template; p.ReportFormatId = Convert.ToInt32(Db.Scalar("SELECT Id FROM Report WHERE ReportType = 541"));
            p.Copies = 1; p.SubscriberName = "Kiss Anna"; p.TitleName = "ügyvezető"; p.CityName = "Budapest"; p.PrinterName = "Irodai";
            p.FontType = "Arial"; p.FintSize = "10"; p.IsFirmLogo = false; p.IsHeaderLogo = false; p.IsWindow = false; p.LeftWindow = false;
            param.LetterParam.AddLetterParamRow(p);
            // WriteSchema stores the schema in the file along with the data.
            param.WriteXml(ParamPath("InterestLetterParam.xml"), XmlWriteMode.WriteSchema);

            try
            {
            using (DebitInterestGeneration form = new DebitInterestGeneration())
            {
                form.Show();
                Forms.Get<DateEdit>(form, "EndPaymentDateEdit").Value = end;
                Forms.Get<CComboBox>(form, "DebitManagementFileCombo").SelectedValue = file;
                Forms.Call(form, "Browser_RecRefreshCommand", null, EventArgs.Empty);
                DataGridView grid = Forms.Get<DataGridView>(form, "Browser");
                // The identifiers are read before the action, because the action empties the grid.
                string[] listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[Forms.Get<DataGridViewColumn>(form, "identifierColumn").Index].Value.ToString()).ToArray();
                Forms.Get<CheckBox>(form, "signOutCheckBox").Checked = true;
                // The messages are only closed here, not checked.
                Forms.ClosingMessages(() => Forms.Click(form, "ActionBtn"));
                Assert.Equal(0, grid.Rows.Count);
                return listed;
            }
            }
            finally { File.Delete(ParamPath("InterestLetterParam.xml")); }
        }

        // The text of the letter PDF stored for the record.
        static string Letter(int avatar)
        {
            DataRow pdf = Db.Row(@"SELECT f.FileContent FROM FileStore f INNER JOIN Attachment a ON a.ToFileStoreId = f.Id
                                   WHERE a.FromAvatarId = @p0 AND a.IsGenerated = 1", avatar);
            // The bytes become a string so the assertions can look for plain text and the %PDF-
            // header.
            return Encoding.GetEncoding(28591).GetString((byte[])pdf["FileContent"]);
        }

        [Fact]
        public void LettersOfTheDueCaseAreStoredAsPdfAndMoveLastInterestDateWhileTheCaseNotDueGetsNone()
        {
            Forms.Run(() =>
            {
                int partner = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Kamatos Kft");
                int file = NewFile("Kamat állomány");
                int dueAvatar = Db.NewAvatar(), paidAvatar = Db.NewAvatar();
                // 100000 paid 73 days late at 10% fixed: 100000 * 0.10 * 73 / 365 = 2000.
                int due = NewCase(partner, file, dueAvatar, "K-1", new DateTime(2026, 1, 1), 100000m, new DateTime(2026, 3, 15));
                // The second case is paid a month before its deadline, so it is not due by the end
                // date and is not listed.
                int paid = NewCase(partner, file, paidAvatar, "K-2", new DateTime(2026, 6, 1), 50000m, new DateTime(2026, 5, 1));
                Assert.Equal(new[] { "K-1" }, GenerateLetters(file, new DateTime(2026, 5, 31)));

                // The listed case's LastInterestDate becomes the end date. The other case's stays
                // NULL, and that case gets no attachment.
                Assert.Equal(new DateTime(2026, 5, 31), (DateTime)Db.Scalar("SELECT LastInterestDate FROM DebitManagement WHERE Id = @p0", due));
                Assert.Equal(DBNull.Value, Db.Scalar("SELECT LastInterestDate FROM DebitManagement WHERE Id = @p0", paid));
                string text = Letter(dueAvatar);
                Assert.StartsWith("%PDF-", text);
                Assert.Contains("InterestAmount: 2000", text);
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Attachment WHERE FromAvatarId = @p0", paidAvatar)));
            });
        }

        [Fact]
        public void AVariableInterestAddsEachDayAtTheRateOfItsType()
        {
            Forms.Run(() =>
            {
                int partner = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Változó Zrt");
                int file = NewFile("Változó kamat állomány");
                int type = Id("INSERT INTO DebitInterest (Name) VALUES (@p0)", "Változó kamat");
                Db.Scalar("INSERT INTO DebitInterestRate (DebitInterestId, FromDate, Rate) VALUES (@p0, @p1, 10)", type, new DateTime(2026, 1, 1));
                Db.Scalar("INSERT INTO DebitInterestRate (DebitInterestId, FromDate, Rate) VALUES (@p0, @p1, 20)", type, new DateTime(2026, 2, 1));
                int avatar = Db.NewAvatar();
                int id = NewCase(partner, file, avatar, "V-1", new DateTime(2026, 1, 22), 36500m, new DateTime(2026, 2, 10));
                // Switches the case from the fixed rate that NewCase set to the variable type.
                Db.Scalar("UPDATE DebitManagement SET IsFixInterest = 0, DebitInterestId = @p0 WHERE Id = @p1", type, id);

                Assert.Equal(new[] { "V-1" }, GenerateLetters(file, new DateTime(2026, 2, 28)));
                // 23-31 January at 10% (10 a day) and 1-10 February at 20% (20 a day); the deadline day is not late: 90 + 200.
                string letter = Letter(avatar);
                Assert.Contains("InterestAmount: 290", letter);
                // The letter also carries the end date as param_date.
                Assert.Contains("param_date: 2026.02.28.", letter);
            });
        }

        [Fact]
        public void PrintParametersAreSavedAndReadBack()
        {
            Forms.Run(() =>
            {
                string path = ParamPath("DebitLetterParam.xml");
                // The test starts without a saved parameter file, so whatever the second form
                // shows can only come from the first form's save.
                File.Delete(path);
                int template = Id("INSERT INTO DebitLetterTemplate (TemplateType, Name, DateCity, SubscroberPerson, SubscroberTitle) VALUES (1, @p0, @p1, @p2, @p3)",
                    "Felszólítás", "Szeged", "Nagy Béla", "jogász");
                using (InterestLetterPrintForm form = new InterestLetterPrintForm(540))
                {
                    form.Show();
                    CComboBox templates = Forms.Get<CComboBox>(form, "TemplateCombo");
                    templates.SelectedValue = template;
                    // The handler is called directly so that the template's place is copied into
                    // the city box.
                    Forms.Call(form, "TemplateCombo_SelectionChangeCommitted", null, EventArgs.Empty);
                    Assert.Equal("Szeged", Forms.Get<TextBox>(form, "CityTextBox").Text);
                    CComboBox printers = Forms.Get<CComboBox>(form, "PrinterComboBox");
                    // The printer name is added to the combo's items so it can be selected.
                    printers.Items.Add("Irodai nyomtató");
                    printers.SelectedItem = "Irodai nyomtató";
                    Forms.Get<NumericUpDown>(form, "copiesEdit").Value = 3;
                    Forms.Get<CheckBox>(form, "IsWindowCheckBox").Checked = true;
                    Forms.Get<CheckBox>(form, "LeftWindowCheckBox").Checked = true;
                    Assert.Empty(Forms.ClosingMessages(() => Forms.Click(form, "OkBtn")));
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                using (InterestLetterPrintForm form = new InterestLetterPrintForm(540))
                {
                    form.Show();
                    // A second form reads the saved parameters back.
                    InterestLetterPrintDataSet.LetterParamRow row = form.LetterParamRow;
                    Assert.Equal(template, row.TemplateId);
                    Assert.Equal("Irodai nyomtató", row.PrinterName);
                    Assert.Equal(3, row.Copies);
                    Assert.True(row.LeftWindow);
                    Assert.Equal("Nagy Béla", Forms.Get<TextBox>(form, "SubscriberTextBox").Text);
                    // The saved report format is the Report row of type 540, the number the form
                    // was built with.
                    Assert.Equal(Convert.ToInt32(Db.Scalar("SELECT Id FROM Report WHERE ReportType = 540")), row.ReportFormatId);
                    Assert.True(Forms.Get<CheckBox>(form, "LeftWindowCheckBox").Enabled);
                    form.Close();
                }
                // The parameter file is removed again so it does not carry over into later tests.
                File.Delete(path);
            });
        }

        [Fact]
        public void ATemplateIsSavedWithItsChangeLogRow()
        {
            Forms.Run(() =>
            {
                // Change log rows of this table type are counted before the save.
                int logs = Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM ChangeLog WHERE TableType = 992"));
                using (InterestLetterTemplate form = new InterestLetterTemplate())
                {
                    form.Show();
                    Forms.Get<DataGridToolStrip>(form, "dataGridToolStrip1").Items[0].PerformClick();
                    DataRowView row = (DataRowView)Forms.Get<BindingSource>(form, "debitLetterTemplateBindingSource").Current;
                    row["Name"] = "Második kamatlevél";
                    row["DateCity"] = "Pécs";
                    row["SubscroberPerson"] = "Tóth Éva";
                    Forms.Get<CRichTextEdit>(form, "headerRichTextEdit").RichTextBox.Text = "Felső Űrlap, ő és ű";
                    // Without SubscroberTitle the first OK only warns; once it is set, the second
                    // OK saves.
                    Assert.Equal(new[] { "Figyelmeztetés" }, Forms.ClosingMessages(() => Forms.Click(form, "OkBtn")));
                    row["SubscroberTitle"] = "irodavezető";
                    Assert.Empty(Forms.ClosingMessages(() => Forms.Click(form, "OkBtn")));
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                Assert.Equal("Pécs", Db.Scalar("SELECT DateCity FROM DebitLetterTemplate WHERE Name = @p0", "Második kamatlevél"));
                // HeaderText is stored as RTF, so it is read back through a RichTextBox to compare
                // the plain text, including ő and ű.
                using (RichTextBox header = new RichTextBox { Rtf = (string)Db.Scalar("SELECT HeaderText FROM DebitLetterTemplate WHERE Name = @p0", "Második kamatlevél") })
                    Assert.Equal("Felső Űrlap, ő és ű", header.Text);
                // Only the successful save adds a change log row.
                Assert.Equal(logs + 1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM ChangeLog WHERE TableType = 992")));
            });
        }

        [Fact]
        public void TheHeaderTypedBeforeANewRowStaysWithItsTemplate()
        {
            Forms.Run(() =>
            {
                using (InterestLetterTemplate form = new InterestLetterTemplate())
                {
                    form.Show();
                    ToolStripItem newRow = Forms.Get<DataGridToolStrip>(form, "dataGridToolStrip1").Items[0];
                    BindingSource templates = Forms.Get<BindingSource>(form, "debitLetterTemplateBindingSource");
                    newRow.PerformClick();
                    DataRowView first = (DataRowView)templates.Current;
                    RichTextBox header = Forms.Get<CRichTextEdit>(form, "headerRichTextEdit").RichTextBox;
                    // The header text is typed while the box has focus, and then a second new row
                    // is added straight away.
                    header.Focus();
                    header.Text = "Tisztelt Ügyfelünk";
                    newRow.PerformClick();

                    // The current row has moved to the second new row, yet the first row's
                    // HeaderText must hold RTF of the typed text. IsType fails if it is DBNull.
                    Assert.NotEqual(first, templates.Current);
                    using (RichTextBox saved = new RichTextBox { Rtf = Assert.IsType<string>(first["HeaderText"]) })
                        Assert.Equal("Tisztelt Ügyfelünk", saved.Text);
                }
            });
        }

        [Fact]
        public void AfterADeleteTheHeaderBoxShowsTheTemplateTheGridMarks()
        {
            Forms.Run(() =>
            {
                NewTemplates("Alfa sablon", "Beta sablon", "Gamma sablon");
                using (InterestLetterTemplate form = new InterestLetterTemplate())
                {
                    form.Show();
                    CDataGrid grid = Forms.Get<CDataGrid>(form, "Grid");
                    grid.CurrentCell = TemplateRow(grid, "Alfa sablon").Cells["nameColumn"];
                    // The second tool strip item deletes the current row, and Forms.Confirming
                    // wraps the click so the delete goes ahead.
                    Forms.Confirming(() => Forms.Get<DataGridToolStrip>(form, "dataGridToolStrip1").Items[1].PerformClick());

                    // The grid's current row and the binding source's current row must both be the
                    // same template, Beta sablon.
                    Assert.Equal("Beta sablon", grid.CurrentRow.Cells["nameColumn"].Value);
                    Assert.Equal("Beta sablon", ((DataRowView)Forms.Get<BindingSource>(form, "debitLetterTemplateBindingSource").Current)["Name"]);
                }
            });
        }

        [Fact]
        public void ARowPickedByItsHeaderIsTheRowDeleted()
        {
            Forms.Run(() =>
            {
                NewTemplates("Első fejléc", "Második fejléc");
                using (InterestLetterTemplate form = new InterestLetterTemplate())
                {
                    form.Show();
                    CDataGrid grid = Forms.Get<CDataGrid>(form, "Grid");
                    grid.CurrentCell = TemplateRow(grid, "Első fejléc").Cells["nameColumn"];
                    // Column index -1 gives the row header's rectangle. The mouse goes down 5
                    // pixels inside the second template's header while the first template holds
                    // the current cell.
                    System.Drawing.Rectangle header = grid.GetCellDisplayRectangle(-1, TemplateRow(grid, "Második fejléc").Index, false);
                    Forms.Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, header.X + 5, header.Y + 5, 0));
                    Forms.Confirming(() => Forms.Get<DataGridToolStrip>(form, "dataGridToolStrip1").Items[1].PerformClick());

                    // The row picked by its header is the one deleted, not the row that held the
                    // current cell.
                    Assert.NotNull(TemplateRow(grid, "Első fejléc"));
                    Assert.Null(TemplateRow(grid, "Második fejléc"));
                }
            });
        }

        [Fact]
        public void ANewTemplateWhoseNameCellIsLeftEmptyIsRefused()
        {
            Forms.Run(() =>
            {
                int templates = Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM DebitLetterTemplate"));
                using (InterestLetterTemplate form = new InterestLetterTemplate())
                {
                    form.Show();
                    Forms.Get<DataGridToolStrip>(form, "dataGridToolStrip1").Items[0].PerformClick();
                    CDataGrid grid = Forms.Get<CDataGrid>(form, "Grid");
                    // The current cell moves to the city column, so the new row's name cell is
                    // never filled.
                    grid.CurrentCell = grid.CurrentRow.Cells["dateCityColumn"];
                    DataRowView row = (DataRowView)grid.CurrentRow.DataBoundItem;
                    row["DateCity"] = "Debrecen"; row["SubscroberPerson"] = "Kovács"; row["SubscroberTitle"] = "jogász";

                    // A warning, and the template count stays as it was.
                    Assert.Equal(new[] { "Figyelmeztetés" }, Forms.ClosingMessages(() => Forms.Click(form, "OkBtn")));
                }
                Assert.Equal(templates, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM DebitLetterTemplate")));
            });
        }

        [Fact]
        public void TheStatementTotalsTheCasesOfTheRange()
        {
            Forms.Run(() =>
            {
                int partner = Id("INSERT INTO Partner (Name) VALUES (@p0)", "Beszámoló Bt");
                int file = NewFile("Beszámoló állomány");
                // B-1 and B-2 fall due in February and B-3 on the first of March. For the February
                // range the total is 1000 + 2500 = 3500, and B-3 is left out.
                NewCase(partner, file, Db.NewAvatar(), "B-1", new DateTime(2025, 2, 10), 1000m, new DateTime(2025, 2, 1));
                NewCase(partner, file, Db.NewAvatar(), "B-2", new DateTime(2025, 2, 28), 2500m, new DateTime(2025, 3, 1));
                NewCase(partner, file, Db.NewAvatar(), "B-3", new DateTime(2025, 3, 1), 9000m, new DateTime(2025, 3, 2));
                // A partner event inside the range is expected in the report text.
                Db.Scalar("INSERT INTO PartnerEvent (PartnerId, EventDate, Description) VALUES (@p0, @p1, N'Telefonon egyeztetve')", partner, new DateTime(2025, 2, 15));
                using (StatementReportDialog form = new StatementReportDialog())
                {
                    form.Show();
                    Forms.Get<PartnerEdit>(form, "PartnerEdit").Value = partner;
                    Forms.Get<DateEdit>(form, "FromDateEdit").Value = new DateTime(2025, 2, 1);
                    Forms.Get<DateEdit>(form, "ToDateEdit").Value = new DateTime(2025, 2, 28);
                    Assert.Empty(Forms.ClosingMessages(() => Forms.Click(form, "PreviewBtn")));
                    string report = Forms.Get<Control>(form, "reportViewer").Text;
                    // The range start is checked in the current culture's short date format.
                    Assert.Contains("param_fromrange: " + new DateTime(2025, 2, 1).ToShortDateString(), report);
                    Assert.Contains("Összesen DebitAmount: 3500", report);
                    Assert.DoesNotContain("B-3", report);
                    Assert.Contains("Telefonon egyeztetve", report);
                    form.Close();
                }
            });
        }
    }
}
