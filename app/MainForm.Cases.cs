using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;

namespace Gardatra.Conto
{
    // The menu items of the case browsers and the data mining.
    public partial class MainForm
    {
        partial void AddCaseMenus(ToolStripMenuItem ADebit, ToolStripMenuItem AQueries)
        {
            ADebit.DropDownItems.Add("Nyitott ügyletek", null, (s, e) => new DebitManagementBrowser(false, false).SafeShow());
            ADebit.DropDownItems.Add("Archív ügyletek", null, (s, e) => new DebitManagementBrowser(true, false).SafeShow());
            ADebit.DropDownItems.Add("Felfüggesztett ügyletek", null, (s, e) => new DebitManagementBrowser(false, true).SafeShow());
            AQueries.DropDownItems.Add("Adatbányászat", null, (s, e) => new DataMiningBrowser().SafeShow());
        }
    }
}
