namespace Gardatra.Conto.DebitManagement
{
    partial class CheckDebitBrowser
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckDebitBrowser));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Browser = new Gardatra.Custom.CBrowserGrid();
            this.partnerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalAmountDataGridViewTextBoxColumn = new Gardatra.Custom.DecimalColumn();
            this.paidAmountDataGridViewTextBoxColumn = new Gardatra.Custom.DecimalColumn();
            this.balanceDataGridViewTextBoxColumn = new Gardatra.Custom.DecimalColumn();
            this.partnerIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkDebitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkDebitBrowserDataSet = new Gardatra.Conto.DebitManagement.CheckDebitBrowserDataSet();
            this.browserToolStrip = new Gardatra.Custom.BrowserToolStrip();
            this.DebitManagementFileCombo = new Gardatra.Custom.CComboBox();
            this.debitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FileComboLabel = new System.Windows.Forms.Label();
            this.AllFileCheckBox = new System.Windows.Forms.CheckBox();
            this.checkDebitTableAdapter = new Gardatra.Conto.DebitManagement.CheckDebitBrowserDataSetTableAdapters.CheckDebitTableAdapter();
            this.debitManagementFileTableAdapter = new Gardatra.Conto.DebitManagement.CheckDebitBrowserDataSetTableAdapters.DebitManagementFileTableAdapter();
            this.SummaryPanel = new System.Windows.Forms.Panel();
            this.totalDecimalLabel = new Gardatra.Custom.DecimalLabel();
            this.paidDecimalLabel = new Gardatra.Custom.DecimalLabel();
            this.balanceDecimalLabel = new Gardatra.Custom.DecimalLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SummaryLabel = new System.Windows.Forms.Label();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebitBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebitBrowserDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).BeginInit();
            this.SummaryPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            resources.ApplyResources(this.FunctionPanel, "FunctionPanel");
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Controls.Add(this.SummaryPanel);
            resources.ApplyResources(this.DataPanel, "DataPanel");
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // formManager
            // 
            this.formManager.FormRefresh += new System.EventHandler(this.Browser_RecRefreshCommand);
            // 
            // FilterPanel
            // 
            resources.ApplyResources(this.FilterPanel, "FilterPanel");
            this.FilterPanel.Controls.Add(this.browserToolStrip);
            this.FilterPanel.Controls.Add(this.AllFileCheckBox);
            this.FilterPanel.Controls.Add(this.DebitManagementFileCombo);
            this.FilterPanel.Controls.Add(this.FileComboLabel);
            this.FilterPanel.Controls.SetChildIndex(this.FileComboLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.DebitManagementFileCombo, 0);
            this.FilterPanel.Controls.SetChildIndex(this.AllFileCheckBox, 0);
            this.FilterPanel.Controls.SetChildIndex(this.browserToolStrip, 0);
            // 
            // SelectPanel
            // 
            resources.ApplyResources(this.SelectPanel, "SelectPanel");
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Browser
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Browser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = System.Drawing.Color.White;
            this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.partnerNameDataGridViewTextBoxColumn,
            this.totalAmountDataGridViewTextBoxColumn,
            this.paidAmountDataGridViewTextBoxColumn,
            this.balanceDataGridViewTextBoxColumn,
            this.partnerIdDataGridViewTextBoxColumn});
            this.Browser.DataSource = this.checkDebitBindingSource;
            resources.ApplyResources(this.Browser, "Browser");
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpen = false;
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            // 
            // partnerNameDataGridViewTextBoxColumn
            // 
            this.partnerNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.partnerNameDataGridViewTextBoxColumn.DataPropertyName = "PartnerName";
            resources.ApplyResources(this.partnerNameDataGridViewTextBoxColumn, "partnerNameDataGridViewTextBoxColumn");
            this.partnerNameDataGridViewTextBoxColumn.Name = "partnerNameDataGridViewTextBoxColumn";
            // 
            // totalAmountDataGridViewTextBoxColumn
            // 
            this.totalAmountDataGridViewTextBoxColumn.DataPropertyName = "TotalAmount";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.totalAmountDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.totalAmountDataGridViewTextBoxColumn, "totalAmountDataGridViewTextBoxColumn");
            this.totalAmountDataGridViewTextBoxColumn.Name = "totalAmountDataGridViewTextBoxColumn";
            this.totalAmountDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalAmountDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // paidAmountDataGridViewTextBoxColumn
            // 
            this.paidAmountDataGridViewTextBoxColumn.DataPropertyName = "PaidAmount";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.paidAmountDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.paidAmountDataGridViewTextBoxColumn, "paidAmountDataGridViewTextBoxColumn");
            this.paidAmountDataGridViewTextBoxColumn.Name = "paidAmountDataGridViewTextBoxColumn";
            this.paidAmountDataGridViewTextBoxColumn.ReadOnly = true;
            this.paidAmountDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // balanceDataGridViewTextBoxColumn
            // 
            this.balanceDataGridViewTextBoxColumn.DataPropertyName = "Balance";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.balanceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.balanceDataGridViewTextBoxColumn, "balanceDataGridViewTextBoxColumn");
            this.balanceDataGridViewTextBoxColumn.Name = "balanceDataGridViewTextBoxColumn";
            this.balanceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // partnerIdDataGridViewTextBoxColumn
            // 
            this.partnerIdDataGridViewTextBoxColumn.DataPropertyName = "PartnerId";
            resources.ApplyResources(this.partnerIdDataGridViewTextBoxColumn, "partnerIdDataGridViewTextBoxColumn");
            this.partnerIdDataGridViewTextBoxColumn.Name = "partnerIdDataGridViewTextBoxColumn";
            // 
            // checkDebitBindingSource
            // 
            this.checkDebitBindingSource.DataMember = "CheckDebit";
            this.checkDebitBindingSource.DataSource = this.checkDebitBrowserDataSet;
            // 
            // checkDebitBrowserDataSet
            // 
            this.checkDebitBrowserDataSet.DataSetName = "CheckDebitBrowserDataSet";
            this.checkDebitBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // browserToolStrip
            // 
            this.browserToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.browserToolStrip.BrowserGrid = this.Browser;
            this.browserToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            resources.ApplyResources(this.browserToolStrip, "browserToolStrip");
            this.browserToolStrip.Name = "browserToolStrip";
            this.browserToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // DebitManagementFileCombo
            // 
            this.DebitManagementFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.DebitManagementFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DebitManagementFileCombo.DataSource = this.debitManagementFileBindingSource;
            this.DebitManagementFileCombo.DisplayMember = "Name";
            resources.ApplyResources(this.DebitManagementFileCombo, "DebitManagementFileCombo");
            this.DebitManagementFileCombo.FormattingEnabled = true;
            this.DebitManagementFileCombo.Name = "DebitManagementFileCombo";
            this.DebitManagementFileCombo.ValueMember = "Id";
            // 
            // debitManagementFileBindingSource
            // 
            this.debitManagementFileBindingSource.DataMember = "DebitManagementFile";
            this.debitManagementFileBindingSource.DataSource = this.checkDebitBrowserDataSet;
            // 
            // FileComboLabel
            // 
            resources.ApplyResources(this.FileComboLabel, "FileComboLabel");
            this.FileComboLabel.Name = "FileComboLabel";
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
            // checkDebitTableAdapter
            // 
            this.checkDebitTableAdapter.ClearBeforeFill = true;
            // 
            // debitManagementFileTableAdapter
            // 
            this.debitManagementFileTableAdapter.ClearBeforeFill = true;
            // 
            // SummaryPanel
            // 
            this.SummaryPanel.Controls.Add(this.totalDecimalLabel);
            this.SummaryPanel.Controls.Add(this.paidDecimalLabel);
            this.SummaryPanel.Controls.Add(this.balanceDecimalLabel);
            this.SummaryPanel.Controls.Add(this.panel1);
            this.SummaryPanel.Controls.Add(this.SummaryLabel);
            resources.ApplyResources(this.SummaryPanel, "SummaryPanel");
            this.SummaryPanel.Name = "SummaryPanel";
            // 
            // totalDecimalLabel
            // 
            resources.ApplyResources(this.totalDecimalLabel, "totalDecimalLabel");
            this.totalDecimalLabel.Name = "totalDecimalLabel";
            // 
            // paidDecimalLabel
            // 
            resources.ApplyResources(this.paidDecimalLabel, "paidDecimalLabel");
            this.paidDecimalLabel.Name = "paidDecimalLabel";
            // 
            // balanceDecimalLabel
            // 
            resources.ApplyResources(this.balanceDecimalLabel, "balanceDecimalLabel");
            this.balanceDecimalLabel.Name = "balanceDecimalLabel";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // SummaryLabel
            // 
            resources.ApplyResources(this.SummaryLabel, "SummaryLabel");
            this.SummaryLabel.Name = "SummaryLabel";
            // 
            // CheckDebitBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Name = "CheckDebitBrowser";
            this.Shown += new System.EventHandler(this.CheckDebitBrowser_Shown);
            this.Load += new System.EventHandler(this.CheckDebitBrowser_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.FilterPanel.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebitBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebitBrowserDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).EndInit();
            this.SummaryPanel.ResumeLayout(false);
            this.SummaryPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Gardatra.Custom.CBrowserGrid Browser;
        private Gardatra.Custom.BrowserToolStrip browserToolStrip;
        private Gardatra.Custom.CComboBox DebitManagementFileCombo;
        private System.Windows.Forms.Label FileComboLabel;
        private System.Windows.Forms.CheckBox AllFileCheckBox;
        private System.Windows.Forms.BindingSource checkDebitBindingSource;
        private CheckDebitBrowserDataSet checkDebitBrowserDataSet;
        private Gardatra.Conto.DebitManagement.CheckDebitBrowserDataSetTableAdapters.CheckDebitTableAdapter checkDebitTableAdapter;
        private System.Windows.Forms.BindingSource debitManagementFileBindingSource;
        private Gardatra.Conto.DebitManagement.CheckDebitBrowserDataSetTableAdapters.DebitManagementFileTableAdapter debitManagementFileTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerNameDataGridViewTextBoxColumn;
        private Gardatra.Custom.DecimalColumn totalAmountDataGridViewTextBoxColumn;
        private Gardatra.Custom.DecimalColumn paidAmountDataGridViewTextBoxColumn;
        private Gardatra.Custom.DecimalColumn balanceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel SummaryPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label SummaryLabel;
        private Gardatra.Custom.DecimalLabel totalDecimalLabel;
        private Gardatra.Custom.DecimalLabel paidDecimalLabel;
        private Gardatra.Custom.DecimalLabel balanceDecimalLabel;
    }
}
