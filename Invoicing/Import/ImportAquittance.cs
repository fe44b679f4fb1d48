/*
 * Loads payment rows into the grid from one of two sources, matches each against a debt, and on
 * the perform action records them as settlements. The constructor flag picks the source: a
 * database query of acquittances since a start date, or a tab-separated text file. The grid is the
 * shared state: both import methods fill its cells, and OnPerformAction reads the debt id, date,
 * amount and reference id back out of them. Settlement inserts, balance checks and optional debt
 * closing all run in one transaction. After a successful commit in text mode, the source file is
 * moved to the backup path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Common;
using Gardatra.Conto.DebitManagement;
using Gardatra.Conto.DebitManagement.DebitSettlement;
using Gardatra.Custom;
using Invoicing.Properties;

namespace Invoicing.Import
{
	public partial class ImportAquittance : ActionBase
	{
		#region Services

		/// <summary>
		/// Loaded in the Load handler; MoveToArchive reads its BackupPath, so the form must have
		/// loaded before a text import is archived.
		/// </summary>
		private SettingsValue settingsValue = new SettingsValue();
		/// <summary>
		/// Fixed at construction. Decides which tab survives Load, which import the Feltöltés
		/// button runs, and whether MoveToArchive moves a file.
		/// </summary>
		private bool mIsGardatra = false;

		#endregion

		#region Constructor

		/// <summary>
		/// Adatbetöltés
		/// </summary>
		/// <param name="pIsGardatra">True: GardatraBol tolteskor</param>
		public ImportAquittance(bool pIsGardatra)
		{
			this.InitializeComponent();
			this.SetConnection();
			this.mIsGardatra = pIsGardatra;
		}

		#endregion

		#region Form Code

		private void ImportAquittance_Load(object sender, EventArgs e)
		{
			this.settingsValue.Load();
			// Fills the table behind label1's Tag binding, so the label carries the MaxPaymentDate
			// value of the current row.
			this.checkMaxPaymentDateTableAdapter.Fill(this.gardatraImportAquittanceDataSet.CheckMaxPaymentDate);
			this.debitArchivetFileTableAdapter.Fill(this.importAquittanceDataSet.DebitArchivetFile);
			// Binding a filled data source selects the first item, so both combos are reset to
			// empty. The user must then pick the closing status and archive file explicitly.
			this.archiveFileCombo.SelectedIndex = -1;
			this.debitManagementStatusTableAdapter.Fill(this.importAquittanceDataSet.DebitManagementStatus);
			this.statusCombo.SelectedIndex = -1;
			// This text becomes the Name of every settlement row written in OnPerformAction. The
			// 10 is the default balance threshold below which a debt is closed.
			this.jogcimTextBox.Text = "Befizetés (törlesztés)";
			this.balanceDecimalEdit.Value = 10;
			// Only the tab of the chosen source stays.
			if (this.mIsGardatra)
				this.tabControl.TabPages.Remove(this.textImportPage);
			else
				this.tabControl.TabPages.Remove(this.gardatraImportPage);
			// Mono leaves the remaining page hidden when the selected one is removed.
			this.tabControl.SelectedTab.Show();


			// Lets the user attach a debt manually to a grid row through identColumn_ColumnLookup.
			this.identColumn.ColumnLookup += new TextColumn.ColumnLookupHandler(identColumn_ColumnLookup);
		}

		/// <summary>
		/// Kiegyenlítések Feldolgozása
		/// </summary>
		protected override void OnPerformAction()
		{
			// The title text is always required. Status and archive file are required only when
			// closing is requested; with the checkbox off, empty combos still pass.
			bool execute = this.jogcimTextBox.TextLength != 0 && (!this.closeIfPaidCheckBox.Checked || ( this.archiveFileCombo.SelectedValue != null && this.statusCombo.SelectedValue != null));
			if (!execute)
			{
				CMessageBox.Warning(this, CMessageBox.MsgErrNotNull);
			}
			else
			{
				#region Kerdes

				// The default button is No, so pressing Enter cancels.
				execute = CMessageBox.Show(this, "Művelet indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, string.Empty) != DialogResult.No;
				if (!execute) return;

				#endregion

				WaitBox waitBox = new WaitBox();
				waitBox.Line = "Hosszantartó művelet";
				waitBox.Start("Befizetések rögzítése", false);
				ImportAquittanceDataSet.DebitManagementAquittanceRow lAquittanceRow = null;
				CloseDebitManagement lCloseDebitManagement = new CloseDebitManagement();
				bool lOpenned = false;
				// Opens the connection only if it is closed and records that it did, so the
				// finally block closes only what was opened here.
				if (this.Connection.State == ConnectionState.Closed)
				{
					this.Connection.Open();
					lOpenned = true;
				}

				// Both adapters share the transaction, so the balance query sees the settlements
				// inserted just before it. A failure anywhere rolls back every insert and closing.
				SqlTransaction transaction = this.Connection.BeginTransaction();
				this.debitManagementAquittanceTableAdapter.Transaction = transaction;
				this.checkDebitBalanceTableAdapter.Transaction = transaction;

				try
				{
					foreach (DataGridViewRow row in this.Grid.Rows)
					{
						if (row.IsNewRow)
							continue;
						row.ErrorText = String.Empty;
					}

					foreach (DataGridViewRow row in this.Grid.Rows)
					{
						if (row.IsNewRow)
							continue;

						// Rows with no debt id were never matched and are not recorded.
						if (row.Cells[this.idColumn.Index].Value == null)
							continue;
						lAquittanceRow = this.importAquittanceDataSet.DebitManagementAquittance.NewDebitManagementAquittanceRow();
						// These casts need the cells to hold exactly int, DateTime and decimal. A
						// mismatch throws into the catch, which rolls back the whole batch.
						lAquittanceRow.DebitManagementId = (int)row.Cells[this.idColumn.Index].Value;
						lAquittanceRow.PaymentDate = (DateTime)row.Cells[this.paidDateColumn.Index].Value;
						lAquittanceRow.PaidAmount = (decimal)row.Cells[this.paidAmountColumn.Index].Value;
						lAquittanceRow.Name = this.jogcimTextBox.Text;
						// The reference id is optional; without it the column stays unset on the
						// new row.
						if (row.Cells[this.debitManagementReferenceIdColumn.Index].Value != null)
							lAquittanceRow.DebitManagementReferenceId = (int) row.Cells[this.debitManagementReferenceIdColumn.Index].Value;
						
							this.importAquittanceDataSet.DebitManagementAquittance.AddDebitManagementAquittanceRow(lAquittanceRow);
					}
					// One Update call inserts every row added in the loop above.
					this.debitManagementAquittanceTableAdapter.Update(this.importAquittanceDataSet.DebitManagementAquittance);
					if (this.closeIfPaidCheckBox.Checked)
					{
						foreach (DataGridViewRow row in this.Grid.Rows)
						{
							// The rows that got no settlement above are skipped here too.
							if (row.IsNewRow || row.Cells[this.idColumn.Index].Value == null)
								continue;
							int lDebitManagementId = (int) row.Cells[this.idColumn.Index].Value;
							// Runs after the inserts in the same transaction, so the balance
							// already includes the payments just recorded.
							this.checkDebitBalanceTableAdapter.Fill(this.importAquittanceDataSet.CheckDebitBalance, lDebitManagementId);
							// If the edit is empty the threshold is 1. Example: with threshold 10,
							// a remaining -7.5 gives an absolute value of 7.5 < 10, so the debt is
							// closed; a remaining exactly 10 is not closed, because the comparison
							// is strict.
							Decimal lAllowed = 1;
							if (!this.balanceDecimalEdit.DataField.IsNull)
								lAllowed = (decimal) this.balanceDecimalEdit.Value;
							if (this.importAquittanceDataSet.CheckDebitBalance.Rows.Count > 0)
							{
								// Only the first returned balance row is used.
								Decimal lRemain = (Decimal)this.importAquittanceDataSet.CheckDebitBalance.Rows[0][this.importAquittanceDataSet.CheckDebitBalance.DebitBalanceColumn];
								if (Math.Abs(lRemain) < lAllowed)
								{
									// Passes the chosen status and archive file together with the
									// type and current file id read from the balance row. The
									// connection and transaction are shared so the closing commits
									// or rolls back with the inserts.
									lCloseDebitManagement.ExecuteClosing(lDebitManagementId,
										(int)this.statusCombo.SelectedValue,
										(int)importAquittanceDataSet.CheckDebitBalance.Rows[0][this.importAquittanceDataSet.CheckDebitBalance.TypeIdColumn],
										(int)this.archiveFileCombo.SelectedValue,
										(int)importAquittanceDataSet.CheckDebitBalance.Rows[0][this.importAquittanceDataSet.CheckDebitBalance.DebitManagementFileIdColumn], 
										this.Connection, 
										transaction);
									lCloseDebitManagement.TodoClosing(lDebitManagementId, this.Connection, transaction);
								}
							}
						}
					}

					waitBox.Stop();
					// Commit comes before clearing the grid and moving the file. If the move then
					// throws, the settlements stay committed, the grid is already empty, and the
					// catch only reports the error.
					transaction.Commit();

					CMessageBox.Success();
					this.Grid.Rows.Clear();
					this.MoveToArchive();
				}
				catch (Exception ex)
				{
					waitBox.Stop();
					// A failure after the commit (the file move) leaves nothing to roll back.
					if (transaction.Connection != null) transaction.Rollback();
					CMessageBox.Warning(this, ex.Message);
					// Leaves no added rows behind after a failure, so a retry does not insert them
					// a second time.
					this.importAquittanceDataSet.DebitManagementAquittance.Clear();
				}
				finally
				{
					if (lOpenned)
						this.Connection.Close();
				}
			}
		}
		/// <summary>
		/// Import fajlok archivalasa
		/// </summary>
		private void MoveToArchive()
		{
			// Runs only in text mode and only when a path was entered.
			if (!this.mIsGardatra && this.TextFilePathEditEdit.TextLength > 0)
			{
				string lOldFile = this.TextFilePathEditEdit.Text;
				string lFileName = Path.GetFileName(this.TextFilePathEditEdit.Text);
				string lNewFile = Path.Combine(this.settingsValue.BackupPath, lFileName);
				// Runs after the commit, so a failing move cannot undo the recorded settlements.
				File.Move(lOldFile, lNewFile);
			}
		}
		/// <summary>
		/// Adatok feltöltése
		/// </summary>
		private void importDataFillupBtn_Click(object sender, EventArgs e)
		{

			if (this.mIsGardatra)
				this.ImportFromGardatra();
			else
				this.ImportFromText();
		}

		private void TextFilePathEditEdit_EditLookup(object sender, EventArgs e)
		{
			this.MakeOpenDialog();
		}

        private void OpenDialogBtn_Click(object sender, EventArgs e)
        {
            this.MakeOpenDialog();
		}
      
        /// <summary>
        /// Shared by the lookup event of the path edit and the "..." button; only an OK result
        /// changes the path.
        /// </summary>
        private void MakeOpenDialog()
		{
			OpenFileDialog lDialog = new OpenFileDialog();
			lDialog.Filter = "TEXT Files (*.txt)|*.txt";
			lDialog.DefaultExt = "txt";
			if (lDialog.ShowDialog() == DialogResult.OK)
			{
				this.TextFilePathEditEdit.Value = lDialog.FileName;
			}
		}
		/// <summary>
		/// Import állomány feltöltése
		/// </summary>
		private void ImportFromText()
		{
			// Without a path nothing is loaded and the grid is left untouched.
			if (this.TextFilePathEditEdit.DataField.Value == null)
				return;

			// Answering No keeps the current grid rows.
			if (this.Grid.Rows.Count > 0)
			{
				if (CMessageBox.Show("Az adatok felülírásra kerülnek. Folytatni?", "Adatok betöltése", MessageBoxButtons.YesNo, null, MessageBoxDefaultButton.Button1, null) == DialogResult.No)
					return;
			}

			try
			{
				// The file is read with code page 1250 and fully loaded before parsing.
				StreamReader lStreamReader = new StreamReader(this.TextFilePathEditEdit.Text, Encoding.GetEncoding(1250));
				string lText = lStreamReader.ReadToEnd();
				lStreamReader.Close();

				string lSeparator = "\t";
				int lRow = 0;
				// Splits on the platform newline. Empty lines, such as a trailing one, are
				// skipped.
				string[] lLines = Regex.Split(lText, Environment.NewLine);
				this.Grid.Rows.Clear();
				foreach (string lLine in lLines)
				{
					if (lLine == "")
						continue;

					// Fields are tab-separated: [0] voucher number, [1] payment date, [2] amount,
					// and an optional [3] partner identifier.
					string[] lLineItems = lLine.Replace("\r\t", "\n").Split(lSeparator.ToCharArray());
					// First looks the debt up by voucher number. The lookup by client number is a
					// fallback, used only when that finds nothing, a fourth field exists, and the
					// "only pairable references" box is unchecked.
					this.checkReferenceTableAdapter.Fill(this.importAquittanceDataSet.CheckReference, lLineItems[0]);
					if (this.importAquittanceDataSet.CheckReference.Rows.Count == 0 && lLineItems.Length > 3 && this.pairableReferencCheckBox.Checked == false)
					{
						this.checkReferenceTableAdapter.FillByClientNo(this.importAquittanceDataSet.CheckReference, lLineItems[3]);
					}
					// Lines with no match are dropped. lRow counts only the added rows, so it
					// stays equal to the index of the row just added after the Clear above.
					if (this.importAquittanceDataSet.CheckReference.Rows.Count > 0)
					{
						this.Grid.Rows.Add(1);
						this.Grid.Rows[lRow].Cells[this.vouchernumColumn.Index].Value = lLineItems[0];
						this.Grid.Rows[lRow].Cells[this.paidDateColumn.Index].Value = lLineItems[1];
						this.Grid.Rows[lRow].Cells[this.paidAmountColumn.Index].Value = lLineItems[2];
						if (lLineItems.Length > 3)
							this.Grid.Rows[lRow].Cells[this.partnerIdentColumn.Index].Value = lLineItems[3];
						
						// When several debts match, only the first one is used.
						ImportAquittanceDataSet.CheckReferenceRow lRef = (ImportAquittanceDataSet.CheckReferenceRow)this.importAquittanceDataSet.CheckReference.Rows[0];
						this.Grid.Rows[lRow].Cells[this.idColumn.Index].Value = lRef.Id;
						// ide jón az együttes referencia azonositó, ha van
						this.Grid.Rows[lRow].Cells[this.referenceColumn.Index].Value = lRef.Reference;
						this.Grid.Rows[lRow].Cells[this.remainAmountColumn.Index].Value = lRef.RemainAmount;
						this.Grid.Rows[lRow].Cells[this.identColumn.Index].Value = lRef.Identifier;
						this.Grid.Rows[lRow].Cells[this.partnerRefColumn.Index].Value = lRef.Name;
						this.Grid.Rows[lRow].Cells[this.debitManagementReferenceIdColumn.Index].Value = lRef.DebitManagementReferenceId;
						
						
						// The text file carries no partner name, so the matched name fills this
						// column as well.
						this.Grid.Rows[lRow].Cells[this.partnerColumn.Index].Value = lRef.Name;

						lRow++;
					}
				}

			}
			catch (Exception ex)
			{
				CMessageBox.Warning(ex.Message);
			}
		}
		/// <summary>
		/// Feltöltés Cobraból
		/// </summary>
		private void ImportFromGardatra()
		{
			if (this.Grid.Rows.Count > 0)
			{
				if (CMessageBox.Show("Az adatok felülírásra kerülnek. Folytatni?", "Adatok betöltése", MessageBoxButtons.YesNo, null, MessageBoxDefaultButton.Button1, null) == DialogResult.No)
					return;
			}

			try
			{
				// If the date edit does not hold a DateTime the cast throws and the catch shows
				// the message. Because the fill comes first, a failure here leaves the existing
				// grid rows in place.
				this.financeAcquittanceTableAdapter.Fill(this.gardatraImportAquittanceDataSet.FinanceAcquittance, (DateTime)this.dateEdit.Value);
				this.Grid.Rows.Clear();
				int lRow = 0;
				foreach (GardatraImportAquittanceDataSet.FinanceAcquittanceRow lFinanceAcquittanceRow in this.gardatraImportAquittanceDataSet.FinanceAcquittance.Rows)
				{
					// Rows from this source are matched by voucher number only, with no fallback
					// lookup.
					this.checkReferenceTableAdapter.Fill(this.importAquittanceDataSet.CheckReference, lFinanceAcquittanceRow.VoucherNum);
					if (this.importAquittanceDataSet.CheckReference.Rows.Count > 0)
					{
						this.Grid.Rows.Add(1);
						this.Grid.Rows[lRow].Cells[this.vouchernumColumn.Index].Value = lFinanceAcquittanceRow.VoucherNum;
						this.Grid.Rows[lRow].Cells[this.paidAmountColumn.Index].Value = lFinanceAcquittanceRow.Amount;
						this.Grid.Rows[lRow].Cells[this.paidDateColumn.Index].Value = lFinanceAcquittanceRow.CompletionDate;
						this.Grid.Rows[lRow].Cells[this.partnerColumn.Index].Value= lFinanceAcquittanceRow.PartnerName;
						this.Grid.Rows[lRow].Cells[this.partnerIdColumn.Index].Value = lFinanceAcquittanceRow.PartnerId;
						this.Grid.Rows[lRow].Cells[this.bankPenztarColumn.Index].Value = lFinanceAcquittanceRow.FinanceSource;
						ImportAquittanceDataSet.CheckReferenceRow lRef = (ImportAquittanceDataSet.CheckReferenceRow) this.importAquittanceDataSet.CheckReference.Rows[0];
						this.Grid.Rows[lRow].Cells[this.idColumn.Index].Value = lRef.Id;
						this.Grid.Rows[lRow].Cells[this.referenceColumn.Index].Value = lRef.Reference;
						this.Grid.Rows[lRow].Cells[this.remainAmountColumn.Index].Value = lRef.RemainAmount;
						this.Grid.Rows[lRow].Cells[this.identColumn.Index].Value = lRef.Identifier;
						this.Grid.Rows[lRow].Cells[this.partnerRefColumn.Index].Value = lRef.Name;
						this.Grid.Rows[lRow].Cells[this.debitManagementReferenceIdColumn.Index].Value = lRef.DebitManagementReferenceId;
						lRow++;
					}
				}
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(ex.Message);
			}
		}
		/// <summary>
		/// Grid összes sorának törlése
		/// </summary>
		private void deleteAllRowBtn_Click(object sender, EventArgs e)
		{
			// Clears only the grid; nothing in the database changes.
			this.Grid.Rows.Clear();
		}

		void identColumn_ColumnLookup(int ColumnIndex, int RowIndex, EditBase Sender)
		{
			var debitBrowser = new Gardatra.Conto.DebitManagement.DebitManagementBrowser(false, false);
			if (debitBrowser.SafeShowDialog() == DialogResult.OK)
			{
				// Setting the id makes the row count in OnPerformAction.
				this.Grid.Rows[RowIndex].Cells[this.idColumn.Index].Value = debitBrowser.DebitId;
				this.Grid.Rows[RowIndex].Cells[this.identColumn.Index].Value = debitBrowser.DebitIdent;
				// The reference matched for the earlier debt does not belong to this one.
				this.Grid.Rows[RowIndex].Cells[this.debitManagementReferenceIdColumn.Index].Value = null;
			}
		}

		/// <summary>
		/// Picking a status preselects the archive file stored on that status. If the status has
		/// none, or is not found, the archive combo is cleared.
		/// </summary>
		private void statusCombo_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (this.statusCombo.SelectedValue != null)
			{
				ImportAquittanceDataSet.DebitManagementStatusRow lRow = null;
				lRow = this.importAquittanceDataSet.DebitManagementStatus.FindById((int) this.statusCombo.SelectedValue);
				if (lRow != null)
				{
					if (!lRow.IsDebitManagementFileNull())
					{
						this.archiveFileCombo.SelectedValue = lRow.DebitManagementFile;
					}
					else
						this.archiveFileCombo.SelectedIndex = -1;
				}
				else
					this.archiveFileCombo.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// A hidden Ctrl+Alt+Esc shortcut, behind a confirmation, deletes the recorded settlements
		/// matching the grid rows. Every other key returns early.
		/// </summary>
		private void Grid_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.Grid.RowCount == 0)
				return;
			if (e.Alt && e.Control && e.KeyCode == Keys.Escape)
			{
				#region Kerdes
				if (CMessageBox.Show(this, "Összes ügylet rölése indulhat indulhat?", "Rejtett művelet: ügyletek törlése", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, string.Empty) == DialogResult.No) return;
				#endregion
			}
			else
				return;

			bool lOpenned = false;

			// No transaction is used here, so each DELETE takes effect on its own. A failure
			// midway leaves the earlier deletes in place.
			SqlConnection lConn = this.Connection;
			if (lConn.State == ConnectionState.Closed)
			{
				lConn.Open();
				lOpenned = true;
			}
			try
			{
				using (SqlCommand lCommand = new SqlCommand())
				{
					lCommand.Connection = lConn;
					foreach (DataGridViewRow lRow in this.Grid.Rows)
					{
						// Only rows holding an int debt id, an int reference id and a decimal
						// amount are used; any other row is skipped.
						if (lRow.Cells[this.idColumn.Index].Value is int && lRow.Cells[this.debitManagementReferenceIdColumn.Index].Value is int &&
							lRow.Cells[this.paidAmountColumn.Index].Value is decimal)
						{
							lCommand.Parameters.Clear();
							// Removes every settlement with the same debt, amount and reference,
							// so two identical payments are both deleted.
							lCommand.CommandText = @"DELETE FROM DebitManagementAquittance WHERE DebitManagementId = @DebitManagementId 
                                                                                            AND PaidAmount = @PaidAmount 
                                                                                            AND DebitManagementReferenceId = @DebitManagementReferenceId";
							lCommand.Parameters.Add(new SqlParameter("@DebitManagementId", (int) lRow.Cells[this.idColumn.Index].Value));
							lCommand.Parameters.Add(new SqlParameter("@DebitManagementReferenceId", (int)lRow.Cells[this.debitManagementReferenceIdColumn.Index].Value));
							lCommand.Parameters.Add(new SqlParameter("@PaidAmount", (decimal)lRow.Cells[this.paidAmountColumn.Index].Value));
							lCommand.ExecuteNonQuery();
						}
					}
				}
				// Only an SqlException is caught. The grid is cleared only when every delete
				// succeeded.
				CMessageBox.Success();
				this.Grid.Rows.Clear();
			}
			catch (SqlException ex)
			{
				CMessageBox.Warning(this, ex.Message);
			}
			finally
			{
				if (lOpenned)
					lConn.Close();
			}
		}

		#endregion
	}
}
