/*
 * Tests for the shared controls: the browser toolbar wired to a browser grid, the text edits that
 * parse Hungarian formats, the date and decimal grid columns, and the filter combo's LIKE
 * patterns. Each test builds the controls itself inside Forms.Run. Where a form is shown, it is
 * disposed when the test ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Gardatra.Custom;
using Gardatra.Util;
using Xunit;

namespace Gardatra.Conto.Tests
{
    [Collection("Forms")]
    public class CustomControlTests
    {
        [Fact]
        public void BrowserToolStripRaisesTheGridsRecordCommandsAndHidesDeleteWhenNotShown()
        {
            Forms.Run(() =>
            {
                DataTable table = new DataTable();
                table.Columns.Add("Id", typeof(int));
                table.Rows.Add(1);
                using (Form form = new Form())
                {
                    // A single-row table gives the grid a current row for the open and delete
                    // commands.
                    CBrowserGrid grid = new CBrowserGrid { DataSource = table, Dock = DockStyle.Fill };
                    BrowserToolStrip strip = new BrowserToolStrip { BrowserGrid = grid };
                    form.Controls.Add(grid);
                    form.Controls.Add(strip);
                    List<string> raised = new List<string>();
                    grid.RecInsertCommand += (s, e) => raised.Add("insert");
                    grid.RecOpenCommand += (s, e) => raised.Add("open");
                    grid.RecDeleteCommand += (s, e) => raised.Add("delete");
                    grid.RecRefreshCommand += (s, e) => raised.Add("refresh");
                    form.Show();
                    // Makes the first cell current so the record commands have a row to act on.
                    grid.CurrentCell = grid.Rows[0].Cells[0];

                    // The toolbar buttons are found by their Hungarian captions, in the same order
                    // as the expected events.
                    foreach (string text in new[] { "Új", "Megnyitás", "Törlés", "Frissítés" })
                        strip.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
                    // Set after the clicks, so the delete click above still raised its event; this
                    // only hides the button.
                    grid.ShowDelete = false;

                    Assert.Equal(new[] { "insert", "open", "delete", "refresh" }, raised);
                    Assert.False(strip.Items.Cast<ToolStripItem>().First(i => i.Text == "Törlés").Visible);
                }
            });
        }

        [Fact]
        public void EditsParseHungarianTextIntoTypedValuesAndEmptyOrInvalidTextIntoNull()
        {
            Forms.Run(() =>
            {
                // Space as thousands separator and comma as decimal separator give 1234.50.
                DecimalEdit amount = new DecimalEdit { Text = "1 234,50" };
                // The year.month.day. form with its trailing dot.
                DateEdit date = new DateEdit { Text = "2024.03.05." };
                IntegerEdit count = new IntegerEdit { Text = "1 200" };
                Assert.Equal(1234.50m, amount.Value);
                Assert.Equal(new DateTime(2024, 3, 5), date.Value);
                Assert.Equal(1200, count.Value);

                amount.Text = "";
                // Month 13 and day 45 cannot be parsed, so the date becomes null instead of
                // raising an error.
                date.Text = "2024.13.45.";
                Assert.True(amount.DataField.IsNull);
                // An empty decimal edit has a null data field, and its Value is DBNull rather than
                // zero.
                Assert.Equal(DBNull.Value, amount.Value);
                Assert.True(date.DataField.IsNull);
            });
        }

        [Fact]
        public void DateAndDecimalColumnsTurnTextPutIntoACellIntoTypedValues()
        {
            Forms.Run(() =>
            {
                using (Form form = new Form())
                {
                    DataGridView grid = new DataGridView();
                    grid.Columns.Add(new DateColumn());
                    grid.Columns.Add(new DecimalColumn());
                    form.Controls.Add(grid);
                    form.Show();
                    int row = grid.Rows.Add();

                    // Assigns text straight to the cells. The casts in the asserts show that the
                    // columns store typed values, not the text.
                    grid.Rows[row].Cells[0].Value = "2024.03.05";
                    grid.Rows[row].Cells[1].Value = "12 345,60";

                    Assert.Equal(new DateTime(2024, 3, 5), (DateTime)grid.Rows[row].Cells[0].Value);
                    Assert.Equal(12345.60m, (decimal)grid.Rows[row].Cells[1].Value);
                }
            });
        }
    
        [Fact]
        public void FilterComboKindsBuildTheirLikePatternsAndEmptyTextMatchesAll()
        {
            Forms.Run(() =>
            {
                // Indexes 0 to 3 of the combo's list give the four filter kinds: begins with,
                // contains, equals and ends with.
                FComboBox combo = new FComboBox();
                string[] patterns = new string[4];
                for (int i = 0; i < 4; i++)
                {
                    combo.SelectedIndex = i;
                    // The padded " Kovács " is trimmed before the wildcards are added.
                    patterns[i] = SqlFilter.BuildFilter(combo.FilterType, " Kovács ");
                }

                Assert.Equal(new[] { "Kovács%", "%Kovács%", "Kovács", "%Kovács" }, patterns);
                // Empty text turns into "%", which matches every row, even for the equals kind.
                Assert.Equal("%", SqlFilter.BuildFilter(FComboBox.FilterTypes.Equals, ""));
            });
        }
    }
}
