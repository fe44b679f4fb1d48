/*
 * Displays one queued SMS read-only. The constructor lays out a column of captioned read-only text
 * boxes in DataPanel and keeps the id in mSmsId. SafeLoad then runs one parameterised query by
 * that id and copies the single row into the boxes, so the boxes must exist before SafeLoad runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Conto.DebitManagement.Communication;

namespace Gardatra.Conto.DebitManagement
{
    // Shows one SMS of the queue (table Sms), read-only: number, addressee, partner, dates, state and text.
    public class SmsViewerDialog : ViewerBase
    {
        private readonly int mSmsId;
        private TextBox phoneTextBox, contactTextBox, partnerTextBox, dueDateTextBox, sendingDateTextBox, stateTextBox, bodyTextBox;

        public SmsViewerDialog(int ASmsId)
        {
            mSmsId = ASmsId;
            Text = "SMS megtekintése";
            ClientSize = new Size(460, 380);
            FilterPanel.Visible = false;
            // This is the top of the next field, and each AddField call moves it down 27 pixels.
            // The six single-line fields therefore sit at 8, 35, 62, 89, 116 and 143, and the body
            // box starts at 170.
            int y = 8;
            phoneTextBox = AddField("Telefonszám:", ref y);
            contactTextBox = AddField("Címzett:", ref y);
            partnerTextBox = AddField("Partner:", ref y);
            dueDateTextBox = AddField("Küldés ideje:", ref y);
            sendingDateTextBox = AddField("Elküldve:", ref y);
            stateTextBox = AddField("Állapot:", ref y);
            bodyTextBox = AddField("Üzenet:", ref y);
            bodyTextBox.Multiline = true;
            bodyTextBox.ScrollBars = ScrollBars.Vertical;
            bodyTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Stretches the body from its top to 8 pixels above the panel's bottom; for example, a
            // panel 300 high gives 300 - 170 - 8 = 122. Because it is anchored on all four sides,
            // it then grows with the window.
            bodyTextBox.Height = DataPanel.ClientSize.Height - bodyTextBox.Top - 8;
        }

        /// <summary>
        /// Adds one captioned box at y and advances y by ref, so successive calls stack the fields.
        /// The label sits 3 pixels lower than its box to line up the text, and the box runs from x
        /// 100 to 8 pixels short of the panel's right edge.
        /// </summary>
        private TextBox AddField(string ACaption, ref int y)
        {
            DataPanel.Controls.Add(new Label { Text = ACaption, Location = new Point(8, y + 3), AutoSize = true });
            TextBox box = new TextBox { ReadOnly = true, Location = new Point(100, y), Width = DataPanel.ClientSize.Width - 108,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            DataPanel.Controls.Add(box);
            y += 27;
            return box;
        }

        protected override void SafeLoad()
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(
                "SELECT s.PhoneNumber, s.ContactName, p.Name AS PartnerName, s.DueDate, s.SendingDate, s.TypeId, s.Body " +
                "FROM Sms s LEFT JOIN Partner p ON p.Id = s.PartnerId WHERE s.Id = @Id", Connection)))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@Id", mSmsId);
                adapter.Fill(table);
            }
            // An id with no matching SMS row stops the load with an exception instead of leaving
            // the boxes empty.
            if (table.Rows.Count == 0) throw new ApplicationException("Az SMS nem található.");
            DataRow row = table.Rows[0];
            phoneTextBox.Text = row["PhoneNumber"].ToString();
            contactTextBox.Text = row["ContactName"].ToString();
            // The partner comes through a LEFT JOIN, so an SMS without a partner still loads. The
            // null name becomes an empty string through DBNull's ToString.
            partnerTextBox.Text = row["PartnerName"].ToString();
            // The is-DateTime test turns a null date (DBNull) into an empty box rather than a
            // failed cast; only the sending date also shows the time of day.
            dueDateTextBox.Text = row["DueDate"] is DateTime ? ((DateTime)row["DueDate"]).ToString("yyyy.MM.dd.") : "";
            sendingDateTextBox.Text = row["SendingDate"] is DateTime ? ((DateTime)row["SendingDate"]).ToString("yyyy.MM.dd. HH:mm") : "";
            // TypeId is read as a RowState. Three values get their own caption, and every other
            // value falls through to the default caption.
            switch ((RowState)(int)row["TypeId"])
            {
                case RowState.Sendable: stateTextBox.Text = "Küldendő"; break;
                case RowState.Sent: stateTextBox.Text = "Elküldött"; break;
                case RowState.ErrorSending: stateTextBox.Text = "Sikertelen"; break;
                default: stateTextBox.Text = "Hibás"; break;
            }
            bodyTextBox.Text = row["Body"].ToString();
        }
    }
}
