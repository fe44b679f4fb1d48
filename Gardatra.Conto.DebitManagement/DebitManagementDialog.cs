/*
 * Edits one debit record, held as the single row of the DebitManagement table in a typed dataset.
 * Further tables hold its events, acquittances, references, status history, interest lines, affair
 * events, and the partner's contacts and addresses, all filled by the debit id or partner id. The
 * constructor fills the main row and captures its timestamp. SafeLoad then reads the file row
 * named by DebitManagementFileId, which the caller must set first, and either adds a defaulted new
 * row or loads every related table. Saving runs OnPreValidate, then AcceptChanges, whose UpdateAll
 * writes the row, a new record's file counter, its first status process row, the change log,
 * attachments and extra data in one transaction. dmRow and fileRow are shared by these steps and
 * point into the dataset.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Conto.Data;
using Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters;
using Gardatra.Conto.Login;
using Gardatra.Conto.Partner;
using Gardatra.Util;
using Gardatra.Conto.Link;
using Lorlalia.Util;

namespace Gardatra.Conto.DebitManagement
{
    public partial class DebitManagementDialog : DialogBase
    {
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Gardatra.Custom.TextLabel ContoUserLabel;
        private Gardatra.Custom.TextLabel devizaLabel;
        private Gardatra.Custom.CComboBox devizaCombo;
        private System.Windows.Forms.Panel sepPanel;
        private Gardatra.Custom.DecimalLabel balanceDecimalLabel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage attechementPage;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.Panel NotePanel;
        public System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.TextBox DescriptonTextBox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label NoteLabel;
        private Gardatra.Conto.Link.AttachmentsControl AttachmentBrowser;
        private System.Windows.Forms.TabPage todoPage;
        private Gardatra.Custom.CBrowserGrid Browser;
        private System.Windows.Forms.Label AffairLabel;
        private Gardatra.Custom.TextEdit AffairNameEdit;
        private System.Windows.Forms.Panel DownPanel;
        private System.Windows.Forms.Panel UpperPanel;
        /// <summary>
        /// Typed dataset shared by every binding source and table adapter in the dialog; the main
        /// table is expected to hold at most one row, the debit being edited.
        /// </summary>
        private DebitManagementDataSet debitManagementDataSet;
        private System.Windows.Forms.BindingSource debitManagementBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.DebitManagementTableAdapter debitManagementTableAdapter;
        private System.Windows.Forms.BindingSource debitManagementEventBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.DebitManagementEventTableAdapter debitManagementEventTableAdapter;
        private System.Windows.Forms.GroupBox VoucherNumGroupBox;
        private System.Windows.Forms.Label DeadlineLabel;
        private System.Windows.Forms.Label IdentifierTextLabel;
        private Gardatra.Custom.IntegerLabel OrdinalNumberIntegerLabel;
        private System.Windows.Forms.Label IdentifierLabel;
        private System.Windows.Forms.Label OrdinalNumberLabel;
        private Gardatra.Custom.CComboBox ServiceWorkerCombo;
        private System.Windows.Forms.BindingSource contoUserBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;
        private System.Windows.Forms.Label ClientNoTextLabel;
        private System.Windows.Forms.Label label1;
        private Gardatra.Conto.Partner.PartnerEdit PartnerEdit;
        private Gardatra.Custom.CButton AddressPartnerAddButton;
        private System.Windows.Forms.Label PaidAmountLabel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Gardatra.Custom.TextEdit StreetTextEdit;
        private Gardatra.Custom.TextEdit CityTextEdit;
        private Gardatra.Custom.TextEdit ZipTextEdit;
        private Gardatra.Custom.TextLabel AddressLabel;
        private System.Windows.Forms.TabControl HeadTabControl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.BindingSource partnerContactBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.PartnerContactTableAdapter partnerContactTableAdapter;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.BindingSource debitManagementAquittanceBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.DebitManagementAquittanceTableAdapter debitManagementAquittanceTableAdapter;
        private Gardatra.Custom.CBrowserGrid AquittanceBrowser;
        private Gardatra.Custom.CBrowserGrid ContactBrowser;
        private Gardatra.Custom.BrowserToolStrip browserToolStrip3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private Gardatra.Custom.BrowserToolStrip aquittanceBrowserToolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridViewTextBoxColumn debitAmountDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource partnerAddressBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.PartnerAddressTableAdapter partnerAddressTableAdapter;
        private System.Windows.Forms.Label label2;
        private Gardatra.Custom.BrowserToolStrip browserToolStrip;
        private System.Windows.Forms.Label DebitAmountLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
        private Gardatra.Custom.CBrowserGrid ReferenceBrowser;
        private System.Windows.Forms.Panel panel4;
        private Gardatra.Custom.BrowserToolStrip referenceBrowserToolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.BindingSource debitManagementReferenceBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.DebitManagementReferenceTableAdapter debitManagementReferenceTableAdapter;
        private Gardatra.Custom.DecimalLabel paidDecimalLabel;
        private Gardatra.Custom.DecimalLabel starDebitDecimalLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSplitButton ShowSendingsBtn;
        private System.Windows.Forms.ToolStripMenuItem ShowSmsBtn;
        private System.Windows.Forms.ToolStripMenuItem ShowEmailBtn;
        private System.Windows.Forms.BindingSource getCorrespondenceIdBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.GetCorrespondenceIdTableAdapter getCorrespondenceIdTableAdapter;
        private System.Windows.Forms.Panel StornoDescriptionPanel;
        public System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripButton stornoBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem ShowAllSmsBtn;
        private System.Windows.Forms.ToolStripMenuItem ShowAllEmailBtn;
        private System.Windows.Forms.ToolStripButton PackegeActionBtn;
        private System.Windows.Forms.TextBox DefaultEmailTextBox;
        private System.Windows.Forms.Label DefaultEmailLabel;
        private System.Windows.Forms.TextBox DefaultSmsTextBox;
        private System.Windows.Forms.Label DefaultSmsLabel;
        private System.Windows.Forms.ToolStripButton DefaultSmsBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton DefaultEmailBtn;
        private System.Windows.Forms.TabPage extraDataPage;
        private Lorlalia.Util.ExtraDataControl extraDataControl;
        private System.Windows.Forms.GroupBox StatusGroupBox;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.BindingSource debitManagementStatusBindingSource;
        public Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.DebitManagementStatusTableAdapter debitManagementStatusTableAdapter;
        private System.Windows.Forms.Label StatusNameLabel;
        private System.Windows.Forms.Panel StatusColorPanel;
        private System.Windows.Forms.TabPage statusChangingPage;
        private Gardatra.Custom.CBrowserGrid StatusBrowser;
        private System.Windows.Forms.BindingSource statusProcessBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.StatusProcessTableAdapter statusProcessTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn debitManagementStatusNameDataGridViewTextBoxColumn;
        private Gardatra.Custom.DateColumn statusDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn debitManagementFileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fullNameDataGridViewTextBoxColumn;
        private Gardatra.Custom.IdentityColumn idDataGridViewTextBoxColumn2;
        private Gardatra.Custom.IdentityColumn debitManagementIdDataGridViewTextBoxColumn2;
        private System.Windows.Forms.TabPage InterestPage;
        private System.Windows.Forms.RadioButton NotFixInterestRadioBtn;
        private System.Windows.Forms.RadioButton FixInteresRadioBtn;
        private Gardatra.Custom.DecimalEdit InterestRateDecomalEdit;
        private Gardatra.Custom.CComboBox InterestCombo;
        private System.Windows.Forms.BindingSource debitInterestBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.DebitInterestTableAdapter debitInterestTableAdapter;
        private System.Windows.Forms.Label PercentLabel;
        private Gardatra.Custom.DateLabel LastInterestDateLabel;
        private System.Windows.Forms.Label LastInterestLabel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TabPage debitInterestPage;
        private Gardatra.Custom.BrowserToolStrip browserToolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Panel panel8;
        private Gardatra.Custom.CBrowserGrid InterestBrowser;
        private System.Windows.Forms.BindingSource debitManagementInterestBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.DebitManagementInterestTableAdapter debitManagementInterestTableAdapter;
        private Gardatra.Custom.DateEdit DeadlineDateEdit;
        private System.Windows.Forms.Panel panel9;
        private Gardatra.Conto.Project.ProjectEdit ProjectEdit;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Gardatra.Custom.TriangleButton triangleButton1;
        private Gardatra.Custom.TriangleButton triangleButton2;
        private System.Windows.Forms.LinkLabel ProjectLinkLabel;
        private Gardatra.Custom.DateColumn eventDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private Gardatra.Custom.DateColumn paymentDeadlineColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSmsColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isEmailColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isLetterColumn;
        private DebitEventRowStateColumn typeIdColumn;
        private Gardatra.Custom.IdentityColumn idColumn;
        private Gardatra.Custom.IdentityColumn debitManagementIdColumn;
        private System.Windows.Forms.TabPage invoicePage;
        private System.Windows.Forms.GroupBox invoiceGroupBox;
        private System.Windows.Forms.GroupBox aquittanceGroupBox;
        private System.Windows.Forms.Panel panel10;
        private Gardatra.Custom.DecimalColumn debitsColumn;
        private Gardatra.Custom.DateColumn debitsDateDataGridViewTextBoxColumn;
        private Gardatra.Custom.DecimalColumn creditsDataGridViewTextBoxColumn;
        private Gardatra.Custom.DateColumn creditsDateDataGridViewTextBoxColumn;
        private Gardatra.Custom.IdentityColumn idColumn3;
        private Gardatra.Custom.IdentityColumn debitManagementIdColumn3;
        private System.Windows.Forms.TabPage eventPage;
        private System.Windows.Forms.TabPage notPage;
        private System.Windows.Forms.TextBox noteTextBox;
        private Gardatra.Custom.CBrowserGrid eventBrowser;
        private System.Windows.Forms.Panel panel14;
        private Gardatra.Custom.BrowserToolStrip eventBrowserToolStrip;
        private System.Windows.Forms.Panel panel11;
        public System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TextBox eventTextBox;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.BindingSource debitManagementAffairEventBindingSource;
        private Gardatra.Conto.DebitManagement.DebitManagementDataSetTableAdapters.DebitManagementAffairEventTableAdapter debitManagementAffairEventTableAdapter;
        private Gardatra.Custom.DateColumn affairEventDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTextColumn;
        private Gardatra.Custom.IdentityColumn affairEventIdColumn;
        private Gardatra.Custom.IdentityColumn debitManagementIdAffairColumn;
        private System.Windows.Forms.TabPage partnerChannelPage;
        private System.Windows.Forms.GroupBox partnerGroupBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn referenceDataGridViewTextBoxColumn;
        private Gardatra.Custom.DecimalColumn amountDataGridViewTextBoxColumn;
        private Gardatra.Custom.DateColumn PaidDeadlineColumn;
        private Gardatra.Custom.IdentityColumn debitManagementIdDataGridViewTextBoxColumn;
        private Gardatra.Custom.IdentityColumn idDebitColumn;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.DataGridViewTextBoxColumn referenceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private Gardatra.Custom.DateColumn paymentDateDataGridViewTextBoxColumn;
        private Gardatra.Custom.DecimalColumn paidAmountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn debitManagementIdDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idAquittanceColumn;
        /// <summary>
        /// Container for the designer-created components, null until the designer code assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Field DebitId
        /// <summary>
        /// Id the dialog was opened with; SafeLoad reads it to choose between building a new row
        /// (below 1) and loading an existing one.
        /// </summary>
        private int mDebitId = 0;

        public int DebitId
        {
            // Reads the Id of the first main-table row and writes it back into mDebitId, so a
            // value set through the setter is overwritten on the next get; with no rows the result
            // is 0.
            get
            {
                mDebitId = 0;
                if (debitManagementDataSet.DebitManagement.Rows.Count > 0)
                {
                    object o = debitManagementDataSet.DebitManagement.Rows[0][debitManagementDataSet.DebitManagement.IdColumn];
                    if (o != null)
                    {
                        mDebitId = (int)o;
                    }
                }
                return mDebitId;
            }
            set { mDebitId = value; }
        } 
        #endregion

        #region Field DebitManagementFileId
        /// <summary>
        /// Id of the debit management file the record belongs to; SafeLoad and UpdateAll use it to
        /// load the file row, so it must be set before the dialog loads.
        /// </summary>
        private int mDebitManagementFileId;

        public int DebitManagementFileId
        {
            get
            {
                return mDebitManagementFileId;
            }
            set { mDebitManagementFileId = value; }
        } 
        #endregion

        #region Field AvatarId
        /// <summary>
        /// Avatar id of the loaded row, used as the key for extra data, attachments and the change
        /// log; it is 0 when there is no row or the column holds anything other than an int, such
        /// as DBNull.
        /// </summary>
        public int AvatarId
        {
            get
            {
                int result = 0;
                if (debitManagementDataSet.DebitManagement.Rows.Count > 0)
                {
                    object o = debitManagementDataSet.DebitManagement.Rows[0][debitManagementDataSet.DebitManagement.AvatarIdColumn];
                    if (o is int)
                    {
                        result = (int)o;
                    }
                }
                return result;
            }
        } 
        #endregion

        #region Field TimeStamp
        /// <summary>
        /// Row version captured once in the constructor; it stays a null SqlBinary when the
        /// constructor finds no row, and nothing in this class refreshes it after a save.
        /// </summary>
        private SqlBinary mTimeStamp = (SqlBinary)(byte[])null;

        public SqlBinary TimeStamp
        {
            get { return mTimeStamp; }
        } 
        #endregion

        /// <summary>
        /// Reused formatter whose settings are overwritten on each CreateVouchernum call before it
        /// renders.
        /// </summary>
        private VoucherNumber mVoucherNumber = new VoucherNumber();

        /// <summary>
        /// SafeLoad calls Loaded on this licence object before any data is filled.
        /// </summary>
        private LorlaLiaLicence.Licence.LicenceInformation li = new LorlaLiaLicence.Licence.LicenceInformation();

        /// <summary>
        /// Created here rather than by the designer; UpdateAll assigns it the transaction's
        /// connection before writing the file counter.
        /// </summary>
        private DebitManagementFileTableAdapter debitManagementFileTableAdapter = new DebitManagementFileTableAdapter();

        /// <summary>
        /// Settings source for the start status, status colour, voucher format and client number.
        /// SafeLoad loads it before dmRow.TypeId takes StartStatusId.
        /// </summary>
        private SettingsValue sv = new SettingsValue();

        /// <summary>
        /// The debit row being edited, either added in SafeLoad for a new record or taken from the
        /// first filled row; ShowStatus, UpdateAll and the interest setup all read it.
        /// </summary>
        private DebitManagementDataSet.DebitManagementRow dmRow = null;

        /// <summary>
        /// Row of the debit's file, supplying the voucher counter, voucher sign and extra data
        /// category; UpdateAll refills it inside the transaction before raising the counter.
        /// </summary>
        private DebitManagementDataSet.DebitManagementFileRow fileRow = null;

        private bool isLoaded = false;

        #region DebitManagementDialog
        /// <summary>
        /// SetConnection from DialogBase runs after InitializeComponent and before the first Fill,
        /// so the designer-created adapters exist by the time it runs.
        /// </summary>
        public DebitManagementDialog(int ADebitId)
        {
            InitializeComponent();
            base.SetConnection();
            mDebitId = ADebitId;
            debitManagementTableAdapter.Fill(debitManagementDataSet.DebitManagement, ADebitId);
            if (debitManagementDataSet.DebitManagement.Rows.Count > 0)
            {
                // The row version is read by column name as a byte array; if the value is not a
                // byte array, the as cast yields null and the SqlBinary wraps null.
                byte[] timeStampBytes = debitManagementDataSet.DebitManagement.Rows[0]["timestamp"] as byte[];
                mTimeStamp = new SqlBinary(timeStampBytes);
            }
        }
        #endregion

        private void DebitManagementDialog_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Loads lookups and the record, then sets up the status display, amount totals and
        /// interest controls; all that follows depends on fileRow, so a missing file row makes the
        /// Rows[0] access throw.
        /// </summary>
        protected override void SafeLoad()
        {
            // Settings must be loaded before StartStatusId is copied into a new row and before
            // ShowStatus reads the default colour and name.
            sv.Load();
            li.Loaded();

            debitInterestTableAdapter.Fill(debitManagementDataSet.DebitInterest);
            debitManagementFileTableAdapter.Fill(debitManagementDataSet.DebitManagementFile, DebitManagementFileId);
            fileRow = (DebitManagementDataSet.DebitManagementFileRow)(debitManagementDataSet.DebitManagementFile.Rows[0]);
            contoUserTableAdapter.Fill(debitManagementDataSet.ContoUser);
            // In read-only mode the event, acquittance and reference toolstrips and grids are
            // disabled, so no related rows can be edited.
            if (ReadOnly)
            {
                browserToolStrip.Enabled = false;
                Browser.Enabled = false;
                aquittanceBrowserToolStrip.Enabled = false;
                AquittanceBrowser.Enabled = false;
                referenceBrowserToolStrip.Enabled = false;
                ReferenceBrowser.Enabled = false;
            }

            // An id below 1 means a new record: the row is built in memory with defaults and gets
            // its ordinal number and identifier only when UpdateAll saves it.
            if (mDebitId < 1)
            {
                IsNewRec = true;
                // Until the new record is saved, the head tabs, invoice and acquittance groups and
                // both event toolstrips stay disabled.
                HeadTabControl.Enabled = invoiceGroupBox.Enabled =
                    aquittanceGroupBox.Enabled = browserToolStrip.Enabled = eventBrowserToolStrip.Enabled = false;
                dmRow = debitManagementDataSet.DebitManagement.NewDebitManagementRow();
                dmRow.DebitManagementFileId = DebitManagementFileId;
                dmRow.PartnerId = 0;
                dmRow.Identifier = String.Empty;
                dmRow.Ordinalnumber = 0;
                dmRow.Name = String.Empty;
                dmRow.DebitAmount = 0;
                dmRow.PaymentDeadline = DateTime.Today;
                dmRow.IsArrenged = false;
                dmRow.IsClosed = false;
                dmRow.ContoUserId = 0;
                // A new record starts in the status chosen in settings; ShowStatus looks this id
                // up to paint the label and colour panel.
                dmRow.TypeId = sv.StartStatusId;

                // New records default to a fixed interest of 5; the interest setup at the end of
                // SafeLoad then enables the rate editor and disables the interest combo.
                dmRow.IsFixInterest = true;
                dmRow.InterestRate = 5;
                debitManagementDataSet.DebitManagement.AddDebitManagementRow(dmRow);
            }
            else
            {
                // Every related table is filled with the same debit id, so each grid shows only
                // rows of this record.
                debitManagementTableAdapter.Fill(debitManagementDataSet.DebitManagement, mDebitId);
                dmRow = (DebitManagementDataSet.DebitManagementRow)(debitManagementDataSet.DebitManagement.Rows[0]);
                debitManagementEventTableAdapter.Fill(debitManagementDataSet.DebitManagementEvent, mDebitId);
                debitManagementAquittanceTableAdapter.Fill(debitManagementDataSet.DebitManagementAquittance, mDebitId);
                debitManagementReferenceTableAdapter.Fill(debitManagementDataSet.DebitManagementReference, mDebitId);
                
                statusProcessTableAdapter.Fill(debitManagementDataSet.StatusProcess, mDebitId);
                
                debitManagementInterestTableAdapter.Fill(debitManagementDataSet.DebitManagementInterest, mDebitId);

                debitManagementAffairEventTableAdapter.Fill(debitManagementDataSet.DebitManagementAffairEvent, mDebitId);

                // The partner id is copied from the row into PartnerEdit before UpdatePartner,
                // which reads PartnerEdit.PartnerId to load contacts and addresses.
                int pId = (int)debitManagementDataSet.DebitManagement.Rows[0][debitManagementDataSet.DebitManagement.PartnerIdColumn];
                PartnerEdit.Value = pId;
                UpdatePartner(true);
                int extraDataCategoryId = 0;
                // A file without an extra data category passes 0 to the extra data control.
                if (!fileRow.IsExtraDataCategoryIdNull())
                    extraDataCategoryId = fileRow.ExtraDataCategoryId;
                extraDataControl.LoadData(AvatarId, 5, extraDataCategoryId, Connection, extraDataPage.Width);
                AttachmentBrowser.LoadAttachments(AvatarId, Connection);
            }
            // Both new and existing records reach here, so the status label and the three amount
            // labels are always filled before the dialog shows.
            ShowStatus();
            CalcAmountValues();
            isLoaded = true;
            // The fixed-interest flag picks which control is live: fixed clears and disables the
            // interest combo, while variable zeroes the rate and locks the rate editor.
            if (dmRow.IsFixInterest)
            {
                InterestCombo.SelectedIndex = -1;
                InterestCombo.Enabled = false;
                InterestRateDecomalEdit.Enabled = true;
            }
            else
            {
                InterestRateDecomalEdit.Value = 0;
                InterestCombo.Enabled = true;
                InterestRateDecomalEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the name and colour of the record's current status, using the settings' start
        /// status name and colour when no status row matches dmRow.TypeId.
        /// </summary>
        private void ShowStatus()
        {
            // Defaults taken from settings, replaced below when the status table returns a row.
            Int32 color = sv.StatusColor;
            String name = sv.StartStatusName;
            debitManagementStatusTableAdapter.Connection = Connection;
            // The status adapter is given the dialog's connection before filling, and the status
            // table is filtered by the record's TypeId.
            debitManagementStatusTableAdapter.Fill(debitManagementDataSet.DebitManagementStatus,dmRow.TypeId);
            if (debitManagementDataSet.DebitManagementStatus.Rows.Count > 0)
            {
                DebitManagementDataSet.DebitManagementStatusRow row = (DebitManagementDataSet.DebitManagementStatusRow)(debitManagementDataSet.DebitManagementStatus.Rows[0]);
                color = row.StatusColor;
                name = row.Name;
            }
            StatusNameLabel.Text = name;
            // The colour is stored as a packed ARGB integer; for example, -65536 (0xFFFF0000)
            // gives opaque red.
            StatusColorPanel.BackColor = Color.FromArgb(color);
        }

        /// <summary>
        /// Puts the cursor in the affair name field and recomputes the totals once the form is
        /// visible.
        /// </summary>
        private void DebitManagementDialog_Shown(object sender, EventArgs e)
        {
            AffairNameEdit.Focus();
            CalcAmountValues();
        }

        /// <summary>
        /// Rejects saving when the deadline, partner or affair name is empty, or no service worker
        /// is selected; each case throws InvalidValueException with the same not-null message.
        /// </summary>
        protected override void OnPreValidate()
        {
            if (DeadlineDateEdit.DataField.IsNull || PartnerEdit.DataField.IsNull || AffairNameEdit.DataField.IsNull)
            {
                throw new InvalidValueException(CMessageBox.MsgErrNotNull);
            }
            if (ServiceWorkerCombo.SelectedValue == null)
            {
                throw new InvalidValueException(CMessageBox.MsgErrNotNull);
            }
        }



        /// <summary>
        /// Saves everything, then reloads the main row by its id (DebitId also gives a new case's id to mDebitId).
        /// </summary>
        protected override void AcceptChanges()
        {
            UpdateAll();
            debitManagementTableAdapter.Fill(debitManagementDataSet.DebitManagement, DebitId);
        }


        /// <summary>
        /// Writes the record and its dependent data in one SQL transaction on the dialog's
        /// connection. The connection is opened here and closed in finally, so it must be closed on
        /// entry, because Open on an open SqlConnection throws.
        /// </summary>
        private void UpdateAll()
        {
            SqlConnection con = Connection;
            con.Open();
            SqlTransaction tr = con.BeginTransaction();
            try
            {
                String trace = "";
                // The main and file adapters are pointed at the open connection and transaction so
                // their updates take part in the same commit or rollback.
                debitManagementTableAdapter.Connection = con;
                debitManagementTableAdapter.Transaction = tr;
                debitManagementFileTableAdapter.Connection = con;
                debitManagementFileTableAdapter.Transaction = tr;
                // The stored debit amount is the sum of the reference amounts computed by
                // CalcAmountValues, and the labels are refreshed at the same time.
                dmRow.DebitAmount = CalcAmountValues();

                // The change trace is built from the row states before Update writes the rows.
                trace = ChangeLog.MakeRecordChangeLog(debitManagementDataSet.DebitManagement);

                // For a new record the file row is re-read inside the transaction, then its
                // counter is raised and saved there too, so the counter and the new record commit
                // or roll back together.
                if (IsNewRec)
                {
                    debitManagementFileTableAdapter.Fill(debitManagementDataSet.DebitManagementFile, DebitManagementFileId);
                    fileRow = (DebitManagementDataSet.DebitManagementFileRow)(debitManagementDataSet.DebitManagementFile.Rows[0]);
                    // Example: with CurrentCounter 41, the record gets ordinal number 42 and an
                    // identifier built from 42, and the file's counter is stored as 42.
                    dmRow.Ordinalnumber = fileRow.CurrentCounter + 1;
                    dmRow.Identifier = CreateVouchernum(fileRow.CurrentCounter + 1);
                    fileRow.CurrentCounter += 1;
                    debitManagementFileTableAdapter.Update(debitManagementDataSet.DebitManagementFile);
                }
                // Runs after the counter step, so a new record is written with its ordinal number
                // and identifier already set.
                debitManagementTableAdapter.Update(debitManagementDataSet.DebitManagement);
                // A new record gets its first status process row, built from the saved row's Id
                // and TypeId and passing 0 for the two remaining arguments.
                if (IsNewRec)
                {
                    new MakeStatusProcess().MakeStatusProcessRow((int)debitManagementDataSet.DebitManagement.Rows[0][debitManagementDataSet.DebitManagement.IdColumn],
                        (int)debitManagementDataSet.DebitManagement.Rows[0][debitManagementDataSet.DebitManagement.TypeIdColumn],
                        0, 0, con, tr);
                }
                // The trace built before the update is stored against AvatarId, read here after
                // the main row has been written, together with the current user's id.
                ChangeLog.StoreRecordChangeLog(trace,AvatarId,ContoUser.Id, con, tr);
                AttachmentBrowser.SaveAttachments(AvatarId, con, tr);
                extraDataControl.SaveData(AvatarId, con, tr);
                // Commit comes only after the change log, attachments and extra data are saved, so
                // a failure in any of them rolls back the record and counter as well.
                tr.Commit();
                // Marks every dataset row as unchanged once the commit succeeds, so a later
                // RejectChanges cannot undo the saved values; on failure this line is skipped and
                // the rows keep their pending changes.
                debitManagementDataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                // Undoes every write made in this transaction and passes the exception on to the
                // caller.
                tr.Rollback();
                throw ex;
            }
            finally
            {
                // Closes the connection on both success and failure.
                con.Close();
            }
        }

        /// <summary>
        /// Returns every dataset table to its last accepted state; a new row added in SafeLoad but
        /// never saved is removed.
        /// </summary>
        protected override void RejectChanges()
        {
            debitManagementDataSet.RejectChanges();
        }

        /// <summary>
        /// Ends any pending edit on the main binding source so control values reach the row before
        /// the caller continues.
        /// </summary>
        protected override bool HasChanges()
        {
            Developer.EndEditBinding(debitManagementBindingSource);
            // Returns true without inspecting the dataset.
            return true;
        }

        /// <summary>
        /// Builds the voucher identifier for a counter from the settings' format, digit count,
        /// separators and year, plus the file row's voucher sign.
        /// </summary>
        private string CreateVouchernum(int Counter)
        {
            try
            {
                mVoucherNumber.Format = (VoucherNumber.Formats)sv.VoucherFormat;
                mVoucherNumber.Counter = Counter;
                mVoucherNumber.Digits = sv.VoucherDigits;
                mVoucherNumber.SeparatorFirst = sv.VoucherSepFirst;
                mVoucherNumber.SeparatorLast = sv.VoucherSepLast;
                mVoucherNumber.Year = sv.YearNum;
                mVoucherNumber.Sign = fileRow.VoucherSign;
                return mVoucherNumber.ToString();
            }
            catch
            {
                // Any failure while configuring or rendering yields an empty identifier, which
                // UpdateAll then saves as the record's Identifier.
                return string.Empty;
            }
        }

        /// <summary>
        /// Shows the stored change log for this record's avatar id.
        /// </summary>
        private void formManager_FormChangeLog(object sender, EventArgs e)
        {
            ChangeLog.ShowRecordChangeLog(AvatarId, this);
        }

        /// <summary>
        /// Once a new partner is committed, its contacts and addresses are reloaded.
        /// </summary>
        private void PartnerEdit_DataChangeCommitted(object sender, EventArgs e)
        {
            UpdatePartner(true);
        }

        /// <summary>
        /// Opens the quick partner dialog; on OK the new partner becomes the record's partner and
        /// its contacts and addresses are loaded.
        /// </summary>
        private void AddressPartnerAddButton_Click(object sender, EventArgs e)
        {
            MiniPartnerDialogHandler handler = new MiniPartnerDialogHandler();
            if (handler.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                PartnerEdit.Value = handler.PartnerId;
                UpdatePartner(true);
            }
        }

        /// <summary>
        /// Reloads the partner's contacts every time; addresses are reloaded only when IsFillAll is
        /// true.
        /// </summary>
        private void UpdatePartner(bool IsFillAll)
        {
            // Without a partner PartnerId is 0, which loads no rows.
            partnerContactTableAdapter.Fill(debitManagementDataSet.PartnerContact, PartnerEdit.PartnerId);
            // Because of short-circuit evaluation, settings are loaded only when IsFillAll is
            // true, and addresses are filled only if that load returns true; they are filtered by
            // the settings' client number id and the partner.
            if (IsFillAll&&sv.Load())
            {
                partnerAddressTableAdapter.Fill(debitManagementDataSet.PartnerAddress, sv.ClientNoId, PartnerEdit.PartnerId);
            }
        }

        /// <summary>
        /// Sums the acquittance payments and the reference amounts, shows the reference total, the
        /// paid total and their difference, and returns the reference total.
        /// </summary>
        private decimal CalcAmountValues()
        {
            decimal totalAmount = 0;
            // Every row in the acquittance table is summed, including rows not yet saved.
            foreach (DebitManagementDataSet.DebitManagementAquittanceRow row in debitManagementDataSet.DebitManagementAquittance.Rows)
            {
                totalAmount += row.PaidAmount;

            }

            decimal totalReferenceAmount =0;
            foreach (DebitManagementDataSet.DebitManagementReferenceRow row in debitManagementDataSet.DebitManagementReference.Rows)
            {
                totalReferenceAmount += row.Amount;

            }
            // Example: references of 1000 and 500 with payments of 300 show 1500 as the starting
            // debit, 300 as paid and 1200 as the balance; a value below zero means more was paid
            // than referenced.
            balanceDecimalLabel.Text = (totalReferenceAmount - totalAmount).ToString();
            starDebitDecimalLabel.Text = totalReferenceAmount.ToString();
            paidDecimalLabel.Text = totalAmount.ToString();
            // UpdateAll stores this reference total as the record's DebitAmount.
            return totalReferenceAmount;
        }

        /// <summary>
        /// A contact list refresh reloads only the contacts, not the addresses.
        /// </summary>
        private void ContactBrowser_RecRefreshCommand(object sender, EventArgs e)
        {
            UpdatePartner(false);
        }

        /// <summary>
        /// Adds a contact for the selected partner and reloads the contacts when the dialog returns
        /// OK.
        /// </summary>
        private void ContactBrowser_RecInsertCommand(object sender, EventArgs e)
        {
            // Without a selected partner, a warning is shown and no dialog opens.
            if (PartnerEdit.DataField.IsNull)
            {
                CMessageBox.Warning(this, "Csak kiválasztott partnerhez lehet kapcsolattartót felvenni.");
                return;
            }
            // PartnerEdit.Value is cast to int here; the null check above ensures a partner is
            // selected.
            PartnerContactDialog dialog = new PartnerContactDialog((int)PartnerEdit.Value);
            if (dialog.SafeShowDialog() == DialogResult.OK)
            {
                UpdatePartner(false);
            }
        }
    }
}
