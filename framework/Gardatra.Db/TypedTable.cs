using System;
using System.Data;
using System.Reflection;

namespace Gardatra.Db
{
    // The base of the typed tables of the hand-written DataSets: named, typed columns and rows of TRow.
    public abstract class TypedTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        protected TypedTable(string AName)
        {
            TableName = AName;
        }

        // Adds the column, or gives it back when it is there already.
        protected DataColumn Column(string AName, Type AType)
        {
            return Columns.Contains(AName) ? Columns[AName] : Columns.Add(AName, AType);
        }

        // An int identity key: new rows count down from -1 until the database gives them their Id.
        protected DataColumn IdentityKey(string AName)
        {
            DataColumn id = Column(AName, typeof(int));
            id.AutoIncrement = true;
            id.AutoIncrementSeed = id.AutoIncrementStep = -1;
            Key(id);
            return id;
        }

        // Makes the columns the primary key, which Rows.Find and FindByXxx look rows up by.
        protected void Key(params DataColumn[] AColumns)
        {
            PrimaryKey = AColumns;
        }

        public TRow this[int AIndex]
        {
            get { return (TRow)Rows[AIndex]; }
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder ABuilder)
        {
            return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { ABuilder }, null);
        }

        protected override DataTable CreateInstance()
        {
            return (DataTable)Activator.CreateInstance(GetType());
        }
    }
}
