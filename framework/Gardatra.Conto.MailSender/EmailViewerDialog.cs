/*
 * Builds a read-only viewer. The constructor lays out four labelled text boxes down DataPanel and
 * stacks a text box and a hidden browser in the space left below them. SafeLoad reads the e-mail
 * by Id and fills these controls, and the MailAsHtml flag decides which of the two body controls
 * is shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;

namespace Gardatra.Conto.MailSender
{
    // Shows one e-mail of the queue (table Email), read-only: address, subject, dates, state and the body
    // (an HTML body rendered, a plain one as text). Reads it on the caller's connection, or on its own when null.
    public class EmailViewerDialog : ViewerBase
    {
        private readonly int mEmailId;
        private readonly SqlConnection mConnection;
        private TextBox toTextBox, subjectTextBox, dateTextBox, stateTextBox, bodyTextBox;
        private WebBrowser bodyWebBrowser;

        public EmailViewerDialog(int AEmailId, SqlConnection AConnection)
        {
            mEmailId = AEmailId;
            mConnection = AConnection;
            Text = "Email megtekintése";
            ClientSize = new Size(620, 480);
            FilterPanel.Visible = false;
            // y is the top of the next free row and is advanced by AddField; after four fields it
            // is 8 + 4 × 27 = 116, where the body starts.
            int y = 8;
            toTextBox = AddField("Címzett:", ref y);
            subjectTextBox = AddField("Tárgy:", ref y);
            dateTextBox = AddField("Elküldve:", ref y);
            stateTextBox = AddField("Állapot:", ref y);
            bodyTextBox = new TextBox { ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Vertical };
            bodyWebBrowser = new WebBrowser { Visible = false };
            foreach (Control c in new Control[] { bodyTextBox, bodyWebBrowser })
            {
                // The body fills the rest of DataPanel with 8-pixel margins and, anchored on all
                // sides, grows with the dialog.
                c.SetBounds(8, y, DataPanel.ClientSize.Width - 16, DataPanel.ClientSize.Height - y - 8);
                c.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                DataPanel.Controls.Add(c);
            }
        }

        private TextBox AddField(string ACaption, ref int y)
        {
            DataPanel.Controls.Add(new Label { Text = ACaption, Location = new Point(8, y + 3), AutoSize = true });
            // The box starts at 80 and ends 8 pixels from the right edge; the label sits 3 pixels
            // lower to line up with the text.
            TextBox box = new TextBox { ReadOnly = true, Location = new Point(80, y), Width = DataPanel.ClientSize.Width - 88,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            DataPanel.Controls.Add(box);
            y += 27;
            return box;
        }

        protected override void SafeLoad()
        {
            DataTable table = new DataTable();
            // mConnection is preferred, and the dialog's own Connection is used when it is null;
            // Fill opens and closes a closed connection by itself.
            using (SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(
                "SELECT [To], Subject, SentDate, DueDate, TypeId, MailAsHtml, Body FROM Email WHERE Id = @Id", mConnection ?? Connection)))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@Id", mEmailId);
                adapter.Fill(table);
            }
            if (table.Rows.Count == 0) throw new ApplicationException("Az e-mail nem található.");
            DataRow row = table.Rows[0];
            toTextBox.Text = row["To"].ToString();
            subjectTextBox.Text = row["Subject"].ToString();
            // The sent date is shown when it is set, otherwise the due date; when neither is a
            // date the box stays empty.
            object date = row["SentDate"] is DateTime ? row["SentDate"] : row["DueDate"];
            dateTextBox.Text = date is DateTime ? ((DateTime)date).ToString("yyyy.MM.dd. HH:mm") : "";
            string[] states = { "Küldendő", "Elküldött", "Küldés alatt", "Sikertelen" };
            // TypeId indexes the state names: values 0 to 3 get a name, and any other value gets
            // an empty text.
            int state = (int)row["TypeId"];
            stateTextBox.Text = state >= 0 && state < states.Length ? states[state] : "";
            // The plain text is set even for an HTML mail, where the text box is hidden and the
            // browser renders the same body.
            bodyTextBox.Text = row["Body"].ToString();
            if ((bool)row["MailAsHtml"])
            {
                bodyTextBox.Visible = false;
                bodyWebBrowser.Visible = true;
                bodyWebBrowser.DocumentText = row["Body"].ToString();
            }
        }
    }
}
