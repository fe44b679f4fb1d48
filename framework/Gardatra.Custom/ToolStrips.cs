/*
 * Ready-made toolstrips bound to a grid set in a property. Each strip listens to the grid's
 * CommandsChanged event and recomputes which of its buttons show and which are enabled, while the
 * buttons call the grid's commands directly. BrowserToolStrip also keeps a box of row limits built
 * from the grid's TopCount and writes the chosen limit back to CurrentTopCount. ToolStripCheckBox
 * hosts a CheckBox, and Glyphs makes the buttons with small pictures drawn from text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gardatra.Custom
{
    // Toolstrip of a browser: its own buttons raise the commands of BrowserGrid, and its box sets the grid's CurrentTopCount;
    // items the designer adds come after them.
    public class BrowserToolStrip : ToolStrip, ISupportInitialize
    {
        private const string All = "Összes";
        private CBrowserGrid mGrid;
        private readonly ToolStripButton mInsert, mInsertMulti, mOpen, mView, mDelete, mRefresh;
        private readonly ToolStripLabel mTopLabel = new ToolStripLabel("Max. sor:");
        private readonly ToolStripComboBox mTopBox = new ToolStripComboBox { AutoSize = false, Width = 70 };

        public BrowserToolStrip()
        {
            // The handlers read mGrid when clicked, so they act on whichever grid BrowserGrid
            // holds at that moment.
            mInsert = Glyphs.Button("Új", "Új tétel (Insert)", "+", (s, e) => mGrid.RaiseInsert());
            mInsertMulti = Glyphs.Button("Több új", "Több új tétel egymás után (Shift+Insert)", "++", (s, e) => mGrid.RaiseInsertMulti());
            mOpen = Glyphs.Button("Megnyitás", "Tétel megnyitása (Enter)", "»", (s, e) => mGrid.RaiseOpen());
            mView = Glyphs.Button("Megtekintés", "Tétel megtekintése", "?", (s, e) => mGrid.RaiseView());
            mDelete = Glyphs.Button("Törlés", "Tétel törlése (Delete)", "×", (s, e) => mGrid.RaiseDelete());
            mRefresh = Glyphs.Button("Frissítés", "Lista frissítése (F5)", "↻", (s, e) => mGrid.RaiseRefresh());
            mTopBox.ToolTipText = "Legfeljebb ennyi sor jelenik meg";
            // Both events are handled because typing changes only the text, while picking a list
            // item changes the selection.
            mTopBox.TextChanged += (s, e) => TopBoxChanged();
            mTopBox.SelectedIndexChanged += (s, e) => TopBoxChanged();
            Items.AddRange(new ToolStripItem[] { mInsert, mInsertMulti, mOpen, mView, mDelete, mRefresh, mTopLabel, mTopBox });
            // With no grid yet, every button and the row-limit box start hidden.
            UpdateButtons(null, EventArgs.Empty);
        }

        [DefaultValue(null)]
        public CBrowserGrid BrowserGrid
        {
            get { return mGrid; }
            set
            {
                // The old grid is unhooked first, so only the current grid's changes update the
                // buttons.
                if (mGrid != null) mGrid.CommandsChanged -= UpdateButtons;
                mGrid = value;
                if (mGrid != null) mGrid.CommandsChanged += UpdateButtons;
                UpdateButtons(null, EventArgs.Empty);
            }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            // Properties the designer sets between BeginInit and EndInit are in place here, so the
            // buttons are computed once from all of them.
            UpdateButtons(null, EventArgs.Empty);
            ResumeLayout(true);
        }

        private void TopBoxChanged()
        {
            int count;
            if (mGrid == null) return;
            // The All item sets the count to 0.
            if (mTopBox.Text == All) mGrid.CurrentTopCount = 0;
            else if (int.TryParse(mTopBox.Text.Replace(" ", ""), out count) && count > 0) mGrid.CurrentTopCount = count;
        }

        // A button shows when the grid's Show* switch is on and someone handles its command; it works when there is a row for it.
        private void UpdateButtons(object sender, EventArgs e)
        {
            CBrowserGrid g = mGrid;
            mInsert.Visible = g != null && g.CanInsert;
            mInsertMulti.Visible = g != null && g.CanInsertMulti;
            mOpen.Visible = g != null && g.ShowOpen && g.HandlesOpen;
            mOpen.Enabled = g != null && g.CanOpen;
            mView.Visible = g != null && g.ShowView && g.HandlesView;
            mView.Enabled = g != null && g.CanView;
            mDelete.Visible = g != null && g.ShowDelete && g.HandlesDelete;
            mDelete.Enabled = g != null && g.CanDelete;
            mRefresh.Visible = g != null && g.CanRefresh;
            // The label and the box show only for a grid with a positive TopCount.
            mTopLabel.Visible = mTopBox.Visible = g != null && g.TopCount > 0;
            // The list is rebuilt only when it lacks the grid's TopCount, so a later
            // CommandsChanged keeps the user's choice.
            if (g == null || g.TopCount <= 0 || mTopBox.Items.Contains(g.TopCount.ToString())) return;
            mTopBox.Items.Clear();
            // A TopCount of 100 gives the items 100, 500 and 1000, then All.
            foreach (int count in new[] { g.TopCount, g.TopCount * 5, g.TopCount * 10 }) mTopBox.Items.Add(count.ToString());
            mTopBox.Items.Add(All);
            // Setting a different text raises TextChanged, which writes TopCount back to
            // CurrentTopCount.
            mTopBox.Text = g.TopCount.ToString();
        }
    }

    // Toolstrip of an editable CDataGrid: its new-row and delete-row buttons act on DataGrid; ImagesOnly hides their captions.
    public class DataGridToolStrip : ToolStrip, ISupportInitialize
    {
        private CDataGrid mGrid;
        private bool mImagesOnly;
        private readonly ToolStripButton mInsert, mDelete;

        public DataGridToolStrip()
        {
            mInsert = Glyphs.Button("Új sor", "Új sor (Insert)", "+", (s, e) => mGrid.InsertRow());
            mDelete = Glyphs.Button("Törlés", "Sor törlése (Delete)", "×", (s, e) => mGrid.DeleteRow());
            Items.AddRange(new ToolStripItem[] { mInsert, mDelete });
            UpdateButtons(null, EventArgs.Empty);
        }

        [DefaultValue(null)]
        public CDataGrid DataGrid
        {
            get { return mGrid; }
            set
            {
                if (mGrid != null) mGrid.CommandsChanged -= UpdateButtons;
                mGrid = value;
                if (mGrid != null) mGrid.CommandsChanged += UpdateButtons;
                UpdateButtons(null, EventArgs.Empty);
            }
        }

        [DefaultValue(false)]
        public bool ImagesOnly
        {
            get { return mImagesOnly; }
            set
            {
                mImagesOnly = value;
                // Only the strip's own two buttons are switched; items added by the designer keep
                // their own display style.
                foreach (ToolStripButton button in new[] { mInsert, mDelete })
                    button.DisplayStyle = value ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            UpdateButtons(null, EventArgs.Empty);
            ResumeLayout(true);
        }

        private void UpdateButtons(object sender, EventArgs e)
        {
            // Show* decides visibility and Can* decides whether the button works, so a shown
            // button can be greyed out.
            mInsert.Visible = mGrid != null && mGrid.ShowInsert;
            mInsert.Enabled = mGrid != null && mGrid.CanInsert;
            mDelete.Visible = mGrid != null && mGrid.ShowDelete;
            mDelete.Enabled = mGrid != null && mGrid.CanDelete;
        }
    }

    // A check box that stands in a toolstrip.
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox() : base(new CheckBox { AutoSize = true })
        {
        }

        // Mono paints a transparent hosted control with a shifted copy of the strip's items: it takes the strip's colour.
        protected override void OnParentChanged(ToolStrip oldParent, ToolStrip newParent)
        {
            base.OnParentChanged(oldParent, newParent);
            if (newParent != null) Control.BackColor = newParent.BackColor;
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get { return ((CheckBox)Control).Checked; }
            set { ((CheckBox)Control).Checked = value; }
        }
    }

    // The toolstrip buttons and their small drawn pictures.
    internal static class Glyphs
    {
        internal static ToolStripButton Button(string text, string toolTip, string glyph, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text, Draw(glyph), click) { ToolTipText = toolTip };
            button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            return button;
        }

        private static Bitmap Draw(string glyph)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            // Glyphs longer than one character, such as ++, use a 7 point font instead of 10 so
            // they fit the 16 by 16 picture.
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, glyph.Length > 1 ? 7f : 10f, FontStyle.Bold))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(glyph, font, Brushes.DarkSlateGray, new RectangleF(0, 0, 16, 16), format);
            return bitmap;
        }
    }
}
