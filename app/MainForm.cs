/*
 * Builds the main window as an MDI container and fills its menu strip with items that each
 * construct a new form object every time they are clicked. All of the work happens in the
 * constructor: each menu item's handler is a lambda that creates its form and opens it.
 * Browser-style forms are opened with SafeShow(). Settings-style dialogs and a few others are
 * opened with SafeShowDialog(this), which passes the main window as their owner.
 */
using System;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;

namespace Gardatra.Conto
{
    /// <summary>
    /// The main window: an MDI parent whose menu opens every form that no other form opens.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = "Tartozáskezelés";
            // Must stay true for this window to host MDI child windows.
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 768);
            // The window starts maximized, so the 1024×768 size above only applies once the user
            // restores the window.
            WindowState = FormWindowState.Maximized;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("Fájl");
            // The lambda captures this form, so the Exit item closes the main window itself.
            file.DropDownItems.Add("Kilépés", null, (s, e) => Close());
            menu.Items.Add(file);
            ToolStripMenuItem settings = new ToolStripMenuItem("Beállítások");
            settings.DropDownItems.Add("Program paraméterek", null, (s, e) => new DebitManagement.Settings().SafeShowDialog(this));
            settings.DropDownItems.Add("Ügylet státuszok", null, (s, e) => new DebitManagement.SettingStatus().SafeShowDialog(this));
            settings.DropDownItems.Add("Késedelmi kamat adatok", null, (s, e) => new DebitInterestForm().SafeShowDialog(this));
            settings.DropDownItems.Add("Levél sablonok", null, (s, e) => new InterestLetterTemplate().SafeShowDialog(this));
            // The two print-settings items open the same form type and differ only in the number
            // passed to its constructor, 540 here and 541 on the next line.
            settings.DropDownItems.Add("Nyomtatás beállítások (felszólító levél)", null, (s, e) => new InterestLetterPrintForm(540).SafeShowDialog(this));
            settings.DropDownItems.Add("Nyomtatás beállítások (kamatterhelő levél)", null, (s, e) => new InterestLetterPrintForm(541).SafeShowDialog(this));
            menu.Items.Add(settings);
            ToolStripMenuItem debit = new ToolStripMenuItem("Tartozáskezelés");
            // The two bool arguments select the browser variant. Open deals pass (false, false),
            // archived deals (true, false) and suspended deals (false, true). The combination
            // (true, true) is never used in this menu.
            debit.DropDownItems.Add("Nyitott ügyletek", null, (s, e) => new DebitManagementBrowser(false, false).SafeShow());
            debit.DropDownItems.Add("Archív ügyletek", null, (s, e) => new DebitManagementBrowser(true, false).SafeShow());
            debit.DropDownItems.Add("Felfüggesztett ügyletek", null, (s, e) => new DebitManagementBrowser(false, true).SafeShow());
            debit.DropDownItems.Add("Állományok", null, (s, e) => new DebitManagementFileForm().SafeShowDialog(this));
            debit.DropDownItems.Add("Archiválás", null, (s, e) => new MoveToArchiveBrowser().SafeShow());
            debit.DropDownItems.Add("Késedelmi kamatlevél generálás", null, (s, e) => new DebitInterestGeneration().SafeShow());
            // This submenu is filled before it is added to the debit menu, and the debit menu is
            // only added to the strip after it.
            ToolStripMenuItem grouped = new ToolStripMenuItem("Csoportos küldés");
            // Each grouped-sending item passes its own argument to the same form: 0, 1 or 2.
            grouped.DropDownItems.Add("Email küldés", null, (s, e) => new GroupedPackageSending(0).SafeShow());
            grouped.DropDownItems.Add("Levél nyomtatás", null, (s, e) => new GroupedPackageSending(1).SafeShow());
            grouped.DropDownItems.Add("Sms küldés", null, (s, e) => new GroupedPackageSending(2).SafeShow());
            debit.DropDownItems.Add(grouped);
            menu.Items.Add(debit);
            ToolStripMenuItem queries = new ToolStripMenuItem("Lekérdezések");
            queries.DropDownItems.Add("Tartozás ellenőrzés", null, (s, e) => new CheckDebitBrowser().SafeShow());
            queries.DropDownItems.Add("Adatbányászat", null, (s, e) => new DataMiningBrowser().SafeShow());
            queries.DropDownItems.Add("Beszámoló nyomtatás", null, (s, e) => new DebitManagement.Reports.StatementReportDialog().SafeShow());
            menu.Items.Add(queries);
            // In each pair of import items, false is passed for the plain import and true for the
            // variant that imports from the general ledger.
            ToolStripMenuItem import = new ToolStripMenuItem("Import");
            import.DropDownItems.Add("Tartozás import", null, (s, e) => new Invoicing.Import.ImportDebit(false).SafeShow());
            import.DropDownItems.Add("Tartozás import főkönyvből", null, (s, e) => new Invoicing.Import.ImportDebit(true).SafeShow());
            import.DropDownItems.Add("Kiegyenlítés import", null, (s, e) => new Invoicing.Import.ImportAquittance(false).SafeShow());
            import.DropDownItems.Add("Kiegyenlítés import főkönyvből", null, (s, e) => new Invoicing.Import.ImportAquittance(true).SafeShow());
            menu.Items.Add(import);
            ToolStripMenuItem messages = new ToolStripMenuItem("Üzenetek");
            // The dialog is opened with string.Empty as its argument.
            messages.DropDownItems.Add("Sms küldés", null, (s, e) => new DebitManagement.Communication.DirectSmsDialog(string.Empty).SafeShowDialog(this));
            messages.DropDownItems.Add("SMS ellenőrzés", null, (s, e) => new SmsViewerBrowser().SafeShow());
            messages.DropDownItems.Add("Email ellenőrzés", null, (s, e) => new EmailViewerBrowser().SafeShow());
            menu.Items.Add(messages);
            // Setting MainMenuStrip makes this strip the MDI parent's main menu, which WinForms
            // uses when merging child menus. The strip is only displayed because the next line
            // adds it to Controls.
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

    }
}
