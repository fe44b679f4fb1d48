/*
 * Lets the user edit rows of the DebitLetterTemplate table in a grid, with the header and footer
 * rich text of the selected row, and saves them to the database in one transaction. On load, the
 * table adapter fills the typed data set. A binding source links the grid and both text editors to
 * that table. The overrides below are the base dialog's hooks for detecting, checking, saving and
 * discarding changes. Saving runs through UpdateAll, which writes a change log and the row updates
 * on one connection and transaction, then accepts the row states.
 */
#region Using directives

using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Util;
using Gardatra.Custom;
using Gardatra.Base;
using Gardatra.Conto.Login;
using Gardatra.Conto.Data;

#endregion

namespace Gardatra.Conto.DebitManagement
{
    public class InterestLetterTemplate : Gardatra.Base.DialogBase
    {
        #region Form Constructor

        public InterestLetterTemplate()
        {

            // A szükséges Windows Form-támogatáshoz
            InitializeComponent();
            // UpdateAll later opens this.Connection for the save, so the connection has to be
            // ready before any save can run.
            SetConnection();
        }

        #endregion

        #region Form Events

        private void InterestLetterTemplate_Load(object sender, EventArgs e)
        {
            // ClearBeforeFill is set, so reloading replaces the rows instead of appending
            // duplicates.
            debitLetterTemplateTableAdapter.Fill(this.interestLetterTemplateDataSet.DebitLetterTemplate);

            // The toolbars are switched on at load, which overrides the designer setting that
            // hides the footer toolbar.
            this.headerRichTextEdit.ShowToolbar = true;
            this.footerRichTextEdit.ShowToolbar = true;

        }
        #endregion

        #region Save

        /// <summary>
        /// Select with CurrentRows returns the added, modified and unchanged rows. The first row
        /// missing any required field stops the save by throwing. An empty table passes.
        /// </summary>
        protected override void OnPreValidate()
        {
            foreach (InterestLetterTemplateDataSet.DebitLetterTemplateRow dr in this.interestLetterTemplateDataSet.DebitLetterTemplate.Select(null, null, DataViewRowState.CurrentRows))
            {
                // Name, DateCity and the two Subscrober fields are required. Deleted rows are
                // excluded by CurrentRows, so removing an incomplete row does not block the save.
                if (dr.IsNameNull() || dr.IsDateCityNull() || dr.IsSubscroberPersonNull() || dr.IsSubscroberTitleNull())
                {
                    throw new InvalidValueException(CMessageBox.MsgErrNotNull);
                }
            }
        }
        /// <summary>
        /// Here "accept" means writing the changes to the database. The data set's own
        /// AcceptChanges runs only inside UpdateAll, after the commit succeeds.
        /// </summary>
        protected override void AcceptChanges()
        {
            this.UpdateAll();
        }

        private void UpdateAll()
        {
            SqlConnection conn = this.Connection;

            conn.Open();

            SqlTransaction trans = conn.BeginTransaction();

            try
            {
                // The adapter's commands must be bound to this transaction before any Update, or
                // they would run outside it.
                this.debitLetterTemplateTableAdapter.Transaction = trans;
                // The change log is written from the row states before Update runs; it shares the
                // same connection and transaction, so a rollback undoes it too.
                ChangeLog.StoreTableChangeLog(this.interestLetterTemplateDataSet.DebitLetterTemplate, 992, ContoUser.Id, conn, trans);

                // Deletes go first, then modifications, then inserts, so a row deleted and a row
                // added with the same key value don't collide within the one transaction.
                this.debitLetterTemplateTableAdapter.Update(this.interestLetterTemplateDataSet.DebitLetterTemplate.Select(null, null, DataViewRowState.Deleted));
                // Each Update call gets only the rows in one state. For example, one deleted, two
                // modified and one added row produce three calls with one, two and one rows.
                this.debitLetterTemplateTableAdapter.Update(this.interestLetterTemplateDataSet.DebitLetterTemplate.Select(null, null, DataViewRowState.ModifiedCurrent));
                this.debitLetterTemplateTableAdapter.Update(this.interestLetterTemplateDataSet.DebitLetterTemplate.Select(null, null, DataViewRowState.Added));

                trans.Commit();

                // Row states are accepted only after Commit, so a failed save leaves the pending
                // changes in place for another try.
                this.interestLetterTemplateDataSet.AcceptChanges();
            }
            catch (Exception e)
            {
                // A rollback undoes both the change log and any updates already sent. The
                // exception is then passed on to the caller, and the rows keep their pending
                // states.
                trans.Rollback();
                throw e;
            }
            finally
            {
                // The connection is closed on both the commit path and the rollback path.
                conn.Close();
            }
        }

