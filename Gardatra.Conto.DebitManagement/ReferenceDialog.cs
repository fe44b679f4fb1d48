/*
 * Two small entry dialogs on a case, each writing straight to the database with its own SQL
 * command rather than through a data set: one inserts a reference with its amount and payment
 * deadline, the other adds or edits a dated affair event. Both override DialogBase's hooks in the
 * same way. OnPreValidate refuses empty required fields by throwing InvalidValueException,
 * HasChanges always answers true, RejectChanges has nothing to undo, and AcceptChanges opens the
 * form's connection, runs one command and closes the connection in a finally block. The
 * affair-event dialog also loads an existing event in SafeLoad and decides there whether it
 * inserts or updates.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Custom;

namespace Gardatra.Conto.DebitManagement
{
    // A new reference (invoice) of a case: its number, amount and payment deadline.
    public class ReferenceDialog : DialogBase
    {
        private readonly int mDebitId;
        private readonly TextEdit ReferenceTextEdit = new TextEdit { Name = "ReferenceTextEdit", Location = new Point(130, 20), Size = new Size(220, 20) };
        private readonly DecimalEdit AmountDecimalEdit = new DecimalEdit { Name = "AmountDecimalEdit", Location = new Point(130, 48), Size = new Size(120, 20) };
        private readonly DateEdit DeadlineDateEdit = new DateEdit { Name = "DeadlineDateEdit", Location = new Point(130, 76), Size = new Size(100, 20) };

        public ReferenceDialog(int ADebitId)
        {
            mDebitId = ADebitId;
            Text = "Tartozás hivatkozás";
            ClientSize = new Size(400, 190);
            // This dialog only ever inserts, so it is marked as a new record at once rather than
            // in a load step.
            IsNewRec = true;
            SetConnection();
            AddRow("Hivatkozás (számla):*", 22, ReferenceTextEdit);
            AddRow("Összeg:*", 50, AmountDecimalEdit);
            AddRow("Fizetési határidő:", 78, DeadlineDateEdit);
            // The deadline starts at today but is not checked in OnPreValidate, so it is the one
            // optional field.
            DeadlineDateEdit.Value = DateTime.Today;
        }

        /// <summary>
        /// Places a label at ATop and adds the editor, whose own Location was set two pixels higher
        /// in its field initializer: 22 for the reference label and 20 for the reference editor.
        /// </summary>
        private void AddRow(string AText, int ATop, Control AEdit)
        {
            DataPanel.Controls.Add(new Label { Text = AText, Location = new Point(10, ATop), AutoSize = true });
            DataPanel.Controls.Add(AEdit);
        }

        protected override void OnPreValidate()
        {
            // Only the reference and the amount are required; either one left empty stops the save
            // with the not-null message.
            if (ReferenceTextEdit.DataField.IsNull || AmountDecimalEdit.DataField.IsNull) throw new InvalidValueException(CMessageBox.MsgErrNotNull);
        }

        /// <summary>
        /// No control is bound to a data source, so there is nothing to compare, and the dialog
        /// reports a change in every case.
        /// </summary>
        protected override bool HasChanges() { return true; }

        protected override void RejectChanges() { }

        protected override void AcceptChanges()
        {
            using (SqlCommand cmd = new SqlCommand("INSERT INTO DebitManagementReference (DebitManagementId, Reference, Amount, PaidDeadline) VALUES (@DebitId, @Reference, @Amount, @PaidDeadline)", Connection))
            {
                cmd.Parameters.AddWithValue("@DebitId", mDebitId);
                cmd.Parameters.AddWithValue("@Reference", ReferenceTextEdit.Value);
                cmd.Parameters.AddWithValue("@Amount", AmountDecimalEdit.Value);
                cmd.Parameters.AddWithValue("@PaidDeadline", DeadlineDateEdit.Value);
                // The connection is opened only for this one insert, and finally closes it even
                // when ExecuteNonQuery throws.
                Connection.Open();
                try { cmd.ExecuteNonQuery(); } finally { Connection.Close(); }
            }
        }
    }

    // An affair event of a case (a dated note): new when the id is 0, else opened for editing.
    public class DebitManagementAffairEventDialog : DialogBase
    {
        private readonly int mDebitId, mEventId;
        private readonly DateEdit EventDateEdit = new DateEdit { Name = "EventDateEdit", Location = new Point(100, 20), Size = new Size(100, 20) };
        private readonly TextBox EventTextBox = new TextBox { Name = "EventTextBox", Location = new Point(100, 48), Size = new Size(380, 120), Multiline = true, ScrollBars = ScrollBars.Vertical };

        /// <summary>
        /// The constructor only stores the ids; whether the record is new is decided later, in
        /// SafeLoad.
        /// </summary>
        public DebitManagementAffairEventDialog(int ADebitId, int AEventId)
        {
            mDebitId = ADebitId;
            mEventId = AEventId;
            Text = "Ügylet esemény";
            ClientSize = new Size(500, 260);
            SetConnection();
            DataPanel.Controls.Add(new Label { Text = "Dátum:*", Location = new Point(10, 22), AutoSize = true });
            DataPanel.Controls.Add(new Label { Text = "Esemény:*", Location = new Point(10, 50), AutoSize = true });
            DataPanel.Controls.Add(EventDateEdit);
            DataPanel.Controls.Add(EventTextBox);
        }

        protected override void SafeLoad()
        {
            // Any id below 1, such as 0, means a new event.
            IsNewRec = mEventId < 1;
            // Today is set before the early return, so a new event defaults to today and a loaded
            // event overwrites it below.
            EventDateEdit.Value = DateTime.Today;
            if (IsNewRec) return;
            using (SqlCommand cmd = new SqlCommand("SELECT EventDate, EventText FROM DebitManagementAffairEvent WHERE Id = @Id", Connection))
            {
                cmd.Parameters.AddWithValue("@Id", mEventId);
                Connection.Open();
                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                        if (reader.Read())
                        {
                            // When no row has the id, the date stays today and the text stays
                            // empty.
                            EventDateEdit.Value = reader[0];
                            // The as cast gives null for a DBNull text, which the TextBox shows as
                            // empty.
                            EventTextBox.Text = reader[1] as string;
                        }
                }
                finally { Connection.Close(); }
            }
        }

        protected override void OnPreValidate()
        {
            // Trim makes a text made only of spaces count as empty.
            if (EventDateEdit.DataField.IsNull || EventTextBox.Text.Trim().Length == 0) throw new InvalidValueException(CMessageBox.MsgErrNotNull);
        }

        protected override bool HasChanges() { return true; }

        protected override void RejectChanges() { }

        protected override void AcceptChanges()
        {
            using (SqlCommand cmd = new SqlCommand(IsNewRec
                ? "INSERT INTO DebitManagementAffairEvent (DebitManagementId, EventDate, EventText) VALUES (@DebitId, @EventDate, @EventText)"
                : "UPDATE DebitManagementAffairEvent SET EventDate = @EventDate, EventText = @EventText WHERE Id = @Id", Connection))
            {
                // Both @DebitId and @Id are always added. The INSERT uses only @DebitId and the
                // UPDATE uses only @Id, so whichever statement was chosen finds its parameter.
                cmd.Parameters.AddWithValue("@DebitId", mDebitId);
                cmd.Parameters.AddWithValue("@Id", mEventId);
                cmd.Parameters.AddWithValue("@EventDate", EventDateEdit.Value);
                cmd.Parameters.AddWithValue("@EventText", EventTextBox.Text);
                Connection.Open();
                try { cmd.ExecuteNonQuery(); } finally { Connection.Close(); }
            }
        }
    }
}
