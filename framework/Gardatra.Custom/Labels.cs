using System;
using System.Windows.Forms;

namespace Gardatra.Custom
{
    // Caption label of a field; a caption too long for it ends in "...", and one with a Click handler shows a hand cursor.
    public class CLabel : Label
    {
        public CLabel()
        {
            AutoEllipsis = true;
        }

        public new event EventHandler Click
        {
            add { base.Click += value; Cursor = Cursors.Hand; }
            remove { base.Click -= value; }
        }
    }

    // Label that shows a value as text (an "&" stays as it is; a text too long ends in "...").
    public class TextLabel : Label
    {
        public TextLabel()
        {
            AutoEllipsis = true;
            UseMnemonic = false;
        }

        // A text that is a value of ValueType is shown the Hungarian way (decimal comma, yyyy.MM.dd.).
        public override string Text
        {
            get { return base.Text; }
            set
            {
                object typed = ValueType == null ? null : HuFormat.Parse(value, ValueType);
                base.Text = typed == null ? value : HuFormat.Format(typed);
            }
        }

        protected virtual Type ValueType { get { return null; } }
    }

    // Label of an amount: right-aligned, with two decimals ("12 345,60").
    public class DecimalLabel : TextLabel
    {
        public DecimalLabel()
        {
            TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        }

        protected override Type ValueType { get { return typeof(decimal); } }
    }

    // Label of a whole number: right-aligned, with thousands groups.
    public class IntegerLabel : TextLabel
    {
        public IntegerLabel()
        {
            TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        }

        protected override Type ValueType { get { return typeof(int); } }
    }

    // Label of a date, shown as yyyy.MM.dd.
    public class DateLabel : TextLabel
    {
        protected override Type ValueType { get { return typeof(DateTime); } }
    }
}
