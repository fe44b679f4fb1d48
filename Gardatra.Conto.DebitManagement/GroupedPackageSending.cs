/*
 * Lists debit records that match the filter controls and, for every ticked grid row, either sends
 * an email, prints a letter or queues an SMS, chosen by the message type given to the constructor
 * (0, 1 or 2). The same loop can also move each row to a new status and replace its pending events
 * with a new one. SafeLoad fills the lookup tables and shows only the controls for the chosen
 * type, ReFill loads the grid when a refresh is requested, and OnPerformAction runs the batch
 * inside one SQL transaction. In print mode, LetterParamBtn_Click has to set prow first, because
 * OnPerformAction and PrintLetter both refuse to run without complete print parameters.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.Mail;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using CrystalDecisions.Shared;

using Gardatra.Base;
using Gardatra.Conto.Data;
using Gardatra.Conto.Report;
using Gardatra.Conto.Report.Reports;
using Gardatra.Custom;
using Gardatra.Db;
using Gardatra.Profile;
using Gardatra.Util;

using System.Data.SqlClient;

namespace Gardatra.Conto.DebitManagement
{
    public partial class GroupedPackageSending : ActionBase
    {
        /// <summary>
        /// Settings object read by sv.Load in SafeLoad. ReFill uses its email and SMS channel ids,
        /// and PrintLetter uses its logos, so it must be loaded before either runs.
        /// </summary>
        SettingsValue sv = new SettingsValue();

        /// <summary>
        /// Writes the status-history row in the batch transaction whenever OnPerformAction changes
        /// a row's status.
        /// </summary>
        MakeStatusProcess makeStatusProcess = new MakeStatusProcess();


        /// <summary>
        /// Holds the LetterParam table that LetterParamBtn_Click reloads from the XML file after
        /// the parameter dialog is confirmed.
        /// </summary>
        InterestLetterPrintDataSet interestLetterPrintDataSet = new InterestLetterPrintDataSet();
        /// <summary>
        /// Current print parameters. They stay null until LetterParamBtn_Click sets them, and while
        /// they are null or incomplete every print and preview is refused.
        /// </summary>
        InterestLetterPrintDataSet.LetterParamRow prow = null;
        /// <summary>
        /// SMS template row looked up again for each ticked row during an SMS run.
        /// </summary>
        GroupedPackageSendingDataSet.LorlaliaSmsTemplateRow trow = null;

        /// <summary>
        /// Passed to both template fills in SafeLoad, so the email and SMS combos only list
        /// templates stored under this value.
        /// </summary>
        int productId = 5;
        /// <summary>
        /// The letter parameter XML is looked for in the executable's folder, not in the working
        /// directory.
        /// </summary>
        string xmlPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\DebitLetterParam.xml";
        /// <summary>
        /// Short firm name read in SafeLoad and written into each printed letter's data row.
        /// </summary>
        string firmName = string.Empty;

        /// <summary>
        /// Chooses the mode: 0 email, 1 print, 2 SMS. SafeLoad, OnPerformAction and the result
        /// message each switch on it, and any other value takes no branch in those switches.
        /// </summary>
        private int mMessageType = 0;

        public GroupedPackageSending(int pMessageType)
		{
            InitializeComponent();
            SetConnection();
            // The type is stored only after InitializeComponent, and it is first read in SafeLoad,
            // where the controls are adjusted to it.
            mMessageType = pMessageType;
		}

		private void GroupedPackageSending_Load(object sender, EventArgs e)
		{
		}

        protected override void SafeLoad()
        {
            // Settings are loaded before any fill, because ReFill and PrintLetter read from them
            // later.
            sv.Load();

            this.smsTableAdapter.Fill(this.groupedPackageSendingDataSet.Sms);
             this.debitManagementFileTableAdapter.Fill(this.groupedPackageSendingDataSet.DebitManagementFile);
            this.firmChannelTableAdapter.Fill(this.letterPrintDialogDataSet.FirmChannel);
            this.debitManagmentLetterFormTableAdapter.Fill(this.packageActionFormDataSet.DebitManagmentLetterForm);
            this.debitManagementStatusTableAdapter.Fill(this.groupedPackageSendingDataSet.DebitManagementStatus);
            this.lorlaliaSmsTemplateTableAdapter.Fill(this.groupedPackageSendingDataSet.LorlaliaSmsTemplate, productId);

            // Clears the selections that data binding makes after a fill, so that no status, file
            // or SMS template is chosen until the user picks one. ReFill then passes 0 for a
            // status or file that is not selected.
            StatusCombo.SelectedIndex = -1;
            newStatusCombo.SelectedIndex = -1;
            DebitManagementFileCombo.SelectedIndex = -1;
            smsTemplateCombo.SelectedIndex = -1;
             
            this.lorlaliaEmailTemplateTableAdapter.Fill(this.groupedPackageSendingDataSet.LorlaliaEmailTemplate, productId);
            // With exactly one email template the binding keeps it selected, so an email run can
            // start without the user picking one. With two or more, the selection is cleared and a
            // template must be chosen.
            if (this.groupedPackageSendingDataSet.LorlaliaEmailTemplate.Rows.Count >1) emailTemplateCombo.SelectedIndex = -1;

            switch (mMessageType)
            {
                case 0: // email
                    // Email mode hides the letter parameter and preview buttons, the phone column
                    // and the SMS combo, and leaves the email column, the address search button
                    // and the email combo visible.
                    this.LetterParamBtn.Visible = this.previewBtn.Visible = this.phoneNumberColumn.Visible = this.smsTemplateCombo.Visible = false;
                    this.Text = "Csoportos email küldés";
                    break;
                case 1: // nyomtatás
                    // Print mode hides every email and SMS control, which leaves the letter
                    // parameter and preview buttons as its only extra tools.
                    this.emailAddressColumn.Visible = this.SearchEmailAddressBtn.Visible = this.sablonLabel.Visible = this.smsTemplateCombo.Visible = emailTemplateCombo.Visible = phoneNumberColumn.Visible =false;
                    this.Text = "Csoportos levél nyomtatás";
                    break;
                case 2: // sms
                    this.emailAddressColumn.Visible = this.emailTemplateCombo.Visible = this.LetterParamBtn.Visible = false;
                    this.previewBtn.Visible = false;
                    // The SMS combo takes the place of the hidden email combo. The SMS date
                    // controls are shown only in this mode, and OnPerformAction requires a date
                    // here.
                    this.smsTemplateCombo.Location = new System.Drawing.Point(this.emailTemplateCombo.Location.X, this.emailTemplateCombo.Location.Y);
                    this.smsDateLabel.Visible = this.smsDateEdit.Visible = true;
                    this.Text = "Csoportos sms küldés";
                    break;
            }

            // Cells enter edit mode as soon as they are entered, so a single click on a select box
            // ticks it.
            this.Browser.EditMode = DataGridViewEditMode.EditOnEnter;

            firmName = new FirmData().ShortName;
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            // Hooked to both the grid's refresh command and the form manager's FormRefresh event
            // in the designer, so both reload through the same filters.
            ReFill();
        }

        private void ReFill()
        {
            // A combo with nothing selected has a null SelectedValue and is sent as 0. A selected
            // value is cast straight to int, because the combo's value member is the int Id
            // column.
            int debitFileId = 0;
            if (DebitManagementFileCombo.SelectedValue != null)
            {
                debitFileId = (int)DebitManagementFileCombo.SelectedValue;
            }

            int typeId = 0;
            if (StatusCombo.SelectedValue != null)
            {
                typeId = (int)StatusCombo.SelectedValue;
            }

            // Builds the partner client-number condition from the match type chosen in
            // ClientNoCombo and the typed text, and it goes to the query as one text argument.
            string filterPart = SqlFilter.BuildFilter(ClientNoCombo.FilterType, PartnerClientNoTextEdit.Text);

            // Reloads the grid's table. The designer sets ClearBeforeFill, so earlier rows,
            // including their ticks and edited email addresses, are replaced.
            debitManagementTableAdapter.Fill(groupedPackageSendingDataSet.DebitManagement, debitFileId, typeId, PartnerEdit.PartnerId, filterPart, sv.EmailChannelId, sv.SmsChannelId);
        }

        private void Browser_RecOpenCommand(object sender, EventArgs e)
        {
        }

        protected override void OnPerformAction()
        {
            // A new to-do needs a deadline, a name and a description. This check and the status
            // check run before any row is touched, so a rejected run writes nothing.
            if (this.doNewTodoCheckBox.Checked)
            {
                if (eventDeadlineDateEdit.DataField.IsNull || this.eventDescriptionTxtBox.TextLength == 0 || this.eventTextBox.TextLength == 0)
                {
                    CMessageBox.Warning(this, "Teendő generáláshoz a *-gal jelölt adatok megadása kötelező!");
                    return;
                }
            }

            if (this.changeStatusCheckBox.Checked && newStatusCombo.SelectedValue == null)
            {
                CMessageBox.Warning(this, "Státusz váltáshoz új státusz megadása kötelező!");
                return;
            }

            // Only asks that the grid has a current row. The work itself is done on every ticked
            // row below, not on the current one.
            if (this.Browser.CurrentRow == null) return;

            if (emailTemplateCombo.SelectedValue == null && mMessageType == 0)
            {
                CMessageBox.Warning(this, "Email üzenet sablon nincs kiválasztva");
                return;
            }

            // SMS mode needs both a template and a date, because the date replaces the #DATUM
            // token in every message.
            if ((smsTemplateCombo.SelectedValue == null || smsDateEdit.DataField.IsNull) && mMessageType == 2)
            {
                CMessageBox.Warning(this, "Sms üzenet sablon nincs kiválasztva/Sms üzenet dátum érték nincs megadva!*");
                return;
            }

            // These are the same checks that PrintLetter makes, repeated here so that a print run
            // stops before the confirmation prompt and before the transaction is opened.
            if (((prow == null) || (prow.Copies == 0) || (prow.ReportFormatId < 1) || (prow.TemplateId < 1) || (prow.PrinterName.Length == 0)) && mMessageType == 1)
            {
                CMessageBox.Warning(this, "Nyomtatási paraméterek nincsenek beállítva!");
                return;
            }

            if (CMessageBox.Show(this, "Müvelet indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, string.Empty) == DialogResult.No) return;
           
            int sendCount = 0;

            // One connection and one transaction are shared by the event and SMS adapters, by the
            // email send call, by the status command and by makeStatusProcess, so their writes are
            // committed or rolled back together.
            SqlConnection conn = ConnectionManager.GetSqlConnection();
            conn.Open();

            SqlTransaction transaction = conn.BeginTransaction();

            SendingEmailDetail send = new SendingEmailDetail();

            // The adapters are pointed at the batch connection and transaction, so their Fill and
            // Update calls inside the loop take part in the same transaction.
            this.debitManagementEventTableAdapter.Connection = conn;
            this.debitManagementEventTableAdapter.Transaction = transaction;
            this.smsTableAdapter.Connection = conn;
            this.smsTableAdapter.Transaction = transaction;

            try
            {
                foreach (DataGridViewRow row in this.Browser.Rows)
                {
                    // A row is handled only when its select cell holds a boolean true. Null,
                    // DBNull and false are all skipped.
                    if (!(row.Cells[this.selectColumn.Index].Value is bool) || (bool)row.Cells[this.selectColumn.Index].Value == false) continue;

                    switch (mMessageType)
                    {
                        case 0: // email

                            string email = row.Cells[this.emailAddressColumn.Index].Value as string;

                            // An address that MailAddress cannot parse, or none, marks only this row
                            // with an error text and moves on to the next one. The other ticked rows are
                            // still sent.
                            try
                            {
                                MailAddress address = new MailAddress(email);
                                email = address.Address;
                            }
                            catch
                            {
                                row.Cells[this.errorTextColumn.Index].Value = "Hibás email cím";
                                continue;
                            }

                            // The selected template is looked up again for every row. If the Id is
                            // not found, the whole method returns and no later row is handled.
                            GroupedPackageSendingDataSet.LorlaliaEmailTemplateRow ctRow = this.groupedPackageSendingDataSet.LorlaliaEmailTemplate.FindById((int)emailTemplateCombo.SelectedValue);
                            if (ctRow == null) return;

                            // The connection and transaction are passed in, so whatever Send
                            // writes is committed only with the rest of the batch.
                            int msgId = send.Send((int)row.Cells[this.idColumn.Index].Value, (int)row.Cells[this.avatarIdColumn.Index].Value, email, ctRow.Subject, ctRow.BodyHtml, ctRow.IsHtml, conn, transaction);

                            row.Cells[this.errorTextColumn.Index].Value = "Ok.";
                            sendCount++;
                            break;
                        case 1: // nyomtatás

                            // Each printed letter is handled by PrintLetter on its own connection
                            // with its own commit. A later rollback of this batch does not undo
                            // the stored PDFs, and print rows are not counted in sendCount.
                            PrintLetter(true, (int)row.Cells[this.idColumn.Index].Value, (int)row.Cells[this.avatarIdColumn.Index].Value, (string)row.Cells[this.identifierColumn.Index].Value);
                            break;
                        case 2: // sms

                            trow = groupedPackageSendingDataSet.LorlaliaSmsTemplate.FindById((int)smsTemplateCombo.SelectedValue);
                            if (trow == null) return;
                            string bodyText = trow.Body;
                            
                            // The balance is formatted with two decimals in the current culture.
                            // For example 12345.5 appears as "12,345.50" under en-US and as "12
                            // 345,50" under hu-HU.
                            bodyText = bodyText.Replace("#OSSZEG", ((decimal)row.Cells[this.balanceColumn.Index].Value).ToString("N2",CultureInfo.CurrentCulture));
                            bodyText = bodyText.Replace("#DATUM", ((DateTime)smsDateEdit.Value).ToShortDateString());

                            // Every non-digit is removed first. For example "+36 (30) 123-4567"
                            // becomes "36301234567", which neither prefix rule below changes.
                            string number = Regex.Replace(row.Cells[this.phoneNumberColumn.Index].Value.ToString(), "[^0-9]", "");

                            // Prefix rules, traced: "301234567" starts with "30", so "36" is put
                            // in front, giving "36301234567". "06301234567" does not match this
                            // rule but matches the next one, which replaces its "06" with "36" and
                            // gives the same "36301234567".
                            if (number.Length > 2 && (number.Substring(0, 2) == "70" || number.Substring(0, 2) == "20" || number.Substring(0, 2) == "30"))
                            {
                                number = "36" + number;
                            }
                            if (number.Length > 2 && number.Substring(0, 2) == "06")
                            {
                                number = "36" + number.Substring(2,number.Length - 2);
                            }

                            

                            // The SMS is not sent here. A row is added to the Sms table and saved
                            // through the batch transaction, with today's date as the due date.
                            GroupedPackageSendingDataSet.SmsRow smsRow = this.groupedPackageSendingDataSet.Sms.NewSmsRow();

                            smsRow.TypeId = (int)Communication.RowState.Sendable;
                            smsRow.DueDate = System.DateTime.Today;
                            smsRow.Body = bodyText;
                            smsRow.PhoneNumber = number;
                            smsRow.DueDate = System.DateTime.Today;

                            this.groupedPackageSendingDataSet.Sms.AddSmsRow(smsRow);
                            this.smsTableAdapter.Update(this.groupedPackageSendingDataSet.Sms);

                            row.Cells[this.errorTextColumn.Index].Value = "Ok.";
                            sendCount++;
                            

                            break;
                    }

                    
                        
                    // Runs after the message step for each ticked row. A row skipped because of a
                    // bad email address gets no status change and no new to-do.
                    if (this.changeStatusCheckBox.Checked)
                    {
                        // The status is written with a direct parameterized UPDATE on the batch
                        // connection. The status-history row is then recorded with the new status
                        // and the filter status as the old one.
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cmd.Connection = conn;
                            cmd.Transaction = transaction;
                            cmd.Parameters.Clear();
                            cmd.CommandText = "UPDATE DebitManagement SET TypeId = @TypeId WHERE Id = @Id";
                            cmd.Parameters.Add(new SqlParameter("@TypeId", (int)this.newStatusCombo.SelectedValue));
                            cmd.Parameters.Add(new SqlParameter("@Id", (int)row.Cells[this.idColumn.Index].Value));
                            cmd.ExecuteNonQuery();
                        }

                        this.makeStatusProcess.MakeStatusProcessRow((int)row.Cells[this.idColumn.Index].Value, (int)this.newStatusCombo.SelectedValue, (int)this.StatusCombo.SelectedValue, 0, conn, transaction); 
                    }

                    if (this.doNewTodoCheckBox.Checked)
                    {
                        // Loads this debit's existing events. ClearBeforeFill replaces the
                        // previous row's events, marks them all as Storno and saves them before
                        // the new to-do event is added.
                        this.debitManagementEventTableAdapter.Fill(this.groupedPackageSendingDataSet.DebitManagementEvent, (int)row.Cells[this.idColumn.Index].Value);
                        if (this.groupedPackageSendingDataSet.DebitManagementEvent.Rows.Count > 0)
                        {
                            foreach (GroupedPackageSendingDataSet.DebitManagementEventRow dmeRow in this.groupedPackageSendingDataSet.DebitManagementEvent.Rows)
                            {
                                dmeRow.TypeId = (int)DebitEventType.Storno;
                            }

                            this.debitManagementEventTableAdapter.Update(this.groupedPackageSendingDataSet.DebitManagementEvent);
                        }

                        // The new event gets today's date, the entered deadline and the
                        // NeedToSendMsg type. The second Update only inserts this row, because the
                        // rows marked earlier were already saved.
                        GroupedPackageSendingDataSet.DebitManagementEventRow eventRow = this.groupedPackageSendingDataSet.DebitManagementEvent.NewDebitManagementEventRow();
                        eventRow.DebitManagementId = (int)row.Cells[this.idColumn.Index].Value;
                        eventRow.Reference = "-";
                        eventRow.Name = this.eventTextBox.Text;
                        eventRow.Description = this.eventDescriptionTxtBox.Text;
                        eventRow.EventDate = System.DateTime.Today;
                        eventRow.PaymentDeadline = (DateTime)eventDeadlineDateEdit.Value;
                        eventRow.TypeId = (int)DebitEventType.NeedToSendMsg;
                        eventRow.IsSms = false;
                        eventRow.IsEmail = false;
                        eventRow.IsLetter = false;
                        eventRow.IsAllowGroupEmail = true;

                        this.groupedPackageSendingDataSet.DebitManagementEvent.AddDebitManagementEventRow(eventRow);
                        this.debitManagementEventTableAdapter.Update(this.groupedPackageSendingDataSet.DebitManagementEvent);
                    }

                }
                // A single commit after the loop, so an exception in any row rolls back the
                // database writes for all rows. Cell texts already set to "Ok." stay in the grid.
                transaction.Commit();



                // Only the email and SMS modes report a count, because sendCount is only increased
                // in those branches.
                switch (mMessageType)
                {
                    case 0: // email
                        CMessageBox.Success(this, sendCount.ToString() + " db email sikeresen átadva üzenetközpontnak");
                        break;
                    case 1: // nyomtatás
                        CMessageBox.Success();
                        break;
                    case 2: // sms
                        CMessageBox.Success(this, sendCount.ToString() + " db sms sikeresen átadva sms küldö központnak");
                        break;
                }
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                CMessageBox.Warning(this, ex.Message);
            }
            finally
            {
                conn.Close();
            }

        }


        private void SearchEmailAddressBtn_Click(object sender, EventArgs e)
        {
            if (this.Browser.CurrentRow == null) return;
            try
            {
                // Opens the address picker for the current row's partner, using the partner id
                // from the hidden partner column.
                SelectEmailBrowser browser = new SelectEmailBrowser((int)this.Browser.CurrentRow.Cells[this.partnerIdColumn.Index].Value);
                if (browser.SafeShowDialog() == DialogResult.OK)
                {
                    int id = (int)this.Browser.CurrentRow.Cells[this.idColumn.Index].Value;

                    // Writes the chosen address into the in-memory row, which the grid shows
                    // through binding. OnPerformAction reads the address from the grid cell. This
                    // handler makes no database update.
                    GroupedPackageSendingDataSet.DebitManagementRow row = groupedPackageSendingDataSet.DebitManagement.FindById(id);

                    if (row != null)
                    {
                        row.EmailAddress = browser.EmailAddress;                        
                    }
                }
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(this, ex.Message);
            }
        }

        private void changeStatusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // A status change is allowed only while the grid is filtered by status, because that
            // status is recorded as the old status for every changed row.
            if (this.changeStatusCheckBox.Checked)
            {
                if (this.StatusCombo.SelectedValue == null)
                {
                    CMessageBox.Warning(this, "Státusz váltás csak státuszra leszűrt adatokra lehetséges!");
                    this.changeStatusCheckBox.Checked = false;
                }
                else
                {
                    this.newStatusCombo.Enabled = true;
                }
            }
            else
            {
                // Unticking disables the new-status combo and clears it, so a hidden choice cannot
                // be used by a later run.
                this.newStatusCombo.Enabled = false;
                this.newStatusCombo.SelectedIndex = -1;
            }

        }

        private void PrintLetter(bool pIsToPrint, int pDebitId, int pAvatarId, string pIdent)
        {
            // Preview calls come straight from previewBtn_Click without the checks in
            // OnPerformAction, so the parameters are checked here as well.
            if (prow == null || prow.Copies == 0 || prow.ReportFormatId < 1 || prow.TemplateId < 1 || prow.PrinterName.Length == 0)
            {
                CMessageBox.Warning(this, "Nyomtatási paraméterek nincsenek beállítva!");
                return;
            }

            SqlConnection conn = ConnectionManager.GetSqlConnection();
            conn.Open();

            SqlTransaction transaction = conn.BeginTransaction();

            try
            {
                // The letter template is the form row whose Id equals prow.TemplateId. If it is
                // not found, the method returns, and the finally block still closes the
                // connection.
                PackageActionFormDataSet.DebitManagmentLetterFormRow letterRow = packageActionFormDataSet.DebitManagmentLetterForm.FindById(prow.TemplateId);
                if (letterRow == null) return;

                // Loads the one debit record to print. Only the first row is used afterwards, and
                // its letter body and footer are taken from the template's header and footer
                // texts.
                debitManagementTableAdapter1.Fill(letterPrintDialogDataSet.DebitManagement, pDebitId);
                if (letterPrintDialogDataSet.DebitManagement.Rows.Count == 0)
                {
                    CMessageBox.Warning(this, "Nincs értékes adat");
                    return;
                }

                letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.LetterBodyColumn] = letterRow.HeaderText;
                letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.LetterFooterColumn] = letterRow.FooterText;

                firmChannelTableAdapter.Fill(letterPrintDialogDataSet.FirmChannel);
                debitAmountDetailTableAdapter.Fill(letterPrintDialogDataSet.DebitAmountDetail, pDebitId);

                // Firm name and address are filled in only when a firm channel row exists, and
                // then only from the first one.
                if (letterPrintDialogDataSet.FirmChannel.Rows.Count > 0)
                {
                    letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.FirmNameColumn] = firmName;
                    letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.FirmZipColumn] = letterPrintDialogDataSet.FirmChannel.Rows[0][letterPrintDialogDataSet.FirmChannel.RealZipColumn].ToString();
                    letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.FirmCityColumn] = letterPrintDialogDataSet.FirmChannel.Rows[0][letterPrintDialogDataSet.FirmChannel.RealCityColumn].ToString();
                    letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.FirmStreetColumn] = letterPrintDialogDataSet.FirmChannel.Rows[0][letterPrintDialogDataSet.FirmChannel.RealStreetColumn].ToString();
                }

                ReportLoader repLoader = new ReportLoader(prow.ReportFormatId);

                if (prow.IsFirmLogo)
                {
                    // An empty logo leaves the column untouched, but the report formula is still
                    // set to "1".
                    if (sv.Logo.Length > 0) letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.FirmLogoColumn] = sv.Logo;
                    ReplaceReportFormula.Text(repLoader.ReportDoc, "param_firmlogo", "1");
                }
                else
                {
                    ReplaceReportFormula.Text(repLoader.ReportDoc, "param_firmlogo", "0");
                }

                if (prow.IsHeaderLogo)
                {
                    if (sv.HeaderLogo.Length > 0) letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.HeaderLogoColumn] = sv.HeaderLogo;
                    ReplaceReportFormula.Text(repLoader.ReportDoc, "param_headerlogo", "1");
                }
                else
                {
                    ReplaceReportFormula.Text(repLoader.ReportDoc, "param_headerlogo", "0");
                }

          
                // The data set is given to the report after all its fields are filled in, and
                // printer, language and formula settings follow.
                repLoader.SetData(letterPrintDialogDataSet);

                repLoader.PrinterSettings.PrinterName = prow.PrinterName;
                repLoader.LanguageId = SystemProfile.GetValueAsString("Data.Language.Default");
                repLoader.ForeignLanguageId = ClientProfile.LanguageId;

                ReplaceReportFormula.Text(repLoader.ReportDoc, "param_subscriber", prow.SubscriberName);
                ReplaceReportFormula.Text(repLoader.ReportDoc, "param_title", prow.TitleName);
                // The dating line joins "Kelt: ", the parameter city and today's short date, for
                // example "Kelt: Szeged, " followed by the date.
                ReplaceReportFormula.Text(repLoader.ReportDoc, "param_dating", "Kelt: " + prow.CityName + ", " + System.DateTime.Today.ToShortDateString());

                ReplaceReportFormula.Text(repLoader.ReportDoc, "var_CNCTNFontType", prow.FontType);
                ReplaceReportFormula.Text(repLoader.ReportDoc, "var_CNCTNFontSize", prow.FintSize);

                if (prow.IsWindow)
                {
                    ReplaceReportFormula.Text(repLoader.ReportDoc, "param_iswindow", "1");
                }
                else
                {
                    ReplaceReportFormula.Text(repLoader.ReportDoc, "param_iswindow", "0");
                }
                if (prow.LeftWindow)
                {
                    ReplaceReportFormula.Text(repLoader.ReportDoc, "param_leftwindow", "1");
                }
                else
                {
                    ReplaceReportFormula.Text(repLoader.ReportDoc, "param_leftwindow", "0");
                }


                ReplaceReportFormula.Text(repLoader.ReportDoc, "var_CNCTNFontType", prow.FontType);
                ReplaceReportFormula.Text(repLoader.ReportDoc, "var_CNCTNFontSize", prow.FintSize);

                // Preview shows the report dialog and commits without storing anything. Print
                // sends prow.Copies copies to the printer and then stores a PDF copy.
                if (!pIsToPrint)
                {
                    repLoader.ShowDialog(letterPrintDialogDataSet);

                    transaction.Commit();
                    conn.Close();

                    return;
                }

                repLoader.PrintToPrinter(prow.Copies, false, 0, 0);

                byte[] repBytes = repLoader.ExportToStream(ExportFormatType.PortableDocFormat);

                // With an identifier of "ABC-1" the stored name is "Generált levél <ABC-1>
                // ügylethez". The same text is written as both the display name and the original
                // name.
                string fileName = "Generált levél <" + pIdent + "> ügylethez";

                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = conn;
                    cmd.Transaction = transaction;
                    cmd.Parameters.Clear();
                    // One batch inserts the PDF into FileStore and then uses SCOPE_IDENTITY to
                    // link it to the avatar through an Attachment row. Both inserts run in this
                    // method's own transaction.
                    cmd.CommandText = @"DECLARE @FilestoreId int
										  INSERT INTO dbo.FileStore (SrcAvatarId, CreateDate, AccessLevelId, IsGenerated, IsArchiveable, 
										  IsArchived, [Name], OriginalName, FileExtension, LinkedText, FileContent) 
										  VALUES (@AvatarId, getdate(), 0, 1, 0, 0, @VoucherNum , @VoucherNum, 'PDF', @FileContent, @FileImage)
										  SET @FilestoreId = SCOPE_IDENTITY()
										  INSERT INTO dbo.Attachment (FromAvatarId, ToFileStoreId, IsGenerated, isDefault)
										  VALUES (@AvatarId, @FilestoreId, 1, 0)";
                    cmd.Parameters.Add(new SqlParameter("@AvatarId", pAvatarId));
                    cmd.Parameters.Add(new SqlParameter("@FileImage", repBytes));
                    cmd.Parameters.Add(new SqlParameter("@FileContent", string.Empty));
                    cmd.Parameters.Add(new SqlParameter("@VoucherNum", fileName));

                    cmd.ExecuteNonQuery();
                }
                transaction.Commit();

            }
            catch (Exception ex)
            {
                transaction.Rollback();
                CMessageBox.Warning(this, ex.Message);
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Reads the letter parameters back from the XML file next to the executable after the
        /// dialog is confirmed. If the file is missing, prow stays as it was, and an error is
        /// shown.
        /// </summary>
        private void LetterParamBtn_Click(object sender, EventArgs e)
        {
            InterestLetterPrintForm frm = new InterestLetterPrintForm((int)ReportTypes.Value.DebitLetter);

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    if (System.IO.File.Exists(xmlPath))
                    {
                        interestLetterPrintDataSet.LetterParam.Clear();

                        StreamReader streamReader = new StreamReader(xmlPath);
                        string xml = streamReader.ReadToEnd();
                        streamReader.Close();
 
                        // The XML is loaded into the local parameter data set after its
                        // LetterParam table has been cleared.
                        PluginParam.ReadXml(interestLetterPrintDataSet, xml);

                        // prow is taken from the dialog's row. The letter forms are refilled so
                        // that FindById in PrintLetter can find any template the dialog has added
                        // or changed.
                        this.prow = frm.LetterParamRow;
                        this.debitManagmentLetterFormTableAdapter.Fill(this.packageActionFormDataSet.DebitManagmentLetterForm);

                    }
                }
                catch (Exception ex)
                {
                    CMessageBox.Warning(this, ex.Message);
                }
            }

        }

        private void previewBtn_Click(object sender, EventArgs e)
        {
            // Previews only the current row, whether it is ticked or not, and passes false so that
            // nothing is printed or stored.
            if (this.Browser.CurrentRow == null) return;
            PrintLetter(false, (int)this.Browser.CurrentRow.Cells[this.idColumn.Index].Value, (int)this.Browser.CurrentRow.Cells[this.avatarIdColumn.Index].Value, (string)this.Browser.CurrentRow.Cells[this.identifierColumn.Index].Value);
        }

        private void signOutCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            // Ticks or unticks every loaded row at once by setting the bound Select field, which
            // the selection check in OnPerformAction reads through the grid.
            foreach (GroupedPackageSendingDataSet.DebitManagementRow row in groupedPackageSendingDataSet.DebitManagement.Rows)
            {
                row.Select = signOutCheckBox.Checked;
            }

        }

        private void doNewTodoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking disables the to-do fields and clears them, so a later run cannot pick up
            // old values. Ticking enables them again empty, so OnPerformAction will ask for all
            // three.
            if (!doNewTodoCheckBox.Checked)
            {
                this.eventDescriptionTxtBox.Enabled = false;
                this.eventTextBox.Enabled = false;
                this.eventDeadlineDateEdit.Enabled = false;

                this.eventDeadlineDateEdit.Value = null;
                this.eventDescriptionTxtBox.Text = string.Empty;
                this.eventTextBox.Text = string.Empty;

            }
            else
            {
                this.eventDescriptionTxtBox.Enabled = true;
                this.eventTextBox.Enabled = true;
                this.eventDeadlineDateEdit.Enabled = true;
            }
        }
    }
}
