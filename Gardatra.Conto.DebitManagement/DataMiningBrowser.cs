/*
 * Shows debit management records in a read-only grid, filtered by the controls in the filter
 * panel. SafeLoad fills the file and status lookup tables behind the two combos and calls sv.Load.
 * Refill gathers every filter value and passes them to the debit management table adapter,
 * together with the grid's row cap and sv.ClientNoId. It then tints one cell in each row from that
 * row's status color. Opening a row shows that record in a dialog that cannot edit it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Conto.MailSender;
using Gardatra.Util;
using Gardatra.Base;
using Gardatra.Custom;
using Gardatra.Conto.Data;


namespace Gardatra.Conto.DebitManagement
{
	public class DataMiningBrowser : BrowserBase
	{
		/// <summary>
		/// Settings source; Refill passes its ClientNoId into every query, so SafeLoad calls
		/// sv.Load before any refresh.
		/// </summary>
		private SettingsValue sv = new SettingsValue();

		private CBrowserGrid Browser;
		private Gardatra.Custom.BrowserToolStrip browserToolStrip;
		private System.Windows.Forms.Label NameLabel;
		private Gardatra.Custom.FComboBox IdentifierCombo;
		private Gardatra.Custom.TextEdit IdentifierFilterEdit;
        private CComboBox DebitManagementFileCombo;
        private System.Windows.Forms.Label FileComboLabel;
        private Gardatra.Conto.Partner.PartnerEdit PartnerEdit;
        private System.Windows.Forms.Label PartnerClientNoLabel;
        private TextEdit PartnerClientNoTextEdit;
        private System.Windows.Forms.Label PartnerNameLabel;
        private FComboBox ClientNoCombo;
        private System.Windows.Forms.Label StatusComboLabel;
        private CComboBox StatusCombo;
        private FComboBox NameFilterCombo;
        private System.Windows.Forms.Label NameFilterLabel;
        private TextEdit NameFilterTextEdit;
        private DataMiningBrowserDataSet dataMiningBrowserDataSet;
        private System.Windows.Forms.BindingSource debitManagementStatusBindingSource;
        private Gardatra.Conto.DebitManagement.DataMiningBrowserDataSetTableAdapters.DebitManagementStatusTableAdapter debitManagementStatusTableAdapter;
        private System.Windows.Forms.BindingSource debitManagementFileBindingSource;
        private Gardatra.Conto.DebitManagement.DataMiningBrowserDataSetTableAdapters.DebitManagementFileTableAdapter debitManagementFileTableAdapter;
        private System.Windows.Forms.BindingSource debitManagementBindingSource;
        private Gardatra.Conto.DebitManagement.DataMiningBrowserDataSetTableAdapters.DebitManagementTableAdapter debitManagementTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn identifierDataGridViewTextBoxColumn;
        private DecimalColumn debitAmountDataGridViewTextBoxColumn;
        private DateColumn paymentDeadlineDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusNameDataGridViewTextBoxColumn;
        /// <summary>
        /// Unbound column with no DataPropertyName: its cells carry no data and only get a back
        /// color, painted by Refill.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colorColumn;
        /// <summary>
        /// Bound to StatusColor and read by Refill as a 32-bit ARGB value for the neighbouring
        /// colorColumn cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColorColumn;
        private IdentityColumn idColumn;
        private IdentityColumn avatarIdColumn;
        /// <summary>
        /// Read together with idColumn when a row is opened, to give the dialog its file id.
        /// </summary>
        private IdentityColumn debitManagementFileIdColumn;
        private System.Windows.Forms.Label label1;
        private DateEdit FromDateEdit;
        private DateEdit ToDateEdit;
        private Label DeadLineLabel;
        private Panel panel1;

		#region DataMining

		public DataMiningBrowser()
		{
			InitializeComponent();
			SetConnection();
			// Refill passes Browser.CurrentTopCount as the row cap for each query.
			Browser.TopCount = 100;
		}


		protected override void SafeLoad()
		{
            debitManagementFileTableAdapter.Fill(dataMiningBrowserDataSet.DebitManagementFile);
            // Binding the refilled table would leave the first file selected, so the selection is
            // cleared; SelectedValue is then null and Refill sends 0 for no file.
            DebitManagementFileCombo.SelectedIndex = -1;
            debitManagementStatusTableAdapter.Fill(dataMiningBrowserDataSet.DebitManagementStatus);
            // Same reset for status, so no status filter applies until the user picks one.
            StatusCombo.SelectedIndex = -1;
            sv.Load();
		}

		#endregion

        private void Refill()
		{
			string identifierFilter = SqlFilter.BuildFilter(IdentifierCombo.FilterType,IdentifierFilterEdit.Text);
			string clientnoFilter = SqlFilter.BuildFilter(ClientNoCombo.FilterType,PartnerClientNoTextEdit.Text);
			string nameFilter = SqlFilter.BuildFilter(NameFilterCombo.FilterType,NameFilterTextEdit.Text);

			// 0 stands for no chosen file; status and debitor below follow the same rule.
			int file = 0;
			if(DebitManagementFileCombo.SelectedValue != null)
			{
				file = (int) DebitManagementFileCombo.SelectedValue;
			}

            int status = 0;
            if (StatusCombo.SelectedValue != null)
            {
                status = (int)StatusCombo.SelectedValue;
            }

            int debitorId = 0;
            // An empty partner box gives 0; only typed text makes Refill read and cast
            // PartnerEdit.Value.
            if (PartnerEdit.TextLength > 0) debitorId = (int)PartnerEdit.Value;

            DateTime? fromDate = null;
            // A blank date edit gives null, so that end of the deadline range is left open.
            if (!FromDateEdit.DataField.IsNull) fromDate = (DateTime)FromDateEdit.Value;

            DateTime? toDate = null;
            if (!ToDateEdit.DataField.IsNull) toDate = (DateTime)ToDateEdit.Value;

            // ClearBeforeFill is set on this adapter, so each refill replaces the previous result
            // instead of appending to it.
            debitManagementTableAdapter.Fill(dataMiningBrowserDataSet.DebitManagement, Browser.CurrentTopCount, sv.ClientNoId,
				file, debitorId, identifierFilter, clientnoFilter, status, nameFilter, fromDate, toDate);

            // Runs after Fill because the bound rows are rebuilt and their cell styles start
            // fresh.
            foreach (DataGridViewRow row in Browser.Rows)
            {
                // Rows whose StatusColor is DBNull fail the int test and keep the grid's default
                // colors.
                if (row.Cells[statusColorColumn.Index].Value is int)
                {
                    // For example, -65536 is 0xFFFF0000, which is opaque red.
                    row.Cells[colorColumn.Index].Style.BackColor = Color.FromArgb((int)row.Cells[statusColorColumn.Index].Value);
                }
            }
		}


		private void Browser_RecRefreshCommand(object sender, EventArgs e)
		{
			Refill();
		}


		private void Browser_RecOpenCommand(object sender, EventArgs e)
		{
			// With no row selected, the open command does nothing.
			if(Browser.CurrentRow == null) return;

			// Both the Id cell and the DebitManagementFileId cell are unboxed straight to int, so
			// either column must hold an integer for the current row.
			DebitManagementDialog dlg = new DebitManagementDialog((int) Browser.CurrentRow.Cells[idColumn.Index].Value);
			// Set before SafeShowDialog so the record opens for viewing only.
			dlg.ReadOnly = true;
			dlg.DebitManagementFileId = (int) Browser.CurrentRow.Cells[debitManagementFileIdColumn.Index].Value;
			dlg.SafeShowDialog();
 
		}

        #region Component Designer generated code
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
            // components holds the three binding sources created with it, so they are disposed
            // here along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMiningBrowser));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Browser = new Gardatra.Custom.CBrowserGrid();
            this.partnerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identifierDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitAmountDataGridViewTextBoxColumn = new Gardatra.Custom.DecimalColumn();
            this.paymentDeadlineDataGridViewTextBoxColumn = new Gardatra.Custom.DateColumn();
            this.statusNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Gardatra.Custom.IdentityColumn();
            this.avatarIdColumn = new Gardatra.Custom.IdentityColumn();
            this.debitManagementFileIdColumn = new Gardatra.Custom.IdentityColumn();
            this.debitManagementBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataMiningBrowserDataSet = new Gardatra.Conto.DebitManagement.DataMiningBrowserDataSet();
            this.browserToolStrip = new Gardatra.Custom.BrowserToolStrip();
            this.NameLabel = new System.Windows.Forms.Label();
            this.IdentifierCombo = new Gardatra.Custom.FComboBox();
            this.IdentifierFilterEdit = new Gardatra.Custom.TextEdit();
            this.DebitManagementFileCombo = new Gardatra.Custom.CComboBox();
            this.debitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FileComboLabel = new System.Windows.Forms.Label();
            this.PartnerEdit = new Gardatra.Conto.Partner.PartnerEdit();
            this.PartnerNameLabel = new System.Windows.Forms.Label();
            this.PartnerClientNoTextEdit = new Gardatra.Custom.TextEdit();
            this.PartnerClientNoLabel = new System.Windows.Forms.Label();
            this.ClientNoCombo = new Gardatra.Custom.FComboBox();
            this.StatusCombo = new Gardatra.Custom.CComboBox();
            this.debitManagementStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.StatusComboLabel = new System.Windows.Forms.Label();
            this.NameFilterCombo = new Gardatra.Custom.FComboBox();
            this.NameFilterLabel = new System.Windows.Forms.Label();
            this.NameFilterTextEdit = new Gardatra.Custom.TextEdit();
            this.debitManagementStatusTableAdapter = new Gardatra.Conto.DebitManagement.DataMiningBrowserDataSetTableAdapters.DebitManagementStatusTableAdapter();
            this.debitManagementFileTableAdapter = new Gardatra.Conto.DebitManagement.DataMiningBrowserDataSetTableAdapters.DebitManagementFileTableAdapter();
            this.debitManagementTableAdapter = new Gardatra.Conto.DebitManagement.DataMiningBrowserDataSetTableAdapters.DebitManagementTableAdapter();
            this.label1 = new System.Windows.Forms.Label();
            this.FromDateEdit = new Gardatra.Custom.DateEdit();
            this.ToDateEdit = new Gardatra.Custom.DateEdit();
            this.DeadLineLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataMiningBrowserDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            resources.ApplyResources(this.FunctionPanel, "FunctionPanel");
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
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
            // FilterPanel
            // 
            resources.ApplyResources(this.FilterPanel, "FilterPanel");
            this.FilterPanel.Controls.Add(this.DeadLineLabel);
            this.FilterPanel.Controls.Add(this.label1);
            this.FilterPanel.Controls.Add(this.NameFilterTextEdit);
            this.FilterPanel.Controls.Add(this.FromDateEdit);
            this.FilterPanel.Controls.Add(this.NameFilterLabel);
            this.FilterPanel.Controls.Add(this.ToDateEdit);
            this.FilterPanel.Controls.Add(this.NameFilterCombo);
            this.FilterPanel.Controls.Add(this.StatusComboLabel);
            this.FilterPanel.Controls.Add(this.ClientNoCombo);
            this.FilterPanel.Controls.Add(this.PartnerClientNoLabel);
            this.FilterPanel.Controls.Add(this.StatusCombo);
            this.FilterPanel.Controls.Add(this.PartnerClientNoTextEdit);
            this.FilterPanel.Controls.Add(this.PartnerNameLabel);
            this.FilterPanel.Controls.Add(this.PartnerEdit);
            this.FilterPanel.Controls.Add(this.NameLabel);
            this.FilterPanel.Controls.Add(this.DebitManagementFileCombo);
            this.FilterPanel.Controls.Add(this.FileComboLabel);
            this.FilterPanel.Controls.Add(this.IdentifierCombo);
            this.FilterPanel.Controls.Add(this.IdentifierFilterEdit);
            this.FilterPanel.Controls.Add(this.panel1);
            this.FilterPanel.Controls.Add(this.browserToolStrip);
            this.FilterPanel.Controls.SetChildIndex(this.browserToolStrip, 0);
            this.FilterPanel.Controls.SetChildIndex(this.panel1, 0);
            this.FilterPanel.Controls.SetChildIndex(this.IdentifierFilterEdit, 0);
            this.FilterPanel.Controls.SetChildIndex(this.IdentifierCombo, 0);
            this.FilterPanel.Controls.SetChildIndex(this.FileComboLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.DebitManagementFileCombo, 0);
            this.FilterPanel.Controls.SetChildIndex(this.NameLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.PartnerEdit, 0);
            this.FilterPanel.Controls.SetChildIndex(this.PartnerNameLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.PartnerClientNoTextEdit, 0);
            this.FilterPanel.Controls.SetChildIndex(this.StatusCombo, 0);
            this.FilterPanel.Controls.SetChildIndex(this.PartnerClientNoLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.ClientNoCombo, 0);
            this.FilterPanel.Controls.SetChildIndex(this.StatusComboLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.NameFilterCombo, 0);
            this.FilterPanel.Controls.SetChildIndex(this.ToDateEdit, 0);
            this.FilterPanel.Controls.SetChildIndex(this.NameFilterLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.FromDateEdit, 0);
            this.FilterPanel.Controls.SetChildIndex(this.NameFilterTextEdit, 0);
            this.FilterPanel.Controls.SetChildIndex(this.label1, 0);
            this.FilterPanel.Controls.SetChildIndex(this.DeadLineLabel, 0);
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
            this.partnerNameDataGridViewTextBoxColumn,
            this.clientNoDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.identifierDataGridViewTextBoxColumn,
            this.debitAmountDataGridViewTextBoxColumn,
            this.paymentDeadlineDataGridViewTextBoxColumn,
            this.statusNameDataGridViewTextBoxColumn,
            this.colorColumn,
            this.statusColorColumn,
            this.idColumn,
            this.avatarIdColumn,
            this.debitManagementFileIdColumn});
            this.Browser.DataSource = this.debitManagementBindingSource;
            resources.ApplyResources(this.Browser, "Browser");
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.RecOpenCommand += new System.EventHandler(this.Browser_RecOpenCommand);
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            // 
            // partnerNameDataGridViewTextBoxColumn
            // 
            this.partnerNameDataGridViewTextBoxColumn.DataPropertyName = "PartnerName";
            resources.ApplyResources(this.partnerNameDataGridViewTextBoxColumn, "partnerNameDataGridViewTextBoxColumn");
            this.partnerNameDataGridViewTextBoxColumn.Name = "partnerNameDataGridViewTextBoxColumn";
            // 
            // clientNoDataGridViewTextBoxColumn
            // 
            this.clientNoDataGridViewTextBoxColumn.DataPropertyName = "ClientNo";
            resources.ApplyResources(this.clientNoDataGridViewTextBoxColumn, "clientNoDataGridViewTextBoxColumn");
            this.clientNoDataGridViewTextBoxColumn.Name = "clientNoDataGridViewTextBoxColumn";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // identifierDataGridViewTextBoxColumn
            // 
            this.identifierDataGridViewTextBoxColumn.DataPropertyName = "Identifier";
            resources.ApplyResources(this.identifierDataGridViewTextBoxColumn, "identifierDataGridViewTextBoxColumn");
            this.identifierDataGridViewTextBoxColumn.Name = "identifierDataGridViewTextBoxColumn";
            // 
            // debitAmountDataGridViewTextBoxColumn
            // 
            this.debitAmountDataGridViewTextBoxColumn.DataPropertyName = "DebitAmount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.debitAmountDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.debitAmountDataGridViewTextBoxColumn, "debitAmountDataGridViewTextBoxColumn");
            this.debitAmountDataGridViewTextBoxColumn.Name = "debitAmountDataGridViewTextBoxColumn";
            this.debitAmountDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // paymentDeadlineDataGridViewTextBoxColumn
            // 
            this.paymentDeadlineDataGridViewTextBoxColumn.DataPropertyName = "PaymentDeadline";
            resources.ApplyResources(this.paymentDeadlineDataGridViewTextBoxColumn, "paymentDeadlineDataGridViewTextBoxColumn");
            this.paymentDeadlineDataGridViewTextBoxColumn.Name = "paymentDeadlineDataGridViewTextBoxColumn";
            this.paymentDeadlineDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // statusNameDataGridViewTextBoxColumn
            // 
            this.statusNameDataGridViewTextBoxColumn.DataPropertyName = "StatusName";
            resources.ApplyResources(this.statusNameDataGridViewTextBoxColumn, "statusNameDataGridViewTextBoxColumn");
            this.statusNameDataGridViewTextBoxColumn.Name = "statusNameDataGridViewTextBoxColumn";
            // 
            // colorColumn
            // 
            resources.ApplyResources(this.colorColumn, "colorColumn");
            this.colorColumn.Name = "colorColumn";
            // 
            // statusColorColumn
            // 
            this.statusColorColumn.DataPropertyName = "StatusColor";
            resources.ApplyResources(this.statusColorColumn, "statusColorColumn");
            this.statusColorColumn.Name = "statusColorColumn";
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.idColumn, "idColumn");
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // avatarIdColumn
            // 
            this.avatarIdColumn.DataPropertyName = "AvatarId";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.avatarIdColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.avatarIdColumn, "avatarIdColumn");
            this.avatarIdColumn.Name = "avatarIdColumn";
            this.avatarIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // debitManagementFileIdColumn
            // 
            this.debitManagementFileIdColumn.DataPropertyName = "DebitManagementFileId";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.debitManagementFileIdColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.debitManagementFileIdColumn, "debitManagementFileIdColumn");
            this.debitManagementFileIdColumn.Name = "debitManagementFileIdColumn";
            this.debitManagementFileIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // debitManagementBindingSource
            // 
            this.debitManagementBindingSource.DataMember = "DebitManagement";
            this.debitManagementBindingSource.DataSource = this.dataMiningBrowserDataSet;
            // 
            // dataMiningBrowserDataSet
            // 
            this.dataMiningBrowserDataSet.DataSetName = "DataMiningBrowserDataSet";
            this.dataMiningBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "NameLabel");
            this.NameLabel.Name = "NameLabel";
            // 
            // IdentifierCombo
            // 
            resources.ApplyResources(this.IdentifierCombo, "IdentifierCombo");
            this.IdentifierCombo.Name = "IdentifierCombo";
            // 
            // IdentifierFilterEdit
            // 
            this.IdentifierFilterEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.IdentifierFilterEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.IdentifierFilterEdit, "IdentifierFilterEdit");
            this.IdentifierFilterEdit.Name = "IdentifierFilterEdit";
            // 
            // DebitManagementFileCombo
            // 
            this.DebitManagementFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.DebitManagementFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DebitManagementFileCombo.DataSource = this.debitManagementFileBindingSource;
            this.DebitManagementFileCombo.DisplayMember = "Name";
            this.DebitManagementFileCombo.FormattingEnabled = true;
            resources.ApplyResources(this.DebitManagementFileCombo, "DebitManagementFileCombo");
            this.DebitManagementFileCombo.Name = "DebitManagementFileCombo";
            this.DebitManagementFileCombo.ValueMember = "Id";
            // 
            // debitManagementFileBindingSource
            // 
            this.debitManagementFileBindingSource.DataMember = "DebitManagementFile";
            this.debitManagementFileBindingSource.DataSource = this.dataMiningBrowserDataSet;
            // 
            // FileComboLabel
            // 
            resources.ApplyResources(this.FileComboLabel, "FileComboLabel");
            this.FileComboLabel.Name = "FileComboLabel";
            // 
            // PartnerEdit
            // 
            this.PartnerEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            resources.ApplyResources(this.PartnerEdit, "PartnerEdit");
            this.PartnerEdit.Name = "PartnerEdit";
            // 
            // PartnerNameLabel
            // 
            resources.ApplyResources(this.PartnerNameLabel, "PartnerNameLabel");
            this.PartnerNameLabel.Name = "PartnerNameLabel";
            // 
            // PartnerClientNoTextEdit
            // 
            this.PartnerClientNoTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.PartnerClientNoTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.PartnerClientNoTextEdit, "PartnerClientNoTextEdit");
            this.PartnerClientNoTextEdit.Name = "PartnerClientNoTextEdit";
            // 
            // PartnerClientNoLabel
            // 
            resources.ApplyResources(this.PartnerClientNoLabel, "PartnerClientNoLabel");
            this.PartnerClientNoLabel.Name = "PartnerClientNoLabel";
            // 
            // ClientNoCombo
            // 
            resources.ApplyResources(this.ClientNoCombo, "ClientNoCombo");
            this.ClientNoCombo.Name = "ClientNoCombo";
            // 
            // StatusCombo
            // 
            this.StatusCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.StatusCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.StatusCombo.DataSource = this.debitManagementStatusBindingSource;
            this.StatusCombo.DisplayMember = "Name";
            this.StatusCombo.FormattingEnabled = true;
            resources.ApplyResources(this.StatusCombo, "StatusCombo");
            this.StatusCombo.Name = "StatusCombo";
            this.StatusCombo.ValueMember = "Id";
            // 
            // debitManagementStatusBindingSource
            // 
            this.debitManagementStatusBindingSource.DataMember = "DebitManagementStatus";
            this.debitManagementStatusBindingSource.DataSource = this.dataMiningBrowserDataSet;
            // 
            // StatusComboLabel
            // 
            resources.ApplyResources(this.StatusComboLabel, "StatusComboLabel");
            this.StatusComboLabel.Name = "StatusComboLabel";
            // 
            // NameFilterCombo
            // 
            resources.ApplyResources(this.NameFilterCombo, "NameFilterCombo");
            this.NameFilterCombo.Name = "NameFilterCombo";
            // 
            // NameFilterLabel
            // 
            resources.ApplyResources(this.NameFilterLabel, "NameFilterLabel");
            this.NameFilterLabel.Name = "NameFilterLabel";
            // 
            // NameFilterTextEdit
            // 
            this.NameFilterTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.NameFilterTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.NameFilterTextEdit, "NameFilterTextEdit");
            this.NameFilterTextEdit.Name = "NameFilterTextEdit";
            // 
            // debitManagementStatusTableAdapter
            // 
            this.debitManagementStatusTableAdapter.ClearBeforeFill = true;
            // 
            // debitManagementFileTableAdapter
            // 
            this.debitManagementFileTableAdapter.ClearBeforeFill = true;
            // 
            // debitManagementTableAdapter
            // 
            this.debitManagementTableAdapter.ClearBeforeFill = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FromDateEdit
            // 
            this.FromDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            resources.ApplyResources(this.FromDateEdit, "FromDateEdit");
            this.FromDateEdit.Name = "FromDateEdit";
            // 
            // ToDateEdit
            // 
            this.ToDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            resources.ApplyResources(this.ToDateEdit, "ToDateEdit");
            this.ToDateEdit.Name = "ToDateEdit";
            // 
            // DeadLineLabel
            // 
            resources.ApplyResources(this.DeadLineLabel, "DeadLineLabel");
            this.DeadLineLabel.Name = "DeadLineLabel";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Name = "DataMiningBrowser";
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.FilterPanel.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataMiningBrowserDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
