using System;
using System.Windows.Forms;

namespace Gardatra.Base
{
    // An edit dialog: OK validates (OnPreValidate), saves (AcceptChanges) and closes with OK; an error is
    // shown and the dialog stays open; Cancel rejects the changes.
    public abstract class DialogBase : FunctionForm
    {
        protected Button OkBtn;
        protected Button CancelBtn;
        private bool FIsNewRec;
        private bool FReadOnly;

        protected DialogBase()
        {
            OkBtn = AddButton("OkBtn", "OK", 7, OkBtn_Click);
            CancelBtn = AddButton("CancelBtn", "Mégse", 99, CancelBtn_Click);
            CancelButton = CancelBtn;
            ShowInfoLabel = true;
            SetInfo();
        }

        // Whether the dialog edits a record that is not yet in the database.
        public bool IsNewRec
        {
            get { return FIsNewRec; }
            set { FIsNewRec = value; SetInfo(); }
        }

        // A read-only dialog saves nothing: OK is disabled.
        public bool ReadOnly
        {
            get { return FReadOnly; }
            set { FReadOnly = value; OkBtn.Enabled = !value; SetInfo(); }
        }

        private void SetInfo()
        {
            InfoText = FReadOnly ? "Csak olvasható" : FIsNewRec ? "Új adat rögzítése" : "Adatok módosítása";
        }

        // Checks the entered values before saving; throws InvalidValueException to refuse the save.
        protected virtual void OnPreValidate()
        {
            if (!ValidateChildren()) throw new InvalidValueException("Hibás adat, kérem javítsa!");
        }

        protected abstract void AcceptChanges();
        protected abstract void RejectChanges();
        protected abstract bool HasChanges();

        protected void OkBtn_Click(object sender, EventArgs e)
        {
            if (FReadOnly) return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (HasChanges())
                {
                    OnPreValidate();
                    AcceptChanges();
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (InvalidValueException ex)
            {
                CMessageBox.Warning(this, ex.Message);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                CMessageBox.Warning(this, ex);
            }
            catch (Exception ex)
            {
                CMessageBox.Error(this, CMessageBox.MsgErrSave, ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            RejectChanges();
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
