/*
 * Lists debt-management cases of one chosen file in a grid, in open, suspended or archived mode,
 * and runs inserting, editing, deleting and status changes on them. SafeLoad fills the lookup
 * tables and the file combo, and Refill reloads the main table from the filter controls and paints
 * each row's status colour. Every action handler calls Refill afterwards so the grid matches the
 * database again. Open and delete compare the timestamp loaded into the grid with the one in the
 * database to tell a changed or vanished record from an unchanged one. Status change and restore
 * update the case and add a status-history row in one transaction on a connection of their own.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Gardatra.Base;
using Gardatra.Custom;
using Gardatra.Util;
using System.ComponentModel;
using Gardatra.Conto.Data;
using Gardatra.Conto.Link;
using Gardatra.Conto.Partner;
using Gardatra.Conto.Project;
using LorlaLiaLicence.Licence;

namespace Gardatra.Conto.DebitManagement
{
    /// <summary>
    /// Inherits Connection, OkBtn, formManager and the panels from BrowserBase and overrides its
    /// SafeLoad; the grid, its columns and the table adapters are all built in InitializeComponent.
    /// </summary>
    public class DebitManagementBrowser : BrowserBase
    {
		/// <summary>
		/// Loaded is called on it at the start of SafeLoad, and its IsDemo flag is read later by
		/// InvokeDetailDialog for the insert limit.
		/// </summary>
		LicenceInformation li = new LicenceInformation();
        /// <summary>
        /// Loaded at the end of SafeLoad; Refill passes its ClientNoId to the main adapter on every
        /// reload.
        /// </summary>
        SettingsValue sv = new SettingsValue();
        /// <summary>
        /// Backing field of DebitId; the getter recomputes it from the grid, so it is only a
        /// scratch value.
        /// </summary>
        int mDebitId = 0;
        /// <summary>
        /// Record count read once in SafeLoad from CheckDebitRecords and compared with 10 when demo
        /// mode blocks inserts.
        /// </summary>
        int mDebitRecords = 0;
        /// <summary>
        /// Fixed at construction; chooses which files the combo lists, the title suffix and the
        /// hidden buttons, and makes the detail dialog read-only.
        /// </summary>
        bool mIsArchive = false;
        /// <summary>
        /// Fixed at construction; used with mIsArchive to fill the file list and to hide insert and
        /// delete.
        /// </summary>
        bool mIsSuspended = false;
        private System.ComponentModel.IContainer components = null;

        #region Properties
        /// <summary>
        /// Partner id of the grid's current row, or 0 when no row is current.
        /// </summary>
        public int PartnerId
        {
            get
            {
                if (this.Browser.CurrentRow != null)
                {
                    // These getters cast the cell straight to int, so a DBNull cell in the current
                    // row throws.
                    return (int)this.Browser.CurrentRow.Cells[partnerIdColumn.Index].Value;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Uses ToString rather than a cast, so a DBNull identifier yields an empty string; a null
        /// cell value still throws.
        /// </summary>
        public string DebitIdent
        {
            get
            {
                if (this.Browser.CurrentRow != null)
                {
                    return this.Browser.CurrentRow.Cells[identifierColumn.Index].Value.ToString();
                }
                else
                    return String.Empty;
            }
        }

        /// <summary>
        /// The combo's ValueMember is Id, so this is the selected file's Id, or 0 when nothing is
        /// selected, matching the value Refill sends.
        /// </summary>
        public int DebitFileId
        {
            get
            {
                if (DebitManagementFileCombo.SelectedValue != null)
                {
                    return (int)DebitManagementFileCombo.SelectedValue;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// User id of the current row, or 0 without one; the grid shows it through
        /// contoUserIdColumn as the user's FullName.
        /// </summary>
        public int ContoUserId
        {
            get
            {
                if (this.Browser.CurrentRow != null)
                {
                    return (int)this.Browser.CurrentRow.Cells[contoUserIdColumn.Index].Value;
                }
                else
                    return 0;
            }
        }

  
        /// <summary>
        /// Id of the current case, or 0 without a current row; the open and delete handlers pick
        /// their record through it.
        /// </summary>
        public int DebitId
        {
            get
            {
                // The getter rereads the current row each time and overwrites the field, so a
                // value given through the setter lasts only until the next get.
                mDebitId = 0;
                if (this.Browser.CurrentRow != null)
                {
                    mDebitId = (int)this.Browser.CurrentRow.Cells[idColumn.Index].Value;
                }
                return mDebitId;
            }
            set
            {
                 mDebitId = value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first because it creates Browser and the other controls the
        /// later lines touch.
        /// </summary>
        public DebitManagementBrowser(bool AIsArchive, bool AIsSuspended)
        {
            InitializeComponent();
            // Prepares the base Connection that the delete and bulk-delete handlers open when it
            // is closed.
            SetConnection();

            mDebitId = 0;
            mIsArchive = AIsArchive;
            mIsSuspended = AIsSuspended;

			// Sets the starting row cap that Refill reads back through Browser.CurrentTopCount.
			Browser.TopCount = 100;
		}
        #endregion

        /// <summary>
        /// Fills the user table behind the contoUserIdColumn combo, so user ids in the grid show as
        /// names.
        /// </summary>
        private void DebitManagementBrowser_Load(object sender, EventArgs e)
        {
            this.contoUserTableAdapter.Fill(debitManagementBrowserDataSet.ContoUser);
        }

        /// <summary>
        /// Runs the fills in order: record count, archive files, partners, then the file list for
        /// this mode, before the title and buttons are set.
        /// </summary>
        protected override void SafeLoad()
        {
			this.li.Loaded();

            this.checkDebitRecordsTableAdapter.Fill(this.debitManagementBrowserDataSet.CheckDebitRecords);
            // CheckDebitRecords is expected to return exactly one row; an empty result throws here
            // before the rest of the form is filled.
            mDebitRecords = (int)debitManagementBrowserDataSet.CheckDebitRecords.Rows[0][debitManagementBrowserDataSet.CheckDebitRecords.DebitRecordsColumn];
            this.archiveDebitManagementFileTableAdapter.Fill(this.debitManagementBrowserDataSet.ArchiveDebitManagementFile);
            this.partnerTableAdapter.Fill(this.debitManagementBrowserDataSet.Partner);

            // The two flags are passed to the file adapter, so the combo lists only files for this
            // view's mode.
            this.debitManagementFileTableAdapter.Fill(this.debitManagementBrowserDataSet.DebitManagementFile, mIsArchive, mIsSuspended);
            // With exactly one file available it is preselected; otherwise the combo is left empty
            // so the user must choose, and Refill then filters with file id 0.
            if (this.debitManagementBrowserDataSet.DebitManagementFile.Rows.Count == 1)
            {
                // Sets SelectedValue to the single row's Id, which matches the combo's
                // ValueMember.
                this.DebitManagementFileCombo.SelectedValue = this.debitManagementBrowserDataSet.DebitManagementFile.Rows[0][this.debitManagementBrowserDataSet.DebitManagementFile.IdColumn];
            }
            else
            {
                this.DebitManagementFileCombo.SelectedIndex = -1;
            }
            
            // Archive and suspended views both hide insert and delete; archive is checked first,
            // so it wins when both flags are set.
            if (mIsArchive)
            {
                // The suffix is appended, so each call adds another suffix to the current title.
                this.Text += " (lezárt/archivált tartozások)";
                this.Browser.ShowInsert = false;
                this.Browser.ShowDelete = false;
            }
            else
            {
                if (mIsSuspended)
                {
                    this.Text += " (felfüggesztett tartozások)";
                    this.Browser.ShowInsert = false;
                    this.Browser.ShowDelete = false;
                }
                else
                {
                    this.Text += " (nyitott tartozások)";
                }
            }

            // Refill reads sv.ClientNoId, so the settings must be loaded before the first reload
            // uses them.
            this.sv.Load();
        }

        private void DebitManagementBrowser_Shown(object sender, EventArgs e)
        {
        }


        #region Feltöltés feltételekkel

        /// <summary>
        /// Reloads the main table from the filters and repaints status colours. Example: no file
        /// selected and an empty partner box send file id 0 and partner id 0. A status colour of
        /// 255 (0x000000FF) paints blue with alpha 0, while 0xFF0000FF paints opaque blue.
        /// </summary>
        void Refill()
        {
            // Both text filters are built through SqlFilter from the chosen filter type and passed
            // to the adapter as parameters.
            String identifierFilter = SqlFilter.BuildFilter(IdentifierCombo.FilterType, IdentifierFilterEdit.Text);            
            // Built the same way as the identifier filter, from ClientNoCombo's filter type and
            // the client-number box text.
            string clientNoFilter = SqlFilter.BuildFilter(ClientNoCombo.FilterType, this.PartnerClientNoTextEdit.Text);         
            // Stays 0 when the file combo has no selection, the same value DebitFileId gives.
            int fileId = 0;
            // The cast below assumes the combo's Id values are int.
            if (DebitManagementFileCombo.SelectedValue != null)
            {
                fileId = (int)DebitManagementFileCombo.SelectedValue;
            }
            // Stays 0 unless the partner box has text.
            int partnerId = 0;
            // The partner filter applies only when the partner box has text; an empty box sends 0.
            if (this.PartnerEdit.TextLength > 0) partnerId = this.PartnerEdit.PartnerId;

            // The row count is capped by the grid's current top count, which the constructor
            // starts at 100.
            debitManagementTableAdapter.Fill(this.debitManagementBrowserDataSet.DebitManagement, Browser.CurrentTopCount, sv.ClientNoId, fileId, partnerId, identifierFilter, clientNoFilter);
          
            //Hátteret beállítjuk
            foreach (DataGridViewRow row in this.Browser.Rows)
            {
                // Only integer status colours are painted; null (DBNull) values leave the cell's
                // default background.
                if (row.Cells[statusColorColumn.Index].Value is int)
                {
                    // The int is taken as an ARGB value, so its top byte sets alpha as well as
                    // colour.
                    row.Cells[colorColumn.Index].Style.BackColor = Color.FromArgb((int)row.Cells[statusColorColumn.Index].Value);
                }
            }
        }


        #endregion

        #region Detail invokazio Sor detail dialog meghívása
        /// <summary>
        /// Meghívja a DetailDialogot
        /// </summary>
        bool InvokeDetailDialog(int ADebitId)
        {
			// Two separate demo checks run for new entries only (ADebitId 0); editing an existing
			// case is never limited.
			if (ADebitId == 0 && CheckRecordNumber.IsRecordLimited(5, base.Connection))
			{
				// Shown when the shared record-limit check refuses a new entry, before any file or
				// licence check.
				CMessageBox.Warning(this, "Demo módban több tétel nem rögzíthető");
				// False here ends a multi-insert loop as well.
				return false;
			}

			// No file selected means there is no file id to give the dialog, so inserting and
			// opening are both refused.
			if (this.DebitManagementFileCombo.SelectedValue == null) return false;
			// In demo mode more than 10 existing records blocks further inserts; mDebitRecords is
			// read once in SafeLoad and is not refreshed after inserts.
			if ((ADebitId == 0) && li.IsDemo && (mDebitRecords > 10))
            {
                // Same warning text as the shared limit check, but reached through the licence's
                // demo flag.
                CMessageBox.Warning(this, "Demo módban több tétel nem rögzíthető");
                return false;
            }


            // Only a result still at Cancel lets the dialog open below; Deleted or Modified from
            // the checks skip it.
            RecResults result = RecResults.Cancel;

            // The checks below read detailForm.TimeStamp before the dialog is shown, and a null
            // stamp is treated as a record that no longer exists.
            using (DebitManagementDialog detailForm = new DebitManagementDialog(ADebitId))
            {
                // The cast cannot meet null because a missing selection already returned false
                // above.
                detailForm.DebitManagementFileId = (int)this.DebitManagementFileCombo.SelectedValue;

                // Only the archive view is read-only; the suspended view still allows editing.
                if (mIsArchive) detailForm.ReadOnly = true;

                // ha módosítás és a rekord nem létezik betöltjük az új adatokat
                if (ADebitId > 0)
                {
                    // Stays Null when the edited id is not in the grid's table, which then counts
                    // as changed below.
                    SqlBinary orgTimestamp = SqlBinary.Null;

                    // Rows.Find needs the DebitManagement table's primary key and returns null
                    // when the id is absent.
                    DebitManagementBrowserDataSet.DebitManagementRow debitRow = (DebitManagementBrowserDataSet.DebitManagementRow)this.debitManagementBrowserDataSet.DebitManagement.Rows.Find(ADebitId);
                    if (debitRow != null)
                    {
                        // This is the timestamp loaded at the last Refill, compared below with the
                        // one the dialog read.
                        orgTimestamp = new SqlBinary(debitRow.timestamp);
                    }

                    // ha a rekord nem létezik 
                    if (detailForm.TimeStamp.IsNull)
                    {
                        // Layout is suspended while the table is reloaded, so the grid is laid out
                        // once at ResumeLayout.
                        this.Browser.SuspendLayout();
                        
                         Refill();
                        // Sets only the backing field; the next DebitId get rereads the current
                        // row.
                        DebitId = 0;
                        this.Browser.ResumeLayout(false);

                        // Reported as deleted and the dialog is skipped, because nothing is left
                        // to edit.
                        result = RecResults.Deleted;
                    } 
                    // ha a rekord változott
                    else if (orgTimestamp == SqlBinary.Null || orgTimestamp.CompareTo(detailForm.TimeStamp) != 0)
                    {
                        // Example: the grid loaded stamp A but the database now holds B, so the
                        // grid is refilled and the dialog is not opened; the user has to open the
                        // row again to edit the new data.
                        this.Browser.SuspendLayout();
                        Refill();
                        this.Browser.ResumeLayout(false);

                        // Modified also skips the dialog, so stale data is never edited.
                        result = RecResults.Modified;
                    }
                }

                // form megnyitása, ha nincs ok a kilépésre
                if (result == RecResults.Cancel && detailForm.SafeShowDialog(this) == DialogResult.OK)
                {
                    // Set only on OK; cancelling the dialog leaves the result at Cancel.
                    result = RecResults.Written;
                    this.Browser.SuspendLayout();
                   Refill();
                   // The new or edited id is reselected after the refill; SetPrimaryKey moves the
                   // binding source onto that row.
                   DebitId = detailForm.DebitId;
                    // Goes through SetPrimaryKey because assigning DebitId alone does not move the
                    // grid's selection.
                    SetPrimaryKey(detailForm.DebitId);
                    this.Browser.ResumeLayout(false);
                }
            }
            // The user sees one message for every outcome, including Cancel.
            ShowRecDetailResult(result);
            // Only a written record returns true; the multi-insert loop relies on this to stop on
            // cancel, on a demo limit or on a refused open.
            return (result == RecResults.Written);
        }

        /// <summary>
        /// Moves the grid's binding source onto the row whose Id column equals pId.
        /// </summary>
        private void SetPrimaryKey(int pId)
        {
            this.Browser.SuspendLayout();

            // A missing id gives position -1 from Find.
            int position = this.debitManagementBindingSource.Find(this.debitManagementBrowserDataSet.DebitManagement.IdColumn.ColumnName, pId);
            this.debitManagementBindingSource.Position = position;

            this.Browser.ResumeLayout(false);
        }
        #endregion

        #region Browser RecRefreshCommand

        /// <summary>
        /// Also wired to formManager.FormRefresh, so both refresh sources run the same reload.
        /// </summary>
        private void Browser_RecRefreshCommand(object sender, System.EventArgs e)
        {
            Refill();
        }

        #endregion

        #region Browser RecInsertCommand

        /// <summary>
        /// The boolean result is ignored here; only the multi-insert loop uses it.
        /// </summary>
        private void Browser_RecInsertCommand(object sender, System.EventArgs e)
        {
            InvokeDetailDialog(0);
        }

        #endregion

        #region Browser RecInsertMultiCommand

        private void Browser_RecInsertMultiCommand(object sender, System.EventArgs e)
        {
            // Keeps opening new-entry dialogs until one is not saved.
            bool repeat = true;
            while (repeat) repeat = InvokeDetailDialog(0);
        }

        #endregion

        #region Browser RecOpenCommand

        /// <summary>
        /// With no current row DebitId is 0, so this takes the new-entry path of
        /// InvokeDetailDialog.
        /// </summary>
        private void Browser_RecOpenCommand(object sender, System.EventArgs e)
        {
            InvokeDetailDialog(DebitId);
        }

        #endregion

        #region Browser RecDeleteCommand

        /// <summary>
        /// Checks the database timestamp against the grid's and, when they match, deletes inside
        /// one transaction.
        /// </summary>
        private void Browser_RecDeleteCommand(object sender, System.EventArgs e)
        {
            // No current row, or an Id of 0, means there is nothing to delete.
            if (DebitId == 0) return;
            string recDescription = Browser.GetCurrentRecInfo();
            
            // Both ids are read before the confirmation box, so the row deleted is the one the
            // user confirmed.
            int pkId = (int)this.Browser.CurrentRow.Cells[idColumn.Index].Value;
            // The Avatar id is the key the delete statement below uses.
            int avatarId = (int)this.Browser.CurrentRow.Cells[avatarIdColumn.Index].Value;
            if (ConfirmRecDelete(recDescription))
            {
                // Stays Cancel when an exception occurs, and is still passed to
                // ShowRecDeleteResult.
                RecResults result = RecResults.Cancel;

                try
                {
                    // The connection is closed afterwards only if this method opened it, so a
                    // connection already open on the base form is left open.
                    bool connectionIsOpen = false;
                    
                    if (base.Connection.State == ConnectionState.Closed)
                    {
                        base.Connection.Open();

                        connectionIsOpen = true;
                    }

                    // The SELECT, the timestamp comparison and the Avatar delete share one
                    // transaction, so the check and the delete see the same state.
                    SqlTransaction trans = base.Connection.BeginTransaction();

                    try
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            SqlBinary storedTimestamp = SqlBinary.Null;
                            cmd.Connection = base.Connection;
                            cmd.Transaction = trans;

                            cmd.Parameters.Clear();
                            cmd.CommandText = "SELECT Id, timestamp FROM [dbo].[DebitManagement] WHERE ([Id] = @Id)";
                            cmd.Parameters.Add(new SqlParameter("@Id", pkId));
                            // The reader is closed before the next command, because the same
                            // connection and command run the DELETE.
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                Console.WriteLine(string.Format("{0}", dr["timestamp"]));
                                // A DBNull timestamp turns into a null array through the as cast,
                                // which gives a Null SqlBinary, the same as a missing row.
                                storedTimestamp = new SqlBinary(dr["timestamp"] as byte[]);
                            }
                            dr.Close();

                            SqlBinary orgTimestamp = SqlBinary.Null;
                            // FindById looks the id up in the rows loaded by the last Refill.
                            DebitManagementBrowserDataSet.DebitManagementRow debitRow = this.debitManagementBrowserDataSet.DebitManagement.FindById(pkId);

                            if (debitRow != null)
                            {
                                orgTimestamp = new SqlBinary(debitRow.timestamp);
                                debitRow = null;
                            }

                            // No row read back means the case is already gone; it is reported as
                            // deleted without issuing any DELETE.
                            if (storedTimestamp.IsNull)
                            {
                                result = RecResults.Deleted;
                            }
                            else if (storedTimestamp.CompareTo(orgTimestamp) != 0)
                            {
                                // A row absent from the grid leaves orgTimestamp Null, which never
                                // compares equal to a stored stamp, so it ends here as Modified.
                                result = RecResults.Modified;
                            }
                            else
                            {
                                //Avatar delete
                                cmd.Parameters.Clear();
                                // Only the Avatar row gets a DELETE here; the DebitManagement row
                                // itself gets no statement in this method.
                                cmd.CommandText = "DELETE FROM [dbo].[Avatar] WHERE ([Id] = @AvatarId)";
                                cmd.Parameters.Add(new SqlParameter ("@AvatarId", avatarId));
                                cmd.ExecuteNonQuery();

                                result = RecResults.Deleted;
                            }

                            // The commit also runs on the Deleted and Modified paths, where the
                            // transaction only read data.
                            trans.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        result = RecResults.Cancel;

                        // Rethrown after rollback so the outer handlers below show the message;
                        // the finally still closes a connection this method opened.
                        throw ex;
                    }
                    finally
                    {
                        if (connectionIsOpen)
                        {
                            base.Connection.Close();
                        }
                    }
                }
                catch (SqlException ex)
                {
                    // SQL errors are shown as warnings, while any other failure is shown as a save
                    // error.
                    CMessageBox.Warning(this, ex);
                }
                catch (Exception ex)
                {
                    CMessageBox.Error(this, CMessageBox.MsgErrSave, ex.Message);
                }
                // The grid is refilled on every path after confirmation, including cancel and
                // error, so it matches the database before the result is shown.
                this.Browser.SuspendLayout();
                Refill();
                this.Browser.ResumeLayout(false);
                // Reports using the description read before deletion, since the row is gone after
                // Refill.
                ShowRecDeleteResult(result, recDescription);
            }
        }

        #endregion

        #region Browser RecSelectCommand
        /// <summary>
        /// Runs when the grid raises its select command, such as when a row is chosen.
        /// </summary>
        void Browser_RecSelectCommand(object sender, System.EventArgs e)
        {
            // The OK button is visible only when the browser is used for choosing, so selecting a
            // row then closes it as a normal OK.
            if (OkBtn.Visible)
            {
                // ha olvasó módban van akkor dialógus bezárása sima kilépésként
                base.OkBtn_Click(sender, e);
            }
        }
        #endregion

        #region Change log
        /// <summary>
        /// Opens the record's change log for the current row.
        /// </summary>
        private void formManager_FormChangeLog(object sender, EventArgs e)
        {
            // The change log is keyed by the row's AvatarId, not by the case Id.
            ChangeLog.ShowRecordChangeLog((int)Browser.CurrentRow.Cells[this.avatarIdColumn.Index].Value, this);
        }
        #endregion

        /// <summary>
        /// Opens the package list for the current case as a modal dialog.
        /// </summary>
        private void ShowPackageBtn_Click(object sender, EventArgs e)
        {
            if (this.Browser.CurrentRow == null) return;
            // The package list is opened for the current row's AvatarId, with its identifier shown
            // as the voucher number.
            ShowPackegeBrowser p = new ShowPackegeBrowser((int)this.Browser.CurrentRow.Cells[this.avatarIdColumn.Index].Value);
            // The direct string cast throws on a DBNull identifier, unlike DebitIdent, which uses
            // ToString.
            p.VoucherNum = (string)this.Browser.CurrentRow.Cells[this.identifierColumn.Index].Value;
            p.SafeShowDialog();
        }

        /// <summary>
        /// Sets a new status for the current case, and can move the case to another file, logging
        /// the step in history.
        /// </summary>
        private void ChangeToNewStatusBtn_Click(object sender, EventArgs e)
        {
            if (this.Browser.CurrentRow == null) return;
            // Current status, id and file are read before the dialog, so they become the old
            // values in the history row.
            int typeId = (int)Browser.CurrentRow.Cells[this.typeIdColumn.Index].Value;
            int debitId = (int)Browser.CurrentRow.Cells[this.idColumn.Index].Value;
            int oldFileId = (int)Browser.CurrentRow.Cells[this.debitManagementFileIdColumn.Index].Value;

            // The form is given the current status type as its starting point.
            StatusForm status = new StatusForm(typeId);
            if (status.ShowDialog() == DialogResult.OK)
            {
                // A status that needs a new file must come with one; 0 means none was chosen, and
                // nothing is written.
                if (status.IsNewFile && status.FileId == 0)
                {
                    CMessageBox.Warning(this, "Archív, felfüggesztett típusú állomány nem lett kiválasztva!", "A választott új állapot esetén archív, felfüggesztett típusú állományt kötelező választani!");
                    return;
                }
                // Choosing no status, or the same status, exits without any database change.
                if (status.TypeId == 0 || status.TypeId == typeId) return;

                // This uses its own connection from the connection manager rather than the form's,
                // and always closes it in finally.
                SqlConnection connection = Gardatra.Db.ConnectionManager.GetSqlConnection();
                // Opened outside the try, so a failure to open leaves the method before any
                // transaction exists.
                connection.Open();

                SqlTransaction transaction = connection.BeginTransaction();

                try
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        command.Connection = connection;
                        command.Transaction = transaction;

                        command.Parameters.Clear();
                        // The new status is written first; the file move and the history row join
                        // the same transaction.
                        command.CommandText = "UPDATE DebitManagement SET TypeId = @TypeId WHERE Id = @Id";
                        command.Parameters.Add(new SqlParameter("@TypeId", status.TypeId));
                        command.Parameters.Add(new SqlParameter("@Id", debitId));
                        command.ExecuteNonQuery();

                        // The file is moved only when the form returns a positive file id;
                        // otherwise the case keeps its current file.
                        if (status.FileId > 0)
                        {
                            command.Parameters.Clear();
                            // Example: moving from status 3 in file 4 to status 5 with file 7 sets
                            // both columns; with file 0 only TypeId changes.
                            command.CommandText = "UPDATE DebitManagement SET DebitManagementFileId = @FileId WHERE Id = @Id";
                            command.Parameters.Add(new SqlParameter("@FileId", status.FileId));
                            command.Parameters.Add(new SqlParameter("@Id", debitId));
                            command.ExecuteNonQuery();
                        }

                        // The history row records the new status with the previous status and
                        // file, inside the same transaction, so a failed history write also rolls
                        // back the update.
                        MakeStatusProcess statusProcess = new MakeStatusProcess();
                        // Arguments are the case id, the new status, the previous status and the
                        // previous file.
                        statusProcess.MakeStatusProcessRow(debitId, status.TypeId, typeId, oldFileId, connection, transaction);

                        // Nothing is kept unless every step above succeeds, since the rollback
                        // below undoes all of them.
                        transaction.Commit();
                    }
                }
                catch (Exception x)
                {
                    transaction.Rollback();
                    // Only the exception message is shown; the grid is still refilled below.
                    CMessageBox.Warning(this, x.Message);
                }
                finally
                {
                    connection.Close();
                }
                // Runs after both commit and rollback, so the grid shows the database state either
                // way.
                this.Refill();
                // Reselects the changed case after the refill; it may drop out of this view if its
                // new status or file no longer matches the filters.
                this.SetPrimaryKey(debitId);
            }
        }


        /// <summary>
        /// Puts the case back to the status and file in its first status-history row, after a Yes
        /// confirmation.
        /// </summary>
        private void RestoreStatusBtn_Click(object sender, EventArgs e)
        {
            if (this.Browser.CurrentRow == null) return;
            // The second button, No, is the default, so pressing Enter cancels.
            if (CMessageBox.Show(this, "Állapot (státusz) visszaállítás indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            // These current values are logged as the old status and file of the restore step.
            int debitId = (int)Browser.CurrentRow.Cells[idColumn.Index].Value;
            int typeId = (int)Browser.CurrentRow.Cells[typeIdColumn.Index].Value;
            int oldFileId = (int)Browser.CurrentRow.Cells[this.debitManagementFileIdColumn.Index].Value;

            // Only the first status-process row returned is used as the state to restore to.
            this.debitManagementStatusProcessTableAdapter.Fill(this.debitManagementBrowserDataSet.DebitManagementStatusProcess, debitId);
            // An empty history means the case id was not found, which is reported as an internal
            // error.
            if (this.debitManagementBrowserDataSet.DebitManagementStatusProcess.Rows.Count == 0)
            {
                CMessageBox.Warning(this, "Nem értelmezett belső hiba (hibás ügylet azonosító)!");
                return;
            }

            // The first row's old status and file are the values written back.
            DebitManagementBrowserDataSet.DebitManagementStatusProcessRow row = (DebitManagementBrowserDataSet.DebitManagementStatusProcessRow)(this.debitManagementBrowserDataSet.DebitManagementStatusProcess.Rows[0]);

            // Without both a previous file and a previous status there is nothing to restore, so
            // nothing is written.
            if (row.IsOldFileIdNull() || row.IsOldStatusNull())
            {
                CMessageBox.Warning(this, "Az ügylethez nincs előzmény állapot (státusz)");
                return;
            }

            // Like the status change, this uses its own connection and transaction instead of the
            // form's.
            SqlConnection connection = Gardatra.Db.ConnectionManager.GetSqlConnection();
            connection.Open();

            SqlTransaction transaction = connection.BeginTransaction();

            try
            {
                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = connection;
                    command.Transaction = transaction;

                    command.Parameters.Clear();
                    // Status and file are restored in one statement, and the restore itself is
                    // logged as a new status step with the current status and file as the old
                    // values.
                    command.CommandText = "UPDATE DebitManagement SET TypeId = @TypeId, DebitManagementFileId = @FileId WHERE Id = @Id";
                    // Parameters are matched by name, so the order they are added in does not
                    // matter.
                    command.Parameters.Add(new SqlParameter("@FileId", row.OldFileId));
                    command.Parameters.Add(new SqlParameter("@TypeId", row.OldStatus));
                    command.Parameters.Add(new SqlParameter("@Id", debitId));
                    command.ExecuteNonQuery();

                    MakeStatusProcess statusProcess = new MakeStatusProcess();
                    // The restored old status is logged as the new status, and the current status
                    // and file as the old ones.
                    statusProcess.MakeStatusProcessRow(debitId, row.OldStatus, typeId, oldFileId, connection, transaction);

                    transaction.Commit();
                    // The success box appears only after the commit; a failure goes to the
                    // rollback below.
                    CMessageBox.Success();
                }
            }
            catch (Exception x)
            {
                transaction.Rollback();
                CMessageBox.Warning(this, x.Message);
            }
            finally
            {
                connection.Close();
            }
            // Unlike the status change, no row is reselected after the reload.
            this.Refill();
        }

        /// <summary>
        /// Nothing here reads the grid; the form's constructor arguments and DebitId are literal
        /// values.
        /// </summary>
        private void SendingsBtn_Click(object sender, EventArgs e)
        {
            PackageActionForm form = new PackageActionForm(18, 6);
            form.DebitId = 5;
            form.SafeShow();
        }

        /// <summary>
        /// A hidden Ctrl+Alt+Esc command that deletes every case loaded in the grid after a Yes
        /// confirmation.
        /// </summary>
        private void Browser_KeyDown(object sender, KeyEventArgs e)
        {
            // An empty grid returns before any key is checked.
            if (this.Browser.RowCount == 0) return;
            // Only Ctrl+Alt+Esc reaches the bulk delete; every other key returns at once.
            if (e.Alt && e.Control && e.KeyCode == Keys.Escape)
            {
                if (CMessageBox.Show(this, "Összes ügylet rölése indulhat indulhat?", "Rejtett művelet: ügyletek törlése", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            }
            else return;

            // True only when this method opened the connection, so only then does finally close
            // it.
            bool connectionIsOpen = false;
            SqlConnection connection = base.Connection;

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();

                connectionIsOpen = true;
            }

            // All of the row deletes below share this transaction, so they are committed together.
            SqlTransaction transaction = connection.BeginTransaction();

            try
            {
                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = connection;
                    command.Transaction = transaction;

                    // Deletes the Avatar row of every row currently loaded in the grid, meaning
                    // only the filtered rows up to the top count, all in one transaction.
                    foreach (DataGridViewRow row in this.Browser.Rows)
                    {
                        command.Parameters.Clear();
                        command.CommandText = "DELETE FROM Avatar WHERE Id = @Id";
                        // Each row's AvatarId is cast to int, so a DBNull id fails the whole
                        // batch.
                        command.Parameters.Add(new SqlParameter("@Id", (int)row.Cells[this.avatarIdColumn.Index].Value));
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                    // Success is shown and the grid reloaded only after the commit.
                    CMessageBox.Success();
                    this.Refill();
                }
            }
            catch (SqlException x)
            {
                // Only SqlException is rolled back and reported here; finally still closes a
                // connection this method opened.
                transaction.Rollback();
                CMessageBox.Warning(this, x.Message);
            }
            finally
            {
                if (connectionIsOpen)
                {
                    connection.Close();
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container holds the binding sources, so they are disposed
            // with it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editorer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebitManagementBrowser));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Browser = new Gardatra.Custom.CBrowserGrid();
            this.ordinalnumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identifierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partnerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitAmountColumn = new Gardatra.Custom.DecimalColumn();
            this.paymentDeadlineColumn = new Gardatra.Custom.DateColumn();
            this.contoUserIdColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.contoUserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitManagementBrowserDataSet = new Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSet();
            this.statusNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isArrengedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isClosedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idColumn = new Gardatra.Custom.IdentityColumn();
            this.partnerIdColumn = new Gardatra.Custom.IdentityColumn();
            this.avatarIdColumn = new Gardatra.Custom.IdentityColumn();
            this.debitManagementFileIdColumn = new Gardatra.Custom.IdentityColumn();
            this.typeIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitManagementBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.browserToolStrip = new Gardatra.Custom.BrowserToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ShowPackageBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripStatusSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ChangeStatusMenu = new System.Windows.Forms.ToolStripSplitButton();
            this.ChangeToNewStatusBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.RestoreStatusBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.SendingsBtn = new System.Windows.Forms.ToolStripButton();
            this.NameLabel = new System.Windows.Forms.Label();
            this.IdentifierCombo = new Gardatra.Custom.FComboBox();
            this.IdentifierFilterEdit = new Gardatra.Custom.TextEdit();
            this.DebitManagementFileCombo = new Gardatra.Custom.CComboBox();
            this.debitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FileComboLabel = new System.Windows.Forms.Label();
            this.PartnerEdit = new Gardatra.Conto.Partner.PartnerEdit();
            this.PartnerNameLabel = new System.Windows.Forms.Label();
            this.PartnerClientNoTextEdit = new Gardatra.Custom.TextEdit();
            this.PartnerClientNoLabel = new System.Windows.Forms.Label();
            this.ClientNoCombo = new Gardatra.Custom.FComboBox();
            this.partnerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitManagementFileTableAdapter = new Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.DebitManagementFileTableAdapter();
            this.debitManagementTableAdapter = new Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.DebitManagementTableAdapter();
            this.partnerTableAdapter = new Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.PartnerTableAdapter();
            this.archiveDebitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.archiveDebitManagementFileTableAdapter = new Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.ArchiveDebitManagementFileTableAdapter();
            this.checkDebitRecordsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkDebitRecordsTableAdapter = new Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.CheckDebitRecordsTableAdapter();
            this.debitManagementStatusProcessBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitManagementStatusProcessTableAdapter = new Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.DebitManagementStatusProcessTableAdapter();
            this.contoUserTableAdapter = new Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.ContoUserTableAdapter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementBrowserDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).BeginInit();
            this.browserToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveDebitManagementFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebitRecordsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusProcessBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            resources.ApplyResources(this.FunctionPanel, "FunctionPanel");
            this.FunctionPanel.Name = "FunctionPanel";
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            resources.ApplyResources(this.DataPanel, "DataPanel");
            this.DataPanel.Name = "DataPanel";
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            this.ButtonsPanel.Name = "ButtonsPanel";
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.Name = "CancelBtn";
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            this.OkBtn.Name = "OkBtn";
            // 
            // formManager
            // 
            this.formManager.FormRefresh += new System.EventHandler(this.Browser_RecRefreshCommand);
            this.formManager.FormChangeLog += new System.EventHandler(this.formManager_FormChangeLog);
            // 
            // FilterPanel
            // 
            resources.ApplyResources(this.FilterPanel, "FilterPanel");
            this.FilterPanel.Controls.Add(this.ClientNoCombo);
            this.FilterPanel.Controls.Add(this.PartnerClientNoLabel);
            this.FilterPanel.Controls.Add(this.PartnerClientNoTextEdit);
            this.FilterPanel.Controls.Add(this.PartnerNameLabel);
            this.FilterPanel.Controls.Add(this.PartnerEdit);
            this.FilterPanel.Controls.Add(this.NameLabel);
            this.FilterPanel.Controls.Add(this.DebitManagementFileCombo);
            this.FilterPanel.Controls.Add(this.FileComboLabel);
            this.FilterPanel.Controls.Add(this.IdentifierCombo);
            this.FilterPanel.Controls.Add(this.IdentifierFilterEdit);
            this.FilterPanel.Controls.Add(this.panel1);
            this.FilterPanel.Controls.Add(this.browserToolStrip);
            this.FilterPanel.Controls.SetChildIndex(this.browserToolStrip, 0);
            this.FilterPanel.Controls.SetChildIndex(this.panel1, 0);
            this.FilterPanel.Controls.SetChildIndex(this.IdentifierFilterEdit, 0);
            this.FilterPanel.Controls.SetChildIndex(this.IdentifierCombo, 0);
            this.FilterPanel.Controls.SetChildIndex(this.FileComboLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.DebitManagementFileCombo, 0);
            this.FilterPanel.Controls.SetChildIndex(this.NameLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.PartnerEdit, 0);
            this.FilterPanel.Controls.SetChildIndex(this.PartnerNameLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.PartnerClientNoTextEdit, 0);
            this.FilterPanel.Controls.SetChildIndex(this.PartnerClientNoLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.ClientNoCombo, 0);
            // 
            // SelectPanel
            // 
            resources.ApplyResources(this.SelectPanel, "SelectPanel");
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Browser
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Browser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = System.Drawing.Color.White;
            this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ordinalnumberColumn,
            this.identifierColumn,
            this.partnerNameColumn,
            this.clientNoColumn,
            this.nameColumn,
            this.debitAmountColumn,
            this.paymentDeadlineColumn,
            this.contoUserIdColumn,
            this.statusNameColumn,
            this.colorColumn,
            this.statusColorColumn,
            this.isArrengedColumn,
            this.isClosedColumn,
            this.idColumn,
            this.partnerIdColumn,
            this.avatarIdColumn,
            this.debitManagementFileIdColumn,
            this.typeIdColumn});
            this.Browser.DataSource = this.debitManagementBindingSource;
            resources.ApplyResources(this.Browser, "Browser");
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.RecInsertCommand += new System.EventHandler(this.Browser_RecInsertCommand);
            this.Browser.RecInsertMultiCommand += new System.EventHandler(this.Browser_RecInsertMultiCommand);
            this.Browser.RecOpenCommand += new System.EventHandler(this.Browser_RecOpenCommand);
            this.Browser.RecDeleteCommand += new System.EventHandler(this.Browser_RecDeleteCommand);
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            this.Browser.RecSelectCommand += new System.EventHandler(this.Browser_RecSelectCommand);
            this.Browser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browser_KeyDown);
            // 
            // ordinalnumberColumn
            // 
            this.ordinalnumberColumn.DataPropertyName = "Ordinalnumber";
            resources.ApplyResources(this.ordinalnumberColumn, "ordinalnumberColumn");
            this.ordinalnumberColumn.Name = "ordinalnumberColumn";
            // 
            // identifierColumn
            // 
            this.identifierColumn.DataPropertyName = "Identifier";
            resources.ApplyResources(this.identifierColumn, "identifierColumn");
            this.identifierColumn.Name = "identifierColumn";
            // 
            // partnerNameColumn
            // 
            this.partnerNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.partnerNameColumn.DataPropertyName = "PartnerName";
            resources.ApplyResources(this.partnerNameColumn, "partnerNameColumn");
            this.partnerNameColumn.Name = "partnerNameColumn";
            // 
            // clientNoColumn
            // 
            this.clientNoColumn.DataPropertyName = "ClientNo";
            resources.ApplyResources(this.clientNoColumn, "clientNoColumn");
            this.clientNoColumn.Name = "clientNoColumn";
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
            // 
            // debitAmountColumn
            // 
            this.debitAmountColumn.DataPropertyName = "DebitAmount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.debitAmountColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.debitAmountColumn, "debitAmountColumn");
            this.debitAmountColumn.Name = "debitAmountColumn";
            this.debitAmountColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // paymentDeadlineColumn
            // 
            this.paymentDeadlineColumn.DataPropertyName = "PaymentDeadline";
            resources.ApplyResources(this.paymentDeadlineColumn, "paymentDeadlineColumn");
            this.paymentDeadlineColumn.Name = "paymentDeadlineColumn";
            this.paymentDeadlineColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // contoUserIdColumn
            // 
            this.contoUserIdColumn.DataPropertyName = "ContoUserId";
            this.contoUserIdColumn.DataSource = this.contoUserBindingSource;
            this.contoUserIdColumn.DisplayMember = "FullName";
            this.contoUserIdColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.contoUserIdColumn.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.contoUserIdColumn, "contoUserIdColumn");
            this.contoUserIdColumn.Name = "contoUserIdColumn";
            this.contoUserIdColumn.ValueMember = "Id";
            // 
            // contoUserBindingSource
            // 
            this.contoUserBindingSource.DataMember = "ContoUser";
            this.contoUserBindingSource.DataSource = this.debitManagementBrowserDataSet;
            // 
            // debitManagementBrowserDataSet
            // 
            this.debitManagementBrowserDataSet.DataSetName = "DebitManagementBrowserDataSet";
            this.debitManagementBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // statusNameColumn
            // 
            this.statusNameColumn.DataPropertyName = "StatusName";
            resources.ApplyResources(this.statusNameColumn, "statusNameColumn");
            this.statusNameColumn.Name = "statusNameColumn";
            // 
            // colorColumn
            // 
            resources.ApplyResources(this.colorColumn, "colorColumn");
            this.colorColumn.Name = "colorColumn";
            this.colorColumn.ReadOnly = true;
            // 
            // statusColorColumn
            // 
            this.statusColorColumn.DataPropertyName = "StatusColor";
            resources.ApplyResources(this.statusColorColumn, "statusColorColumn");
            this.statusColorColumn.Name = "statusColorColumn";
            // 
            // isArrengedColumn
            // 
            this.isArrengedColumn.DataPropertyName = "IsArrenged";
            resources.ApplyResources(this.isArrengedColumn, "isArrengedColumn");
            this.isArrengedColumn.Name = "isArrengedColumn";
            // 
            // isClosedColumn
            // 
            this.isClosedColumn.DataPropertyName = "IsClosed";
            resources.ApplyResources(this.isClosedColumn, "isClosedColumn");
            this.isClosedColumn.Name = "isClosedColumn";
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.idColumn, "idColumn");
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // partnerIdColumn
            // 
            this.partnerIdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.partnerIdColumn.DataPropertyName = "PartnerId";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.partnerIdColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.partnerIdColumn, "partnerIdColumn");
            this.partnerIdColumn.Name = "partnerIdColumn";
            this.partnerIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // avatarIdColumn
            // 
            this.avatarIdColumn.DataPropertyName = "AvatarId";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.avatarIdColumn.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.avatarIdColumn, "avatarIdColumn");
            this.avatarIdColumn.Name = "avatarIdColumn";
            this.avatarIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // debitManagementFileIdColumn
            // 
            this.debitManagementFileIdColumn.DataPropertyName = "DebitManagementFileId";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.debitManagementFileIdColumn.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.debitManagementFileIdColumn, "debitManagementFileIdColumn");
            this.debitManagementFileIdColumn.Name = "debitManagementFileIdColumn";
            this.debitManagementFileIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // typeIdColumn
            // 
            this.typeIdColumn.DataPropertyName = "TypeId";
            resources.ApplyResources(this.typeIdColumn, "typeIdColumn");
            this.typeIdColumn.Name = "typeIdColumn";
            // 
            // debitManagementBindingSource
            // 
            this.debitManagementBindingSource.DataMember = "DebitManagement";
            this.debitManagementBindingSource.DataSource = this.debitManagementBrowserDataSet;
            // 
            // browserToolStrip
            // 
            this.browserToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.browserToolStrip.BrowserGrid = this.Browser;
            this.browserToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.browserToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.ShowPackageBtn,
            this.toolStripStatusSeparator,
            this.ChangeStatusMenu,
            this.SendingsBtn});
            resources.ApplyResources(this.browserToolStrip, "browserToolStrip");
            this.browserToolStrip.Name = "browserToolStrip";
            this.browserToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ShowPackageBtn
            // 
            this.ShowPackageBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.rec_browse;
            resources.ApplyResources(this.ShowPackageBtn, "ShowPackageBtn");
            this.ShowPackageBtn.Name = "ShowPackageBtn";
            this.ShowPackageBtn.Click += new System.EventHandler(this.ShowPackageBtn_Click);
            // 
            // toolStripStatusSeparator
            // 
            this.toolStripStatusSeparator.Name = "toolStripStatusSeparator";
            resources.ApplyResources(this.toolStripStatusSeparator, "toolStripStatusSeparator");
            // 
            // ChangeStatusMenu
            // 
            this.ChangeStatusMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChangeToNewStatusBtn,
            this.RestoreStatusBtn});
            this.ChangeStatusMenu.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.rename;
            resources.ApplyResources(this.ChangeStatusMenu, "ChangeStatusMenu");
            this.ChangeStatusMenu.Name = "ChangeStatusMenu";
            // 
            // ChangeToNewStatusBtn
            // 
            this.ChangeToNewStatusBtn.Name = "ChangeToNewStatusBtn";
            resources.ApplyResources(this.ChangeToNewStatusBtn, "ChangeToNewStatusBtn");
            this.ChangeToNewStatusBtn.Click += new System.EventHandler(this.ChangeToNewStatusBtn_Click);
            // 
            // RestoreStatusBtn
            // 
            this.RestoreStatusBtn.Name = "RestoreStatusBtn";
            resources.ApplyResources(this.RestoreStatusBtn, "RestoreStatusBtn");
            this.RestoreStatusBtn.Click += new System.EventHandler(this.RestoreStatusBtn_Click);
            // 
            // SendingsBtn
            // 
            this.SendingsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.SendingsBtn, "SendingsBtn");
            this.SendingsBtn.Name = "SendingsBtn";
            this.SendingsBtn.Click += new System.EventHandler(this.SendingsBtn_Click);
            // 
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "NameLabel");
            this.NameLabel.Name = "NameLabel";
            // 
            // IdentifierCombo
            // 
            resources.ApplyResources(this.IdentifierCombo, "IdentifierCombo");
            this.IdentifierCombo.Name = "IdentifierCombo";
            // 
            // IdentifierFilterEdit
            // 
            this.IdentifierFilterEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.IdentifierFilterEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.IdentifierFilterEdit, "IdentifierFilterEdit");
            this.IdentifierFilterEdit.Name = "IdentifierFilterEdit";
            // 
            // DebitManagementFileCombo
            // 
            this.DebitManagementFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.DebitManagementFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DebitManagementFileCombo.DataSource = this.debitManagementFileBindingSource;
            this.DebitManagementFileCombo.DisplayMember = "Name";
            this.DebitManagementFileCombo.FormattingEnabled = true;
            resources.ApplyResources(this.DebitManagementFileCombo, "DebitManagementFileCombo");
            this.DebitManagementFileCombo.Name = "DebitManagementFileCombo";
            this.DebitManagementFileCombo.ValueMember = "Id";
            // 
            // debitManagementFileBindingSource
            // 
            this.debitManagementFileBindingSource.DataMember = "DebitManagementFile";
            this.debitManagementFileBindingSource.DataSource = this.debitManagementBrowserDataSet;
            // 
            // FileComboLabel
            // 
            resources.ApplyResources(this.FileComboLabel, "FileComboLabel");
            this.FileComboLabel.Name = "FileComboLabel";
            // 
            // PartnerEdit
            // 
            this.PartnerEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            resources.ApplyResources(this.PartnerEdit, "PartnerEdit");
            this.PartnerEdit.Name = "PartnerEdit";
            // 
            // PartnerNameLabel
            // 
            resources.ApplyResources(this.PartnerNameLabel, "PartnerNameLabel");
            this.PartnerNameLabel.Name = "PartnerNameLabel";
            // 
            // PartnerClientNoTextEdit
            // 
            this.PartnerClientNoTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.PartnerClientNoTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.PartnerClientNoTextEdit, "PartnerClientNoTextEdit");
            this.PartnerClientNoTextEdit.Name = "PartnerClientNoTextEdit";
            // 
            // PartnerClientNoLabel
            // 
            resources.ApplyResources(this.PartnerClientNoLabel, "PartnerClientNoLabel");
            this.PartnerClientNoLabel.Name = "PartnerClientNoLabel";
            // 
            // ClientNoCombo
            // 
            resources.ApplyResources(this.ClientNoCombo, "ClientNoCombo");
            this.ClientNoCombo.Name = "ClientNoCombo";
            // 
            // partnerBindingSource
            // 
            this.partnerBindingSource.DataMember = "Partner";
            this.partnerBindingSource.DataSource = this.debitManagementBrowserDataSet;
            // 
            // debitManagementFileTableAdapter
            // 
            this.debitManagementFileTableAdapter.ClearBeforeFill = true;
            // 
            // debitManagementTableAdapter
            // 
            this.debitManagementTableAdapter.ClearBeforeFill = true;
            // 
            // partnerTableAdapter
            // 
            this.partnerTableAdapter.ClearBeforeFill = true;
            // 
            // archiveDebitManagementFileBindingSource
            // 
            this.archiveDebitManagementFileBindingSource.DataMember = "ArchiveDebitManagementFile";
            this.archiveDebitManagementFileBindingSource.DataSource = this.debitManagementBrowserDataSet;
            // 
            // archiveDebitManagementFileTableAdapter
            // 
            this.archiveDebitManagementFileTableAdapter.ClearBeforeFill = true;
            // 
            // checkDebitRecordsBindingSource
            // 
            this.checkDebitRecordsBindingSource.DataMember = "CheckDebitRecords";
            this.checkDebitRecordsBindingSource.DataSource = this.debitManagementBrowserDataSet;
            // 
            // checkDebitRecordsTableAdapter
            // 
            this.checkDebitRecordsTableAdapter.ClearBeforeFill = true;
            // 
            // debitManagementStatusProcessBindingSource
            // 
            this.debitManagementStatusProcessBindingSource.DataMember = "DebitManagementStatusProcess";
            this.debitManagementStatusProcessBindingSource.DataSource = this.debitManagementBrowserDataSet;
            // 
            // debitManagementStatusProcessTableAdapter
            // 
            this.debitManagementStatusProcessTableAdapter.ClearBeforeFill = true;
            // 
            // contoUserTableAdapter
            // 
            this.contoUserTableAdapter.ClearBeforeFill = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // DebitManagementBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Name = "DebitManagementBrowser";
            this.Load += new System.EventHandler(this.DebitManagementBrowser_Load);
            this.Shown += new System.EventHandler(this.DebitManagementBrowser_Shown);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.FilterPanel.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementBrowserDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).EndInit();
            this.browserToolStrip.ResumeLayout(false);
            this.browserToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveDebitManagementFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebitRecordsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusProcessBindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// The grid whose current row supplies every id the handlers use; it is bound to
        /// debitManagementBindingSource.
        /// </summary>
        private CBrowserGrid Browser;
        private BrowserToolStrip browserToolStrip;
        private System.Windows.Forms.Label NameLabel;
        private FComboBox IdentifierCombo;
        private TextEdit IdentifierFilterEdit;
        /// <summary>
        /// Bound to the DebitManagementFile table with Id as its value, so SelectedValue is a file
        /// id.
        /// </summary>
        private CComboBox DebitManagementFileCombo;
        private System.Windows.Forms.Label FileComboLabel;
        /// <summary>
        /// Bound to the DebitManagement table; SetPrimaryKey moves its Position to select a case.
        /// </summary>
        private System.Windows.Forms.BindingSource debitManagementBindingSource;
        private DebitManagementBrowserDataSet debitManagementBrowserDataSet;
        private System.Windows.Forms.BindingSource debitManagementFileBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.DebitManagementFileTableAdapter debitManagementFileTableAdapter;
        private Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.DebitManagementTableAdapter debitManagementTableAdapter;
        private System.Windows.Forms.BindingSource partnerBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.PartnerTableAdapter partnerTableAdapter;
        private PartnerEdit PartnerEdit;
        private System.Windows.Forms.Label PartnerClientNoLabel;
        private TextEdit PartnerClientNoTextEdit;
        private System.Windows.Forms.Label PartnerNameLabel;
        private FComboBox ClientNoCombo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.BindingSource archiveDebitManagementFileBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.ArchiveDebitManagementFileTableAdapter archiveDebitManagementFileTableAdapter;
        private System.Windows.Forms.ToolStripButton ShowPackageBtn;
        private System.Windows.Forms.BindingSource checkDebitRecordsBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.CheckDebitRecordsTableAdapter checkDebitRecordsTableAdapter;
        private System.Windows.Forms.ToolStripSeparator toolStripStatusSeparator;
        private System.Windows.Forms.ToolStripSplitButton ChangeStatusMenu;
        private System.Windows.Forms.ToolStripMenuItem ChangeToNewStatusBtn;
        private System.Windows.Forms.ToolStripMenuItem RestoreStatusBtn;
        private BindingSource debitManagementStatusProcessBindingSource;
        private DebitManagementBrowserDataSetTableAdapters.DebitManagementStatusProcessTableAdapter debitManagementStatusProcessTableAdapter;
        private System.Windows.Forms.ToolStripButton SendingsBtn;
        private System.Windows.Forms.BindingSource contoUserBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementBrowserDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn ordinalnumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn identifierColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientNoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private DecimalColumn debitAmountColumn;
        private DateColumn paymentDeadlineColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn contoUserIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusNameColumn;
        /// <summary>
        /// An unbound, read-only column whose background Refill paints from statusColorColumn.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colorColumn;
        /// <summary>
        /// Holds the status colour as an int that Refill converts with Color.FromArgb; other values
        /// are skipped.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColorColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isArrengedColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isClosedColumn;
        /// <summary>
        /// Case Id column read by DebitId, the delete handler and the status handlers.
        /// </summary>
        private IdentityColumn idColumn;
        private IdentityColumn partnerIdColumn;
        /// <summary>
        /// Avatar id column; delete and bulk delete remove Avatar rows by it, and the change log
        /// and package list open by it.
        /// </summary>
        private IdentityColumn avatarIdColumn;
        /// <summary>
        /// Current file id, passed as the old file to the status-history row.
        /// </summary>
        private IdentityColumn debitManagementFileIdColumn;
        /// <summary>
        /// Current status type id, compared with the chosen status and logged as the old status.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn typeIdColumn;
        private System.Windows.Forms.Panel panel1;

    }
}
