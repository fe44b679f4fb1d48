using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gardatra.Custom
{
    // The value an edit holds at the moment: null when it is empty or its text is no valid value.
    public class DataField
    {
        internal DataField(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }

        public bool IsNull { get { return Value == null; } }
    }

    // Base of the edits: a text box whose text stands for a typed, bindable Value (DBNull when empty).
    public abstract class EditBase : TextBox
    {
        private object mLastValue;
        private EventHandler mEditLookup;
        private Button mLookupButton;

        // Raised when the value that the text stands for changes.
        public event EventHandler DataChanged;

        // Raised by F4 or the "..." button, which shows once a handler is attached: the user asks for a value list.
        public event EventHandler EditLookup
        {
            add
            {
                mEditLookup += value;
                if (mLookupButton != null) return;
                mLookupButton = new Button { Text = "...", Dock = DockStyle.Right, Width = 20, TabStop = false, Cursor = Cursors.Default };
                mLookupButton.Click += (s, e) => OnEditLookup();
                Controls.Add(mLookupButton);
            }
            remove { mEditLookup -= value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataField DataField { get { return new DataField(ParseText(Text)); } }

        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object Value
        {
            get { return DataField.Value ?? DBNull.Value; }
            set { Text = FormatValue(ToValue(value)); }
        }

        protected abstract object ParseText(string text);

        protected abstract object ToValue(object value);

        protected virtual string FormatValue(object value)
        {
            return HuFormat.Format(value);
        }

        protected virtual bool AcceptsChar(char c)
        {
            return true;
        }

        protected virtual void OnEditLookup()
        {
            if (mEditLookup != null) mEditLookup(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && mEditLookup != null)
            {
                OnEditLookup();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !AcceptsChar(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            object v = ParseText(Text);
            if (Equals(v, mLastValue)) return;
            mLastValue = v;
            if (DataChanged != null) DataChanged(this, EventArgs.Empty);
        }

        // On leaving, the text is rewritten in the standard form of its value (an invalid text is cleared).
        protected override void OnValidated(EventArgs e)
        {
            string formatted = FormatValue(ParseText(Text));
            if (Text != formatted) Text = formatted;
            base.OnValidated(e);
        }
    }

    // Free text edit; its Value is the text, DBNull when empty.
    public class TextEdit : EditBase
    {
        protected override object ParseText(string text)
        {
            return text.Length == 0 ? null : text;
        }

        protected override object ToValue(object value)
        {
            return value == null || value == DBNull.Value ? null : Convert.ToString(value);
        }
    }

    // Edit with a fixed character set for its values, aligned through MaskedEditTextAlign.
    public abstract class MaskedEdit : EditBase
    {
        public enum MaskedEditTextAlign { Left, Right, Center }

        protected virtual string ValidChars { get { return "0123456789"; } }

        public new MaskedEditTextAlign TextAlign
        {
            get { return base.TextAlign == HorizontalAlignment.Right ? MaskedEditTextAlign.Right : base.TextAlign == HorizontalAlignment.Center ? MaskedEditTextAlign.Center : MaskedEditTextAlign.Left; }
            set { base.TextAlign = value == MaskedEditTextAlign.Right ? HorizontalAlignment.Right : value == MaskedEditTextAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left; }
        }

        protected override bool AcceptsChar(char c)
        {
            return ValidChars.IndexOf(c) >= 0;
        }
    }

    // Date edit: Value is a DateTime, shown as yyyy.MM.dd.; typing "2024.3.5", "2024-03-05" or "20240305" also works.
    public class DateEdit : MaskedEdit
    {
        protected override string ValidChars { get { return "0123456789.-/ "; } }

        protected override object ParseText(string text)
        {
            return HuFormat.Parse(text, typeof(DateTime));
        }

        protected override object ToValue(object value)
        {
            return HuFormat.ToType(value, typeof(DateTime));
        }
    }

    // Decimal edit: Value is a decimal, shown with a decimal comma and two decimals.
    public class DecimalEdit : EditBase
    {
        public DecimalEdit()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        protected override object ParseText(string text)
        {
            return HuFormat.Parse(text, typeof(decimal));
        }

        protected override object ToValue(object value)
        {
            return HuFormat.ToType(value, typeof(decimal));
        }

        protected override bool AcceptsChar(char c)
        {
            return char.IsDigit(c) || c == ',' || c == '.' || c == '-' || c == ' ';
        }
    }

    // Integer edit: Value is an int, shown with or without thousands groups (GroupSeparator).
    public class IntegerEdit : EditBase
    {
        public IntegerEdit()
        {
            TextAlign = HorizontalAlignment.Right;
            GroupSeparator = true;
        }

        [DefaultValue(true)]
        public bool GroupSeparator { get; set; }

        protected override object ParseText(string text)
        {
            return HuFormat.Parse(text, typeof(int));
        }

        protected override object ToValue(object value)
        {
            return HuFormat.ToType(value, typeof(int));
        }

        protected override string FormatValue(object value)
        {
            return HuFormat.Format(value, GroupSeparator);
        }

        protected override bool AcceptsChar(char c)
        {
            return char.IsDigit(c) || c == '-' || c == ' ';
        }
    }
}
