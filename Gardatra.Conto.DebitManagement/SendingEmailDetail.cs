/*
 * Saves one outgoing email whose body is the given text followed by an HTML table of the ledger
 * rows for one debit. The short Send overload wraps the long one in its own connection and
 * transaction, committing on success and rolling back and rethrowing on failure. The long overload
 * fills the instance's dataset through the instance's table adapter and appends a total row. It
 * then renders the header from MakeTableHeader and every row as HTML, and saves the email through
 * MailSender.
 */
using System;
using System.Data.SqlClient;
using Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters;

namespace Gardatra.Conto.DebitManagement
{
	public class SendingEmailDetail
	{

		public int Send(int ADebitId, int AAvatarId, string AEmailAddress, string AEmailSubject,
			string AEmailBody, bool AIsHtml) 
		{
			int mailId = 0;
			SqlConnection LConnection =
				Gardatra.Db.ConnectionManager.GetSqlConnection();
			LConnection.Open(); 		
			SqlTransaction LTransaction = LConnection.BeginTransaction(); 
	
			try 				
			{ 			
				mailId = Send(ADebitId, AAvatarId, AEmailAddress, AEmailSubject, AEmailBody, AIsHtml, 
					LConnection, LTransaction); 				
	
				LTransaction.Commit(); 			
				return mailId; 		
			} 							
			catch 		
			{ 							
				LTransaction.Rollback(); 			
				throw; 		
			} 		
			finally 		
			{ 			
				LConnection.Close(); 		
			} 				
		}


		public int Send(int ADebitId, int AAvatarId, string AEmailAddress,
			string AEmailSubject, string AEmailBody, bool AIsHtml, 
			SqlConnection AConnection, SqlTransaction ATransaction)
		{			
			int mailId = 0;

			bool LICreatedConnection = false; 			

			if (AConnection.State == System.Data.ConnectionState.Closed)			
			{				
				AConnection.Open();				

				LICreatedConnection = true;			
			} 			

			try			
			{				
				string LMakeGroupedPackageTable = string.Empty;

				// The adapter is a shared field, so it is bound to this call's connection and
				// transaction before Fill, so that the query runs in the same transaction as the
				// email save.
				debitManagementDetailsTableAdapter.Connection =
					AConnection;
				debitManagementDetailsTableAdapter.Transaction =
					ATransaction;

				debitManagementDetailsTableAdapter.Fill(
					groupedPackageSendingDataSet.DebitManagementDetails,
					ADebitId);

				// With no rows for the debit, the table text stays empty and the body is just
				// AEmailBody.
				if (groupedPackageSendingDataSet.DebitManagementDetails.Rows.Count 
					> 0)
				{
					decimal LPaidSum = 0;
					decimal LDebitSum = 0;
					string LPartnerName = string.Empty;
					string LIdentifier = string.Empty;


					// Partner name and identifier come from the last row read. Example: debits 100
					// and 50 with paid 30 give LDebitSum 150 and LPaidSum 30.
					foreach (GroupedPackageSendingDataSet.DebitManagementDetailsRow 
						LDebitManagementDetailRow in 
						groupedPackageSendingDataSet.DebitManagementDetails)
					{
						LPaidSum += LDebitManagementDetailRow.PaidAmount;
						LDebitSum += LDebitManagementDetailRow.DebitAmount;
						LPartnerName = LDebitManagementDetailRow.PartnerName;
						LIdentifier = LDebitManagementDetailRow.Identifier;
					}

					// The total row is added to the table itself, so the second loop renders it
					// last. Its reference is the marker string that the loop checks.
					GroupedPackageSendingDataSet.DebitManagementDetailsRow 
						LLastRow =
						groupedPackageSendingDataSet.DebitManagementDetails.
						NewDebitManagementDetailsRow();
					LLastRow.Reference = "Egyenleg:";
					LLastRow.PaidAmount = LPaidSum;
					LLastRow.DebitAmount = LDebitSum;

					groupedPackageSendingDataSet.DebitManagementDetails.
						AddDebitManagementDetailsRow(LLastRow);
					LMakeGroupedPackageTable = MakeTableHeader(LPartnerName,
						LIdentifier);

					foreach (GroupedPackageSendingDataSet.DebitManagementDetailsRow 
						LDebitManagementDetailRow in 
						groupedPackageSendingDataSet.DebitManagementDetails)
					{
						// Zero amounts show as a dash. Nonzero ones get grouping and two decimals
						// in the current culture, e.g. 1234.5 becomes 1,234.50 where comma groups
						// and dot marks decimals.
						string LPaidAmount = "-";
						string LDebitAmount = "-";

						if (LDebitManagementDetailRow.PaidAmount != 0)
						{
							LPaidAmount = LDebitManagementDetailRow.PaidAmount.ToString("#,##0.00");
						}

				     	if (LDebitManagementDetailRow.DebitAmount != 0)
						{
							LDebitAmount = LDebitManagementDetailRow.DebitAmount.ToString("#,##0.00");
						}

						string LReference = LDebitManagementDetailRow.Reference;
						string LDate = string.Empty;

						// For the total row the paid cell is blank and the debit cell shows debit
						// minus paid, so 150 − 30 gives 120.00. Its Date is never read, since the
						// new row had none set.
						if (LDebitManagementDetailRow.Reference == "Egyenleg:")
						{
							LMakeGroupedPackageTable += 
								@"<TR VALIGN=TOP bgcolor=#F7F7F7>";
							LPaidAmount = string.Empty;                                
							LDebitAmount = (LDebitManagementDetailRow.DebitAmount 
								- LDebitManagementDetailRow.PaidAmount).ToString("#,##0.00");
						}
						else
						{
							LMakeGroupedPackageTable += 
								@"<TR VALIGN=TOP bgcolor=#FFFFFF>";
							LDate = LDebitManagementDetailRow.Date.ToShortDateString();
						}

						LMakeGroupedPackageTable += 
							"<TD><FONT size=2 face=Tahoma><P ALIGN=LEFT>" + LReference + @"</P></FONT></TD>"
							+ @"<TD><FONT size=2 face=Tahoma><P ALIGN=LEFT>" + LDate + @"</P></FONT></TD>"
							+ @"<TD><FONT size=2 face=Tahoma><P ALIGN=RIGHT>" + LDebitAmount + @"</P></FONT></TD>"
							+ @"<TD><FONT size=2 face=Tahoma><P ALIGN=RIGHT>" + LPaidAmount + @"</P></FONT></TD>"
							+ @"</TR>";
					}

				}

				Gardatra.Conto.MailSender.MailSender LMailSender = 
					new Gardatra.Conto.MailSender.MailSender(0, 0,
					AConnection, ATransaction);

				Gardatra.Conto.MailSender.EmailParamReplace EmailParamReplace =
					new Gardatra.Conto.MailSender.EmailParamReplace();

				LMailSender.EmailRow.Subject = AEmailSubject;
				// The rendered table follows the caller's body text, and AIsHtml is stored as the
				// mail's HTML flag.
				LMailSender.EmailRow.Body = AEmailBody + 
					LMakeGroupedPackageTable;
				LMailSender.EmailRow.FromName = 
					null;
				LMailSender.EmailRow.To = AEmailAddress;
				LMailSender.EmailRow.SentDate = DateTime.Now;
				LMailSender.EmailRow.SrcAvatarId = AAvatarId;
				LMailSender.EmailRow.MailAsHtml = AIsHtml;
				LMailSender.EmailRow.ContoUserId = Gardatra.Conto.Login.ContoUser.Id;

				LMailSender.Save();
				
				mailId = LMailSender.EmailRow.Id;
				LMailSender = null;
			} 		
			// The caller owns the transaction and rolls it back.
			finally 		
			{ 			
				if (LICreatedConnection)
					AConnection.Close(); 		
			} 

			return mailId;
		}

