namespace Invoicing.Import
{
    partial class ImportAquittance
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.filePanel = new System.Windows.Forms.Panel();
            this.performanceGroupBox = new System.Windows.Forms.GroupBox();
            this.balanceDecimalEdit = new Gardatra.Custom.DecimalEdit();
            this.archiveFileCombo = new Gardatra.Custom.CComboBox();
            this.debitArchivetFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.importAquittanceDataSet = new Invoicing.Import.ImportAquittanceDataSet();
            this.archivFileLabel = new System.Windows.Forms.Label();
            this.statusCombo = new Gardatra.Custom.CComboBox();
            this.debitManagementStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.jogcimTextBox = new System.Windows.Forms.TextBox();
            this.nameTextLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.closeIfPaidCheckBox = new System.Windows.Forms.CheckBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.gardatraImportPage = new System.Windows.Forms.TabPage();
            this.dateEdit = new Gardatra.Custom.DateEdit();
            this.dateLabel = new System.Windows.Forms.Label();
            this.textImportPage = new System.Windows.Forms.TabPage();
            this.TextFilePathEditEdit = new Gardatra.Custom.TextEdit();
            this.OpenDialogBtn = new System.Windows.Forms.Button();
            this.pathLabel = new Gardatra.Custom.TextLabel();
            this.Grid = new Gardatra.Custom.CDataGrid();
            this.vouchernumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paidDateColumn = new Gardatra.Custom.DateColumn();
            this.paidAmountColumn = new Gardatra.Custom.DecimalColumn();
            this.partnerIdentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partnerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partnerIdColumn = new Gardatra.Custom.IdentityColumn();
            this.bankPenztarColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identColumn = new Gardatra.Custom.TextColumn();
            this.referenceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remainAmountColumn = new Gardatra.Custom.DecimalColumn();
            this.partnerRefColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Gardatra.Custom.IdentityColumn();
            this.debitManagementReferenceIdColumn = new Gardatra.Custom.IdentityColumn();
            this.dataGridToolStrip1 = new Gardatra.Custom.DataGridToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAllRowBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.fillUpBtn = new System.Windows.Forms.ToolStripButton();
            this.pairableReferencCheckBox = new Gardatra.Custom.ToolStripCheckBox();
            this.sepPanel = new System.Windows.Forms.Panel();
            this.upperPanel = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.checkMaxPaymentDateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gardatraImportAquittanceDataSet = new Invoicing.Import.GardatraImportAquittanceDataSet();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.importDataLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.closeWindowCheckBox = new System.Windows.Forms.CheckBox();
            this.financeAcquittanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.financeAcquittanceTableAdapter = new Invoicing.Import.GardatraImportAquittanceDataSetTableAdapters.FinanceAcquittanceTableAdapter();
            this.checkMaxPaymentDateTableAdapter = new Invoicing.Import.GardatraImportAquittanceDataSetTableAdapters.CheckMaxPaymentDateTableAdapter();
            this.checkReferenceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkReferenceTableAdapter = new Invoicing.Import.ImportAquittanceDataSetTableAdapters.CheckReferenceTableAdapter();
            this.debitManagementAquittanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitManagementAquittanceTableAdapter = new Invoicing.Import.ImportAquittanceDataSetTableAdapters.DebitManagementAquittanceTableAdapter();
            this.debitManagementStatusTableAdapter = new Invoicing.Import.ImportAquittanceDataSetTableAdapters.DebitManagementStatusTableAdapter();
            this.debitArchivetFileTableAdapter = new Invoicing.Import.ImportAquittanceDataSetTableAdapters.DebitArchivetFileTableAdapter();
            this.checkDebitBalanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkDebitBalanceTableAdapter = new Invoicing.Import.ImportAquittanceDataSetTableAdapters.CheckDebitBalanceTableAdapter();
            this.tesztLabel = new System.Windows.Forms.Label();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.filePanel.SuspendLayout();
            this.performanceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitArchivetFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importAquittanceDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusBindingSource)).BeginInit();
            this.tabControl.SuspendLayout();
            this.gardatraImportPage.SuspendLayout();
            this.textImportPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).BeginInit();
            this.dataGridToolStrip1.SuspendLayout();
            this.upperPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkMaxPaymentDateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gardatraImportAquittanceDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.financeAcquittanceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkReferenceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementAquittanceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebitBalanceBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Controls.Add(this.tesztLabel);
            this.FunctionPanel.Controls.Add(this.closeWindowCheckBox);
            this.FunctionPanel.Location = new System.Drawing.Point(0, 562);
            this.FunctionPanel.Size = new System.Drawing.Size(984, 39);
            this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.closeWindowCheckBox, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.tesztLabel, 0);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Grid);
            this.DataPanel.Controls.Add(this.sepPanel);
            this.DataPanel.Controls.Add(this.dataGridToolStrip1);
            this.DataPanel.Controls.Add(this.upperPanel);
            this.DataPanel.Controls.Add(this.filePanel);
            this.DataPanel.Size = new System.Drawing.Size(984, 562);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(891, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(984, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(984, 601);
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
            this.filePanel.Controls.Add(this.performanceGroupBox);
            this.filePanel.Controls.Add(this.panel12);
            this.filePanel.Controls.Add(this.tabControl);
            this.filePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.filePanel.Location = new System.Drawing.Point(0, 450);
            this.filePanel.Name = "filePanel";
            this.filePanel.Padding = new System.Windows.Forms.Padding(6, 5, 6, 6);
            this.filePanel.Size = new System.Drawing.Size(984, 112);
            this.filePanel.TabIndex = 0;
            // 
            // performanceGroupBox
            // 
            this.performanceGroupBox.Controls.Add(this.balanceDecimalEdit);
            this.performanceGroupBox.Controls.Add(this.archiveFileCombo);
            this.performanceGroupBox.Controls.Add(this.archivFileLabel);
            this.performanceGroupBox.Controls.Add(this.statusCombo);
            this.performanceGroupBox.Controls.Add(this.jogcimTextBox);
            this.performanceGroupBox.Controls.Add(this.nameTextLabel);
            this.performanceGroupBox.Controls.Add(this.statusLabel);
            this.performanceGroupBox.Controls.Add(this.closeIfPaidCheckBox);
            this.performanceGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.performanceGroupBox.Location = new System.Drawing.Point(452, 5);
            this.performanceGroupBox.Name = "performanceGroupBox";
            this.performanceGroupBox.Size = new System.Drawing.Size(526, 101);
            this.performanceGroupBox.TabIndex = 105;
            this.performanceGroupBox.TabStop = false;
            this.performanceGroupBox.Text = "Feldolgozási paraméterek";
            // 
            // balanceDecimalEdit
            // 
            this.balanceDecimalEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.balanceDecimalEdit.Location = new System.Drawing.Point(8, 17);
            this.balanceDecimalEdit.Name = "balanceDecimalEdit";
            this.balanceDecimalEdit.Size = new System.Drawing.Size(45, 21);
            this.balanceDecimalEdit.TabIndex = 101;
            this.balanceDecimalEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // archiveFileCombo
            // 
            this.archiveFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.archiveFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.archiveFileCombo.DataSource = this.debitArchivetFileBindingSource;
            this.archiveFileCombo.DisplayMember = "Name";
            this.archiveFileCombo.FormattingEnabled = true;
            this.archiveFileCombo.Location = new System.Drawing.Point(381, 44);
            this.archiveFileCombo.Name = "archiveFileCombo";
            this.archiveFileCombo.Size = new System.Drawing.Size(138, 21);
            this.archiveFileCombo.TabIndex = 100;
            this.archiveFileCombo.ValueMember = "Id";
            // 
            // debitArchivetFileBindingSource
            // 
            this.debitArchivetFileBindingSource.DataMember = "DebitArchivetFile";
            this.debitArchivetFileBindingSource.DataSource = this.importAquittanceDataSet;
            // 
            // importAquittanceDataSet
            // 
            this.importAquittanceDataSet.DataSetName = "ImportAquittanceDataSet";
            this.importAquittanceDataSet.EnforceConstraints = false;
            this.importAquittanceDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // archivFileLabel
            // 
            this.archivFileLabel.AutoSize = true;
            this.archivFileLabel.Location = new System.Drawing.Point(267, 47);
            this.archivFileLabel.Name = "archivFileLabel";
            this.archivFileLabel.Size = new System.Drawing.Size(111, 13);
            this.archivFileLabel.TabIndex = 99;
            this.archivFileLabel.Text = "--> Archív állomány:*";
            // 
            // statusCombo
            // 
            this.statusCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.statusCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.statusCombo.DataSource = this.debitManagementStatusBindingSource;
            this.statusCombo.DisplayMember = "Name";
            this.statusCombo.FormattingEnabled = true;
            this.statusCombo.Location = new System.Drawing.Point(381, 17);
            this.statusCombo.Name = "statusCombo";
            this.statusCombo.Size = new System.Drawing.Size(138, 21);
            this.statusCombo.TabIndex = 98;
            this.statusCombo.ValueMember = "Id";
            this.statusCombo.SelectionChangeCommitted += new System.EventHandler(this.statusCombo_SelectionChangeCommitted);
            // 
            // debitManagementStatusBindingSource
            // 
            this.debitManagementStatusBindingSource.DataMember = "DebitManagementStatus";
            this.debitManagementStatusBindingSource.DataSource = this.importAquittanceDataSet;
            // 
            // jogcimTextBox
            // 
            this.jogcimTextBox.Location = new System.Drawing.Point(162, 71);
            this.jogcimTextBox.Name = "jogcimTextBox";
            this.jogcimTextBox.Size = new System.Drawing.Size(357, 21);
            this.jogcimTextBox.TabIndex = 93;
            // 
            // nameTextLabel
            // 
            this.nameTextLabel.AutoSize = true;
            this.nameTextLabel.Location = new System.Drawing.Point(5, 74);
            this.nameTextLabel.Name = "nameTextLabel";
            this.nameTextLabel.Size = new System.Drawing.Size(86, 13);
            this.nameTextLabel.TabIndex = 92;
            this.nameTextLabel.Text = "Jogcím szöveg:*";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(267, 20);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(113, 13);
            this.statusLabel.TabIndex = 95;
            this.statusLabel.Text = "--> Lezárási státusz:*";
            // 
            // closeIfPaidCheckBox
            // 
            this.closeIfPaidCheckBox.AutoSize = true;
            this.closeIfPaidCheckBox.Checked = true;
            this.closeIfPaidCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.closeIfPaidCheckBox.Location = new System.Drawing.Point(56, 19);
            this.closeIfPaidCheckBox.Name = "closeIfPaidCheckBox";
            this.closeIfPaidCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.closeIfPaidCheckBox.Size = new System.Drawing.Size(207, 17);
            this.closeIfPaidCheckBox.TabIndex = 94;
            this.closeIfPaidCheckBox.Text = "Ft-nál kisebb  egyenleg esetén lezárni";
            this.closeIfPaidCheckBox.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(446, 5);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(6, 101);
            this.panel12.TabIndex = 106;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.gardatraImportPage);
            this.tabControl.Controls.Add(this.textImportPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabControl.Location = new System.Drawing.Point(6, 5);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(440, 101);
            this.tabControl.TabIndex = 0;
            // 
            // gardatraImportPage
            // 
            this.gardatraImportPage.Controls.Add(this.dateEdit);
            this.gardatraImportPage.Controls.Add(this.dateLabel);
            this.gardatraImportPage.Location = new System.Drawing.Point(4, 22);
            this.gardatraImportPage.Name = "gardatraImportPage";
            this.gardatraImportPage.Padding = new System.Windows.Forms.Padding(3);
            this.gardatraImportPage.Size = new System.Drawing.Size(432, 75);
            this.gardatraImportPage.TabIndex = 0;
            this.gardatraImportPage.Text = "Feltöltési paraméterek";
            this.gardatraImportPage.UseVisualStyleBackColor = true;
            // 
            // dateEdit
            // 
            this.dateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.dateEdit.Location = new System.Drawing.Point(137, 6);
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Size = new System.Drawing.Size(80, 21);
            this.dateEdit.TabIndex = 99;
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(7, 10);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(124, 13);
            this.dateLabel.TabIndex = 96;
            this.dateLabel.Text = "Jóváírás  kezdő dátum:*";
            // 
            // textImportPage
            // 
            this.textImportPage.Controls.Add(this.TextFilePathEditEdit);
            this.textImportPage.Controls.Add(this.OpenDialogBtn);
            this.textImportPage.Controls.Add(this.pathLabel);
            this.textImportPage.Location = new System.Drawing.Point(4, 22);
            this.textImportPage.Name = "textImportPage";
            this.textImportPage.Padding = new System.Windows.Forms.Padding(3);
            this.textImportPage.Size = new System.Drawing.Size(432, 75);
            this.textImportPage.TabIndex = 1;
            this.textImportPage.Text = "Feltöltési paraméterek";
            this.textImportPage.UseVisualStyleBackColor = true;
            // 
            // TextFilePathEditEdit
            // 
            this.TextFilePathEditEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.TextFilePathEditEdit.Location = new System.Drawing.Point(99, 6);
            this.TextFilePathEditEdit.Name = "TextFilePathEditEdit";
            this.TextFilePathEditEdit.Size = new System.Drawing.Size(203, 21);
            this.TextFilePathEditEdit.TabIndex = 87;
            this.TextFilePathEditEdit.EditLookup += new System.EventHandler(this.TextFilePathEditEdit_EditLookup);
            // 
            // OpenDialogBtn
            // 
            this.OpenDialogBtn.Location = new System.Drawing.Point(308, 4);
            this.OpenDialogBtn.Name = "OpenDialogBtn";
            this.OpenDialogBtn.Size = new System.Drawing.Size(27, 23);
            this.OpenDialogBtn.TabIndex = 90;
            this.OpenDialogBtn.Text = "...";
            this.OpenDialogBtn.UseVisualStyleBackColor = true;
            this.OpenDialogBtn.Click += new System.EventHandler(this.OpenDialogBtn_Click);
            // 
            // pathLabel
            // 
            this.pathLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pathLabel.Location = new System.Drawing.Point(3, 9);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(90, 13);
            this.pathLabel.TabIndex = 88;
            this.pathLabel.Text = "Import text fájl:*";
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
            this.vouchernumColumn,
            this.paidDateColumn,
            this.paidAmountColumn,
            this.partnerIdentColumn,
            this.partnerColumn,
            this.partnerIdColumn,
            this.bankPenztarColumn,
            this.identColumn,
            this.referenceColumn,
            this.remainAmountColumn,
            this.partnerRefColumn,
            this.idColumn,
            this.debitManagementReferenceIdColumn});
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 35);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ShowInsert = false;
            this.Grid.Size = new System.Drawing.Size(984, 389);
            this.Grid.TabIndex = 62;
            this.Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyDown);
            // 
            // vouchernumColumn
            // 
            this.vouchernumColumn.HeaderText = "Számlaszám";
            this.vouchernumColumn.Name = "vouchernumColumn";
            this.vouchernumColumn.ReadOnly = true;
            // 
            // paidDateColumn
            // 
            this.paidDateColumn.HeaderText = "Fizetve";
            this.paidDateColumn.Name = "paidDateColumn";
            this.paidDateColumn.ReadOnly = true;
            this.paidDateColumn.Width = 75;
            // 
            // paidAmountColumn
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.paidAmountColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.paidAmountColumn.HeaderText = "Összeg";
            this.paidAmountColumn.Name = "paidAmountColumn";
            this.paidAmountColumn.ReadOnly = true;
            this.paidAmountColumn.Width = 80;
            // 
            // partnerIdentColumn
            // 
            this.partnerIdentColumn.HeaderText = "Partner azon.";
            this.partnerIdentColumn.Name = "partnerIdentColumn";
            this.partnerIdentColumn.Width = 80;
            // 
            // partnerColumn
            // 
            this.partnerColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.partnerColumn.HeaderText = "Partner";
            this.partnerColumn.Name = "partnerColumn";
            this.partnerColumn.ReadOnly = true;
            // 
            // partnerIdColumn
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.partnerIdColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.partnerIdColumn.HeaderText = "PartnerId";
            this.partnerIdColumn.Name = "partnerIdColumn";
            this.partnerIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.partnerIdColumn.Visible = false;
            this.partnerIdColumn.Width = 35;
            // 
            // bankPenztarColumn
            // 
            this.bankPenztarColumn.HeaderText = "B/P";
            this.bankPenztarColumn.Name = "bankPenztarColumn";
            this.bankPenztarColumn.Visible = false;
            this.bankPenztarColumn.Width = 35;
            // 
            // identColumn
            // 
            this.identColumn.HeaderText = "Ügyletszám";
            this.identColumn.Name = "identColumn";
            this.identColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.identColumn.Width = 125;
            // 
            // referenceColumn
            // 
            this.referenceColumn.HeaderText = "Referencia";
            this.referenceColumn.Name = "referenceColumn";
            this.referenceColumn.ReadOnly = true;
            this.referenceColumn.Width = 110;
            // 
            // remainAmountColumn
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.remainAmountColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.remainAmountColumn.HeaderText = "Hátralék";
            this.remainAmountColumn.Name = "remainAmountColumn";
            this.remainAmountColumn.ReadOnly = true;
            this.remainAmountColumn.Width = 80;
            // 
            // partnerRefColumn
            // 
            this.partnerRefColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.partnerRefColumn.HeaderText = "Partner";
            this.partnerRefColumn.Name = "partnerRefColumn";
            this.partnerRefColumn.ReadOnly = true;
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
            // debitManagementReferenceIdColumn
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.debitManagementReferenceIdColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.debitManagementReferenceIdColumn.HeaderText = "DebitManagementReferenceId";
            this.debitManagementReferenceIdColumn.Name = "debitManagementReferenceIdColumn";
            this.debitManagementReferenceIdColumn.Visible = false;
            this.debitManagementReferenceIdColumn.Width = 35;
            // 
            // dataGridToolStrip1
            // 
            this.dataGridToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.dataGridToolStrip1.DataGrid = this.Grid;
            this.dataGridToolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataGridToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.deleteAllRowBtn,
            this.toolStripSeparator2,
            this.fillUpBtn,
            this.pairableReferencCheckBox});
            this.dataGridToolStrip1.Location = new System.Drawing.Point(0, 425);
            this.dataGridToolStrip1.Name = "dataGridToolStrip1";
            this.dataGridToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataGridToolStrip1.Size = new System.Drawing.Size(984, 25);
            this.dataGridToolStrip1.TabIndex = 64;
            this.dataGridToolStrip1.Text = "dataGridToolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // deleteAllRowBtn
            // 
            this.deleteAllRowBtn.Image = global::Invoicing.Properties.Resources.delete;
            this.deleteAllRowBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteAllRowBtn.Name = "deleteAllRowBtn";
            this.deleteAllRowBtn.Size = new System.Drawing.Size(100, 22);
            this.deleteAllRowBtn.Text = "Összes törlése";
            this.deleteAllRowBtn.Click += new System.EventHandler(this.deleteAllRowBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // fillUpBtn
            // 
            this.fillUpBtn.Image = global::Invoicing.Properties.Resources.data_load;
            this.fillUpBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fillUpBtn.Name = "fillUpBtn";
            this.fillUpBtn.Size = new System.Drawing.Size(71, 22);
            this.fillUpBtn.Text = "Feltöltés";
            this.fillUpBtn.Click += new System.EventHandler(this.importDataFillupBtn_Click);
            // 
            // pairableReferencCheckBox
            // 
            this.pairableReferencCheckBox.Checked = false;
            this.pairableReferencCheckBox.Name = "pairableReferencCheckBox";
            this.pairableReferencCheckBox.Size = new System.Drawing.Size(300, 22);
            this.pairableReferencCheckBox.Text = "Feltöltés csak párosítható referenciájú tartozásokhoz";
            // 
            // sepPanel
            // 
            this.sepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(172)))), ((int)(((byte)(150)))));
            this.sepPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sepPanel.Location = new System.Drawing.Point(0, 424);
            this.sepPanel.Name = "sepPanel";
            this.sepPanel.Size = new System.Drawing.Size(984, 1);
            this.sepPanel.TabIndex = 65;
            // 
            // upperPanel
            // 
            this.upperPanel.Controls.Add(this.panel7);
            this.upperPanel.Controls.Add(this.panel8);
            this.upperPanel.Controls.Add(this.panel9);
            this.upperPanel.Controls.Add(this.label1);
            this.upperPanel.Controls.Add(this.panel10);
            this.upperPanel.Controls.Add(this.panel6);
            this.upperPanel.Controls.Add(this.panel5);
            this.upperPanel.Controls.Add(this.panel4);
            this.upperPanel.Controls.Add(this.importDataLabel);
            this.upperPanel.Controls.Add(this.panel2);
            this.upperPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.upperPanel.Location = new System.Drawing.Point(0, 0);
            this.upperPanel.Name = "upperPanel";
            this.upperPanel.Size = new System.Drawing.Size(984, 35);
            this.upperPanel.TabIndex = 66;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel7.Location = new System.Drawing.Point(963, 17);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1, 10);
            this.panel7.TabIndex = 100;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel8.Location = new System.Drawing.Point(562, 17);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1, 10);
            this.panel8.TabIndex = 96;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel9.Location = new System.Drawing.Point(813, 17);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(150, 1);
            this.panel9.TabIndex = 99;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.checkMaxPaymentDateBindingSource, "MaxPaymentDate", true));
            this.label1.Location = new System.Drawing.Point(719, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 98;
            this.label1.Text = "Párosított adatok";
            // 
            // checkMaxPaymentDateBindingSource
            // 
            this.checkMaxPaymentDateBindingSource.DataMember = "CheckMaxPaymentDate";
            this.checkMaxPaymentDateBindingSource.DataSource = this.gardatraImportAquittanceDataSet;
            // 
            // gardatraImportAquittanceDataSet
            // 
            this.gardatraImportAquittanceDataSet.DataSetName = "GardatraImportAquittanceDataSet";
            this.gardatraImportAquittanceDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel10.Location = new System.Drawing.Point(562, 17);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(150, 1);
            this.panel10.TabIndex = 97;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel6.Location = new System.Drawing.Point(460, 17);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1, 10);
            this.panel6.TabIndex = 95;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel5.Location = new System.Drawing.Point(68, 17);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 10);
            this.panel5.TabIndex = 92;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel4.Location = new System.Drawing.Point(290, 17);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(170, 1);
            this.panel4.TabIndex = 94;
            // 
            // importDataLabel
            // 
            this.importDataLabel.AutoSize = true;
            this.importDataLabel.Location = new System.Drawing.Point(220, 10);
            this.importDataLabel.Name = "importDataLabel";
            this.importDataLabel.Size = new System.Drawing.Size(75, 13);
            this.importDataLabel.TabIndex = 93;
            this.importDataLabel.Text = "Import adatok";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel2.Location = new System.Drawing.Point(68, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(155, 1);
            this.panel2.TabIndex = 92;
            // 
            // closeWindowCheckBox
            // 
            this.closeWindowCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeWindowCheckBox.AutoSize = true;
            this.closeWindowCheckBox.Location = new System.Drawing.Point(673, 10);
            this.closeWindowCheckBox.Name = "closeWindowCheckBox";
            this.closeWindowCheckBox.Size = new System.Drawing.Size(212, 17);
            this.closeWindowCheckBox.TabIndex = 7;
            this.closeWindowCheckBox.Text = "Sikeres művelet esetén ablak bezárása";
            this.closeWindowCheckBox.UseVisualStyleBackColor = true;
            this.closeWindowCheckBox.Visible = false;
            // 
            // financeAcquittanceBindingSource
            // 
            this.financeAcquittanceBindingSource.DataMember = "FinanceAcquittance";
            this.financeAcquittanceBindingSource.DataSource = this.gardatraImportAquittanceDataSet;
            // 
            // financeAcquittanceTableAdapter
            // 
            this.financeAcquittanceTableAdapter.ClearBeforeFill = true;
            // 
            // checkMaxPaymentDateTableAdapter
            // 
            this.checkMaxPaymentDateTableAdapter.ClearBeforeFill = true;
            // 
            // checkReferenceBindingSource
            // 
            this.checkReferenceBindingSource.DataMember = "CheckReference";
            this.checkReferenceBindingSource.DataSource = this.importAquittanceDataSet;
            // 
            // checkReferenceTableAdapter
            // 
            this.checkReferenceTableAdapter.ClearBeforeFill = true;
            // 
            // debitManagementAquittanceBindingSource
            // 
            this.debitManagementAquittanceBindingSource.DataMember = "DebitManagementAquittance";
            this.debitManagementAquittanceBindingSource.DataSource = this.importAquittanceDataSet;
            // 
            // debitManagementAquittanceTableAdapter
            // 
            this.debitManagementAquittanceTableAdapter.ClearBeforeFill = true;
            // 
            // debitManagementStatusTableAdapter
            // 
            this.debitManagementStatusTableAdapter.ClearBeforeFill = true;
            // 
            // debitArchivetFileTableAdapter
            // 
            this.debitArchivetFileTableAdapter.ClearBeforeFill = true;
            // 
            // checkDebitBalanceBindingSource
            // 
            this.checkDebitBalanceBindingSource.DataMember = "CheckDebitBalance";
            this.checkDebitBalanceBindingSource.DataSource = this.importAquittanceDataSet;
            // 
            // checkDebitBalanceTableAdapter
            // 
            this.checkDebitBalanceTableAdapter.ClearBeforeFill = true;
            // 
            // tesztLabel
            // 
            this.tesztLabel.AutoSize = true;
            this.tesztLabel.Location = new System.Drawing.Point(362, 7);
            this.tesztLabel.Name = "tesztLabel";
            this.tesztLabel.Size = new System.Drawing.Size(13, 13);
            this.tesztLabel.TabIndex = 8;
            this.tesztLabel.Text = "0";
            this.tesztLabel.Visible = false;
            // 
            // ImportAquittance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 656);
            this.MinimumSize = new System.Drawing.Size(263, 133);
            this.Name = "ImportAquittance";
            this.Text = "Kiegyenlítés import";
            this.Load += new System.EventHandler(this.ImportAquittance_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.FunctionPanel.PerformLayout();
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.filePanel.ResumeLayout(false);
            this.performanceGroupBox.ResumeLayout(false);
            this.performanceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitArchivetFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importAquittanceDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusBindingSource)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.gardatraImportPage.ResumeLayout(false);
            this.gardatraImportPage.PerformLayout();
            this.textImportPage.ResumeLayout(false);
            this.textImportPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).EndInit();
            this.dataGridToolStrip1.ResumeLayout(false);
            this.dataGridToolStrip1.PerformLayout();
            this.upperPanel.ResumeLayout(false);
            this.upperPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkMaxPaymentDateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gardatraImportAquittanceDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.financeAcquittanceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkReferenceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementAquittanceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebitBalanceBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private Gardatra.Custom.DataGridToolStrip dataGridToolStrip1;
        private Gardatra.Custom.CDataGrid Grid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton deleteAllRowBtn;
        private System.Windows.Forms.Panel filePanel;
        private System.Windows.Forms.Button OpenDialogBtn;
        private Gardatra.Custom.TextLabel pathLabel;
        private Gardatra.Custom.TextEdit TextFilePathEditEdit;
        private System.Windows.Forms.Panel upperPanel;
        private System.Windows.Forms.Label importDataLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.BindingSource checkReferenceBindingSource;
        private ImportAquittanceDataSet importAquittanceDataSet;
        private Import.ImportAquittanceDataSetTableAdapters.CheckReferenceTableAdapter checkReferenceTableAdapter;
        private System.Windows.Forms.BindingSource debitManagementAquittanceBindingSource;
        private Import.ImportAquittanceDataSetTableAdapters.DebitManagementAquittanceTableAdapter debitManagementAquittanceTableAdapter;
        private System.Windows.Forms.Panel sepPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton fillUpBtn;
        private System.Windows.Forms.CheckBox closeWindowCheckBox;
        private System.Windows.Forms.BindingSource debitManagementStatusBindingSource;
        private Import.ImportAquittanceDataSetTableAdapters.DebitManagementStatusTableAdapter debitManagementStatusTableAdapter;
        private System.Windows.Forms.BindingSource debitArchivetFileBindingSource;
        private Import.ImportAquittanceDataSetTableAdapters.DebitArchivetFileTableAdapter debitArchivetFileTableAdapter;
        private System.Windows.Forms.BindingSource checkDebitBalanceBindingSource;
        private Import.ImportAquittanceDataSetTableAdapters.CheckDebitBalanceTableAdapter checkDebitBalanceTableAdapter;
        private System.Windows.Forms.GroupBox performanceGroupBox;
        private Gardatra.Custom.CComboBox archiveFileCombo;
        private System.Windows.Forms.Label archivFileLabel;
        private Gardatra.Custom.CComboBox statusCombo;
        private System.Windows.Forms.TextBox jogcimTextBox;
        private System.Windows.Forms.Label nameTextLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.CheckBox closeIfPaidCheckBox;
        private Gardatra.Custom.DateEdit dateEdit;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.BindingSource financeAcquittanceBindingSource;
        private GardatraImportAquittanceDataSet gardatraImportAquittanceDataSet;
        private Import.GardatraImportAquittanceDataSetTableAdapters.FinanceAcquittanceTableAdapter financeAcquittanceTableAdapter;
        private System.Windows.Forms.BindingSource checkMaxPaymentDateBindingSource;
        private Import.GardatraImportAquittanceDataSetTableAdapters.CheckMaxPaymentDateTableAdapter checkMaxPaymentDateTableAdapter;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage gardatraImportPage;
        private System.Windows.Forms.TabPage textImportPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn vouchernumColumn;
        private Gardatra.Custom.DateColumn paidDateColumn;
        private Gardatra.Custom.DecimalColumn paidAmountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerIdentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerColumn;
        private Gardatra.Custom.IdentityColumn partnerIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bankPenztarColumn;
        private Gardatra.Custom.TextColumn identColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn referenceColumn;
        private Gardatra.Custom.DecimalColumn remainAmountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerRefColumn;
        private Gardatra.Custom.IdentityColumn idColumn;
        private Gardatra.Custom.IdentityColumn debitManagementReferenceIdColumn;
        private Gardatra.Custom.DecimalEdit balanceDecimalEdit;
        private System.Windows.Forms.Label tesztLabel;
        private Gardatra.Custom.ToolStripCheckBox pairableReferencCheckBox;

    }
}
