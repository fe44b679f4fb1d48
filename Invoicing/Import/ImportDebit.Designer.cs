namespace Invoicing.Import
{
  partial class ImportDebit
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      this.panel3 = new System.Windows.Forms.Panel();
      this.filePanel = new System.Windows.Forms.Panel();
      this.textImportPanel = new System.Windows.Forms.Panel();
      this.encodingCombo = new Gardatra.Custom.CComboBox();
      this.debitManagementFileBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.importDebitDataSet = new Invoicing.Import.ImportDebitDataSet();
      this.textLabel1 = new Gardatra.Custom.TextLabel();
      this.identGroupBox = new System.Windows.Forms.GroupBox();
      this.partnerIdentByClientNoRadioBtn = new System.Windows.Forms.RadioButton();
      this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
      this.partnerIdentByNameRadioBtn = new System.Windows.Forms.RadioButton();
      this.TextFilePathEditEdit = new Gardatra.Custom.TextEdit();
      this.pathLabel = new Gardatra.Custom.TextLabel();
      this.OpenDialogBtn = new System.Windows.Forms.Button();
      this.DebitManagementFileCombo = new Gardatra.Custom.CComboBox();
      this.fileLabel = new System.Windows.Forms.Label();
      this.dateEdit = new Gardatra.Custom.DateEdit();
      this.debitManagementBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.delayLabel = new System.Windows.Forms.Label();
      this.taxYearCombo = new Gardatra.Custom.CComboBox();
      this.taxYearBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.numericUpDown = new System.Windows.Forms.NumericUpDown();
      this.receivableFileCombo = new Gardatra.Custom.CComboBox();
      this.financeReceivableFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.dateLabel = new System.Windows.Forms.Label();
      this.taxYearLabel = new System.Windows.Forms.Label();
      this.receivableFilellabel = new System.Windows.Forms.Label();
      this.panel4 = new System.Windows.Forms.Panel();
      this.dabitGroupBox = new System.Windows.Forms.GroupBox();
      this.closingEventCheckBox = new System.Windows.Forms.CheckBox();
      this.userCombo = new Gardatra.Custom.CComboBox();
      this.contoUserBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.eventDescriptionTxtBox = new System.Windows.Forms.TextBox();
      this.userLabel = new System.Windows.Forms.Label();
      this.oldEvenLabel = new System.Windows.Forms.Label();
      this.eventTextBox = new System.Windows.Forms.TextBox();
      this.eventLabel = new System.Windows.Forms.Label();
      this.debitTextBox = new System.Windows.Forms.TextBox();
      this.debitTextLabel = new System.Windows.Forms.Label();
      this.referenceOnlyOnceCheckBox = new System.Windows.Forms.CheckBox();
      this.aggregateCheckBox = new System.Windows.Forms.CheckBox();
      this.Grid = new Gardatra.Custom.CDataGrid();
      this.partnernameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.partnerIdentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.contactColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.phoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.emailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.referenceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.paidDeadlineColumn = new Gardatra.Custom.DateColumn();
      this.amountColumn = new Gardatra.Custom.DecimalColumn();
      this.separatorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.partnerIdColumn = new Gardatra.Custom.IdentityColumn();
      this.delayColumn = new Gardatra.Custom.IntegerColumn();
      this.psumColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.identColumn = new Gardatra.Custom.TextColumn();
      this.partnerDebitColumn = new Gardatra.Conto.Partner.PartnerColumn();
      this.fileColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.debitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.userColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.contoUserBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.idColumn = new Gardatra.Custom.IdentityColumn();
      this.dataGridToolStrip1 = new Gardatra.Custom.DataGridToolStrip();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.deleteAllRowBtn = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.fillUpBtn = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.sepPanel = new System.Windows.Forms.Panel();
      this.debitManagementReferenceBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.debitManagementReferenceTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.DebitManagementReferenceTableAdapter();
      this.checkReferenceBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.checkReferenceTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.CheckReferenceTableAdapter();
      this.checkPartnerBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.checkPartnerTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.CheckPartnerTableAdapter();
      this.debitManagementEventBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.debitManagementEventTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.DebitManagementEventTableAdapter();
      this.debitManagementTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.DebitManagementTableAdapter();
      this.debitManagementFileTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.DebitManagementFileTableAdapter();
      this.contoUserTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.ContoUserTableAdapter();
      this.debitFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.debitFileTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.DebitFileTableAdapter();
      this.upperPanel = new System.Windows.Forms.Panel();
      this.panel7 = new System.Windows.Forms.Panel();
      this.panel8 = new System.Windows.Forms.Panel();
      this.panel9 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.panel10 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel5 = new System.Windows.Forms.Panel();
      this.panel11 = new System.Windows.Forms.Panel();
      this.importDataLabel = new System.Windows.Forms.Label();
      this.panel12 = new System.Windows.Forms.Panel();
      this.closeWindowCheckBox = new System.Windows.Forms.CheckBox();
      this.financeReceivableBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.financeReceivableTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.FinanceReceivableTableAdapter();
      this.checkVoucherNumBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.checkVoucherNumTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.CheckVoucherNumTableAdapter();
      this.taxYearTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.TaxYearTableAdapter();
      this.financeReceivableFileTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.FinanceReceivableFileTableAdapter();
      this.partnerBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.partnerTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.PartnerTableAdapter();
      this.partnerClientNoBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.partnerClientNoTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.PartnerClientNoTableAdapter();
      this.departmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.departmentTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.DepartmentTableAdapter();
      this.checkDebitManagementReferenceBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.checkDebitManagementReferenceTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.CheckDebitManagementReferenceTableAdapter();
      this.checkDebitManagementEventBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.checkDebitManagementEventTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.CheckDebitManagementEventTableAdapter();
      this.departmentChannelBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.departmentChannelTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.DepartmentChannelTableAdapter();
      this.departmentContactBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.departmentContactTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.DepartmentContactTableAdapter();
      this.insertContactBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.insertContactTableAdapter = new Invoicing.Import.ImportDebitDataSetTableAdapters.InsertContactTableAdapter();
      this.panel1 = new System.Windows.Forms.Panel();
      this.manuPanel = new System.Windows.Forms.Panel();
      this.checkingPanel = new System.Windows.Forms.Panel();
      this.kijelolesCheckBox = new System.Windows.Forms.CheckBox();
      this.gardatraImportPanel = new System.Windows.Forms.Panel();
      this.gardatraImportGroupBox = new System.Windows.Forms.GroupBox();
      this.textImportGroupBox = new System.Windows.Forms.GroupBox();
      this.FunctionPanel.SuspendLayout();
      this.DataPanel.SuspendLayout();
      this.ButtonsPanel.SuspendLayout();
      this.MainPanel.SuspendLayout();
      this.filePanel.SuspendLayout();
      this.textImportPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.importDebitDataSet)).BeginInit();
      this.identGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.taxYearBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.financeReceivableFileBindingSource)).BeginInit();
      this.dabitGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).BeginInit();
      this.dataGridToolStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementReferenceBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkReferenceBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkPartnerBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitFileBindingSource)).BeginInit();
      this.upperPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.financeReceivableBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkVoucherNumBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.partnerBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.partnerClientNoBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.departmentBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkDebitManagementReferenceBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkDebitManagementEventBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.departmentChannelBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.departmentContactBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.insertContactBindingSource)).BeginInit();
      this.manuPanel.SuspendLayout();
      this.checkingPanel.SuspendLayout();
      this.gardatraImportPanel.SuspendLayout();
      this.gardatraImportGroupBox.SuspendLayout();
      this.textImportGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // FunctionPanel
      // 
      this.FunctionPanel.Controls.Add(this.closeWindowCheckBox);
      this.FunctionPanel.Controls.Add(this.aggregateCheckBox);
      this.FunctionPanel.Location = new System.Drawing.Point(0, 567);
      this.FunctionPanel.Size = new System.Drawing.Size(992, 39);
      this.FunctionPanel.Controls.SetChildIndex(this.aggregateCheckBox, 0);
      this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
      this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
      this.FunctionPanel.Controls.SetChildIndex(this.closeWindowCheckBox, 0);
      // 
      // DataPanel
      // 
      this.DataPanel.Controls.Add(this.Grid);
      this.DataPanel.Controls.Add(this.upperPanel);
      this.DataPanel.Controls.Add(this.sepPanel);
      this.DataPanel.Controls.Add(this.manuPanel);
      this.DataPanel.Controls.Add(this.panel1);
      this.DataPanel.Controls.Add(this.filePanel);
      this.DataPanel.Size = new System.Drawing.Size(992, 567);
      // 
      // ButtonsPanel
      // 
      this.ButtonsPanel.Location = new System.Drawing.Point(899, 1);
      // 
      // FunctionSeparatorPanel
      // 
      this.FunctionSeparatorPanel.Size = new System.Drawing.Size(992, 1);
      // 
      // MainPanel
      // 
      this.MainPanel.Size = new System.Drawing.Size(992, 606);
      // 
      // panel3
      // 
      this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
      this.panel3.Location = new System.Drawing.Point(327, 18);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(40, 1);
      this.panel3.TabIndex = 86;
      // 
      // filePanel
      // 
      this.filePanel.Controls.Add(this.textImportPanel);
      this.filePanel.Controls.Add(this.gardatraImportPanel);
      this.filePanel.Controls.Add(this.panel4);
      this.filePanel.Controls.Add(this.dabitGroupBox);
      this.filePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.filePanel.Location = new System.Drawing.Point(0, 392);
      this.filePanel.Name = "filePanel";
      this.filePanel.Padding = new System.Windows.Forms.Padding(6);
      this.filePanel.Size = new System.Drawing.Size(992, 175);
      this.filePanel.TabIndex = 0;
      // 
      // textImportPanel
      // 
      this.textImportPanel.Controls.Add(this.textImportGroupBox);
      this.textImportPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textImportPanel.Location = new System.Drawing.Point(6, 6);
      this.textImportPanel.Name = "textImportPanel";
      this.textImportPanel.Size = new System.Drawing.Size(422, 163);
      this.textImportPanel.TabIndex = 101;
      // 
      // encodingCombo
      // 
      this.encodingCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.encodingCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.encodingCombo.DataSource = this.debitManagementFileBindingSource1;
      this.encodingCombo.DisplayMember = "Name";
      this.encodingCombo.FormattingEnabled = true;
      this.encodingCombo.Location = new System.Drawing.Point(335, 37);
      this.encodingCombo.Name = "encodingCombo";
      this.encodingCombo.Size = new System.Drawing.Size(81, 21);
      this.encodingCombo.TabIndex = 97;
      this.encodingCombo.ValueMember = "Id";
      // 
      // debitManagementFileBindingSource1
      // 
      this.debitManagementFileBindingSource1.DataMember = "DebitManagementFile";
      this.debitManagementFileBindingSource1.DataSource = this.importDebitDataSet;
      // 
      // importDebitDataSet
      // 
      this.importDebitDataSet.DataSetName = "ImportDebitDataSet";
      this.importDebitDataSet.EnforceConstraints = false;
      this.importDebitDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // textLabel1
      // 
      this.textLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.textLabel1.Location = new System.Drawing.Point(335, 18);
      this.textLabel1.Name = "textLabel1";
      this.textLabel1.Size = new System.Drawing.Size(54, 13);
      this.textLabel1.TabIndex = 103;
      this.textLabel1.Text = "Kódolás:*";
      // 
      // identGroupBox
      // 
      this.identGroupBox.Controls.Add(this.partnerIdentByClientNoRadioBtn);
      this.identGroupBox.Controls.Add(this.numericUpDown1);
      this.identGroupBox.Controls.Add(this.partnerIdentByNameRadioBtn);
      this.identGroupBox.Location = new System.Drawing.Point(9, 60);
      this.identGroupBox.Name = "identGroupBox";
      this.identGroupBox.Size = new System.Drawing.Size(407, 63);
      this.identGroupBox.TabIndex = 102;
      this.identGroupBox.TabStop = false;
      this.identGroupBox.Text = "Partner azonosítás";
      // 
      // partnerIdentByClientNoRadioBtn
      // 
      this.partnerIdentByClientNoRadioBtn.AutoSize = true;
      this.partnerIdentByClientNoRadioBtn.Checked = true;
      this.partnerIdentByClientNoRadioBtn.Location = new System.Drawing.Point(8, 14);
      this.partnerIdentByClientNoRadioBtn.Name = "partnerIdentByClientNoRadioBtn";
      this.partnerIdentByClientNoRadioBtn.Size = new System.Drawing.Size(110, 17);
      this.partnerIdentByClientNoRadioBtn.TabIndex = 101;
      this.partnerIdentByClientNoRadioBtn.TabStop = true;
      this.partnerIdentByClientNoRadioBtn.Text = "Azonosító alapján";
      this.partnerIdentByClientNoRadioBtn.UseVisualStyleBackColor = true;
      // 
      // numericUpDown1
      // 
      this.numericUpDown1.Location = new System.Drawing.Point(326, 33);
      this.numericUpDown1.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.numericUpDown1.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.numericUpDown1.Name = "numericUpDown1";
      this.numericUpDown1.Size = new System.Drawing.Size(38, 21);
      this.numericUpDown1.TabIndex = 94;
      this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDown1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
      // 
      // partnerIdentByNameRadioBtn
      // 
      this.partnerIdentByNameRadioBtn.AutoSize = true;
      this.partnerIdentByNameRadioBtn.Location = new System.Drawing.Point(8, 37);
      this.partnerIdentByNameRadioBtn.Name = "partnerIdentByNameRadioBtn";
      this.partnerIdentByNameRadioBtn.Size = new System.Drawing.Size(300, 17);
      this.partnerIdentByNameRadioBtn.TabIndex = 100;
      this.partnerIdentByNameRadioBtn.Text = "Név alapján --> azonosításhoz kezdő karakterek száma:*";
      this.partnerIdentByNameRadioBtn.UseVisualStyleBackColor = true;
      // 
      // TextFilePathEditEdit
      // 
      this.TextFilePathEditEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.TextFilePathEditEdit.Location = new System.Drawing.Point(6, 36);
      this.TextFilePathEditEdit.Name = "TextFilePathEditEdit";
      this.TextFilePathEditEdit.Size = new System.Drawing.Size(287, 21);
      this.TextFilePathEditEdit.TabIndex = 87;
      this.TextFilePathEditEdit.EditLookup += new System.EventHandler(this.TextFilePathEditEdit_EditLookup);
      // 
      // pathLabel
      // 
      this.pathLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.pathLabel.Location = new System.Drawing.Point(6, 17);
      this.pathLabel.Name = "pathLabel";
      this.pathLabel.Size = new System.Drawing.Size(90, 13);
      this.pathLabel.TabIndex = 88;
      this.pathLabel.Text = "Import text fájl:*";
      // 
      // OpenDialogBtn
      // 
      this.OpenDialogBtn.Location = new System.Drawing.Point(299, 36);
      this.OpenDialogBtn.Name = "OpenDialogBtn";
      this.OpenDialogBtn.Size = new System.Drawing.Size(27, 21);
      this.OpenDialogBtn.TabIndex = 90;
      this.OpenDialogBtn.Text = "...";
      this.OpenDialogBtn.UseVisualStyleBackColor = true;
      this.OpenDialogBtn.Click += new System.EventHandler(this.OpenDialogBtn_Click);
      // 
      // DebitManagementFileCombo
      // 
      this.DebitManagementFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.DebitManagementFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.DebitManagementFileCombo.DataSource = this.debitManagementFileBindingSource1;
      this.DebitManagementFileCombo.DisplayMember = "Name";
      this.DebitManagementFileCombo.FormattingEnabled = true;
      this.DebitManagementFileCombo.Location = new System.Drawing.Point(150, 132);
      this.DebitManagementFileCombo.Name = "DebitManagementFileCombo";
      this.DebitManagementFileCombo.Size = new System.Drawing.Size(266, 21);
      this.DebitManagementFileCombo.TabIndex = 96;
      this.DebitManagementFileCombo.ValueMember = "Id";
      // 
      // fileLabel
      // 
      this.fileLabel.AutoSize = true;
      this.fileLabel.Location = new System.Drawing.Point(6, 135);
      this.fileLabel.Name = "fileLabel";
      this.fileLabel.Size = new System.Drawing.Size(138, 13);
      this.fileLabel.TabIndex = 95;
      this.fileLabel.Text = "Alapértelmezett állomány:*";
      // 
      // dateEdit
      // 
      this.dateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.dateEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitManagementBindingSource, "PaymentDeadline", true));
      this.dateEdit.Location = new System.Drawing.Point(120, 47);
      this.dateEdit.Name = "dateEdit";
      this.dateEdit.Size = new System.Drawing.Size(80, 21);
      this.dateEdit.TabIndex = 88;
      // 
      // debitManagementBindingSource
      // 
      this.debitManagementBindingSource.DataMember = "DebitManagement";
      this.debitManagementBindingSource.DataSource = this.importDebitDataSet;
      // 
      // delayLabel
      // 
      this.delayLabel.AutoSize = true;
      this.delayLabel.Location = new System.Drawing.Point(10, 106);
      this.delayLabel.Name = "delayLabel";
      this.delayLabel.Size = new System.Drawing.Size(123, 13);
      this.delayLabel.TabIndex = 0;
      this.delayLabel.Text = "Késedelmi napok száma:";
      // 
      // taxYearCombo
      // 
      this.taxYearCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.taxYearCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.taxYearCombo.DataSource = this.taxYearBindingSource;
      this.taxYearCombo.DisplayMember = "Name";
      this.taxYearCombo.FormattingEnabled = true;
      this.taxYearCombo.Location = new System.Drawing.Point(120, 20);
      this.taxYearCombo.Name = "taxYearCombo";
      this.taxYearCombo.Size = new System.Drawing.Size(176, 21);
      this.taxYearCombo.TabIndex = 36;
      this.taxYearCombo.ValueMember = "Id";
      this.taxYearCombo.SelectionChangeCommitted += new System.EventHandler(this.taxYearCombo_SelectionChangeCommitted);
      // 
      // taxYearBindingSource
      // 
      this.taxYearBindingSource.DataMember = "TaxYear";
      this.taxYearBindingSource.DataSource = this.importDebitDataSet;
      // 
      // numericUpDown
      // 
      this.numericUpDown.Location = new System.Drawing.Point(260, 101);
      this.numericUpDown.Name = "numericUpDown";
      this.numericUpDown.Size = new System.Drawing.Size(45, 21);
      this.numericUpDown.TabIndex = 0;
      this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      // 
      // receivableFileCombo
      // 
      this.receivableFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.receivableFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.receivableFileCombo.DataSource = this.financeReceivableFileBindingSource;
      this.receivableFileCombo.DisplayMember = "Name";
      this.receivableFileCombo.FormattingEnabled = true;
      this.receivableFileCombo.Location = new System.Drawing.Point(120, 74);
      this.receivableFileCombo.Name = "receivableFileCombo";
      this.receivableFileCombo.Size = new System.Drawing.Size(185, 21);
      this.receivableFileCombo.TabIndex = 35;
      this.receivableFileCombo.ValueMember = "Id";
      // 
      // financeReceivableFileBindingSource
      // 
      this.financeReceivableFileBindingSource.DataMember = "FinanceReceivableFile";
      this.financeReceivableFileBindingSource.DataSource = this.importDebitDataSet;
      // 
      // dateLabel
      // 
      this.dateLabel.AutoSize = true;
      this.dateLabel.Location = new System.Drawing.Point(9, 51);
      this.dateLabel.Name = "dateLabel";
      this.dateLabel.Size = new System.Drawing.Size(105, 13);
      this.dateLabel.TabIndex = 3;
      this.dateLabel.Text = "Viszonyítási dátum:*";
      // 
      // taxYearLabel
      // 
      this.taxYearLabel.AutoSize = true;
      this.taxYearLabel.Location = new System.Drawing.Point(8, 23);
      this.taxYearLabel.Name = "taxYearLabel";
      this.taxYearLabel.Size = new System.Drawing.Size(42, 13);
      this.taxYearLabel.TabIndex = 2;
      this.taxYearLabel.Text = "Adóév:";
      // 
      // receivableFilellabel
      // 
      this.receivableFilellabel.AutoSize = true;
      this.receivableFilellabel.Location = new System.Drawing.Point(10, 78);
      this.receivableFilellabel.Name = "receivableFilellabel";
      this.receivableFilellabel.Size = new System.Drawing.Size(89, 13);
      this.receivableFilellabel.TabIndex = 1;
      this.receivableFilellabel.Text = "Számla állomány:";
      // 
      // panel4
      // 
      this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel4.Location = new System.Drawing.Point(428, 6);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(6, 163);
      this.panel4.TabIndex = 2;
      // 
      // dabitGroupBox
      // 
      this.dabitGroupBox.Controls.Add(this.closingEventCheckBox);
      this.dabitGroupBox.Controls.Add(this.referenceOnlyOnceCheckBox);
      this.dabitGroupBox.Controls.Add(this.userCombo);
      this.dabitGroupBox.Controls.Add(this.eventDescriptionTxtBox);
      this.dabitGroupBox.Controls.Add(this.userLabel);
      this.dabitGroupBox.Controls.Add(this.oldEvenLabel);
      this.dabitGroupBox.Controls.Add(this.eventTextBox);
      this.dabitGroupBox.Controls.Add(this.eventLabel);
      this.dabitGroupBox.Controls.Add(this.debitTextBox);
      this.dabitGroupBox.Controls.Add(this.debitTextLabel);
      this.dabitGroupBox.Dock = System.Windows.Forms.DockStyle.Right;
      this.dabitGroupBox.Location = new System.Drawing.Point(434, 6);
      this.dabitGroupBox.Name = "dabitGroupBox";
      this.dabitGroupBox.Size = new System.Drawing.Size(552, 163);
      this.dabitGroupBox.TabIndex = 3;
      this.dabitGroupBox.TabStop = false;
      this.dabitGroupBox.Text = "Ügylet alapértelmezett adatok";
      // 
      // closingEventCheckBox
      // 
      this.closingEventCheckBox.AutoSize = true;
      this.closingEventCheckBox.Location = new System.Drawing.Point(434, 76);
      this.closingEventCheckBox.Name = "closingEventCheckBox";
      this.closingEventCheckBox.Size = new System.Drawing.Size(112, 17);
      this.closingEventCheckBox.TabIndex = 99;
      this.closingEventCheckBox.Text = "Teendő lezárással";
      this.closingEventCheckBox.UseVisualStyleBackColor = true;
      // 
      // userCombo
      // 
      this.userCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.userCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.userCombo.DataSource = this.contoUserBindingSource;
      this.userCombo.DisplayMember = "FullName";
      this.userCombo.FormattingEnabled = true;
      this.userCombo.Location = new System.Drawing.Point(134, 48);
      this.userCombo.Name = "userCombo";
      this.userCombo.Size = new System.Drawing.Size(160, 21);
      this.userCombo.TabIndex = 98;
      this.userCombo.ValueMember = "Id";
      // 
      // contoUserBindingSource
      // 
      this.contoUserBindingSource.DataMember = "ContoUser";
      this.contoUserBindingSource.DataSource = this.importDebitDataSet;
      // 
      // eventDescriptionTxtBox
      // 
      this.eventDescriptionTxtBox.Location = new System.Drawing.Point(134, 100);
      this.eventDescriptionTxtBox.Multiline = true;
      this.eventDescriptionTxtBox.Name = "eventDescriptionTxtBox";
      this.eventDescriptionTxtBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.eventDescriptionTxtBox.Size = new System.Drawing.Size(412, 35);
      this.eventDescriptionTxtBox.TabIndex = 3;
      // 
      // userLabel
      // 
      this.userLabel.AutoSize = true;
      this.userLabel.Location = new System.Drawing.Point(7, 51);
      this.userLabel.Name = "userLabel";
      this.userLabel.Size = new System.Drawing.Size(50, 13);
      this.userLabel.TabIndex = 97;
      this.userLabel.Text = "Felelős:*";
      // 
      // oldEvenLabel
      // 
      this.oldEvenLabel.AutoSize = true;
      this.oldEvenLabel.Location = new System.Drawing.Point(7, 103);
      this.oldEvenLabel.Name = "oldEvenLabel";
      this.oldEvenLabel.Size = new System.Drawing.Size(81, 13);
      this.oldEvenLabel.TabIndex = 2;
      this.oldEvenLabel.Text = "Teendő leírás:*";
      // 
      // eventTextBox
      // 
      this.eventTextBox.Location = new System.Drawing.Point(134, 73);
      this.eventTextBox.Name = "eventTextBox";
      this.eventTextBox.Size = new System.Drawing.Size(294, 21);
      this.eventTextBox.TabIndex = 1;
      // 
      // eventLabel
      // 
      this.eventLabel.AutoSize = true;
      this.eventLabel.Location = new System.Drawing.Point(7, 76);
      this.eventLabel.Name = "eventLabel";
      this.eventLabel.Size = new System.Drawing.Size(116, 13);
      this.eventLabel.TabIndex = 0;
      this.eventLabel.Text = "Teendő megnevezés:*";
      // 
      // debitTextBox
      // 
      this.debitTextBox.Location = new System.Drawing.Point(134, 21);
      this.debitTextBox.Name = "debitTextBox";
      this.debitTextBox.Size = new System.Drawing.Size(412, 21);
      this.debitTextBox.TabIndex = 1;
      // 
      // debitTextLabel
      // 
      this.debitTextLabel.AutoSize = true;
      this.debitTextLabel.Location = new System.Drawing.Point(7, 24);
      this.debitTextLabel.Name = "debitTextLabel";
      this.debitTextLabel.Size = new System.Drawing.Size(111, 13);
      this.debitTextLabel.TabIndex = 0;
      this.debitTextLabel.Text = "Ügylet megnevezés:*";
      // 
      // referenceOnlyOnceCheckBox
      // 
      this.referenceOnlyOnceCheckBox.AutoSize = true;
      this.referenceOnlyOnceCheckBox.Checked = true;
      this.referenceOnlyOnceCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.referenceOnlyOnceCheckBox.Location = new System.Drawing.Point(10, 141);
      this.referenceOnlyOnceCheckBox.Name = "referenceOnlyOnceCheckBox";
      this.referenceOnlyOnceCheckBox.Size = new System.Drawing.Size(345, 17);
      this.referenceOnlyOnceCheckBox.TabIndex = 93;
      this.referenceOnlyOnceCheckBox.Text = "Létező hivatkozás (számlaszám) kihagyása --> duplikáció kiszűrése";
      this.referenceOnlyOnceCheckBox.UseVisualStyleBackColor = true;
      // 
      // aggregateCheckBox
      // 
      this.aggregateCheckBox.AutoSize = true;
      this.aggregateCheckBox.Checked = true;
      this.aggregateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.aggregateCheckBox.Location = new System.Drawing.Point(3, 12);
      this.aggregateCheckBox.Name = "aggregateCheckBox";
      this.aggregateCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.aggregateCheckBox.Size = new System.Drawing.Size(217, 17);
      this.aggregateCheckBox.TabIndex = 92;
      this.aggregateCheckBox.Text = "Partner szerint összevont ügyletkezelés";
      this.aggregateCheckBox.UseVisualStyleBackColor = true;
      this.aggregateCheckBox.Visible = false;
      // 
      // Grid
      // 
      this.Grid.AllowUserToAddRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
      this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.Grid.BackgroundColor = System.Drawing.Color.White;
      this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.partnernameColumn,
            this.partnerIdentColumn,
            this.contactColumn,
            this.phoneColumn,
            this.emailColumn,
            this.referenceColumn,
            this.paidDeadlineColumn,
            this.amountColumn,
            this.separatorColumn,
            this.partnerIdColumn,
            this.delayColumn,
            this.psumColumn,
            this.identColumn,
            this.partnerDebitColumn,
            this.fileColumn,
            this.userColumn,
            this.idColumn});
      this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Grid.Location = new System.Drawing.Point(0, 35);
      this.Grid.MultiSelect = false;
      this.Grid.Name = "Grid";
      this.Grid.ShowInsert = false;
      this.Grid.Size = new System.Drawing.Size(992, 329);
      this.Grid.TabIndex = 62;
      // 
      // partnernameColumn
      // 
      this.partnernameColumn.HeaderText = "Partner";
      this.partnernameColumn.Name = "partnernameColumn";
      this.partnernameColumn.Width = 140;
      // 
      // partnerIdentColumn
      // 
      this.partnerIdentColumn.HeaderText = "Partner azon.";
      this.partnerIdentColumn.Name = "partnerIdentColumn";
      this.partnerIdentColumn.Width = 85;
      // 
      // contactColumn
      // 
      this.contactColumn.HeaderText = "Kontakt";
      this.contactColumn.Name = "contactColumn";
      this.contactColumn.Visible = false;
      // 
      // phoneColumn
      // 
      this.phoneColumn.HeaderText = "Telefon";
      this.phoneColumn.Name = "phoneColumn";
      this.phoneColumn.Visible = false;
      // 
      // emailColumn
      // 
      this.emailColumn.HeaderText = "Email";
      this.emailColumn.Name = "emailColumn";
      this.emailColumn.Visible = false;
      // 
      // referenceColumn
      // 
      this.referenceColumn.HeaderText = "Hivatkozás";
      this.referenceColumn.Name = "referenceColumn";
      this.referenceColumn.Width = 95;
      // 
      // paidDeadlineColumn
      // 
      this.paidDeadlineColumn.HeaderText = "Fizetési hi.";
      this.paidDeadlineColumn.Name = "paidDeadlineColumn";
      this.paidDeadlineColumn.Width = 70;
      // 
      // amountColumn
      // 
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.amountColumn.DefaultCellStyle = dataGridViewCellStyle3;
      this.amountColumn.HeaderText = "Összeg";
      this.amountColumn.Name = "amountColumn";
      this.amountColumn.Width = 80;
      // 
      // separatorColumn
      // 
      this.separatorColumn.HeaderText = "";
      this.separatorColumn.Name = "separatorColumn";
      this.separatorColumn.Width = 5;
      // 
      // partnerIdColumn
      // 
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.partnerIdColumn.DefaultCellStyle = dataGridViewCellStyle4;
      this.partnerIdColumn.HeaderText = "PartnerId";
      this.partnerIdColumn.Name = "partnerIdColumn";
      this.partnerIdColumn.Visible = false;
      // 
      // delayColumn
      // 
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.delayColumn.DefaultCellStyle = dataGridViewCellStyle5;
      this.delayColumn.HeaderText = "K";
      this.delayColumn.Name = "delayColumn";
      this.delayColumn.ToolTipText = "Késedelmi napok száma";
      this.delayColumn.Visible = false;
      this.delayColumn.Width = 40;
      // 
      // psumColumn
      // 
      this.psumColumn.HeaderText = "Ö";
      this.psumColumn.Name = "psumColumn";
      this.psumColumn.ToolTipText = "Összevont ügyletkezelés (partner szerint)";
      this.psumColumn.Width = 30;
      // 
      // identColumn
      // 
      this.identColumn.HeaderText = "Ügylet azonosító";
      this.identColumn.Name = "identColumn";
      this.identColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // partnerDebitColumn
      // 
      this.partnerDebitColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.partnerDebitColumn.HeaderText = "Partner";
      this.partnerDebitColumn.Name = "partnerDebitColumn";
      this.partnerDebitColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // fileColumn
      // 
      this.fileColumn.DataSource = this.debitManagementFileBindingSource;
      this.fileColumn.DisplayMember = "Name";
      this.fileColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
      this.fileColumn.DisplayStyleForCurrentCellOnly = true;
      this.fileColumn.HeaderText = "Állomány";
      this.fileColumn.Name = "fileColumn";
      this.fileColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.fileColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.fileColumn.ValueMember = "Id";
      this.fileColumn.Width = 125;
      // 
      // debitManagementFileBindingSource
      // 
      this.debitManagementFileBindingSource.DataMember = "DebitManagementFile";
      this.debitManagementFileBindingSource.DataSource = this.importDebitDataSet;
      // 
      // userColumn
      // 
      this.userColumn.DataSource = this.contoUserBindingSource1;
      this.userColumn.DisplayMember = "FullName";
      this.userColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
      this.userColumn.DisplayStyleForCurrentCellOnly = true;
      this.userColumn.HeaderText = "Felelős";
      this.userColumn.Name = "userColumn";
      this.userColumn.ValueMember = "Id";
      this.userColumn.Width = 125;
      // 
      // contoUserBindingSource1
      // 
      this.contoUserBindingSource1.DataMember = "ContoUser";
      this.contoUserBindingSource1.DataSource = this.importDebitDataSet;
      // 
      // idColumn
      // 
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.idColumn.DefaultCellStyle = dataGridViewCellStyle6;
      this.idColumn.HeaderText = "Id";
      this.idColumn.Name = "idColumn";
      this.idColumn.Visible = false;
      this.idColumn.Width = 35;
      // 
      // dataGridToolStrip1
      // 
      this.dataGridToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
      this.dataGridToolStrip1.DataGrid = this.Grid;
      this.dataGridToolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.dataGridToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.deleteAllRowBtn,
            this.toolStripSeparator2,
            this.fillUpBtn,
            this.toolStripSeparator3});
      this.dataGridToolStrip1.Location = new System.Drawing.Point(0, 0);
      this.dataGridToolStrip1.Name = "dataGridToolStrip1";
      this.dataGridToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.dataGridToolStrip1.Size = new System.Drawing.Size(530, 26);
      this.dataGridToolStrip1.TabIndex = 64;
      this.dataGridToolStrip1.Text = "dataGridToolStrip1";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
      // 
      // deleteAllRowBtn
      // 
      this.deleteAllRowBtn.Image = global::Invoicing.Properties.Resources.delete;
      this.deleteAllRowBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.deleteAllRowBtn.Name = "deleteAllRowBtn";
      this.deleteAllRowBtn.Size = new System.Drawing.Size(100, 23);
      this.deleteAllRowBtn.Text = "Összes törlése";
      this.deleteAllRowBtn.Click += new System.EventHandler(this.deleteAllRowBtn_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
      // 
      // fillUpBtn
      // 
      this.fillUpBtn.Image = global::Invoicing.Properties.Resources.data_load;
      this.fillUpBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.fillUpBtn.Name = "fillUpBtn";
      this.fillUpBtn.Size = new System.Drawing.Size(71, 23);
      this.fillUpBtn.Text = "Feltöltés";
      this.fillUpBtn.Click += new System.EventHandler(this.importDataFillupBtn_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
      // 
      // sepPanel
      // 
      this.sepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(172)))), ((int)(((byte)(150)))));
      this.sepPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.sepPanel.Location = new System.Drawing.Point(0, 364);
      this.sepPanel.Name = "sepPanel";
      this.sepPanel.Size = new System.Drawing.Size(992, 1);
      this.sepPanel.TabIndex = 65;
      // 
      // debitManagementReferenceBindingSource
      // 
      this.debitManagementReferenceBindingSource.DataMember = "DebitManagementReference";
      this.debitManagementReferenceBindingSource.DataSource = this.importDebitDataSet;
      // 
      // debitManagementReferenceTableAdapter
      // 
      this.debitManagementReferenceTableAdapter.ClearBeforeFill = true;
      // 
      // checkReferenceBindingSource
      // 
      this.checkReferenceBindingSource.DataMember = "CheckReference";
      this.checkReferenceBindingSource.DataSource = this.importDebitDataSet;
      // 
      // checkReferenceTableAdapter
      // 
      this.checkReferenceTableAdapter.ClearBeforeFill = true;
      // 
      // checkPartnerBindingSource
      // 
      this.checkPartnerBindingSource.DataMember = "CheckPartner";
      this.checkPartnerBindingSource.DataSource = this.importDebitDataSet;
      // 
      // checkPartnerTableAdapter
      // 
      this.checkPartnerTableAdapter.ClearBeforeFill = true;
      // 
      // debitManagementEventBindingSource
      // 
      this.debitManagementEventBindingSource.DataMember = "DebitManagementEvent";
      this.debitManagementEventBindingSource.DataSource = this.importDebitDataSet;
      // 
      // debitManagementEventTableAdapter
      // 
      this.debitManagementEventTableAdapter.ClearBeforeFill = true;
      // 
      // debitManagementTableAdapter
      // 
      this.debitManagementTableAdapter.ClearBeforeFill = true;
      // 
      // debitManagementFileTableAdapter
      // 
      this.debitManagementFileTableAdapter.ClearBeforeFill = true;
      // 
      // contoUserTableAdapter
      // 
      this.contoUserTableAdapter.ClearBeforeFill = true;
      // 
      // debitFileBindingSource
      // 
      this.debitFileBindingSource.DataMember = "DebitFile";
      this.debitFileBindingSource.DataSource = this.importDebitDataSet;
      // 
      // debitFileTableAdapter
      // 
      this.debitFileTableAdapter.ClearBeforeFill = true;
      // 
      // upperPanel
      // 
      this.upperPanel.Controls.Add(this.panel7);
      this.upperPanel.Controls.Add(this.panel8);
      this.upperPanel.Controls.Add(this.panel9);
      this.upperPanel.Controls.Add(this.label1);
      this.upperPanel.Controls.Add(this.panel10);
      this.upperPanel.Controls.Add(this.panel2);
      this.upperPanel.Controls.Add(this.panel5);
      this.upperPanel.Controls.Add(this.panel11);
      this.upperPanel.Controls.Add(this.importDataLabel);
      this.upperPanel.Controls.Add(this.panel12);
      this.upperPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.upperPanel.Location = new System.Drawing.Point(0, 0);
      this.upperPanel.Name = "upperPanel";
      this.upperPanel.Size = new System.Drawing.Size(992, 35);
      this.upperPanel.TabIndex = 68;
      // 
      // panel7
      // 
      this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
      this.panel7.Location = new System.Drawing.Point(981, 17);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(1, 10);
      this.panel7.TabIndex = 100;
      // 
      // panel8
      // 
      this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
      this.panel8.Location = new System.Drawing.Point(530, 17);
      this.panel8.Name = "panel8";
      this.panel8.Size = new System.Drawing.Size(1, 10);
      this.panel8.TabIndex = 96;
      // 
      // panel9
      // 
      this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
      this.panel9.Location = new System.Drawing.Point(800, 17);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(183, 1);
      this.panel9.TabIndex = 99;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(707, 10);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(90, 13);
      this.label1.TabIndex = 98;
      this.label1.Text = "Párosított adatok";
      // 
      // panel10
      // 
      this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
      this.panel10.Location = new System.Drawing.Point(530, 17);
      this.panel10.Name = "panel10";
      this.panel10.Size = new System.Drawing.Size(175, 1);
      this.panel10.TabIndex = 97;
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
      this.panel2.Location = new System.Drawing.Point(475, 17);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1, 10);
      this.panel2.TabIndex = 95;
      // 
      // panel5
      // 
      this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
      this.panel5.Location = new System.Drawing.Point(63, 17);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(1, 10);
      this.panel5.TabIndex = 92;
      // 
      // panel11
      // 
      this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
      this.panel11.Location = new System.Drawing.Point(303, 17);
      this.panel11.Name = "panel11";
      this.panel11.Size = new System.Drawing.Size(172, 1);
      this.panel11.TabIndex = 94;
      // 
      // importDataLabel
      // 
      this.importDataLabel.AutoSize = true;
      this.importDataLabel.Location = new System.Drawing.Point(228, 10);
      this.importDataLabel.Name = "importDataLabel";
      this.importDataLabel.Size = new System.Drawing.Size(75, 13);
      this.importDataLabel.TabIndex = 93;
      this.importDataLabel.Text = "Import adatok";
      // 
      // panel12
      // 
      this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
      this.panel12.Location = new System.Drawing.Point(63, 17);
      this.panel12.Name = "panel12";
      this.panel12.Size = new System.Drawing.Size(162, 1);
      this.panel12.TabIndex = 92;
      // 
      // closeWindowCheckBox
      // 
      this.closeWindowCheckBox.AutoSize = true;
      this.closeWindowCheckBox.Location = new System.Drawing.Point(681, 12);
      this.closeWindowCheckBox.Name = "closeWindowCheckBox";
      this.closeWindowCheckBox.Size = new System.Drawing.Size(212, 17);
      this.closeWindowCheckBox.TabIndex = 92;
      this.closeWindowCheckBox.Text = "Sikeres művelet esetén ablak bezárása";
      this.closeWindowCheckBox.UseVisualStyleBackColor = true;
      this.closeWindowCheckBox.Visible = false;
      // 
      // financeReceivableBindingSource
      // 
      this.financeReceivableBindingSource.DataMember = "FinanceReceivable";
      this.financeReceivableBindingSource.DataSource = this.importDebitDataSet;
      // 
      // financeReceivableTableAdapter
      // 
      this.financeReceivableTableAdapter.ClearBeforeFill = true;
      // 
      // checkVoucherNumBindingSource
      // 
      this.checkVoucherNumBindingSource.DataMember = "CheckVoucherNum";
      this.checkVoucherNumBindingSource.DataSource = this.importDebitDataSet;
      // 
      // checkVoucherNumTableAdapter
      // 
      this.checkVoucherNumTableAdapter.ClearBeforeFill = true;
      // 
      // taxYearTableAdapter
      // 
      this.taxYearTableAdapter.ClearBeforeFill = true;
      // 
      // financeReceivableFileTableAdapter
      // 
      this.financeReceivableFileTableAdapter.ClearBeforeFill = true;
      // 
      // partnerBindingSource
      // 
      this.partnerBindingSource.DataMember = "Partner";
      this.partnerBindingSource.DataSource = this.importDebitDataSet;
      // 
      // partnerTableAdapter
      // 
      this.partnerTableAdapter.ClearBeforeFill = true;
      // 
      // partnerClientNoBindingSource
      // 
      this.partnerClientNoBindingSource.DataMember = "PartnerClientNo";
      this.partnerClientNoBindingSource.DataSource = this.importDebitDataSet;
      // 
      // partnerClientNoTableAdapter
      // 
      this.partnerClientNoTableAdapter.ClearBeforeFill = true;
      // 
      // departmentBindingSource
      // 
      this.departmentBindingSource.DataMember = "Department";
      this.departmentBindingSource.DataSource = this.importDebitDataSet;
      // 
      // departmentTableAdapter
      // 
      this.departmentTableAdapter.ClearBeforeFill = true;
      // 
      // checkDebitManagementReferenceBindingSource
      // 
      this.checkDebitManagementReferenceBindingSource.DataMember = "CheckDebitManagementReference";
      this.checkDebitManagementReferenceBindingSource.DataSource = this.importDebitDataSet;
      // 
      // checkDebitManagementReferenceTableAdapter
      // 
      this.checkDebitManagementReferenceTableAdapter.ClearBeforeFill = true;
      // 
      // checkDebitManagementEventBindingSource
      // 
      this.checkDebitManagementEventBindingSource.DataMember = "CheckDebitManagementEvent";
      this.checkDebitManagementEventBindingSource.DataSource = this.importDebitDataSet;
      // 
      // checkDebitManagementEventTableAdapter
      // 
      this.checkDebitManagementEventTableAdapter.ClearBeforeFill = true;
      // 
      // departmentChannelBindingSource
      // 
      this.departmentChannelBindingSource.DataMember = "DepartmentChannel";
      this.departmentChannelBindingSource.DataSource = this.importDebitDataSet;
      // 
      // departmentChannelTableAdapter
      // 
      this.departmentChannelTableAdapter.ClearBeforeFill = true;
      // 
      // departmentContactBindingSource
      // 
      this.departmentContactBindingSource.DataMember = "DepartmentContact";
      this.departmentContactBindingSource.DataSource = this.importDebitDataSet;
      // 
      // departmentContactTableAdapter
      // 
      this.departmentContactTableAdapter.ClearBeforeFill = true;
      // 
      // insertContactBindingSource
      // 
      this.insertContactBindingSource.DataMember = "InsertContact";
      this.insertContactBindingSource.DataSource = this.importDebitDataSet;
      // 
      // insertContactTableAdapter
      // 
      this.insertContactTableAdapter.ClearBeforeFill = true;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(172)))), ((int)(((byte)(150)))));
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 391);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(992, 1);
      this.panel1.TabIndex = 69;
      // 
      // manuPanel
      // 
      this.manuPanel.Controls.Add(this.dataGridToolStrip1);
      this.manuPanel.Controls.Add(this.checkingPanel);
      this.manuPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.manuPanel.Location = new System.Drawing.Point(0, 365);
      this.manuPanel.Name = "manuPanel";
      this.manuPanel.Size = new System.Drawing.Size(992, 26);
      this.manuPanel.TabIndex = 70;
      // 
      // checkingPanel
      // 
      this.checkingPanel.Controls.Add(this.kijelolesCheckBox);
      this.checkingPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this.checkingPanel.Location = new System.Drawing.Point(530, 0);
      this.checkingPanel.Name = "checkingPanel";
      this.checkingPanel.Size = new System.Drawing.Size(462, 26);
      this.checkingPanel.TabIndex = 65;
      // 
      // kijelolesCheckBox
      // 
      this.kijelolesCheckBox.AutoSize = true;
      this.kijelolesCheckBox.Checked = true;
      this.kijelolesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.kijelolesCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.kijelolesCheckBox.Location = new System.Drawing.Point(0, 0);
      this.kijelolesCheckBox.Name = "kijelolesCheckBox";
      this.kijelolesCheckBox.Size = new System.Drawing.Size(250, 26);
      this.kijelolesCheckBox.TabIndex = 1;
      this.kijelolesCheckBox.Text = "Mind (partner szerint összevont ügyletkezelés)";
      this.kijelolesCheckBox.UseVisualStyleBackColor = true;
      this.kijelolesCheckBox.CheckedChanged += new System.EventHandler(this.kijelolesCheckBox_CheckedChanged);
      // 
      // gardatraImportPanel
      // 
      this.gardatraImportPanel.Controls.Add(this.gardatraImportGroupBox);
      this.gardatraImportPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gardatraImportPanel.Location = new System.Drawing.Point(6, 6);
      this.gardatraImportPanel.Name = "gardatraImportPanel";
      this.gardatraImportPanel.Size = new System.Drawing.Size(422, 163);
      this.gardatraImportPanel.TabIndex = 101;
      this.gardatraImportPanel.Visible = false;
      // 
      // gardatraImportGroupBox
      // 
      this.gardatraImportGroupBox.Controls.Add(this.dateEdit);
      this.gardatraImportGroupBox.Controls.Add(this.taxYearCombo);
      this.gardatraImportGroupBox.Controls.Add(this.delayLabel);
      this.gardatraImportGroupBox.Controls.Add(this.receivableFilellabel);
      this.gardatraImportGroupBox.Controls.Add(this.taxYearLabel);
      this.gardatraImportGroupBox.Controls.Add(this.numericUpDown);
      this.gardatraImportGroupBox.Controls.Add(this.dateLabel);
      this.gardatraImportGroupBox.Controls.Add(this.receivableFileCombo);
      this.gardatraImportGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gardatraImportGroupBox.Location = new System.Drawing.Point(0, 0);
      this.gardatraImportGroupBox.Name = "gardatraImportGroupBox";
      this.gardatraImportGroupBox.Size = new System.Drawing.Size(422, 163);
      this.gardatraImportGroupBox.TabIndex = 0;
      this.gardatraImportGroupBox.TabStop = false;
      this.gardatraImportGroupBox.Text = "Feltöltési paraméterek";
      // 
      // textImportGroupBox
      // 
      this.textImportGroupBox.Controls.Add(this.pathLabel);
      this.textImportGroupBox.Controls.Add(this.encodingCombo);
      this.textImportGroupBox.Controls.Add(this.OpenDialogBtn);
      this.textImportGroupBox.Controls.Add(this.TextFilePathEditEdit);
      this.textImportGroupBox.Controls.Add(this.textLabel1);
      this.textImportGroupBox.Controls.Add(this.DebitManagementFileCombo);
      this.textImportGroupBox.Controls.Add(this.fileLabel);
      this.textImportGroupBox.Controls.Add(this.identGroupBox);
      this.textImportGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textImportGroupBox.Location = new System.Drawing.Point(0, 0);
      this.textImportGroupBox.Name = "textImportGroupBox";
      this.textImportGroupBox.Size = new System.Drawing.Size(422, 163);
      this.textImportGroupBox.TabIndex = 104;
      this.textImportGroupBox.TabStop = false;
      this.textImportGroupBox.Text = "Feltöltési paraméterek";
      // 
      // ImportDebit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(992, 661);
      this.MinimumSize = new System.Drawing.Size(263, 133);
      this.Name = "ImportDebit";
      this.Text = "Tartozás import";
      this.Load += new System.EventHandler(this.ImportDebit_Load);
      this.FunctionPanel.ResumeLayout(false);
      this.FunctionPanel.PerformLayout();
      this.DataPanel.ResumeLayout(false);
      this.ButtonsPanel.ResumeLayout(false);
      this.MainPanel.ResumeLayout(false);
      this.filePanel.ResumeLayout(false);
      this.textImportPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.importDebitDataSet)).EndInit();
      this.identGroupBox.ResumeLayout(false);
      this.identGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.taxYearBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.financeReceivableFileBindingSource)).EndInit();
      this.dabitGroupBox.ResumeLayout(false);
      this.dabitGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).EndInit();
      this.dataGridToolStrip1.ResumeLayout(false);
      this.dataGridToolStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementReferenceBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkReferenceBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkPartnerBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitFileBindingSource)).EndInit();
      this.upperPanel.ResumeLayout(false);
      this.upperPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.financeReceivableBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkVoucherNumBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.partnerBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.partnerClientNoBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.departmentBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkDebitManagementReferenceBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkDebitManagementEventBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.departmentChannelBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.departmentContactBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.insertContactBindingSource)).EndInit();
      this.manuPanel.ResumeLayout(false);
      this.manuPanel.PerformLayout();
      this.checkingPanel.ResumeLayout(false);
      this.checkingPanel.PerformLayout();
      this.gardatraImportPanel.ResumeLayout(false);
      this.gardatraImportGroupBox.ResumeLayout(false);
      this.gardatraImportGroupBox.PerformLayout();
      this.textImportGroupBox.ResumeLayout(false);
      this.textImportGroupBox.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel filePanel;
    private System.Windows.Forms.Panel sepPanel;
    private Gardatra.Custom.DataGridToolStrip dataGridToolStrip1;
    private System.Windows.Forms.Button OpenDialogBtn;
    private Gardatra.Custom.TextLabel pathLabel;
    private Gardatra.Custom.TextEdit TextFilePathEditEdit;
    private Gardatra.Custom.CDataGrid Grid;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton deleteAllRowBtn;
    private ImportDebitDataSet importDebitDataSet;
    private System.Windows.Forms.BindingSource debitManagementReferenceBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.DebitManagementReferenceTableAdapter debitManagementReferenceTableAdapter;
    private System.Windows.Forms.NumericUpDown numericUpDown1;
    private System.Windows.Forms.BindingSource checkReferenceBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.CheckReferenceTableAdapter checkReferenceTableAdapter;
    private System.Windows.Forms.CheckBox aggregateCheckBox;
    private System.Windows.Forms.BindingSource checkPartnerBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.CheckPartnerTableAdapter checkPartnerTableAdapter;
    private System.Windows.Forms.BindingSource debitManagementEventBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.DebitManagementEventTableAdapter debitManagementEventTableAdapter;
    private System.Windows.Forms.BindingSource debitManagementBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.DebitManagementTableAdapter debitManagementTableAdapter;
    private System.Windows.Forms.BindingSource debitManagementFileBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.DebitManagementFileTableAdapter debitManagementFileTableAdapter;
    private System.Windows.Forms.Label fileLabel;
    private Gardatra.Custom.CComboBox DebitManagementFileCombo;
    private System.Windows.Forms.BindingSource debitManagementFileBindingSource1;
    private System.Windows.Forms.Label userLabel;
    private Gardatra.Custom.CComboBox userCombo;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton fillUpBtn;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.GroupBox dabitGroupBox;
    private System.Windows.Forms.Label eventLabel;
    private System.Windows.Forms.TextBox eventTextBox;
    private System.Windows.Forms.TextBox debitTextBox;
    private System.Windows.Forms.Label debitTextLabel;
    private System.Windows.Forms.BindingSource contoUserBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;
    private System.Windows.Forms.BindingSource contoUserBindingSource1;
    private System.Windows.Forms.BindingSource debitFileBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.DebitFileTableAdapter debitFileTableAdapter;
    private System.Windows.Forms.Label oldEvenLabel;
    private System.Windows.Forms.TextBox eventDescriptionTxtBox;
    private System.Windows.Forms.Panel upperPanel;
    private System.Windows.Forms.Panel panel7;
    private System.Windows.Forms.Panel panel8;
    private System.Windows.Forms.Panel panel9;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Panel panel10;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Panel panel11;
    private System.Windows.Forms.Label importDataLabel;
    private System.Windows.Forms.Panel panel12;
    private System.Windows.Forms.CheckBox closeWindowCheckBox;
    private Gardatra.Custom.DateEdit dateEdit;
    private System.Windows.Forms.Label delayLabel;
    private Gardatra.Custom.CComboBox taxYearCombo;
    private System.Windows.Forms.NumericUpDown numericUpDown;
    private Gardatra.Custom.CComboBox receivableFileCombo;
    private System.Windows.Forms.Label dateLabel;
    private System.Windows.Forms.Label taxYearLabel;
    private System.Windows.Forms.Label receivableFilellabel;
    private System.Windows.Forms.BindingSource financeReceivableBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.FinanceReceivableTableAdapter financeReceivableTableAdapter;
    private System.Windows.Forms.BindingSource checkVoucherNumBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.CheckVoucherNumTableAdapter checkVoucherNumTableAdapter;
    private System.Windows.Forms.BindingSource taxYearBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.TaxYearTableAdapter taxYearTableAdapter;
    private System.Windows.Forms.BindingSource financeReceivableFileBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.FinanceReceivableFileTableAdapter financeReceivableFileTableAdapter;
    private System.Windows.Forms.RadioButton partnerIdentByClientNoRadioBtn;
    private System.Windows.Forms.RadioButton partnerIdentByNameRadioBtn;
    private System.Windows.Forms.GroupBox identGroupBox;
    private System.Windows.Forms.BindingSource partnerBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.PartnerTableAdapter partnerTableAdapter;
    private System.Windows.Forms.BindingSource partnerClientNoBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.PartnerClientNoTableAdapter partnerClientNoTableAdapter;
    private System.Windows.Forms.BindingSource departmentBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.DepartmentTableAdapter departmentTableAdapter;
    private System.Windows.Forms.BindingSource checkDebitManagementReferenceBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.CheckDebitManagementReferenceTableAdapter checkDebitManagementReferenceTableAdapter;
    private System.Windows.Forms.CheckBox referenceOnlyOnceCheckBox;
    private System.Windows.Forms.BindingSource checkDebitManagementEventBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.CheckDebitManagementEventTableAdapter checkDebitManagementEventTableAdapter;
    private System.Windows.Forms.CheckBox closingEventCheckBox;
    private System.Windows.Forms.BindingSource departmentChannelBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.DepartmentChannelTableAdapter departmentChannelTableAdapter;
    private System.Windows.Forms.BindingSource departmentContactBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.DepartmentContactTableAdapter departmentContactTableAdapter;
    private System.Windows.Forms.BindingSource insertContactBindingSource;
    private Invoicing.Import.ImportDebitDataSetTableAdapters.InsertContactTableAdapter insertContactTableAdapter;
    private Gardatra.Custom.CComboBox encodingCombo;
    private Gardatra.Custom.TextLabel textLabel1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.DataGridViewTextBoxColumn partnernameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn partnerIdentColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn contactColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn phoneColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn emailColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn referenceColumn;
    private Gardatra.Custom.DateColumn paidDeadlineColumn;
    private Gardatra.Custom.DecimalColumn amountColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn separatorColumn;
    private Gardatra.Custom.IdentityColumn partnerIdColumn;
    private Gardatra.Custom.IntegerColumn delayColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn psumColumn;
    private Gardatra.Custom.TextColumn identColumn;
    private Gardatra.Conto.Partner.PartnerColumn partnerDebitColumn;
    private System.Windows.Forms.DataGridViewComboBoxColumn fileColumn;
    private System.Windows.Forms.DataGridViewComboBoxColumn userColumn;
    private Gardatra.Custom.IdentityColumn idColumn;
    private System.Windows.Forms.Panel manuPanel;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.Panel checkingPanel;
    private System.Windows.Forms.CheckBox kijelolesCheckBox;
    private System.Windows.Forms.Panel textImportPanel;
    private System.Windows.Forms.GroupBox textImportGroupBox;
    private System.Windows.Forms.Panel gardatraImportPanel;
    private System.Windows.Forms.GroupBox gardatraImportGroupBox;


  }
}
