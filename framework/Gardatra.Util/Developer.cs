using System.Data;
using System.Windows.Forms;

namespace Gardatra.Util
{
    // Helpers for the forms' data binding.
    public static class Developer
    {
        // Ends the pending edit of the binding source, so the value being typed reaches its row. A new row
        // that nobody typed into (Mono's grid starts one as soon as it binds) is dropped, not added empty.
        public static void EndEditBinding(BindingSource ABindingSource)
        {
            if (ABindingSource == null) return;
            DataRowView row = ABindingSource.Current as DataRowView;
            if (row != null && row.IsNew && Untouched(row)) ABindingSource.CancelEdit();
            else ABindingSource.EndEdit();
        }

        private static bool Untouched(DataRowView ARow)
        {
            foreach (DataColumn c in ARow.Row.Table.Columns)
                if (!c.AutoIncrement && !Equals(ARow[c.Ordinal], c.DefaultValue)) return false;
            return true;
        }
    }
}
