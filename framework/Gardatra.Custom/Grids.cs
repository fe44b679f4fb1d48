using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardatra.Custom
{
    // Record list of the browser forms: raises the record commands from its BrowserToolStrip, its keys
    // (Insert, Shift+Insert, Enter, Delete, F5) and a double-click; the Show* switches enable them.
    public class CBrowserGrid : DataGridView
    {
        private bool mShowInsert = true, mShowDelete = true, mShowOpen = true, mShowOpenMulti, mShowView;
        private int mTopCount, mCurrentTopCount;

        public event EventHandler RecInsertCommand, RecInsertMultiCommand, RecOpenCommand, RecDeleteCommand, RecRefreshCommand, RecSelectCommand, ViewCommand;

        // Tells the toolstrip that a Show* switch or the top count changed.
        internal event EventHandler CommandsChanged;

        public CBrowserGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersVisible = false;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            CComboBoxCell.Use(e.Column);
            CTextBoxCell.Use(e.Column);
            base.OnColumnAdded(e);
        }

        // Mono keeps the current cell when a refill clears the bound table, then fails on it and loses the new rows:
        // the grid leaves its current cell before its table is cleared.
        private BindingSource mWatched;
        private DataTable mClearedTable;

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            BindingSource source = DataSource as BindingSource;
            if (source == null || source == mWatched) return;
            mWatched = source;
            source.ListChanged += (s, a) =>
            {
                DataView view = source.List as DataView;
                if (view == null || view.Table == mClearedTable) return;
                mClearedTable = view.Table;
                mClearedTable.TableClearing += (t, c) => { if (CurrentCell != null && DataSource == source) CurrentCell = null; };
            };
        }

        protected override DataGridViewRowCollection CreateRowsInstance() { return new BoundRowCollection(this); }

        [DefaultValue(true)]
        public bool ShowInsert { get { return mShowInsert; } set { mShowInsert = value; Changed(); } }

        [DefaultValue(true)]
        public bool ShowDelete { get { return mShowDelete; } set { mShowDelete = value; Changed(); } }

        [DefaultValue(true)]
        public bool ShowOpen { get { return mShowOpen; } set { mShowOpen = value; Changed(); } }

        // Whether the open command may also run while several rows are selected.
        [DefaultValue(false)]
        public bool ShowOpenMulti { get { return mShowOpenMulti; } set { mShowOpenMulti = value; Changed(); } }

        [DefaultValue(false)]
        public bool ShowView { get { return mShowView; } set { mShowView = value; Changed(); } }

        // The usual row limit of a query (0: none); the toolstrip's box starts from it.
        [DefaultValue(0)]
        public int TopCount { get { return mTopCount; } set { mTopCount = mCurrentTopCount = value; Changed(); } }

        // The row limit chosen in the toolstrip's box: every row when TopCount is 0 or "Összes" is chosen.
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentTopCount
        {
            get { return mCurrentTopCount > 0 ? mCurrentTopCount : int.MaxValue; }
            set { mCurrentTopCount = value; }
        }

        internal bool HandlesOpen { get { return RecOpenCommand != null; } }
        internal bool HandlesView { get { return ViewCommand != null; } }
        internal bool HandlesDelete { get { return RecDeleteCommand != null; } }

        internal bool CanInsert { get { return mShowInsert && RecInsertCommand != null; } }
        internal bool CanInsertMulti { get { return mShowInsert && RecInsertMultiCommand != null; } }
        internal bool CanDelete { get { return mShowDelete && RecDeleteCommand != null && CurrentRow != null; } }
        internal bool CanView { get { return mShowView && ViewCommand != null && CurrentRow != null; } }
        internal bool CanRefresh { get { return RecRefreshCommand != null; } }
        internal bool CanOpen
        {
            get { return mShowOpen && RecOpenCommand != null && CurrentRow != null && (mShowOpenMulti || SelectedRows.Count <= 1); }
        }

        // Short description of the current record for messages: its visible, non-empty cell texts.
        public string GetCurrentRecInfo()
        {
            if (CurrentRow == null) return "";
            List<string> parts = new List<string>();
            foreach (DataGridViewCell cell in CurrentRow.Cells)
            {
                string text = cell.Visible && cell.FormattedValue != null ? cell.FormattedValue.ToString().Trim() : "";
                if (text != "" && !(cell.OwningColumn is IdentityColumn) && !(cell.OwningColumn is DataGridViewCheckBoxColumn)) parts.Add(text);
            }
            return string.Join(", ", parts.ToArray());
        }

        internal void RaiseInsert() { if (CanInsert) RecInsertCommand(this, EventArgs.Empty); }
        internal void RaiseInsertMulti() { if (CanInsertMulti) RecInsertMultiCommand(this, EventArgs.Empty); }
        internal void RaiseOpen() { if (CanOpen) RecOpenCommand(this, EventArgs.Empty); }
        internal void RaiseDelete() { if (CanDelete) RecDeleteCommand(this, EventArgs.Empty); }
        internal void RaiseRefresh() { if (CanRefresh) RecRefreshCommand(this, EventArgs.Empty); }
        internal void RaiseView() { if (CanView) ViewCommand(this, EventArgs.Empty); }

        // Enter and double-click choose the row when the list is a modal picker that handles RecSelectCommand, else open it.
        internal void RaiseSelectOrOpen()
        {
            Form form = FindForm();
            if (RecSelectCommand != null && CurrentRow != null && form != null && form.Modal) RecSelectCommand(this, EventArgs.Empty);
            else RaiseOpen();
        }

        private void Changed()
        {
            if (CommandsChanged != null) CommandsChanged(this, EventArgs.Empty);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            Changed();
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && !IsCurrentCellInEditMode) RaiseSelectOrOpen();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!IsCurrentCellInEditMode)
            {
                switch (keyData)
                {
                    case Keys.Insert: RaiseInsert(); return true;
                    case Keys.Shift | Keys.Insert: RaiseInsertMulti(); return true;
                    case Keys.Enter: RaiseSelectOrOpen(); return true;
                    case Keys.Delete: RaiseDelete(); return true;
                    case Keys.F5: RaiseRefresh(); return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    // Editable grid of the dialogs: its DataGridToolStrip and the Insert/Delete keys add and remove rows when ShowInsert/ShowDelete allow.
    public class CDataGrid : DataGridView
    {
        private bool mShowInsert = true, mShowDelete = true;

        internal event EventHandler CommandsChanged;

        // Rows are added through the toolstrip and the Insert key: on Mono an empty new-row line that a
        // refill makes current turns into a pending row of the bound list.
        public CDataGrid()
        {
            AllowUserToAddRows = false;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            CComboBoxCell.Use(e.Column);
            CTextBoxCell.Use(e.Column);
            base.OnColumnAdded(e);
        }

        // The cell being edited is ended when the focus leaves the grid: Mono fails on a cell still in edit when the list
        // of a detail grid changes under it (its master row changed). Mono moves a clicked grid's row before its focus.
        protected override void OnLeave(EventArgs e)
        {
            if (IsCurrentCellInEditMode) EndEdit();
            base.OnLeave(e);
        }

        // Mono's click on a row header selects the row but leaves the current row where it was: like .NET, the row becomes current.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!ContainsFocus) Focus();
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader && hit.RowIndex != CurrentCellAddress.Y && EndEdit())
                CurrentCell = Rows[hit.RowIndex].Cells[CurrentCellAddress.X >= 0 ? CurrentCellAddress.X : Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index];
            base.OnMouseDown(e);
        }

        // Mono binds the columns to the properties the list has when DataSource is set: a BindingSource whose list comes
        // later (a detail list over a relation) is bound again when its list changes while no column is bound.
        // Mono also fills a detail grid from its master's next row while the detail's position and edit are still the
        // previous row's, and fails when the new list is shorter: when the master's row changes, the detail ends its
        // edit and goes to its first row.
        private BindingSource mRebound;
        private CurrencyManager mMaster;

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            BindingSource source = DataSource as BindingSource;
            if (source == null || source == mRebound) return;
            mRebound = source;
            EventHandler watchMaster = (s, a) =>
            {
                ICurrencyManagerProvider provider = source.DataSource as ICurrencyManagerProvider;
                if (provider == null || provider.CurrencyManager == mMaster) return;
                mMaster = provider.CurrencyManager;
                mMaster.CurrentChanged += (m, c) =>
                {
                    if (DataSource != source) return;
                    if (IsCurrentCellInEditMode) EndEdit();
                    if (source.Position > 0) source.Position = 0;
                };
            };
            source.DataSourceChanged += watchMaster;
            watchMaster(source, e);
            source.ListChanged += (s, a) =>
            {
                bool named = false;
                foreach (DataGridViewColumn c in Columns) { if (c.IsDataBound) return; named |= c.DataPropertyName.Length > 0; }
                if (named && source.GetItemProperties(null).Count > 0) { DataSource = null; DataSource = source; }
            };
        }

        [DefaultValue(true)]
        public bool ShowInsert { get { return mShowInsert; } set { mShowInsert = value; Changed(); } }

        [DefaultValue(true)]
        public bool ShowDelete { get { return mShowDelete; } set { mShowDelete = value; Changed(); } }

        internal bool CanInsert { get { return mShowInsert && !ReadOnly && Enabled; } }
        internal bool CanDelete { get { return mShowDelete && !ReadOnly && Enabled && CurrentRow != null && !CurrentRow.IsNewRow; } }

        // Goes to the new-row line (or adds a row) and starts editing it.
        internal void InsertRow()
        {
            if (!CanInsert || !EndEdit()) return;
            BindingSource source = DataSource as BindingSource;
            int index;
            if (AllowUserToAddRows) index = NewRowIndex;
            else if (source != null)
            {
                // The new item is ended on its own, the grid rebuilt and the item made current: on Mono the grid
                // shows an added item twice and AddNew leaves the position where it was. A detail row first ends
                // the edit of its master row, which the rebuild would drop. What is being typed into a control bound to
                // the current row is written to it first: Mono's list does not take it when it moves to the new item.
                foreach (Binding binding in source.CurrencyManager.Bindings)
                    if (binding.Control.ContainsFocus) binding.WriteValue();
                BindingSource master = source.DataSource as BindingSource;
                if (master != null) master.EndEdit();
                object item = source.AddNew();
                IEditableObject editable = item as IEditableObject;
                if (editable != null) editable.EndEdit();
                source.ResetBindings(false);
                source.Position = index = source.IndexOf(item);
            }
            else if (DataSource == null) index = Rows.Add();
            else return;
            foreach (DataGridViewColumn column in Columns)
            {
                if (!column.Visible || column.ReadOnly) continue;
                CurrentCell = Rows[index].Cells[column.Index];
                BeginEdit(true);
                break;
            }
        }

        // Removes the current row after the user confirms.
        internal void DeleteRow()
        {
            if (!CanDelete) return;
            if (MessageBox.Show(FindForm(), "Biztosan törli a kijelölt sort?", "Törlés", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            Rows.Remove(CurrentRow);
        }

        private void Changed()
        {
            if (CommandsChanged != null) CommandsChanged(this, EventArgs.Empty);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            Changed();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Changed();
        }

        protected override DataGridViewRowCollection CreateRowsInstance() { return new BoundRowCollection(this); }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!IsCurrentCellInEditMode && keyData == Keys.Insert && CanInsert) { InsertRow(); return true; }
            if (!IsCurrentCellInEditMode && keyData == Keys.Delete && CanDelete) { DeleteRow(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    // Rows of the grids. Mono's Rows.Remove of a bound row leaves the item in the list, or drops another item of the list
    // than the row it takes off the grid: a bound row leaves through its BindingSource. Mono's list then stands one row
    // past the row the grid marks: it goes to that row, so that the bound boxes and a detail grid show it. The edit of a
    // cell of the row ends with it: Mono's grid fails on the cell left in edit when the list is next refilled.
    internal class BoundRowCollection : DataGridViewRowCollection
    {
        public BoundRowCollection(DataGridView AGrid) : base(AGrid) { }

        public override void Remove(DataGridViewRow ARow)
        {
            if (ARow.Index == DataGridView.CurrentCellAddress.Y) DataGridView.CancelEdit();
            BindingSource source = DataGridView.DataSource as BindingSource;
            if (source == null || ARow.DataBoundItem == null) { base.Remove(ARow); return; }
            source.Remove(ARow.DataBoundItem);
            if (DataGridView.CurrentRow != null) source.Position = DataGridView.CurrentRow.Index;
        }
    }

    // Cell of the grids' text columns. Mono writes a text cell left empty back as "": like .NET, it gives the null of the cell's style.
    internal class CTextBoxCell : DataGridViewTextBoxCell
    {
        internal static void Use(DataGridViewColumn AColumn)
        {
            if (AColumn.CellTemplate != null && AColumn.CellTemplate.GetType() == typeof(DataGridViewTextBoxCell)) AColumn.CellTemplate = new CTextBoxCell();
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter,
            TypeConverter valueTypeConverter)
        {
            if (Equals(formattedValue, cellStyle.NullValue)) return cellStyle.DataSourceNullValue;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }

    // Cell of the grids' combo columns. Mono's combo cell shows its value as it is and parses the shown text as the
    // value: this one shows the DisplayMember of the list item whose ValueMember is the value, and parses back.
    internal class CComboBoxCell : DataGridViewComboBoxCell
    {
        internal static void Use(DataGridViewColumn AColumn)
        {
            DataGridViewComboBoxColumn column = AColumn as DataGridViewComboBoxColumn;
            if (column == null || column.CellTemplate is CComboBoxCell) return;
            object source = column.DataSource;
            string display = column.DisplayMember, value = column.ValueMember;
            DataGridViewComboBoxDisplayStyle style = column.DisplayStyle;
            column.CellTemplate = new CComboBoxCell();
            column.DataSource = source; column.DisplayMember = display; column.ValueMember = value; column.DisplayStyle = style;
        }

        // Mono's editing combo shows the current item of the cell's list, which the last pick moved, and a list cannot stand on
        // no item: the combo gets the list's items without its position, and shows the cell's own value, or none when it has none.
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox combo = DataGridView.EditingControl as ComboBox;
            IList list = SourceList;
            if (combo == null || list == null) return;
            combo.DataSource = null;
            foreach (object item in list) combo.Items.Add(item);
            combo.DisplayMember = DisplayMember;
            combo.SelectedIndex = combo.FindStringExact(Convert.ToString(initialFormattedValue));
        }

        private IList SourceList { get { return DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource as IList; } }

        private object Find(string AKey, object AFound, string AResult)
        {
            IList list = SourceList;
            if (list == null || string.IsNullOrEmpty(DisplayMember) || string.IsNullOrEmpty(ValueMember)) return null;
            foreach (object item in list)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                if (Equals(Convert.ToString(properties[AKey].GetValue(item)), Convert.ToString(AFound))) return properties[AResult].GetValue(item);
            }
            return null;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value == null || Convert.IsDBNull(value)) return "";
            object text = Find(ValueMember, value, DisplayMember);
            return text != null ? Convert.ToString(text) : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter,
            TypeConverter valueTypeConverter)
        {
            if (formattedValue == null || "".Equals(formattedValue)) return cellStyle.DataSourceNullValue;
            return Find(DisplayMember, formattedValue, ValueMember) ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
