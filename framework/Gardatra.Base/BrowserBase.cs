using System;
using System.Windows.Forms;

namespace Gardatra.Base
{
    // A record browser: SelectPanel on top, the data, the FilterPanel and the buttons. Shown modally it is a
    // picker (OK returns DialogResult.OK); shown alone only the close button is offered.
    public class BrowserBase : FunctionForm
    {
        protected Panel FilterPanel;
        protected Panel SelectPanel;
        protected Button OkBtn;
        protected Button CancelBtn;

        public BrowserBase()
        {
            FilterPanel = new Panel { Name = "FilterPanel", Dock = DockStyle.Bottom, Height = 33 };
            SelectPanel = new Panel { Name = "SelectPanel", Dock = DockStyle.Top, Height = 1 };
            MainPanel.Controls.Add(FilterPanel);
            MainPanel.Controls.SetChildIndex(FilterPanel, 1);
            MainPanel.Controls.Add(SelectPanel);
            OkBtn = AddButton("OkBtn", "OK", 7, OkBtn_Click);
            CancelBtn = AddButton("CancelBtn", "Mégse", 99, (s, e) => { DialogResult = DialogResult.Cancel; Close(); });
            CancelButton = CancelBtn;
        }

        protected override void OnLoad(EventArgs e)
        {
            OkBtn.Visible = Modal;
            if (!Modal) CancelBtn.Text = "Bezárás";
            base.OnLoad(e);
        }

        // Closes the picker with the current selection.
        protected void OkBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        protected bool ConfirmRecDelete(string ARecInfo)
        {
            return CMessageBox.Show(this, "Biztosan törli a kiválasztott tételt?" + Environment.NewLine + ARecInfo, "Törlés",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        // Tells the user when the opened record was changed or deleted by someone else meanwhile.
        protected void ShowRecDetailResult(RecResults AResult)
        {
            if (AResult == RecResults.Deleted)
                CMessageBox.Warning(this, "A tételt időközben egy másik felhasználó törölte.");
            else if (AResult == RecResults.Modified)
                CMessageBox.Warning(this, "A tételt időközben egy másik felhasználó módosította, az adatok frissültek. Kérem, ismételje meg a műveletet!");
        }

        protected void ShowRecDeleteResult(RecResults AResult, string ARecInfo)
        {
            if (AResult == RecResults.Deleted)
                CMessageBox.Success(this, "A tétel törölve: " + ARecInfo);
            else if (AResult == RecResults.Modified)
                CMessageBox.Warning(this, "A tételt időközben egy másik felhasználó módosította, ezért nem lett törölve: " + ARecInfo);
        }
    }
}
