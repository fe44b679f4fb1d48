/*
 * Builds the shared frame of function forms. The data area fills MainPanel, and a 39-pixel bar is
 * docked beneath it, with a 1-pixel separator line along its top and ButtonsPanel at its right
 * edge. Subclasses put their controls in DataPanel and add their buttons through AddButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gardatra.Base
{
    // A BaseForm whose MainPanel holds the DataPanel above a FunctionPanel (separator line, ButtonsPanel on the right).
    public class FunctionForm : BaseForm
    {
        protected Panel FunctionPanel;
        protected Panel DataPanel;
        protected Panel ButtonsPanel;
        protected Panel FunctionSeparatorPanel;

        public FunctionForm()
        {
            SuspendLayout();
            DataPanel = new Panel { Name = "DataPanel", Dock = DockStyle.Fill };
            // Height 39 is the 1-pixel separator plus the 38-pixel ButtonsPanel.
            FunctionPanel = new Panel { Name = "FunctionPanel", Dock = DockStyle.Bottom, Height = 39, BackColor = Color.FromArgb(228, 221, 199) };
            FunctionSeparatorPanel = new Panel { Name = "FunctionSeparatorPanel", Dock = DockStyle.Top, Height = 1, BackColor = Color.FromArgb(172, 168, 153) };
            ButtonsPanel = new Panel { Name = "ButtonsPanel", Dock = DockStyle.Right, Size = new Size(187, 38) };
            FunctionPanel.Controls.Add(ButtonsPanel);
            FunctionPanel.Controls.Add(FunctionSeparatorPanel);
            // DataPanel is added before FunctionPanel, so FunctionPanel is docked first and takes
            // the bottom, and the filling DataPanel gets what is left.
            MainPanel.Controls.Add(DataPanel);
            MainPanel.Controls.Add(FunctionPanel);
            ResumeLayout(false);
        }

        // Adds a button of the standard size to ButtonsPanel at the given left position.
        protected Button AddButton(string AName, string AText, int ALeft, EventHandler AClick)
        {
            // Buttons are 84 by 30 at top 4, which leaves 4 pixels below them in the 38-pixel
            // panel; callers space them by their left positions.
            Button b = new Button { Name = AName, Text = AText, Location = new Point(ALeft, 4), Size = new Size(84, 30), UseVisualStyleBackColor = true };
            b.Click += AClick;
            ButtonsPanel.Controls.Add(b);
            return b;
        }
    }
}
