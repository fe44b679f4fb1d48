/*
 * Shows partner names in a grid column whose values are partner Ids. Each cell asks its owning
 * column for the name, and the column queries the Partner table once per Id and caches the answer
 * in a dictionary that lives as long as the column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using Gardatra.Db;

namespace Gardatra.Conto.Partner
{
    // Read-only grid column whose cells hold partner ids (int) and show the partner's name, read once per id from table Partner.
    public class PartnerColumn : DataGridViewTextBoxColumn
    {
        private readonly Dictionary<int, string> mNames = new Dictionary<int, string>();

        public PartnerColumn()
        {
            CellTemplate = new PartnerCell();
            ValueType = typeof(int);
            ReadOnly = true;
        }

        internal string GetName(int id)
        {
            string name;
            if (mNames.TryGetValue(id, out name)) return name;
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            using (SqlCommand command = new SqlCommand("SELECT Name FROM Partner WHERE Id = @Id", connection))
            {
                command.Parameters.AddWithValue("@Id", id);
                connection.Open();
                object value = command.ExecuteScalar();
                // An Id with no partner, or with a null name, shows the Id itself, so 17 shows
                // "17". That text is cached too, so later renames or new partners are not picked
                // up by this column.
                name = value == null || value == DBNull.Value ? id.ToString() : (string)value;
            }
            mNames[id] = name;
            return name;
        }

        private class PartnerCell : DataGridViewTextBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                PartnerColumn column = OwningColumn as PartnerColumn;
                // Non-int values such as DBNull, and cells outside a PartnerColumn, are formatted
                // by the base cell.
                if (value is int && column != null) return column.GetName((int)value);
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
        }
    }
}
