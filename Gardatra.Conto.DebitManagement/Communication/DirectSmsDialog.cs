/*
 * A dialog that saves one SMS as a new row in a database table, which serves as a send queue, and
 * also asks a remote service for the account balance. The constructor stores the phone number it
 * is given, and Load copies that number into the number field after filling the Sms table. The
 * user then fills in the number, the text and a sending date, or picks them through the partner
 * and template dialogs. OnPerformAction checks these fields and writes exactly one row through the
 * table adapter. The balance tab works on its own: it sends an HTTP GET and parses the balance out
 * of the reply text.
 */
using System;
using Gardatra.Base;
using Gardatra.Custom;
using Lorlalia.Util;
using System.Windows.Forms;
using System.ComponentModel;
using Gardatra.Conto.DebitManagement.Communication.DirectSmsDataSetTableAdapters;
using System.Net;
using System.IO;
using System.Text;

namespace Gardatra.Conto.DebitManagement.Communication
{
    /// <summary>
    /// As an ActionBase, the dialog does its main work in the OnPerformAction override instead of
    /// in a button handler of its own.
    /// </summary>
    public class DirectSmsDialog : ActionBase
    {
        #region GUI
        private DateEdit SendingDateEdit;
        private Label SendingTimeLabel;
        private Panel textPanel;
        private TextBox SmsTextBox;
        private Panel bodyLabelPanel;
        private Label ContactNameLabel;
        private TextEdit MobilNrTextBox;
        private Label MobilLabel;
        private LinkLabel bodyLinkLabel;
        private DirectSmsDataSet directSmsDataSet;
        private BindingSource smsBindingSource;
        private SmsTableAdapter smsTableAdapter;
        private GroupBox groupBox1;
        private Button selectPartnerBtn;
        private GroupBox groupBox2;
        private TabControl tabControl1;
        private TabPage sendPage;
        private TabPage balancePage;
        private LinkLabel balanceLinkLabel;
        private DecimalLabel balanceDecimalLabel;
        private TextBox urlbipTextBox;
        private TextBox apibipTextBox;
        private Label label7;
        private Label label8;  
        #endregion

        /// <summary>
        /// Holds the constructor's number until Load copies it into the field. The field starts as
        /// an empty string, and the constructor replaces that with whatever it is given, null
        /// included.
        /// </summary>
        private string mPhoneNumber = string.Empty;

        #region constructor
        public DirectSmsDialog(string pPhoneNumber)
        {
            InitializeComponent();
            this.SetConnection();
            // The number is only stored here. It appears in the field when Load runs.
            mPhoneNumber = pPhoneNumber;
        }
        #endregion

        #region WinForm events
        public void DirectSmsDialog_Load(object sender, EventArgs e)
        {
            // The adapter has ClearBeforeFill set, so filling replaces any rows already in the
            // table.
            this.smsTableAdapter.Fill(this.directSmsDataSet.Sms);
           
            // The date defaults to today, so only a cleared date field fails the check in
            // OnPerformAction.
            MobilNrTextBox.Value = mPhoneNumber;
            SendingDateEdit.Value = DateTime.Today;
        }

        /// <summary>
        /// Shown fires after Load, so the number set there is already in the field when this check
        /// runs.
        /// </summary>
        private void DirectSmsDialog_Shown(object sender, EventArgs e)
        {
            // A null or non-string number means no number was passed in, so focus goes to the
            // number field. Otherwise it goes to the message text.
            if (!(MobilNrTextBox.Value is string))
                MobilNrTextBox.Focus();
            else
                SmsTextBox.Focus();
        }
        #endregion

