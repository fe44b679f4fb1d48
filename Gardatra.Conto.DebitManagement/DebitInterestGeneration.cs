/*
 * Builds and prints late-payment interest letters for debt-management cases, one letter per case.
 * SafeLoad fills the firm channel and file lists and reads the print parameters from an XML file;
 * ReFill loads the cases for the chosen end date, file and partner. PrintPreparation walks the
 * grid and, for each case, rebuilds the InterestLetterDebit header row and one InterestLetter row
 * per repayment, with the interest worked out at a fixed rate or at day-by-day bank rates.
 * PrintInterestLetter then sends the case to the report inside a transaction: in preview it only
 * shows it, and in print mode it also stamps LastInterestDate and stores a PDF copy as an
 * attachment. Both letter tables are shared and are cleared for each case, so the report only ever
 * sees one case, and prow must have been read before anything can print.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Gardatra.Base;
using Gardatra.Custom;
using Gardatra.Profile;
using Gardatra.Conto.Report;
using Gardatra.Conto.Report.Reports;
using Gardatra.Conto.Data;
using Gardatra.Conto.Partner;
using System.Data.SqlClient;
using Gardatra.Util;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Gardatra.Conto.DebitManagement
{
	public  partial class DebitInterestGeneration : Gardatra.Base.ActionBase
    {
        /// <summary>
        /// Loaded in SafeLoad and loaded again before each logo is copied, so a logo changed in the
        /// settings is picked up at print time.
        /// </summary>
        private SettingsValue settingsValue = new SettingsValue();

        private Gardatra.Conto.Data.FirmData fd = new FirmData();
        /// <summary>
        /// Passed to the ReportLoader as the foreign language, with the default below as the base
        /// language.
        /// </summary>
        private string userLanguage = ClientProfile.LanguageId;
        private string defLanguage = SystemProfile.GetValueAsString("Data.Language.Default");

        private List<decimal> rateList = new List<decimal>();
        private WaitBox waitBox = new WaitBox();

        /// <summary>
        /// Holds the LetterParam rows parsed from the XML file; prow points at its first row and is
        /// the gate for printing.
        /// </summary>
        private InterestLetterPrintDataSet interestLetterPrintDataSet = new InterestLetterPrintDataSet();
        private InterestLetterPrintDataSet.LetterParamRow prow = null;
        /// <summary>
        /// Shared by the loop over changing rates, which swaps in a new row whenever a rate period
        /// ends.
        /// </summary>
        private DebitInterestGenerationDataSet.InterestRateRow rateRow = null;

        /// <summary>
        /// The parameter file sits in the same folder as the executable, so each installation has
        /// its own print settings.
        /// </summary>
        private string xmlPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\InterestLetterParam.xml";
        public DebitInterestGeneration()
        {
	        InitializeComponent();

            SetConnection();
        }

        private void DebitInterestGeneration_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With more than one file the combo starts empty, so the user must pick one. With exactly
        /// one, the combo keeps that file selected.
        /// </summary>
        protected override void SafeLoad()
        {
            firmChannelTableAdapter.Fill(debitInterestGenerationDataSet.FirmChannel);
            debitManagementFileTableAdapter.Fill(this.debitInterestGenerationDataSet.DebitManagementFile);
            if (this.debitInterestGenerationDataSet.DebitManagementFile.Rows.Count > 1)
            {
                DebitManagementFileCombo.SelectedIndex = -1;
            }
            Browser.EditMode = DataGridViewEditMode.EditOnEnter;
            ReadPrintParam();

            settingsValue.Load();
            Browser.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// When the file is missing nothing is cleared, so prow keeps whatever was read before.
        /// Read or parse errors are shown as a warning and are not thrown.
        /// </summary>
        private void ReadPrintParam()
        {
            try
            {
                if (File.Exists(xmlPath))
                {
                    interestLetterPrintDataSet.LetterParam.Clear();
                    prow = null;
                    StreamReader reader = new StreamReader(xmlPath);
                    string xml = reader.ReadToEnd();
                    reader.Close();
                    PluginParam.ReadXml(interestLetterPrintDataSet, xml);
                    // Only the first LetterParam row is used. If the file holds no row, the
                    // exception is shown and prow stays null, and PrintPreparation then
                    // refuses to run.
                    prow = (InterestLetterPrintDataSet.LetterParamRow)interestLetterPrintDataSet.LetterParam.Rows[0];
                    // The letter templates are loaded only when the parameter file exists;
                    // PrintPreparation looks the template up by the TemplateId read here.
                    debitLetterTemplateTableAdapter.Fill(debitInterestGenerationDataSet.DebitLetterTemplate, 0);
                }
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(this, ex.Message);
            }
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            ReFill();
        }

        /// <summary>
        /// Runs on the grid's refresh command and after every print run. The end payment date is
        /// required.
        /// </summary>
        private void ReFill()
        {
            if (EndPaymentDateEdit.DataField.IsNull)
            {
                CMessageBox.Warning(this, CMessageBox.MsgErrNotNull);
                return;
            }

            // Nothing is loaded unless "all files" is ticked or a file is picked. The fileId of
            // 0 is passed when all files are requested.
            if (!(AllFileCheckBox.Checked || DebitManagementFileCombo.SelectedValue != null)) return;
            int fileId = 0;
            if(DebitManagementFileCombo.SelectedValue != null) fileId = (int)DebitManagementFileCombo.SelectedValue;
            debitInterestTableAdapter.Fill(debitInterestGenerationDataSet.DebitInterest,
                (DateTime)EndPaymentDateEdit.Value, fileId, PartnerEdit.PartnerId);
            // Each load starts with nothing ticked, so a print run only takes cases the user has
            // ticked since the last load.
            foreach (DebitInterestGenerationDataSet.DebitInterestRow row in debitInterestGenerationDataSet.DebitInterest.Rows)
            {
                row.IsSelected = false;
            }
        }

        /// <summary>
        /// Prints the ticked cases and then reloads the grid, so the LastInterestDate just written
        /// shows up in the list.
        /// </summary>
        protected override void OnPerformAction()
        {
            PrintPreparation(true);
            ReFill();
        }


        /// <summary>
        /// In print mode only ticked rows are taken and the user must confirm first. In preview
        /// mode the ticks are ignored and the loop stops after the first case that has repayments.
        /// </summary>
        private void PrintPreparation(bool IsToPrint)
        {
            if (EndPaymentDateEdit.DataField.IsNull) return;
           
            if (prow == null)
            {
                CMessageBox.Warning(this, "Nyomtatási paraméterek nincsenek beállítva!");
                return;
            }
            // The default button is the second one, so pressing Enter cancels the run.
            if (IsToPrint && (CMessageBox.Show(this, "Müvelet indulhat?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)) return;

            DebitInterestGenerationDataSet.InterestLetterRow tempRow = null;
            DebitInterestGenerationDataSet.InterestLetterDebitRow tempDebitRow = null;
            // When no template matches, the letter's header and footer texts are left unset.
            DebitInterestGenerationDataSet.DebitLetterTemplateRow debitTemplateRow = debitInterestGenerationDataSet.DebitLetterTemplate.FindById(prow.TemplateId);

            // The first FirmChannel row supplies the firm's address and contact channel for every
            // letter in the run.
            DebitInterestGenerationDataSet.FirmChannelRow firmChannelRow = (DebitInterestGenerationDataSet.FirmChannelRow)debitInterestGenerationDataSet.FirmChannel.Rows[0];
            
            int i =0;
            waitBox.Line = "Hosszantartó művelet";
            waitBox.Start("Kamatlevél generálás", true);
            try
            {
                foreach (DataGridViewRow row in Browser.Rows)
                {
                    if(!(bool)row.Cells[isSelectedColumn.Index].Value && IsToPrint) continue;

                    // Both letter tables are emptied for each case, because the report is given
                    // the whole dataset and must see only this case.
                    debitInterestGenerationDataSet.InterestLetter.Clear();
                     debitInterestGenerationDataSet.InterestLetterDebit.Clear();

                    tempDebitRow = debitInterestGenerationDataSet.InterestLetterDebit.NewInterestLetterDebitRow();
                    tempDebitRow.PartnerName = row.Cells[nameColumn.Index].Value.ToString();
                    tempDebitRow.Identifier = row.Cells[identifierColumn.Index].Value.ToString();
                    if (debitTemplateRow != null)
                    {
                        tempDebitRow.HeaderText = debitTemplateRow.HeaderText;
                        tempDebitRow.FooterText = debitTemplateRow.FooterText;
                    }
                    tempDebitRow.Subsriber = prow.SubscriberName;
                    tempDebitRow.Title = prow.TitleName;
                    tempDebitRow.DateCity = prow.CityName;
                    tempDebitRow.Contact = row.Cells[fullNameColumn.Index].Value.ToString();
                    tempDebitRow.FirmName = fd.ShortName;
                    tempDebitRow.FirmCity = firmChannelRow.RealCity;
                    tempDebitRow.FirmStreet = firmChannelRow.RealStreet;
                    tempDebitRow.FirmZip = firmChannelRow.RealZip;
                    tempDebitRow.FirmAddress = firmChannelRow.RealAddress;
                    tempDebitRow.FirmChannelValue = firmChannelRow.ChannelValue;
                    tempDebitRow.FiemChannelName = firmChannelRow.ChannelName;

                    // The partner's address is loaded into the dataset so the report can print it.
                    // It is refilled for each case.
                    partnerAddressTableAdapter.Fill(debitInterestGenerationDataSet.PartnerAddress, (int)row.Cells[partnerIdColumn.Index].Value);
                    // Loads this case's repayments up to the chosen end date; each one becomes one
                    // line of the letter.
                    debitAquittanceTableAdapter.Fill(this.debitInterestGenerationDataSet.DebitAquittance, (int)row.Cells[idColumn.Index].Value, (DateTime)EndPaymentDateEdit.Value);
                    foreach (DebitInterestGenerationDataSet.DebitAquittanceRow subrow in debitInterestGenerationDataSet.DebitAquittance.Rows)
                    {
                        tempRow = debitInterestGenerationDataSet.InterestLetter.NewInterestLetterRow();
                        // Starts at zero so the daily amounts can be summed into it.
                        tempRow.InterestAmount = 0;
                        tempRow.PartnerName = subrow.Name;
                        tempRow.Reference = subrow.Reference;
                        tempRow.DeadLineDate = subrow.PaidDeadline;
                        tempRow.Amount = subrow.Amount;
                        tempRow.PaidDate = subrow.PaymentDate;
                        tempRow.PaidAmount = subrow.PaidAmount;
                        //ha fix kamat akkor változatlan, ha nem akkor a bank kamat változása határozza meg
                        if (subrow.IsFixInterest)
                        {
                            // Days late are counted from the deadline to the payment date. For
                            // example, 100000 paid 30 days late at 12 gives 100000 × 0.12 × 30 /
                            // 365 = 986.30, which rounds to 986. Math.Round sends exact halves to
                            // the even whole number.
                            tempRow.InterestAmount = Math.Round(subrow.PaidAmount*(subrow.InterestRate/100)*(subrow.PaymentDate - subrow.PaidDeadline).Days/365, 0);
                        }
                        else
                        {
                            rateList.Clear();
                            DateTime tempDateTime = subrow.PaidDeadline.AddDays(1);
                            // The rate row is fetched for the first late day. If no row comes back,
                            // no interest is added, so InterestAmount stays 0 and the line is
                            // still printed.
                            interestRateTableAdapter.Fill(debitInterestGenerationDataSet.InterestRate, tempDateTime, (int)row.Cells[idColumn.Index].Value);
                            if (debitInterestGenerationDataSet.InterestRate.Rows.Count > 0)
                            {
                                rateRow = (DebitInterestGenerationDataSet.InterestRateRow)debitInterestGenerationDataSet.InterestRate.Rows[0];
                                // The loop runs from the day after the deadline through the
                                // payment date: the same days as the fixed-rate branch counts.
                                while (tempDateTime <= subrow.PaymentDate)
                                {
                                    // When the current day reaches the period's ToDate, the rate
                                    // is fetched again for that day, so the new rate already
                                    // applies on the ToDate day.
                                    if (tempDateTime >= rateRow.ToDate)
                                    {
                                        interestRateTableAdapter.Fill(debitInterestGenerationDataSet.InterestRate, tempDateTime, (int)row.Cells[idColumn.Index].Value);
                                        if (debitInterestGenerationDataSet.InterestRate.Rows.Count > 0)
                                        {
                                            rateRow = (DebitInterestGenerationDataSet.InterestRateRow)debitInterestGenerationDataSet.InterestRate.Rows[0];
                                        }
                                    }
                                    // Each late day adds a share of the yearly rate. For example,
                                    // 10 days at 12 and 20 days at 10 on 100000 give 328.77 +
                                    // 547.95 = 876.71, which rounds to 877 below.
                                    tempRow.InterestAmount = tempRow.InterestAmount + subrow.PaidAmount * (rateRow.Rate / 100) / 365;
                                    tempDateTime = tempDateTime.AddDays(1);
                                }


                                tempRow.InterestAmount = Math.Round(tempRow.InterestAmount, 0);
                            }
                        }

                        debitInterestGenerationDataSet.InterestLetter.AddInterestLetterRow(tempRow);
                    }

                    // A case with no repayments up to the chosen date gets no letter, makes no
                    // database writes and is not counted.
                    if (debitInterestGenerationDataSet.InterestLetter.Rows.Count == 0) continue;
                    // The count is raised only for cases that produce a letter; it is shown in the
                    // wait box and in the final message.
                    i++;
                    debitInterestGenerationDataSet.InterestLetterDebit.AddInterestLetterDebitRow(tempDebitRow);
                    waitBox.Line = row.Cells[nameColumn.Index].Value.ToString() + System.Environment.NewLine
                                  + "Összesen: " + i.ToString();
                    PrintInterestLetter((int) row.Cells[idColumn.Index].Value, (int) row.Cells[avatarIdColumn.Index].Value, IsToPrint);
                    // Preview shows a single letter, so the loop ends once the first one has been
                    // displayed.
                    if (IsToPrint == false) break;
                }
                waitBox.Stop();
            }
            catch (Exception e1)
            {
                // The wait box is stopped on both paths, and the error message is shown once it is
                // gone.
                waitBox.Stop();
                CMessageBox.Warning(this, e1.Message);
            }

            // The summary appears only after a print run, even if an error ended the loop early.
            if (IsToPrint) CMessageBox.Warning(this, i.ToString() + " kamatterhelő levél elkészítve");

        }
        /// <summary>
        /// Opens the connection only when it is closed and closes only a connection it opened
        /// itself. The report, the date stamp and the file store all share one transaction, and a
        /// failure rolls it back and shows a warning.
        /// </summary>
        private void PrintInterestLetter(int pDebitId, int pAvatarId, bool IsToPrint)
        {
            bool issqlcon = false;
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
                issqlcon = true;
            }
            SqlTransaction transaction = Connection.BeginTransaction();

            try
            {
                ReportLoader loader = new ReportLoader(prow.ReportFormatId, Connection, transaction);
                loader.ForeignLanguageId = userLanguage;
                loader.LanguageId = defLanguage;
                // The report reads the whole dataset, which holds only the current case's letter
                // rows.
                loader.SetData(debitInterestGenerationDataSet);

                loader.PrinterSettings.PrinterName = prow.PrinterName;
                // The date is written in the date format of the program's controls.
                ReplaceReportFormula.Text(loader.ReportDoc, "param_date", ((DateTime)EndPaymentDateEdit.Value).Date.ToString(HuFormat.DateFormat));

                // Row 0 is the single header row added for this case. The logo is copied only when
                // one is stored, but the report flag is still set to 1.
                if (prow.IsFirmLogo)
                {
                    settingsValue.Load();
                    if (settingsValue.Logo.Length > 0)
                        debitInterestGenerationDataSet.InterestLetterDebit.Rows[0][debitInterestGenerationDataSet.InterestLetterDebit.FirmLogoColumn] = settingsValue.Logo;
                    ReplaceReportFormula.Text(loader.ReportDoc, "param_firmlogo", "1");
                }
                else
                {
                    ReplaceReportFormula.Text(loader.ReportDoc, "param_firmlogo", "0");
                }

                if (prow.IsHeaderLogo)
                {
                    settingsValue.Load();
                    if (settingsValue.HeaderLogo.Length > 0)
                        debitInterestGenerationDataSet.InterestLetterDebit.Rows[0][debitInterestGenerationDataSet.InterestLetterDebit.HeaderLogoColumn] = settingsValue.HeaderLogo;
                    ReplaceReportFormula.Text(loader.ReportDoc, "param_headerlogo", "1");
                }
                else
                {
                    ReplaceReportFormula.Text(loader.ReportDoc, "param_headerlogo", "0");
                }

                if (prow.IsWindow)
                {
                    ReplaceReportFormula.Text(loader.ReportDoc, "param_iswindow", "1");
                }
                else
                {
                    ReplaceReportFormula.Text(loader.ReportDoc, "param_iswindow", "0");
                }

                if (prow.LeftWindow)
                {
                    ReplaceReportFormula.Text(loader.ReportDoc, "param_leftwindow", "1");
                }
                else
                {
                    ReplaceReportFormula.Text(loader.ReportDoc, "param_leftwindow", "0");
                }

                // Font type and size from the parameter file are written into report formulas.
                ReplaceReportFormula.Text(loader.ReportDoc, "var_CNCTNFontType", prow.FontType);
                ReplaceReportFormula.Text(loader.ReportDoc, "var_CNCTNFontSize", prow.FintSize);

                if (!IsToPrint)
                {
                    loader.Show(debitInterestGenerationDataSet);
                }
                else
                {


                    try
                    {
                        // The letter goes to the printer before the database writes, so a failing
                        // write rolls back the stamp and the stored file while the paper copy
                        // already exists.
                        loader.PrintToPrinter(prow.Copies, false, 0, 0);
                        SqlCommand cmd = new SqlCommand();
                        try
                        {
                            cmd.Connection = Connection;
                            cmd.Transaction = transaction;

                            cmd.Parameters.Clear();
                            // Records the end date as the case's last interest date; the grid
                            // shows this date after the reload.
                            cmd.CommandText = "UPDATE DebitManagement SET LastInterestDate = @Date WHERE ([Id] = @Id)";
                            cmd.Parameters.Add(new SqlParameter("@Id", pDebitId));
                            cmd.Parameters.Add(new SqlParameter("@Date", (DateTime)EndPaymentDateEdit.Value));
                            cmd.ExecuteNonQuery();

                            // The same report is exported to PDF and kept with the case's avatar.
                            byte[] streamdata = loader.ExportToStream(ExportFormatType.PortableDocFormat);
                            string filename = "Generált késedelmi kamatterhelő levél";
                            cmd.Parameters.Clear();
                            // The PDF bytes go into FileContent through @FileImage, and LinkedText
                            // gets the empty @FileContent. SCOPE_IDENTITY gives the new FileStore
                            // id, which the default Attachment row then links to.
                            cmd.CommandText = @"DECLARE @FilestoreId int
											  INSERT INTO dbo.FileStore (SrcAvatarId, CreateDate, AccessLevelId, IsGenerated, IsArchiveable, 
											  IsArchived, [Name], OriginalName, FileExtension, LinkedText, FileContent) 
											  VALUES (@AvatarId, getdate(), 0, 1, 0, 0, @VoucherNum , @VoucherNum, 'PDF', @FileContent, @FileImage)
											  SET @FilestoreId = SCOPE_IDENTITY()
											  INSERT INTO dbo.Attachment (FromAvatarId, ToFileStoreId, IsGenerated, isDefault)
											  VALUES (@AvatarId, @FilestoreId, 1, 1)";

                            cmd.Parameters.Add(new SqlParameter("@AvatarId", pAvatarId));
                            cmd.Parameters.Add(new SqlParameter("@FileImage", streamdata));
                            cmd.Parameters.Add(new SqlParameter("@FileContent", string.Empty));
                            cmd.Parameters.Add(new SqlParameter("@VoucherNum", filename));
                            cmd.ExecuteNonQuery();
                        }
                        finally
                        {
                            if (cmd != null)
                                cmd.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                }
                // In preview mode nothing was written, so the commit only closes the empty
                // transaction.
                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                CMessageBox.Warning(this, ex.Message);
            }
            finally
            {
                if (issqlcon)
                {
                    Connection.Close();
                }
            }
        }

        /// <summary>
        /// Unticking enables the combo but selects nothing, so ReFill loads no rows until a file is
        /// picked.
        /// </summary>
        private void AllFileCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            if (AllFileCheckBox.Checked)
            {
                DebitManagementFileCombo.Enabled = false;
                // When all files are chosen the combo is emptied, so SelectedValue is null and
                // fileId stays 0.
                DebitManagementFileCombo.SelectedIndex = -1;
            }
            else
            {
                DebitManagementFileCombo.Enabled = true;
            }
        }

        /// <summary>
        /// Only the current row is removed; with no current row nothing happens.
        /// </summary>
        private void DeleteRowBtn_Click(object sender, EventArgs e)
        {
            if (Browser.CurrentRow != null)
            {
                Browser.Rows.Remove(Browser.CurrentRow);
            }
        }

        private void SelectAllBtn_Click(object sender, EventArgs e)
        {
            foreach (DebitInterestGenerationDataSet.DebitInterestRow row in debitInterestGenerationDataSet.DebitInterest.Rows)
            {
                row.IsSelected = true;
            }
        }

        private void DisableAllBtn_Click(object sender, EventArgs e)
        {
            foreach (DebitInterestGenerationDataSet.DebitInterestRow row in debitInterestGenerationDataSet.DebitInterest.Rows)
            {
                row.IsSelected = false;
            }
        }

        /// <summary>
        /// Sets every loaded row to the box's state: ticking selects all cases, and unticking
        /// clears them all.
        /// </summary>
        private void signOutCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DebitInterestGenerationDataSet.DebitInterestRow row in debitInterestGenerationDataSet.DebitInterest.Rows)
            {
                row.IsSelected = signOutCheckBox.Checked;
            }
        }

        /// <summary>
        /// Opens the print settings for the interest letter report type. On OK the XML is read
        /// again, so new settings take effect without reopening the form.
        /// </summary>
        private void printSettingBtn_Click(object sender, EventArgs e)
        {
            InterestLetterPrintForm f = new InterestLetterPrintForm((int)ReportTypes.Value.InterestLetter);
            if (f.ShowDialog() == DialogResult.OK)
            {
                ReadPrintParam();
            }
        }

        /// <summary>
        /// Shows a preview of the first case in grid order that has repayments, whatever is ticked,
        /// and writes nothing to the database.
        /// </summary>
        private void showPreviewBtn_Click(object sender, EventArgs e)
        {
            PrintPreparation(false);
        }  
    }
}
