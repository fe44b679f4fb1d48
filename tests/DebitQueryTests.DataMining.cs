/*
 * Sets up three debt cases that each fail exactly one filter, fills every filter of the data
 * mining browser, and checks that only the case meeting all of them is listed, with its partner,
 * status and status color. The rows come from the Insert, File, Partner and Case helpers in the
 * other part of DebitQueryTests, so every name ends with that class's Tag.
 */
using System;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;
using Gardatra.Conto.Partner;
using Gardatra.Custom;
using Xunit;

namespace Gardatra.Conto.Tests
{
    // The data mining test, which waits with DataMiningBrowser for DebitManagementDialog.
    public partial class DebitQueryTests
    {
        [Fact]
        public void DataMiningFindsTheCaseThatMatchesEveryFilterAndMissesTheOther()
        {
            Forms.Run(() =>
            {
                int file = File("Bányászat");
                // The status carries a color value, and the grid is expected to paint it as the
                // back color of the hit's color cell.
                int status = Insert("INSERT INTO DebitManagementStatus (Name, StatusColor) VALUES (@p0, @p1)", "Felszólítva " + Tag, -256);
                int debtor = Partner("Nagy Zrt."), other = Partner("Kis Kft.");
                // All three cases share the file, status, identifier prefix and name. The hit is
                // the debtor's case due in May. Case 2 also belongs to the debtor but is due in
                // July, and case 3 is due in May but belongs to the other partner.
                int hit = Case(file, debtor, "DM-" + Tag + "-1", "Bérleti díj", 5000m, new DateTime(2026, 5, 10), status);
                Case(file, debtor, "DM-" + Tag + "-2", "Bérleti díj", 6000m, new DateTime(2026, 7, 10), status);
                Case(file, other, "DM-" + Tag + "-3", "Bérleti díj", 7000m, new DateTime(2026, 5, 12), status);

                using (DataMiningBrowser form = new DataMiningBrowser())
                {
                    form.Show();
                    Forms.Get<TextEdit>(form, "IdentifierFilterEdit").Text = "DM-" + Tag;
                    Forms.Get<TextEdit>(form, "NameFilterTextEdit").Text = "díj";
                    // Contains mode lets the fragment "díj" match the name "Bérleti díj" in the
                    // middle.
                    Forms.Get<FComboBox>(form, "NameFilterCombo").FilterType = FComboBox.FilterTypes.Contains;
                    Forms.Get<CComboBox>(form, "DebitManagementFileCombo").SelectedValue = file;
                    Forms.Get<CComboBox>(form, "StatusCombo").SelectedValue = status;
                    Forms.Get<PartnerEdit>(form, "PartnerEdit").Value = debtor;
                    Forms.Get<DateEdit>(form, "FromDateEdit").Text = "2026.05.01.";
                    Forms.Get<DateEdit>(form, "ToDateEdit").Text = "2026.05.31.";
                    // The refresh handler runs only after every filter is set, so the grid is
                    // filled once with all of them in force.
                    Forms.Call(form, "Browser_RecRefreshCommand", form, EventArgs.Empty);

                    CBrowserGrid grid = Forms.Get<CBrowserGrid>(form, "Browser");
                    Assert.Equal(1, grid.Rows.Count);
                    // A single row is not enough: its id must be the hit's and not that of either
                    // near miss.
                    Assert.Equal(hit, grid.Rows[0].Cells["idColumn"].Value);
                    Assert.Equal("Nagy Zrt. " + Tag, grid.Rows[0].Cells["partnerNameDataGridViewTextBoxColumn"].Value);
                    Assert.Equal("Felszólítva " + Tag, grid.Rows[0].Cells["statusNameDataGridViewTextBoxColumn"].Value);
                    // ToArgb turns the painted back color into an integer so it can be compared
                    // with the StatusColor value that was stored.
                    Assert.Equal(-256, grid.Rows[0].Cells["colorColumn"].Style.BackColor.ToArgb());
                }
            });
        }
    }
}
