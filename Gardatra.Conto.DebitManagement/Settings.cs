/*
 * Edits the program's debit-management settings: one database row, kept in settingsDataSet, and a
 * backup folder and message-checking period, kept in BackupPath.xml beside the executable.
 * SafeLoad fills the lookup lists and the settings table, keeps the first row in sRow and shows
 * its stored logos. It also locks the deal-number format once the row-count query reports rows,
 * and reads the XML into settingParamDataSet with pRow as its first row. While the dialog is open,
 * voucher edits rebuild a preview through VoucherNumber, and the logo buttons write image bytes or
 * DBNull straight into sRow. On accept, HasChanges ends the pending binding edit and AcceptChanges
 * calls UpdateAll, which updates the row inside a transaction and rewrites the XML before
 * committing. The logo handlers and AcceptChanges dereference sRow and pRow, so they need SafeLoad
 * to have run first.
 */
namespace Gardatra.Conto.DebitManagement
{
    using Gardatra.Base;
    using Gardatra.Custom;
    using Gardatra.Util;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Settings dialog: loads one settings row and the backup XML, and saves both in AcceptChanges.
    /// </summary>
    public class Settings : DialogBase
    {
        // komponensek
        private GroupBox VoucherGroup;
        private CLabel voucherSampleLabel, voucherFormatLabel;
        private TextEdit voucherLastSepTextEdit;
        private TextEdit voucherSablonTextEdit;
        private CLabel voucherLasttSepLabel;
        private TextEdit voucherFirstSepTextEdit;
        private CLabel voucherFirstSepLabel;
        private CComboBox voucherFormatCombo;
        private IntegerEdit voucherDigitsEdit;
        private CLabel voucherDigitsLabel;
        /// <summary>
        /// Holds the editable DebitManagementSettings table and the DebitManagementRowCount result;
        /// it is the only dataset UpdateAll sends to the database and the only one RejectChanges
        /// reverts.
        /// </summary>
        private SettingsDataSet settingsDataSet;
        private BindingSource debitManagementSettingsBindingSource;
        private Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementSettingsTableAdapter debitManagementSettingsTableAdapter;
        private LinkLabel PartnerClientNoLinkLabel;
        private CComboBox ClientNoCombo;
        private Label SmsChannelLabel;
        private Label EmailChannelLabel;
        private CComboBox SmsChannelCombo;
        private CComboBox EmailChannelCombo;
        private GroupBox IdentGroupBox;
        /// <summary>
        /// A second SettingsDataSet that only receives the ClientNo and Channel lookup lists
        /// feeding the combos; nothing in it is saved.
        /// </summary>
        private SettingsDataSet settingsDataSet1;
        private BindingSource clientNoBindingSource;
        private Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.ClientNoTableAdapter clientNoTableAdapter;
        private BindingSource channelBindingSource;
        private Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.ChannelTableAdapter channelTableAdapter;
        /// <summary>
        /// The email and SMS combos each get their own BindingSource over the same Channel table,
        /// so picking an item in one combo does not move the other's current position.
        /// </summary>
        private BindingSource channelBindingSource1;
        private GroupBox logoGroupBox;
        private Panel picturePanel;
        private Label PictureExplanationLabel;
        private Button ImageFillBtn;
        private Button ImageDeleteBtn;
        private CLabel YearNumLabel;
        private IntegerEdit YearNumIntegerEdit;
        private SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private Panel panel1;
        private Label HeaderPictureExplanationLabel;
        private Button HeaderImageFillBtn;
        private Button HeaderImageDeleteBtn;
        private GroupBox StartBrowserGroupBox;
        private CheckBox checkBox1;
        private Panel HeaderPicturePanel;
        private Panel LogoPicturePanel;

        private BindingSource debitManagementRowCountBindingSource;

        private Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementRowCountTableAdapter debitManagementRowCountTableAdapter;

        private GroupBox FolderGroupBox;

        private Panel panel2;
        private Button openBtn;
        private TextBox fileTextBox;
        private Panel panel3;
        private BindingSource backupParamBindingSource;
        /// <summary>
        /// The code never fills this dataset, so the folder and the period travel between the
        /// controls and settingParamDataSet by hand in SafeLoad and UpdateAll.
        /// </summary>
        private SettingParamDataSet settingParamDataSet1;
        private NumericUpDown numericUpDown;
        private Label label2;

        //program globals
        private VoucherNumber mVoucherNumber = new VoucherNumber();

        /// <summary>
        /// The single settings row edited by this dialog; set in SafeLoad and used by the logo
        /// handlers.
        /// </summary>
        private SettingsDataSet.DebitManagementSettingsRow sRow = null;
        /// <summary>
        /// Holds the BackupParam table read from BackupPath.xml in SafeLoad; UpdateAll writes the
        /// whole dataset back to that file.
        /// </summary>
        private SettingParamDataSet settingParamDataSet = new SettingParamDataSet();
        /// <summary>
        /// The first BackupParam row; SafeLoad creates it when the file is missing or empty.
        /// </summary>
        private SettingParamDataSet.BackupParamRow pRow = null;
        /// <summary>
        /// Full path of BackupPath.xml; it stays empty until SafeLoad sets it, and UpdateAll writes
        /// to whatever it holds.
        /// </summary>
        private string path = string.Empty;
        private IContainer components = null;

        #region Init
        public Settings()
        {
            InitializeComponent();

            SetConnection();
            // The format combo lists VoucherNumber names; its selected value is cast to
            // VoucherNumber.Formats when the sample is built.
            this.voucherFormatCombo.DataSource = VoucherNumber.NamesBindingSource;
            // The combo's list source is set here, after InitializeComponent has already bound its
            // SelectedValue to the VoucherFormat column.
            this.voucherFormatCombo.ValueMember = VoucherNumber.ValueMember;
            this.voucherFormatCombo.DisplayMember = VoucherNumber.DisplayMember;
        }

        private void Settings_Load(object sender, EventArgs e)
        {
        }
        #endregion

