/*
 * Holds the helpers shared by both parts of DebitQueryTests, plus the debt check test. Rows are
 * inserted straight into the database, each call returning its new identity, and then the browser
 * forms are driven and their grids read back. Tag is made once for the class from a new Guid and
 * appended to file and partner names, so rows from earlier runs never match the names a test looks
 * up. The Forms collection keeps these tests from running in parallel with the other form tests.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;
using Gardatra.Conto.Partner;
using Gardatra.Custom;
using Xunit;

namespace Gardatra.Conto.Tests
{
    [Collection("Forms")]
    public partial class DebitQueryTests
    {
        static readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 6);

        static int Insert(string sql, params object[] args)
        {
            // Appending SELECT CAST(SCOPE_IDENTITY() AS int) makes the batch return the identity
            // the insert created, which Convert.ToInt32 turns into the new id.
            return Convert.ToInt32(Db.Scalar(sql + " SELECT CAST(SCOPE_IDENTITY() AS int)", args));
        }

        static int File(string name) { return Insert("INSERT INTO DebitManagementFile (Name) VALUES (@p0)", name + " " + Tag); }
        static int Partner(string name) { return Insert("INSERT INTO Partner (Name) VALUES (@p0)", name + " " + Tag); }

        /// <summary>
        /// The status argument is stored as TypeId, so cases made without one get 0.
        /// </summary>
        static int Case(int file, int partner, string identifier, string name, decimal amount, DateTime deadline, int status = 0)
        {
            return Insert("INSERT INTO DebitManagement (DebitManagementFileId, PartnerId, TypeId, Identifier, Name, DebitAmount, PaymentDeadline) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", file, partner, status, identifier, name, amount, deadline);
        }

        static void Pay(int debit, decimal amount)
        {
            // The identity that Insert returns is not needed here and is dropped.
            Insert("INSERT INTO DebitManagementAquittance (DebitManagementId, PaidAmount) VALUES (@p0, @p1)", debit, amount);
        }

        // The text that a DecimalLabel shows for the amount.
        static string Shown(decimal amount)
        {
            // The expected text passes through the same DecimalLabel Text setter the form's labels
            // use, so the test does not depend on how that setter formats a number.
            return new DecimalLabel { Text = amount.ToString() }.Text;
        }

        static Dictionary<string, object[]> Rows(DataGridView grid)
        {
            // Keys each row by the text of its first cell and keeps the next three cells. A later
            // row with the same first cell replaces an earlier one.
            Dictionary<string, object[]> rows = new Dictionary<string, object[]>();
            foreach (DataGridViewRow row in grid.Rows)
                rows[(string)row.Cells[0].Value] = new[] { row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value };
            return rows;
        }

        [Fact]
        public void DebtCheckTotalsDebtPaymentAndBalancePerPartnerOfOneFileOrAll()
        {
            Forms.Run(() =>
            {
                // Worked totals for f1: p1 owes 1000 + 250 = 1250 and has paid 300 + 200 = 500,
                // leaving 750. Across both files, E-3 adds 400 owed and 100 paid, giving 1650, 600
                // and 1050. p2's single unpaid 700 appears only when all files are included.
                int f1 = File("Ellenőrzés A"), f2 = File("Ellenőrzés B");
                int p1 = Partner("Kovács Kft."), p2 = Partner("Szabó Bt.");
                int c1 = Case(f1, p1, "E-1", "Számla 1", 1000m, DateTime.Today);
                Pay(c1, 300m);
                Pay(c1, 200m);
                Case(f1, p1, "E-2", "Számla 2", 250m, DateTime.Today);
                int c3 = Case(f2, p1, "E-3", "Számla 3", 400m, DateTime.Today);
                Pay(c3, 100m);
                Case(f2, p2, "E-4", "Számla 4", 700m, DateTime.Today);

                using (CheckDebitBrowser form = new CheckDebitBrowser())
                {
                    form.Show();
                    // With the all-files box cleared, only f1's cases count, so p2, whose only
                    // case is in f2, is absent from the keys.
                    Forms.Get<CheckBox>(form, "AllFileCheckBox").Checked = false;
                    Forms.Get<CComboBox>(form, "DebitManagementFileCombo").SelectedValue = f1;
                    Forms.Call(form, "Browser_RecRefreshCommand", form, EventArgs.Empty);

                    Dictionary<string, object[]> rows = Rows(Forms.Get<CBrowserGrid>(form, "Browser"));
                    Assert.Equal(new[] { "Kovács Kft. " + Tag }, rows.Keys);
                    Assert.Equal(new object[] { 1250m, 500m, 750m }, rows["Kovács Kft. " + Tag]);
                    // The three summary labels carry the same totals as the only grid row.
                    Assert.Equal(Shown(1250m), Forms.Get<DecimalLabel>(form, "totalDecimalLabel").Text);
                    Assert.Equal(Shown(500m), Forms.Get<DecimalLabel>(form, "paidDecimalLabel").Text);
                    Assert.Equal(Shown(750m), Forms.Get<DecimalLabel>(form, "balanceDecimalLabel").Text);

                    // The same form is refreshed with the box checked, and Rows is read again
                    // because the grid's rows change.
                    Forms.Get<CheckBox>(form, "AllFileCheckBox").Checked = true;
                    Forms.Call(form, "Browser_RecRefreshCommand", form, EventArgs.Empty);

                    rows = Rows(Forms.Get<CBrowserGrid>(form, "Browser"));
                    Assert.Equal(new object[] { 1650m, 600m, 1050m }, rows["Kovács Kft. " + Tag]);
                    Assert.Equal(new object[] { 700m, 0m, 700m }, rows["Szabó Bt. " + Tag]);
                }
            });
        }
    }
}
