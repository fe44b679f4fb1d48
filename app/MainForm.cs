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
            WindowState = FormWindowState.Maximized;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("Fájl");
            file.DropDownItems.Add("Kilépés", null, (s, e) => Close());
            menu.Items.Add(file);
            ToolStripMenuItem debit = new ToolStripMenuItem("Tartozáskezelés");
            debit.DropDownItems.Add("Állományok", null, (s, e) => new DebitManagementFileForm().SafeShowDialog(this));
            menu.Items.Add(debit);
            ToolStripMenuItem queries = new ToolStripMenuItem("Lekérdezések");
            AddQueryItems(queries);
            if (queries.DropDownItems.Count > 0) menu.Items.Add(queries);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        // The query windows' items (MainForm.Queries.cs), once their files are in the build.
        partial void AddQueryItems(ToolStripMenuItem AMenu);
    }
}
