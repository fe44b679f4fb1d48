/*
 * Builds a small modal form in code on every call and disposes it when the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gardatra.Base
{
    // Asks for one line of text in a small modal dialog.
    public static class CInputBox
    {
        // The text box starts with AValue; on OK AValue takes the entered text.
        public static DialogResult Show(IWin32Window AOwner, string ATitle, string ALabel, ref string AValue)
        {
            // The using block disposes the form and its controls, so the entered text is read from
            // box.Text before the block ends.
            using (Form form = new Form())
            {
                form.Text = ATitle;
                form.Font = new Font("Tahoma", 8.25F);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.ClientSize = new Size(360, 100);
                Label label = new Label { Text = ALabel, Location = new Point(12, 12), AutoSize = true };
                TextBox box = new TextBox { Text = AValue, Location = new Point(12, 32), Size = new Size(336, 21) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(172, 64), Size = new Size(84, 30) };
                Button cancel = new Button { Text = "Mégse", DialogResult = DialogResult.Cancel, Location = new Point(264, 64), Size = new Size(84, 30) };
                form.Controls.AddRange(new Control[] { label, box, ok, cancel });
                // Enter triggers OK and Esc triggers Mégse. Each button's DialogResult closes the
                // dialog and becomes ShowDialog's return value.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                DialogResult result = AOwner == null ? form.ShowDialog() : form.ShowDialog(AOwner);
                // AValue only changes on OK. If the call started with "abc" and the user cancels
                // or closes the window, the caller still holds "abc".
                if (result == DialogResult.OK) AValue = box.Text;
                return result;
            }
        }
    }
}