        #region Action events
        protected override void OnPerformAction()
        {
            // All three inputs are required. If any is missing, a warning is shown and nothing is
            // added to the table or written to the database.
            if (string.IsNullOrEmpty(this.SmsTextBox.Text)
                || string.IsNullOrEmpty(this.MobilNrTextBox.Text)
                || SendingDateEdit.DataField.IsNull)
            {
                CMessageBox.Warning(this, CMessageBox.MsgErrNotNull);
                return;
            }

            // Clearing first means Update inserts only the new row, not the rows loaded in Load.
            this.directSmsDataSet.Sms.Clear();
            // NewSmsRow only builds a row with the table's schema. The row joins the table only
            // when AddSmsRow is called.
            DirectSmsDataSet.SmsRow newSms = this.directSmsDataSet.Sms.NewSmsRow();

            // TypeId 0 marks the row for the central sender, which reads this queue.
            newSms.TypeId = (int)RowState.Sendable;
            newSms.DueDate = DateTime.Today;
            newSms.Body = SmsTextBox.Text;
            newSms.PhoneNumber = MobilNrTextBox.Text;
            newSms.ContactName = ContactNameLabel.Text;
            // This overwrites the DueDate set to today a few lines above. The cast is safe because
            // empty dates are rejected by the check at the start.
            newSms.DueDate = (DateTime)SendingDateEdit.Value;

            this.directSmsDataSet.Sms.AddSmsRow(newSms);
            // Update sends each added row to the database through the adapter's insert command,
            // which here is the single new row.
            this.smsTableAdapter.Update(this.directSmsDataSet.Sms);

            CMessageBox.Success(this, "SMS küldésre sikeresen átadva sms küldö központnak");

            // The number and text are cleared after saving so that pressing the action again does
            // not queue the same message twice. The contact name label is kept.
            this.SmsTextBox.Text = MobilNrTextBox.Text = string.Empty; 
        }

