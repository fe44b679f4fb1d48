using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Gardatra.Conto.DebitManagement.Properties
{
    // The images of the debit management part, from Resources.resx.
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Gardatra.Conto.DebitManagement.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap BackColor { get { return (Bitmap)ResourceManager.GetObject("BackColor", resourceCulture); } }
        internal static Bitmap close { get { return (Bitmap)ResourceManager.GetObject("close", resourceCulture); } }
        internal static Bitmap delete { get { return (Bitmap)ResourceManager.GetObject("delete", resourceCulture); } }
        internal static Bitmap empty { get { return (Bitmap)ResourceManager.GetObject("empty", resourceCulture); } }
        internal static Bitmap gear { get { return (Bitmap)ResourceManager.GetObject("gear", resourceCulture); } }
        internal static Bitmap image_new { get { return (Bitmap)ResourceManager.GetObject("image_new", resourceCulture); } }
        internal static Bitmap kijeloles { get { return (Bitmap)ResourceManager.GetObject("kijeloles", resourceCulture); } }
        internal static Bitmap lock_data { get { return (Bitmap)ResourceManager.GetObject("lock_data", resourceCulture); } }
        internal static Bitmap mail_open { get { return (Bitmap)ResourceManager.GetObject("mail_open", resourceCulture); } }
        internal static Bitmap mail_sendable { get { return (Bitmap)ResourceManager.GetObject("mail_sendable", resourceCulture); } }
        internal static Bitmap mail_sent { get { return (Bitmap)ResourceManager.GetObject("mail_sent", resourceCulture); } }
        internal static Bitmap mail_unsuccsess { get { return (Bitmap)ResourceManager.GetObject("mail_unsuccsess", resourceCulture); } }
        internal static Bitmap preview { get { return (Bitmap)ResourceManager.GetObject("preview", resourceCulture); } }
        internal static Bitmap rec_browse { get { return (Bitmap)ResourceManager.GetObject("rec_browse", resourceCulture); } }
        internal static Bitmap rename { get { return (Bitmap)ResourceManager.GetObject("rename", resourceCulture); } }
        internal static Bitmap sms_error { get { return (Bitmap)ResourceManager.GetObject("sms_error", resourceCulture); } }
        internal static Bitmap sms_sendable { get { return (Bitmap)ResourceManager.GetObject("sms_sendable", resourceCulture); } }
        internal static Bitmap sms_sent { get { return (Bitmap)ResourceManager.GetObject("sms_sent", resourceCulture); } }
        internal static Bitmap sms_unsuccess { get { return (Bitmap)ResourceManager.GetObject("sms_unsuccess", resourceCulture); } }
        internal static Bitmap voucherstate_deleted { get { return (Bitmap)ResourceManager.GetObject("voucherstate_deleted", resourceCulture); } }
    }
}
