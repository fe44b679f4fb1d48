/*
 * Lists debit records, from every debit management file or from one chosen source file, and moves
 * them into a chosen archive file. SafeLoad fills both file lists in the shared dataset, Refill
 * loads the grid for the current source choice, and OnPerformAction rewrites every row still in
 * the grid to the target file inside one transaction. Rows removed with the delete button are left
 * out of the move.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Custom;

namespace Gardatra.Conto.DebitManagement
{
    public partial class MoveToArchiveBrowser : ActionBase
    {
        private SettingsValue sv = new SettingsValue();

        public MoveToArchiveBrowser()
            : base()
        {
            InitializeComponent();
            SetConnection();
        }

        private void MoveToArchiveBrowser_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Fills the archive list first. When exactly one archive file exists it becomes the
        /// target; otherwise the target stays empty so the user must choose. The source list is
        /// always left unselected.
        /// </summary>
        protected override void SafeLoad()
        {
            this.archiveDebitManagementFileTableAdapter.Fill(this.moveToArchiveBrowserDataSet.ArchiveDebitManagementFile);
            if (this.moveToArchiveBrowserDataSet.ArchiveDebitManagementFile.Rows.Count == 1)
            {
                this.GoalFileCombo.SelectedValue = (int)this.moveToArchiveBrowserDataSet.ArchiveDebitManagementFile.Rows[0][this.moveToArchiveBrowserDataSet.ArchiveDebitManagementFile.IdColumn];
            }
            else
            {
                this.GoalFileCombo.SelectedIndex = -1;
            }
            this.debitManagementFileTableAdapter.Fill(this.moveToArchiveBrowserDataSet.DebitManagementFile);
            this.SourceFileCombo.SelectedIndex = -1;
        }

        private void MoveToArchiveBrowser_Shown(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing when single-file mode is on but no source file is picked. With
        /// AllFileCheckBox checked, the adapter gets 0 instead of a file id.
        /// </summary>
        private void Refill()
        {
            if (!this.AllFileCheckBox.Checked && this.SourceFileCombo.SelectedValue == null)
            {
                return;
            }
            int sourceFileId = 0;
            if (!this.AllFileCheckBox.Checked)
                sourceFileId = (int)this.SourceFileCombo.SelectedValue;
            
            this.checkBalancedDebitTableAdapter.Fill(this.moveToArchiveBrowserDataSet.CheckBalancedDebit, sourceFileId);
            // The adapter has ClearBeforeFill set, so an empty result also empties the grid before
            // this warning.
            if (this.moveToArchiveBrowserDataSet.CheckBalancedDebit.Rows.Count == 0)
            {
                CMessageBox.Warning(this, "Nincs értékes adat");
            }
        }

        protected override void OnPerformAction()
        {
            // There is nothing to move from an empty grid, and without a target file the cast in
            // the loop would fail.
            if (this.Browser.RowCount == 0)
                return;
            if (this.GoalFileCombo.SelectedValue == null)
            {
                CMessageBox.Warning(this, "Cél állomány nincs kiválasztva");
                return;
            }

            if (CMessageBox.Show(this, "Müvelet indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, string.Empty) == DialogResult.No)
                return;

            SqlConnection connection = this.Connection;
            connection.Open();
            // All updates share one transaction, so a failure on any row undoes the rows already
            // updated.
            SqlTransaction transaction = connection.BeginTransaction();

            try
            {
                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = connection;
                    command.Transaction = transaction;
                    // Walks the grid rows, not the table, so only rows the user kept are moved.
                    // Each gets the same target id and IsArrenged = 1.
                    foreach (DataGridViewRow r in this.Browser.Rows)
                    {
                        // The same command object is reused for every row, so the previous row's
                        // parameters must be cleared.
                        command.Parameters.Clear();
                        command.CommandText = "UPDATE DebitManagement SET DebitManagementFileId = @FileId, IsArrenged = 1 WHERE (Id = @Id)";
                        command.Parameters.Add(new SqlParameter("@Id", (int)r.Cells[this.idColumn.Index].Value));
                        command.Parameters.Add(new SqlParameter("@FileId", (int)this.GoalFileCombo.SelectedValue));
                        command.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
                CMessageBox.Success();
                // Reloads the grid from the database after the commit.
                Refill();
            }
            catch (Exception ex)
            {
                // A reload that fails after the commit leaves nothing to roll back.
                if (transaction.Connection != null) transaction.Rollback();
                CMessageBox.Warning(this, CMessageBox.MsgErrSave, ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            Refill();
        }

        private void Browser_RecOpenCommand(object sender, EventArgs e)
        {
            if (this.Browser.CurrentRow == null)
                return;

            // Opens the current record read-only, passing its id and its file id from the id
            // columns.
            DebitManagementDialog dlg = new DebitManagementDialog((int)this.Browser.CurrentRow.Cells[this.idColumn.Index].Value);
            dlg.ReadOnly = true;
            dlg.DebitManagementFileId = (int)this.Browser.CurrentRow.Cells[this.debitManagementFileIdColumn.Index].Value;
            dlg.SafeShowDialog();
        }

        private void RemoveRowBtn_Click(object sender, EventArgs e)
        {
            if (this.Browser.CurrentRow != null)
            {
                // Removes the row from the grid and its bound table only, so nothing is deleted in
                // the database, but the row drops out of the move.
                this.Browser.Rows.Remove(this.Browser.CurrentRow);
            }
        }

        private void AllFileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.AllFileCheckBox.Checked)
            {
                this.SourceFileCombo.Enabled = false;
                this.SourceFileCombo.SelectedIndex = -1;
            }
            else
            {
                // As in SafeLoad, a lone source file is preselected. The grid is not reloaded
                // here, only on refresh.
                if (this.moveToArchiveBrowserDataSet.DebitManagementFile.Rows.Count == 1)
                {
                    this.SourceFileCombo.SelectedValue = (int)this.moveToArchiveBrowserDataSet.DebitManagementFile.Rows[0][this.moveToArchiveBrowserDataSet.DebitManagementFile.IdColumn];
                }
                else
                {
                    this.SourceFileCombo.SelectedIndex = -1;
                }
                this.SourceFileCombo.Enabled = true;
            }
        }
    }
}
