/*
 * Lists email records in a grid, filtered by sending user, partner, date range, message text,
 * status and the form's DebitId and EventId, and shows the selected email's subject and body
 * beside the grid. SafeLoad fills the user list and sets the default sort, and loads the grid
 * straight away only when DebitId is set; otherwise the grid fills on the grid's refresh command.
 * Entering a row, and first showing the form, switches the body between a web browser for HTML
 * mail and a text box bound to the Body column.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Custom;
using Gardatra.Conto.MailSender;
using System.Data.SqlClient;

namespace Gardatra.Conto.DebitManagement
{
    public partial class EmailViewerBrowser : ViewerBase
    {
        /// <summary>
        /// DebitId and EventId are both passed to the grid's Fill as filters, and a positive
        /// DebitId makes SafeLoad fill the grid at once.
        /// </summary>
        public int DebitId { get; set; }
        public int EventId { get; set; }
       
        public EmailViewerBrowser()
        {
            InitializeComponent();
            
            this.SetConnection();
            this.DebitId = 0;
            this.EventId = 0;
        }

        private void EmailViewerBrowser_Load(object sender, EventArgs e)
        {
            
        }

        protected override void SafeLoad()
        {
            this.contoUserTableAdapter.Fill(this.emailViewerBrowserDataSet.ContoUser);

            // Clearing the selection leaves SelectedValue null, so Refill sends userId 0.
            this.UserCombo.SelectedIndex = -1;

            Browser.Sort(idColumn, System.ComponentModel.ListSortDirection.Descending);

            // Only sets the header arrow so that it matches the descending sort on the hidden Id
            // column.
            this.idColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;

            if (this.DebitId > 0)
            {
                this.Refill();
                // Hides the partner column when the grid is loaded for a given DebitId.
                this.partnerNameColumn.Visible = false;
            }

        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            this.Refill();
        }

        private void Browser_RecOpenCommand(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null) return;
            // Opens a dialog for the Id held in the current row's hidden Id column.
            EmailViewerDialog d = new EmailViewerDialog((int)Browser.CurrentRow.Cells[this.idColumn.Index].Value, null);
            d.SafeShowDialog(); 
       }

        private void Refill()
        {
            int partnerId = this.PartnerEdit.PartnerId;
            int userId = 0;
            DateTime? fromDate = null;
            DateTime? toDate = null;

            // The text filter starts as "%"; typing "abc" turns it into "%abc%".
            string messageText = "%";

            if (this.UserCombo.SelectedValue != null)
                userId = (int)this.UserCombo.SelectedValue;
            
            if (!this.FromDate.DataField.IsNull) fromDate = (DateTime)this.FromDate.Value;
            
            if (!this.ToDate.DataField.IsNull) toDate = (DateTime)this.ToDate.Value;

            if (!this.MessageTextEdit.DataField.IsNull) messageText += this.MessageTextEdit.Value + "%";
            
            // Each checked status adds its integer value and a comma, while Lost is added last
            // with no comma; if no box is checked, the string stays empty.
            string typeIds = string.Empty; 
            
            if (this.waitToSendCheckBox.Checked)
            {
                typeIds = typeIds + ((int)EmailRowState.WaitToSend).ToString() + ",";
            }
            if (this.sentCheckBox.Checked)
            {
                typeIds = typeIds + ((int)EmailRowState.Sent).ToString() + ",";
            }
            if (this.sendingCheckBox.Checked)
            {
                typeIds = typeIds + ((int)EmailRowState.Sending).ToString() + ",";
            }
            if (this.lostCheckBox.Checked)
            {
                typeIds += ((int)EmailRowState.Lost).ToString();
            }

            this.debitEmailBrowserTableAdapter.Fill(this.emailViewerBrowserDataSet.DebitEmailBrowser, userId, partnerId, messageText, fromDate, toDate, this.DebitId, this.EventId, typeIds);
        }

        private void EmailViewerBrowser_Shown(object sender, EventArgs e)
        {
            if (this.Browser.CurrentRow == null) return;

            // Repeats the RowEnter choice for the row that is current when the form first appears.
            if((bool)this.Browser.CurrentRow.Cells[this.mailAsHtmlColumn.Index].Value)
            {
                this.BodyWebBrowser.Visible = true;
                this.BodyTextBox.Visible = false;
                this.BodyWebBrowser.DocumentText = (string)this.Browser.CurrentRow.Cells[this.bodyColumn.Index].Value;
            }
            else
            {
                this.BodyWebBrowser.Visible = false;
                // The plain body shows through the text box's binding to Body, so no text is set
                // here.
                this.BodyTextBox.Visible = true;

            }
        }

        private void Browser_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Reads the row by e.RowIndex because RowEnter is raised before that row becomes
            // CurrentRow.
            if ((bool)this.Browser.Rows[e.RowIndex].Cells[this.mailAsHtmlColumn.Index].Value)
            {
                this.BodyWebBrowser.Visible = true;
                this.BodyTextBox.Visible = false;
                this.BodyWebBrowser.DocumentText = (string)this.Browser.Rows[e.RowIndex].Cells[this.bodyColumn.Index].Value;
            }
            else
            {
                this.BodyWebBrowser.Visible = false;
                this.BodyTextBox.Visible = true;

            }
        }
    }
}
