/*
 * Imports overdue receivables as debt-management records. Rows reach the grid from one of two
 * sources: a tab-separated text file, or receivables read through the finance adapters, chosen by
 * the flag passed to the constructor. Text loading also creates or refreshes the partner of each
 * line, in its own transaction, before matching that line to a partner or an open debt.
 * OnPerformAction then writes every grid row in a single transaction. For each row it creates a
 * new debt or adds to a linked one, adds at most one event per debt per day, adds a reference row
 * and stores a change log. A text file is moved to the archive folder before the commit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Gardatra.Base;
using Gardatra.Custom;
using Gardatra.Conto.Login;
using Gardatra.Conto.Partner;
using Gardatra.Util;
using Gardatra.Conto.Data;
using Gardatra.Conto.DebitManagement;

namespace Invoicing.Import
{
  public partial class ImportDebit : ActionBase
  {
    /// <summary>
    /// Loaded once in ImportDebit_Load. It supplies the start status, the voucher format, the
    /// channel ids, the client-number kind and the archive path used during saving and partner
    /// creation.
    /// </summary>
    SettingsValue settingsValue = new Gardatra.Conto.DebitManagement.SettingsValue();
    /// <summary>
    /// Reused for every new debt. Each of its properties is set again before ToString, so no value
    /// carries over from the previous row.
    /// </summary>
    VoucherNumber mVoucherNumber = new Gardatra.Util.VoucherNumber();
    /// <summary>
    /// Set only by the constructor. It decides which input panel is shown, which loader the fill-up
    /// button calls, and whether MoveToArchive does anything.
    /// </summary>
    private bool mIsGardatra = false;

    /// <summary>
    /// Field separator for text import lines. Split treats each character of this string as a
    /// separator, so only the tab is used.
    /// </summary>
    private string delimiter = "\t";

    ///<summary>Konstruktor</summary>
    public ImportDebit(bool pIsGardatra)
    {
      // InitializeComponent must run first, because it creates the adapters and controls that the
      // connection setup and the Load handler use.
      InitializeComponent();
      SetConnection();
      mIsGardatra = pIsGardatra;
    }

    private void ImportDebit_Load(object sender, EventArgs e)
    {
      // The designer bound this combo to a dataset table. Here it is rebound to the encoding list,
      // with UTF-8 preselected.
      encodingCombo.DataSource = EncodingEnum.Names;
      encodingCombo.ValueMember = "Id";
      encodingCombo.DisplayMember = "Name";
      encodingCombo.SelectedValue = EncodingEnum.utf8;

      taxYearTableAdapter.Fill(importDebitDataSet.TaxYear);
      taxYearCombo.SelectedValue = Globals.CurrentTaxYearId;
      // Receivable files are filtered by the selected tax year. If Globals.CurrentTaxYearId is not
      // among the filled years, SelectedValue stays null and this cast throws.
      financeReceivableFileTableAdapter.Fill(importDebitDataSet.FinanceReceivableFile, (int)taxYearCombo.SelectedValue);

      // A single receivable file is preselected. With none, or with several, the user must choose.
      if (importDebitDataSet.FinanceReceivableFile.Rows.Count == 1)
        receivableFileCombo.SelectedValue = (int)importDebitDataSet.FinanceReceivableFile.Rows[0][importDebitDataSet.FinanceReceivableFile.IdColumn];

      settingsValue.Load();

      contoUserTableAdapter.Fill(importDebitDataSet.ContoUser);
      // The responsible user defaults to the static user id. FillCoupledDataByName and
      // FillCoupledDataById copy this default into each grid row.
      userCombo.SelectedValue = ContoUser.Id;

      debitManagementFileTableAdapter.Fill(importDebitDataSet.DebitManagementFile);
      // As with the receivable file, only a single debt file is preselected. Otherwise the combo
      // is left empty, and both ImportFromText and OnPerformAction refuse to continue until one is
      // chosen.
      if (importDebitDataSet.DebitManagementFile.Rows.Count == 1)
      {
        DebitManagementFileCombo.SelectedValue = (int)importDebitDataSet.DebitManagementFile.Rows[0][importDebitDataSet.DebitManagementFile.IdColumn];
      }
      else DebitManagementFileCombo.SelectedIndex = -1;

      debitTextBox.Text = "Számlatartozás";
      eventTextBox.Text = "Kapcsolatfelvétel";
      eventDescriptionTxtBox.Text = "Tartozáshoz partnerrel kapcsolatfelvétel";
      
      // The text panel is visible by default. The receivable panel replaces it only when the flag
      // is set.
      if (mIsGardatra)
      {
        gardatraImportPanel.Visible = true;
        textImportPanel.Visible = false;
      }

      // Opens the debt browser from the identifier cell, so the user can link a row to an existing
      // debt by hand.
      identColumn.ColumnLookup += new TextColumn.ColumnLookupHandler(identColumn_ColumnLookup);
    }

    protected override void OnPerformAction()
    {
      // An empty grid makes the action a no-op: there are no warnings and no confirmation.
      if (Grid.Rows.Count == 0) return;

      // These defaults are needed by any row that creates a new debt or event, so the check is
      // made once before the transaction starts.
      if (DebitManagementFileCombo.SelectedValue == null
           || userCombo.SelectedValue == null
          || debitTextBox.TextLength == 0
          || eventTextBox.TextLength == 0)
      {
        CMessageBox.Warning(this, CMessageBox.MsgErrNotNull);
        return;
      }

      if (CMessageBox.Show(this, "Művelet indulhat?", string.Empty,
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

      // These three tables are reused as scratch buffers for each row's inserts and updates.
      // Clearing them first keeps rows left from an earlier run from being written again.
      importDebitDataSet.DebitManagementEvent.Rows.Clear();
      importDebitDataSet.DebitManagementReference.Rows.Clear();
      importDebitDataSet.DebitManagement.Rows.Clear();

      WaitBox waitBox = new WaitBox();
      waitBox.Line = "Hosszantartó művelet";
      waitBox.Start("Tartozások rögzítése", false);

      ImportDebitDataSet.DebitManagementReferenceRow debitReferneceRow = null;
      ImportDebitDataSet.DebitManagementEventRow debitEventRow = null;
      ImportDebitDataSet.DebitManagementRow debitRow = null;

      bool isFillData = false;
      bool connectionOpened = false;

      //Ha nem nyílt meg adatkapcsolat, akkor itt meg kell nyitni
      if (Connection.State == ConnectionState.Closed)
      {
        // connectionOpened remembers that this method opened the connection, so the finally block
        // closes it only in that case and leaves a connection opened by the caller open.
        Connection.Open();
        connectionOpened = true;
      }

      // Every adapter that reads or writes during the loop must share the same connection and
      // transaction. A check query on another connection could not see the rows inserted earlier
      // in this run.
      debitManagementTableAdapter.Connection = Connection;
      debitManagementReferenceTableAdapter.Connection = Connection;
      debitManagementEventTableAdapter.Connection = Connection;
      debitFileTableAdapter.Connection = Connection;
      checkReferenceTableAdapter.Connection = Connection;
      checkDebitManagementReferenceTableAdapter.Connection = Connection;
      checkDebitManagementEventTableAdapter.Connection = Connection;

      // A single transaction covers all rows. A failure at any row rolls back every debt, counter,
      // event and reference written so far.
      SqlTransaction transaction = Connection.BeginTransaction();

      debitManagementTableAdapter.Transaction = transaction;
      debitManagementReferenceTableAdapter.Transaction = transaction;
      debitManagementEventTableAdapter.Transaction = transaction;
      debitFileTableAdapter.Transaction = transaction;
      checkReferenceTableAdapter.Transaction = transaction;
      checkDebitManagementReferenceTableAdapter.Transaction = transaction;
      checkDebitManagementEventTableAdapter.Transaction = transaction;

      try
      {
        // The error markers from a previous failed run are cleared first, so that only the row
        // that fails this time is flagged.
        foreach (DataGridViewRow row in Grid.Rows)
        {
          if (row.IsNewRow)
            continue;
          else row.ErrorText = string.Empty;
        }

        // Counts only the rows actually saved. Rows skipped as duplicate references are not
        // counted, so the success message can be lower than the grid's row count.
        int rownum = 0;

        foreach (DataGridViewRow row in Grid.Rows)
        {
          if (row.IsNewRow)
            continue;

          // Every row must carry a debt file id of at least 1 or the whole import is aborted.
          if (row.Cells[fileColumn.Index].Value == null
            || (int)row.Cells[fileColumn.Index].Value < 1
            || DebitManagementFileCombo.SelectedValue == null
            )
          {
            row.ErrorText = "Ügylet állomány hiányzik";
            throw new InvalidValueException("Ügylet állomány hiányzik");
          }

          isFillData = false;

          if (!(row.Cells[idColumn.Index].Value is int && (int)row.Cells[idColumn.Index].Value != 0))
          {
            if (row.Cells[partnerDebitColumn.Index].Value == null)
            {
              row.ErrorText = "Új ügylethez partner megadása kötelező";
              throw new InvalidValueException("Új ügylethez partner megadása kötelező");
            }
          }

          // When duplicates are filtered, a row whose reference and payment deadline already exist
          // is skipped silently. Its amount is neither added nor recorded.
          if ((referenceOnlyOnceCheckBox.Checked) && row.Cells[referenceColumn.Index].Value is string)
          {
            checkDebitManagementReferenceTableAdapter.Fill(importDebitDataSet.CheckDebitManagementReference, row.Cells[referenceColumn.Index].Value.ToString(), (DateTime)row.Cells[paidDeadlineColumn.Index].Value);
            if (importDebitDataSet.CheckDebitManagementReference.Rows.Count > 0) continue;
          }

          // A row linked to a debt (by the lookup or the load's matching) is added to that debt.
          // For another aggregated row the partner identifier is used to look up an existing open
          // debt. If one is found, the row's amount is added to that debt instead of creating a new one.
          bool linked = row.Cells[idColumn.Index].Value is int && (int)row.Cells[idColumn.Index].Value != 0;
          // The psum cell is set on every row by FillKivalasztvaColumn after each load, so the
          // bool cast finds a value. Receivable rows carry no partner identifier, so for them this
          // lookup is skipped.
          if (!linked && (bool)row.Cells[psumColumn.Index].Value && row.Cells[partnerIdentColumn.Index].Value is string)
          {
            checkReferenceTableAdapter.FillByClientNo(importDebitDataSet.CheckReference, row.Cells[partnerIdentColumn.Index].Value.ToString());

            if (importDebitDataSet.CheckReference.Rows.Count > 0)
            {
              row.Cells[idColumn.Index].Value = (int)importDebitDataSet.CheckReference.Rows[0][importDebitDataSet.CheckReference.IdColumn];
            }
            else isFillData = true;
          }
          else isFillData = !linked;

          // The change-log text is taken from the debt table before this row creates or changes
          // anything. It is stored after all writes for the row, with the debt's AvatarId.
          string changeLogText = ChangeLog.MakeRecordChangeLog(importDebitDataSet.DebitManagement);

          if (isFillData)
          {
            // A new debt is created only when the row is not linked. The earlier check has already
            // thrown for an unlinked row without a partner, so the partner cast below finds a
            // value.
            debitRow = importDebitDataSet.DebitManagement.NewDebitManagementRow();
            debitRow.DebitManagementFileId = (int)row.Cells[fileColumn.Index].Value;
            debitRow.PartnerId = (int)row.Cells[partnerDebitColumn.Index].Value;

            if (row.Cells[phoneColumn.Index].Value is string)
              debitRow.DefaultSmsNumber = row.Cells[phoneColumn.Index].Value.ToString();

            if (row.Cells[emailColumn.Index].Value is string)
              debitRow.DefaultEmailAddress = row.Cells[emailColumn.Index].Value.ToString();

            debitRow.Name = debitTextBox.Text;
            debitRow.DebitAmount = (decimal)row.Cells[amountColumn.Index].Value;
            debitRow.PaymentDeadline = (DateTime)row.Cells[paidDeadlineColumn.Index].Value;
            debitRow.IsArrenged = false;
            debitRow.IsClosed = false;

            // A per-row user chosen in the grid wins. An empty cell falls back to the default
            // responsible user from the combo.
            if (row.Cells[userColumn.Index].Value == null)
            {
              debitRow.ContoUserId = (int)userCombo.SelectedValue;
            }
            else
            {
              debitRow.ContoUserId = (int)row.Cells[userColumn.Index].Value;
            }

            // Every imported debt starts with the configured start status, a fixed interest rate
            // of 5.0 and unarranged, open flags.
            debitRow.TypeId = settingsValue.StartStatusId;
            debitRow.IsFixInterest = true;
            debitRow.InterestRate = 5.0M;
            debitRow.DebitAmount = (decimal)row.Cells[amountColumn.Index].Value;

            //azonosítást és számlát generálni

            debitFileTableAdapter.Fill(importDebitDataSet.DebitFile, debitRow.DebitManagementFileId);
            // The debt file row holds the running counter and the voucher sign. The file id was
            // validated to be at least 1, and Rows[0] assumes that the file exists.
            ImportDebitDataSet.DebitFileRow debitFileRow = (ImportDebitDataSet.DebitFileRow)importDebitDataSet.DebitFile.Rows[0];

            // Example: if CurrentCounter is 41, the debt gets ordinal 42, its identifier is
            // formatted from 42, and 42 is written back as the counter. The next new debt in the
            // same run then gets 43.
            debitRow.Ordinalnumber = debitFileRow.CurrentCounter + 1;
            mVoucherNumber.Format = (VoucherNumber.Formats)settingsValue.VoucherFormat;
            mVoucherNumber.Counter = debitRow.Ordinalnumber;
            mVoucherNumber.Digits = settingsValue.VoucherDigits;
            mVoucherNumber.SeparatorFirst = settingsValue.VoucherSepFirst;
            mVoucherNumber.SeparatorLast = settingsValue.VoucherSepLast;
            mVoucherNumber.Year = settingsValue.YearNum;
            mVoucherNumber.Sign = debitFileRow.VoucherSign;
            debitRow.Identifier = mVoucherNumber.ToString();

            // The counter is saved inside the same transaction, so a rollback also undoes the
            // numbers handed out in this run.
            debitFileRow.CurrentCounter = debitFileRow.CurrentCounter + 1;
            debitFileTableAdapter.Update(importDebitDataSet.DebitFile);

            importDebitDataSet.DebitManagement.AddDebitManagementRow(debitRow);
            // Update writes only the pending row. Rows saved in earlier iterations are no longer
            // pending, so they are not inserted twice.
            debitManagementTableAdapter.Update(importDebitDataSet.DebitManagement);

            if (isFillData)
            {
              new MakeStatusProcess().MakeStatusProcessRow(debitRow.Id, debitRow.TypeId, 0, 0, Connection, transaction);
            }
          }
          else
          {
            // For a linked row the existing debt is loaded by id. ClearBeforeFill replaces the
            // table content, so Rows[0] is that debt.
            debitManagementTableAdapter.Fill(importDebitDataSet.DebitManagement, (int)row.Cells[idColumn.Index].Value);
            debitRow = (ImportDebitDataSet.DebitManagementRow)importDebitDataSet.DebitManagement.Rows[0];

            // The debt keeps the later of its own deadline and the row's deadline. Example: a debt
            // due on the 10th joined by a row due on the 20th becomes due on the 20th.
            if (debitRow.PaymentDeadline < (DateTime)row.Cells[paidDeadlineColumn.Index].Value)
            {
              debitRow.PaymentDeadline = (DateTime)row.Cells[paidDeadlineColumn.Index].Value;
            }

            // The row's amount is added to the debt's total. Three rows of 100 aggregated into one
            // debt leave it at 300 plus its earlier amount.
            debitRow.DebitAmount += (decimal)row.Cells[amountColumn.Index].Value;
            debitManagementTableAdapter.Update(importDebitDataSet.DebitManagement);
          }

          // At most one event is created per debt per day. Several rows joined to the same debt in
          // one run therefore share a single event.
          checkDebitManagementEventTableAdapter.Fill(importDebitDataSet.CheckDebitManagementEvent, DateTime.Today, debitRow.Id);

          if (importDebitDataSet.CheckDebitManagementEvent.Rows.Count == 0)
          {
            debitEventRow = importDebitDataSet.DebitManagementEvent.NewDebitManagementEventRow();

            debitEventRow.DebitManagementId = debitRow.Id;
            debitEventRow.Reference = "-";
            debitEventRow.Name = eventTextBox.Text;
            debitEventRow.Description = eventDescriptionTxtBox.Text;
            debitEventRow.EventDate = DateTime.Today;
            debitEventRow.PaymentDeadline = DateTime.Today;
            debitEventRow.TypeId = (int)DebitEventType.NeedToSendMsg;
            debitEventRow.IsSms = false;
            debitEventRow.IsEmail = false;
            debitEventRow.IsLetter = false;
            debitEventRow.IsAllowGroupEmail = true;
            // With the closing option, the event is stored with the cancelled type and a fixed
            // description instead of a pending message.
            if (closingEventCheckBox.Checked)
            {
              debitEventRow.TypeId = (int)DebitEventType.Storno;
              debitEventRow.StornoDescription = "Tömeges importnál 'Teendő lezárással' beállítás miatt";
            }
            importDebitDataSet.DebitManagementEvent.AddDebitManagementEventRow(debitEventRow);
            debitManagementEventTableAdapter.Update(importDebitDataSet.DebitManagementEvent);
          }

          // Every saved row adds its own reference row, even when its amount was merged into an
          // existing debt. This keeps a trace of each invoice.
          debitReferneceRow = importDebitDataSet.DebitManagementReference.NewDebitManagementReferenceRow();
          debitReferneceRow.Reference = row.Cells[referenceColumn.Index].Value.ToString();
          debitReferneceRow.DebitManagementId = debitRow.Id;
          debitReferneceRow.PaidDeadline = (DateTime)row.Cells[paidDeadlineColumn.Index].Value;
          debitReferneceRow.Amount = (decimal)row.Cells[amountColumn.Index].Value;
          importDebitDataSet.DebitManagementReference.AddDebitManagementReferenceRow(debitReferneceRow);

          if (debitReferneceRow.PaidDeadline < (DateTime)row.Cells[paidDeadlineColumn.Index].Value)
          {
            debitReferneceRow.PaidDeadline = (DateTime)row.Cells[paidDeadlineColumn.Index].Value;
          }

          debitManagementReferenceTableAdapter.Update(importDebitDataSet.DebitManagementReference);

          // Stored within the transaction, so a later failure also removes the log entry.
          ChangeLog.StoreRecordChangeLog(changeLogText, debitRow.AvatarId, ContoUser.Id, Connection, transaction);

          rownum++;
        }

        waitBox.Stop();

        // The file is moved before the commit. If the move throws, the catch rolls back the whole
        // import, and the file stays where it was.
        if (settingsValue.BackupPath.Length > 0)
          MoveToArchive();

        //rögzítés
        transaction.Commit();
        CMessageBox.Success(rownum + " lejárt számla adat sikeresen rögzítve");

        // The grid is cleared only after the commit, so a failed import keeps the loaded rows.
        Grid.Rows.Clear();
      }
      catch (Exception ex)
      {
        // The waiting box is stopped before the rollback and warning, so that the message is not
        // hidden behind it. The grid is not cleared, and the row that failed keeps its ErrorText.
        waitBox.Stop();
        transaction.Rollback();
        CMessageBox.Warning(this, ex.Message);
      }
      finally
      {
        // Runs on success and on failure. The window is closed only when the hidden close option
        // is checked.
        if (connectionOpened)
          Connection.Close();

        if (closeWindowCheckBox.Checked)
        {
          try
          {
            Close();
          }
          catch
          {
          }
        }
      }
    }

    /// <summary>
    /// Only text imports have a file to move. The file keeps its name inside BackupPath. File.Move
    /// throws if a file of that name already exists there, which aborts the save.
    /// </summary>
    private void MoveToArchive()
    {
      if (!mIsGardatra && TextFilePathEditEdit.TextLength > 0)
      {
        string fileNev = TextFilePathEditEdit.Text;
        string fileNevonly = System.IO.Path.GetFileName(TextFilePathEditEdit.Text);

        string ujfile = System.IO.Path.Combine(settingsValue.BackupPath, fileNevonly);

        System.IO.File.Move(fileNev, ujfile);
      }
    }

    #region events

    /// <summary>
    /// Loads rows from the source chosen at construction. Afterwards every row is marked for
    /// aggregation, and the select-all box is checked to match.
    /// </summary>
    private void importDataFillupBtn_Click(object sender, EventArgs e)
    {
      if (mIsGardatra)
      {
        ImportFromGardatra();
      }
      else
      {
        ImportFromText();
      }


      FillKivalasztvaColumn(true);
      kijelolesCheckBox.Checked = true;
    }

    private void TextFilePathEditEdit_EditLookup(object sender, EventArgs e)
    {
      MakeOpenDialog();
    }

    private void OpenDialogBtn_Click(object sender, EventArgs e)
    {
      MakeOpenDialog();
    }
    
    /// <summary>
    /// Either the path field's lookup or the button opens this dialog. Only .txt files are offered,
    /// and a cancelled dialog leaves the path unchanged.
    /// </summary>
    private void MakeOpenDialog()
    {
      OpenFileDialog dialog = new OpenFileDialog();
      dialog.Filter = "TEXT Files (*.txt)|*.txt";
      dialog.DefaultExt = "txt";

      if (dialog.ShowDialog() == DialogResult.OK)
      {
        TextFilePathEditEdit.Value = dialog.FileName;
      }
    }

    /// <summary>
    /// Text import. The path, the default debt file and the encoding must all be set. Existing grid
    /// rows are replaced only after the user confirms.
    /// </summary>
    private void ImportFromText()
    {
      if (TextFilePathEditEdit.DataField.Value == null)
        return;

      if (DebitManagementFileCombo.SelectedValue == null)
      {
        CMessageBox.Warning(this, "Alapértelmezett ügylet állomány hiányzik");
        return;
      }

      if (encodingCombo.SelectedValue == null)
      {
        CMessageBox.Warning(this, "Kódolás nincs kiválasztva");
        return;
      }

      if (Grid.Rows.Count > 0)
      {
        if (CMessageBox.Show("Az adatok felülírásra kerülnek. Folytatni?", "Adatok betöltése", System.Windows.Forms.MessageBoxButtons.YesNo, null, System.Windows.Forms.MessageBoxDefaultButton.Button1, null) == System.Windows.Forms.DialogResult.No) return;
      }

      try
      {
        System.IO.StreamReader sr = null;
        string content;
        int rownum = 0;

        // Maps each encoding option to a reader. Code pages 1252 and 1250 serve the two ANSI
        // choices, and the unicode option is read as UTF-32.
        switch ((EncodingEnum)encodingCombo.SelectedValue)
        {
          case EncodingEnum.ansi:
            sr = new System.IO.StreamReader(TextFilePathEditEdit.Text, Encoding.GetEncoding(1252));
            break;
          case EncodingEnum.ansi_Central_European:
            sr = new System.IO.StreamReader(TextFilePathEditEdit.Text, Encoding.GetEncoding(1250));
            break;
          case EncodingEnum.utf16:
            sr = new System.IO.StreamReader(TextFilePathEditEdit.Text, Encoding.Unicode);
            break;
          case EncodingEnum.utf7:
            sr = new System.IO.StreamReader(TextFilePathEditEdit.Text, Encoding.UTF7);
            break;
          case EncodingEnum.utf8:
            sr = new System.IO.StreamReader(TextFilePathEditEdit.Text, Encoding.UTF8);
            break;
          case EncodingEnum.unicode:
            sr = new System.IO.StreamReader(TextFilePathEditEdit.Text, Encoding.UTF32);
            break;
        }

        content = sr.ReadToEnd();
        sr.Close();
        rownum = 0;

        // Lines are split on the platform newline, and blank lines are skipped. rownum follows the
        // grid index, because the grid is cleared just before the loop.
        string[] rows = System.Text.RegularExpressions.Regex.Split(content, Environment.NewLine);
        Grid.Rows.Clear();

        foreach (string stringRow in rows)
        {
          if (stringRow == "") continue;

          // Expected field order: 0 partner name, 1 partner identifier, 2 reference, 3 payment
          // deadline, 4 amount. Fields 5–7 hold contact, phone and email, and 8–13 hold the real
          // and postal address. A line with fewer than five fields throws on an index, which ends
          // the whole load.
          string[] parts = stringRow.Replace("\r\t", "\n").Split(delimiter.ToCharArray());

          Grid.Rows.Add(1);
          Grid.Rows[rownum].Cells[partnernameColumn.Index].Value = parts[0];
          Grid.Rows[rownum].Cells[partnerIdentColumn.Index].Value = parts[1];
          Grid.Rows[rownum].Cells[referenceColumn.Index].Value = parts[2];
          Grid.Rows[rownum].Cells[paidDeadlineColumn.Index].Value = parts[3];
          Grid.Rows[rownum].Cells[amountColumn.Index].Value = parts[4];

          // Contact, phone and email are read only when the line has at least eight fields.
          // Shorter lines leave these cells empty, and null is passed on to CheckPartner.
          if (parts.Length > 7)
          {
            Grid.Rows[rownum].Cells[contactColumn.Index].Value = parts[5];
            Grid.Rows[rownum].Cells[phoneColumn.Index].Value = parts[6];
            Grid.Rows[rownum].Cells[emailColumn.Index].Value = parts[7];
          }

          string contact = null;
          if (Grid.Rows[rownum].Cells[contactColumn.Index].Value is string)
            contact = Grid.Rows[rownum].Cells[contactColumn.Index].Value.ToString();

          string phone = null;
          if (Grid.Rows[rownum].Cells[phoneColumn.Index].Value is string)
            phone = Grid.Rows[rownum].Cells[phoneColumn.Index].Value.ToString();

          string email = null;
          if (Grid.Rows[rownum].Cells[emailColumn.Index].Value is string)
            email = Grid.Rows[rownum].Cells[emailColumn.Index].Value.ToString();


          // CheckPartner runs first, so a partner it has just created can be found by the matching
          // that follows. Matching by identifier uses field 1, matching by name uses field 0.
          if (partnerIdentByClientNoRadioBtn.Checked)
          {
            CheckPartner(stringRow, contact, phone, email, false);
            FillCoupledDataByName(rownum, parts[1], false);
          }
          else
          {
            CheckPartner(stringRow, contact, phone, email, true);
            FillCoupledDataByName(rownum, parts[0], true);
          }

          rownum++;
        }

        if (Grid.RowCount == 0)
        {
          CMessageBox.Warning(this, CMessageBox.MsgWarTableEmpty);
        }
      }
      catch (Exception ex)
      {
        // Any failure, including one rethrown from CheckPartner, stops loading at that line. Rows
        // already added stay in the grid.
        CMessageBox.Warning(ex.Message);
      }
    }

    /// <summary>
    /// Fills a text-import row with the default debt file and user, then tries to link the row to
    /// an open debt or a partner. The match is made either by name prefix or by the exact client
    /// number.
    /// </summary>
    private void FillCoupledDataByName(int pRowIndex, string pPartnerIdent, bool pByName)
    {
      //azonosító
      if (DebitManagementFileCombo.SelectedValue != null)
        Grid.Rows[pRowIndex].Cells[fileColumn.Index].Value = (int)DebitManagementFileCombo.SelectedValue;

      if (userCombo.SelectedValue != null)
        Grid.Rows[pRowIndex].Cells[userColumn.Index].Value = (int)userCombo.SelectedValue;

      // Name matching uses only the first N characters as a LIKE prefix. Example: with N = 3,
      // "Kovács Kft" searches "Kov%". A name of two characters, "AB", searches "AB%".
      int findlength = (int)numericUpDown1.Value;

      if (pPartnerIdent.Length < findlength)
        findlength = pPartnerIdent.Length;

      string coupleIdent = pPartnerIdent.Substring(0, findlength);

      try
      {

        // The designer creates aggregateCheckBox checked and hidden, and this file never changes
        // it. As designed, this branch is the one that runs.
        if (aggregateCheckBox.Checked)
        {
          if (pByName)
          {
            checkReferenceTableAdapter.Fill(importDebitDataSet.CheckReference, coupleIdent + "%");
          }
          else
          {
            checkReferenceTableAdapter.FillByClientNo(importDebitDataSet.CheckReference, pPartnerIdent);
          }

          if (importDebitDataSet.CheckReference.Rows.Count == 0)
          {
            if (pByName)
            {
              checkPartnerTableAdapter.Fill(importDebitDataSet.CheckPartner, coupleIdent + "%");
            }
            else
            {
              checkPartnerTableAdapter.FillByClientNo(importDebitDataSet.CheckPartner, pPartnerIdent);
            }

            // A partner is set only on a unique match. No match or several matches leave the
            // partner cell empty, and OnPerformAction then rejects that unlinked row.
            if (importDebitDataSet.CheckPartner.Rows.Count == 1)
            {
              ImportDebitDataSet.CheckPartnerRow checkPartnerRow = (ImportDebitDataSet.CheckPartnerRow)importDebitDataSet.CheckPartner.Rows[0];
              Grid.Rows[pRowIndex].Cells[partnerDebitColumn.Index].Value = checkPartnerRow.Id;
            }
          }
          else
          {
            ImportDebitDataSet.CheckReferenceRow checkReferenceRow = (ImportDebitDataSet.CheckReferenceRow)importDebitDataSet.CheckReference.Rows[0];
            Grid.Rows[pRowIndex].Cells[idColumn.Index].Value = checkReferenceRow.Id;
            Grid.Rows[pRowIndex].Cells[identColumn.Index].Value = checkReferenceRow.Identifier;
            Grid.Rows[pRowIndex].Cells[partnerDebitColumn.Index].Value = checkReferenceRow.PartnerId;
            Grid.Rows[pRowIndex].Cells[fileColumn.Index].Value = checkReferenceRow.DebitManagementFileId;
            Grid.Rows[pRowIndex].Cells[userColumn.Index].Value = checkReferenceRow.ContoUserId;
          }
        }
        else
        {
          // Without aggregation the row is reset to a new debt and linked only to a partner, never
          // to an existing debt.
          Grid.Rows[pRowIndex].Cells[idColumn.Index].Value = 0;
          Grid.Rows[pRowIndex].Cells[identColumn.Index].Value = string.Empty;
          Grid.Rows[pRowIndex].Cells[fileColumn.Index].Value = (int)DebitManagementFileCombo.SelectedValue;
          Grid.Rows[pRowIndex].Cells[userColumn.Index].Value = (int)userCombo.SelectedValue;

          if (pByName)
          {
            checkPartnerTableAdapter.Fill(importDebitDataSet.CheckPartner, coupleIdent + "%");
          }
          else
          {
            checkPartnerTableAdapter.FillByClientNo(importDebitDataSet.CheckPartner, pPartnerIdent);
          }

          if (importDebitDataSet.CheckPartner.Rows.Count == 1)
          {
            ImportDebitDataSet.CheckPartnerRow checkPartnerRow = (ImportDebitDataSet.CheckPartnerRow)importDebitDataSet.CheckPartner.Rows[0];
            Grid.Rows[pRowIndex].Cells[partnerDebitColumn.Index].Value = checkPartnerRow.Id;
          }
        }
      }
      catch (Exception ex)
      {
        CMessageBox.Warning(this, ex.Message);
      }
    }

    /// <summary>
    /// Creates the partner, with its head office, client number, phone/email channels and contact,
    /// when it is not found. When exactly one partner matches, it overwrites its name, payment
    /// defaults and address, and replaces all of its channels; several matches are left as they
    /// are. Everything runs in one transaction on this method's connection.
    /// </summary>
    private void CheckPartner(string pRow, string pContact, string pPhone, string pEmail, bool pByName)
    {
      // Re-splits the raw line the same way ImportFromText does, so the field indexes here match
      // those in the grid.
      string[] parts = pRow.Replace("\r\t", "\n").Split(delimiter.ToCharArray());

      int findlength = (int)numericUpDown1.Value;
      if (parts[0].Length < findlength) findlength = parts[0].Length;

      string coupleIdent = parts[0].Substring(0, findlength);

      if (pByName)
      {
        checkPartnerTableAdapter.Fill(importDebitDataSet.CheckPartner, coupleIdent + "%");
      }
      else
      {
        // Matching by client number uses field 1 exactly. Matching by name uses the prefix of
        // field 0, with the same length rule as FillCoupledDataByName.
        checkPartnerTableAdapter.FillByClientNo(importDebitDataSet.CheckPartner, parts[1]);
      }

      bool connectionOpened = false;

      //Ha nem nyílt meg adatkapcsolat, akkor itt meg kell nyitni
      if (Connection.State == ConnectionState.Closed)
      {
        connectionOpened = true;
        Connection.Open();
      }

      // Runs on the form's connection in a transaction of its own. It is committed per line,
      // before OnPerformAction's save transaction exists.
      SqlTransaction transaction = Connection.BeginTransaction();

      try
      {

        // No match creates a new partner with fixed payment, price and VAT defaults. A head office
        // department, a client number, channels and a contact follow.
        if (importDebitDataSet.CheckPartner.Rows.Count == 0)
        {
          importDebitDataSet.Partner.Clear();
          ImportDebitDataSet.PartnerRow partnerRow = importDebitDataSet.Partner.NewPartnerRow();
          partnerRow.Name = parts[0];
          partnerRow.PaymentId = 1;
          partnerRow.PriceTypeId = 1;
          partnerRow.VatRegistated = true;
          partnerRow.CashAccounting = false;
          importDebitDataSet.Partner.AddPartnerRow(partnerRow);
          partnerTableAdapter.Transaction = transaction;
          partnerTableAdapter.Update(importDebitDataSet.Partner);

          importDebitDataSet.Department.Clear();
          ImportDebitDataSet.DepartmentRow departmentRow = importDebitDataSet.Department.NewDepartmentRow();
          // The new partner's first department is given id 1, so department ids count within each
          // partner.
          departmentRow.Id = 1;
          departmentRow.Name = "Székhely";
          departmentRow.PartnerId = partnerRow.Id;
          departmentRow.LanguageId = "hu";
          departmentRow.RealAddrInherited = false;
          departmentRow.PostAddrReal = true;
          departmentRow.PostAddrInherited = true;
          departmentRow.InvoiceAddress = true;
          departmentRow.InvoicePostAddress = true;

          // The address is taken only from lines with exactly 14 fields. Postal parts are set only
          // when they are non-empty.
          if (parts.Length == 14)
          {
            departmentRow.RealZip = parts[8];
            departmentRow.RealCity = parts[9];
            departmentRow.RealStreet = parts[10];

            if (parts[11].Length > 0) departmentRow.PostZip = parts[11];
            if (parts[12].Length > 0) departmentRow.PostCity = parts[12];
            if (parts[13].Length > 0) departmentRow.PostStreet = parts[13];
          }

          importDebitDataSet.Department.AddDepartmentRow(departmentRow);
          departmentTableAdapter.Transaction = transaction;
          departmentTableAdapter.Update(importDebitDataSet.Department);

          importDebitDataSet.PartnerClientNo.Clear();
          ImportDebitDataSet.PartnerClientNoRow partnerClientNoRow = importDebitDataSet.PartnerClientNo.NewPartnerClientNoRow();
          partnerClientNoRow.PartnerId = partnerRow.Id;
          partnerClientNoRow.ClientNoId = settingsValue.ClientNoId;

          // An empty identifier field falls back to the new partner id padded to five digits.
          // Example: id 37 gives "00037".
          if (parts[1].Length > 0)
          {
            partnerClientNoRow.Value = parts[1];
          }
          else
          {
            partnerClientNoRow.Value = partnerRow.Id.ToString("00000");
          }

          importDebitDataSet.PartnerClientNo.AddPartnerClientNoRow(partnerClientNoRow);
          partnerClientNoTableAdapter.Transaction = transaction;
          partnerClientNoTableAdapter.Update(importDebitDataSet.PartnerClientNo);


          //Csatornák, elérhetőségek
          importDebitDataSet.DepartmentChannel.Clear();

          //telefon
          if (pPhone != null)
          {
            ImportDebitDataSet.DepartmentChannelRow phoneChannelRow = importDebitDataSet.DepartmentChannel.NewDepartmentChannelRow();
            phoneChannelRow.DepartmentId = departmentRow.Id;
            phoneChannelRow.PartnerId = partnerRow.Id;
            phoneChannelRow.ChannelId = settingsValue.SmsChannelId;
            phoneChannelRow.Value = pPhone;
            importDebitDataSet.DepartmentChannel.AddDepartmentChannelRow(phoneChannelRow);
          }

          //email
          if (pEmail != null)
          {
            ImportDebitDataSet.DepartmentChannelRow emailChannelRow = importDebitDataSet.DepartmentChannel.NewDepartmentChannelRow();
            emailChannelRow.DepartmentId = departmentRow.Id;
            emailChannelRow.PartnerId = partnerRow.Id;
            emailChannelRow.ChannelId = settingsValue.EmailChannelId;
            emailChannelRow.Value = pEmail;
            importDebitDataSet.DepartmentChannel.AddDepartmentChannelRow(emailChannelRow);
          }

          // The channel adapter is updated only when a phone or email was present. A line without
          // either writes no channel rows.
          if (importDebitDataSet.DepartmentChannel.Rows.Count > 0)
          {
            departmentChannelTableAdapter.Transaction = transaction;
            departmentChannelTableAdapter.Update(importDebitDataSet.DepartmentChannel);
          }


          //kontakt telefon, email
          importDebitDataSet.DepartmentContact.Clear();

          // The contact is linked under a fixed title. GetContactId reuses a contact with the same
          // name or inserts one.
          if (pContact != null)
          {
            ImportDebitDataSet.DepartmentContactRow departmentContactRow = importDebitDataSet.DepartmentContact.NewDepartmentContactRow();
            departmentContactRow.PartnerId = partnerRow.Id;
            departmentContactRow.DepartmentId = departmentRow.Id;

            departmentContactRow.ContactId = GetContactId(pContact, transaction);

            departmentContactRow.Title = "referens";

            importDebitDataSet.DepartmentContact.AddDepartmentContactRow(departmentContactRow);

            departmentContactTableAdapter.Transaction = transaction;
            departmentContactTableAdapter.Update(importDebitDataSet.DepartmentContact);
          }
        }
        else if (importDebitDataSet.CheckPartner.Rows.Count == 1)
        {
          // With exactly one match, that partner's name, defaults and address are overwritten from
          // the line.
          partnerTableAdapter.Transaction = transaction;
          partnerTableAdapter.Fill(importDebitDataSet.Partner, (int)importDebitDataSet.CheckPartner.Rows[0][importDebitDataSet.CheckPartner.IdColumn]);

          ImportDebitDataSet.PartnerRow partnerRow = (ImportDebitDataSet.PartnerRow)importDebitDataSet.Partner.Rows[0];
          partnerRow.Name = parts[0];
          partnerRow.PaymentId = 1;
          partnerRow.PriceTypeId = 1;
          partnerRow.VatRegistated = true;
          partnerRow.CashAccounting = false;
          partnerTableAdapter.Update(importDebitDataSet.Partner);

          departmentTableAdapter.Transaction = transaction;
          // The partner's first department row receives the address. Rows[0] assumes that the
          // partner has at least one department.
          departmentTableAdapter.Fill(importDebitDataSet.Department, partnerRow.Id);
          ImportDebitDataSet.DepartmentRow departmentRow = (ImportDebitDataSet.DepartmentRow)importDebitDataSet.Department.Rows[0];

          if (parts.Length == 14)
          {
            departmentRow.RealZip = parts[8];
            departmentRow.RealCity = parts[9];
            departmentRow.RealStreet = parts[10];

            if (parts[11].Length > 0) departmentRow.PostZip = parts[11];
            if (parts[12].Length > 0) departmentRow.PostCity = parts[12];
            if (parts[13].Length > 0) departmentRow.PostStreet = parts[13];
          }

          departmentTableAdapter.Update(importDebitDataSet.Department);

          //ügyfélazonosító
          if (pByName)
          {
            // The client number is rewritten only when matching by name, because a match by client
            // number already agrees with field 1. Nothing is inserted if the partner has no
            // client-number row.
            partnerClientNoTableAdapter.Transaction = transaction;
            partnerClientNoTableAdapter.Fill(importDebitDataSet.PartnerClientNo, partnerRow.Id);

            if (importDebitDataSet.PartnerClientNo.Rows.Count > 0)
            {
              ImportDebitDataSet.PartnerClientNoRow partnerClientNoRow = (ImportDebitDataSet.PartnerClientNoRow)importDebitDataSet.PartnerClientNo.Rows[0];
              partnerClientNoRow.PartnerId = partnerRow.Id;
              partnerClientNoRow.ClientNoId = settingsValue.ClientNoId;

              if (parts[1].Length > 0)
              {
                partnerClientNoRow.Value = parts[1];
              }
              else
              {
                partnerClientNoRow.Value = partnerRow.Id.ToString("00000");
              }

              partnerClientNoTableAdapter.Update(importDebitDataSet.PartnerClientNo);
            }
          }

          //Csatornák, elérhetőségek
          importDebitDataSet.DepartmentChannel.Clear();

          departmentChannelTableAdapter.Transaction = transaction;

          // Every channel of the partner is deleted in the transaction, and phone and email are
          // then added again from the line. A line without them leaves the partner with no
          // channels.
          SqlCommand command = new SqlCommand();
          try
          {
            command.Connection = Connection;
            command.Transaction = transaction;
            command.Parameters.Clear();
            command.CommandText = "DELETE FROM [dbo].[DepartmentChannel] WHERE ([PartnerId] = @PartnerId)";
            command.Parameters.Add(new SqlParameter("@PartnerId", partnerRow.Id));
            command.ExecuteNonQuery();
          }
          finally
          {
            if (command != null) command.Dispose();
          }

          //telefon
          if (pPhone != null)
          {
            ImportDebitDataSet.DepartmentChannelRow phoneChannelRow = importDebitDataSet.DepartmentChannel.NewDepartmentChannelRow();
            phoneChannelRow.DepartmentId = departmentRow.Id;
            phoneChannelRow.PartnerId = partnerRow.Id;
            phoneChannelRow.ChannelId = settingsValue.SmsChannelId;
            phoneChannelRow.Value = pPhone;
            importDebitDataSet.DepartmentChannel.AddDepartmentChannelRow(phoneChannelRow);
          }

          //email
          if (pEmail != null)
          {
            ImportDebitDataSet.DepartmentChannelRow emailChannelRow = importDebitDataSet.DepartmentChannel.NewDepartmentChannelRow();
            emailChannelRow.DepartmentId = departmentRow.Id;
            emailChannelRow.PartnerId = partnerRow.Id;
            emailChannelRow.ChannelId = settingsValue.EmailChannelId;
            emailChannelRow.Value = pEmail;
            importDebitDataSet.DepartmentChannel.AddDepartmentChannelRow(emailChannelRow);
          }

          if (importDebitDataSet.DepartmentChannel.Rows.Count > 0)
          {
            departmentChannelTableAdapter.Update(importDebitDataSet.DepartmentChannel);
          }

          // An existing contact link is repointed to the named contact. No link is created when
          // the partner has none, even if the line names a contact.
          departmentContactTableAdapter.Transaction = transaction;
          departmentContactTableAdapter.Fill(importDebitDataSet.DepartmentContact, partnerRow.Id);

          if (importDebitDataSet.DepartmentContact.Rows.Count > 0)
          {
            if (pContact != null)
            {
              ImportDebitDataSet.DepartmentContactRow departmentContactRow = (ImportDebitDataSet.DepartmentContactRow)importDebitDataSet.DepartmentContact.Rows[0];
              departmentContactRow.PartnerId = partnerRow.Id;
              departmentContactRow.DepartmentId = departmentRow.Id;

              departmentContactRow.ContactId = GetContactId(pContact, transaction);

              departmentContactRow.Title = "referens";

              departmentContactTableAdapter.Update(importDebitDataSet.DepartmentContact);
            }
          }
        }

        // With more than one match nothing is written, and the empty transaction is simply
        // committed.
        transaction.Commit();
      }
      catch (Exception ex)
      {
        transaction.Rollback();
        // Rolls back this partner's changes and rethrows with the same message. ImportFromText's
        // catch shows it and stops loading.
        throw new Exception(ex.Message);
      }
      finally
      {
        if (connectionOpened)
          Connection.Close();
      }
    }

    /// <summary>
    /// Loads receivables due relative to the chosen date, filtered by the delay-days value and the
    /// receivable file. A file id of 0 is passed when no receivable file is selected.
    /// </summary>
    private void ImportFromGardatra()
    {
      if (dateEdit.DataField.Value == null)
      {
        CMessageBox.Warning(this, CMessageBox.MsgErrNotNull);
        return;
      }

      if (Grid.Rows.Count > 0)
      {
        if (CMessageBox.Show("Az adatok felülírásra kerülnek. Folytatni?", "Adatok betöltése", System.Windows.Forms.MessageBoxButtons.YesNo, null, System.Windows.Forms.MessageBoxDefaultButton.Button1, null) == System.Windows.Forms.DialogResult.No) return;
      }

      try
      {
        int rownum = 0;
        Grid.Rows.Clear();

        int fileId = 0;

        if (receivableFileCombo.SelectedValue != null)
          fileId = (int)receivableFileCombo.SelectedValue;

        financeReceivableTableAdapter.Fill(importDebitDataSet.FinanceReceivable, (DateTime)dateEdit.Value, (int)numericUpDown.Value, fileId);

        // remve double voucher num by referencek

        for (int i = importDebitDataSet.FinanceReceivable.Rows.Count - 1; i > -1; i--)
        {
          // Runs from the last row to the first. A receivable whose voucher number already exists
          // is dropped, so it is not imported twice.
          checkVoucherNumTableAdapter.Fill(importDebitDataSet.CheckVoucherNum, importDebitDataSet.FinanceReceivable.Rows[i][importDebitDataSet.FinanceReceivable.VoucherNumColumn].ToString());

          if (importDebitDataSet.CheckVoucherNum.Rows.Count > 0)
          {
            // Delete only marks the row as deleted; AcceptChanges below removes it before the rows
            // are listed.
            importDebitDataSet.FinanceReceivable.Rows[i].Delete();
          }
        }
        importDebitDataSet.FinanceReceivable.AcceptChanges();

        foreach (ImportDebitDataSet.FinanceReceivableRow row in importDebitDataSet.FinanceReceivable.Rows)
        {
          Grid.Rows.Add(1);
          Grid.Rows[rownum].Cells[referenceColumn.Index].Value = row.VoucherNum;
          Grid.Rows[rownum].Cells[amountColumn.Index].Value = row.Balance;
          Grid.Rows[rownum].Cells[paidDeadlineColumn.Index].Value = row.DueDate;
          Grid.Rows[rownum].Cells[partnernameColumn.Index].Value = row.PartnerName;
          Grid.Rows[rownum].Cells[partnerIdColumn.Index].Value = row.PartnerId;
          Grid.Rows[rownum].Cells[delayColumn.Index].Value = row.Delay;

          // The finance row already carries the partner id, so matching is by id and not by name.
          FillCoupledDataById(rownum, row.PartnerId);
          rownum++;
        }

        if (importDebitDataSet.FinanceReceivable.Rows.Count == 0)
        {
          CMessageBox.Warning(this, CMessageBox.MsgWarTableEmpty);
        }
      }
      catch (Exception ex)
      {
        CMessageBox.Warning(ex.Message);
      }
    }

    /// <summary>
    /// For a receivable row, the partner is known, and the row is linked to the partner's first
    /// open debt when there is one.
    /// </summary>
    private void FillCoupledDataById(int pRowIndex, int pPartnerId)
    {
      //azonosító
      if (DebitManagementFileCombo.SelectedValue != null)
        Grid.Rows[pRowIndex].Cells[fileColumn.Index].Value = (int)DebitManagementFileCombo.SelectedValue;

      // The lookup runs outside the try, so an error here reaches ImportFromGardatra's catch and
      // stops the load.
      checkReferenceTableAdapter.FillByPartnerId(importDebitDataSet.CheckReference, pPartnerId);

      try
      {
        if (aggregateCheckBox.Checked)
        {
          if (importDebitDataSet.CheckReference.Rows.Count == 0)
          {
            Grid.Rows[pRowIndex].Cells[idColumn.Index].Value = 0;
            Grid.Rows[pRowIndex].Cells[identColumn.Index].Value = string.Empty;
            Grid.Rows[pRowIndex].Cells[partnerDebitColumn.Index].Value = pPartnerId;
            Grid.Rows[pRowIndex].Cells[fileColumn.Index].Value = (int)DebitManagementFileCombo.SelectedValue;
            Grid.Rows[pRowIndex].Cells[userColumn.Index].Value = (int)userCombo.SelectedValue;
          }
          else
          {
            ImportDebitDataSet.CheckReferenceRow checkReferenceRow = (ImportDebitDataSet.CheckReferenceRow)importDebitDataSet.CheckReference.Rows[0];
            Grid.Rows[pRowIndex].Cells[idColumn.Index].Value = checkReferenceRow.Id;
            Grid.Rows[pRowIndex].Cells[identColumn.Index].Value = checkReferenceRow.Identifier;
            Grid.Rows[pRowIndex].Cells[partnerDebitColumn.Index].Value = pPartnerId;
            Grid.Rows[pRowIndex].Cells[fileColumn.Index].Value = checkReferenceRow.DebitManagementFileId;
            Grid.Rows[pRowIndex].Cells[userColumn.Index].Value = checkReferenceRow.ContoUserId;
          }
        }
        else
        {
          Grid.Rows[pRowIndex].Cells[idColumn.Index].Value = 0;
          Grid.Rows[pRowIndex].Cells[identColumn.Index].Value = string.Empty;
          Grid.Rows[pRowIndex].Cells[partnerDebitColumn.Index].Value = pPartnerId;
          Grid.Rows[pRowIndex].Cells[fileColumn.Index].Value = (int)DebitManagementFileCombo.SelectedValue;
          Grid.Rows[pRowIndex].Cells[userColumn.Index].Value = (int)userCombo.SelectedValue;
        }
      }
      catch (Exception ex)
      {
        CMessageBox.Warning(this, ex.Message);
      }
    }

    /// <summary>
    /// Reloads the receivable files for the chosen year and preselects a single match. With no
    /// year, it fills with 0.
    /// </summary>
    private void taxYearCombo_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (taxYearCombo.SelectedValue != null)
      {
        financeReceivableFileTableAdapter.Fill(importDebitDataSet.FinanceReceivableFile, (int)taxYearCombo.SelectedValue);

        if (importDebitDataSet.FinanceReceivableFile.Rows.Count == 1)
          receivableFileCombo.SelectedValue = (int)importDebitDataSet.FinanceReceivableFile.Rows[0][importDebitDataSet.FinanceReceivableFile.IdColumn];
      }
      else
      {
        financeReceivableFileTableAdapter.Fill(importDebitDataSet.FinanceReceivableFile, 0);
      }
    }

    /// <summary>
    /// Returns the id of a contact with this name, inserting one when none is found. Both the
    /// lookup and the insert join the caller's transaction.
    /// </summary>
    private int GetContactId(string ContactName, SqlTransaction pTransaction)
    {
      insertContactTableAdapter.Transaction = pTransaction;
      insertContactTableAdapter.Fill(importDebitDataSet.InsertContact, ContactName);

      if (importDebitDataSet.InsertContact.Rows.Count == 0)
      {
        ImportDebitDataSet.InsertContactRow insertContactRow = importDebitDataSet.InsertContact.NewInsertContactRow();
        insertContactRow.Name = ContactName;
        insertContactRow.LanguageId = "hu";
        insertContactRow.Gender = 1;
        insertContactRow.FileAs = ContactName;
        importDebitDataSet.InsertContact.AddInsertContactRow(insertContactRow);
        insertContactTableAdapter.Update(importDebitDataSet.InsertContact);
      }
      // Rows[0] is either the found contact or the row just inserted.
      return (int)importDebitDataSet.InsertContact.Rows[0][importDebitDataSet.InsertContact.IdColumn];
    }

    /// <summary>
    /// Clears only the grid. Nothing in the database is touched.
    /// </summary>
    private void deleteAllRowBtn_Click(object sender, EventArgs e)
    {
      Grid.Rows.Clear();
    }

    #endregion

    #region ident

    /// <summary>
    /// Links the row to a debt chosen in the browser. Id, identifier, partner, file and user are
    /// copied, so OnPerformAction adds to that debt instead of creating one.
    /// </summary>
    private void identColumn_ColumnLookup(int ColumnIndex, int RowIndex, EditBase Sender)
    {
      DebitManagementBrowser form = new DebitManagementBrowser(false, false);
      if (form.SafeShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        Grid.Rows[RowIndex].Cells[idColumn.Index].Value = form.DebitId;
        Grid.Rows[RowIndex].Cells[identColumn.Index].Value = form.DebitIdent;
        Grid.Rows[RowIndex].Cells[partnerDebitColumn.Index].Value = form.PartnerId;
        Grid.Rows[RowIndex].Cells[fileColumn.Index].Value = form.DebitFileId;
        Grid.Rows[RowIndex].Cells[userColumn.Index].Value = form.ContoUserId;
      }
    }

    private void kijelolesCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (kijelolesCheckBox.Checked)
        FillKivalasztvaColumn(true);
      else FillKivalasztvaColumn(false);
    }

    /// <summary>
    /// Sets the aggregation flag on every row. Both the select-all box and each load call it.
    /// </summary>
    private void FillKivalasztvaColumn(bool pValue)
    {
      foreach (DataGridViewRow row in Grid.Rows)
      {
        if (row.IsNewRow)
          continue;
        else row.Cells[psumColumn.Index].Value = pValue;
      }
    }
    #endregion
  }
}
