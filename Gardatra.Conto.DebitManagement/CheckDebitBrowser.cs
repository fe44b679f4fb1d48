/*
 * Lists debit totals per partner for one debit management file or for all files, and sums the
 * total, paid and balance columns into the summary labels. SafeLoad loads the file list, and
 * Refill reloads the rows whenever the grid or the form manager asks for a refresh, reading the
 * checkbox and combo at that moment.
 */
using System;
using System.Windows.Forms;
using Gardatra.Conto.Login;
using Gardatra.Conto.Data;
using Gardatra.Profile;
using Gardatra.Custom;
using Gardatra.Util;

namespace Gardatra.Conto.DebitManagement
{
    public partial class CheckDebitBrowser : Gardatra.Base.BrowserBase
    {
        SettingsValue sv = new SettingsValue();

        public CheckDebitBrowser()
        {
            InitializeComponent();
            SetConnection();
        }

        private void CheckDebitBrowser_Load(object sender, EventArgs e)
        {
        }

        protected override void SafeLoad()
        {
            // Nothing else fills the file combo, so without this no single file could be picked.
            debitManagementFileTableAdapter.Fill(checkDebitBrowserDataSet.DebitManagementFile);
            // Filling the bound table would leave the first file selected, so the selection is
            // cleared.
            DebitManagementFileCombo.SelectedIndex = -1;
            DebitManagementFileCombo.Enabled = !AllFileCheckBox.Checked;
        }

        private void CheckDebitBrowser_Shown(object sender, EventArgs e)
        {
        }

        private void Refill()
        {
            int debitManagementFileId = 0;
            decimal bTotalAmount, bPaidAmount, bBalance;

            bool allfiles = AllFileCheckBox.Checked;
            // Convert.ToInt32 returns 0 for a null SelectedValue, so an unchecked box with no file
            // chosen passes 0, the same id used for all files.
            if (!allfiles) debitManagementFileId = Convert.ToInt32(DebitManagementFileCombo.SelectedValue);

            checkDebitTableAdapter.Fill(checkDebitBrowserDataSet.CheckDebit, debitManagementFileId);
            bTotalAmount = new Decimal(0);
            bPaidAmount = new Decimal(0);
            bBalance = new Decimal(0);
            foreach (CheckDebitBrowserDataSet.CheckDebitRow csrow in checkDebitBrowserDataSet.CheckDebit.Rows)
            {
                // allfiles is reused as a null flag from here on. Null amounts are skipped: totals
                // of 100, null and 50 give 150.
                allfiles = csrow.IsTotalAmountNull();
                if (!allfiles) bTotalAmount = bTotalAmount + csrow.TotalAmount;
                allfiles = csrow.IsPaidAmountNull();
                if (!allfiles) bPaidAmount = bPaidAmount + csrow.PaidAmount;
                allfiles = csrow.IsBalanceNull();
                if (!allfiles) bBalance = bBalance + csrow.Balance;
            }
            totalDecimalLabel.Text = bTotalAmount.ToString();
            paidDecimalLabel.Text = bPaidAmount.ToString();
            balanceDecimalLabel.Text = bBalance.ToString();
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            Refill();
        }

        private void AllFileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (AllFileCheckBox.Checked)
            {
                DebitManagementFileCombo.Enabled = false;
                // Rows reload only on the next refresh, not when the box is toggled.
                DebitManagementFileCombo.SelectedIndex = -1;
            }
            else
            {
                DebitManagementFileCombo.Enabled = true;
            }
        }
    }
}
