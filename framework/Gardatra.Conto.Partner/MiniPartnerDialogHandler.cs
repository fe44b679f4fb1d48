/*
 * Three small entry dialogs. MiniPartnerDialogHandler shows MiniPartnerDialog and copies the new
 * partner's Id out before disposing it. MiniPartnerDialog inserts a partner with one address, and
 * PartnerContactDialog inserts one contact for a given partner. Both dialogs report changes in
 * every case and have nothing to reject, since their only state is the entered text.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;

namespace Gardatra.Conto.Partner
{
    // Quick entry of a new partner (name and address); PartnerId is the new partner's Id after OK.
    public class MiniPartnerDialogHandler
    {
        /// <summary>
        /// Stays 0 when the insert did not run, since only the dialog's AcceptChanges sets the Id
        /// copied here.
        /// </summary>
        public int PartnerId { get; private set; }

        public DialogResult ShowDialog()
        {
            using (MiniPartnerDialog dialog = new MiniPartnerDialog())
            {
                DialogResult result = dialog.SafeShowDialog();
                // Read before the using block disposes the dialog.
                PartnerId = dialog.PartnerId;
                return result;
            }
        }
    }

    public class MiniPartnerDialog : DialogBase
    {
        private readonly TextBox NameTextBox, ZipTextBox, CityTextBox, StreetTextBox;
        public int PartnerId { get; private set; }

        public MiniPartnerDialog()
        {
            Text = "Új partner";
            ClientSize = new Size(420, 230);
            IsNewRec = true;
            // Rows are 30 pixels apart, and the asterisk marks the required name.
            NameTextBox = Row("Név:*", 20, 300);
            ZipTextBox = Row("Irányítószám:", 50, 80);
            CityTextBox = Row("Település:", 80, 300);
            StreetTextBox = Row("Utca, házszám:", 110, 300);
        }

        private TextBox Row(string ALabel, int ATop, int AWidth)
        {
            DataPanel.Controls.Add(new Label { Text = ALabel, Location = new Point(10, ATop + 3), AutoSize = true });
            TextBox box = new TextBox { Location = new Point(105, ATop), Width = AWidth };
            DataPanel.Controls.Add(box);
            return box;
        }

        protected override void OnPreValidate()
        {
            // Only the name is required; whitespace alone counts as empty.
            if (NameTextBox.Text.Trim().Length == 0) throw new InvalidValueException(CMessageBox.MsgErrNotNull);
        }

        /// <summary>
        /// Returns true so the entered values always count as changes.
        /// </summary>
        protected override bool HasChanges() { return true; }

        protected override void RejectChanges() { }

        protected override void AcceptChanges()
        {
            // Uses its own connection. The partner and its address are inserted in one batch, with
            // the address linked through SCOPE_IDENTITY, and the batch returns the new Id.
            using (SqlConnection con = Gardatra.Db.ConnectionManager.GetSqlConnection())
            using (SqlCommand cmd = new SqlCommand("INSERT INTO Partner (Name) VALUES (@Name) DECLARE @PartnerId int SET @PartnerId = SCOPE_IDENTITY() " +
                "INSERT INTO PartnerAddress (PartnerId, Zip, City, Street) VALUES (@PartnerId, @Zip, @City, @Street) SELECT @PartnerId", con))
            {
                // Only the name is trimmed; zip, city and street are stored as typed, empty
                // strings included.
                cmd.Parameters.AddWithValue("@Name", NameTextBox.Text.Trim());
                cmd.Parameters.AddWithValue("@Zip", ZipTextBox.Text);
                cmd.Parameters.AddWithValue("@City", CityTextBox.Text);
                cmd.Parameters.AddWithValue("@Street", StreetTextBox.Text);
                con.Open();
                PartnerId = Convert.ToInt32(cmd.ExecuteScalar());
            }
        }
    }

    // A new contact (channel and value: phone number, e-mail address) of a partner.
    public class PartnerContactDialog : DialogBase
    {
        private readonly int mPartnerId;
        private readonly ComboBox ChannelCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(105, 20), Width = 200 };
        private readonly TextBox ValueTextBox = new TextBox { Location = new Point(105, 50), Width = 300 };

        public PartnerContactDialog(int APartnerId)
        {
            mPartnerId = APartnerId;
            Text = "Kapcsolattartási adat";
            ClientSize = new Size(420, 200);
            IsNewRec = true;
            DataPanel.Controls.Add(new Label { Text = "Csatorna:*", Location = new Point(10, 23), AutoSize = true });
            DataPanel.Controls.Add(new Label { Text = "Elérhetőség:*", Location = new Point(10, 53), AutoSize = true });
            DataPanel.Controls.Add(ChannelCombo);
            DataPanel.Controls.Add(ValueTextBox);
        }

        protected override void SafeLoad()
        {
            System.Data.DataTable channels = new System.Data.DataTable();
            // Channels are bound to the combo by Id and name; when there are no channel rows,
            // SelectedValue stays null and OnPreValidate rejects it.
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT Id, Name FROM Channel ORDER BY Name", Connection)) da.Fill(channels);
            ChannelCombo.DisplayMember = "Name";
            ChannelCombo.ValueMember = "Id";
            ChannelCombo.DataSource = channels;
        }

        protected override void OnPreValidate()
        {
            // Both a channel and a non-blank value are required.
            if (ChannelCombo.SelectedValue == null || ValueTextBox.Text.Trim().Length == 0) throw new InvalidValueException(CMessageBox.MsgErrNotNull);
        }

        protected override bool HasChanges() { return true; }

        protected override void RejectChanges() { }

        protected override void AcceptChanges()
        {
            // Uses the dialog's Connection, which is opened only for this insert and closed in
            // finally even when the insert fails.
            using (SqlCommand cmd = new SqlCommand("INSERT INTO PartnerContact (PartnerId, ChannelId, Value) VALUES (@PartnerId, @ChannelId, @Value)", Connection))
            {
                cmd.Parameters.AddWithValue("@PartnerId", mPartnerId);
                cmd.Parameters.AddWithValue("@ChannelId", ChannelCombo.SelectedValue);
                cmd.Parameters.AddWithValue("@Value", ValueTextBox.Text.Trim());
                Connection.Open();
                try { cmd.ExecuteNonQuery(); } finally { Connection.Close(); }
            }
        }
    }
}
