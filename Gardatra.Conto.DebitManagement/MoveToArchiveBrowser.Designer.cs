namespace Gardatra.Conto.DebitManagement
{
    partial class MoveToArchiveBrowser
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gardatra.Conto.DebitManagement.MoveToArchiveBrowser));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Browser = new Gardatra.Custom.CBrowserGrid();
            this.partnerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identifierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitAmountColumn = new Gardatra.Custom.DecimalColumn();
            this.paidAmountColumn = new Gardatra.Custom.DecimalColumn();
            this.idColumn = new Gardatra.Custom.IdentityColumn();
            this.debitManagementFileIdColumn = new Gardatra.Custom.IdentityColumn();
            this.checkBalancedDebitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.moveToArchiveBrowserDataSet = new Gardatra.Conto.DebitManagement.MoveToArchiveBrowserDataSet();
            this.browserToolStrip = new Gardatra.Custom.BrowserToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.RemoveRowBtn = new System.Windows.Forms.ToolStripButton();
            this.checkBalancedDebitTableAdapter = new Gardatra.Conto.DebitManagement.MoveToArchiveBrowserDataSetTableAdapters.CheckBalancedDebitTableAdapter();
            this.GoalFileCombo = new Gardatra.Custom.CComboBox();
            this.archiveDebitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.AllFileCheckBox = new System.Windows.Forms.CheckBox();
            this.SourceFileCombo = new Gardatra.Custom.CComboBox();
            this.debitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sourceGroupBox = new System.Windows.Forms.GroupBox();
            this.goalGroupBox = new System.Windows.Forms.GroupBox();
            this.debitManagementFileTableAdapter = new Gardatra.Conto.DebitManagement.MoveToArchiveBrowserDataSetTableAdapters.DebitManagementFileTableAdapter();
            this.archiveDebitManagementFileTableAdapter = new Gardatra.Conto.DebitManagement.MoveToArchiveBrowserDataSetTableAdapters.ArchiveDebitManagementFileTableAdapter();
            this.FiltersPanel = new System.Windows.Forms.Panel();
            this.SepPanel = new System.Windows.Forms.Panel();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBalancedDebitBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveToArchiveBrowserDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).BeginInit();
            this.browserToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.archiveDebitManagementFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).BeginInit();
            this.sourceGroupBox.SuspendLayout();
            this.goalGroupBox.SuspendLayout();
            this.FiltersPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            resources.ApplyResources(this.FunctionPanel, "FunctionPanel");
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Controls.Add(this.FiltersPanel);
            resources.ApplyResources(this.DataPanel, "DataPanel");
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // formManager
            // 
            this.formManager.FormRefresh += new System.EventHandler(this.Browser_RecRefreshCommand);
            // 
            // FunctionSeparatorPanel
            // 
            resources.ApplyResources(this.FunctionSeparatorPanel, "FunctionSeparatorPanel");
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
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
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.partnerNameColumn,
            this.identifierColumn,
            this.debitAmountColumn,
            this.paidAmountColumn,
            this.idColumn,
            this.debitManagementFileIdColumn});
            this.Browser.DataSource = this.checkBalancedDebitBindingSource;
            resources.ApplyResources(this.Browser, "Browser");
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.RecOpenCommand += new System.EventHandler(this.Browser_RecOpenCommand);
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            // 
            // partnerNameColumn
            // 
            this.partnerNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.partnerNameColumn.DataPropertyName = "PartnerName";
            resources.ApplyResources(this.partnerNameColumn, "partnerNameColumn");
            this.partnerNameColumn.Name = "partnerNameColumn";
            // 
            // identifierColumn
            // 
            this.identifierColumn.DataPropertyName = "Identifier";
            resources.ApplyResources(this.identifierColumn, "identifierColumn");
            this.identifierColumn.Name = "identifierColumn";
            // 
            // debitAmountColumn
            // 
            this.debitAmountColumn.DataPropertyName = "DebitAmount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.debitAmountColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.debitAmountColumn, "debitAmountColumn");
            this.debitAmountColumn.Name = "debitAmountColumn";
            this.debitAmountColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // paidAmountColumn
            // 
            this.paidAmountColumn.DataPropertyName = "PaidAmount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.paidAmountColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.paidAmountColumn, "paidAmountColumn");
            this.paidAmountColumn.Name = "paidAmountColumn";
            this.paidAmountColumn.ReadOnly = true;
            this.paidAmountColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.idColumn, "idColumn");
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // debitManagementFileIdColumn
            // 
            this.debitManagementFileIdColumn.DataPropertyName = "DebitManagementFileId";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.debitManagementFileIdColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.debitManagementFileIdColumn, "debitManagementFileIdColumn");
            this.debitManagementFileIdColumn.Name = "debitManagementFileIdColumn";
            // 
            // checkBalancedDebitBindingSource
            // 
            this.checkBalancedDebitBindingSource.DataMember = "CheckBalancedDebit";
            this.checkBalancedDebitBindingSource.DataSource = this.moveToArchiveBrowserDataSet;
            // 
            // moveToArchiveBrowserDataSet
            // 
            this.moveToArchiveBrowserDataSet.DataSetName = "MoveToArchiveBrowserDataSet";
            this.moveToArchiveBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // browserToolStrip
            // 
            this.browserToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.browserToolStrip.BrowserGrid = this.Browser;
            this.browserToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.browserToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.RemoveRowBtn});
            resources.ApplyResources(this.browserToolStrip, "browserToolStrip");
            this.browserToolStrip.Name = "browserToolStrip";
            this.browserToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // RemoveRowBtn
            // 
            this.RemoveRowBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.delete;
            resources.ApplyResources(this.RemoveRowBtn, "RemoveRowBtn");
            this.RemoveRowBtn.Name = "RemoveRowBtn";
            this.RemoveRowBtn.Click += new System.EventHandler(this.RemoveRowBtn_Click);
            // 
            // checkBalancedDebitTableAdapter
            // 
            this.checkBalancedDebitTableAdapter.ClearBeforeFill = true;
            // 
            // GoalFileCombo
            // 
            this.GoalFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.GoalFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.GoalFileCombo.DataSource = this.archiveDebitManagementFileBindingSource;
            this.GoalFileCombo.DisplayMember = "Name";
            this.GoalFileCombo.FormattingEnabled = true;
            resources.ApplyResources(this.GoalFileCombo, "GoalFileCombo");
            this.GoalFileCombo.Name = "GoalFileCombo";
            this.GoalFileCombo.ValueMember = "Id";
            // 
            // archiveDebitManagementFileBindingSource
            // 
            this.archiveDebitManagementFileBindingSource.DataMember = "ArchiveDebitManagementFile";
            this.archiveDebitManagementFileBindingSource.DataSource = this.moveToArchiveBrowserDataSet;
            // 
            // AllFileCheckBox
            // 
            resources.ApplyResources(this.AllFileCheckBox, "AllFileCheckBox");
            this.AllFileCheckBox.Checked = true;
            this.AllFileCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AllFileCheckBox.Name = "AllFileCheckBox";
            this.AllFileCheckBox.UseVisualStyleBackColor = true;
            this.AllFileCheckBox.CheckedChanged += new System.EventHandler(this.AllFileCheckBox_CheckedChanged);
            // 
            // SourceFileCombo
            // 
            this.SourceFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.SourceFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.SourceFileCombo.DataSource = this.debitManagementFileBindingSource;
            this.SourceFileCombo.DisplayMember = "Name";
            resources.ApplyResources(this.SourceFileCombo, "SourceFileCombo");
            this.SourceFileCombo.FormattingEnabled = true;
            this.SourceFileCombo.Name = "SourceFileCombo";
            this.SourceFileCombo.ValueMember = "Id";
            // 
            // debitManagementFileBindingSource
            // 
            this.debitManagementFileBindingSource.DataMember = "DebitManagementFile";
            this.debitManagementFileBindingSource.DataSource = this.moveToArchiveBrowserDataSet;
            // 
            // sourceGroupBox
            // 
            this.sourceGroupBox.Controls.Add(this.SourceFileCombo);
            this.sourceGroupBox.Controls.Add(this.AllFileCheckBox);
            resources.ApplyResources(this.sourceGroupBox, "sourceGroupBox");
            this.sourceGroupBox.Name = "sourceGroupBox";
            this.sourceGroupBox.TabStop = false;
            // 
            // goalGroupBox
            // 
            this.goalGroupBox.Controls.Add(this.GoalFileCombo);
            resources.ApplyResources(this.goalGroupBox, "goalGroupBox");
            this.goalGroupBox.Name = "goalGroupBox";
            this.goalGroupBox.TabStop = false;
            // 
            // debitManagementFileTableAdapter
            // 
            this.debitManagementFileTableAdapter.ClearBeforeFill = true;
            // 
            // archiveDebitManagementFileTableAdapter
            // 
            this.archiveDebitManagementFileTableAdapter.ClearBeforeFill = true;
            // 
            // FiltersPanel
            // 
            this.FiltersPanel.Controls.Add(this.browserToolStrip);
            this.FiltersPanel.Controls.Add(this.goalGroupBox);
            this.FiltersPanel.Controls.Add(this.sourceGroupBox);
            this.FiltersPanel.Controls.Add(this.SepPanel);
            resources.ApplyResources(this.FiltersPanel, "FiltersPanel");
            this.FiltersPanel.Name = "FiltersPanel";
            // 
            // SepPanel
            // 
            this.SepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(173)))), ((int)(((byte)(150)))));
            resources.ApplyResources(this.SepPanel, "SepPanel");
            this.SepPanel.Name = "SepPanel";
            // 
            // MoveToArchiveBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Name = "MoveToArchiveBrowser";
            this.Shown += new System.EventHandler(this.MoveToArchiveBrowser_Shown);
            this.Load += new System.EventHandler(this.MoveToArchiveBrowser_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBalancedDebitBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveToArchiveBrowserDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).EndInit();
            this.browserToolStrip.ResumeLayout(false);
            this.browserToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.archiveDebitManagementFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).EndInit();
            this.sourceGroupBox.ResumeLayout(false);
            this.sourceGroupBox.PerformLayout();
            this.goalGroupBox.ResumeLayout(false);
            this.FiltersPanel.ResumeLayout(false);
            this.FiltersPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Gardatra.Custom.CBrowserGrid Browser;
        private Gardatra.Custom.BrowserToolStrip browserToolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton RemoveRowBtn;
        private MoveToArchiveBrowserDataSet moveToArchiveBrowserDataSet;
        private System.Windows.Forms.BindingSource checkBalancedDebitBindingSource;
        private MoveToArchiveBrowserDataSetTableAdapters.CheckBalancedDebitTableAdapter checkBalancedDebitTableAdapter;
        private Gardatra.Custom.CComboBox GoalFileCombo;
        private System.Windows.Forms.CheckBox AllFileCheckBox;
        private Gardatra.Custom.CComboBox SourceFileCombo;
        private System.Windows.Forms.GroupBox goalGroupBox;
        private System.Windows.Forms.GroupBox sourceGroupBox;
        private System.Windows.Forms.BindingSource debitManagementFileBindingSource;
        private MoveToArchiveBrowserDataSetTableAdapters.DebitManagementFileTableAdapter debitManagementFileTableAdapter;
        private System.Windows.Forms.BindingSource archiveDebitManagementFileBindingSource;
        private MoveToArchiveBrowserDataSetTableAdapters.ArchiveDebitManagementFileTableAdapter archiveDebitManagementFileTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn identifierColumn;
        private Gardatra.Custom.DecimalColumn debitAmountColumn;
        private Gardatra.Custom.DecimalColumn paidAmountColumn;
        private Gardatra.Custom.IdentityColumn idColumn;
        private Gardatra.Custom.IdentityColumn debitManagementFileIdColumn;
        private System.Windows.Forms.Panel FiltersPanel;
        private System.Windows.Forms.Panel SepPanel;
    }
}
