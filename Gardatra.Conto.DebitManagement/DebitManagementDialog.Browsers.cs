/*
 * Backs the grids and buttons of the debit management dialog: the events grid, the affair events
 * grid, the acquittance grid, the references grid and the contacts grid, each working on one table
 * of debitManagementDataSet for the debit in mDebitId. Insert and open handlers show a modal
 * dialog and refill their table through its table adapter when it returns OK. Delete handlers run
 * a parameterized SQL command on the shared Connection, opening it only when it is closed, closing
 * it again in finally and then refilling. Adding an event first rewrites every loaded
 * NeedToSendMsg event in one transaction and may go on to the package action. Acquittance and
 * reference changes always end with CalcAmountValues so the amounts follow the linked rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Gardatra.Conto.Data;
using Gardatra.Conto.Partner;
using Gardatra.Conto.Link;

namespace Gardatra.Conto.DebitManagement
{
    public partial class DebitManagementDialog : Gardatra.Base.DialogBase
    {
        #region Event

        /// <summary>
        /// Adds an event to the debit. Declining the question returns before the event dialog is
        /// shown, so nothing is written. After the dialog returns OK, each loaded event whose
        /// TypeId equals NeedToSendMsg gets TypeId 2. The table is then refilled, and the package
        /// action follows when the dialog asked for it.
        /// </summary>
        private void EventBrowser_RecInsertCommand(object sender, EventArgs e)
        {
            // The question is asked only when the grid already holds rows; with an empty grid the
            // dialog opens at once.
            if (Browser.RowCount != 0)
            {
                if (Gardatra.Base.CMessageBox.Show(this, "Utolsó teendő lezárásra kerül. Művelet folytatható?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }

            // Gets 0 as the event id where RecOpenCommand passes the Id of the selected row.
            DebitManagementEventDialog ed = new DebitManagementEventDialog(mDebitId, 0);
            if (ed.SafeShowDialog() == DialogResult.OK)
            {
                // closed records whether this method opened the connection, so finally closes only
                // a connection it opened and leaves one opened elsewhere open.
                bool closed = false;
                if (Connection.State == ConnectionState.Closed)
                {
                    Connection.Open();
                    closed = true;
                }
                // All row updates share this transaction: if any ExecuteNonQuery throws, catch
                // rolls back the ones already run, so the rows change together or not at all.
                System.Data.SqlClient.SqlTransaction tr = Connection.BeginTransaction();
                try
                {
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand())
                    {
                        cmd.Connection = Connection;
                        cmd.Transaction = tr;

                        // Walks the rows as of the last Fill, not the database. For example, with
                        // three loaded rows of which one is NeedToSendMsg, exactly one UPDATE
                        // runs.
                        foreach (DebitManagementDataSet.DebitManagementEventRow row in debitManagementDataSet.DebitManagementEvent.Rows)
                        {
                            if (row.TypeId == (int)DebitEventType.NeedToSendMsg)
                            {
                                // The one command object is reused for every row, so its
                                // parameters are cleared first; otherwise each pass would add
                                // another @Id to the same command.
                                cmd.Parameters.Clear();
                                cmd.CommandText = "UPDATE DebitManagementEvent SET TypeId = 2 WHERE (Id = @Id)";
                                cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Id", row.Id));
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    tr.Commit();
                    // The reload happens after Commit so the grid shows the closed tasks; if it
                    // throws, the catch rolls back only a transaction that is not yet committed.
                    debitManagementEventTableAdapter.Fill(debitManagementDataSet.DebitManagementEvent, mDebitId);

                    // IsPackaging and EventId are read from the dialog after it closed.
                    // MakePackageAction finds the event with Rows.Find, which sees only loaded
                    // rows, so this call must come after the Fill.
                    if (ed.IsPackaging)
                        MakePackageAction(ed.EventId);

                }
                catch (Exception ex)
                {
                    if (tr.Connection != null) tr.Rollback();
                    Gardatra.Base.CMessageBox.Warning(this, ex.Message);
                }
                finally
                {
                    // Runs on success and failure alike, so a connection opened above never stays
                    // open.
                    if (closed)
                        Connection.Close();
                }
                
            }
        }

        /// <summary>
        /// Opens the selected event in its dialog. Only events of type NeedToSendMsg are editable;
        /// every other type opens read-only. The table is refilled only when the dialog returns OK.
        /// </summary>
        private void EventBrowser_RecOpenCommand(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null) return;

            // Both cells are cast straight to int, so the selected row must hold non-null integer
            // values in the id and type columns.
            int selEventId = (int)Browser.CurrentRow.Cells[idColumn.Index].Value;
            int typeId = (int)Browser.CurrentRow.Cells[typeIdColumn.Index].Value;
            DebitManagementEventDialog ed = new DebitManagementEventDialog(mDebitId, selEventId);
            if (typeId != (int)DebitEventType.NeedToSendMsg)
                ed.ReadOnly = true;
            if (ed.SafeShowDialog() == DialogResult.OK)
            {
                debitManagementEventTableAdapter.Fill(debitManagementDataSet.DebitManagementEvent, mDebitId);
            }
        }

        private void EventBrowser_RecRefreshCommand( object sender, System.EventArgs e )
        {
            debitManagementEventTableAdapter.Fill(debitManagementDataSet.DebitManagementEvent, mDebitId);
        }

        /// <summary>
        /// Sets the selected event to TypeId 1 and stores a required reason in StornoDescription.
        /// The checks run in order: a selected row, a type other than Storno, a Yes to the
        /// question, OK in the input box and non-empty text. Each failed check returns before the
        /// connection is touched.
        /// </summary>
        private void EventBrowser_RecDeleteCommand(object sender, System.EventArgs e)
        {
            if (Browser.CurrentRow == null) 
                return;

            // Storno rows are left as they are with no message.
            if ((int)Browser.CurrentRow.Cells[typeIdColumn.Index].Value == (int)DebitEventType.Storno)
                return;

            if (Gardatra.Base.CMessageBox.Show(this, "Kiválasztott tartozás teendőt lezárni?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            string description = string.Empty;
            if (Gardatra.Base.CInputBox.Show(this, "Lezárás indoklás", "Leírás:", ref description) != DialogResult.OK)
                return;

            // Only the exact empty string is rejected; text made only of spaces passes on to the
            // UPDATE.
            if (description == string.Empty)
            {
                Gardatra.Base.CMessageBox.Warning(this, "Indoklás megadása kötelező!");
                return;
            }


            int selEventId = (int)Browser.CurrentRow.Cells[idColumn.Index].Value;
            bool closed = false;
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
                closed = true;
            }
            // The single UPDATE runs in a transaction that is committed inside the using block,
            // right after the command executes.
            System.Data.SqlClient.SqlTransaction tr = Connection.BeginTransaction();
            try
            {
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand())
                {
                    cmd.Connection = Connection;
                    cmd.Transaction = tr;
                    cmd.Parameters.Clear();
                    cmd.CommandText = "UPDATE DebitManagementEvent SET TypeId = 1, StornoDescription = @Description WHERE (Id = @Id)";
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Id", selEventId));
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", description));
                    cmd.ExecuteNonQuery();
                    tr.Commit();
                }

            }
            catch (Exception ex)
            {
                tr.Rollback();
                Gardatra.Base.CMessageBox.Warning(this, ex.Message);
            }
            finally
            {
                // The event table is refilled in finally, so the grid reloads whether the update
                // succeeded or failed.
                if (closed)
                    Connection.Close();
                debitManagementEventTableAdapter.Fill(debitManagementDataSet.DebitManagementEvent, mDebitId);
            }            
        }

        /// <summary>
        /// Shows the e-mail linked to the selected event. Rows not flagged IsEmail are ignored. The
        /// correspondence lookup is filled for the event's Id, and its EmailId is opened in the
        /// e-mail viewer.
        /// </summary>
        private void ShowEmailBtn_Click(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null)
                return;
            bool isEmail = (bool)Browser.CurrentRow.Cells[isEmailColumn.Index].Value;
            if (!isEmail)
                return;
            getCorrespondenceIdTableAdapter.Fill(debitManagementDataSet.GetCorrespondenceId, (int)Browser.CurrentRow.Cells[idColumn.Index].Value);
            // Only the first row of the lookup is read, so the fill must return at least one row
            // for the event.
            int emailId = (int)debitManagementDataSet.GetCorrespondenceId.Rows[0][debitManagementDataSet.GetCorrespondenceId.EmailIdColumn];
            // An id below 1 means no e-mail to show, and the method returns without opening a
            // viewer.
            if (emailId < 1)
                return;
            Gardatra.Conto.MailSender.EmailViewerDialog ev = new Gardatra.Conto.MailSender.EmailViewerDialog(emailId, null);
            ev.SafeShowDialog();
        }

        /// <summary>
        /// Lists every e-mail of this debit, filtered by DebitId rather than by the selected event.
        /// </summary>
        private void ShowAllEmailBtn_Click(object sender, EventArgs e)
        {
            EmailViewerBrowser ev = new EmailViewerBrowser();
            ev.DebitId = mDebitId;
            ev.SafeShowDialog();
        }

        /// <summary>
        /// Works like ShowEmailBtn_Click but for SMS: it needs the IsSms flag, reads SmsId from the
        /// same lookup and returns when the id is below 1.
        /// </summary>
        private void ShowSmsBtn_Click(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null)
                return;
            bool isSms = (bool)Browser.CurrentRow.Cells[isSmsColumn.Index].Value;
            if (!isSms)
                return;
            getCorrespondenceIdTableAdapter.Fill(debitManagementDataSet.GetCorrespondenceId, (int)Browser.CurrentRow.Cells[idColumn.Index].Value);
            int smsId = (int)debitManagementDataSet.GetCorrespondenceId.Rows[0][debitManagementDataSet.GetCorrespondenceId.SmsIdColumn];
            if (smsId < 1)
                return;
            SmsViewerDialog sv = new SmsViewerDialog(smsId);
            sv.SafeShowDialog();
        }

        /// <summary>
        /// The SMS list is filtered by AvatarId, whereas the e-mail list is filtered by the debit.
        /// </summary>
        private void ShowAllSmsBtn_Click(object sender, EventArgs e)
        {
            SmsViewerBrowser sv = new SmsViewerBrowser();
            sv.AvatarId = AvatarId;
            sv.SafeShowDialog();
        }

        /// <summary>
        /// Uses e.RowIndex rather than CurrentRow, because RowEnter is raised before the grid
        /// updates CurrentRow to the row being entered.
        /// </summary>
        private void Browser_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The panel is visible only while a Storno row is entered and is hidden for every
            // other type.
            if ((int)Browser.Rows[e.RowIndex].Cells[typeIdColumn.Index].Value == (int)DebitEventType.Storno)
            {
                StornoDescriptionPanel.Visible = true;
            }
            else
            {
                StornoDescriptionPanel.Visible = false;
            }
        }

        /// <summary>
        /// Runs the package action again for the selected event, whether or not it was created with
        /// packaging.
        /// </summary>
        private void PackegeActionBtn_Click(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null)
                return;

            int eventId = (int)Browser.CurrentRow.Cells[idColumn.Index].Value;

            MakePackageAction(eventId);
        }

        /// <summary>
        /// Reads the SMS and e-mail flags and the description from the loaded row with AEventId,
        /// whichever grid row is selected.
        /// </summary>
        private void MakePackageAction(int AEventId)
        {
            // Rows.Find searches by the table's primary key, so AEventId must belong to an event
            // loaded by the last Fill.
            PackageActionForm pf = new PackageActionForm(AEventId, PartnerEdit.PartnerId);
            DataRow eventRow = debitManagementDataSet.DebitManagementEvent.Rows.Find(AEventId);
            pf.IsSms = (bool)eventRow["IsSms"];
            pf.IsEmail = (bool)eventRow["IsEmail"];
            pf.DebitId = mDebitId;
            pf.AvatarId = dmRow.AvatarId;
            pf.EventDescription = (string)eventRow["Name"];
            pf.SafeShowDialog();
            // Both reloads run whatever result the form returns, so the event grid and the
            // attachment list always show what is stored after the form closes.
            debitManagementEventTableAdapter.Fill(debitManagementDataSet.DebitManagementEvent, mDebitId);
            AttachmentBrowser.LoadAttachments(AvatarId, Connection);
        }


        #endregion

        #region Affair Event

        /// <summary>
        /// Adds an affair event. There is no confirmation and no transaction here, and the table is
        /// refilled only when the dialog returns OK.
        /// </summary>
        private void eventBrowser_RecInsertCommand_1(object sender, EventArgs e)
        {
            DebitManagementAffairEventDialog ed = new DebitManagementAffairEventDialog(mDebitId, 0);
            if (ed.SafeShowDialog() == DialogResult.OK)
            {
                debitManagementAffairEventTableAdapter.Fill(debitManagementDataSet.DebitManagementAffairEvent, mDebitId);
            }
        }

        /// <summary>
        /// Opens the selected affair event by the Id in affairEventIdColumn and refills on OK.
        /// </summary>
        private void eventBrowser_RecOpenCommand_1(object sender, EventArgs e)
        {
            if (eventBrowser.CurrentRow == null) return;

            int affairEventId = (int)eventBrowser.CurrentRow.Cells[affairEventIdColumn.Index].Value;

            DebitManagementAffairEventDialog ed = new DebitManagementAffairEventDialog(mDebitId, affairEventId);
            if (ed.SafeShowDialog() == DialogResult.OK)
            {
                debitManagementAffairEventTableAdapter.Fill(debitManagementDataSet.DebitManagementAffairEvent, mDebitId);
            }
        }

        private void eventBrowser_RecRefreshCommand_1(object sender, EventArgs e)
        {
            debitManagementAffairEventTableAdapter.Fill(debitManagementDataSet.DebitManagementAffairEvent, mDebitId);
        }

        /// <summary>
        /// Deletes the selected affair event after a Yes. The single DELETE runs without a
        /// transaction. The table is refilled in finally even when the delete failed.
        /// </summary>
        private void eventBrowser_RecDeleteCommand_1(object sender, EventArgs e)
        {
            if (eventBrowser.CurrentRow == null) return;

            if (Gardatra.Base.CMessageBox.Show(this, "Kiválasztott eseményt törölni?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            bool closed = false;

            int affairEventId = (int)eventBrowser.CurrentRow.Cells[affairEventIdColumn.Index].Value;

            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
                closed = true;
            }

            try
            {
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand())
                {
                    cmd.Connection = Connection;
                    cmd.Parameters.Clear();
                    cmd.CommandText = "DELETE DebitManagementAffairEvent WHERE (Id = @Id)";
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Id", affairEventId));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Gardatra.Base.CMessageBox.Warning(this, ex.Message);
            }
            finally
            {
                if (closed)
                    Connection.Close();
                debitManagementAffairEventTableAdapter.Fill(debitManagementDataSet.DebitManagementAffairEvent, mDebitId);
            }
        }

        #endregion


        #region Kiegyenlítés

        private void AquittanceBrowser_RecRefreshCommand(object sender, EventArgs e)
        {
            debitManagementAquittanceTableAdapter.Fill(debitManagementDataSet.DebitManagementAquittance, mDebitId);
        }

        /// <summary>
        /// Passes the DebitId property to the dialog, while the refill uses mDebitId.
        /// CalcAmountValues sits outside the if, so it runs even when the dialog is cancelled.
        /// </summary>
        private void AquittanceBrowser_RecInsertCommand(object sender, EventArgs e)
        {
            AquittanceDialog ad = new AquittanceDialog( DebitId );
            if (ad.SafeShowDialog() == DialogResult.OK)
            {
                debitManagementAquittanceTableAdapter.Fill(debitManagementDataSet.DebitManagementAquittance, mDebitId);
            }
            CalcAmountValues();
        }

        /// <summary>
        /// Deletes the selected acquittance by its Id after a Yes, with no transaction, then
        /// refills the table in finally.
        /// </summary>
        private void AquittanceBrowser_RecDeleteCommand(object sender, EventArgs e)
        {
            if (AquittanceBrowser.CurrentRow == null) return;

            if (Gardatra.Base.CMessageBox.Show(this, "Kiválasztott kiegyenlítést törölni?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            bool closed = false;

            int aquittanceId = (int)AquittanceBrowser.CurrentRow.Cells[idAquittanceColumn.Index].Value;

            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
                closed = true;
            }

            try
            {
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand())
                {
                    cmd.Connection = Connection;
                    cmd.Parameters.Clear();
                    cmd.CommandText = "DELETE DebitManagementAquittance WHERE (Id = @Id)";
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Id", aquittanceId));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Gardatra.Base.CMessageBox.Warning(this, ex.Message);
            }
            finally
            {
                if (closed)
                    Connection.Close();
                // Amounts are recalculated here, as after an insert.
                debitManagementAquittanceTableAdapter.Fill(debitManagementDataSet.DebitManagementAquittance, mDebitId);
                CalcAmountValues();
            }
        }
        #endregion

        #region Tartozás hivatkozások


        private void ReferenceBrowser_RecRefreshCommand(object sender, EventArgs e)
        {
            debitManagementReferenceTableAdapter.Fill(debitManagementDataSet.DebitManagementReference, mDebitId);
        }

        /// <summary>
        /// Same flow as the acquittance insert: the dialog gets DebitId, the refill happens on OK
        /// only, and CalcAmountValues runs in every case.
        /// </summary>
        private void ReferenceBrowser_RecInsertCommand(object sender, EventArgs e)
        {
            ReferenceDialog rd = new ReferenceDialog(DebitId);
            if (rd.SafeShowDialog() == DialogResult.OK)
            {
                debitManagementReferenceTableAdapter.Fill(debitManagementDataSet.DebitManagementReference, mDebitId);
            }
            CalcAmountValues();
        }

        /// <summary>
        /// Deletes a row from DebitManagementReference after a Yes, then refills and recalculates
        /// in finally whether the DELETE succeeded or not.
        /// </summary>
        private void ReferenceBrowser_RecDeleteCommand(object sender, EventArgs e)
        {
            if (ReferenceBrowser.CurrentRow == null) return;

            if (Gardatra.Base.CMessageBox.Show(this, "Kiválasztott tartozást törölni?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            bool closed = false;

            // The row id of the linked debt, which the DELETE matches.
            int referenceId = (int)ReferenceBrowser.CurrentRow.Cells[idDebitColumn.Index].Value;

            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
                closed = true;
            }

            try
            {
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand())
                {
                    cmd.Connection = Connection;
                    cmd.Parameters.Clear();
                    cmd.CommandText = "DELETE DebitManagementReference WHERE (Id = @Id)";
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Id", referenceId));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Gardatra.Base.CMessageBox.Warning(this, ex.Message);
            }
            finally
            {
                if (closed)
                    Connection.Close();
                debitManagementReferenceTableAdapter.Fill(debitManagementDataSet.DebitManagementReference, mDebitId);
                CalcAmountValues();
            }
        }

        /// <summary>
        /// Copies the value cell of the selected contact into the default SMS box. Nothing changes
        /// when no contact row is selected.
        /// </summary>
        private void DefaultSmsBtn_Click(object sender, EventArgs e)
        {
            if (ContactBrowser.CurrentRow != null)
            {
                DefaultSmsTextBox.Text =  (string)ContactBrowser.CurrentRow.Cells[valueDataGridViewTextBoxColumn.Index].Value;
            }
        }

        /// <summary>
        /// Same as DefaultSmsBtn_Click, but it fills the default e-mail box.
        /// </summary>
        private void DefaultEmailBtn_Click(object sender, EventArgs e)
        {
            if (ContactBrowser.CurrentRow != null)
            {
                DefaultEmailTextBox.Text = (string)ContactBrowser.CurrentRow.Cells[valueDataGridViewTextBoxColumn.Index].Value;
            }
        }


        /// <summary>
        /// Keeps only one of the two interest inputs active. A fixed rate clears and disables the
        /// combo. Any other choice resets the rate to 0 and disables the rate edit. The isLoaded
        /// guard stops Checked changes made during loading from clearing values just read in.
        /// </summary>
        private void FixInteresRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoaded)
                return;
            if (FixInteresRadioBtn.Checked)
            {
                InterestCombo.SelectedIndex = -1;
                InterestCombo.Enabled = false;
                InterestRateDecomalEdit.Enabled = true;
            }
            else
            {
                InterestRateDecomalEdit.Value = 0;
                InterestCombo.Enabled = true;
                InterestRateDecomalEdit.Enabled = false;
            }
        }


        #endregion

        /// <summary>
        /// Opens the project browser modally, and nothing is read back from it.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new Gardatra.Conto.Project.ProjectBrowserHandler().ShowDialog();
        }

        /// <summary>
        /// Disposes the designer components only when called from Dispose, not from a finalizer,
        /// then lets the base dialog release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
