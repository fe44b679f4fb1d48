using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;

namespace Gardatra.Conto
{
    public partial class MainForm
    {
        partial void AddQueryItems(ToolStripMenuItem AMenu)
        {
            AMenu.DropDownItems.Add("Tartozás ellenőrzés", null, (s, e) => new CheckDebitBrowser().SafeShow());
            AMenu.DropDownItems.Add("Adatbányászat", null, (s, e) => new DataMiningBrowser().SafeShow());
        }
    }
}
