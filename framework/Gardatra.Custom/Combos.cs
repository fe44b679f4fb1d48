using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardatra.Custom
{
    // Combo box of the forms; Delete or Backspace in a drop-down list clears the choice (SelectedValue null) for optional fields.
    public class CComboBox : ComboBox
    {
        // Mono does not reload the items when the list of a BindingSource that was in BeginInit comes later (the designer's
        // order): the combo is bound again when the list is reset and the items do not match it.
        private BindingSource mRebound;

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            BindingSource source = DataSource as BindingSource;
            if (source == null || source == mRebound) return;
            mRebound = source;
            source.ListChanged += (s, a) =>
            {
                if (a.ListChangedType != ListChangedType.Reset || DataSource != source || Items.Count == source.Count) return;
                string display = DisplayMember, value = ValueMember;
                DataSource = null; DataSource = source; DisplayMember = display; ValueMember = value;
            };
        }

        // Mono: a bound combo set to no item goes back to its list's current item (a list position is never -1), and one
        // whose items were reloaded keeps the old item's text with no item chosen. SelectedIndex = -1 shows no item, as on .NET.
        private bool mClearing;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                if (mClearing && value != -1) return;
                mClearing = value == -1;
                try { base.SelectedIndex = value; }
                finally { mClearing = false; }
                if (value == -1 && DropDownStyle != ComboBoxStyle.DropDownList) Text = null;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (DropDownStyle == ComboBoxStyle.DropDownList && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && SelectedIndex != -1)
            {
                SelectedIndex = -1;
                OnSelectionChangeCommitted(EventArgs.Empty);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }

    // Combo of the ways a text filter matches (begins with, contains, equals, ends with); FilterType is the chosen one.
    public class FComboBox : ComboBox
    {
        public enum FilterTypes { BeginsWith, Contains, Equals, EndsWith }

        public FComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items.AddRange(new object[] { "Kezdődik", "Tartalmazza", "Egyenlő", "Végződik" });
            SelectedIndex = 0;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FilterTypes FilterType
        {
            get { return SelectedIndex < 0 ? FilterTypes.BeginsWith : (FilterTypes)SelectedIndex; }
            set { SelectedIndex = (int)value; }
        }
    }

    // Combo of the usual report periods; SelectedValue is the period's number (0 today ... 9 previous year).
    public class PComboBox : CComboBox
    {
        private static readonly string[] Periods = { "Mai nap", "Tegnap", "Aktuális hét", "Előző hét", "Aktuális hónap",
            "Előző hónap", "Aktuális negyedév", "Előző negyedév", "Aktuális év", "Előző év" };

        public PComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            List<KeyValuePair<int, string>> items = new List<KeyValuePair<int, string>>();
            for (int i = 0; i < Periods.Length; i++) items.Add(new KeyValuePair<int, string>(i, Periods[i]));
            DisplayMember = "Value";
            ValueMember = "Key";
            DataSource = items;
        }
    }
}
