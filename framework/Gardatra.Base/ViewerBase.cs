/*
 * A list viewer form that adds a bottom FilterPanel to MainPanel and a single close button, which
 * also answers the Escape key.
 */
using System.Windows.Forms;

namespace Gardatra.Base
{
    // A list viewer: data over an optional FilterPanel, and a close button.
    public class ViewerBase : FunctionForm
    {
        protected Panel FilterPanel;
        protected Button CloseBtn;

        public ViewerBase()
        {
            FilterPanel = new Panel { Name = "FilterPanel", Dock = DockStyle.Bottom, Height = 39 };
            MainPanel.Controls.Add(FilterPanel);
            // Docking is laid out by child order, so this index decides where the filter panel
            // docks relative to MainPanel's other children.
            MainPanel.Controls.SetChildIndex(FilterPanel, 1);
            ButtonsPanel.Width = 93;
            CloseBtn = AddButton("CloseBtn", "Bezárás", 5, (s, e) => Close());
            // Escape clicks this button, which closes the form.
            CancelButton = CloseBtn;
        }
    }
}
