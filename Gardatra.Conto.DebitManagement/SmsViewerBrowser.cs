/*
 * Shows sent SMS messages in a read-only grid and filters them by partner, sending user, date
 * range, message text and AvatarId. InitializeComponent binds the grid and a message text box to
 * the DebitSmsBrowser table of one typed dataset, and binds the user combo to its ContoUser table.
 * SafeLoad fills the user list and sets the sort, then loads messages only when AvatarId is above
 * zero. Refill turns the filter controls into query arguments and refills the table, and the
 * grid's refresh command calls it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Gardatra.Base;
using Gardatra.Custom;
using Gardatra.Profile;
using Gardatra.Conto.Project;
using Gardatra.Conto.Partner;

namespace Gardatra.Conto.DebitManagement {
	public class SmsViewerBrowser : ViewerBase {
		private CBrowserGrid Browser;
		private System.Windows.Forms.Panel SepPanel;
		private BrowserToolStrip browserToolStrip1;
		private Panel readFilterPanel;
		private PartnerEdit PartnerEdit;
		private TextLabel partnerLabel;
		private System.Windows.Forms.Panel MessagePanel;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label MessageLabel;
		private System.Windows.Forms.Label FromDateLabel;
		private DateEdit ToDate;
		private System.Windows.Forms.Label ToDateLabel;
		private DateEdit FromDate;
		private ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Panel toolStripPanel;
		private System.Windows.Forms.BindingSource debitSmsBrowserBindingSource;
		private SmsViewerBrowserDataSet smsViewerBrowserDataSet;
		private SmsViewerBrowserDataSetTableAdapters.DebitSmsBrowserTableAdapter debitSmsBrowserTableAdapter;
		private CComboBox UserCombo;
		private System.Windows.Forms.Label UserLabel;
		private TextEdit MessageTextEdit;
		private Label NoteLabel;
		private System.Windows.Forms.BindingSource contoUserBindingSource;
		private SmsViewerBrowserDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;
		private Gardatra.Custom.DateColumn sendingDateColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn phoneNumberColumn;
		private Gardatra.Custom.IdentityColumn idColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn partnerNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn loginNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn userNameColumn;
		/// <summary>
		/// Passed as the last query argument on every refill. The constructor sets it to zero, so a
		/// caller must set it before loading for the first load to happen.
		/// </summary>
		private int avatarId;
		public int AvatarId { get { return avatarId; } set { avatarId = value; } }
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The grid fills DataPanel above the bottom-docked message, separator, toolbar and filter
		/// panels. textBox1 shows the Message of whichever row the binding source holds as current,
		/// so it follows the grid selection.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.Browser = new Gardatra.Custom.CBrowserGrid();
			this.sendingDateColumn = new Gardatra.Custom.DateColumn();
			this.phoneNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.idColumn = new Gardatra.Custom.IdentityColumn();
			this.partnerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.loginNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.userNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.debitSmsBrowserBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.smsViewerBrowserDataSet = new Gardatra.Conto.DebitManagement.SmsViewerBrowserDataSet();
			this.MessagePanel = new System.Windows.Forms.Panel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.MessageLabel = new System.Windows.Forms.Label();
			this.SepPanel = new System.Windows.Forms.Panel();
			this.toolStripPanel = new System.Windows.Forms.Panel();
			this.browserToolStrip1 = new Gardatra.Custom.BrowserToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.readFilterPanel = new System.Windows.Forms.Panel();
			this.NoteLabel = new System.Windows.Forms.Label();
			this.MessageTextEdit = new Gardatra.Custom.TextEdit();
			this.UserCombo = new Gardatra.Custom.CComboBox();
			this.contoUserBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.UserLabel = new System.Windows.Forms.Label();
			this.FromDateLabel = new System.Windows.Forms.Label();
			this.PartnerEdit = new Gardatra.Conto.Partner.PartnerEdit();
			this.ToDateLabel = new System.Windows.Forms.Label();
			this.ToDate = new Gardatra.Custom.DateEdit();
			this.FromDate = new Gardatra.Custom.DateEdit();
			this.partnerLabel = new Gardatra.Custom.TextLabel();
			this.debitSmsBrowserTableAdapter = new Gardatra.Conto.DebitManagement.SmsViewerBrowserDataSetTableAdapters.DebitSmsBrowserTableAdapter();
			this.contoUserTableAdapter = new Gardatra.Conto.DebitManagement.SmsViewerBrowserDataSetTableAdapters.ContoUserTableAdapter();
			this.DataPanel.SuspendLayout();
			this.FunctionPanel.SuspendLayout();
			this.ButtonsPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.debitSmsBrowserBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smsViewerBrowserDataSet)).BeginInit();
			this.MessagePanel.SuspendLayout();
			this.toolStripPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).BeginInit();
			this.browserToolStrip1.SuspendLayout();
			this.readFilterPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// DataPanel
			// 
			this.DataPanel.Controls.Add(this.Browser);
			this.DataPanel.Controls.Add(this.MessagePanel);
			this.DataPanel.Controls.Add(this.SepPanel);
			this.DataPanel.Controls.Add(this.toolStripPanel);
			this.DataPanel.Controls.Add(this.readFilterPanel);
			this.DataPanel.Size = new System.Drawing.Size(502, 488);
			// 
			// FilterPanel
			// 
			this.FilterPanel.Location = new System.Drawing.Point(0, 449);
			this.FilterPanel.Size = new System.Drawing.Size(502, 39);
			this.FilterPanel.Visible = false;
			// 
			// FunctionPanel
			// 
			this.FunctionPanel.Location = new System.Drawing.Point(0, 488);
			this.FunctionPanel.Size = new System.Drawing.Size(502, 39);
			// 
			// ButtonsPanel
			// 
			this.ButtonsPanel.Location = new System.Drawing.Point(409, 1);
			// 
			// MainPanel
			// 
			this.MainPanel.Size = new System.Drawing.Size(502, 527);
			// 
			// Browser
			// 
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
			this.Browser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.Browser.AutoGenerateColumns = false;
			this.Browser.BackgroundColor = System.Drawing.Color.White;
			this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sendingDateColumn,
            this.phoneNumberColumn,
            this.idColumn,
            this.partnerNameColumn,
            this.loginNameColumn,
            this.userNameColumn});
			this.Browser.DataSource = this.debitSmsBrowserBindingSource;
			this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Browser.Location = new System.Drawing.Point(0, 0);
			this.Browser.MultiSelect = false;
			this.Browser.Name = "Browser";
			this.Browser.ShowDelete = false;
			this.Browser.ShowInsert = false;
			this.Browser.ShowOpen = false;
			this.Browser.ShowOpenMulti = true;
			this.Browser.Size = new System.Drawing.Size(502, 320);
			this.Browser.TabIndex = 7;
			this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
			// 
			// sendingDateColumn
			// 
			this.sendingDateColumn.DataPropertyName = "SendingDate";
			this.sendingDateColumn.HeaderText = "Elküldve";
			this.sendingDateColumn.Name = "sendingDateColumn";
			this.sendingDateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.sendingDateColumn.Width = 75;
			// 
			// phoneNumberColumn
			// 
			this.phoneNumberColumn.DataPropertyName = "PhoneNumber";
			this.phoneNumberColumn.HeaderText = "Telefonszám";
			this.phoneNumberColumn.Name = "phoneNumberColumn";
			// 
			// idColumn
			// 
			this.idColumn.DataPropertyName = "Id";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.idColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.idColumn.HeaderText = "Id";
			this.idColumn.Name = "idColumn";
			this.idColumn.ReadOnly = true;
			this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.idColumn.Visible = false;
			this.idColumn.Width = 40;
			// 
			// partnerNameColumn
			// 
			this.partnerNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.partnerNameColumn.DataPropertyName = "PartnerName";
			this.partnerNameColumn.HeaderText = "Partner";
			this.partnerNameColumn.Name = "partnerNameColumn";
			// 
			// loginNameColumn
			// 
			this.loginNameColumn.DataPropertyName = "UserName";
			this.loginNameColumn.HeaderText = "Elküldte";
			this.loginNameColumn.Name = "loginNameColumn";
			// 
			// userNameColumn
			// 
			this.userNameColumn.DataPropertyName = "UserName";
			this.userNameColumn.HeaderText = "UserName";
			this.userNameColumn.Name = "userNameColumn";
			this.userNameColumn.Visible = false;
			// 
			// debitSmsBrowserBindingSource
			// 
			this.debitSmsBrowserBindingSource.DataMember = "DebitSmsBrowser";
			this.debitSmsBrowserBindingSource.DataSource = this.smsViewerBrowserDataSet;
			// 
			// smsViewerBrowserDataSet
			// 
			this.smsViewerBrowserDataSet.DataSetName = "SmsViewerBrowserDataSet";
			this.smsViewerBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// MessagePanel
			// 
			this.MessagePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MessagePanel.Controls.Add(this.textBox1);
			this.MessagePanel.Controls.Add(this.MessageLabel);
			this.MessagePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.MessagePanel.Location = new System.Drawing.Point(0, 320);
			this.MessagePanel.Name = "MessagePanel";
			this.MessagePanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.MessagePanel.Size = new System.Drawing.Size(502, 80);
			this.MessagePanel.TabIndex = 6;
			// 
			// textBox1
			// 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.debitSmsBrowserBindingSource, "Message", true));
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textBox1.Location = new System.Drawing.Point(3, 17);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(494, 58);
			this.textBox1.TabIndex = 1;
			// 
			// MessageLabel
			// 
			this.MessageLabel.AutoSize = true;
			this.MessageLabel.Location = new System.Drawing.Point(4, 2);
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.Size = new System.Drawing.Size(45, 13);
			this.MessageLabel.TabIndex = 0;
			this.MessageLabel.Text = "Üzenet:";
			// 
			// SepPanel
			// 
			this.SepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
			this.SepPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.SepPanel.Location = new System.Drawing.Point(0, 400);
			this.SepPanel.Name = "SepPanel";
			this.SepPanel.Size = new System.Drawing.Size(502, 1);
			this.SepPanel.TabIndex = 55;
			// 
			// toolStripPanel
			// 
			this.toolStripPanel.Controls.Add(this.browserToolStrip1);
			this.toolStripPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStripPanel.Location = new System.Drawing.Point(0, 401);
			this.toolStripPanel.Name = "toolStripPanel";
			this.toolStripPanel.Size = new System.Drawing.Size(502, 27);
			this.toolStripPanel.TabIndex = 6;
			// 
			// browserToolStrip1
			// 
			this.browserToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
			this.browserToolStrip1.BrowserGrid = this.Browser;
			this.browserToolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.browserToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.browserToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1});
			this.browserToolStrip1.Location = new System.Drawing.Point(0, 0);
			this.browserToolStrip1.Name = "browserToolStrip1";
			this.browserToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.browserToolStrip1.Size = new System.Drawing.Size(502, 27);
			this.browserToolStrip1.TabIndex = 54;
			this.browserToolStrip1.Text = "browserToolStrip1";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
			// 
			// readFilterPanel
			// 
			this.readFilterPanel.Controls.Add(this.NoteLabel);
			this.readFilterPanel.Controls.Add(this.MessageTextEdit);
			this.readFilterPanel.Controls.Add(this.UserCombo);
			this.readFilterPanel.Controls.Add(this.UserLabel);
			this.readFilterPanel.Controls.Add(this.FromDateLabel);
			this.readFilterPanel.Controls.Add(this.PartnerEdit);
			this.readFilterPanel.Controls.Add(this.ToDateLabel);
			this.readFilterPanel.Controls.Add(this.ToDate);
			this.readFilterPanel.Controls.Add(this.FromDate);
			this.readFilterPanel.Controls.Add(this.partnerLabel);
			this.readFilterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.readFilterPanel.Location = new System.Drawing.Point(0, 428);
			this.readFilterPanel.Name = "readFilterPanel";
			this.readFilterPanel.Size = new System.Drawing.Size(502, 60);
			this.readFilterPanel.TabIndex = 56;
			// 
			// NoteLabel
			// 
			this.NoteLabel.AutoSize = true;
			this.NoteLabel.Location = new System.Drawing.Point(205, 37);
			this.NoteLabel.Name = "NoteLabel";
			this.NoteLabel.Size = new System.Drawing.Size(104, 13);
			this.NoteLabel.TabIndex = 110;
			this.NoteLabel.Text = "Üzenet tartalmazza:";
			// 
			// MessageTextEdit
			// 
			this.MessageTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.MessageTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.MessageTextEdit.Location = new System.Drawing.Point(311, 33);
			this.MessageTextEdit.Name = "MessageTextEdit";
			this.MessageTextEdit.Size = new System.Drawing.Size(160, 21);
			this.MessageTextEdit.TabIndex = 111;
			// 
			// UserCombo
			// 
			this.UserCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.UserCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.UserCombo.DataSource = this.contoUserBindingSource;
			this.UserCombo.DisplayMember = "FullName";
			this.UserCombo.FormattingEnabled = true;
			this.UserCombo.Location = new System.Drawing.Point(60, 33);
			this.UserCombo.Name = "UserCombo";
			this.UserCombo.Size = new System.Drawing.Size(137, 21);
			this.UserCombo.TabIndex = 88;
			this.UserCombo.ValueMember = "Id";
			// 
			// contoUserBindingSource
			// 
			this.contoUserBindingSource.DataMember = "ContoUser";
			this.contoUserBindingSource.DataSource = this.smsViewerBrowserDataSet;
			// 
			// UserLabel
			// 
			this.UserLabel.AutoSize = true;
			this.UserLabel.Location = new System.Drawing.Point(6, 36);
			this.UserLabel.Name = "UserLabel";
			this.UserLabel.Size = new System.Drawing.Size(48, 13);
			this.UserLabel.TabIndex = 87;
			this.UserLabel.Text = "Elküldte:";
			// 
			// FromDateLabel
			// 
			this.FromDateLabel.AutoSize = true;
			this.FromDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.FromDateLabel.Location = new System.Drawing.Point(257, 9);
			this.FromDateLabel.Name = "FromDateLabel";
			this.FromDateLabel.Size = new System.Drawing.Size(48, 13);
			this.FromDateLabel.TabIndex = 85;
			this.FromDateLabel.Text = "Időszak:";
			// 
			// PartnerEdit
			// 
			this.PartnerEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.PartnerEdit.Location = new System.Drawing.Point(60, 6);
			this.PartnerEdit.Name = "PartnerEdit";
			this.PartnerEdit.Size = new System.Drawing.Size(161, 21);
			this.PartnerEdit.TabIndex = 42;
			// 
			// ToDateLabel
			// 
			this.ToDateLabel.AutoSize = true;
			this.ToDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ToDateLabel.Location = new System.Drawing.Point(381, 9);
			this.ToDateLabel.Name = "ToDateLabel";
			this.ToDateLabel.Size = new System.Drawing.Size(11, 13);
			this.ToDateLabel.TabIndex = 86;
			this.ToDateLabel.Text = "-";
			// 
			// ToDate
			// 
			this.ToDate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.ToDate.Location = new System.Drawing.Point(395, 5);
			this.ToDate.Name = "ToDate";
			this.ToDate.Size = new System.Drawing.Size(66, 21);
			this.ToDate.TabIndex = 84;
			// 
			// FromDate
			// 
			this.FromDate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.FromDate.Location = new System.Drawing.Point(311, 5);
			this.FromDate.Name = "FromDate";
			this.FromDate.Size = new System.Drawing.Size(66, 21);
			this.FromDate.TabIndex = 83;
			// 
			// partnerLabel
			// 
			this.partnerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.partnerLabel.Location = new System.Drawing.Point(6, 7);
			this.partnerLabel.Name = "partnerLabel";
			this.partnerLabel.Size = new System.Drawing.Size(42, 13);
			this.partnerLabel.TabIndex = 43;
			this.partnerLabel.Text = "Ügyfél:";
			// 
			// debitSmsBrowserTableAdapter
			// 
			this.debitSmsBrowserTableAdapter.ClearBeforeFill = true;
			// 
			// contoUserTableAdapter
			// 
			this.contoUserTableAdapter.ClearBeforeFill = true;
			// 
			// SmsViewerBrowser
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(502, 582);
			this.Name = "SmsViewerBrowser";
			this.Text = "SMS ellenőrzés";
			this.Load += new System.EventHandler(this.SmsViewerBrowser_Load);
			this.DataPanel.ResumeLayout(false);
			this.FunctionPanel.ResumeLayout(false);
			this.ButtonsPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.debitSmsBrowserBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smsViewerBrowserDataSet)).EndInit();
			this.MessagePanel.ResumeLayout(false);
			this.MessagePanel.PerformLayout();
			this.toolStripPanel.ResumeLayout(false);
			this.toolStripPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).EndInit();
			this.browserToolStrip1.ResumeLayout(false);
			this.browserToolStrip1.PerformLayout();
			this.readFilterPanel.ResumeLayout(false);
			this.readFilterPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// AvatarId starts at zero once the components exist, so by default SafeLoad shows no
		/// messages until a refresh.
		/// </summary>
		public SmsViewerBrowser() {
			InitializeComponent();
			this.SetConnection();
			AvatarId = 0;
		}

		private void SmsViewerBrowser_Load(object sender, System.EventArgs e) {
		}

		protected override void SafeLoad() {
			this.contoUserTableAdapter.Fill(this.smsViewerBrowserDataSet.ContoUser);
			// Clears the selection the fill would otherwise make, so the sender filter starts
			// empty.
			this.UserCombo.SelectedIndex = -1;
			// Newest messages first, by descending Id; the glyph set below shows ascending.
			this.Browser.Sort(this.idColumn, ListSortDirection.Descending);
			this.idColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
			// Only loads messages up front when an AvatarId above zero was set before loading.
			if (AvatarId > 0)
				Refill();
		}

		/// <summary>
		/// The grid's refresh command reruns the query with the current filter values.
		/// </summary>
		private void Browser_RecRefreshCommand(object sender, System.EventArgs e) {
			this.Refill();
		}

		/// <summary>
		/// Builds the query arguments from the filters. For example, with partner 5, no user, no
		/// dates and the text "late", the fill gets 5, 0, "%late%", null, null and AvatarId.
		/// </summary>
		private void Refill() {
			int partnerId = this.PartnerEdit.PartnerId;
			// Zero is passed when no user is chosen; the partner id is passed as the control
			// reports it.
			int userId = 0;
			DateTime? fromDate = null;
			DateTime? toDate = null;
			// The pattern is always wrapped in % wildcards, so an empty filter yields "%" and a
			// typed "abc" yields "%abc%".
			string message = "%";
			// SelectedValue is null while SelectedIndex is -1, leaving userId at zero.
			if (this.UserCombo.SelectedValue != null)
				userId = (int)this.UserCombo.SelectedValue;
			// Empty date fields go to the query as null rather than as a default date.
			if (!FromDate.DataField.IsNull)
				fromDate = (DateTime)FromDate.Value;
			if (!ToDate.DataField.IsNull)
				toDate = (DateTime)ToDate.Value;
			if (!this.MessageTextEdit.DataField.IsNull)
				message += (string)MessageTextEdit.Value + "%";
			// ClearBeforeFill is set, so each refill replaces the previous rows.
			this.debitSmsBrowserTableAdapter.Fill(this.smsViewerBrowserDataSet.DebitSmsBrowser, partnerId, userId, message, fromDate, toDate, AvatarId);
		}

		/// <summary>
		/// Disposes the container that owns the two binding sources, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
	}
}
