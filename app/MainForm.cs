using System;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement;

namespace Gardatra.Conto
{
    /// <summary>
    /// The main window: an MDI parent whose menu opens every form that no other form opens.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            Text = "Tartozáskezelés";
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 768);
            WindowState = FormWindowState.Maximized;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("Fájl");
            file.DropDownItems.Add("Kilépés", null, (s, e) => Close());
            menu.Items.Add(file);
            ToolStripMenuItem settings = new ToolStripMenuItem("Beállítások");
            settings.DropDownItems.Add("Program paraméterek", null, (s, e) => new DebitManagement.Settings().SafeShowDialog(this));
            settings.DropDownItems.Add("Ügylet státuszok", null, (s, e) => new DebitManagement.SettingStatus().SafeShowDialog(this));
            menu.Items.Add(settings);
            ToolStripMenuItem debit = new ToolStripMenuItem("Tartozáskezelés");
            debit.DropDownItems.Add("Állományok", null, (s, e) => new DebitManagementFileForm().SafeShowDialog(this));
            menu.Items.Add(debit);
            ToolStripMenuItem queries = new ToolStripMenuItem("Lekérdezések");
            queries.DropDownItems.Add("Tartozás ellenőrzés", null, (s, e) => new CheckDebitBrowser().SafeShow());
            menu.Items.Add(queries);
            AddCaseMenus(debit, queries);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        // The case browsers' menu items (MainForm.Cases.cs, compiled once the case browser is).
        partial void AddCaseMenus(ToolStripMenuItem ADebit, ToolStripMenuItem AQueries);
    }
}