        private void bodyLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The 5 is passed to the template picker as it stands.
            using (SmsTemplate dlg = new SmsTemplate(5))
            {
                // The template text replaces the whole message only on OK. Cancelling keeps what
                // was typed.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.SmsTextBox.Text = dlg.MessageText;
                }
            }
        }
        #endregion 

        private void MobilNrTextBox_EditLookup(object sender, EventArgs e)
        {
             // The lookup on the number field and the "..." button share one selection path, so
             // both set the number and the name the same way.
             SelectPartnerPhone();
        }

        private void selectPartnerBtn_Click(object sender, EventArgs e)
        {
            SelectPartnerPhone();
        }

        /// <summary>
        /// Used by both the lookup in the number field and the "..." button. Cancelling leaves the
        /// current number and name unchanged.
        /// </summary>
        private void SelectPartnerPhone()
        {
            // The using block disposes the browser dialog after its values have been read.
            using (SelectPhoneBrowser dlg = new SelectPhoneBrowser())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The number and the partner name are set together, so the contact name saved
                    // in OnPerformAction matches the chosen number.
                    this.MobilNrTextBox.Value = dlg.PhonNumber;
                    this.ContactNameLabel.Text = dlg.PartnerName;
                }
            }
        }

        private void balanceLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both text boxes must be filled in, although only the API key is put into the request
            // URL, escaped as a query value.
            bool ok = this.apibipTextBox.TextLength != 0 && this.urlbipTextBox.TextLength != 0;
            if (!ok)
            {
                CMessageBox.Warning(this, CMessageBox.MsgErrNotNull);
                return;
            }

            try
            {
                // Escaping keeps characters such as '&' or '=' in the key from splitting the query
                // string.
                string url = "http://api.bipkampany.hu/getbalance?key=" + Uri.EscapeDataString(this.apibipTextBox.Text);

                // A byte order mark in the reply takes precedence over this encoding, because the
                // reader is created with detection turned on.
                Encoding utf8 = Encoding.GetEncoding("utf-8");

                /*<kérés létrehozása>*/
                HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                /*<válasz létrehozása>*/
                HttpWebResponse webResponse = null;

                /*<válasz érékulése>*/
                webResponse = (HttpWebResponse)webRequest.GetResponse();

                /*<stream nyitása>*/
                Stream s = webResponse.GetResponseStream();

                /*<bájtok olvasása>*/
                StreamReader sr = new StreamReader(s, utf8, true);

                /*<válasz szöveg felolvasása>*/
                string balance = sr.ReadToEnd();
                // Closing the reader also closes the response stream under it.
                sr.Close();

                int firstPosition = balance.IndexOf("balance=");
                // The value is taken from the at most 10 characters after "balance=". If the marker
                // is missing, IndexOf returns -1 and the read starts at position 7 instead.
                balance = balance.Substring(firstPosition + 8, Math.Min(10, balance.Length - firstPosition - 8));

                // After the loop, i is the number of characters before the first '&'. If there is
                // no '&', i equals the window length and the whole window is kept.
                int i = 0;

                // This cuts the value at the first '&' within those 10 characters. For
                // "balance=1234.5&x=1" the window "1234.5&x=1" becomes "1234.5".
                for (int j = 0; j < balance.Length; ++j)
                {
                    if (balance[j] == '&')
                        break;

                    i++;
                }

                // For "1234.5&x=1", i is 6 and the result is "1234.5". For a window of "987", i is
                // 3 and nothing is cut.
                balance = balance.Substring(0, i);
                // The '.' becomes the current culture's decimal separator, so "1234.5" becomes
                // "1234,5" in a culture with ',' before Convert.ToDecimal reads it.
                balance = balance.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

                // A value that cannot be parsed leaves the label unchanged and shows no message.
                try
                {
                    // Convert.ToDecimal and ToString both use the current culture, so the
                    // separator put in above is read back and shown in the local format.
                    this.balanceDecimalLabel.Text = Convert.ToDecimal(balance).ToString();
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                // Network errors, and HTTP error statuses that GetResponse raises as WebException,
                // end up here and show their message in a warning.
                CMessageBox.Warning(this, ex.Message);
            }
        }

        #region Auto generated WinForm code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only disposing is true when this is called from Dispose(), and it is false from a
            // finalizer. Managed components are released only in the first case. The base class
            // always gets the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SmsTextBox = new System.Windows.Forms.TextBox();
            this.textPanel = new System.Windows.Forms.Panel();
            this.bodyLabelPanel = new System.Windows.Forms.Panel();
            this.bodyLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ContactNameLabel = new System.Windows.Forms.Label();
            this.MobilNrTextBox = new Gardatra.Custom.TextEdit();
            this.MobilLabel = new System.Windows.Forms.Label();
            this.SendingDateEdit = new Gardatra.Custom.DateEdit();
            this.SendingTimeLabel = new System.Windows.Forms.Label();
            this.directSmsDataSet = new Gardatra.Conto.DebitManagement.Communication.DirectSmsDataSet();
            this.smsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.smsTableAdapter = new Gardatra.Conto.DebitManagement.Communication.DirectSmsDataSetTableAdapters.SmsTableAdapter();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.selectPartnerBtn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.sendPage = new System.Windows.Forms.TabPage();
            this.balancePage = new System.Windows.Forms.TabPage();
            this.balanceLinkLabel = new System.Windows.Forms.LinkLabel();
            this.balanceDecimalLabel = new Gardatra.Custom.DecimalLabel();
            this.urlbipTextBox = new System.Windows.Forms.TextBox();
            this.apibipTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.textPanel.SuspendLayout();
            this.bodyLabelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.directSmsDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.balancePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Controls.Add(this.SendingDateEdit);
            this.FunctionPanel.Controls.Add(this.SendingTimeLabel);
            this.FunctionPanel.Location = new System.Drawing.Point(0, 249);
            this.FunctionPanel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.FunctionPanel.Size = new System.Drawing.Size(499, 39);
            this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.SendingTimeLabel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.SendingDateEdit, 0);
            // 
            // DataPanel
            // 
            this.sendPage.Controls.Add(this.groupBox2);
            this.sendPage.Controls.Add(this.groupBox1);
            this.DataPanel.Controls.Add(this.tabControl1);
            this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.DataPanel.Size = new System.Drawing.Size(499, 249);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(406, 4);
            this.ButtonsPanel.Size = new System.Drawing.Size(93, 35);
            // 
            // ActionBtn
            // 
            this.ActionBtn.Location = new System.Drawing.Point(5, 2);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Location = new System.Drawing.Point(0, 3);
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(499, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Location = new System.Drawing.Point(0, 56);
            this.MainPanel.Size = new System.Drawing.Size(499, 288);
            // 
            // SmsTextBox
            // 
            this.SmsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SmsTextBox.Location = new System.Drawing.Point(0, 0);
            this.SmsTextBox.Multiline = true;
            this.SmsTextBox.Name = "SmsTextBox";
            this.SmsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.SmsTextBox.Size = new System.Drawing.Size(481, 135);
            this.SmsTextBox.TabIndex = 1;
            // 
            // textPanel
            // 
            this.textPanel.Controls.Add(this.SmsTextBox);
            this.textPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPanel.Location = new System.Drawing.Point(3, 37);
            this.textPanel.Name = "textPanel";
            this.textPanel.Size = new System.Drawing.Size(481, 135);
            this.textPanel.TabIndex = 1;
            // 
            // bodyLabelPanel
            // 
            this.bodyLabelPanel.Controls.Add(this.bodyLinkLabel);
            this.bodyLabelPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bodyLabelPanel.Location = new System.Drawing.Point(3, 17);
            this.bodyLabelPanel.Name = "bodyLabelPanel";
            this.bodyLabelPanel.Size = new System.Drawing.Size(481, 20);
            this.bodyLabelPanel.TabIndex = 5;
            // 
            // bodyLinkLabel
            // 
            this.bodyLinkLabel.AutoSize = true;
            this.bodyLinkLabel.Location = new System.Drawing.Point(3, 0);
            this.bodyLinkLabel.Name = "bodyLinkLabel";
            this.bodyLinkLabel.Size = new System.Drawing.Size(51, 13);
            this.bodyLinkLabel.TabIndex = 16;
            this.bodyLinkLabel.TabStop = true;
            this.bodyLinkLabel.Text = "Üzenet:*";
            this.bodyLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bodyLinkLabel_LinkClicked);
            // 
            // ContactNameLabel
            // 
            this.ContactNameLabel.AutoSize = true;
            this.ContactNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ContactNameLabel.Location = new System.Drawing.Point(180, 37);
            this.ContactNameLabel.Name = "ContactNameLabel";
            this.ContactNameLabel.Size = new System.Drawing.Size(12, 13);
            this.ContactNameLabel.TabIndex = 15;
            this.ContactNameLabel.Text = "-";
            // 
            // MobilNrTextBox
            // 
            this.MobilNrTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.MobilNrTextBox.Location = new System.Drawing.Point(6, 33);
            this.MobilNrTextBox.Name = "MobilNrTextBox";
            this.MobilNrTextBox.Size = new System.Drawing.Size(140, 21);
            this.MobilNrTextBox.TabIndex = 0;
            this.baseToolTip.SetToolTip(this.MobilNrTextBox, "A szerverben regisztrált adatbázis neve,\r\npl. GardatraConto");
            this.MobilNrTextBox.EditLookup += new System.EventHandler(this.MobilNrTextBox_EditLookup);
            // 
            // MobilLabel
            // 
            this.MobilLabel.AutoSize = true;
            this.MobilLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MobilLabel.Location = new System.Drawing.Point(3, 17);
            this.MobilLabel.Name = "MobilLabel";
            this.MobilLabel.Size = new System.Drawing.Size(77, 13);
            this.MobilLabel.TabIndex = 12;
            this.MobilLabel.Text = "Telefonszám:*";
            // 
            // SendingDateEdit
            // 
            this.SendingDateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendingDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.SendingDateEdit.Location = new System.Drawing.Point(310, 12);
            this.SendingDateEdit.Name = "SendingDateEdit";
            this.SendingDateEdit.Size = new System.Drawing.Size(90, 21);
            this.SendingDateEdit.TabIndex = 19;
            // 
            // SendingTimeLabel
            // 
            this.SendingTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendingTimeLabel.AutoSize = true;
            this.SendingTimeLabel.Location = new System.Drawing.Point(230, 16);
            this.SendingTimeLabel.Name = "SendingTimeLabel";
            this.SendingTimeLabel.Size = new System.Drawing.Size(74, 13);
            this.SendingTimeLabel.TabIndex = 18;
            this.SendingTimeLabel.Text = "Küldés ideje:*";
            // 
            // directSmsDataSet
            // 
            this.directSmsDataSet.DataSetName = "DirectSmsDataSet";
            this.directSmsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // smsBindingSource
            // 
            this.smsBindingSource.DataMember = "Sms";
            this.smsBindingSource.DataSource = this.directSmsDataSet;
            // 
            // smsTableAdapter
            // 
            this.smsTableAdapter.ClearBeforeFill = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupBox1.Controls.Add(this.selectPartnerBtn);
            this.groupBox1.Controls.Add(this.MobilNrTextBox);
            this.groupBox1.Controls.Add(this.MobilLabel);
            this.groupBox1.Controls.Add(this.ContactNameLabel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(487, 65);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // selectPartnerBtn
            // 
            this.selectPartnerBtn.Location = new System.Drawing.Point(145, 32);
            this.selectPartnerBtn.Name = "selectPartnerBtn";
            this.selectPartnerBtn.Size = new System.Drawing.Size(27, 23);
            this.selectPartnerBtn.TabIndex = 17;
            this.selectPartnerBtn.Text = "...";
            this.selectPartnerBtn.UseVisualStyleBackColor = true;
            this.selectPartnerBtn.Click += new System.EventHandler(this.selectPartnerBtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textPanel);
            this.groupBox2.Controls.Add(this.bodyLabelPanel);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(6, 68);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(487, 175);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.sendPage);
            this.tabControl1.Controls.Add(this.balancePage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(6, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(487, 240);
            this.tabControl1.TabIndex = 2;
            // 
            // sendPage
            // 
            this.sendPage.Location = new System.Drawing.Point(4, 22);
            this.sendPage.Name = "sendPage";
            this.sendPage.Padding = new System.Windows.Forms.Padding(3);
            this.sendPage.Size = new System.Drawing.Size(479, 214);
            this.sendPage.TabIndex = 0;
            this.sendPage.Text = "Sms küldés";
            this.sendPage.UseVisualStyleBackColor = true;
            // 
            // balancePage
            // 
            this.balancePage.Controls.Add(this.balanceLinkLabel);
            this.balancePage.Controls.Add(this.balanceDecimalLabel);
            this.balancePage.Controls.Add(this.urlbipTextBox);
            this.balancePage.Controls.Add(this.apibipTextBox);
            this.balancePage.Controls.Add(this.label7);
            this.balancePage.Controls.Add(this.label8);
            this.balancePage.Location = new System.Drawing.Point(4, 22);
            this.balancePage.Name = "balancePage";
            this.balancePage.Padding = new System.Windows.Forms.Padding(3);
            this.balancePage.Size = new System.Drawing.Size(372, 137);
            this.balancePage.TabIndex = 1;
            this.balancePage.Text = "Egyenleg";
            this.balancePage.UseVisualStyleBackColor = true;
            // 
            // balanceLinkLabel
            // 
            this.balanceLinkLabel.AutoSize = true;
            this.balanceLinkLabel.Location = new System.Drawing.Point(6, 68);
            this.balanceLinkLabel.Name = "balanceLinkLabel";
            this.balanceLinkLabel.Size = new System.Drawing.Size(76, 13);
            this.balanceLinkLabel.TabIndex = 33;
            this.balanceLinkLabel.TabStop = true;
            this.balanceLinkLabel.Text = "Egyenleg (Ft):";
            this.balanceLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.balanceLinkLabel_LinkClicked);
            // 
            // balanceDecimalLabel
            // 
            this.balanceDecimalLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.balanceDecimalLabel.Location = new System.Drawing.Point(98, 68);
            this.balanceDecimalLabel.Name = "balanceDecimalLabel";
            this.balanceDecimalLabel.Size = new System.Drawing.Size(12, 13);
            this.balanceDecimalLabel.AutoSize = true;
            this.balanceDecimalLabel.TabIndex = 32;
            this.balanceDecimalLabel.Text = "-";
            // 
            // urlbipTextBox
            // 
            this.urlbipTextBox.Location = new System.Drawing.Point(100, 35);
            this.urlbipTextBox.Name = "urlbipTextBox";
            this.urlbipTextBox.Size = new System.Drawing.Size(268, 21);
            this.urlbipTextBox.TabIndex = 29;
            // 
            // apibipTextBox
            // 
            this.apibipTextBox.Location = new System.Drawing.Point(100, 8);
            this.apibipTextBox.Name = "apibipTextBox";
            this.apibipTextBox.Size = new System.Drawing.Size(268, 21);
            this.apibipTextBox.TabIndex = 28;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 27;
            this.label7.Text = "Fogadó URL:*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "API azonosító:*";
            // 
            // DirectSmsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 344);
            this.MinimumSize = new System.Drawing.Size(268, 134);
            this.Name = "DirectSmsDialog";
            this.Text = "Sms küldés";
            this.Load += new System.EventHandler(this.DirectSmsDialog_Load);
            this.Shown += new System.EventHandler(this.DirectSmsDialog_Shown);
            this.FunctionPanel.ResumeLayout(false);
            this.FunctionPanel.PerformLayout();
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.textPanel.ResumeLayout(false);
            this.textPanel.PerformLayout();
            this.bodyLabelPanel.ResumeLayout(false);
            this.bodyLabelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.directSmsDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.balancePage.ResumeLayout(false);
            this.balancePage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
