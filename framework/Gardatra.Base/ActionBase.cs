/*
 * Provides a base for forms that run one action from a single button. The constructor adds the
 * button, and its click handler disables it and calls the subclass's OnPerformAction. It then
 * stamps the finish time into InfoText and re-enables the button.
 */
using System;
using System.Windows.Forms;

namespace Gardatra.Base
{
    // A form that performs one action: the action button runs OnPerformAction; an error it lets through is shown.
    public abstract class ActionBase : FunctionForm
    {
        protected Button ActionBtn;

        protected ActionBase()
        {
            ButtonsPanel.Width = 93;
            ActionBtn = AddButton("ActionBtn", "Végrehajtás", 5, ActionBtn_Click);
            InfoText = "A művelet még nem futott";
        }

        /// <summary>
        /// Subclasses put their work here. Any exception this method throws is shown as a warning
        /// and leaves InfoText unchanged.
        /// </summary>
        protected abstract void OnPerformAction();

        private void ActionBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ActionBtn.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                OnPerformAction();
                InfoText = "Utolsó végrehajtás: " + DateTime.Now.ToString("yyyy.MM.dd. HH:mm:ss");
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(this, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // The action may have closed the form, so the button is only touched while the
                // form still exists.
                if (!IsDisposed) ActionBtn.Enabled = true;
            }
        }
    }
}
