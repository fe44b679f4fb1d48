/*
 * Adds OK and Cancel buttons to the function bar. OK calls the overridable OnOk, and any exception
 * it throws is shown as a message while the dialog stays open.
 */
using System;
using System.Windows.Forms;

namespace Gardatra.Base
{
    // A dialog that asks for values: OK runs OnOk (by default closing with OK), Cancel closes with Cancel.
    public class InputBase : FunctionForm
    {
        protected Button OkBtn;
        protected Button CancelBtn;

        public InputBase()
        {
            OkBtn = AddButton("OkBtn", "OK", 7, OkBtn_Click);
            // At left 7 and 99 with width 84, the two buttons sit 8 pixels apart and end 4 pixels
            // inside the 187-wide ButtonsPanel; setting CancelButton also makes Escape press
            // Cancel.
            CancelBtn = AddButton("CancelBtn", "Mégse", 99, (s, e) => { DialogResult = DialogResult.Cancel; Close(); });
            CancelButton = CancelBtn;
        }

        protected virtual void OnOk()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            try
            {
                OnOk();
            }
            catch (InvalidValueException ex)
            {
                CMessageBox.Warning(this, ex.Message);
            }
            catch (Exception ex)
            {
                CMessageBox.Error(this, CMessageBox.MsgErrSave, ex.Message);
            }
        }
    }
}
