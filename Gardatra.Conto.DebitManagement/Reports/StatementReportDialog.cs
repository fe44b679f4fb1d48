/*
 * Implements a print dialog that gathers a partner, a date range, a case-file choice and an event
 * category, then loads a typed dataset and passes it to the report loader. On Load, the file and
 * category lookups are filled. Picking a period writes both date edits, and the radio buttons
 * switch the file combo on or off. PrepareReport reads those controls and fills the main case
 * table first, stopping if it is empty. It then fills the detail tables in the same dataset and
 * sets the range formulas.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Gardatra.Conto.DebitManagement.Reports;
using Gardatra.Conto.Report;
using Gardatra.Conto.Report.Reports;
using Gardatra.Util;

namespace Gardatra.Conto.DebitManagement.Reports {

  /// <summary>
  /// Derives from PrintBase, which provides mReportType, mReportLoader, SetConnection and the
  /// panels that InitializeComponent places the filter group boxes on.
  /// </summary>
  public class StatementReportDialog : PrintBase {

    private GroupBox contractGroupBox;
    /// <summary>
    /// This one dataset is shared by every adapter and binding source. Each adapter has
    /// ClearBeforeFill set, so every report run replaces the rows of the previous run instead of
    /// adding to them.
    /// </summary>
    private StatementReportDataSet statementReportDataSet;
    private BindingSource debitManagementBindingSource;
    private StatementReportDataSetTableAdapters.DebitManagementTableAdapter
      debitManagementTableAdapter;
    private Custom.CComboBox DebitManagementFileCombo;
    private Custom.PComboBox PeriodCombo;
    private Label label1;
    private Label PeriodLabel;
    private Custom.DateEdit FromDateEdit;
    private Custom.DateEdit ToDateEdit;
    private RadioButton oneFileRadioBtn;
    private RadioButton allFileRadioBtn;
    private GroupBox filterGroupBox;
    private BindingSource debitManagementFileBindingSource;
    private StatementReportDataSetTableAdapters.DebitManagementFileTableAdapter
      debitManagementFileTableAdapter;
    private Label PartnerNameLabel;
    private Partner.PartnerEdit PartnerEdit;
    private BindingSource debitManagementEventBindingSource;
    private StatementReportDataSetTableAdapters.DebitManagementEventTableAdapter
      debitManagementEventTableAdapter;

    private BindingSource debitManagementAffairEventBindingSource;
    private StatementReportDataSetTableAdapters.DebitManagementAffairEventTableAdapter
      debitManagementAffairEventTableAdapter;

    private BindingSource debitManagementReferenceBindingSource;
    private StatementReportDataSetTableAdapters.DebitManagementReferenceTableAdapter
      debitManagementReferenceTableAdapter;

    private BindingSource debitManagementAquittanceBindingSource;
    private StatementReportDataSetTableAdapters.DebitManagementAquittanceTableAdapter
      debitManagementAquittanceTableAdapter;

    private BindingSource sentEmailBindingSource;
    private StatementReportDataSetTableAdapters.SentEmailTableAdapter
      sentEmailTableAdapter;

    private BindingSource sentSmsBindingSource;
    private StatementReportDataSetTableAdapters.SentSmsTableAdapter
      sentSmsTableAdapter;

    private BindingSource fileStoreBindingSource;
    private StatementReportDataSetTableAdapters.FileStoreTableAdapter
      fileStoreTableAdapter;

    private Label label2;
    private Custom.CComboBox eventTypeCombo;
    private BindingSource eventTypeLookupBindingSource;
    private StatementReportDataSetTableAdapters.EventTypeLookupTableAdapter
      eventTypeLookupTableAdapter;
    private BindingSource partnerEventBindingSource;
    private StatementReportDataSetTableAdapters.PartnerEventTableAdapter
      partnerEventTableAdapter;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The controls and adapters are built before SetConnection runs, and the report type is set
    /// last.
    /// </summary>
    public StatementReportDialog() : base() {
      InitializeComponent();
      SetConnection();
      mReportType = ReportTypes.Value.PartnerStatementReport;
    }

    private void StatementReportDialog_Load(object sender, EventArgs e) {
      // A failure to load the category lookup is swallowed, which leaves the category combo empty
      // and the event type filter at zero.
      try {
        eventTypeLookupTableAdapter.Fill(statementReportDataSet.EventTypeLookup);
      }
      catch {
      }

      debitManagementFileTableAdapter.Fill(statementReportDataSet.DebitManagementFile);
      // With two or more files nothing is preselected, so the user has to pick one; a single file
      // stays selected by default.
      if (statementReportDataSet.DebitManagementFile.Rows.Count > 1)
        DebitManagementFileCombo.SelectedIndex = -1;
      // Clearing the period avoids overwriting dates the user may enter by hand.
      PeriodCombo.SelectedIndex = -1;
    }

    protected override void PrepareReport() {
      // Both dates are required, and a file must be picked when "one file" is chosen; otherwise
      // the report is not built.
      if ((FromDateEdit.DataField.IsNull) || (ToDateEdit.DataField.IsNull) ||
       ((oneFileRadioBtn.Checked) && (DebitManagementFileCombo.SelectedValue == null)))
        throw new NoNullAllowedException();

      // Zero stands for "all case files" and is passed to every query; with the "all" radio button
      // checked, the combo's value is ignored even if an item is selected.
      int debitManagementFileId = 0;
      // The cast to int relies on the combo's ValueMember being the Id column of
      // DebitManagementFile.
      if ((oneFileRadioBtn.Checked) && (DebitManagementFileCombo.SelectedValue != null))
        debitManagementFileId = (int)DebitManagementFileCombo.SelectedValue;

      // The main case table goes first because it alone decides whether there is anything to
      // print.
      debitManagementTableAdapter.Fill(statementReportDataSet.DebitManagement,
        PartnerEdit.PartnerId, debitManagementFileId,
        (DateTime)FromDateEdit.Value, (DateTime)ToDateEdit.Value);

      // An empty main table stops the report here, before any detail query runs.
      if (statementReportDataSet.DebitManagement.Rows.Count == 0)
        throw new ReportEmptyException();

      // Several detail tables are filled one after another with no parent rows checked, so
      // relation and key constraints are switched off first; a detail row without a match would
      // otherwise make its Fill throw.
      statementReportDataSet.EnforceConstraints = false;
      // The event adapters get the same partner, file id and date range as the main table, in the
      // same argument order, so their rows cover the same cases and period.
      debitManagementEventTableAdapter.Fill(statementReportDataSet.DebitManagementEvent,
        PartnerEdit.PartnerId, debitManagementFileId,
        (DateTime)FromDateEdit.Value, (DateTime)ToDateEdit.Value);
      debitManagementAffairEventTableAdapter.Fill(statementReportDataSet.
        DebitManagementAffairEvent, PartnerEdit.PartnerId, debitManagementFileId,
        (DateTime)FromDateEdit.Value, (DateTime)ToDateEdit.Value);
      // References and payments take no date range, so all of them are loaded for the partner or
      // file, not just those in the period.
      debitManagementReferenceTableAdapter.Fill(statementReportDataSet.
        DebitManagementReference, PartnerEdit.PartnerId, debitManagementFileId);
      debitManagementAquittanceTableAdapter.Fill(statementReportDataSet.
        DebitManagementAquittance, PartnerEdit.PartnerId, debitManagementFileId);
      // These three adapters take the dates first and the partner and file second, unlike the
      // adapters above. Swapping the order would still compile for the two dates but would pass
      // them in the wrong positions.
      sentEmailTableAdapter.Fill(statementReportDataSet.SentEmail,
        (DateTime)FromDateEdit.Value, (DateTime)ToDateEdit.Value,
        PartnerEdit.PartnerId, debitManagementFileId);
      sentSmsTableAdapter.Fill(statementReportDataSet.SentSms,
        (DateTime)FromDateEdit.Value, (DateTime)ToDateEdit.Value,
        PartnerEdit.PartnerId, debitManagementFileId);
      fileStoreTableAdapter.Fill(statementReportDataSet.FileStore,
        (DateTime)FromDateEdit.Value, (DateTime)ToDateEdit.Value,
        PartnerEdit.PartnerId, debitManagementFileId);
      
      // With no category chosen, zero is sent as the event type.
      int eventType = 0;
      // The cast assumes the combo's ValueMember is the Id column of EventTypeLookup.
      if (eventTypeCombo.SelectedValue != null)
        eventType = (int)eventTypeCombo.SelectedValue;
      // An exception while loading partner events is shown, and the report is still produced,
      // just without that section.
      try {
        // Partner events are filtered by category, partner and dates only. The case-file choice
        // therefore has no effect on this section.
        partnerEventTableAdapter.Fill(statementReportDataSet.PartnerEvent,
          eventType, PartnerEdit.PartnerId,
          (DateTime)FromDateEdit.Value, (DateTime)ToDateEdit.Value);
      }
      catch (Exception ex) {
        Gardatra.Base.CMessageBox.Warning(this, ex.Message);
      }

      // The dataset is handed over only after every table has been filled. The formula
      // replacements then act on the loader's ReportDoc, so they must follow SetData.
      mReportLoader.SetData(statementReportDataSet);
      // The report's range fields get the dates as short date strings in the current culture.
      ReplaceReportFormula.Text(mReportLoader.ReportDoc, "param_fromrange",
        ((DateTime)FromDateEdit.Value).ToShortDateString());
      ReplaceReportFormula.Text(mReportLoader.ReportDoc, "param_torange",
        ((DateTime)ToDateEdit.Value).ToShortDateString());      
    }

    private void PeriodCombo_SelectedIndexChanged(object sender, EventArgs e) {
      // An index of -1, whether set on load or from a cleared combo, leaves the dates unchanged.
      if (PeriodCombo.SelectedIndex > -1) {
        DateTime from, to;
        // The selected value is unboxed to int and then cast to FinancialPeriod.Value. GetDates
        // returns the period's bounds through the out parameters, and these overwrite whatever the
        // date edits held before.
        FinancialPeriod.GetDates((FinancialPeriod.Value)
          (int)PeriodCombo.SelectedValue, out from, out to);

        FromDateEdit.Value = from;
        ToDateEdit.Value = to;
      }
    }

    /// <summary>
    /// The file combo is only enabled while "one file" is chosen, and it starts out disabled.
    /// </summary>
    private void oneFileRadioBtn_CheckedChanged(object sender, EventArgs e) {
      DebitManagementFileCombo.Enabled = oneFileRadioBtn.Checked;
    }

    /// <summary>
    /// The components container owns the binding sources, because each was created with it, so
    /// disposing it releases them before the base class disposes the rest.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the filter controls and binds both combos to tables of the shared dataset. It sets
    /// ClearBeforeFill on every adapter and hooks up the Load, period and radio button handlers.
    /// The "all files" button starts checked and the file combo starts disabled, so a run without
    /// changes reports on every file. Layout and binding-source initialisation stay suspended until
    /// all properties are set.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.contractGroupBox = new System.Windows.Forms.GroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.eventTypeCombo = new Gardatra.Custom.CComboBox();
      this.eventTypeLookupBindingSource =
        new System.Windows.Forms.BindingSource(this.components);
      this.statementReportDataSet = new Gardatra.Conto.DebitManagement.Reports.
        StatementReportDataSet();
      this.PartnerNameLabel = new System.Windows.Forms.Label();
      this.PartnerEdit = new Gardatra.Conto.Partner.PartnerEdit();
      this.PeriodCombo = new Gardatra.Custom.PComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.PeriodLabel = new System.Windows.Forms.Label();
      this.FromDateEdit = new Gardatra.Custom.DateEdit();
      this.ToDateEdit = new Gardatra.Custom.DateEdit();
      this.DebitManagementFileCombo = new Gardatra.Custom.CComboBox();
      this.debitManagementFileBindingSource =
        new System.Windows.Forms.BindingSource(this.components);
      this.allFileRadioBtn = new System.Windows.Forms.RadioButton();
      this.oneFileRadioBtn = new System.Windows.Forms.RadioButton();
      this.filterGroupBox = new System.Windows.Forms.GroupBox();
      this.debitManagementBindingSource =
        new System.Windows.Forms.BindingSource(this.components);
      this.debitManagementTableAdapter = new Gardatra.Conto.DebitManagement.Reports.
        StatementReportDataSetTableAdapters.DebitManagementTableAdapter();
      this.debitManagementFileTableAdapter = new Gardatra.Conto.DebitManagement.Reports.
        StatementReportDataSetTableAdapters.DebitManagementFileTableAdapter();
      this.debitManagementEventBindingSource =
        new System.Windows.Forms.BindingSource(this.components);
      this.debitManagementEventTableAdapter = new Gardatra.Conto.DebitManagement.Reports.
        StatementReportDataSetTableAdapters.DebitManagementEventTableAdapter();
      this.debitManagementAffairEventBindingSource =
        new System.Windows.Forms.BindingSource(this.components);
      this.debitManagementAffairEventTableAdapter =
        new Gardatra.Conto.DebitManagement.Reports.StatementReportDataSetTableAdapters.
        DebitManagementAffairEventTableAdapter();
      this.debitManagementReferenceBindingSource =
        new System.Windows.Forms.BindingSource(this.components);
      this.debitManagementReferenceTableAdapter = new Gardatra.Conto.
        DebitManagement.Reports.StatementReportDataSetTableAdapters.
        DebitManagementReferenceTableAdapter();
      this.debitManagementAquittanceBindingSource =
        new System.Windows.Forms.BindingSource(this.components);
      this.debitManagementAquittanceTableAdapter = new Gardatra.Conto.
        DebitManagement.Reports.StatementReportDataSetTableAdapters.
        DebitManagementAquittanceTableAdapter();
      this.sentEmailBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.sentEmailTableAdapter = new Gardatra.Conto.DebitManagement.Reports.
        StatementReportDataSetTableAdapters.SentEmailTableAdapter();
      this.sentSmsBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.sentSmsTableAdapter = new Gardatra.Conto.DebitManagement.Reports.
        StatementReportDataSetTableAdapters.SentSmsTableAdapter();
      this.fileStoreBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.fileStoreTableAdapter = new Gardatra.Conto.DebitManagement.Reports.
        StatementReportDataSetTableAdapters.FileStoreTableAdapter();
      this.eventTypeLookupTableAdapter = new Gardatra.Conto.
        DebitManagement.Reports.StatementReportDataSetTableAdapters.
        EventTypeLookupTableAdapter();
      this.partnerEventBindingSource =
        new System.Windows.Forms.BindingSource(this.components);
      this.partnerEventTableAdapter = new Gardatra.Conto.DebitManagement.Reports.
        StatementReportDataSetTableAdapters.PartnerEventTableAdapter();
      this.functionPanel.SuspendLayout();
      this.filterPanel.SuspendLayout();
      this.buttonsPanel.SuspendLayout();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      this.MainPanel.SuspendLayout();
      this.contractGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.eventTypeLookupBindingSource))
        .BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.statementReportDataSet))
        .BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource))
        .BeginInit();
      this.filterGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource))
        .BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventBindingSource))
        .BeginInit();
      ((System.ComponentModel.ISupportInitialize)
        (this.debitManagementAffairEventBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)
        (this.debitManagementReferenceBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)
        (this.debitManagementAquittanceBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sentEmailBindingSource))
        .BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sentSmsBindingSource))
        .BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fileStoreBindingSource))
        .BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.partnerEventBindingSource))
        .BeginInit();
      this.SuspendLayout();
      // 
      // functionPanel
      // 
      this.functionPanel.Size = new System.Drawing.Size(976, 39);
      this.filterPanel.Controls.Add(this.filterGroupBox);
      this.filterPanel.Controls.Add(this.contractGroupBox);
      this.filterPanel.Padding = new System.Windows.Forms.Padding(3, 6, 6, 6);
      this.buttonsPanel.Location = new System.Drawing.Point(642, 1);
      this.FunctionSeparatorPanel.Size = new System.Drawing.Size(976, 1);
      this.splitContainer.Size = new System.Drawing.Size(976, 592);
      this.splitContainer.SplitterDistance = 718;
      this.reportViewerSeparatorPanel.Location = new System.Drawing.Point(717, 0);
      this.MainPanel.Size = new System.Drawing.Size(976, 631);
      // 
      // contractGroupBox
      // 
      this.contractGroupBox.Controls.Add(this.label2);
      this.contractGroupBox.Controls.Add(this.eventTypeCombo);
      this.contractGroupBox.Controls.Add(this.PartnerNameLabel);
      this.contractGroupBox.Controls.Add(this.PartnerEdit);
      this.contractGroupBox.Controls.Add(this.PeriodCombo);
      this.contractGroupBox.Controls.Add(this.label1);
      this.contractGroupBox.Controls.Add(this.PeriodLabel);
      this.contractGroupBox.Controls.Add(this.FromDateEdit);
      this.contractGroupBox.Controls.Add(this.ToDateEdit);
      this.contractGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
      this.contractGroupBox.Location = new System.Drawing.Point(3, 6);
      this.contractGroupBox.Name = "contractGroupBox";
      this.contractGroupBox.Size = new System.Drawing.Size(245, 124);
      this.contractGroupBox.TabIndex = 0;
      this.contractGroupBox.TabStop = false;
      this.contractGroupBox.Text = "Szűrő adatok";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(4, 96);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(56, 13);
      this.label2.TabIndex = 86;
      this.label2.Text = "Besorolás:";
      // 
      // eventTypeCombo
      // 
      this.eventTypeCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.
        SuggestAppend;
      this.eventTypeCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.
        ListItems;
      this.eventTypeCombo.DataSource = this.eventTypeLookupBindingSource;
      this.eventTypeCombo.DisplayMember = "Name";
      this.eventTypeCombo.FormattingEnabled = true;
      this.eventTypeCombo.Location = new System.Drawing.Point(67, 93);
      this.eventTypeCombo.Name = "eventTypeCombo";
      this.eventTypeCombo.Size = new System.Drawing.Size(171, 21);
      this.eventTypeCombo.TabIndex = 85;
      this.eventTypeCombo.ValueMember = "Id";
      // 
      // eventTypeLookupBindingSource
      // 
      this.eventTypeLookupBindingSource.DataMember = "EventTypeLookup";
      this.eventTypeLookupBindingSource.DataSource = this.statementReportDataSet;
      // 
      // statementReportDataSet
      // 
      this.statementReportDataSet.DataSetName = "StatementReportDataSet";
      this.statementReportDataSet.SchemaSerializationMode = System.Data.
        SchemaSerializationMode.IncludeSchema;
      // 
      // PartnerNameLabel
      // 
      this.PartnerNameLabel.AutoSize = true;
      this.PartnerNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.PartnerNameLabel.Location = new System.Drawing.Point(4, 16);
      this.PartnerNameLabel.Name = "PartnerNameLabel";
      this.PartnerNameLabel.Size = new System.Drawing.Size(48, 13);
      this.PartnerNameLabel.TabIndex = 84;
      this.PartnerNameLabel.Text = "Partner:*";
      // 
      // PartnerEdit
      // 
      this.PartnerEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.PartnerEdit.Location = new System.Drawing.Point(67, 13);
      this.PartnerEdit.Name = "PartnerEdit";
      this.PartnerEdit.Size = new System.Drawing.Size(171, 20);
      this.PartnerEdit.TabIndex = 83;
      // 
      // PeriodCombo
      // 
      this.PeriodCombo.Location = new System.Drawing.Point(67, 39);
      this.PeriodCombo.Name = "PeriodCombo";
      this.PeriodCombo.Size = new System.Drawing.Size(172, 21);
      this.PeriodCombo.TabIndex = 82;
      this.PeriodCombo.SelectedIndexChanged += new System.EventHandler(
        this.PeriodCombo_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label1.Location = new System.Drawing.Point(149, 70);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(10, 13);
      this.label1.TabIndex = 81;
      this.label1.Text = "-";
      // 
      // PeriodLabel
      // 
      this.PeriodLabel.AutoSize = true;
      this.PeriodLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.PeriodLabel.Location = new System.Drawing.Point(4, 42);
      this.PeriodLabel.Name = "PeriodLabel";
      this.PeriodLabel.Size = new System.Drawing.Size(51, 13);
      this.PeriodLabel.TabIndex = 80;
      this.PeriodLabel.Text = "Időszak:*";
      // 
      // FromDateEdit
      // 
      this.FromDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.FromDateEdit.Location = new System.Drawing.Point(67, 67);
      this.FromDateEdit.Name = "FromDateEdit";
      this.FromDateEdit.Size = new System.Drawing.Size(75, 20);
      this.FromDateEdit.TabIndex = 78;
      // 
      // ToDateEdit
      // 
      this.ToDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.ToDateEdit.Location = new System.Drawing.Point(163, 67);
      this.ToDateEdit.Name = "ToDateEdit";
      this.ToDateEdit.Size = new System.Drawing.Size(75, 20);
      this.ToDateEdit.TabIndex = 79;
      // 
      // DebitManagementFileCombo
      // 
      this.DebitManagementFileCombo.AutoCompleteMode = System.Windows.Forms.
        AutoCompleteMode.SuggestAppend;
      this.DebitManagementFileCombo.AutoCompleteSource = System.Windows.Forms.
        AutoCompleteSource.ListItems;
      this.DebitManagementFileCombo.DataSource = this.debitManagementFileBindingSource;
      this.DebitManagementFileCombo.DisplayMember = "Name";
      this.DebitManagementFileCombo.Enabled = false;
      this.DebitManagementFileCombo.FormattingEnabled = true;
      this.DebitManagementFileCombo.Location = new System.Drawing.Point(85, 39);
      this.DebitManagementFileCombo.Name = "DebitManagementFileCombo";
      this.DebitManagementFileCombo.Size = new System.Drawing.Size(153, 21);
      this.DebitManagementFileCombo.TabIndex = 36;
      this.DebitManagementFileCombo.ValueMember = "Id";
      // 
      // debitManagementFileBindingSource
      // 
      this.debitManagementFileBindingSource.DataMember = "DebitManagementFile";
      this.debitManagementFileBindingSource.DataSource = this.statementReportDataSet;
      // 
      // allFileRadioBtn
      // 
      this.allFileRadioBtn.AutoSize = true;
      this.allFileRadioBtn.Checked = true;
      this.allFileRadioBtn.Location = new System.Drawing.Point(6, 17);
      this.allFileRadioBtn.Name = "allFileRadioBtn";
      this.allFileRadioBtn.Size = new System.Drawing.Size(59, 17);
      this.allFileRadioBtn.TabIndex = 83;
      this.allFileRadioBtn.TabStop = true;
      this.allFileRadioBtn.Text = "Összes";
      this.allFileRadioBtn.UseVisualStyleBackColor = true;
      // 
      // oneFileRadioBtn
      // 
      this.oneFileRadioBtn.AutoSize = true;
      this.oneFileRadioBtn.Location = new System.Drawing.Point(6, 40);
      this.oneFileRadioBtn.Name = "oneFileRadioBtn";
      this.oneFileRadioBtn.Size = new System.Drawing.Size(79, 17);
      this.oneFileRadioBtn.TabIndex = 84;
      this.oneFileRadioBtn.TabStop = true;
      this.oneFileRadioBtn.Text = "Kiválasztott";
      this.oneFileRadioBtn.UseVisualStyleBackColor = true;
      this.oneFileRadioBtn.CheckedChanged += new System.EventHandler(
        this.oneFileRadioBtn_CheckedChanged);
      // 
      // filterGroupBox
      // 
      this.filterGroupBox.Controls.Add(this.oneFileRadioBtn);
      this.filterGroupBox.Controls.Add(this.DebitManagementFileCombo);
      this.filterGroupBox.Controls.Add(this.allFileRadioBtn);
      this.filterGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
      this.filterGroupBox.Location = new System.Drawing.Point(3, 130);
      this.filterGroupBox.Name = "filterGroupBox";
      this.filterGroupBox.Size = new System.Drawing.Size(245, 70);
      this.filterGroupBox.TabIndex = 1;
      this.filterGroupBox.TabStop = false;
      this.filterGroupBox.Text = "Állomány";
      // 
      // debitManagementBindingSource
      // 
      this.debitManagementBindingSource.DataMember = "DebitManagement";
      this.debitManagementBindingSource.DataSource = this.statementReportDataSet;
      // 
      // debitManagementTableAdapter
      // 
      this.debitManagementTableAdapter.ClearBeforeFill = true;
      // 
      // debitManagementFileTableAdapter
      // 
      this.debitManagementFileTableAdapter.ClearBeforeFill = true;
      // 
      // debitManagementEventBindingSource
      // 
      this.debitManagementEventBindingSource.DataMember = "DebitManagementEvent";
      this.debitManagementEventBindingSource.DataSource = this.statementReportDataSet;
      // 
      // debitManagementEventTableAdapter
      // 
      this.debitManagementEventTableAdapter.ClearBeforeFill = true;
      // 
      // debitManagementAffairEventBindingSource
      // 
      this.debitManagementAffairEventBindingSource.DataMember =
        "DebitManagementAffairEvent";
      this.debitManagementAffairEventBindingSource.DataSource =
        this.statementReportDataSet;
      // 
      // debitManagementAffairEventTableAdapter
      // 
      this.debitManagementAffairEventTableAdapter.ClearBeforeFill = true;
      // 
      // debitManagementReferenceBindingSource
      // 
      this.debitManagementReferenceBindingSource.DataMember =
        "DebitManagementReference";
      this.debitManagementReferenceBindingSource.DataSource = 
        this.statementReportDataSet;
      // 
      // debitManagementReferenceTableAdapter
      // 
      this.debitManagementReferenceTableAdapter.ClearBeforeFill = true;
      // 
      // debitManagementAquittanceBindingSource
      // 
      this.debitManagementAquittanceBindingSource.DataMember =
        "DebitManagementAquittance";
      this.debitManagementAquittanceBindingSource.DataSource =
        this.statementReportDataSet;
      // 
      // debitManagementAquittanceTableAdapter
      // 
      this.debitManagementAquittanceTableAdapter.ClearBeforeFill = true;
      // 
      // sentEmailBindingSource
      // 
      this.sentEmailBindingSource.DataMember = "SentEmail";
      this.sentEmailBindingSource.DataSource = this.statementReportDataSet;
      // 
      // sentEmailTableAdapter
      // 
      this.sentEmailTableAdapter.ClearBeforeFill = true;
      // 
      // sentSmsBindingSource
      // 
      this.sentSmsBindingSource.DataMember = "SentSms";
      this.sentSmsBindingSource.DataSource = this.statementReportDataSet;
      // 
      // sentSmsTableAdapter
      // 
      this.sentSmsTableAdapter.ClearBeforeFill = true;
      // 
      // fileStoreBindingSource
      // 
      this.fileStoreBindingSource.DataMember = "FileStore";
      this.fileStoreBindingSource.DataSource = this.statementReportDataSet;
      // 
      // fileStoreTableAdapter
      // 
      this.fileStoreTableAdapter.ClearBeforeFill = true;
      // 
      // eventTypeLookupTableAdapter
      // 
      this.eventTypeLookupTableAdapter.ClearBeforeFill = true;
      // 
      // partnerEventBindingSource
      // 
      this.partnerEventBindingSource.DataMember = "PartnerEvent";
      this.partnerEventBindingSource.DataSource = this.statementReportDataSet;
      // 
      // partnerEventTableAdapter
      // 
      this.partnerEventTableAdapter.ClearBeforeFill = true;
      // 
      // StatementReportDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(976, 666);
      this.MinimumSize = new System.Drawing.Size(173, 113);
      this.Name = "StatementReportDialog";
      this.Text = "Beszámoló nyomtatás";
      this.Load += new System.EventHandler(this.StatementReportDialog_Load);
      this.functionPanel.ResumeLayout(false);
      this.filterPanel.ResumeLayout(false);
      this.buttonsPanel.ResumeLayout(false);
      this.buttonsPanel.PerformLayout();
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel1.PerformLayout();
      this.splitContainer.Panel2.ResumeLayout(false);
      this.splitContainer.ResumeLayout(false);
      this.MainPanel.ResumeLayout(false);
      this.contractGroupBox.ResumeLayout(false);
      this.contractGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.eventTypeLookupBindingSource))
        .EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.statementReportDataSet))
        .EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource))
        .EndInit();
      this.filterGroupBox.ResumeLayout(false);
      this.filterGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementBindingSource))
        .EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventBindingSource))
        .EndInit();
      ((System.ComponentModel.ISupportInitialize)
        (this.debitManagementAffairEventBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)
        (this.debitManagementReferenceBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)
        (this.debitManagementAquittanceBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sentEmailBindingSource))
        .EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sentSmsBindingSource))
        .EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fileStoreBindingSource))
        .EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.partnerEventBindingSource))
        .EndInit();
      this.ResumeLayout(false);

    }
  }
}
