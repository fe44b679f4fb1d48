/*
 * Grid columns whose cells convert between text and typed values through HuFormat, plus a text
 * column with a lookup editor. ValueCell takes its type from its column and turns strings that are
 * set or typed into values of that type. It formats typed values for display unless the column
 * style has its own Format. TextColumn draws its cells itself and edits them in a
 * LookupEditingControl, a TextEdit that the grid reuses between cells. The editor's lookup raises
 * ColumnLookup with the current column and row, and the edited text then reloads from the cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gardatra.Custom
{
    // Grid cell that stores text put into it as the column's value type (date, decimal, int) and shows it the Hungarian way.
    internal class ValueCell : DataGridViewTextBoxCell
    {
        public override Type ValueType
        {
            // The column's ValueType wins, so the shared template cell follows whatever type the
            // column constructor set.
            get { return OwningColumn != null && OwningColumn.ValueType != null ? OwningColumn.ValueType : base.ValueType; }
            set { base.ValueType = value; }
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            if (value is string && HuFormat.Handles(ValueType))
                value = HuFormat.Parse((string)value, ValueType) ?? (((string)value).Trim() == "" ? null : value);
            return base.SetValue(rowIndex, value);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Strings that SetValue left unparsed are shown exactly as they were entered.
            if (value is string) return value;
            // Only values of exactly the column's type go through HuFormat, and only when the
            // style sets no Format; the second argument is false just for IdentityColumn cells.
            if (string.IsNullOrEmpty(cellStyle.Format) && HuFormat.Handles(ValueType) && value != null && value.GetType() == ValueType)
                return HuFormat.Format(value, !(OwningColumn is IdentityColumn));
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            string text = formattedValue as string;
            if (text == null || !HuFormat.Handles(ValueType))
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            // Blank input becomes the style's DataSourceNullValue, not an empty string.
            if (text.Trim() == "") return cellStyle.DataSourceNullValue;
            object value = HuFormat.Parse(text, ValueType);
            // Unlike SetValue, typed text that does not parse is refused with an exception instead
            // of being kept.
            if (value == null) throw new FormatException("Érvénytelen érték: " + text);
            return value;
        }
    }

    // Read-only column of record ids (int), shown without thousands groups.
    public class IdentityColumn : DataGridViewTextBoxColumn
    {
        public IdentityColumn()
        {
            // ValueCell is the template, so every cell of the column gets the typed parsing and
            // formatting above.
            CellTemplate = new ValueCell();
            ValueType = typeof(int);
            ReadOnly = true;
        }
    }

    // Column of int values, right-aligned with thousands groups.
    public class IntegerColumn : DataGridViewTextBoxColumn
    {
        public IntegerColumn()
        {
            CellTemplate = new ValueCell();
            ValueType = typeof(int);
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
    }

    // Column of decimal amounts: text put into a cell ("12 345,60") becomes a decimal; shown with two decimals.
    public class DecimalColumn : DataGridViewTextBoxColumn
    {
        public DecimalColumn()
        {
            CellTemplate = new ValueCell();
            ValueType = typeof(decimal);
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
    }

    // Column of dates: text put into a cell ("2024.03.05.") becomes a DateTime; shown as yyyy.MM.dd.
    public class DateColumn : DataGridViewTextBoxColumn
    {
        public DateColumn()
        {
            CellTemplate = new ValueCell();
            ValueType = typeof(DateTime);
        }
    }

    // Text column whose cells are edited in a TextEdit; F4 or its "..." button raises ColumnLookup for the cell.
    public class TextColumn : DataGridViewColumn
    {
        public delegate void ColumnLookupHandler(int ColumnIndex, int RowIndex, EditBase Sender);

        public event ColumnLookupHandler ColumnLookup;

        public TextColumn() : base(new LookupCell())
        {
            SortMode = DataGridViewColumnSortMode.Automatic;
        }

        /// <summary>
        /// True only while some handler is attached; the editor hooks its lookup only then.
        /// </summary>
        internal bool HasLookup { get { return ColumnLookup != null; } }

        internal void OnColumnLookup(int rowIndex, EditBase sender)
        {
            if (ColumnLookup == null) return;
            ColumnLookup(Index, rowIndex, sender);
            // RefreshEdit reloads the editor from the cell, so a value the handler wrote into the
            // cell replaces the text being edited.
            if (DataGridView != null && DataGridView.IsCurrentCellInEditMode) DataGridView.RefreshEdit();
        }

        // A plain text cell (drawn here) that is edited in a LookupEditingControl.
        private class LookupCell : DataGridViewCell
        {
            public override Type EditType { get { return typeof(LookupEditingControl); } }
            public override Type FormattedValueType { get { return typeof(string); } }

            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
                object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
                DataGridViewPaintParts paintParts)
            {
                // Only the background, the border and the text are drawn; selected cells use the
                // style's selection colours.
                bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
                using (Brush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
                    graphics.FillRectangle(back, cellBounds);
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                // Text is centred vertically and cut with an ellipsis when it is wider than the
                // cell.
                TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, cellBounds,
                    selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }

            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                // The grid keeps one editing control per EditType and gives the same instance to
                // each cell it edits, so everything set here applies to one edit.
                LookupEditingControl edit = (LookupEditingControl)DataGridView.EditingControl;
                edit.Column = OwningColumn as TextColumn;
                if (edit.Column != null && edit.Column.HasLookup && !edit.Hooked)
                {
                    // The handler reads Column and EditingControlRowIndex when it fires, so one
                    // hook serves every later cell; Hooked keeps it from being added again on each
                    // edit.
                    edit.EditLookup += (s, e) => edit.Column.OnColumnLookup(edit.EditingControlRowIndex, edit);
                    edit.Hooked = true;
                }
                // A null formatted value starts the editor empty.
                edit.Text = initialFormattedValue as string ?? "";
            }
        }

        private class LookupEditingControl : TextEdit, IDataGridViewEditingControl
        {
            internal TextColumn Column;
            internal bool Hooked;

            public LookupEditingControl()
            {
                BorderStyle = BorderStyle.None;
            }

            public DataGridView EditingControlDataGridView { get; set; }
            public int EditingControlRowIndex { get; set; }
            public bool EditingControlValueChanged { get; set; }
            public Cursor EditingPanelCursor { get { return Cursors.IBeam; } }
            public bool RepositionEditingControlOnValueChange { get { return false; } }

            public object EditingControlFormattedValue
            {
                get { return Text; }
                set { Text = value as string ?? ""; }
            }

            public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
            {
                return Text;
            }

            public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
            {
                Font = style.Font;
                ForeColor = style.ForeColor;
                BackColor = style.BackColor;
            }

            public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
            {
                // Left, Right, Home, End and Delete stay with the text box for caret moves, and F4
                // stays with it for the lookup. Other keys stay with it only when the grid does
                // not want them.
                Keys key = keyData & Keys.KeyCode;
                return key == Keys.Left || key == Keys.Right || key == Keys.Home || key == Keys.End || key == Keys.Delete
                    || key == Keys.F4 || !dataGridViewWantsInputKey;
            }

            public void PrepareEditingControlForEdit(bool selectAll)
            {
                // Without select-all, the caret goes to the end of the text.
                if (selectAll) SelectAll(); else SelectionStart = Text.Length;
            }

            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                // Any text change marks the cell dirty, so the grid commits the text when the edit
                // ends.
                EditingControlValueChanged = true;
                if (EditingControlDataGridView != null) EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
