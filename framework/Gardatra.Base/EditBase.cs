using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardatra.Base
{
    // The base of the data edits (the typed text, date and number edits): a TextBox with a bindable typed
    // Value, which is null while the edit is empty, and that value seen as a data field.
    public abstract class EditBase : TextBox
    {
        protected EditBase()
        {
            DataField = new EditDataField(this);
        }

        [Bindable(true), DefaultValue(null)]
        public abstract object Value { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EditDataField DataField { get; private set; }
    }

    // The value of an edit as a data field: the value and whether it is null.
    public class EditDataField
    {
        private readonly EditBase FEdit;

        internal EditDataField(EditBase AEdit)
        {
            FEdit = AEdit;
        }

        public object Value { get { return FEdit.Value; } }

        public bool IsNull { get { return FEdit.Value == null || FEdit.Value is DBNull; } }
    }
}
