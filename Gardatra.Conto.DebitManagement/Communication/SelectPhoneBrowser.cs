/*
 * Lets the user choose a partner phone number from a grid and exposes the current row's name and a
 * digits-only number. On each grid refresh command, the table adapter fills the grid using the SMS
 * channel id from settings loaded on form load and the filter text with "%" appended.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Gardatra.Base;

namespace Gardatra.Conto.DebitManagement.Communication
{
    /// <summary>
    /// Beállítások értéke: SettingsCode.SmsChannelId
    /// </summary>
    public partial class SelectPhoneBrowser : BrowserBase
    {

        #region Public Properties

        public string PartnerName
        {
            get
            {
                // With no current row, both properties return an empty string rather than failing.
                if (Browser.CurrentRow == null)
                    return string.Empty;
                else
                    return Browser.CurrentRow.Cells[nevColumn.Index].Value.ToString();
            }
        }

        public string PhonNumber
        {
            get
            {
                if (Browser.CurrentRow == null)
                    return string.Empty;
                else
                {
                    string s = Regex.Replace(Browser.CurrentRow.Cells[telefonColumn.Index].Value.ToString(), "[^0-9]", "");
                    // Strips non-digits, then applies both rewrites in order: "301234567" becomes
                    // "36301234567", and "06 30 123 4567" becomes "06301234567", then
                    // "36301234567".
                    if (s.Length > 2 && (s.Substring(0, 2) == "70" || s.Substring(0, 2) == "20" || s.Substring(0, 2) == "30"))
                        s = "36" + s;
                    //folyékony csere a netes hívóamki miatt.
                    if (s.Length > 2 && s.Substring(0, 2) == "06")
                        s = "36" + s.Substring(2, s.Length - 2);
                    return s;
                }
            }
        }
        #endregion Public Properties

        #region Private fields
        SettingsValue settingsValue = new SettingsValue();
        #endregion Private fields

        public SelectPhoneBrowser()
        {
            InitializeComponent();
            SetConnection();
        }

        private void SelectPhoneBrowser_Load(object sender, EventArgs e)
        {
            // The refresh handler reads SmsChannelId from this object.
            settingsValue.Load();
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            // Empty filter text still passes "%".
            this.partnerTableAdapter.Fill(this.selectPhoneBrowserDataSet.Partner, settingsValue.SmsChannelId, partnerTextBox.Text+"%");
        }
    }
}