        /// <summary>
        /// Discards every pending add, edit and delete, which restores the values from the last
        /// fill or successful save.
        /// </summary>
        protected override void RejectChanges() { this.interestLetterTemplateDataSet.RejectChanges(); }

        protected override bool HasChanges()
        {
            // Pending grid or editor edits are pushed into the data set first, otherwise an edit
            // in progress would not be counted as a change.
            Developer.EndEditBinding(debitLetterTemplateBindingSource);
            // Returns true if any row in the table is added, modified or deleted.
            return this.interestLetterTemplateDataSet.HasChanges();

        }

        #endregion

        #region Dispose Method
        protected override void Dispose(bool disposing)
        {
            // components holds the binding source, so disposing it releases the binding source as
            // well.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent Method

        /// <summary>
        /// The grid shows Name, DateCity, SubscroberPerson and SubscroberTitle, with a hidden
        /// read-only Id. Both editors bind their Value to HeaderText and FooterText of the binding
        /// source's current row, so selecting another grid row switches the texts shown.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterestLetterTemplate));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.InterestGroupBox = new System.Windows.Forms.GroupBox();
            this.Grid = new Gardatra.Custom.CDataGrid();
            this.debitLetterTemplateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.interestLetterTemplateDataSet = new Gardatra.Conto.DebitManagement.InterestLetterTemplateDataSet();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridToolStrip1 = new Gardatra.Custom.DataGridToolStrip();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.headerRichTextEdit = new Gardatra.Custom.CRichTextEdit();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.footerRichTextEdit = new Gardatra.Custom.CRichTextEdit();
            this.debitLetterTemplateTableAdapter = new Gardatra.Conto.DebitManagement.InterestLetterTemplateDataSetTableAdapters.DebitLetterTemplateTableAdapter();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identityColumn1 = new Gardatra.Custom.IdentityColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateCityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subscriberPersonColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subscriberTitleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Gardatra.Custom.IdentityColumn();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.InterestGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitLetterTemplateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interestLetterTemplateDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 611);
            this.FunctionPanel.Size = new System.Drawing.Size(742, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.splitContainer);
            this.DataPanel.Size = new System.Drawing.Size(742, 611);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(555, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(742, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(742, 650);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.InterestGroupBox);
            this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(6, 0, 3, 6);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabControl);
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 6, 3, 0);
            this.splitContainer.Size = new System.Drawing.Size(742, 611);
            this.splitContainer.SplitterDistance = 281;
            this.splitContainer.TabIndex = 0;
            // 
            // InterestGroupBox
            // 
            this.InterestGroupBox.Controls.Add(this.Grid);
            this.InterestGroupBox.Controls.Add(this.panel2);
            this.InterestGroupBox.Controls.Add(this.dataGridToolStrip1);
            this.InterestGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InterestGroupBox.Location = new System.Drawing.Point(6, 0);
            this.InterestGroupBox.Name = "InterestGroupBox";
            this.InterestGroupBox.Size = new System.Drawing.Size(733, 275);
            this.InterestGroupBox.TabIndex = 63;
            this.InterestGroupBox.TabStop = false;
            this.InterestGroupBox.Text = "Sablon";
            // 
            // Grid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.AutoGenerateColumns = false;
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
            this.nameColumn,
            this.dateCityColumn,
            this.subscriberPersonColumn,
            this.subscriberTitleColumn,
            this.idColumn});
            this.Grid.DataSource = this.debitLetterTemplateBindingSource;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(3, 17);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(727, 229);
            this.Grid.TabIndex = 61;
            // 
            // debitLetterTemplateBindingSource
            // 
            this.debitLetterTemplateBindingSource.DataMember = "DebitLetterTemplate";
            this.debitLetterTemplateBindingSource.DataSource = this.interestLetterTemplateDataSet;
            // 
            // interestLetterTemplateDataSet
            // 
            this.interestLetterTemplateDataSet.DataSetName = "InterestLetterTemplate";
            this.interestLetterTemplateDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 246);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(727, 1);
            this.panel2.TabIndex = 60;
            // 
            // dataGridToolStrip1
            // 
            this.dataGridToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.dataGridToolStrip1.DataGrid = this.Grid;
            this.dataGridToolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataGridToolStrip1.Location = new System.Drawing.Point(3, 247);
            this.dataGridToolStrip1.Name = "dataGridToolStrip1";
            this.dataGridToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataGridToolStrip1.Size = new System.Drawing.Size(727, 25);
            this.dataGridToolStrip1.TabIndex = 62;
            this.dataGridToolStrip1.Text = "dataGridToolStrip1";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage0);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 6);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(739, 320);
            this.tabControl.TabIndex = 5;
            // 
            // tabPage0
            // 
            this.tabPage0.Controls.Add(this.headerRichTextEdit);
            this.tabPage0.Location = new System.Drawing.Point(4, 22);
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Size = new System.Drawing.Size(731, 294);
            this.tabPage0.TabIndex = 2;
            this.tabPage0.Text = "Felső szöveg";
            this.tabPage0.UseVisualStyleBackColor = true;
            // 
            // headerRichTextEdit
            // 
            this.headerRichTextEdit.AutoScroll = true;
            this.headerRichTextEdit.AutoWordSelection = false;
            this.headerRichTextEdit.BackColor = System.Drawing.Color.White;
            this.headerRichTextEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerRichTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitLetterTemplateBindingSource, "HeaderText", true));
            this.headerRichTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerRichTextEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.headerRichTextEdit.Location = new System.Drawing.Point(0, 0);
            this.headerRichTextEdit.Name = "headerRichTextEdit";
            // 
            // headerRichTextEdit.RichTextBox
            // 
            this.headerRichTextEdit.RichTextBox.AcceptsTab = true;
            this.headerRichTextEdit.RichTextBox.BackColor = System.Drawing.Color.White;
            this.headerRichTextEdit.RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.headerRichTextEdit.RichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerRichTextEdit.RichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.headerRichTextEdit.RichTextBox.Location = new System.Drawing.Point(0, 27);
            this.headerRichTextEdit.RichTextBox.Name = "richTextBox";
            this.headerRichTextEdit.RichTextBox.Size = new System.Drawing.Size(729, 265);
            this.headerRichTextEdit.RichTextBox.TabIndex = 2;
            this.headerRichTextEdit.RtfText = "{\\rtf1\\ansi\\ansicpg1250\\deff0\\deflang1038{\\fonttbl{\\f0\\fnil\\fcharset238 Microsoft S" +
    "ans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17\\par\r\n}\r\n";
            this.headerRichTextEdit.Size = new System.Drawing.Size(731, 294);
            this.headerRichTextEdit.TabIndex = 0;
            // 
            // headerRichTextEdit.Toolbar
            // 
            this.headerRichTextEdit.Toolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.headerRichTextEdit.Toolbar.ButtonSize = new System.Drawing.Size(16, 16);
            this.headerRichTextEdit.Toolbar.Divider = false;
            this.headerRichTextEdit.Toolbar.DropDownArrows = true;
            this.headerRichTextEdit.Toolbar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.headerRichTextEdit.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.headerRichTextEdit.Toolbar.Margin = new System.Windows.Forms.Padding(2);
            this.headerRichTextEdit.Toolbar.Name = "tb1";
            this.headerRichTextEdit.Toolbar.ShowToolTips = true;
            this.headerRichTextEdit.Toolbar.Size = new System.Drawing.Size(729, 26);
            this.headerRichTextEdit.Toolbar.TabIndex = 3;
            this.headerRichTextEdit.Value = ((object)(resources.GetObject("headerRichTextEdit.Value")));
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.footerRichTextEdit);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(381, 57);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Alsó szöveg";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // footerRichTextEdit
            // 
            this.footerRichTextEdit.AutoScroll = true;
            this.footerRichTextEdit.AutoWordSelection = false;
            this.footerRichTextEdit.BackColor = System.Drawing.Color.White;
            this.footerRichTextEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.footerRichTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitLetterTemplateBindingSource, "FooterText", true));
            this.footerRichTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footerRichTextEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.footerRichTextEdit.Location = new System.Drawing.Point(0, 0);
            this.footerRichTextEdit.Name = "footerRichTextEdit";
            // 
            // footerRichTextEdit.RichTextBox
            // 
            this.footerRichTextEdit.RichTextBox.AcceptsTab = true;
            this.footerRichTextEdit.RichTextBox.BackColor = System.Drawing.Color.White;
            this.footerRichTextEdit.RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.footerRichTextEdit.RichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footerRichTextEdit.RichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.footerRichTextEdit.RichTextBox.Location = new System.Drawing.Point(0, 1);
            this.footerRichTextEdit.RichTextBox.Name = "richTextBox";
            this.footerRichTextEdit.RichTextBox.Size = new System.Drawing.Size(379, 54);
            this.footerRichTextEdit.RichTextBox.TabIndex = 2;
            this.footerRichTextEdit.RtfText = "{\\rtf1\\ansi\\ansicpg1250\\deff0\\deflang1038{\\fonttbl{\\f0\\fnil\\fcharset238 Microsoft S" +
    "ans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17\\par\r\n}\r\n";
            this.footerRichTextEdit.ShowToolbar = false;
            this.footerRichTextEdit.Size = new System.Drawing.Size(381, 57);
            this.footerRichTextEdit.TabIndex = 1;
            // 
            // footerRichTextEdit.Toolbar
            // 
            this.footerRichTextEdit.Toolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.footerRichTextEdit.Toolbar.ButtonSize = new System.Drawing.Size(16, 16);
            this.footerRichTextEdit.Toolbar.Divider = false;
            this.footerRichTextEdit.Toolbar.DropDownArrows = true;
            this.footerRichTextEdit.Toolbar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.footerRichTextEdit.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.footerRichTextEdit.Toolbar.Margin = new System.Windows.Forms.Padding(2);
            this.footerRichTextEdit.Toolbar.Name = "tb1";
            this.footerRichTextEdit.Toolbar.ShowToolTips = true;
            this.footerRichTextEdit.Toolbar.Size = new System.Drawing.Size(362, 20);
            this.footerRichTextEdit.Toolbar.TabIndex = 3;
            this.footerRichTextEdit.Toolbar.Visible = false;
            this.footerRichTextEdit.Value = ((object)(resources.GetObject("footerRichTextEdit.Value")));
            // 
            // debitLetterTemplateTableAdapter
            // 
            this.debitLetterTemplateTableAdapter.ClearBeforeFill = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn1.HeaderText = "Megnevezés";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DateCity";
            this.dataGridViewTextBoxColumn2.HeaderText = "Keltezés helye";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "SubscroberPerson";
            this.dataGridViewTextBoxColumn3.HeaderText = "Aláíró";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 125;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "SubscroberTitle";
            this.dataGridViewTextBoxColumn4.HeaderText = "Beosztás";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // identityColumn1
            // 
            this.identityColumn1.DataPropertyName = "Id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.identityColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.identityColumn1.HeaderText = "Id";
            this.identityColumn1.Name = "identityColumn1";
            this.identityColumn1.ReadOnly = true;
            this.identityColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.identityColumn1.Visible = false;
            this.identityColumn1.Width = 30;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Megnevezés*";
            this.nameColumn.Name = "nameColumn";
            // 
            // dateCityColumn
            // 
            this.dateCityColumn.DataPropertyName = "DateCity";
            this.dateCityColumn.HeaderText = "Keltezés helye*";
            this.dateCityColumn.Name = "dateCityColumn";
            this.dateCityColumn.Width = 150;
            // 
            // subscriberPersonColumn
            // 
            this.subscriberPersonColumn.DataPropertyName = "SubscroberPerson";
            this.subscriberPersonColumn.HeaderText = "Aláíró*";
            this.subscriberPersonColumn.Name = "subscriberPersonColumn";
            this.subscriberPersonColumn.Width = 125;
            // 
            // subscriberTitleColumn
            // 
            this.subscriberTitleColumn.DataPropertyName = "SubscroberTitle";
            this.subscriberTitleColumn.HeaderText = "Beosztás*";
            this.subscriberTitleColumn.Name = "subscriberTitleColumn";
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
            this.idColumn.Width = 30;
            // 
            // InterestLetterTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 705);
            this.Name = "InterestLetterTemplate";
            this.Text = "Felszólító/Kamat terhelő levél sablon";
            this.Load += new System.EventHandler(this.InterestLetterTemplate_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.InterestGroupBox.ResumeLayout(false);
            this.InterestGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitLetterTemplateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interestLetterTemplateDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Fields

        System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.GroupBox InterestGroupBox;
        private CDataGrid Grid;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage0;
        private Gardatra.Custom.CRichTextEdit headerRichTextEdit;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Holds the only in-memory copy of the template rows. The grid, the editors, validation
        /// and UpdateAll all read this same table.
        /// </summary>
        private InterestLetterTemplateDataSet interestLetterTemplateDataSet;
        private BindingSource debitLetterTemplateBindingSource;
        /// <summary>
        /// Fills the table on load and writes it back in UpdateAll. Its Transaction is set for each
        /// save.
        /// </summary>
        private InterestLetterTemplateDataSetTableAdapters.DebitLetterTemplateTableAdapter debitLetterTemplateTableAdapter;
        private CRichTextEdit footerRichTextEdit;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private IdentityColumn identityColumn1;
        private DataGridToolStrip dataGridToolStrip1;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn dateCityColumn;
        private DataGridViewTextBoxColumn subscriberPersonColumn;
        private DataGridViewTextBoxColumn subscriberTitleColumn;
        private IdentityColumn idColumn;
        #endregion
    }
}
