using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Gardatra.Db
{
    // The base of the typed TableAdapters: a connection (the program's database until a form sets its own),
    // an optional transaction, fills from parameterised SELECTs and the write-back of changed rows.
    // Parameters are given as name/value pairs: "@Id", 5, "@Name", "x" (null goes as DBNull).
    public abstract class TableAdapterBase : Component
    {
        private SqlConnection FConnection;
        private SqlTransaction FTransaction;

        public bool ClearBeforeFill { get; set; } = true;

        // Whether a written row is marked unchanged at once. The adapters of the dialogs that mark their rows unchanged
        // only after their commit turn it off, so that after a rollback the next save writes the rows again.
        protected bool AcceptChangesDuringUpdate { get; set; } = true;

        public SqlConnection Connection
        {
            get { return FConnection ?? (FConnection = ConnectionManager.GetSqlConnection()); }
            set { FConnection = value; }
        }

        // Commands run in this transaction; setting it also takes its connection.
        public SqlTransaction Transaction
        {
            get { return FTransaction; }
            set
            {
                FTransaction = value;
                if (value != null && value.Connection != null) FConnection = value.Connection;
            }
        }

        protected SqlCommand CreateCommand(string ASql, params object[] ANameValues)
        {
            SqlCommand cmd = new SqlCommand(ASql, Connection, FTransaction);
            for (int i = 0; i + 1 < ANameValues.Length; i += 2)
                cmd.Parameters.AddWithValue((string)ANameValues[i], ANameValues[i + 1] ?? DBNull.Value);
            return cmd;
        }

        // Fills ATable (cleared first when ClearBeforeFill) from the SELECT; returns the rows read. The rows are
        // loaded in one go, so the bound lists get one reset at the end (Mono's combos and grids miss single adds).
        protected int FillTable(DataTable ATable, string ASelect, params object[] ANameValues)
        {
            if (ClearBeforeFill) ATable.Clear();
            using (SqlCommand cmd = CreateCommand(ASelect, ANameValues))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                ATable.BeginLoadData();
                try { return adapter.Fill(ATable); }
                finally { ATable.EndLoadData(); }
            }
        }

        protected T GetTable<T>(string ASelect, params object[] ANameValues) where T : DataTable, new()
        {
            T table = new T();
            using (SqlCommand cmd = CreateCommand(ASelect, ANameValues))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                adapter.Fill(table);
            return table;
        }

        protected object ExecuteScalar(string ASql, params object[] ANameValues)
        {
            using (SqlCommand cmd = CreateCommand(ASql, ANameValues))
                return Run(cmd, () => cmd.ExecuteScalar());
        }

        protected int ExecuteNonQuery(string ASql, params object[] ANameValues)
        {
            using (SqlCommand cmd = CreateCommand(ASql, ANameValues))
                return (int)Run(cmd, () => cmd.ExecuteNonQuery());
        }

        private static object Run(SqlCommand ACommand, Func<object> AAction)
        {
            bool open = ACommand.Connection.State == ConnectionState.Closed;
            if (open) ACommand.Connection.Open();
            try { return AAction(); }
            finally { if (open) ACommand.Connection.Close(); }
        }

        // Writes the added, changed and deleted rows of ATable back with the given commands.
        protected int UpdateRows(DataTable ATable, string AInsert, string AUpdate, string ADelete)
        {
            return UpdateRows(ATable.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted),
                AInsert, AUpdate, ADelete);
        }

        // Writes the rows back: "@Column" takes the row's current value, "@Original_Column" its original value;
        // a SELECT after an INSERT or UPDATE refreshes the row (identity, timestamp). A null command leaves that
        // kind of change unwritten.
        protected int UpdateRows(DataRow[] ARows, string AInsert, string AUpdate, string ADelete)
        {
            if (ARows.Length == 0) return 0;
            DataTable table = ARows[0].Table;
            using (SqlDataAdapter adapter = new SqlDataAdapter())
            {
                adapter.InsertCommand = RowCommand(AInsert, table);
                adapter.UpdateCommand = RowCommand(AUpdate, table);
                adapter.DeleteCommand = RowCommand(ADelete, table);
                adapter.AcceptChangesDuringUpdate = AcceptChangesDuringUpdate;
                return adapter.Update(ARows);
            }
        }

        private SqlCommand RowCommand(string ASql, DataTable ATable)
        {
            if (ASql == null) return null;
            SqlCommand cmd = new SqlCommand(ASql, Connection, FTransaction);
            foreach (Match m in Regex.Matches(ASql, @"@(\w+)"))
            {
                string name = m.Groups[1].Value;
                bool original = name.StartsWith("Original_", StringComparison.Ordinal);
                string column = original ? name.Substring(9) : name;
                if (cmd.Parameters.Contains("@" + name) || !ATable.Columns.Contains(column)) continue;
                SqlParameter p = cmd.Parameters.Add(new SqlParameter("@" + name, SqlTypeOf(ATable.Columns[column].DataType)));
                p.SourceColumn = column;
                p.SourceVersion = original ? DataRowVersion.Original : DataRowVersion.Current;
                p.IsNullable = true;
            }
            return cmd;
        }

        private static SqlDbType SqlTypeOf(Type AType)
        {
            if (AType == typeof(int)) return SqlDbType.Int;
            if (AType == typeof(long)) return SqlDbType.BigInt;
            if (AType == typeof(short)) return SqlDbType.SmallInt;
            if (AType == typeof(byte)) return SqlDbType.TinyInt;
            if (AType == typeof(bool)) return SqlDbType.Bit;
            if (AType == typeof(decimal)) return SqlDbType.Decimal;
            if (AType == typeof(double)) return SqlDbType.Float;
            if (AType == typeof(float)) return SqlDbType.Real;
            if (AType == typeof(DateTime)) return SqlDbType.DateTime;
            if (AType == typeof(byte[])) return SqlDbType.VarBinary;
            if (AType == typeof(Guid)) return SqlDbType.UniqueIdentifier;
            return SqlDbType.NVarChar;
        }
    }
}
