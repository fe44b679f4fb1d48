/*
 * Shows a partner's contacts on one channel, taken from the settings, in a read-only grid, and
 * exposes the value of the selected row as EmailAddress. SafeLoad loads the settings first because
 * the channel id comes from them, then fills the plain DataTable the grid is already bound to,
 * using the form's connection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Custom;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // Picks an e-mail address among the partner's contacts of the e-mail channel of the settings (EmailAddress).
    public class SelectEmailBrowser : BrowserBase
    {
        private readonly int mPartnerId;
        private readonly SettingsValue settingsValue = new SettingsValue();
        private readonly SelectEmailTableAdapter adapter = new SelectEmailTableAdapter();
        private readonly DataTable contacts = new DataTable("PartnerContact");
        private CBrowserGrid Browser;

        public SelectEmailBrowser(int APartnerId)
        {
            mPartnerId = APartnerId;
            Text = "Email cím kiválasztása";
            ClientSize = new Size(460, 300);
            Browser = new CBrowserGrid { Name = "Browser", Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, BackgroundColor = Color.White,
                ShowInsert = false, ShowDelete = false, ShowOpen = false };
            Browser.Columns.Add(new DataGridViewTextBoxColumn { Name = "contactNameColumn", DataPropertyName = "ContactName", HeaderText = "Kapcsolattartó", Width = 180 });
            Browser.Columns.Add(new DataGridViewTextBoxColumn { Name = "valueColumn", DataPropertyName = "Value", HeaderText = "Email cím", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            Browser.DataSource = contacts;
            // RowIndex is -1 on the header row, so only a double-click on a data row accepts the
            // choice, and only when the browser is shown modally.
            Browser.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && Modal) OkBtn_Click(s, e); };
            DataPanel.Controls.Add(Browser);
            SetConnection();
        }

        // The address of the chosen contact, empty when none is chosen.
        public string EmailAddress
        {
            // Convert.ToString turns both null and DBNull into an empty string, so a selected row
            // with no value also yields an empty address.
            get { return Browser.CurrentRow == null ? string.Empty : Convert.ToString(Browser.CurrentRow.Cells["valueColumn"].Value); }
        }

        protected override void SafeLoad()
        {
            settingsValue.Load();
            // The adapter borrows the form's connection, which the constructor set up through
            // SetConnection.
            adapter.Connection = Connection;
            adapter.Fill(contacts, mPartnerId, settingsValue.EmailChannelId);
        }

        // The partner's contacts of the channel.
        private class SelectEmailTableAdapter : TableAdapterBase
        {
            public int Fill(DataTable ATable, int APartnerId, int AChannelId)
            {
                // The Id column is fetched but not shown, since the grid builds no columns of its
                // own. Blank contact names come back as empty strings.
                return FillTable(ATable, "SELECT Id, ISNULL(ContactName, '') AS ContactName, Value FROM PartnerContact " +
                    "WHERE PartnerId = @PartnerId AND ChannelId = @ChannelId ORDER BY Id", "@PartnerId", APartnerId, "@ChannelId", AChannelId);
            }
        }
    }
}
