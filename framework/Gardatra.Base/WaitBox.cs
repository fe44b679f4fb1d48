using System.Drawing;
using System.Windows.Forms;

namespace Gardatra.Base
{
    // A small window shown during a long operation on the UI thread: a title and a line of text.
    public class WaitBox
    {
        private Form FForm;
        private Label FLabel;
        private bool FFollowLine;
        private string FLine = string.Empty;

        // The text shown; while the box is up and follows its line, it is repainted at once.
        public string Line
        {
            get { return FLine; }
            set
            {
                FLine = value ?? string.Empty;
                if (FForm != null && FFollowLine)
                {
                    FLabel.Text = FLine;
                    FForm.Refresh();
                }
            }
        }

        // Shows the box with the title and the current line; AFollowLine: later Line changes are shown too.
        public void Start(string ATitle, bool AFollowLine)
        {
            Stop();
            FFollowLine = AFollowLine;
            FForm = new Form
            {
                Text = ATitle,
                Font = new Font("Tahoma", 8.25F),
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.CenterScreen,
                ControlBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                ClientSize = new Size(320, 70)
            };
            FLabel = new Label { Text = FLine, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            FForm.Controls.Add(FLabel);
            FForm.Show();
            FForm.Refresh();
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Stop()
        {
            if (FForm == null) return;
            FForm.Close();
            FForm.Dispose();
            FForm = null;
            Cursor.Current = Cursors.Default;
        }
    }
}
