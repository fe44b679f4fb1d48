namespace Gardatra.Conto.DebitManagement
{
    partial class GroupedPackageSending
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

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupedPackageSending));
            this.Browser = new Gardatra.Custom.CBrowserGrid();
            this.selectColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.partnerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identifierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalAmountColumn = new Gardatra.Custom.DecimalColumn();
            this.paidAmountColumn = new Gardatra.Custom.DecimalColumn();
            this.balanceColumn = new Gardatra.Custom.DecimalColumn();
            this.emailAddressColumn = new Gardatra.Custom.TextColumn();
            this.phoneNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorTextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partnerIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Gardatra.Custom.IdentityColumn();
            this.avatarIdColumn = new Gardatra.Custom.IdentityColumn();
            this.debitManagementBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupedPackageSendingDataSet = new Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSet();
            this.browserToolStrip = new Gardatra.Custom.BrowserToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SearchEmailAddressBtn = new System.Windows.Forms.ToolStripButton();
            this.LetterParamBtn = new System.Windows.Forms.ToolStripButton();
            this.previewToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.previewBtn = new System.Windows.Forms.ToolStripButton();
            this.sablonLabel = new System.Windows.Forms.Label();
            this.emailTemplateCombo = new Gardatra.Custom.CComboBox();
            this.debitAmountDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.letterPrintDialogDataSet = new Gardatra.Conto.DebitManagement.LetterPrintDialogDataSet();
            this.lorlaliaEmailTemplateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitManagmentLetterFormBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.packageActionFormDataSet = new Gardatra.Conto.DebitManagement.PackageActionFormDataSet();
            this.FiltersPanel = new System.Windows.Forms.Panel();
            this.ClientNoCombo = new Gardatra.Custom.FComboBox();
            this.PartnerClientNoLabel = new System.Windows.Forms.Label();
            this.PartnerClientNoTextEdit = new Gardatra.Custom.TextEdit();
            this.todoGroupBox = new System.Windows.Forms.GroupBox();
            this.doNewTodoCheckBox = new System.Windows.Forms.CheckBox();
            this.eventDeadlineDateEdit = new Gardatra.Custom.DateEdit();
            this.dueDateLabel = new System.Windows.Forms.Label();
            this.changeStatusCheckBox = new System.Windows.Forms.CheckBox();
            this.eventDescriptionTxtBox = new System.Windows.Forms.TextBox();
            this.newStatusCombo = new Gardatra.Custom.CComboBox();
            this.debitManagementStatusBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.oldEvenLabel = new System.Windows.Forms.Label();
            this.eventTextBox = new System.Windows.Forms.TextBox();
            this.PartnerLabel = new System.Windows.Forms.Label();
            this.PartnerEdit = new Gardatra.Conto.Partner.PartnerEdit();
            this.DebitManagementFileCombo = new Gardatra.Custom.CComboBox();
            this.debitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FileComboLabel = new System.Windows.Forms.Label();
            this.StatusComboLabel = new System.Windows.Forms.Label();
            this.StatusCombo = new Gardatra.Custom.CComboBox();
            this.debitManagementStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.toolstripPanel = new System.Windows.Forms.Panel();
            this.signuotPanel = new System.Windows.Forms.Panel();
            this.signOutCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sepPanel = new System.Windows.Forms.Panel();
            this.debitManagementTableAdapter = new Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.DebitManagementTableAdapter();
            this.lorlaliaEmailTemplateTableAdapter = new Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.LorlaliaEmailTemplateTableAdapter();
            this.debitManagementStatusTableAdapter = new Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.DebitManagementStatusTableAdapter();
            this.debitManagmentLetterFormTableAdapter = new Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.DebitManagmentLetterFormTableAdapter();
            this.debitManagementBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.debitManagementTableAdapter1 = new Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.DebitManagementTableAdapter();
            this.firmChannelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.firmChannelTableAdapter = new Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.FirmChannelTableAdapter();
            this.debitAmountDetailTableAdapter = new Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.DebitAmountDetailTableAdapter();
            this.debitManagementEventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitManagementEventTableAdapter = new Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.DebitManagementEventTableAdapter();
            this.debitManagementFileTableAdapter = new Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.DebitManagementFileTableAdapter();
            this.smsTemplateCombo = new Gardatra.Custom.CComboBox();
            this.lorlaliaSmsTemplateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lorlaliaSmsTemplateTableAdapter = new Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.LorlaliaSmsTemplateTableAdapter();
            this.smsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.smsTableAdapter = new Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.SmsTableAdapter();
            this.smsDateLabel = new System.Windows.Forms.Label();
            this.smsDateEdit = new Gardatra.Custom.DateEdit();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupedPackageSendingDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).BeginInit();
            this.browserToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitAmountDetailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.letterPrintDialogDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaEmailTemplateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagmentLetterFormBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.packageActionFormDataSet)).BeginInit();
            this.FiltersPanel.SuspendLayout();
            this.todoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusBindingSource)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.toolstripPanel.SuspendLayout();
            this.signuotPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmChannelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaSmsTemplateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsBindingSource)).BeginInit();
            this.SuspendLayout();

            // FunctionPanel

            this.FunctionPanel.Controls.Add(this.smsDateEdit);
            this.FunctionPanel.Controls.Add(this.smsDateLabel);
            this.FunctionPanel.Controls.Add(this.smsTemplateCombo);
            this.FunctionPanel.Controls.Add(this.emailTemplateCombo);
            this.FunctionPanel.Controls.Add(this.sablonLabel);
            resources.ApplyResources(this.FunctionPanel, "FunctionPanel");
            this.FunctionPanel.Controls.SetChildIndex(this.sablonLabel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.emailTemplateCombo, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.smsTemplateCombo, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.smsDateLabel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.smsDateEdit, 0);
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Controls.Add(this.sepPanel);
            this.DataPanel.Controls.Add(this.bottomPanel);
            this.DataPanel.Controls.Add(this.FiltersPanel);
            resources.ApplyResources(this.DataPanel, "DataPanel");
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            this.formManager.FormRefresh += new System.EventHandler(this.Browser_RecRefreshCommand);
            resources.ApplyResources(this.FunctionSeparatorPanel, "FunctionSeparatorPanel");
            resources.ApplyResources(this.MainPanel, "MainPanel");

            // Browser

            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Browser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = System.Drawing.Color.White;
            this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectColumn,
            this.partnerNameColumn,
            this.identifierColumn,
            this.totalAmountColumn,
            this.paidAmountColumn,
            this.balanceColumn,
            this.emailAddressColumn,
            this.phoneNumberColumn,
            this.errorTextColumn,
            this.partnerIdColumn,
            this.idColumn,
            this.avatarIdColumn});
            this.Browser.DataSource = this.debitManagementBindingSource;
            resources.ApplyResources(this.Browser, "Browser");
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpen = false;
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            this.selectColumn.DataPropertyName = "Select";
            resources.ApplyResources(this.selectColumn, "selectColumn");
            this.selectColumn.Name = "selectColumn";
            this.partnerNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.partnerNameColumn.DataPropertyName = "PartnerName";
            resources.ApplyResources(this.partnerNameColumn, "partnerNameColumn");
            this.partnerNameColumn.Name = "partnerNameColumn";
            this.partnerNameColumn.ReadOnly = true;
            this.identifierColumn.DataPropertyName = "Identifier";
            resources.ApplyResources(this.identifierColumn, "identifierColumn");
            this.identifierColumn.Name = "identifierColumn";
            this.identifierColumn.ReadOnly = true;
            this.totalAmountColumn.DataPropertyName = "TotalAmount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.totalAmountColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.totalAmountColumn, "totalAmountColumn");
            this.totalAmountColumn.Name = "totalAmountColumn";
            this.totalAmountColumn.ReadOnly = true;
            this.totalAmountColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.paidAmountColumn.DataPropertyName = "PaidAmount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.paidAmountColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.paidAmountColumn, "paidAmountColumn");
            this.paidAmountColumn.Name = "paidAmountColumn";
            this.paidAmountColumn.ReadOnly = true;
            this.paidAmountColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.balanceColumn.DataPropertyName = "Balance";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.balanceColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.balanceColumn, "balanceColumn");
            this.balanceColumn.Name = "balanceColumn";
            this.balanceColumn.ReadOnly = true;
            this.balanceColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.emailAddressColumn.DataPropertyName = "EmailAddress";
            resources.ApplyResources(this.emailAddressColumn, "emailAddressColumn");
            this.emailAddressColumn.Name = "emailAddressColumn";
            this.emailAddressColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.phoneNumberColumn.DataPropertyName = "PhoneNumber";
            resources.ApplyResources(this.phoneNumberColumn, "phoneNumberColumn");
            this.phoneNumberColumn.Name = "phoneNumberColumn";
            resources.ApplyResources(this.errorTextColumn, "errorTextColumn");
            this.errorTextColumn.Name = "errorTextColumn";
            this.errorTextColumn.ReadOnly = true;
            this.partnerIdColumn.DataPropertyName = "PartnerId";
            resources.ApplyResources(this.partnerIdColumn, "partnerIdColumn");
            this.partnerIdColumn.Name = "partnerIdColumn";
            this.partnerIdColumn.ReadOnly = true;
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.idColumn, "idColumn");
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.avatarIdColumn.DataPropertyName = "AvatarId";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.avatarIdColumn.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.avatarIdColumn, "avatarIdColumn");
            this.avatarIdColumn.Name = "avatarIdColumn";
            this.avatarIdColumn.ReadOnly = true;

            // debitManagementBindingSource
            this.debitManagementBindingSource.DataMember = "DebitManagement";
            this.debitManagementBindingSource.DataSource = this.groupedPackageSendingDataSet;

            // groupedPackageSendingDataSet
            this.groupedPackageSendingDataSet.DataSetName = "GroupedPackageSendingDataSet";
            this.groupedPackageSendingDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            // browserToolStrip
            this.browserToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.browserToolStrip.BrowserGrid = this.Browser;
            this.browserToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.browserToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.SearchEmailAddressBtn,
            this.LetterParamBtn,
            this.previewToolStripSeparator,
            this.previewBtn});  
            resources.ApplyResources(this.browserToolStrip, "browserToolStrip");
            this.browserToolStrip.Name = "browserToolStrip";
            this.browserToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;

            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");

            // SearchEmailAddressBtn
            this.SearchEmailAddressBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.rec_browse;
            resources.ApplyResources(this.SearchEmailAddressBtn, "SearchEmailAddressBtn");
            this.SearchEmailAddressBtn.Name = "SearchEmailAddressBtn";
            this.SearchEmailAddressBtn.Click += new System.EventHandler(this.SearchEmailAddressBtn_Click);

            // LetterParamBtn
            this.LetterParamBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.gear;
            resources.ApplyResources(this.LetterParamBtn, "LetterParamBtn");
            this.LetterParamBtn.Name = "LetterParamBtn";
            this.LetterParamBtn.Click += new System.EventHandler(this.LetterParamBtn_Click);

            // previewToolStripSeparator
            this.previewToolStripSeparator.Name = "previewToolStripSeparator";
            resources.ApplyResources(this.previewToolStripSeparator, "previewToolStripSeparator");

            // previewBtn
            this.previewBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.preview;
            resources.ApplyResources(this.previewBtn, "previewBtn");
            this.previewBtn.Name = "previewBtn";
            this.previewBtn.Click += new System.EventHandler(this.previewBtn_Click);

            // sablonLabel
            resources.ApplyResources(this.sablonLabel, "sablonLabel");
            this.sablonLabel.Name = "sablonLabel";

            // emailTemplateCombo

            this.emailTemplateCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.emailTemplateCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.emailTemplateCombo.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.debitAmountDetailBindingSource, "Reference", true));
            this.emailTemplateCombo.DataSource = this.lorlaliaEmailTemplateBindingSource;
            this.emailTemplateCombo.DisplayMember = "Name";
            this.emailTemplateCombo.FormattingEnabled = true;
            resources.ApplyResources(this.emailTemplateCombo, "emailTemplateCombo");
            this.emailTemplateCombo.Name = "emailTemplateCombo";
            this.emailTemplateCombo.ValueMember = "Id";

            // debitAmountDetailBindingSource
            this.debitAmountDetailBindingSource.DataMember = "DebitAmountDetail";
            this.debitAmountDetailBindingSource.DataSource = this.letterPrintDialogDataSet;

            // letterPrintDialogDataSet
            this.letterPrintDialogDataSet.DataSetName = "LetterPrintDialogDataSet";
            this.letterPrintDialogDataSet.EnforceConstraints = false;
            this.letterPrintDialogDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            // lorlaliaEmailTemplateBindingSource
            this.lorlaliaEmailTemplateBindingSource.DataMember = "LorlaliaEmailTemplate";
            this.lorlaliaEmailTemplateBindingSource.DataSource = this.groupedPackageSendingDataSet;

            // debitManagmentLetterFormBindingSource
            this.debitManagmentLetterFormBindingSource.DataMember = "DebitManagmentLetterForm";
            this.debitManagmentLetterFormBindingSource.DataSource = this.packageActionFormDataSet;

            // packageActionFormDataSet
            this.packageActionFormDataSet.DataSetName = "PackageActionFormDataSet";
            this.packageActionFormDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            // FiltersPanel
            this.FiltersPanel.Controls.Add(this.ClientNoCombo);
            this.FiltersPanel.Controls.Add(this.PartnerClientNoLabel);
            this.FiltersPanel.Controls.Add(this.PartnerClientNoTextEdit);
            this.FiltersPanel.Controls.Add(this.todoGroupBox);
            this.FiltersPanel.Controls.Add(this.PartnerLabel);
            this.FiltersPanel.Controls.Add(this.PartnerEdit);
            this.FiltersPanel.Controls.Add(this.DebitManagementFileCombo);
            this.FiltersPanel.Controls.Add(this.FileComboLabel);
            this.FiltersPanel.Controls.Add(this.StatusComboLabel);
            this.FiltersPanel.Controls.Add(this.StatusCombo);
            resources.ApplyResources(this.FiltersPanel, "FiltersPanel");
            this.FiltersPanel.Name = "FiltersPanel";

            // ClientNoCombo
            resources.ApplyResources(this.ClientNoCombo, "ClientNoCombo");
            this.ClientNoCombo.Name = "ClientNoCombo";

            // PartnerClientNoLabel
            resources.ApplyResources(this.PartnerClientNoLabel, "PartnerClientNoLabel");
            this.PartnerClientNoLabel.Name = "PartnerClientNoLabel";

            // PartnerClientNoTextEdit
            this.PartnerClientNoTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.PartnerClientNoTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.PartnerClientNoTextEdit, "PartnerClientNoTextEdit");
            this.PartnerClientNoTextEdit.Name = "PartnerClientNoTextEdit";

            // todoGroupBox
            this.todoGroupBox.Controls.Add(this.doNewTodoCheckBox);
            this.todoGroupBox.Controls.Add(this.eventDeadlineDateEdit);
            this.todoGroupBox.Controls.Add(this.dueDateLabel);
            this.todoGroupBox.Controls.Add(this.changeStatusCheckBox);
            this.todoGroupBox.Controls.Add(this.eventDescriptionTxtBox);
            this.todoGroupBox.Controls.Add(this.newStatusCombo);
            this.todoGroupBox.Controls.Add(this.oldEvenLabel);
            this.todoGroupBox.Controls.Add(this.eventTextBox);
            resources.ApplyResources(this.todoGroupBox, "todoGroupBox");
            this.todoGroupBox.Name = "todoGroupBox";
            this.todoGroupBox.TabStop = false;

            // doNewTodoCheckBox
            resources.ApplyResources(this.doNewTodoCheckBox, "doNewTodoCheckBox");
            this.doNewTodoCheckBox.Name = "doNewTodoCheckBox";
            this.doNewTodoCheckBox.UseVisualStyleBackColor = true;
            this.doNewTodoCheckBox.CheckedChanged += new System.EventHandler(this.doNewTodoCheckBox_CheckedChanged);

            // eventDeadlineDateEdit
            this.eventDeadlineDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            resources.ApplyResources(this.eventDeadlineDateEdit, "eventDeadlineDateEdit");
            this.eventDeadlineDateEdit.Name = "eventDeadlineDateEdit";

            // dueDateLabel
            resources.ApplyResources(this.dueDateLabel, "dueDateLabel");
            this.dueDateLabel.Name = "dueDateLabel";

            // changeStatusCheckBox
            resources.ApplyResources(this.changeStatusCheckBox, "changeStatusCheckBox");
            this.changeStatusCheckBox.Name = "changeStatusCheckBox";
            this.changeStatusCheckBox.UseVisualStyleBackColor = true;
            this.changeStatusCheckBox.CheckedChanged += new System.EventHandler(this.changeStatusCheckBox_CheckedChanged);

            // eventDescriptionTxtBox
            resources.ApplyResources(this.eventDescriptionTxtBox, "eventDescriptionTxtBox");
            this.eventDescriptionTxtBox.Name = "eventDescriptionTxtBox";

            // newStatusCombo
            this.newStatusCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.newStatusCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.newStatusCombo.DataSource = this.debitManagementStatusBindingSource1;
            this.newStatusCombo.DisplayMember = "Name";
            resources.ApplyResources(this.newStatusCombo, "newStatusCombo");
            this.newStatusCombo.FormattingEnabled = true;
            this.newStatusCombo.Name = "newStatusCombo";
            this.newStatusCombo.ValueMember = "Id";

            // debitManagementStatusBindingSource1
            this.debitManagementStatusBindingSource1.DataMember = "DebitManagementStatus";
            this.debitManagementStatusBindingSource1.DataSource = this.groupedPackageSendingDataSet;

            // oldEvenLabel
            resources.ApplyResources(this.oldEvenLabel, "oldEvenLabel");
            this.oldEvenLabel.Name = "oldEvenLabel";

            // eventTextBox
            resources.ApplyResources(this.eventTextBox, "eventTextBox");
            this.eventTextBox.Name = "eventTextBox";

            // PartnerLabel
            resources.ApplyResources(this.PartnerLabel, "PartnerLabel");
            this.PartnerLabel.Name = "PartnerLabel";

            // PartnerEdit
            this.PartnerEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            resources.ApplyResources(this.PartnerEdit, "PartnerEdit");
            this.PartnerEdit.Name = "PartnerEdit";

            // DebitManagementFileCombo
            this.DebitManagementFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.DebitManagementFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DebitManagementFileCombo.DataSource = this.debitManagementFileBindingSource;
            this.DebitManagementFileCombo.DisplayMember = "Name";
            this.DebitManagementFileCombo.FormattingEnabled = true;
            resources.ApplyResources(this.DebitManagementFileCombo, "DebitManagementFileCombo");
            this.DebitManagementFileCombo.Name = "DebitManagementFileCombo";
            this.DebitManagementFileCombo.ValueMember = "Id";

            // debitManagementFileBindingSource
            this.debitManagementFileBindingSource.DataMember = "DebitManagementFile";
            this.debitManagementFileBindingSource.DataSource = this.groupedPackageSendingDataSet;

            // FileComboLabel
            resources.ApplyResources(this.FileComboLabel, "FileComboLabel");
            this.FileComboLabel.Name = "FileComboLabel";

            // StatusComboLabel
            resources.ApplyResources(this.StatusComboLabel, "StatusComboLabel");
            this.StatusComboLabel.Name = "StatusComboLabel";

            // StatusCombo
            this.StatusCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.StatusCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.StatusCombo.DataSource = this.debitManagementStatusBindingSource;
            this.StatusCombo.DisplayMember = "Name";
            this.StatusCombo.FormattingEnabled = true;
            resources.ApplyResources(this.StatusCombo, "StatusCombo");
            this.StatusCombo.Name = "StatusCombo";
            this.StatusCombo.ValueMember = "Id";

            // debitManagementStatusBindingSource
            this.debitManagementStatusBindingSource.DataMember = "DebitManagementStatus";
            this.debitManagementStatusBindingSource.DataSource = this.groupedPackageSendingDataSet;

            // bottomPanel
            this.bottomPanel.Controls.Add(this.toolstripPanel);
            this.bottomPanel.Controls.Add(this.signuotPanel);
            this.bottomPanel.Controls.Add(this.panel1);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";

            // toolstripPanel
            this.toolstripPanel.Controls.Add(this.browserToolStrip);
            resources.ApplyResources(this.toolstripPanel, "toolstripPanel");
            this.toolstripPanel.Name = "toolstripPanel";

            // signuotPanel
            this.signuotPanel.Controls.Add(this.signOutCheckBox);
            resources.ApplyResources(this.signuotPanel, "signuotPanel");
            this.signuotPanel.Name = "signuotPanel";

            // signOutCheckBox
            resources.ApplyResources(this.signOutCheckBox, "signOutCheckBox");
            this.signOutCheckBox.Name = "signOutCheckBox";
            this.signOutCheckBox.UseVisualStyleBackColor = true;
            this.signOutCheckBox.CheckedChanged += new System.EventHandler(this.signOutCheckBox_CheckedChanged);
 
            //panel1
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(160)))), ((int)(((byte)(150)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";

            // sepPanel
            this.sepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(160)))), ((int)(((byte)(150)))));
            resources.ApplyResources(this.sepPanel, "sepPanel");
            this.sepPanel.Name = "sepPanel";
 
            // debitManagementTableAdapter
            this.debitManagementTableAdapter.ClearBeforeFill = true;

            // lorlaliaEmailTemplateTableAdapter
            this.lorlaliaEmailTemplateTableAdapter.ClearBeforeFill = true;

            // debitManagementStatusTableAdapter
            this.debitManagementStatusTableAdapter.ClearBeforeFill = true;

            // debitManagmentLetterFormTableAdapter
            this.debitManagmentLetterFormTableAdapter.ClearBeforeFill = true;

            // debitManagementBindingSource1
            this.debitManagementBindingSource1.DataMember = "DebitManagement";
            this.debitManagementBindingSource1.DataSource = this.letterPrintDialogDataSet;

            // debitManagementTableAdapter1
            this.debitManagementTableAdapter1.ClearBeforeFill = true;

            // firmChannelBindingSource
            this.firmChannelBindingSource.DataMember = "FirmChannel";
            this.firmChannelBindingSource.DataSource = this.letterPrintDialogDataSet;

            // firmChannelTableAdapter
            this.firmChannelTableAdapter.ClearBeforeFill = true;

            // debitAmountDetailTableAdapter
            this.debitAmountDetailTableAdapter.ClearBeforeFill = true;

            // debitManagementEventBindingSource
            this.debitManagementEventBindingSource.DataMember = "DebitManagementEvent";
            this.debitManagementEventBindingSource.DataSource = this.groupedPackageSendingDataSet;

            // debitManagementEventTableAdapter
            this.debitManagementEventTableAdapter.ClearBeforeFill = true;

            // debitManagementFileTableAdapter
            this.debitManagementFileTableAdapter.ClearBeforeFill = true;

            // smsTemplateCombo
            this.smsTemplateCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.smsTemplateCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.smsTemplateCombo.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.debitAmountDetailBindingSource, "Reference", true));
            this.smsTemplateCombo.DataSource = this.lorlaliaSmsTemplateBindingSource;
            this.smsTemplateCombo.DisplayMember = "Name";
            this.smsTemplateCombo.FormattingEnabled = true;
            resources.ApplyResources(this.smsTemplateCombo, "smsTemplateCombo");
            this.smsTemplateCombo.Name = "smsTemplateCombo";
            this.smsTemplateCombo.ValueMember = "Id";
 
            // lorlaliaSmsTemplateBindingSource
            this.lorlaliaSmsTemplateBindingSource.DataMember = "LorlaliaSmsTemplate";
            this.lorlaliaSmsTemplateBindingSource.DataSource = this.groupedPackageSendingDataSet;

            // lorlaliaSmsTemplateTableAdapter
            this.lorlaliaSmsTemplateTableAdapter.ClearBeforeFill = true;

            // smsBindingSource
            this.smsBindingSource.DataMember = "Sms";
            this.smsBindingSource.DataSource = this.groupedPackageSendingDataSet;

            // smsTableAdapter
            this.smsTableAdapter.ClearBeforeFill = true;
            
            // smsDateLabel
            resources.ApplyResources(this.smsDateLabel, "smsDateLabel");
            this.smsDateLabel.Name = "smsDateLabel";
            
            // smsDateEdit
            this.smsDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            resources.ApplyResources(this.smsDateEdit, "smsDateEdit");
            this.smsDateEdit.Name = "smsDateEdit";
            
            // GroupedPackageSending
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Name = "GroupedPackageSending";
            this.Load += new System.EventHandler(this.GroupedPackageSending_Load);

            this.FunctionPanel.ResumeLayout(false);
            this.FunctionPanel.PerformLayout();
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupedPackageSendingDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).EndInit();
            this.browserToolStrip.ResumeLayout(false);
            this.browserToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitAmountDetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.letterPrintDialogDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaEmailTemplateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagmentLetterFormBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.packageActionFormDataSet)).EndInit();
            this.FiltersPanel.ResumeLayout(false);
            this.FiltersPanel.PerformLayout();
            this.todoGroupBox.ResumeLayout(false);
            this.todoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusBindingSource)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.toolstripPanel.ResumeLayout(false);
            this.toolstripPanel.PerformLayout();
            this.signuotPanel.ResumeLayout(false);
            this.signuotPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmChannelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaSmsTemplateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsBindingSource)).EndInit();
            this.ResumeLayout(false);
		}

        #endregion

        private Gardatra.Custom.CBrowserGrid Browser;
        private Gardatra.Custom.BrowserToolStrip browserToolStrip;
        private System.Windows.Forms.Label sablonLabel;
        private Gardatra.Custom.CComboBox emailTemplateCombo;
        private System.Windows.Forms.Panel FiltersPanel;
        private System.Windows.Forms.Panel sepPanel;
        private Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSet groupedPackageSendingDataSet;
        private System.Windows.Forms.BindingSource debitManagementBindingSource;
        private Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.DebitManagementTableAdapter debitManagementTableAdapter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton SearchEmailAddressBtn;
        private System.Windows.Forms.BindingSource lorlaliaEmailTemplateBindingSource;
        private Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.LorlaliaEmailTemplateTableAdapter lorlaliaEmailTemplateTableAdapter;
        private System.Windows.Forms.Label StatusComboLabel;
        private Gardatra.Custom.CComboBox StatusCombo;
        private Gardatra.Custom.CComboBox DebitManagementFileCombo;
        private System.Windows.Forms.Label FileComboLabel;
        private System.Windows.Forms.CheckBox changeStatusCheckBox;
        private Gardatra.Custom.CComboBox newStatusCombo;
        private System.Windows.Forms.BindingSource debitManagementStatusBindingSource;
        private Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.DebitManagementStatusTableAdapter debitManagementStatusTableAdapter;
        private System.Windows.Forms.ToolStripButton LetterParamBtn;
        private System.Windows.Forms.ToolStripSeparator previewToolStripSeparator;
        private System.Windows.Forms.ToolStripButton previewBtn;
        private Gardatra.Conto.DebitManagement.PackageActionFormDataSet packageActionFormDataSet;
        private System.Windows.Forms.BindingSource debitManagmentLetterFormBindingSource;
        private Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.DebitManagmentLetterFormTableAdapter debitManagmentLetterFormTableAdapter;
        private System.Windows.Forms.BindingSource debitManagementBindingSource1;
        private Gardatra.Conto.DebitManagement.LetterPrintDialogDataSet letterPrintDialogDataSet;
        private Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.DebitManagementTableAdapter debitManagementTableAdapter1;
        private System.Windows.Forms.BindingSource firmChannelBindingSource;
        private Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.FirmChannelTableAdapter firmChannelTableAdapter;
        private System.Windows.Forms.BindingSource debitAmountDetailBindingSource;
        private Gardatra.Conto.DebitManagement.LetterPrintDialogDataSetTableAdapters.DebitAmountDetailTableAdapter debitAmountDetailTableAdapter;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Panel signuotPanel;
        private System.Windows.Forms.Panel toolstripPanel;
        private System.Windows.Forms.CheckBox signOutCheckBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label PartnerLabel;
        private Gardatra.Conto.Partner.PartnerEdit PartnerEdit;
        private System.Windows.Forms.GroupBox todoGroupBox;
        private System.Windows.Forms.TextBox eventDescriptionTxtBox;
        private System.Windows.Forms.Label oldEvenLabel;
        private System.Windows.Forms.TextBox eventTextBox;
        private System.Windows.Forms.Label dueDateLabel;
        private System.Windows.Forms.CheckBox doNewTodoCheckBox;
        private Gardatra.Custom.DateEdit eventDeadlineDateEdit;
        private System.Windows.Forms.BindingSource debitManagementEventBindingSource;
        private Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.DebitManagementEventTableAdapter debitManagementEventTableAdapter;
        private System.Windows.Forms.BindingSource debitManagementStatusBindingSource1;
        private System.Windows.Forms.BindingSource debitManagementFileBindingSource;
        private Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.DebitManagementFileTableAdapter debitManagementFileTableAdapter;
        private Gardatra.Custom.FComboBox ClientNoCombo;
        private System.Windows.Forms.Label PartnerClientNoLabel;
        private Gardatra.Custom.TextEdit PartnerClientNoTextEdit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn identifierColumn;
        private Gardatra.Custom.DecimalColumn totalAmountColumn;
        private Gardatra.Custom.DecimalColumn paidAmountColumn;
        private Gardatra.Custom.DecimalColumn balanceColumn;
        private Gardatra.Custom.TextColumn emailAddressColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phoneNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorTextColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerIdColumn;
        private Gardatra.Custom.IdentityColumn idColumn;
        private Gardatra.Custom.IdentityColumn avatarIdColumn;
        private Gardatra.Custom.CComboBox smsTemplateCombo;
        private System.Windows.Forms.BindingSource lorlaliaSmsTemplateBindingSource;
        private Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.LorlaliaSmsTemplateTableAdapter lorlaliaSmsTemplateTableAdapter;

        private System.Windows.Forms.BindingSource smsBindingSource;
        private Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters.SmsTableAdapter smsTableAdapter;

        private Gardatra.Custom.DateEdit smsDateEdit;
        private System.Windows.Forms.Label smsDateLabel;

    }
}
