/*
 * Maps between partner names and Ids for a text edit. LoadPartners reads all partners into a
 * name-to-Id and an Id-to-name dictionary and fills the autocomplete list. ParseText and
 * FormatValue look values up in these dictionaries and reload once when a name or Id is unknown.
 * OnValidated raises DataChangeCommitted only when the value differs from the last one it raised
 * for.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Gardatra.Custom;
using Gardatra.Db;

namespace Gardatra.Conto.Partner
{
    // Partner picker edit: typing offers the partners' names (table Partner); Value is the Id of the partner
    // the text names (DBNull when none), PartnerId the same or 0. Leaving the edit with another partner
    // raises DataChangeCommitted; a text that names no partner is cleared on leaving.
    public class PartnerEdit : EditBase
    {
        private Dictionary<string, int> mIds;
        private Dictionary<int, string> mNames;
        private object mCommitted;

        public event EventHandler DataChangeCommitted;

        public PartnerEdit()
        {
            AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        public int PartnerId
        {
            get { object id = DataField.Value; return id is int ? (int)id : 0; }
        }

        protected override object ParseText(string text)
        {
            int id;
            text = text.Trim();
            if (text.Length == 0) return null;
            // Text is trimmed and matched ignoring case. An unknown name triggers one reload so
            // that partners added elsewhere are found, and text that is still unknown parses to
            // null.
            if (mIds == null || !mIds.ContainsKey(text)) LoadPartners();
            return mIds.TryGetValue(text, out id) ? (object)id : null;
        }

        protected override object ToValue(object value)
        {
            return value == null || value == DBNull.Value ? null : (object)Convert.ToInt32(value);
        }

        protected override string FormatValue(object value)
        {
            string name;
            if (!(value is int)) return string.Empty;
            if (mNames == null || !mNames.ContainsKey((int)value)) LoadPartners();
            return mNames.TryGetValue((int)value, out name) ? name : string.Empty;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!DesignMode && mIds == null) LoadPartners();
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            object id = DataField.Value;
            // mCommitted starts null, so the first validation with an empty value raises nothing,
            // while the first one with an Id does.
            if (Equals(id, mCommitted)) return;
            mCommitted = id;
            if (DataChangeCommitted != null) DataChangeCommitted(this, EventArgs.Empty);
        }

        private void LoadPartners()
        {
            mIds = new Dictionary<string, int>(StringComparer.CurrentCultureIgnoreCase);
            mNames = new Dictionary<int, string>();
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            using (SqlCommand command = new SqlCommand("SELECT Id, Name FROM Partner ORDER BY Name", connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        string name = reader.GetString(1).Trim();
                        mNames[reader.GetInt32(0)] = name;
                        // Names are trimmed. Of partners sharing a name, only the first one read
                        // in name order can be reached by text, while mNames keeps every Id.
                        if (!mIds.ContainsKey(name)) mIds.Add(name, reader.GetInt32(0));
                    }
            }
            AutoCompleteCustomSource.Clear();
            // The autocomplete list is replaced, not extended, so it holds each distinct name
            // once.
            AutoCompleteCustomSource.AddRange(new List<string>(mIds.Keys).ToArray());
        }
    }
}
