/*
 * Drives one action on a debit management event for a partner: queue an email, queue an SMS, or
 * print a letter, picked by three radio buttons. The caller constructs the form with the event and
 * partner ids, then sets IsEmail, IsSms, DebitId, AvatarId and EventDescription before SafeLoad
 * runs. SafeLoad fills the contact grid and lookup tables, disables channels already used, and
 * reads the letter print parameters from an XML file next to the executable. OnPerformAction asks
 * for confirmation and calls SendEmail, SendSms or PrintLetter. Each of these opens its own
 * connection and transaction, stores its records, sets the event's flag, commits and closes the
 * form; on an exception it rolls back, shows the message and also closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using Gardatra.Base;
using Gardatra.Db;
using Gardatra.Profile;
using Lorlalia.Util;
using Lorlalia.Sms;
using Gardatra.Conto.MailSender;
using Gardatra.Conto.Data;
using Gardatra.Conto.Report;
using Gardatra.Util;
using System.IO;
using Gardatra.Conto.Report.Reports;
using Gardatra.Conto.Login;

namespace Gardatra.Conto.DebitManagement
{
	public partial class PackageActionForm : Gardatra.Base.ActionBase
	{
		#region Members
		/// <summary>
		/// Data behind the letter report; PrintLetter fills it through the three adapters below and
		/// hands it to the report.
		/// </summary>
		private LetterPrintDialogDataSet letterPrintDialogDataSet
			= new LetterPrintDialogDataSet();
		private Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.DebitAmountDetailTableAdapter debitAmountDetailTableAdapter 
			= new Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.DebitAmountDetailTableAdapter();
		private Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.DebitManagementTableAdapter debitManagementTableAdapter 
			= new Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.DebitManagementTableAdapter();
		private Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.FirmChannelTableAdapter firmChannelTableAdapter 
			= new Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.FirmChannelTableAdapter();
		/// <summary>
		/// Loaded in SafeLoad; its Logo and HeaderLogo bytes are copied into the letter row when
		/// the print parameters ask for them.
		/// </summary>
		private SettingsValue settingsValue = new SettingsValue();
		/// <summary>
		/// The same filter goes to both template adapters and both template editors, so the combos
		/// and the editors work on the same template set.
		/// </summary>
		private int productId = 5;
		/// <summary>
		/// Read in SafeLoad: when true, the SMS option and its group box are disabled, so it must
		/// be set before the form loads.
		/// </summary>
		private bool isSms;
		private bool isEmail;
		private int debitId;
		/// <summary>
		/// Source avatar for the email and the SMS, and the owner of the PDF attachment stored
		/// after printing.
		/// </summary>
		private int avatarId;
		/// <summary>
		/// Embedded in the stored PDF's name, e.g. "X" gives "Generált levél &lt;X&gt; teendőhöz".
		/// </summary>
		private string eventDescription;
		private InterestLetterPrintDataSet interestLetterPrintDataSet = new InterestLetterPrintDataSet();
		/// <summary>
		/// Stays null until ReadPrintParam reads a row; OnPerformAction and PrintLetter refuse to
		/// print while it is null or incomplete.
		/// </summary>
		private InterestLetterPrintDataSet.LetterParamRow prow = null;
		private string xmlPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "DebitLetterParam.xml";
		#endregion
		#region PublicPoperty
		public bool IsSms
		{
			get { return isSms; }
			set { isSms = value; }
		}
		public bool IsEmail
		{
			get { return isEmail; }
			set { isEmail = value; }
		}
		public int DebitId
		{
			get { return debitId; }
			set { debitId = value; }
		}
		public int AvatarId
		{
			get { return avatarId; }
			set { avatarId = value; }
		}
		public string EventDescription
		{
			get { return eventDescription; }
			set { eventDescription = value; }
		}
		#endregion
		#region Private Members
		/// <summary>
		/// The DebitManagementEvent row whose IsEmail, IsSms or IsLetter flag is set, and to which
		/// the email and SMS are linked.
		/// </summary>
		private int mEventId = 0;
		/// <summary>
		/// Selects the contacts shown in the grid and is stored on the SMS.
		/// </summary>
		private int mPartnerId = 0;
		private string firmName = string.Empty;
		#endregion
		#region Constructors
		/// <summary>
		/// The property setters below reset the flags and ids to defaults, so a caller's values
		/// only count if set after construction.
		/// </summary>
		public PackageActionForm(int AEventId, int APartnerId)
			: base()
		{
			InitializeComponent();
			base.SetConnection();
			this.mEventId = AEventId;
			this.mPartnerId = APartnerId;
			this.IsEmail = false;
			this.IsSms = false;
			this.DebitId = 0;
			this.AvatarId = 0;
			this.EventDescription = string.Empty;
		}
		#endregion Constructors
		#region Events
		private void PackageActionForm_Load(object sender, EventArgs e)
		{}
		#endregion
		#region Protected Members
		/// <summary>
		/// Initial radio choice, traced: neither flag gives Email; IsSms alone gives Email with SMS
		/// disabled; IsEmail alone gives SMS with Email disabled; both give Letter with Email and
		/// SMS disabled.
		/// </summary>
		protected override void SafeLoad()
		{
			partnerContactTableAdapter.Fill(packageActionFormDataSet.PartnerContact, this.mPartnerId);
			debitManagmentLetterFormTableAdapter.Fill(packageActionFormDataSet.DebitManagmentLetterForm);
			lorlaliaSmsTemplateTableAdapter.Fill(packageActionFormDataSet.LorlaliaSmsTemplate, productId);
			lorlaliaEmailTemplateTableAdapter.Fill(packageActionFormDataSet.LorlaliaEmailTemplate, productId);
			reportTableAdapter.Fill(packageActionFormDataSet.Report, (int)ReportTypes.Value.DebitLetter);
			// With no selection SelectedValue is null, so OnPerformAction forces the user to pick
			// a template.
			this.SmsFormatCombo.SelectedIndex = -1;
			this.EmailFormatCombo.SelectedIndex = -1;
			this.SmsRadioBtn.Enabled = !IsSms;
			this.EmailRadioBtn.Enabled = !IsEmail;
			if (IsEmail)
			{
				this.EmailRadioBtn.Checked = false;
				this.EmailRadioBtn.Enabled = false;
				this.EmailGroupBox.Enabled = false;
				this.SmsRadioBtn.Checked = true;
				if (IsSms)
				{
					this.SmsRadioBtn.Checked = false;
					this.SmsRadioBtn.Enabled = false; 
					this.SmsGroupBox.Enabled = false; 
					this.LetterRadioBtn.Checked = true;
				}
			}
			else if (IsSms)
			{
				this.SmsRadioBtn.Checked = false;
				this.SmsGroupBox.Enabled = false; 
				this.EmailRadioBtn.Checked = true;
			}
			else
			{
				this.EmailRadioBtn.Checked = true;
			}
			string printerName = AppConfig.VoucherPrinter;
			firmName = new FirmData().ShortName;
			ReadPrintParam();
			settingsValue.Load();
		}
		/// <summary>
		/// The confirmation defaults to No. The radio handlers uncheck the other two buttons, so
		/// normally only one of the branches below runs.
		/// </summary>
		protected override void OnPerformAction()
		{
			if (CMessageBox.Show(this, "Müvelet indulhat?", string.Empty
				, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, string.Empty) == DialogResult.No) return;
			if (EmailRadioBtn.Checked)
			{
				if ( EmailFormatCombo.SelectedValue == null)
				{
					CMessageBox.Warning(this, "Email üzenet sablon nincs kiválasztva");
					return;
				}
				// This only checks that the partner has some contact; the selected row's value is
				// parsed as an address in SendEmail.
				if (packageActionFormDataSet.PartnerContact.Rows.Count == 0)
				{
					CMessageBox.Warning(this, "Nincs elérhető email cím");
					return;
				}
				SendEmail();
			}
			if (SmsRadioBtn.Checked)
			{
				if (SmsFormatCombo.SelectedValue == null)
				{
					CMessageBox.Warning(this, "Sms üzenet sablon nincs kiválasztva");
					return;
				}
				if (packageActionFormDataSet.PartnerContact.Rows.Count == 0)
				{
					CMessageBox.Warning(this, "Nincs elérhető SMS telefonszám");
					return;
				}
				SendSms();
			}
			if (LetterRadioBtn.Checked)
			{
				// Same parameter check as in PrintLetter, so the warning appears here without
				// calling it.
				if (prow == null || prow.Copies == 0 || prow.ReportFormatId < 1
					|| prow.TemplateId < 1 || prow.PrinterName.Length == 0)
				{
					CMessageBox.Warning(this, "Nyomtatási paraméterek nincsenek beállítva!");
				}
				else
					PrintLetter(true);
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Private Members
		/// <summary>
		/// Uses the grid's current row as the recipient. The email, the event flag and the
		/// event-to-email link row are written in one transaction, so they commit or roll back
		/// together.
		/// </summary>
		private void SendEmail()
		{
			string emailAddress = string.Empty;
			try
			{
				MailAddress ma = new MailAddress((string)(ContactBrowser.CurrentRow.Cells[valueColumn.Index].Value));
				emailAddress = ma.Address;
			}
			catch
			{
				CMessageBox.Warning(this, "Hibás email cím");
				return;
			}
			SqlConnection sqlConn = ConnectionManager.GetSqlConnection();
			sqlConn.Open();
			SqlTransaction sqlTran = sqlConn.BeginTransaction();
			try
			{
				PackageActionFormDataSet.LorlaliaEmailTemplateRow row
					= this.packageActionFormDataSet.LorlaliaEmailTemplate.FindById((int)this.EmailFormatCombo.SelectedValue);
				if (row == null) return;
				string body = row.BodyHtml;
				EmailSender emailSender = new EmailSender();
				// The send happens on the caller's connection and transaction and returns the new
				// email id, which the link row below stores.
				int emailId = emailSender.Send(emailAddress, row.Subject, row.BodyHtml
					, this.AvatarId, (DateTime)this.DueDateEdit.Value, true, sqlConn, sqlTran);
				using (SqlCommand deCmd = new SqlCommand())
				{
					deCmd.Connection = sqlConn;
					deCmd.Transaction = sqlTran;
					deCmd.Parameters.Clear();
					deCmd.CommandText = "UPDATE DebitManagementEvent SET IsEmail = 1 WHERE (Id = @Id)";
					deCmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 4, "Id"));
					deCmd.Parameters[0].Value = this.mEventId;
					deCmd.ExecuteNonQuery();
				}
				// The adapter must use the open connection and transaction, or the link row would
				// be written outside the transaction.
				debitManagementEventToEmailTableAdapter.Connection = sqlConn;
				debitManagementEventToEmailTableAdapter.Transaction = sqlTran;
				PackageActionFormDataSet.DebitManagementEventToEmailRow drow
					= packageActionFormDataSet.DebitManagementEventToEmail.NewDebitManagementEventToEmailRow();
				drow.EmailId = emailId;
				drow.DebitManagementEventId = mEventId;
				packageActionFormDataSet.DebitManagementEventToEmail.AddDebitManagementEventToEmailRow(drow);
				debitManagementEventToEmailTableAdapter.Update(packageActionFormDataSet.DebitManagementEventToEmail);
				sqlTran.Commit();
				CMessageBox.Success(this, "Email sikeresen átadva üzenetközpontnak");
				base.Close();
			}
			catch (Exception ex)
			{
				sqlTran.Rollback();
				CMessageBox.Warning(this, ex.Message);
				base.Close();
			}
			finally
			{
				sqlConn.Close();
			}
		}
		/// <summary>
		/// Keeps only '+' and digits from the current row's value: "+36 (30) 123-4567" becomes
		/// "+36301234567" (12 chars) and passes; "06 30 12" becomes "063012" (6) and is rejected; a
		/// null cell becomes "" and is rejected.
		/// </summary>
		private void SendSms()
		{
			string phoneNumber = System.Text.RegularExpressions.Regex.Replace(Convert.ToString
				(ContactBrowser.CurrentRow.Cells[valueColumn.Index].Value), @"[^+0-9]", "");
			if (phoneNumber.Length < 10)
			{
				CMessageBox.Warning(this, "Hibás telefonszám");
				return;
			}
			SqlConnection sqlConn = ConnectionManager.GetSqlConnection();
			sqlConn.Open();
			SqlTransaction sqlTran = sqlConn.BeginTransaction();
			try
			{
				PackageActionFormDataSet.LorlaliaSmsTemplateRow row
					= this.packageActionFormDataSet.LorlaliaSmsTemplate.FindById((int)this.SmsFormatCombo.SelectedValue);
				if (row == null ) return;
				SmsSender smsSender = new SmsSender();
				// NewSms runs before the fields are set; Save must precede MakeSmsRelation, which
				// links the saved SMS to the event within the same transaction.
				smsSender.NewSms();
				smsSender.SrcAvatarId = this.AvatarId;
				smsSender.PhoneNumber = phoneNumber;
				smsSender.Body = row.Body;
				smsSender.PartnerId = this.mPartnerId;
				smsSender.ContoUserId = ContoUser.Id;
				smsSender.DueDate = (DateTime)this.DueDateEdit.Value;
				smsSender.Save(sqlConn, sqlTran);
				smsSender.MakeSmsRelation(this.mEventId, 982, sqlConn, sqlTran);
				using (SqlCommand deCmd = new SqlCommand())
				{
					deCmd.Connection = sqlConn;
					deCmd.Transaction = sqlTran;
					deCmd.Parameters.Clear();
					deCmd.CommandText = "UPDATE DebitManagementEvent SET IsSms = 1 WHERE (Id = @Id)";
					deCmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 4, "Id"));
					deCmd.Parameters[0].Value = this.mEventId;
					deCmd.ExecuteNonQuery();
				}
				sqlTran.Commit();
				smsSender = null;
				CMessageBox.Success(this, "Sms sikeresen átadva sms központnak");
				base.Close();
			}
			catch (Exception ex)
			{
				sqlTran.Rollback();
				CMessageBox.Warning(this, ex.Message);
				base.Close();
			}
			finally
			{
				sqlConn.Close();
			}
		}
		/// <summary>
		/// IsToPrint false is the preview path from PrintPreviewButton: it shows the report,
		/// commits and returns without writing anything. True is the path from OnPerformAction: it
		/// prints, stores the PDF as an attachment and sets IsLetter.
		/// </summary>
		private void PrintLetter(bool IsToPrint)
		{
			// Repeated here because the preview button calls this method without going through
			// OnPerformAction.
			if (prow == null || prow.Copies == 0 || prow.ReportFormatId < 1
				|| prow.TemplateId < 1 || prow.PrinterName.Length == 0)
			{
				CMessageBox.Warning(this, "Nyomtatási paraméterek nincsenek beállítva!");
				return;
			}
			SqlConnection sqlConn = ConnectionManager.GetSqlConnection();
			sqlConn.Open();
			SqlTransaction sqlTran = sqlConn.BeginTransaction();
			try
			{
				// The template id from the print parameters must exist among the loaded letter
				// forms, otherwise nothing is printed.
				PackageActionFormDataSet.DebitManagmentLetterFormRow row
					= this.packageActionFormDataSet.DebitManagmentLetterForm.FindById(prow.TemplateId);
				if (row == null) return;
				debitManagementTableAdapter.Fill(letterPrintDialogDataSet.DebitManagement, this.DebitId);
				if (letterPrintDialogDataSet.DebitManagement.Rows.Count == 0)
				{
					CMessageBox.Warning(this, "Nincs értékes adat");
					return;
				}
				firmChannelTableAdapter.Fill(letterPrintDialogDataSet.FirmChannel);
				debitAmountDetailTableAdapter.Fill(letterPrintDialogDataSet.DebitAmountDetail, this.DebitId);
				// The first FirmChannel row's address and the short firm name overwrite row 0's
				// firm fields; with no channel rows they keep the loaded values.
				if (letterPrintDialogDataSet.FirmChannel.Rows.Count > 0)
				{
					letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.FirmNameColumn]
						= firmName;
					letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.FirmZipColumn]
						= (string)letterPrintDialogDataSet.FirmChannel.Rows[0][letterPrintDialogDataSet.FirmChannel.RealZipColumn];
					letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.FirmCityColumn]
						= (string)letterPrintDialogDataSet.FirmChannel.Rows[0][letterPrintDialogDataSet.FirmChannel.RealCityColumn];
					letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.FirmStreetColumn]
						= (string)letterPrintDialogDataSet.FirmChannel.Rows[0][letterPrintDialogDataSet.FirmChannel.RealStreetColumn];
				}
				ReportLoader letterReport = new ReportLoader(prow.ReportFormatId);
				// The formula flag controls logo display in the report; the logo bytes are copied
				// only when settings hold a non-empty image, while the flag is "1" regardless.
				if (prow.IsFirmLogo)
				{
					if (settingsValue.Logo.Length > 0)
						letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.FirmLogoColumn]
							= settingsValue.Logo;
					ReplaceReportFormula.Text(letterReport.ReportDoc, "param_firmlogo", "1");
				}
				else
				{
					ReplaceReportFormula.Text(letterReport.ReportDoc, "param_firmlogo", "0");
				}
				if (prow.IsHeaderLogo)
				{
					if (settingsValue.HeaderLogo.Length > 0)
						letterPrintDialogDataSet.DebitManagement.Rows[0][letterPrintDialogDataSet.DebitManagement.HeaderLogoColumn]
							= settingsValue.HeaderLogo;
					ReplaceReportFormula.Text(letterReport.ReportDoc, "param_headerlogo", "1");
				}
				else
				{
					ReplaceReportFormula.Text(letterReport.ReportDoc, "param_headerlogo", "0");
				}
				letterReport.SetData(letterPrintDialogDataSet);
				letterReport.PrinterSettings.PrinterName = prow.PrinterName;
				letterReport.LanguageId = SystemProfile.GetValueAsString("Data.Language.Default");
				letterReport.ForeignLanguageId = ClientProfile.LanguageId;
				ReplaceReportFormula.Text(letterReport.ReportDoc, "param_subscriber", prow.SubscriberName);
				ReplaceReportFormula.Text(letterReport.ReportDoc, "param_title", prow.TitleName);
				// Yields "Kelt: <CityName>, <today's short date>" in the current culture's date
				// format.
				ReplaceReportFormula.Text(letterReport.ReportDoc, "param_dating", "Kelt: " + prow.CityName + ", " + DateTime.Today.ToShortDateString());
				ReplaceReportFormula.Text(letterReport.ReportDoc, "var_CNCTNFontType", prow.FontType);
				ReplaceReportFormula.Text(letterReport.ReportDoc, "var_CNCTNFontSize", prow.FintSize);
				if (prow.IsWindow)
				{
					ReplaceReportFormula.Text(letterReport.ReportDoc, "param_iswindow", "1");
				}
				else
				{
					ReplaceReportFormula.Text(letterReport.ReportDoc, "param_iswindow", "0");
				}
				if (prow.LeftWindow)
				{
					ReplaceReportFormula.Text(letterReport.ReportDoc, "param_leftwindow", "1");
				}
				else
				{
					ReplaceReportFormula.Text(letterReport.ReportDoc, "param_leftwindow", "0");
				}
				// Preview leaves the form open so the user can still print afterwards.
				if (!IsToPrint)
				{
					letterReport.ShowDialog(letterPrintDialogDataSet);
					sqlTran.Commit();
					sqlConn.Close();
					return;
				}
				// Prints prow.Copies copies, uncollated; start and end page 0 mean all pages in
				// Crystal's PrintToPrinter.
				letterReport.PrintToPrinter(prow.Copies, false, 0, 0);
				// The same report, rendered as PDF bytes, is what gets stored in FileStore below.
				byte[] buffer = letterReport.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
				string voucherNum = @"Generált levél <" + this.EventDescription + "> teendőhöz";
				using (SqlCommand sqlCmd = new SqlCommand())
				{
					sqlCmd.Connection = sqlConn;
					sqlCmd.Transaction = sqlTran;
					sqlCmd.Parameters.Clear();
					// One batch inserts the FileStore row and then an Attachment pointing at it
					// through SCOPE_IDENTITY, so both rows share the transaction.
					sqlCmd.CommandText =
					@"DECLARE @FilestoreId int
										  INSERT INTO dbo.FileStore (SrcAvatarId, CreateDate, AccessLevelId, IsGenerated, IsArchiveable, 
										  IsArchived, [Name], OriginalName, FileExtension, LinkedText, FileContent) 
										  VALUES (@AvatarId, getdate(), 0, 1, 0, 0, @VoucherNum , @VoucherNum, 'PDF', @FileContent, @FileImage)
										  SET @FilestoreId = SCOPE_IDENTITY()
										  INSERT INTO dbo.Attachment (FromAvatarId, ToFileStoreId, IsGenerated, isDefault)
										  VALUES (@AvatarId, @FilestoreId, 1, 1)";
					sqlCmd.Parameters.Add(new SqlParameter("@AvatarId", SqlDbType.Int, 4, "AvatarId"));
					sqlCmd.Parameters[0].Value = AvatarId;
					sqlCmd.Parameters.Add(new SqlParameter("@FileImage", SqlDbType.Image, 0, "FileImage"));
					sqlCmd.Parameters[1].Value = buffer;
					sqlCmd.Parameters.Add(new SqlParameter("@FileContent", SqlDbType.NVarChar, 256, "FileContent"));
					sqlCmd.Parameters[2].Value = string.Empty;
					// The same text fills both Name and OriginalName.
					sqlCmd.Parameters.Add(new SqlParameter("@VoucherNum", voucherNum));
					sqlCmd.ExecuteNonQuery();
					// Clearing lets the update reuse index 0 for its own @Id parameter.
					sqlCmd.Parameters.Clear();
					sqlCmd.CommandText = "UPDATE DebitManagementEvent SET IsLetter = 1 WHERE (Id = @Id)";
					sqlCmd.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 4, "Id"));
					sqlCmd.Parameters[0].Value = this.mEventId;
					sqlCmd.ExecuteNonQuery();
				}
				sqlTran.Commit();
				base.Close();
			}
			catch (Exception ex)
			{
				sqlTran.Rollback();
				CMessageBox.Warning(this, ex.Message);
				base.Close();
			}
			finally
			{
				sqlConn.Close();
			}
		}
		#endregion
		#region Used Events
		/// <summary>
		/// The three radio buttons sit in different group boxes, which WinForms does not group, so
		/// these handlers enforce that one is checked at a time.
		/// </summary>
		private void EmailRadioBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (EmailRadioBtn.Checked)
			{
				SmsRadioBtn.Checked = false;
				LetterRadioBtn.Checked = false;
			}
		}
		private void SmsRadioBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (SmsRadioBtn.Checked)
			{
				EmailRadioBtn.Checked = false;
				LetterRadioBtn.Checked = false;
			}
		}
		/// <summary>
		/// The due date is only used by email and SMS, so it is disabled while Letter is checked
		/// and re-enabled otherwise.
		/// </summary>
		private void LetterRadioBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (LetterRadioBtn.Checked)
			{
				SmsRadioBtn.Checked = false;
				EmailRadioBtn.Checked = false;
				DueDateEdit.Enabled = false;
				DueDateLabel.Enabled = false;
			}
			else
			{
				DueDateEdit.Enabled = true;
				DueDateLabel.Enabled = true;
			}
		}
		/// <summary>
		/// After the editor returns OK the list is refilled so new or changed templates appear in
		/// the combo; ClearBeforeFill replaces the old rows.
		/// </summary>
		private void EmailLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (EmailTemplateBrowser browser = new EmailTemplateBrowser(productId))
			{
				if (browser.ShowDialog() == DialogResult.OK)
				{	
					lorlaliaEmailTemplateTableAdapter.Fill(packageActionFormDataSet.LorlaliaEmailTemplate, productId);
				}	
			}
		}
		private void SmsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (SmsTemplate browser = new SmsTemplate(productId))
			{
				if (browser.ShowDialog() == DialogResult.OK)
				{	
					lorlaliaSmsTemplateTableAdapter.Fill(packageActionFormDataSet.LorlaliaSmsTemplate, productId);
				}
			}
		}		
		/// <summary>
		/// The print settings form saves the parameters used here; on OK they are reread so prow
		/// reflects the new settings.
		/// </summary>
		private void PrintParamBtn_Click(object sender, EventArgs e)
		{
			using (InterestLetterPrintForm browserForm = new InterestLetterPrintForm((int)ReportTypes.Value.DebitLetter))
			{
				if (browserForm.ShowDialog() == DialogResult.OK)
				{
					ReadPrintParam();
				}
			}
		}
		/// <summary>
		/// A missing file leaves prow unchanged. When the file exists, prow is reset first, so a
		/// failed parse or an empty file leaves it null and the exception is swallowed.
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
					// Only the first LetterParam row is used; a file with no rows throws here, the
					// empty catch swallows it, and prow stays null.
					prow = (InterestLetterPrintDataSet.LetterParamRow)interestLetterPrintDataSet.LetterParam.Rows[0];
					// Refilled so the TemplateId in the new parameters can be found by
					// PrintLetter.
					debitManagmentLetterFormTableAdapter.Fill(packageActionFormDataSet.DebitManagmentLetterForm);
				}
			}
			catch
			{}
		}
		/// <summary>
		/// Shows the letter in a preview without printing, storing the PDF or setting the event
		/// flag.
		/// </summary>
		private void PrintPreviewButton_Click(object sender, EventArgs e)
		{
			this.PrintLetter(false);
		}
		#endregion
	}
}
