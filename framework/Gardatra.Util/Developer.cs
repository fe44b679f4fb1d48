using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardatra.Util
{
    // Helpers for the forms' data binding.
    public static class Developer
    {
        // Ends the pending edit of the binding source, so the value being typed reaches its row.
        public static void EndEditBinding(BindingSource ABindingSource)
        {
            if (ABindingSource == null) return;
            if (ABindingSource.Current != null)
                foreach (Binding lBinding in ABindingSource.CurrencyManager.Bindings)
                    if (IsChanged(lBinding, ABindingSource.Current)) lBinding.WriteValue();
            ABindingSource.EndEdit();
        }

        // A control value that code set (a combo preselecting its one item, a text box filled from a list) and no
        // one validated: .NET's EndEdit writes it into the row, Mono's does not.
        private static bool IsChanged(Binding ABinding, object ACurrent)
        {
            PropertyDescriptor lField = ABinding.BindingManagerBase.GetItemProperties().Find(ABinding.BindingMemberInfo.BindingField, true);
            PropertyDescriptor lProperty = TypeDescriptor.GetProperties(ABinding.Control).Find(ABinding.PropertyName, false);
            object lShown = lProperty == null ? null : lProperty.GetValue(ABinding.Control);
            if (lField == null || lShown == null) return false;
            object lValue = lField.GetValue(ACurrent);
            if (Convert.IsDBNull(lValue)) return !"".Equals(lShown) && lField.PropertyType.IsInstanceOfType(lShown);
            return lShown.GetType() == lValue.GetType() && !Equals(lShown, lValue);
        }
    }
}