        protected override void SafeLoad()
        {
            // The row-count table is filled again further down; because its adapter has
            // ClearBeforeFill set, the second fill replaces these rows instead of adding to them.
            this.debitManagementRowCountTableAdapter.Fill(this.settingsDataSet.DebitManagementRowCount);
            // The lookup lists are filled before the settings table, so the combos already hold
            // their Id lists when ClientNoId, EmailChannelId and SmsChannelId reach SelectedValue.
            this.channelTableAdapter.Fill(this.settingsDataSet1.Channel);
            this.clientNoTableAdapter.Fill(this.settingsDataSet1.ClientNo);

            this.debitManagementSettingsTableAdapter.Fill(this.settingsDataSet.DebitManagementSettings);
            // The dialog edits only the first DebitManagementSettings row, so the table must hold
            // at least one row or this indexing throws.
            sRow = (SettingsDataSet.DebitManagementSettingsRow)settingsDataSet.DebitManagementSettings.Rows[0];

            if (!sRow.IsLogoNull())
            {
                using (MemoryStream MemoryStream = new MemoryStream(sRow.Logo))
                {
                    LogoPicturePanel.BackgroundImage = Image.FromStream(MemoryStream);
                    LogoPicturePanel.Visible = true;
                    PictureExplanationLabel.Visible = false;
                    // Logos over 211 by 77 pixels, the size the explanation label names, are
                    // stretched into the panel; smaller ones stay centred as set in the designer.
                    if (LogoPicturePanel.BackgroundImage.Size.Width > 211 || LogoPicturePanel.BackgroundImage.Size.Height > 77)
                    {
                        // For example, a 300 by 60 logo exceeds the width limit and is stretched
                        // even though its height fits; a 200 by 70 logo keeps the designer's
                        // centred layout.
                        LogoPicturePanel.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                }
            }
            if (!sRow.IsHeaderLogoNull())
            {
                using (MemoryStream MemoryStream = new MemoryStream(sRow.HeaderLogo))
                {
                    HeaderPicturePanel.Visible = true;
                    HeaderPictureExplanationLabel.Visible = false;
                    HeaderPicturePanel.BackgroundImage = Image.FromStream(MemoryStream);
                    // The header logo is stretched above 700 by 50 pixels, the size the header
                    // explanation label names.
                    if (HeaderPicturePanel.BackgroundImage.Size.Width > 700 || HeaderPicturePanel.BackgroundImage.Size.Height > 50)
                    {
                        HeaderPicturePanel.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                }
            }

            //Átveszi a sor számok adatait
            this.debitManagementRowCountTableAdapter.Fill(this.settingsDataSet.DebitManagementRowCount);
            // Once the row-count query reports more than zero, the whole deal-number format group
            // is disabled, so the format can no longer be edited from this dialog.
            if ((int)this.settingsDataSet.DebitManagementRowCount.Rows[0][this.settingsDataSet.DebitManagementRowCount.RowNumberColumn] > 0)
            {
                // The cast unboxes the RowNumber column as an int, and Rows[0] needs the query to
                // return a row.
                this.VoucherGroup.Enabled = false;
            }

            // The backup folder and the checking period live in an XML file next to the
            // executable, not in the database.
            path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\BackupPath.xml";
            // Any failure from here on, whether reading, parsing or an out-of-range period, lands
            // in the catch below. If it happens after pRow was taken from the file, the catch
            // keeps that row, and the controls may be only partly filled.
            try
            {
                if (File.Exists(path))
                {
                    StreamReader sr = new StreamReader(path);
                    String xmlText = sr.ReadToEnd();
                    sr.Close();
                    // Emptying the table first makes the file's first row land at Rows[0], the
                    // index both this method and UpdateAll read.
                    this.settingParamDataSet.BackupParam.Clear();
                    PluginParam.ReadXml(this.settingParamDataSet, xmlText);

                    // An empty file and a missing file both end with a blank row, so pRow and
                    // BackupParam.Rows[0] exist for the save step.
                    if (settingParamDataSet.BackupParam.Rows.Count > 0)
                    {
                        pRow = (SettingParamDataSet.BackupParamRow)settingParamDataSet.BackupParam.Rows[0];
                        // The text box and the up-down are bound to settingParamDataSet1, not to
                        // the settingParamDataSet read here, so the loaded values are copied into
                        // the controls by hand.
                        this.fileTextBox.Text = settingParamDataSet.BackupParam.Rows[0][settingParamDataSet.BackupParam.BackupPathColumn].ToString();
                        // The unboxing cast requires the MessageCheckingPeriod column to hold an
                        // int; the value must also fit the up-down range of 0 to 300.
                        numericUpDown.Value = (int)settingParamDataSet.BackupParam.Rows[0][settingParamDataSet.BackupParam.MessageCheckingPeriodColumn];
                    }
                    else
                    {
                        pRow = settingParamDataSet.BackupParam.NewBackupParamRow();
                        pRow.BackupPath = string.Empty;
                        settingParamDataSet.BackupParam.AddBackupParamRow(pRow);
                    }

                }
                else
                {
                    // On a first run there is no file yet; it only comes into being when UpdateAll
                    // writes this blank row out.
                    pRow = settingParamDataSet.BackupParam.NewBackupParamRow();
                    pRow.BackupPath = string.Empty;
                    settingParamDataSet.BackupParam.AddBackupParamRow(pRow);
                }
            }
            catch
            {
                // A file that cannot be read gets a blank row, which the save writes over it.
                if (pRow == null)
                {
                    // Clearing first drops any rows a partial read left behind, so the new blank
                    // row is Rows[0]. UpdateAll writes the folder into Rows[0] and the period into
                    // pRow, and both must be the same row.
                    settingParamDataSet.BackupParam.Clear();
                    pRow = settingParamDataSet.BackupParam.NewBackupParamRow();
                    pRow.BackupPath = string.Empty;
                    settingParamDataSet.BackupParam.AddBackupParamRow(pRow);
                }
            }
        }

        private void Settings_Shown(object sender, EventArgs e)
        {
        }

        protected override void AcceptChanges()
        {
            // The up-down is not bound to settingParamDataSet, so its value is copied into pRow
            // here; UpdateAll repeats the same copy before writing.
            pRow.MessageCheckingPeriod = (int)numericUpDown.Value;
            this.UpdateAll();
        }

        #region SQL

        /// <summary>
        /// Runs four steps in order: the adapter update, serialising BackupParam, writing the file,
        /// then the commit. An exception at any step rolls back the database and rethrows, and the
        /// finally block closes the connection on both paths.
        /// </summary>
        private void UpdateAll()
        {
            SqlConnection myConnection = this.Connection;
            myConnection.Open();

            // The transaction can only begin on an open connection, so it follows Open.
            SqlTransaction myTransaction = myConnection.BeginTransaction();

            try
            {
                // The adapter is given the shared connection and transaction so its update is
                // undone by Rollback.
                this.debitManagementSettingsTableAdapter.Connection = myConnection;
                this.debitManagementSettingsTableAdapter.Transaction = myTransaction;
                // The adapter sends only rows whose state has changed; a row edited only through
                // its bindings reaches this point because HasChanges ended the binding edit first.
                this.debitManagementSettingsTableAdapter.Update(this.settingsDataSet.DebitManagementSettings);

                pRow.MessageCheckingPeriod = (int)numericUpDown.Value;
                // The folder is taken from the text box, not from the binding, for the same reason
                // as on load.
                settingParamDataSet.BackupParam.Rows[0][settingParamDataSet.BackupParam.BackupPathColumn] = fileTextBox.Text;
                StringWriter sw = new StringWriter();
                // WriteSchema puts the BackupParam schema into the file together with the data,
                // and every row of the table is written.
                this.settingParamDataSet.WriteXml(sw, XmlWriteMode.WriteSchema);
                // The file is written before Commit, so a failed write rolls the database update
                // back, but a failure after this point leaves the file already replaced.
                File.WriteAllText(path, sw.ToString());

                myTransaction.Commit();
                // Marks the saved rows unchanged only after a successful commit, so RejectChanges
                // cannot restore values older than the save.
                this.settingsDataSet.AcceptChanges();
            }
            catch (Exception e)
            {
                myTransaction.Rollback();
                // After rollback the exception goes back to the caller.
                throw e;
            }
            finally
            {
                // Closing in finally releases the connection whether the commit succeeded or the
                // exception was rethrown.
                myConnection.Close();
            }
        }

        /// <summary>
        /// Only settingsDataSet is reverted, so bound-field and logo edits to sRow roll back, while
        /// the folder text, the up-down and the BackupParam row keep what the user entered.
        /// </summary>
        protected override void RejectChanges()
        {
            this.settingsDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // Ends the pending binding edit so the typed values reach sRow; returning true makes
            // every accept run the save.
            Developer.EndEditBinding(this.debitManagementSettingsBindingSource);
            return true;
        }

        #endregion

        #region events

        // sorszám minta felépítés
        private void voucherFormatCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetVoucherSample();
        }

        /// <summary>
        /// InitializeComponent attaches this handler to the edit's DataChanged event, so the sample
        /// is rebuilt on every data change of the digit count.
        /// </summary>
        private void voucherDigitsEdit_DataChangeCommitted(object sender, EventArgs e)
        {
            SetVoucherSample();
        }

        /// <summary>
        /// Validated fires only after focus leaves the field and validation passes, so the sample
        /// for a separator updates when the user moves on.
        /// </summary>
        private void voucherFirstSepTextEdit_Validated(object sender, EventArgs e)
        {
            SetVoucherSample();
        }

        private void voucherLastSepTextEdit_Validated(object sender, EventArgs e)
        {
            SetVoucherSample();
        }

        private void YearNumIntegerEdit_Validated(object sender, EventArgs e)
        {
            //value can't ne null
            if (this.YearNumIntegerEdit.DataField.IsNull) this.YearNumIntegerEdit.Value = 0;
            // Runs after the null check, so the year the sample receives is at least a number, 0
            // when the field was cleared.
            SetVoucherSample();
        }

        /// <summary>
        /// Builds the live sample from the current control values, with "XXX" as the sign. Any
        /// failure, such as no format selected or an empty digit count, clears the sample instead
        /// of showing an error.
        /// </summary>
        private void SetVoucherSample()
        {
            try
            {
                // With no format selected, SelectedValue is null; unboxing null to the enum
                // throws, and the catch clears the sample.
                mVoucherNumber.Format = (VoucherNumber.Formats)voucherFormatCombo.SelectedValue;
                mVoucherNumber.Digits = (int)voucherDigitsEdit.Value;
                // If a separator's Value is null, the ToString call throws and the sample is
                // cleared as well.
                mVoucherNumber.SeparatorFirst = voucherFirstSepTextEdit.Value.ToString();
                mVoucherNumber.SeparatorLast = voucherLastSepTextEdit.Value.ToString();
                mVoucherNumber.Year = (int)YearNumIntegerEdit.Value;
                mVoucherNumber.Sign = "XXX";

                this.voucherSablonTextEdit.Text = mVoucherNumber.ToString();
            }
            catch
            {
                this.voucherSablonTextEdit.Clear();
            }
        }

        private void PartnerClientNoLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Gardatra.Conto.Partner.ClientNoFormHandler frm = new Gardatra.Conto.Partner.ClientNoFormHandler();
            // Any other dialog result leaves the client list unchanged.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Refills the client list after the partner dialog returns OK, so newly added
                // identifiers appear in the combo.
                this.clientNoTableAdapter.Fill(this.settingsDataSet1.ClientNo);
            }
        }

