namespace Gardatra.Conto.DebitManagement
{
	partial class PackageActionForm
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageActionForm));
			this.debitManagmentLetterFormBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.packageActionFormDataSet = new PackageActionFormDataSet();
			this.SmsFormatCombo = new Gardatra.Custom.CComboBox();
			this.lorlaliaSmsTemplateBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.EmailFormatCombo = new Gardatra.Custom.CComboBox();
			this.lorlaliaEmailTemplateBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.SmsRadioBtn = new System.Windows.Forms.RadioButton();
			this.EmailRadioBtn = new System.Windows.Forms.RadioButton();
			this.LetterRadioBtn = new System.Windows.Forms.RadioButton();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.ContactGroupBox = new System.Windows.Forms.GroupBox();
			this.ContactBrowser = new Gardatra.Custom.CBrowserGrid();
			this.contactNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.partnerContactBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.LetterGroupBox = new System.Windows.Forms.GroupBox();
			this.PrintPreviewButton = new Gardatra.Custom.CButton();
			this.PrintParamBtn = new System.Windows.Forms.Button();
			this.SmsGroupBox = new System.Windows.Forms.GroupBox();
			this.SmsLinkLabel = new System.Windows.Forms.LinkLabel();
			this.EmailGroupBox = new System.Windows.Forms.GroupBox();
			this.EmailLinkLabel = new System.Windows.Forms.LinkLabel();
			this.reportBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.partnerContactTableAdapter = new Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.PartnerContactTableAdapter();
			this.debitManagmentLetterFormTableAdapter = new Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.DebitManagmentLetterFormTableAdapter();
			this.debitManagementEventToEmailBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.debitManagementEventToEmailTableAdapter = new Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.DebitManagementEventToEmailTableAdapter();
			this.reportTableAdapter = new Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.ReportTableAdapter();
			this.DueDateEdit = new Gardatra.Custom.DateEdit();
			this.DueDateLabel = new System.Windows.Forms.Label();
			this.lorlaliaEmailTemplateTableAdapter = new Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.LorlaliaEmailTemplateTableAdapter();
			this.lorlaliaSmsTemplateTableAdapter = new Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.LorlaliaSmsTemplateTableAdapter();
			this.FunctionPanel.SuspendLayout();
			this.DataPanel.SuspendLayout();
			this.ButtonsPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.debitManagmentLetterFormBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.packageActionFormDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lorlaliaSmsTemplateBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lorlaliaEmailTemplateBindingSource)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.ContactGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ContactBrowser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.partnerContactBindingSource)).BeginInit();
			this.LetterGroupBox.SuspendLayout();
			this.SmsGroupBox.SuspendLayout();
			this.EmailGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.debitManagementEventToEmailBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// FunctionPanel
			// 
			this.FunctionPanel.Controls.Add(this.DueDateEdit);
			this.FunctionPanel.Controls.Add(this.DueDateLabel);
			this.FunctionPanel.Location = new System.Drawing.Point(0, 199);
			this.FunctionPanel.Size = new System.Drawing.Size(564, 39);
			this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
			this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
			this.FunctionPanel.Controls.SetChildIndex(this.DueDateLabel, 0);
			this.FunctionPanel.Controls.SetChildIndex(this.DueDateEdit, 0);
			// 
			// DataPanel
			// 
			this.DataPanel.Controls.Add(this.splitContainer1);
			this.DataPanel.Size = new System.Drawing.Size(564, 199);
			// 
			// ButtonsPanel
			// 
			this.ButtonsPanel.Location = new System.Drawing.Point(471, 1);
			// 
			// FunctionSeparatorPanel
			// 
			this.FunctionSeparatorPanel.Size = new System.Drawing.Size(564, 1);
			// 
			// MainPanel
			// 
			this.MainPanel.Size = new System.Drawing.Size(564, 238);
			// 
			// debitManagmentLetterFormBindingSource
			// 
			this.debitManagmentLetterFormBindingSource.DataMember = "DebitManagmentLetterForm";
			this.debitManagmentLetterFormBindingSource.DataSource = this.packageActionFormDataSet;
			// 
			// packageActionFormDataSet
			// 
			this.packageActionFormDataSet.DataSetName = "PackageActionFormDataSet";
			this.packageActionFormDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// SmsFormatCombo
			// 
			this.SmsFormatCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.SmsFormatCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.SmsFormatCombo.DataSource = this.lorlaliaSmsTemplateBindingSource;
			this.SmsFormatCombo.DisplayMember = "Name";
			this.SmsFormatCombo.FormattingEnabled = true;
			this.SmsFormatCombo.Location = new System.Drawing.Point(79, 31);
			this.SmsFormatCombo.Name = "SmsFormatCombo";
			this.SmsFormatCombo.Size = new System.Drawing.Size(177, 21);
			this.SmsFormatCombo.TabIndex = 99;
			this.SmsFormatCombo.ValueMember = "Id";
			// 
			// lorlaliaSmsTemplateBindingSource
			// 
			this.lorlaliaSmsTemplateBindingSource.DataMember = "LorlaliaSmsTemplate";
			this.lorlaliaSmsTemplateBindingSource.DataSource = this.packageActionFormDataSet;
			// 
			// EmailFormatCombo
			// 
			this.EmailFormatCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.EmailFormatCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.EmailFormatCombo.DataSource = this.lorlaliaEmailTemplateBindingSource;
			this.EmailFormatCombo.DisplayMember = "Name";
			this.EmailFormatCombo.FormattingEnabled = true;
			this.EmailFormatCombo.Location = new System.Drawing.Point(78, 30);
			this.EmailFormatCombo.Name = "EmailFormatCombo";
			this.EmailFormatCombo.Size = new System.Drawing.Size(177, 21);
			this.EmailFormatCombo.TabIndex = 98;
			this.EmailFormatCombo.ValueMember = "Id";
			// 
			// lorlaliaEmailTemplateBindingSource
			// 
			this.lorlaliaEmailTemplateBindingSource.DataMember = "LorlaliaEmailTemplate";
			this.lorlaliaEmailTemplateBindingSource.DataSource = this.packageActionFormDataSet;
			// 
			// SmsRadioBtn
			// 
			this.SmsRadioBtn.AutoSize = true;
			this.SmsRadioBtn.Location = new System.Drawing.Point(7, 12);
			this.SmsRadioBtn.Name = "SmsRadioBtn";
			this.SmsRadioBtn.Size = new System.Drawing.Size(77, 17);
			this.SmsRadioBtn.TabIndex = 101;
			this.SmsRadioBtn.Text = "Sms küldés";
			this.SmsRadioBtn.UseVisualStyleBackColor = true;
			this.SmsRadioBtn.CheckedChanged += new System.EventHandler(this.SmsRadioBtn_CheckedChanged);
			// 
			// EmailRadioBtn
			// 
			this.EmailRadioBtn.AutoSize = true;
			this.EmailRadioBtn.Location = new System.Drawing.Point(7, 11);
			this.EmailRadioBtn.Name = "EmailRadioBtn";
			this.EmailRadioBtn.Size = new System.Drawing.Size(82, 17);
			this.EmailRadioBtn.TabIndex = 102;
			this.EmailRadioBtn.Text = "Email küldés";
			this.EmailRadioBtn.UseVisualStyleBackColor = true;
			this.EmailRadioBtn.CheckedChanged += new System.EventHandler(this.EmailRadioBtn_CheckedChanged);
			// 
			// LetterRadioBtn
			// 
			this.LetterRadioBtn.AutoSize = true;
			this.LetterRadioBtn.Location = new System.Drawing.Point(7, 12);
			this.LetterRadioBtn.Name = "LetterRadioBtn";
			this.LetterRadioBtn.Size = new System.Drawing.Size(104, 17);
			this.LetterRadioBtn.TabIndex = 103;
			this.LetterRadioBtn.Text = "Levél nyomtatás";
			this.LetterRadioBtn.UseVisualStyleBackColor = true;
			this.LetterRadioBtn.CheckedChanged += new System.EventHandler(this.LetterRadioBtn_CheckedChanged);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.ContactGroupBox);
			this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 6);
			this.splitContainer1.Panel2.Controls.Add(this.LetterGroupBox);
			this.splitContainer1.Panel2.Controls.Add(this.SmsGroupBox);
			this.splitContainer1.Panel2.Controls.Add(this.EmailGroupBox);
			this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
			this.splitContainer1.Size = new System.Drawing.Size(564, 199);
			this.splitContainer1.SplitterDistance = 287;
			this.splitContainer1.TabIndex = 104;
			// 
			// ContactGroupBox
			// 
			this.ContactGroupBox.Controls.Add(this.ContactBrowser);
			this.ContactGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ContactGroupBox.Location = new System.Drawing.Point(6, 0);
			this.ContactGroupBox.Name = "ContactGroupBox";
			this.ContactGroupBox.Size = new System.Drawing.Size(281, 193);
			this.ContactGroupBox.TabIndex = 60;
			this.ContactGroupBox.TabStop = false;
			// 
			// ContactBrowser
			// 
			alternatingCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
			this.ContactBrowser.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
			this.ContactBrowser.AutoGenerateColumns = false;
			this.ContactBrowser.BackgroundColor = System.Drawing.Color.White;
			this.ContactBrowser.BorderStyle = System.Windows.Forms.BorderStyle.None;
			headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
			headerCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
			headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.ContactBrowser.ColumnHeadersDefaultCellStyle = headerCellStyle;
			this.ContactBrowser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.ContactBrowser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.contactNameColumn,
				this.valueColumn});
			this.ContactBrowser.DataSource = this.partnerContactBindingSource;
			this.ContactBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ContactBrowser.Location = new System.Drawing.Point(3, 17);
			this.ContactBrowser.MultiSelect = false;
			this.ContactBrowser.Name = "ContactBrowser";
			this.ContactBrowser.ShowDelete = false;
			this.ContactBrowser.ShowOpen = false;
			this.ContactBrowser.Size = new System.Drawing.Size(275, 173);
			this.ContactBrowser.TabIndex = 57;
			// 
			// contactNameColumn
			// 
			this.contactNameColumn.DataPropertyName = "ContactName";
			this.contactNameColumn.HeaderText = "Kapcsolattartó";
			this.contactNameColumn.Name = "contactNameColumn";
			this.contactNameColumn.ReadOnly = true;
			this.contactNameColumn.Width = 125;
			// 
			// valueColumn
			// 
			this.valueColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.valueColumn.DataPropertyName = "Value";
			this.valueColumn.HeaderText = "Elérhetőség";
			this.valueColumn.Name = "valueColumn";
			// 
			// partnerContactBindingSource
			// 
			this.partnerContactBindingSource.DataMember = "PartnerContact";
			this.partnerContactBindingSource.DataSource = this.packageActionFormDataSet;
			// 
			// LetterGroupBox
			// 
			this.LetterGroupBox.Controls.Add(this.PrintPreviewButton);
			this.LetterGroupBox.Controls.Add(this.PrintParamBtn);
			this.LetterGroupBox.Controls.Add(this.LetterRadioBtn);
			this.LetterGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LetterGroupBox.Location = new System.Drawing.Point(6, 120);
			this.LetterGroupBox.Name = "LetterGroupBox";
			this.LetterGroupBox.Size = new System.Drawing.Size(261, 73);
			this.LetterGroupBox.TabIndex = 106;
			this.LetterGroupBox.TabStop = false;
			// 
			// PrintPreviewButton
			// 
			this.PrintPreviewButton.Image = ((System.Drawing.Image)(resources.GetObject("PrintPreviewButton.Image")));
			this.PrintPreviewButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.PrintPreviewButton.Location = new System.Drawing.Point(171, 36);
			this.PrintPreviewButton.Name = "PrintPreviewButton";
			this.PrintPreviewButton.Size = new System.Drawing.Size(84, 30);
			this.PrintPreviewButton.TabIndex = 120;
			this.PrintPreviewButton.Text = "Előnézet";
			this.PrintPreviewButton.Click += new System.EventHandler(this.PrintPreviewButton_Click);
			// 
			// PrintParamBtn
			// 
			this.PrintParamBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.gear;
			this.PrintParamBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.PrintParamBtn.Location = new System.Drawing.Point(7, 36);
			this.PrintParamBtn.Name = "PrintParamBtn";
			this.PrintParamBtn.Size = new System.Drawing.Size(141, 30);
			this.PrintParamBtn.TabIndex = 119;
			this.PrintParamBtn.Text = "Nyomtatási beállítások";
			this.PrintParamBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.PrintParamBtn.UseVisualStyleBackColor = true;
			this.PrintParamBtn.Click += new System.EventHandler(this.PrintParamBtn_Click);
			// 
			// SmsGroupBox
			// 
			this.SmsGroupBox.Controls.Add(this.SmsLinkLabel);
			this.SmsGroupBox.Controls.Add(this.SmsFormatCombo);
			this.SmsGroupBox.Controls.Add(this.SmsRadioBtn);
			this.SmsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.SmsGroupBox.Location = new System.Drawing.Point(6, 60);
			this.SmsGroupBox.Name = "SmsGroupBox";
			this.SmsGroupBox.Size = new System.Drawing.Size(261, 60);
			this.SmsGroupBox.TabIndex = 105;
			this.SmsGroupBox.TabStop = false;
			// 
			// SmsLinkLabel
			// 
			this.SmsLinkLabel.AutoSize = true;
			this.SmsLinkLabel.Location = new System.Drawing.Point(24, 34);
			this.SmsLinkLabel.Name = "SmsLinkLabel";
			this.SmsLinkLabel.Size = new System.Drawing.Size(49, 13);
			this.SmsLinkLabel.TabIndex = 107;
			this.SmsLinkLabel.TabStop = true;
			this.SmsLinkLabel.Text = "Sablon:*";
			this.SmsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SmsLinkLabel_LinkClicked);
			// 
			// EmailGroupBox
			// 
			this.EmailGroupBox.Controls.Add(this.EmailLinkLabel);
			this.EmailGroupBox.Controls.Add(this.EmailFormatCombo);
			this.EmailGroupBox.Controls.Add(this.EmailRadioBtn);
			this.EmailGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.EmailGroupBox.Location = new System.Drawing.Point(6, 0);
			this.EmailGroupBox.Name = "EmailGroupBox";
			this.EmailGroupBox.Size = new System.Drawing.Size(261, 60);
			this.EmailGroupBox.TabIndex = 104;
			this.EmailGroupBox.TabStop = false;
			// 
			// EmailLinkLabel
			// 
			this.EmailLinkLabel.AutoSize = true;
			this.EmailLinkLabel.Location = new System.Drawing.Point(24, 33);
			this.EmailLinkLabel.Name = "EmailLinkLabel";
			this.EmailLinkLabel.Size = new System.Drawing.Size(49, 13);
			this.EmailLinkLabel.TabIndex = 108;
			this.EmailLinkLabel.TabStop = true;
			this.EmailLinkLabel.Text = "Sablon:*";
			this.EmailLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EmailLinkLabel_LinkClicked);
			// 
			// reportBindingSource
			// 
			this.reportBindingSource.DataMember = "Report";
			this.reportBindingSource.DataSource = this.packageActionFormDataSet;
			// 
			// partnerContactTableAdapter
			// 
			this.partnerContactTableAdapter.ClearBeforeFill = true;
			// 
			// debitManagmentLetterFormTableAdapter
			// 
			this.debitManagmentLetterFormTableAdapter.ClearBeforeFill = true;
			// 
			// debitManagementEventToEmailBindingSource
			// 
			this.debitManagementEventToEmailBindingSource.DataMember = "DebitManagementEventToEmail";
			this.debitManagementEventToEmailBindingSource.DataSource = this.packageActionFormDataSet;
			// 
			// debitManagementEventToEmailTableAdapter
			// 
			this.debitManagementEventToEmailTableAdapter.ClearBeforeFill = true;
			// 
			// reportTableAdapter
			// 
			this.reportTableAdapter.ClearBeforeFill = true;
			// 
			// DueDateEdit
			// 
			this.DueDateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DueDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.DueDateEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.DueDateEdit.Location = new System.Drawing.Point(384, 9);
			this.DueDateEdit.Name = "DueDateEdit";
			this.DueDateEdit.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.DueDateEdit.Size = new System.Drawing.Size(81, 21);
			this.DueDateEdit.TabIndex = 113;
			// 
			// DueDateLabel
			// 
			this.DueDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DueDateLabel.AutoSize = true;
			this.DueDateLabel.Location = new System.Drawing.Point(233, 13);
			this.DueDateLabel.Name = "DueDateLabel";
			this.DueDateLabel.Size = new System.Drawing.Size(145, 13);
			this.DueDateLabel.TabIndex = 112;
			this.DueDateLabel.Text = "Email/Sms küldés időpontja:*";
			// 
			// lorlaliaEmailTemplateTableAdapter
			// 
			this.lorlaliaEmailTemplateTableAdapter.ClearBeforeFill = true;
			// 
			// lorlaliaSmsTemplateTableAdapter
			// 
			this.lorlaliaSmsTemplateTableAdapter.ClearBeforeFill = true;
			// 
			// PackageActionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(564, 293);
			this.MaximumSize = new System.Drawing.Size(580, 371);
			this.MinimumSize = new System.Drawing.Size(263, 133);
			this.Name = "PackageActionForm";
			this.ShowInfoLabel = true;
			this.Text = "Küldemény kezelés";
			this.Load += new System.EventHandler(this.PackageActionForm_Load);
			this.FunctionPanel.ResumeLayout(false);
			this.FunctionPanel.PerformLayout();
			this.DataPanel.ResumeLayout(false);
			this.ButtonsPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.debitManagmentLetterFormBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.packageActionFormDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lorlaliaSmsTemplateBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lorlaliaEmailTemplateBindingSource)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ContactGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ContactBrowser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.partnerContactBindingSource)).EndInit();
			this.LetterGroupBox.ResumeLayout(false);
			this.LetterGroupBox.PerformLayout();
			this.SmsGroupBox.ResumeLayout(false);
			this.SmsGroupBox.PerformLayout();
			this.EmailGroupBox.ResumeLayout(false);
			this.EmailGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.debitManagementEventToEmailBindingSource)).EndInit();
			this.ResumeLayout(false);
		}

		private Gardatra.Custom.CComboBox SmsFormatCombo;
		private Gardatra.Custom.CComboBox EmailFormatCombo;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.RadioButton LetterRadioBtn;
		private System.Windows.Forms.RadioButton EmailRadioBtn;
		private System.Windows.Forms.RadioButton SmsRadioBtn;
		private Gardatra.Custom.CBrowserGrid ContactBrowser;
		private System.Windows.Forms.BindingSource partnerContactBindingSource;
		private PackageActionFormDataSet packageActionFormDataSet;
		private Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.PartnerContactTableAdapter partnerContactTableAdapter;
		private System.Windows.Forms.DataGridViewTextBoxColumn contactNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
		private System.Windows.Forms.BindingSource debitManagmentLetterFormBindingSource;
		private Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.DebitManagmentLetterFormTableAdapter debitManagmentLetterFormTableAdapter;
		private System.Windows.Forms.BindingSource debitManagementEventToEmailBindingSource;
		private Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.DebitManagementEventToEmailTableAdapter debitManagementEventToEmailTableAdapter;
		private System.Windows.Forms.GroupBox EmailGroupBox;
		private System.Windows.Forms.GroupBox SmsGroupBox;
		private System.Windows.Forms.GroupBox LetterGroupBox;
		private System.Windows.Forms.GroupBox ContactGroupBox;
		private System.Windows.Forms.BindingSource reportBindingSource;
		private Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.ReportTableAdapter reportTableAdapter;
		private Gardatra.Custom.DateEdit DueDateEdit;
		private System.Windows.Forms.Label DueDateLabel;
		private System.Windows.Forms.BindingSource lorlaliaEmailTemplateBindingSource;
		private Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.LorlaliaEmailTemplateTableAdapter lorlaliaEmailTemplateTableAdapter;
		private System.Windows.Forms.BindingSource lorlaliaSmsTemplateBindingSource;
		private Gardatra.Conto.DebitManagement.PackageActionFormDataSetTableAdapters.LorlaliaSmsTemplateTableAdapter lorlaliaSmsTemplateTableAdapter;
		private System.Windows.Forms.LinkLabel EmailLinkLabel;
		private System.Windows.Forms.LinkLabel SmsLinkLabel;
		private Gardatra.Custom.CButton PrintPreviewButton;
		private System.Windows.Forms.Button PrintParamBtn;
	}
}
