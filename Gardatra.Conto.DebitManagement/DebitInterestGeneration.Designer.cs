namespace Gardatra.Conto.DebitManagement
{
    partial class DebitInterestGeneration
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.FilterPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.toolstripPanel = new System.Windows.Forms.Panel();
            this.browserToolStrip = new Gardatra.Custom.BrowserToolStrip();
            this.signuotPanel = new System.Windows.Forms.Panel();
            this.signOutCheckBox = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PartnerLabel = new System.Windows.Forms.Label();
            this.PartnerEdit = new Gardatra.Conto.Partner.PartnerEdit();
            this.EndPaymentDateEdit = new Gardatra.Custom.DateEdit();
            this.AllFileCheckBox = new System.Windows.Forms.CheckBox();
            this.EndPaymentDateLabel = new System.Windows.Forms.Label();
            this.DebitManagementFileCombo = new Gardatra.Custom.CComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Browser = new Gardatra.Custom.CBrowserGrid();
            this.debitInterestBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitInterestGenerationDataSet = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSet();
            this.debitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitManagementFileTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitManagementFileTableAdapter();
            this.debitInterestTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitInterestTableAdapter();
            this.debitAquittanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitAquittanceTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitAquittanceTableAdapter();
            this.interestRateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.interestRateTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.InterestRateTableAdapter();
            this.debitInterestRateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitInterestRateTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitInterestRateTableAdapter();
            this.reportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.ReportTableAdapter();
            this.debitLetterTemplateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitLetterTemplateTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitLetterTemplateTableAdapter();
            this.partnerAddressBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.partnerAddressTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.PartnerAddressTableAdapter();
            this.firmChannelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.firmChannelTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.FirmChannelTableAdapter();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printSettingBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showPreviewBtn = new System.Windows.Forms.ToolStripButton();
            this.isSelectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identifierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastInterestDateColumn = new Gardatra.Custom.DateColumn();
            this.oldPaidColumn = new Gardatra.Custom.DecimalColumn();
            this.newDebiColumn = new Gardatra.Custom.DecimalColumn();
            this.newPaidColumn = new Gardatra.Custom.DecimalColumn();
            this.fullNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Gardatra.Custom.IdentityColumn();
            this.debitDataGridViewTextBoxColumn = new Gardatra.Custom.DecimalColumn();
            this.partnerIdColumn = new Gardatra.Custom.IdentityColumn();
            this.avatarIdColumn = new Gardatra.Custom.IdentityColumn();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.toolstripPanel.SuspendLayout();
            this.signuotPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestGenerationDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).BeginInit();
            this.browserToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitLetterTemplateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitAquittanceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interestRateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestRateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerAddressBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmChannelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 564);
            this.FunctionPanel.Size = new System.Drawing.Size(739, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Controls.Add(this.FilterPanel);
            this.DataPanel.Size = new System.Drawing.Size(739, 564);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(646, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(739, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(739, 603);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Controls.Add(this.bottomPanel);
            this.FilterPanel.Controls.Add(this.PartnerLabel);
            this.FilterPanel.Controls.Add(this.PartnerEdit);
            this.FilterPanel.Controls.Add(this.EndPaymentDateEdit);
            this.FilterPanel.Controls.Add(this.AllFileCheckBox);
            this.FilterPanel.Controls.Add(this.EndPaymentDateLabel);
            this.FilterPanel.Controls.Add(this.DebitManagementFileCombo);
            this.FilterPanel.Controls.Add(this.panel1);
            this.FilterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FilterPanel.Location = new System.Drawing.Point(0, 504);
            this.FilterPanel.Name = "FilterPanel";
            this.FilterPanel.Size = new System.Drawing.Size(739, 60);
            this.FilterPanel.TabIndex = 0;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.toolstripPanel);
            this.bottomPanel.Controls.Add(this.signuotPanel);
            this.bottomPanel.Controls.Add(this.panel2);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bottomPanel.Location = new System.Drawing.Point(0, 1);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(739, 26);
            this.bottomPanel.TabIndex = 44;
            // 
            // toolstripPanel
            // 
            this.toolstripPanel.Controls.Add(this.browserToolStrip);
            this.toolstripPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolstripPanel.Location = new System.Drawing.Point(183, 0);
            this.toolstripPanel.Name = "toolstripPanel";
            this.toolstripPanel.Size = new System.Drawing.Size(556, 25);
            this.toolstripPanel.TabIndex = 7;
            // 
            // browserToolStrip
            // 
            this.browserToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.browserToolStrip.BrowserGrid = this.Browser;
            this.browserToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.browserToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.printSettingBtn,
            this.toolStripSeparator2,
            this.showPreviewBtn});
            this.browserToolStrip.Location = new System.Drawing.Point(0, 0);
            this.browserToolStrip.Name = "browserToolStrip";
            this.browserToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.browserToolStrip.Size = new System.Drawing.Size(556, 25);
            this.browserToolStrip.TabIndex = 7;
            this.browserToolStrip.Text = "browserToolStrip1";
            // 
            // signuotPanel
            // 
            this.signuotPanel.Controls.Add(this.signOutCheckBox);
            this.signuotPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.signuotPanel.Location = new System.Drawing.Point(0, 0);
            this.signuotPanel.Name = "signuotPanel";
            this.signuotPanel.Size = new System.Drawing.Size(183, 25);
            this.signuotPanel.TabIndex = 8;
            // 
            // signOutCheckBox
            // 
            this.signOutCheckBox.AutoSize = true;
            this.signOutCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.signOutCheckBox.Location = new System.Drawing.Point(4, 5);
            this.signOutCheckBox.Name = "signOutCheckBox";
            this.signOutCheckBox.Size = new System.Drawing.Size(171, 17);
            this.signOutCheckBox.TabIndex = 0;
            this.signOutCheckBox.Text = "Összes kijelölés/kijelölés törlés";
            this.signOutCheckBox.UseVisualStyleBackColor = true;
            this.signOutCheckBox.CheckedChanged += new System.EventHandler(this.signOutCheckBox_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(160)))), ((int)(((byte)(150)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(739, 1);
            this.panel2.TabIndex = 9;
            // 
            // PartnerLabel
            // 
            this.PartnerLabel.AutoSize = true;
            this.PartnerLabel.Location = new System.Drawing.Point(498, 36);
            this.PartnerLabel.Name = "PartnerLabel";
            this.PartnerLabel.Size = new System.Drawing.Size(88, 13);
            this.PartnerLabel.TabIndex = 43;
            this.PartnerLabel.Text = "Partner (ügyfél):";
            // 
            // PartnerEdit
            // 
            this.PartnerEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.PartnerEdit.Location = new System.Drawing.Point(592, 33);
            this.PartnerEdit.Name = "PartnerEdit";
            this.PartnerEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.PartnerEdit.Size = new System.Drawing.Size(141, 21);
            this.PartnerEdit.TabIndex = 42;
            // 
            // EndPaymentDateEdit
            // 
            this.EndPaymentDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.EndPaymentDateEdit.Location = new System.Drawing.Point(297, 32);
            this.EndPaymentDateEdit.Name = "EndPaymentDateEdit";
            this.EndPaymentDateEdit.Size = new System.Drawing.Size(68, 21);
            this.EndPaymentDateEdit.TabIndex = 38;
            // 
            // AllFileCheckBox
            // 
            this.AllFileCheckBox.AutoSize = true;
            this.AllFileCheckBox.Checked = true;
            this.AllFileCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AllFileCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AllFileCheckBox.Location = new System.Drawing.Point(4, 35);
            this.AllFileCheckBox.Name = "AllFileCheckBox";
            this.AllFileCheckBox.Size = new System.Drawing.Size(105, 17);
            this.AllFileCheckBox.TabIndex = 41;
            this.AllFileCheckBox.Text = "Összes állomány";
            this.AllFileCheckBox.UseVisualStyleBackColor = true;
            this.AllFileCheckBox.CheckedChanged += new System.EventHandler(this.AllFileCheckBox_CheckedChanged);
            // 
            // EndPaymentDateLabel
            // 
            this.EndPaymentDateLabel.AutoSize = true;
            this.EndPaymentDateLabel.Location = new System.Drawing.Point(371, 36);
            this.EndPaymentDateLabel.Name = "EndPaymentDateLabel";
            this.EndPaymentDateLabel.Size = new System.Drawing.Size(121, 13);
            this.EndPaymentDateLabel.TabIndex = 37;
            this.EndPaymentDateLabel.Text = "-ig törlésztett tartozás*";
            // 
            // DebitManagementFileCombo
            // 
            this.DebitManagementFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.DebitManagementFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DebitManagementFileCombo.DataSource = this.debitManagementFileBindingSource;
            this.DebitManagementFileCombo.DisplayMember = "Name";
            this.DebitManagementFileCombo.Enabled = false;
            this.DebitManagementFileCombo.FormattingEnabled = true;
            this.DebitManagementFileCombo.Location = new System.Drawing.Point(115, 33);
            this.DebitManagementFileCombo.Name = "DebitManagementFileCombo";
            this.DebitManagementFileCombo.Size = new System.Drawing.Size(176, 21);
            this.DebitManagementFileCombo.TabIndex = 40;
            this.DebitManagementFileCombo.ValueMember = "Id";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(739, 1);
            this.panel1.TabIndex = 36;
            // 
            // Browser
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Browser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = System.Drawing.Color.White;
            this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.isSelectedColumn,
            this.nameColumn,
            this.identifierColumn,
            this.lastInterestDateColumn,
            this.oldPaidColumn,
            this.newDebiColumn,
            this.newPaidColumn,
            this.fullNameColumn,
            this.idColumn,
            this.debitDataGridViewTextBoxColumn,
            this.partnerIdColumn,
            this.avatarIdColumn});
            this.Browser.DataSource = this.debitInterestBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpen = false;
            this.Browser.Size = new System.Drawing.Size(739, 504);
            this.Browser.TabIndex = 7;
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            // 
            // debitInterestBindingSource
            // 
            this.debitInterestBindingSource.DataMember = "DebitInterest";
            this.debitInterestBindingSource.DataSource = this.debitInterestGenerationDataSet;
            // 
            // debitInterestGenerationDataSet
            // 
            this.debitInterestGenerationDataSet.DataSetName = "DebitInterestGenerationDataSet";
            this.debitInterestGenerationDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // debitManagementFileBindingSource
            // 
            this.debitManagementFileBindingSource.DataMember = "DebitManagementFile";
            this.debitManagementFileBindingSource.DataSource = this.debitInterestGenerationDataSet;
            // 
            // debitManagementFileTableAdapter
            // 
            this.debitManagementFileTableAdapter.ClearBeforeFill = true;
            // 
            // debitInterestTableAdapter
            // 
            this.debitInterestTableAdapter.ClearBeforeFill = true;
            // 
            // debitAquittanceBindingSource
            // 
            this.debitAquittanceBindingSource.DataMember = "DebitAquittance";
            this.debitAquittanceBindingSource.DataSource = this.debitInterestGenerationDataSet;
            // 
            // debitAquittanceTableAdapter
            // 
            this.debitAquittanceTableAdapter.ClearBeforeFill = true;
            // 
            // interestRateBindingSource
            // 
            this.interestRateBindingSource.DataMember = "InterestRate";
            this.interestRateBindingSource.DataSource = this.debitInterestGenerationDataSet;
            // 
            // interestRateTableAdapter
            // 
            this.interestRateTableAdapter.ClearBeforeFill = true;
            // 
            // debitInterestRateBindingSource
            // 
            this.debitInterestRateBindingSource.DataMember = "DebitInterestRate";
            this.debitInterestRateBindingSource.DataSource = this.debitInterestGenerationDataSet;
            // 
            // debitInterestRateTableAdapter
            // 
            this.debitInterestRateTableAdapter.ClearBeforeFill = true;
            // 
            // reportBindingSource
            // 
            this.reportBindingSource.DataMember = "Report";
            this.reportBindingSource.DataSource = this.debitInterestGenerationDataSet;
            // 
            // reportTableAdapter
            // 
            this.reportTableAdapter.ClearBeforeFill = true;
            // 
            // debitLetterTemplateBindingSource
            // 
            this.debitLetterTemplateBindingSource.DataMember = "DebitLetterTemplate";
            this.debitLetterTemplateBindingSource.DataSource = this.debitInterestGenerationDataSet;
            // 
            // debitLetterTemplateTableAdapter
            // 
            this.debitLetterTemplateTableAdapter.ClearBeforeFill = true;
            // 
            // partnerAddressBindingSource
            // 
            this.partnerAddressBindingSource.DataMember = "PartnerAddress";
            this.partnerAddressBindingSource.DataSource = this.debitInterestGenerationDataSet;
            // 
            // partnerAddressTableAdapter
            // 
            this.partnerAddressTableAdapter.ClearBeforeFill = true;
            // 
            // firmChannelBindingSource
            // 
            this.firmChannelBindingSource.DataMember = "FirmChannel";
            this.firmChannelBindingSource.DataSource = this.debitInterestGenerationDataSet;
            // 
            // firmChannelTableAdapter
            // 
            this.firmChannelTableAdapter.ClearBeforeFill = true;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // printSettingBtn
            // 
            this.printSettingBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.gear;
            this.printSettingBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printSettingBtn.Name = "printSettingBtn";
            this.printSettingBtn.Size = new System.Drawing.Size(134, 22);
            this.printSettingBtn.Text = "Nyomtatási beállítások";
            this.printSettingBtn.Click += new System.EventHandler(this.printSettingBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // showPreviewBtn
            // 
            this.showPreviewBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.preview;
            this.showPreviewBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showPreviewBtn.Name = "showPreviewBtn";
            this.showPreviewBtn.Size = new System.Drawing.Size(68, 22);
            this.showPreviewBtn.Text = "Előnézet";
            this.showPreviewBtn.Click += new System.EventHandler(this.showPreviewBtn_Click);
            // 
            // isSelectedColumn
            // 
            this.isSelectedColumn.DataPropertyName = "IsSelected";
            this.isSelectedColumn.HeaderText = "V";
            this.isSelectedColumn.Name = "isSelectedColumn";
            this.isSelectedColumn.Width = 30;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Partner (ügyfél)";
            this.nameColumn.Name = "nameColumn";
            // 
            // identifierColumn
            // 
            this.identifierColumn.DataPropertyName = "Identifier";
            this.identifierColumn.HeaderText = "Ügyletszám";
            this.identifierColumn.Name = "identifierColumn";
            this.identifierColumn.Width = 140;
            // 
            // lastInterestDateColumn
            // 
            this.lastInterestDateColumn.DataPropertyName = "LastInterestDate";
            this.lastInterestDateColumn.HeaderText = "Kamat dátum";
            this.lastInterestDateColumn.Name = "lastInterestDateColumn";
            this.lastInterestDateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.lastInterestDateColumn.ToolTipText = "Utolsó kamatterhelési dátum";
            this.lastInterestDateColumn.Width = 80;
            // 
            // oldPaidColumn
            // 
            this.oldPaidColumn.DataPropertyName = "OldPaid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.oldPaidColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.oldPaidColumn.HeaderText = "Korábban fizetve";
            this.oldPaidColumn.Name = "oldPaidColumn";
            this.oldPaidColumn.ReadOnly = true;
            this.oldPaidColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.oldPaidColumn.Visible = false;
            // 
            // newDebiColumn
            // 
            this.newDebiColumn.DataPropertyName = "NewDebit";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.newDebiColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.newDebiColumn.HeaderText = "Hátralék";
            this.newDebiColumn.Name = "newDebiColumn";
            this.newDebiColumn.ReadOnly = true;
            this.newDebiColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.newDebiColumn.ToolTipText = "Kamatterheléssel nélküli hátralék";
            this.newDebiColumn.Visible = false;
            this.newDebiColumn.Width = 90;
            // 
            // newPaidColumn
            // 
            this.newPaidColumn.DataPropertyName = "NewPaid";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.newPaidColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.newPaidColumn.HeaderText = "Fizetve";
            this.newPaidColumn.Name = "newPaidColumn";
            this.newPaidColumn.ReadOnly = true;
            this.newPaidColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.newPaidColumn.ToolTipText = "Utolsó kamatterhelés óta fizetve";
            this.newPaidColumn.Width = 90;
            // 
            // fullNameColumn
            // 
            this.fullNameColumn.DataPropertyName = "FullName";
            this.fullNameColumn.HeaderText = "FullName";
            this.fullNameColumn.Name = "fullNameColumn";
            this.fullNameColumn.Visible = false;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idColumn.Visible = false;
            this.idColumn.Width = 30;
            // 
            // debitDataGridViewTextBoxColumn
            // 
            this.debitDataGridViewTextBoxColumn.DataPropertyName = "Debit";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.debitDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.debitDataGridViewTextBoxColumn.HeaderText = "Debit";
            this.debitDataGridViewTextBoxColumn.Name = "debitDataGridViewTextBoxColumn";
            this.debitDataGridViewTextBoxColumn.ReadOnly = true;
            this.debitDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.debitDataGridViewTextBoxColumn.Visible = false;
            // 
            // partnerIdColumn
            // 
            this.partnerIdColumn.DataPropertyName = "PartnerId";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.partnerIdColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.partnerIdColumn.HeaderText = "PartnerId";
            this.partnerIdColumn.Name = "partnerIdColumn";
            this.partnerIdColumn.Visible = false;
            this.partnerIdColumn.Width = 30;
            // 
            // avatarIdColumn
            // 
            this.avatarIdColumn.DataPropertyName = "AvatarId";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.avatarIdColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.avatarIdColumn.HeaderText = "AvatarId";
            this.avatarIdColumn.Name = "avatarIdColumn";
            this.avatarIdColumn.Visible = false;
            this.avatarIdColumn.Width = 30;
            // 
            // DebitInterestGeneration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 658);
            this.MinimumSize = new System.Drawing.Size(255, 128);
            this.Name = "DebitInterestGeneration";
            this.Text = "Késedelmi kamatlevél generálás";
            this.Load += new System.EventHandler(this.DebitInterestGeneration_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.FilterPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.toolstripPanel.ResumeLayout(false);
            this.toolstripPanel.PerformLayout();
            this.signuotPanel.ResumeLayout(false);
            this.signuotPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestGenerationDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).EndInit();
            this.browserToolStrip.ResumeLayout(false);
            this.browserToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitLetterTemplateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitAquittanceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interestRateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestRateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerAddressBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmChannelBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel FilterPanel;
        private Gardatra.Custom.BrowserToolStrip browserToolStrip;
        private System.Windows.Forms.Panel panel1;
        private Gardatra.Custom.CBrowserGrid Browser;
        private Gardatra.Custom.DateEdit EndPaymentDateEdit;
        private System.Windows.Forms.Label EndPaymentDateLabel;
        private System.Windows.Forms.CheckBox AllFileCheckBox;
        private Gardatra.Custom.CComboBox DebitManagementFileCombo;
        private DebitInterestGenerationDataSet debitInterestGenerationDataSet;
        private System.Windows.Forms.BindingSource debitManagementFileBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitManagementFileTableAdapter debitManagementFileTableAdapter;
        private System.Windows.Forms.BindingSource debitInterestBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitInterestTableAdapter debitInterestTableAdapter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Gardatra.Conto.Partner.PartnerEdit PartnerEdit;
        private System.Windows.Forms.Label PartnerLabel;
        private System.Windows.Forms.BindingSource debitAquittanceBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitAquittanceTableAdapter debitAquittanceTableAdapter;
        private System.Windows.Forms.BindingSource interestRateBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.InterestRateTableAdapter interestRateTableAdapter;
        private System.Windows.Forms.BindingSource debitInterestRateBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitInterestRateTableAdapter debitInterestRateTableAdapter;
        private System.Windows.Forms.BindingSource reportBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.ReportTableAdapter reportTableAdapter;
        private System.Windows.Forms.BindingSource debitLetterTemplateBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitLetterTemplateTableAdapter debitLetterTemplateTableAdapter;
        private System.Windows.Forms.BindingSource partnerAddressBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.PartnerAddressTableAdapter partnerAddressTableAdapter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSelectedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn identifierColumn;
        private Gardatra.Custom.DateColumn lastInterestDateColumn;
        private Gardatra.Custom.DecimalColumn oldPaidColumn;
        private Gardatra.Custom.DecimalColumn newDebiColumn;
        private Gardatra.Custom.DecimalColumn newPaidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fullNameColumn;
        private Gardatra.Custom.IdentityColumn idColumn;
        private Gardatra.Custom.DecimalColumn debitDataGridViewTextBoxColumn;
        private Gardatra.Custom.IdentityColumn partnerIdColumn;
        private Gardatra.Custom.IdentityColumn avatarIdColumn;
        private System.Windows.Forms.BindingSource firmChannelBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.FirmChannelTableAdapter firmChannelTableAdapter;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Panel toolstripPanel;
        private System.Windows.Forms.Panel signuotPanel;
        private System.Windows.Forms.CheckBox signOutCheckBox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripButton printSettingBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton showPreviewBtn;
    }
}