        private void ImageFillBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Each filter entry names a single extension, so the dialog lists one image type at a
            // time.
            openFileDialog.Filter = "PNG Files (*.png)|*.png|JPG Files (*.jpg)|*.jpg|JPEG Files (*.jpeg)|*.jpeg|GIF Files (*.gif)|*.gif";
            // Cancelling the dialog leaves the row and the panel unchanged.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(openFileDialog.FileName)));
                ImageConverter converter = new ImageConverter();
                // The row keeps the image as a byte array; the panel shows the loaded Image
                // itself.
                sRow.Logo = (Byte[])converter.ConvertTo(img, typeof(Byte[]));
                // The previous image is disposed before the new one takes its place on the panel.
                if (LogoPicturePanel.BackgroundImage != null) LogoPicturePanel.BackgroundImage.Dispose();
                LogoPicturePanel.BackgroundImage = img;
                // ShowPicture now finds Logo non-null, so it shows the panel and hides the
                // explanation label.
                ShowPicture();
            }
        }

        private void ImageDeleteBtn_Click(object sender, EventArgs e)
        {
            // The column is set to DBNull, so the save clears the stored logo.
            sRow.SetLogoNull();
            LogoPicturePanel.BackgroundImage = null;
            LogoPicturePanel.Visible = false;
            PictureExplanationLabel.Visible = true;
        }

        /// <summary>
        /// Mirrors ImageFillBtn_Click for the HeaderLogo column and the header panel.
        /// </summary>
        private void HeaderImageFillBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "PNG Files (*.png)|*.png|JPG Files (*.jpg)|*.jpg|JPEG Files (*.jpeg)|*.jpeg|GIF Files (*.gif)|*.gif";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(openFileDialog.FileName)));
                ImageConverter converter = new ImageConverter();
                sRow.HeaderLogo = (Byte[])converter.ConvertTo(img, typeof(Byte[]));
                if (HeaderPicturePanel.BackgroundImage != null) HeaderPicturePanel.BackgroundImage.Dispose();
                HeaderPicturePanel.BackgroundImage = img;
                ShowPicture();
            }
        }


        /// <summary>
        /// Mirrors ImageDeleteBtn_Click: HeaderLogo becomes DBNull and the explanation label
        /// reappears.
        /// </summary>
        private void HeaderImageDeleteBtn_Click(object sender, EventArgs e)
        {
            sRow.SetHeaderLogoNull();
            HeaderPicturePanel.BackgroundImage = null;
            HeaderPicturePanel.Visible = false;
            HeaderPictureExplanationLabel.Visible = true;
        }

        /// <summary>
        /// Shows either the image panel or its explanation label for each logo, based only on
        /// whether the row column is null.
        /// </summary>
        private void ShowPicture()
        {
            // Both columns are checked on each call, so after changing one logo the other logo's
            // panel is also reset to match its own column.
            if (sRow.IsLogoNull())
            {
                LogoPicturePanel.Visible = false;
                PictureExplanationLabel.Visible = true;
            }
            else
            {
                LogoPicturePanel.Visible = true;
                PictureExplanationLabel.Visible = false;
            }
            if (sRow.IsHeaderLogoNull())
            {
                HeaderPicturePanel.Visible = false;
                HeaderPictureExplanationLabel.Visible = true;
            }
            else
            {
                HeaderPicturePanel.Visible = true;
                HeaderPictureExplanationLabel.Visible = false;
            }
        }
        #endregion

        private void openBtn_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderBrowserDialog.Description = "Mentés helye";
            // Cancelling leaves the text box unchanged.
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen folder only lands in the text box; it is saved from there by
                // UpdateAll.
                fileTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }

        #region Vizuális komponens kód

        /// <summary>
        /// The container owns the binding sources that InitializeComponent created with it, so they
        /// are disposed here before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the settings-row columns YearNum, VoucherSepFirst, VoucherSepLast, VoucherDigits,
        /// VoucherFormat, ClientNoId, EmailChannelId, SmsChannelId and IsFillStartBrowser through
        /// debitManagementSettingsBindingSource. The folder box and the up-down are bound to
        /// settingParamDataSet1, and the up-down is limited to 0 through 300. This method also
        /// attaches the event handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.VoucherGroup = new System.Windows.Forms.GroupBox();
            this.YearNumIntegerEdit = new Gardatra.Custom.IntegerEdit();
            this.debitManagementSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.settingsDataSet = new Gardatra.Conto.DebitManagement.SettingsDataSet();
            this.YearNumLabel = new Gardatra.Custom.CLabel();
            this.voucherSampleLabel = new Gardatra.Custom.CLabel();
            this.voucherFormatLabel = new Gardatra.Custom.CLabel();
            this.voucherLastSepTextEdit = new Gardatra.Custom.TextEdit();
            this.voucherSablonTextEdit = new Gardatra.Custom.TextEdit();
            this.voucherLasttSepLabel = new Gardatra.Custom.CLabel();
            this.voucherFirstSepTextEdit = new Gardatra.Custom.TextEdit();
            this.voucherFirstSepLabel = new Gardatra.Custom.CLabel();
            this.voucherFormatCombo = new Gardatra.Custom.CComboBox();
            this.voucherDigitsEdit = new Gardatra.Custom.IntegerEdit();
            this.voucherDigitsLabel = new Gardatra.Custom.CLabel();
            this.debitManagementSettingsTableAdapter = new Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementSettingsTableAdapter();
            this.PartnerClientNoLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ClientNoCombo = new Gardatra.Custom.CComboBox();
            this.clientNoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.settingsDataSet1 = new Gardatra.Conto.DebitManagement.SettingsDataSet();
            this.SmsChannelLabel = new System.Windows.Forms.Label();
            this.EmailChannelLabel = new System.Windows.Forms.Label();
            this.SmsChannelCombo = new Gardatra.Custom.CComboBox();
            this.channelBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.EmailChannelCombo = new Gardatra.Custom.CComboBox();
            this.channelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.IdentGroupBox = new System.Windows.Forms.GroupBox();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.settingParamDataSet1 = new Gardatra.Conto.DebitManagement.SettingParamDataSet();
            this.clientNoTableAdapter = new Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.ClientNoTableAdapter();
            this.channelTableAdapter = new Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.ChannelTableAdapter();
            this.logoGroupBox = new System.Windows.Forms.GroupBox();
            this.picturePanel = new System.Windows.Forms.Panel();
            this.PictureExplanationLabel = new System.Windows.Forms.Label();
            this.LogoPicturePanel = new System.Windows.Forms.Panel();
            this.ImageFillBtn = new System.Windows.Forms.Button();
            this.ImageDeleteBtn = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FolderGroupBox = new System.Windows.Forms.GroupBox();
            this.openBtn = new System.Windows.Forms.Button();
            this.fileTextBox = new System.Windows.Forms.TextBox();
            this.backupParamBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.StartBrowserGroupBox = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.HeaderPictureExplanationLabel = new System.Windows.Forms.Label();
            this.HeaderPicturePanel = new System.Windows.Forms.Panel();
            this.HeaderImageFillBtn = new System.Windows.Forms.Button();
            this.HeaderImageDeleteBtn = new System.Windows.Forms.Button();
            this.debitManagementRowCountBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitManagementRowCountTableAdapter = new Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementRowCountTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.VoucherGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementSettingsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientNoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelBindingSource)).BeginInit();
            this.IdentGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingParamDataSet1)).BeginInit();
            this.logoGroupBox.SuspendLayout();
            this.picturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.FolderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupParamBindingSource)).BeginInit();
            this.StartBrowserGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementRowCountBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 422);
            this.FunctionPanel.Size = new System.Drawing.Size(656, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.groupBox1);
            this.DataPanel.Controls.Add(this.splitContainer1);
            this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.DataPanel.Size = new System.Drawing.Size(656, 422);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(469, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(656, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(656, 461);
            // 
            // VoucherGroup
            // 
            this.VoucherGroup.Controls.Add(this.YearNumIntegerEdit);
            this.VoucherGroup.Controls.Add(this.YearNumLabel);
            this.VoucherGroup.Controls.Add(this.voucherSampleLabel);
            this.VoucherGroup.Controls.Add(this.voucherFormatLabel);
            this.VoucherGroup.Controls.Add(this.voucherLastSepTextEdit);
            this.VoucherGroup.Controls.Add(this.voucherSablonTextEdit);
            this.VoucherGroup.Controls.Add(this.voucherLasttSepLabel);
            this.VoucherGroup.Controls.Add(this.voucherFirstSepTextEdit);
            this.VoucherGroup.Controls.Add(this.voucherFirstSepLabel);
            this.VoucherGroup.Controls.Add(this.voucherFormatCombo);
            this.VoucherGroup.Controls.Add(this.voucherDigitsEdit);
            this.VoucherGroup.Controls.Add(this.voucherDigitsLabel);
            this.VoucherGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VoucherGroup.Location = new System.Drawing.Point(0, 91);
            this.VoucherGroup.Name = "VoucherGroup";
            this.VoucherGroup.Size = new System.Drawing.Size(304, 162);
            this.VoucherGroup.TabIndex = 6;
            this.VoucherGroup.TabStop = false;
            this.VoucherGroup.Text = "Ügyletszám formátum";
            // 
            // YearNumIntegerEdit
            // 
            this.YearNumIntegerEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.YearNumIntegerEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitManagementSettingsBindingSource, "YearNum", true));
            this.YearNumIntegerEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.YearNumIntegerEdit.Location = new System.Drawing.Point(237, 41);
            this.YearNumIntegerEdit.Name = "YearNumIntegerEdit";
            this.YearNumIntegerEdit.Size = new System.Drawing.Size(49, 21);
            this.YearNumIntegerEdit.TabIndex = 25;
            this.YearNumIntegerEdit.Validated += new System.EventHandler(this.YearNumIntegerEdit_Validated);
            // 
            // debitManagementSettingsBindingSource
            // 
            this.debitManagementSettingsBindingSource.DataMember = "DebitManagementSettings";
            this.debitManagementSettingsBindingSource.DataSource = this.settingsDataSet;
            // 
            // settingsDataSet
            // 
            this.settingsDataSet.DataSetName = "SettingsDataSet";
            this.settingsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // YearNumLabel
            // 
            this.YearNumLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.YearNumLabel.Location = new System.Drawing.Point(154, 45);
            this.YearNumLabel.Name = "YearNumLabel";
            this.YearNumLabel.Size = new System.Drawing.Size(53, 13);
            this.YearNumLabel.TabIndex = 24;
            this.YearNumLabel.Text = "Évszám:*";
            // 
            // voucherSampleLabel
            // 
            this.voucherSampleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.voucherSampleLabel.Location = new System.Drawing.Point(6, 106);
            this.voucherSampleLabel.Name = "voucherSampleLabel";
            this.voucherSampleLabel.Size = new System.Drawing.Size(37, 13);
            this.voucherSampleLabel.TabIndex = 22;
            this.voucherSampleLabel.Text = "Minta:";
            // 
            // voucherFormatLabel
            // 
            this.voucherFormatLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.voucherFormatLabel.Location = new System.Drawing.Point(6, 18);
            this.voucherFormatLabel.Name = "voucherFormatLabel";
            this.voucherFormatLabel.Size = new System.Drawing.Size(65, 13);
            this.voucherFormatLabel.TabIndex = 10;
            this.voucherFormatLabel.Text = "Formátum:*";
            // 
            // voucherLastSepTextEdit
            // 
            this.voucherLastSepTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.voucherLastSepTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitManagementSettingsBindingSource, "VoucherSepLast", true));
            this.voucherLastSepTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.voucherLastSepTextEdit.Location = new System.Drawing.Point(237, 67);
            this.voucherLastSepTextEdit.Name = "voucherLastSepTextEdit";
            this.voucherLastSepTextEdit.Size = new System.Drawing.Size(49, 21);
            this.voucherLastSepTextEdit.TabIndex = 3;
            this.voucherLastSepTextEdit.Validated += new System.EventHandler(this.voucherLastSepTextEdit_Validated);
            // 
            // voucherSablonTextEdit
            // 
            this.voucherSablonTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.voucherSablonTextEdit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.voucherSablonTextEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.voucherSablonTextEdit.Enabled = false;
            this.voucherSablonTextEdit.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.voucherSablonTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.voucherSablonTextEdit.Location = new System.Drawing.Point(89, 95);
            this.voucherSablonTextEdit.Name = "voucherSablonTextEdit";
            this.voucherSablonTextEdit.ReadOnly = true;
            this.voucherSablonTextEdit.Size = new System.Drawing.Size(206, 30);
            this.voucherSablonTextEdit.TabIndex = 21;
            this.voucherSablonTextEdit.TabStop = false;
            // 
            // voucherLasttSepLabel
            // 
            this.voucherLasttSepLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.voucherLasttSepLabel.Location = new System.Drawing.Point(141, 70);
            this.voucherLasttSepLabel.Name = "voucherLasttSepLabel";
            this.voucherLasttSepLabel.Size = new System.Drawing.Size(90, 13);
            this.voucherLasttSepLabel.TabIndex = 16;
            this.voucherLasttSepLabel.Text = "Hátsó elválasztó:";
            // 
            // voucherFirstSepTextEdit
            // 
            this.voucherFirstSepTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.voucherFirstSepTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitManagementSettingsBindingSource, "VoucherSepFirst", true));
            this.voucherFirstSepTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.voucherFirstSepTextEdit.Location = new System.Drawing.Point(89, 68);
            this.voucherFirstSepTextEdit.Name = "voucherFirstSepTextEdit";
            this.voucherFirstSepTextEdit.Size = new System.Drawing.Size(49, 21);
            this.voucherFirstSepTextEdit.TabIndex = 2;
            this.voucherFirstSepTextEdit.Validated += new System.EventHandler(this.voucherFirstSepTextEdit_Validated);
            // 
            // voucherFirstSepLabel
            // 
            this.voucherFirstSepLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.voucherFirstSepLabel.Location = new System.Drawing.Point(6, 70);
            this.voucherFirstSepLabel.Name = "voucherFirstSepLabel";
            this.voucherFirstSepLabel.Size = new System.Drawing.Size(81, 13);
            this.voucherFirstSepLabel.TabIndex = 14;
            this.voucherFirstSepLabel.Text = "Első elválasztó:";
            // 
            // voucherFormatCombo
            // 
            this.voucherFormatCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.debitManagementSettingsBindingSource, "VoucherFormat", true));
            this.voucherFormatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.voucherFormatCombo.FormattingEnabled = true;
            this.voucherFormatCombo.Location = new System.Drawing.Point(89, 14);
            this.voucherFormatCombo.Name = "voucherFormatCombo";
            this.voucherFormatCombo.Size = new System.Drawing.Size(206, 21);
            this.voucherFormatCombo.TabIndex = 0;
            this.voucherFormatCombo.SelectionChangeCommitted += new System.EventHandler(this.voucherFormatCombo_SelectionChangeCommitted);
            // 
            // voucherDigitsEdit
            // 
            this.voucherDigitsEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.voucherDigitsEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitManagementSettingsBindingSource, "VoucherDigits", true));
            this.voucherDigitsEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.voucherDigitsEdit.GroupSeparator = false;
            this.voucherDigitsEdit.Location = new System.Drawing.Point(89, 41);
            this.voucherDigitsEdit.Name = "voucherDigitsEdit";
            this.voucherDigitsEdit.Size = new System.Drawing.Size(49, 21);
            this.voucherDigitsEdit.TabIndex = 1;
            this.voucherDigitsEdit.DataChanged += new System.EventHandler(this.voucherDigitsEdit_DataChangeCommitted);
            // 
            // voucherDigitsLabel
            // 
            this.voucherDigitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.voucherDigitsLabel.Location = new System.Drawing.Point(6, 43);
            this.voucherDigitsLabel.Name = "voucherDigitsLabel";
            this.voucherDigitsLabel.Size = new System.Drawing.Size(45, 13);
            this.voucherDigitsLabel.TabIndex = 12;
            this.voucherDigitsLabel.Text = "Hossz:*";
            // 
            // debitManagementSettingsTableAdapter
            // 
            this.debitManagementSettingsTableAdapter.ClearBeforeFill = true;
            // 
            // PartnerClientNoLinkLabel
            // 
            this.PartnerClientNoLinkLabel.AutoSize = true;
            this.PartnerClientNoLinkLabel.Location = new System.Drawing.Point(7, 17);
            this.PartnerClientNoLinkLabel.Name = "PartnerClientNoLinkLabel";
            this.PartnerClientNoLinkLabel.Size = new System.Drawing.Size(102, 13);
            this.PartnerClientNoLinkLabel.TabIndex = 105;
            this.PartnerClientNoLinkLabel.TabStop = true;
            this.PartnerClientNoLinkLabel.Text = "Partner azonosító:*";
            this.PartnerClientNoLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PartnerClientNoLinkLabel_LinkClicked);
            // 
            // ClientNoCombo
            // 
            this.ClientNoCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.ClientNoCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ClientNoCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.debitManagementSettingsBindingSource, "ClientNoId", true));
            this.ClientNoCombo.DataSource = this.clientNoBindingSource;
            this.ClientNoCombo.DisplayMember = "Name";
            this.ClientNoCombo.FormattingEnabled = true;
            this.ClientNoCombo.Location = new System.Drawing.Point(156, 14);
            this.ClientNoCombo.Name = "ClientNoCombo";
            this.ClientNoCombo.Size = new System.Drawing.Size(169, 21);
            this.ClientNoCombo.TabIndex = 99;
            this.ClientNoCombo.ValueMember = "Id";
            // 
            // clientNoBindingSource
            // 
            this.clientNoBindingSource.DataMember = "ClientNo";
            this.clientNoBindingSource.DataSource = this.settingsDataSet1;
            // 
            // settingsDataSet1
            // 
            this.settingsDataSet1.DataSetName = "SettingsDataSet";
            this.settingsDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // SmsChannelLabel
            // 
            this.SmsChannelLabel.AutoSize = true;
            this.SmsChannelLabel.Location = new System.Drawing.Point(7, 71);
            this.SmsChannelLabel.Name = "SmsChannelLabel";
            this.SmsChannelLabel.Size = new System.Drawing.Size(76, 13);
            this.SmsChannelLabel.TabIndex = 104;
            this.SmsChannelLabel.Text = "SMS csatorna:";
            // 
            // EmailChannelLabel
            // 
            this.EmailChannelLabel.AutoSize = true;
            this.EmailChannelLabel.Location = new System.Drawing.Point(7, 44);
            this.EmailChannelLabel.Name = "EmailChannelLabel";
            this.EmailChannelLabel.Size = new System.Drawing.Size(80, 13);
            this.EmailChannelLabel.TabIndex = 103;
            this.EmailChannelLabel.Text = "Email csatorna:";
            // 
            // SmsChannelCombo
            // 
            this.SmsChannelCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.SmsChannelCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.SmsChannelCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.debitManagementSettingsBindingSource, "SmsChannelId", true));
            this.SmsChannelCombo.DataSource = this.channelBindingSource1;
            this.SmsChannelCombo.DisplayMember = "Name";
            this.SmsChannelCombo.FormattingEnabled = true;
            this.SmsChannelCombo.Location = new System.Drawing.Point(156, 68);
            this.SmsChannelCombo.Name = "SmsChannelCombo";
            this.SmsChannelCombo.Size = new System.Drawing.Size(169, 21);
            this.SmsChannelCombo.TabIndex = 102;
            this.SmsChannelCombo.ValueMember = "Id";
            // 
            // channelBindingSource1
            // 
            this.channelBindingSource1.DataMember = "Channel";
            this.channelBindingSource1.DataSource = this.settingsDataSet1;
            // 
            // EmailChannelCombo
            // 
            this.EmailChannelCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.EmailChannelCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.EmailChannelCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.debitManagementSettingsBindingSource, "EmailChannelId", true));
            this.EmailChannelCombo.DataSource = this.channelBindingSource;
            this.EmailChannelCombo.DisplayMember = "Name";
            this.EmailChannelCombo.FormattingEnabled = true;
            this.EmailChannelCombo.Location = new System.Drawing.Point(156, 41);
            this.EmailChannelCombo.Name = "EmailChannelCombo";
            this.EmailChannelCombo.Size = new System.Drawing.Size(169, 21);
            this.EmailChannelCombo.TabIndex = 101;
            this.EmailChannelCombo.ValueMember = "Id";
            // 
            // channelBindingSource
            // 
            this.channelBindingSource.DataMember = "Channel";
            this.channelBindingSource.DataSource = this.settingsDataSet1;
            // 
            // IdentGroupBox
            // 
            this.IdentGroupBox.Controls.Add(this.numericUpDown);
            this.IdentGroupBox.Controls.Add(this.label2);
            this.IdentGroupBox.Controls.Add(this.EmailChannelCombo);
            this.IdentGroupBox.Controls.Add(this.PartnerClientNoLinkLabel);
            this.IdentGroupBox.Controls.Add(this.SmsChannelCombo);
            this.IdentGroupBox.Controls.Add(this.ClientNoCombo);
            this.IdentGroupBox.Controls.Add(this.EmailChannelLabel);
            this.IdentGroupBox.Controls.Add(this.SmsChannelLabel);
            this.IdentGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.IdentGroupBox.Location = new System.Drawing.Point(0, 0);
            this.IdentGroupBox.Name = "IdentGroupBox";
            this.IdentGroupBox.Size = new System.Drawing.Size(336, 126);
            this.IdentGroupBox.TabIndex = 106;
            this.IdentGroupBox.TabStop = false;
            this.IdentGroupBox.Text = "Azonosítók";
            // 
            // numericUpDown
            // 
            this.numericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.backupParamBindingSource, "MessageCheckingPeriod", true));
            this.numericUpDown.Location = new System.Drawing.Point(280, 95);
            this.numericUpDown.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown.TabIndex = 107;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 13);
            this.label2.TabIndex = 106;
            this.label2.Text = "Üzenet ellenőrzési periódus:";
            // 
            // settingParamDataSet1
            // 
            this.settingParamDataSet1.DataSetName = "SettingParamDataSet";
            this.settingParamDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // clientNoTableAdapter
            // 
            this.clientNoTableAdapter.ClearBeforeFill = true;
            // 
            // channelTableAdapter
            // 
            this.channelTableAdapter.ClearBeforeFill = true;
            // 
            // logoGroupBox
            // 
            this.logoGroupBox.Controls.Add(this.picturePanel);
            this.logoGroupBox.Controls.Add(this.ImageFillBtn);
            this.logoGroupBox.Controls.Add(this.ImageDeleteBtn);
            this.logoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoGroupBox.Location = new System.Drawing.Point(0, 126);
            this.logoGroupBox.Name = "logoGroupBox";
            this.logoGroupBox.Size = new System.Drawing.Size(336, 127);
            this.logoGroupBox.TabIndex = 107;
            this.logoGroupBox.TabStop = false;
            this.logoGroupBox.Text = "Levél logó";
            // 
            // picturePanel
            // 
            this.picturePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picturePanel.Controls.Add(this.PictureExplanationLabel);
            this.picturePanel.Controls.Add(this.LogoPicturePanel);
            this.picturePanel.Location = new System.Drawing.Point(10, 19);
            this.picturePanel.Name = "picturePanel";
            this.picturePanel.Size = new System.Drawing.Size(203, 93);
            this.picturePanel.TabIndex = 94;
            // 
            // PictureExplanationLabel
            // 
            this.PictureExplanationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureExplanationLabel.Location = new System.Drawing.Point(0, 0);
            this.PictureExplanationLabel.Name = "PictureExplanationLabel";
            this.PictureExplanationLabel.Size = new System.Drawing.Size(201, 91);
            this.PictureExplanationLabel.TabIndex = 94;
            this.PictureExplanationLabel.Text = "Legkisebb torzítású logó méret (különböző mértékegységekben):\r\n7,5 x 2,75 cm\r\n211 x 77 pixel\r\n4252 x 1599 twips";
            this.PictureExplanationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LogoPicturePanel
            // 
            this.LogoPicturePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPicturePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogoPicturePanel.Location = new System.Drawing.Point(0, 0);
            this.LogoPicturePanel.Name = "LogoPicturePanel";
            this.LogoPicturePanel.Size = new System.Drawing.Size(201, 91);
            this.LogoPicturePanel.TabIndex = 97;
            this.LogoPicturePanel.Visible = false;
            // 
            // ImageFillBtn
            // 
            this.ImageFillBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.image_new;
            this.ImageFillBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ImageFillBtn.Location = new System.Drawing.Point(220, 20);
            this.ImageFillBtn.Name = "ImageFillBtn";
            this.ImageFillBtn.Size = new System.Drawing.Size(105, 30);
            this.ImageFillBtn.TabIndex = 95;
            this.ImageFillBtn.Text = "     Logó betöltése";
            this.ImageFillBtn.UseVisualStyleBackColor = true;
            this.ImageFillBtn.Click += new System.EventHandler(this.ImageFillBtn_Click);
            // 
            // ImageDeleteBtn
            // 
            this.ImageDeleteBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.delete;
            this.ImageDeleteBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ImageDeleteBtn.Location = new System.Drawing.Point(220, 82);
            this.ImageDeleteBtn.Name = "ImageDeleteBtn";
            this.ImageDeleteBtn.Size = new System.Drawing.Size(105, 30);
            this.ImageDeleteBtn.TabIndex = 93;
            this.ImageDeleteBtn.Text = "  Logó törlése";
            this.ImageDeleteBtn.UseVisualStyleBackColor = true;
            this.ImageDeleteBtn.Click += new System.EventHandler(this.ImageDeleteBtn_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(6, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.logoGroupBox);
            this.splitContainer1.Panel1.Controls.Add(this.IdentGroupBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.VoucherGroup);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.FolderGroupBox);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.StartBrowserGroupBox);
            this.splitContainer1.Size = new System.Drawing.Size(644, 253);
            this.splitContainer1.SplitterDistance = 336;
            this.splitContainer1.TabIndex = 96;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 85);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(304, 6);
            this.panel2.TabIndex = 5;
            // 
            // FolderGroupBox
            // 
            this.FolderGroupBox.Controls.Add(this.openBtn);
            this.FolderGroupBox.Controls.Add(this.fileTextBox);
            this.FolderGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.FolderGroupBox.Location = new System.Drawing.Point(0, 40);
            this.FolderGroupBox.Name = "FolderGroupBox";
            this.FolderGroupBox.Size = new System.Drawing.Size(304, 45);
            this.FolderGroupBox.TabIndex = 1;
            this.FolderGroupBox.TabStop = false;
            this.FolderGroupBox.Text = "Importált fájl backup könyvtár";
            // 
            // openBtn
            // 
            this.openBtn.Location = new System.Drawing.Point(262, 16);
            this.openBtn.Name = "openBtn";
            this.openBtn.Size = new System.Drawing.Size(30, 23);
            this.openBtn.TabIndex = 4;
            this.openBtn.Text = "...";
            this.openBtn.UseVisualStyleBackColor = true;
            this.openBtn.Click += new System.EventHandler(this.openBtn_Click);
            // 
            // fileTextBox
            // 
            this.fileTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.backupParamBindingSource, "BackupPath", true));
            this.fileTextBox.Location = new System.Drawing.Point(12, 17);
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.Size = new System.Drawing.Size(243, 21);
            this.fileTextBox.TabIndex = 3;
            // 
            // backupParamBindingSource
            // 
            this.backupParamBindingSource.DataMember = "BackupParam";
            this.backupParamBindingSource.DataSource = this.settingParamDataSet1;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(304, 6);
            this.panel3.TabIndex = 110;
            // 
            // StartBrowserGroupBox
            // 
            this.StartBrowserGroupBox.Controls.Add(this.checkBox1);
            this.StartBrowserGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.StartBrowserGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StartBrowserGroupBox.Name = "StartBrowserGroupBox";
            this.StartBrowserGroupBox.Size = new System.Drawing.Size(304, 34);
            this.StartBrowserGroupBox.TabIndex = 109;
            this.StartBrowserGroupBox.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.debitManagementSettingsBindingSource, "IsFillStartBrowser", true));
            this.checkBox1.Location = new System.Drawing.Point(10, 12);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(234, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Program induláskor napi teendők kigyűjtése";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.HeaderImageFillBtn);
            this.groupBox1.Controls.Add(this.HeaderImageDeleteBtn);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(6, 256);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(644, 160);
            this.groupBox1.TabIndex = 108;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Levél fejléc logó";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.HeaderPictureExplanationLabel);
            this.panel1.Controls.Add(this.HeaderPicturePanel);
            this.panel1.Location = new System.Drawing.Point(10, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 91);
            this.panel1.TabIndex = 94;
            // 
            // HeaderPictureExplanationLabel
            // 
            this.HeaderPictureExplanationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderPictureExplanationLabel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPictureExplanationLabel.Name = "HeaderPictureExplanationLabel";
            this.HeaderPictureExplanationLabel.Size = new System.Drawing.Size(623, 89);
            this.HeaderPictureExplanationLabel.TabIndex = 94;
            this.HeaderPictureExplanationLabel.Text = "Legkisebb torzítású logó méret (különböző mértékegységekben):\r\n18,5 x 1,32 cm\r\n700 x 50 pixel\r\n10500 x 750 twips";
            this.HeaderPictureExplanationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HeaderPicturePanel
            // 
            this.HeaderPicturePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.HeaderPicturePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderPicturePanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPicturePanel.Name = "HeaderPicturePanel";
            this.HeaderPicturePanel.Size = new System.Drawing.Size(623, 89);
            this.HeaderPicturePanel.TabIndex = 96;
            this.HeaderPicturePanel.Visible = false;
            // 
            // HeaderImageFillBtn
            // 
            this.HeaderImageFillBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.HeaderImageFillBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.image_new;
            this.HeaderImageFillBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.HeaderImageFillBtn.Location = new System.Drawing.Point(10, 121);
            this.HeaderImageFillBtn.Name = "HeaderImageFillBtn";
            this.HeaderImageFillBtn.Size = new System.Drawing.Size(108, 30);
            this.HeaderImageFillBtn.TabIndex = 95;
            this.HeaderImageFillBtn.Text = "     Logó betöltése";
            this.HeaderImageFillBtn.UseVisualStyleBackColor = true;
            this.HeaderImageFillBtn.Click += new System.EventHandler(this.HeaderImageFillBtn_Click);
            // 
            // HeaderImageDeleteBtn
            // 
            this.HeaderImageDeleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.HeaderImageDeleteBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.delete;
            this.HeaderImageDeleteBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.HeaderImageDeleteBtn.Location = new System.Drawing.Point(530, 121);
            this.HeaderImageDeleteBtn.Name = "HeaderImageDeleteBtn";
            this.HeaderImageDeleteBtn.Size = new System.Drawing.Size(108, 30);
            this.HeaderImageDeleteBtn.TabIndex = 93;
            this.HeaderImageDeleteBtn.Text = "  Logó törlése";
            this.HeaderImageDeleteBtn.UseVisualStyleBackColor = true;
            this.HeaderImageDeleteBtn.Click += new System.EventHandler(this.HeaderImageDeleteBtn_Click);
            // 
            // debitManagementRowCountBindingSource
            // 
            this.debitManagementRowCountBindingSource.DataMember = "DebitManagementRowCount";
            this.debitManagementRowCountBindingSource.DataSource = this.settingsDataSet;
            // 
            // debitManagementRowCountTableAdapter
            // 
            this.debitManagementRowCountTableAdapter.ClearBeforeFill = true;
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 516);
            this.MinimumSize = new System.Drawing.Size(263, 133);
            this.Name = "Settings";
            this.Text = "Program paraméterek";
            this.Load += new System.EventHandler(this.Settings_Load);
            this.Shown += new System.EventHandler(this.Settings_Shown);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.VoucherGroup.ResumeLayout(false);
            this.VoucherGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementSettingsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientNoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelBindingSource)).EndInit();
            this.IdentGroupBox.ResumeLayout(false);
            this.IdentGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingParamDataSet1)).EndInit();
            this.logoGroupBox.ResumeLayout(false);
            this.picturePanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.FolderGroupBox.ResumeLayout(false);
            this.FolderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupParamBindingSource)).EndInit();
            this.StartBrowserGroupBox.ResumeLayout(false);
            this.StartBrowserGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementRowCountBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