		/// <summary>
		/// The second header row lists four columns in the same order the detail rows write them:
		/// reference, date, debit, paid.
		/// </summary>
		private string MakeTableHeader(string pPartnerName, string pIdentifier)
		{
			return @"<TABLE BORDER=1 CELLPADDING=4 CELLSPACING=1 RULES=ROWS >
							    <TR VALIGN=TOP bgcolor=#FFFFFF>
								<TD><FONT size=2 face=Tahoma><P ALIGN=LEFT>Partner:</P></FONT></TD>
								<TD><FONT size=2 face=Tahoma><P ALIGN=RIGHT>" + pPartnerName + @"</P></FONT></TD>  
								<TD><FONT size=2 face=Tahoma><P ALIGN=LEFT>Ügylet azonosító:</P></FONT></TD>
								<TD><FONT size=2 face=Tahoma><P ALIGN=RIGHT>" 
								+ pIdentifier
								+ @"</P></FONT></TD>                                
								<TR VALIGN=TOP bgcolor=#F7F7F7>
								<TD><FONT size=2 face=Tahoma><P ALIGN=LEFT>Hivatkozás</P></FONT></TD>
								<TD><FONT size=2 face=Tahoma><P ALIGN=LEFT>Dátum</P></FONT></TD>
								<TD><FONT size=2 face=Tahoma><P ALIGN=RIGHT>Tartozás</P></FONT></TD>
								<TD><FONT size=2 face=Tahoma><P ALIGN=RIGHT>Befizetés</P></FONT></TD>
								</TR></FONT>";
		}


		/// <summary>
		/// Each instance keeps one dataset and adapter, and every Send call on that instance reuses
		/// them.
		/// </summary>
		GroupedPackageSendingDataSet groupedPackageSendingDataSet = new GroupedPackageSendingDataSet();

		DebitManagementDetailsTableAdapter debitManagementDetailsTableAdapter =
			new DebitManagementDetailsTableAdapter();

	}
}
