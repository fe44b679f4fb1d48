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
            ABindingSource.EndEdit();
        }
    }
}
