namespace Gardatra.Conto.DebitManagement
{
    partial class EmailViewerBrowser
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
            this.Browser = new Gardatra.Custom.CBrowserGrid();
            this.sentDateDataGridViewTextBoxColumn = new Gardatra.Custom.DateColumn();
            this.toDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subjectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partnerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeIdDataGridViewTextBoxColumn = new Gardatra.Conto.MailSender.EmailRowStateColumn();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mailAsHtmlColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bodyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitEmailBrowserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.emailViewerBrowserDataSet = new Gardatra.Conto.DebitManagement.EmailViewerBrowserDataSet();
            this.MessagePanel = new System.Windows.Forms.Panel();
            this.messageGroupBox = new System.Windows.Forms.GroupBox();
            this.BodyWebBrowser = new System.Windows.Forms.WebBrowser();
            this.BodyTextBox = new System.Windows.Forms.TextBox();
            this.BodyLabelPanel = new System.Windows.Forms.Panel();
            this.subjectTextBox = new System.Windows.Forms.TextBox();
            this.subjectLabel = new System.Windows.Forms.Label();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.SepPanel = new System.Windows.Forms.Panel();
            this.toolStripPanel = new System.Windows.Forms.Panel();
            this.browserToolStrip1 = new Gardatra.Custom.BrowserToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.readFilterPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lostCheckBox = new System.Windows.Forms.CheckBox();
            this.waitToSendCheckBox = new System.Windows.Forms.CheckBox();
            this.sendingCheckBox = new System.Windows.Forms.CheckBox();
            this.sentCheckBox = new System.Windows.Forms.CheckBox();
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.contoUserTableAdapter = new Gardatra.Conto.DebitManagement.EmailViewerBrowserDataSetTableAdapters.ContoUserTableAdapter();
            this.debitEmailBrowserTableAdapter = new Gardatra.Conto.DebitManagement.EmailViewerBrowserDataSetTableAdapters.DebitEmailBrowserTableAdapter();
            this.browserPanel = new System.Windows.Forms.Panel();
            this.browserGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.DataPanel.SuspendLayout();
            this.FunctionPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitEmailBrowserBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailViewerBrowserDataSet)).BeginInit();
            this.MessagePanel.SuspendLayout();
            this.messageGroupBox.SuspendLayout();
            this.BodyLabelPanel.SuspendLayout();
            this.toolStripPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).BeginInit();
            this.browserToolStrip1.SuspendLayout();
            this.readFilterPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).BeginInit();
            this.browserPanel.SuspendLayout();
            this.browserGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.MessagePanel);
            this.DataPanel.Controls.Add(this.browserPanel);
            this.DataPanel.Controls.Add(this.readFilterPanel);
            this.DataPanel.Size = new System.Drawing.Size(992, 572);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Location = new System.Drawing.Point(0, 533);
            this.FilterPanel.Size = new System.Drawing.Size(992, 39);
            this.FilterPanel.Visible = false;
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 572);
            this.FunctionPanel.Size = new System.Drawing.Size(992, 39);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(899, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(992, 611);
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
            this.sentDateDataGridViewTextBoxColumn,
            this.toDataGridViewTextBoxColumn,
            this.subjectDataGridViewTextBoxColumn,
            this.partnerNameColumn,
            this.userNameDataGridViewTextBoxColumn,
            this.typeIdDataGridViewTextBoxColumn,
            this.idColumn,
            this.mailAsHtmlColumn,
            this.bodyColumn});
            this.Browser.DataSource = this.debitEmailBrowserBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(3, 17);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpenMulti = true;
            this.Browser.Size = new System.Drawing.Size(447, 449);
            this.Browser.TabIndex = 7;
            this.Browser.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Browser_RowEnter);
            this.Browser.RecOpenCommand += new System.EventHandler(this.Browser_RecOpenCommand);
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            // 
            // sentDateDataGridViewTextBoxColumn
            // 
            this.sentDateDataGridViewTextBoxColumn.DataPropertyName = "SentDate";
            this.sentDateDataGridViewTextBoxColumn.HeaderText = "Elküldve";
            this.sentDateDataGridViewTextBoxColumn.Name = "sentDateDataGridViewTextBoxColumn";
            this.sentDateDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sentDateDataGridViewTextBoxColumn.Width = 70;
            // 
            // toDataGridViewTextBoxColumn
            // 
            this.toDataGridViewTextBoxColumn.DataPropertyName = "To";
            this.toDataGridViewTextBoxColumn.HeaderText = "Email cím";
            this.toDataGridViewTextBoxColumn.Name = "toDataGridViewTextBoxColumn";
            // 
            // subjectDataGridViewTextBoxColumn
            // 
            this.subjectDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.subjectDataGridViewTextBoxColumn.DataPropertyName = "Subject";
            this.subjectDataGridViewTextBoxColumn.HeaderText = "Tárgy";
            this.subjectDataGridViewTextBoxColumn.Name = "subjectDataGridViewTextBoxColumn";
            this.subjectDataGridViewTextBoxColumn.Visible = false;
            // 
            // partnerNameColumn
            // 
            this.partnerNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.partnerNameColumn.DataPropertyName = "PartnerName";
            this.partnerNameColumn.HeaderText = "Partner";
            this.partnerNameColumn.Name = "partnerNameColumn";
            // 
            // userNameDataGridViewTextBoxColumn
            // 
            this.userNameDataGridViewTextBoxColumn.DataPropertyName = "UserName";
            this.userNameDataGridViewTextBoxColumn.HeaderText = "Elküldte";
            this.userNameDataGridViewTextBoxColumn.Name = "userNameDataGridViewTextBoxColumn";
            // 
            // typeIdDataGridViewTextBoxColumn
            // 
            this.typeIdDataGridViewTextBoxColumn.DataPropertyName = "TypeId";
            this.typeIdDataGridViewTextBoxColumn.HeaderText = "S";
            this.typeIdDataGridViewTextBoxColumn.Name = "typeIdDataGridViewTextBoxColumn";
            this.typeIdDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.typeIdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.typeIdDataGridViewTextBoxColumn.ToolTipText = "Státusz";
            this.typeIdDataGridViewTextBoxColumn.Width = 30;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Visible = false;
            // 
            // mailAsHtmlColumn
            // 
            this.mailAsHtmlColumn.DataPropertyName = "MailAsHtml";
            this.mailAsHtmlColumn.HeaderText = "MailAsHtml";
            this.mailAsHtmlColumn.Name = "mailAsHtmlColumn";
            this.mailAsHtmlColumn.Visible = false;
            // 
            // bodyColumn
            // 
            this.bodyColumn.DataPropertyName = "Body";
            this.bodyColumn.HeaderText = "Body";
            this.bodyColumn.Name = "bodyColumn";
            this.bodyColumn.Visible = false;
            // 
            // debitEmailBrowserBindingSource
            // 
            this.debitEmailBrowserBindingSource.DataMember = "DebitEmailBrowser";
            this.debitEmailBrowserBindingSource.DataSource = this.emailViewerBrowserDataSet;
            // 
            // emailViewerBrowserDataSet
            // 
            this.emailViewerBrowserDataSet.DataSetName = "EmailViewerBrowserDataSet";
            this.emailViewerBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MessagePanel
            // 
            this.MessagePanel.Controls.Add(this.messageGroupBox);
            this.MessagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessagePanel.Location = new System.Drawing.Point(465, 0);
            this.MessagePanel.Name = "MessagePanel";
            this.MessagePanel.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.MessagePanel.Size = new System.Drawing.Size(527, 503);
            this.MessagePanel.TabIndex = 6;
            // 
            // messageGroupBox
            // 
            this.messageGroupBox.Controls.Add(this.BodyWebBrowser);
            this.messageGroupBox.Controls.Add(this.BodyTextBox);
            this.messageGroupBox.Controls.Add(this.BodyLabelPanel);
            this.messageGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageGroupBox.Location = new System.Drawing.Point(6, 0);
            this.messageGroupBox.Name = "messageGroupBox";
            this.messageGroupBox.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.messageGroupBox.Size = new System.Drawing.Size(515, 497);
            this.messageGroupBox.TabIndex = 3;
            this.messageGroupBox.TabStop = false;
            // 
            // BodyWebBrowser
            // 
            this.BodyWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BodyWebBrowser.Location = new System.Drawing.Point(3, 87);
            this.BodyWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.BodyWebBrowser.Name = "BodyWebBrowser";
            this.BodyWebBrowser.Size = new System.Drawing.Size(509, 407);
            this.BodyWebBrowser.TabIndex = 2;

            // 
            // BodyTextBox
            // 
            this.BodyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.debitEmailBrowserBindingSource, "Body", true));
            this.BodyTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BodyTextBox.Location = new System.Drawing.Point(3, 87);
            this.BodyTextBox.Multiline = true;
            this.BodyTextBox.Name = "BodyTextBox";
            this.BodyTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BodyTextBox.Size = new System.Drawing.Size(509, 407);
            this.BodyTextBox.TabIndex = 1;
            // 
            // BodyLabelPanel
            // 
            this.BodyLabelPanel.Controls.Add(this.label2);
            this.BodyLabelPanel.Controls.Add(this.subjectTextBox);
            this.BodyLabelPanel.Controls.Add(this.subjectLabel);
            this.BodyLabelPanel.Controls.Add(this.MessageLabel);
            this.BodyLabelPanel.Controls.Add(this.panel2);
            this.BodyLabelPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.BodyLabelPanel.Location = new System.Drawing.Point(3, 14);
            this.BodyLabelPanel.Name = "BodyLabelPanel";
            this.BodyLabelPanel.Size = new System.Drawing.Size(509, 73);
            this.BodyLabelPanel.TabIndex = 2;
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.debitEmailBrowserBindingSource, "Subject", true));
            this.subjectTextBox.Location = new System.Drawing.Point(0, 25);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Size = new System.Drawing.Size(459, 21);
            this.subjectTextBox.TabIndex = 2;
            // 
            // subjectLabel
            // 
            this.subjectLabel.AutoSize = true;
            this.subjectLabel.Location = new System.Drawing.Point(-1, 7);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(39, 13);
            this.subjectLabel.TabIndex = 1;
            this.subjectLabel.Text = "Tárgy:";
            // 
            // MessageLabel
            // 
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Location = new System.Drawing.Point(0, 54);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(45, 13);
            this.MessageLabel.TabIndex = 0;
            this.MessageLabel.Text = "Üzenet:";
            // 
            // SepPanel
            // 
            this.SepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.SepPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SepPanel.Location = new System.Drawing.Point(3, 466);
            this.SepPanel.Name = "SepPanel";
            this.SepPanel.Size = new System.Drawing.Size(447, 1);
            this.SepPanel.TabIndex = 55;
            // 
            // toolStripPanel
            // 
            this.toolStripPanel.Controls.Add(this.browserToolStrip1);
            this.toolStripPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripPanel.Location = new System.Drawing.Point(3, 467);
            this.toolStripPanel.Name = "toolStripPanel";
            this.toolStripPanel.Size = new System.Drawing.Size(447, 27);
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
            this.browserToolStrip1.Size = new System.Drawing.Size(447, 27);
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
            this.readFilterPanel.Controls.Add(this.groupBox1);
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
            this.readFilterPanel.Controls.Add(this.panel1);
            this.readFilterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.readFilterPanel.Location = new System.Drawing.Point(0, 503);
            this.readFilterPanel.Name = "readFilterPanel";
            this.readFilterPanel.Size = new System.Drawing.Size(992, 69);
            this.readFilterPanel.TabIndex = 56;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox4);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Controls.Add(this.lostCheckBox);
            this.groupBox1.Controls.Add(this.waitToSendCheckBox);
            this.groupBox1.Controls.Add(this.sendingCheckBox);
            this.groupBox1.Controls.Add(this.sentCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(245, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(486, 35);
            this.groupBox1.TabIndex = 112;
            this.groupBox1.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.mail_open;
            this.pictureBox4.Location = new System.Drawing.Point(190, 14);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.TabIndex = 13;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.mail_unsuccsess;
            this.pictureBox2.Location = new System.Drawing.Point(333, 14);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.mail_sendable;
            this.pictureBox1.Location = new System.Drawing.Point(463, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.mail_sent;
            this.pictureBox3.Location = new System.Drawing.Point(72, 14);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 12;
            this.pictureBox3.TabStop = false;
            // 
            // lostCheckBox
            // 
            this.lostCheckBox.AutoSize = true;
            this.lostCheckBox.Checked = true;
            this.lostCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lostCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lostCheckBox.Location = new System.Drawing.Point(263, 14);
            this.lostCheckBox.Name = "lostCheckBox";
            this.lostCheckBox.Size = new System.Drawing.Size(73, 17);
            this.lostCheckBox.TabIndex = 8;
            this.lostCheckBox.Text = "Sikertelen";
            this.lostCheckBox.UseVisualStyleBackColor = true;
            // 
            // waitToSendCheckBox
            // 
            this.waitToSendCheckBox.AutoSize = true;
            this.waitToSendCheckBox.Checked = true;
            this.waitToSendCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.waitToSendCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.waitToSendCheckBox.Location = new System.Drawing.Point(123, 14);
            this.waitToSendCheckBox.Name = "waitToSendCheckBox";
            this.waitToSendCheckBox.Size = new System.Drawing.Size(70, 17);
            this.waitToSendCheckBox.TabIndex = 7;
            this.waitToSendCheckBox.Text = "Küldendő";
            this.waitToSendCheckBox.UseVisualStyleBackColor = true;
            // 
            // sendingCheckBox
            // 
            this.sendingCheckBox.AutoSize = true;
            this.sendingCheckBox.Checked = true;
            this.sendingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sendingCheckBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sendingCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sendingCheckBox.Location = new System.Drawing.Point(385, 14);
            this.sendingCheckBox.Name = "sendingCheckBox";
            this.sendingCheckBox.Size = new System.Drawing.Size(82, 17);
            this.sendingCheckBox.TabIndex = 9;
            this.sendingCheckBox.Text = "Küldés alatt";
            this.sendingCheckBox.UseVisualStyleBackColor = true;
            // 
            // sentCheckBox
            // 
            this.sentCheckBox.AutoSize = true;
            this.sentCheckBox.Checked = true;
            this.sentCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sentCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sentCheckBox.Location = new System.Drawing.Point(9, 14);
            this.sentCheckBox.Name = "sentCheckBox";
            this.sentCheckBox.Size = new System.Drawing.Size(67, 17);
            this.sentCheckBox.TabIndex = 6;
            this.sentCheckBox.Text = "Elküldött";
            this.sentCheckBox.UseVisualStyleBackColor = true;
            // 
            // NoteLabel
            // 
            this.NoteLabel.AutoSize = true;
            this.NoteLabel.Location = new System.Drawing.Point(454, 9);
            this.NoteLabel.Name = "NoteLabel";
            this.NoteLabel.Size = new System.Drawing.Size(104, 13);
            this.NoteLabel.TabIndex = 110;
            this.NoteLabel.Text = "Üzenet tartalmazza:";
            // 
            // MessageTextEdit
            // 
            this.MessageTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.MessageTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MessageTextEdit.Location = new System.Drawing.Point(560, 5);
            this.MessageTextEdit.Name = "MessageTextEdit";
            this.MessageTextEdit.Size = new System.Drawing.Size(109, 21);
            this.MessageTextEdit.TabIndex = 111;
            // 
            // UserCombo
            // 
            this.UserCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.UserCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.UserCombo.DataSource = this.contoUserBindingSource;
            this.UserCombo.DisplayMember = "FullName";
            this.UserCombo.FormattingEnabled = true;
            this.UserCombo.Location = new System.Drawing.Point(60, 35);
            this.UserCombo.Name = "UserCombo";
            this.UserCombo.Size = new System.Drawing.Size(169, 21);
            this.UserCombo.TabIndex = 88;
            this.UserCombo.ValueMember = "Id";
            // 
            // contoUserBindingSource
            // 
            this.contoUserBindingSource.DataMember = "ContoUser";
            this.contoUserBindingSource.DataSource = this.emailViewerBrowserDataSet;
            // 
            // UserLabel
            // 
            this.UserLabel.AutoSize = true;
            this.UserLabel.Location = new System.Drawing.Point(6, 38);
            this.UserLabel.Name = "UserLabel";
            this.UserLabel.Size = new System.Drawing.Size(48, 13);
            this.UserLabel.TabIndex = 87;
            this.UserLabel.Text = "Elküldte:";
            // 
            // FromDateLabel
            // 
            this.FromDateLabel.AutoSize = true;
            this.FromDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.FromDateLabel.Location = new System.Drawing.Point(241, 9);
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
            this.PartnerEdit.Size = new System.Drawing.Size(169, 21);
            this.PartnerEdit.TabIndex = 42;
            // 
            // ToDateLabel
            // 
            this.ToDateLabel.AutoSize = true;
            this.ToDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ToDateLabel.Location = new System.Drawing.Point(365, 9);
            this.ToDateLabel.Name = "ToDateLabel";
            this.ToDateLabel.Size = new System.Drawing.Size(11, 13);
            this.ToDateLabel.TabIndex = 86;
            this.ToDateLabel.Text = "-";
            // 
            // ToDate
            // 
            this.ToDate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.ToDate.Location = new System.Drawing.Point(379, 5);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new System.Drawing.Size(66, 21);
            this.ToDate.TabIndex = 84;
            // 
            // FromDate
            // 
            this.FromDate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.FromDate.Location = new System.Drawing.Point(295, 5);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(66, 21);
            this.FromDate.TabIndex = 83;
            // 
            // partnerLabel
            // 
            this.partnerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.partnerLabel.Location = new System.Drawing.Point(6, 7);
            this.partnerLabel.Name = "partnerLabel";
            this.partnerLabel.Size = new System.Drawing.Size(47, 13);
            this.partnerLabel.TabIndex = 43;
            this.partnerLabel.Text = "Partner:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 1);
            this.panel1.TabIndex = 113;
            this.panel1.Visible = false;
            // 
            // contoUserTableAdapter
            // 
            this.contoUserTableAdapter.ClearBeforeFill = true;
            // 
            // debitEmailBrowserTableAdapter
            // 
            this.debitEmailBrowserTableAdapter.ClearBeforeFill = true;
            // 
            // browserPanel
            // 
            this.browserPanel.Controls.Add(this.browserGroupBox);
            this.browserPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.browserPanel.Location = new System.Drawing.Point(0, 0);
            this.browserPanel.Name = "browserPanel";
            this.browserPanel.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.browserPanel.Size = new System.Drawing.Size(465, 503);
            this.browserPanel.TabIndex = 8;
            // 
            // browserGroupBox
            // 
            this.browserGroupBox.Controls.Add(this.Browser);
            this.browserGroupBox.Controls.Add(this.SepPanel);
            this.browserGroupBox.Controls.Add(this.toolStripPanel);
            this.browserGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserGroupBox.Location = new System.Drawing.Point(6, 0);
            this.browserGroupBox.Name = "browserGroupBox";
            this.browserGroupBox.Size = new System.Drawing.Size(453, 497);
            this.browserGroupBox.TabIndex = 56;
            this.browserGroupBox.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tárgy:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(509, 1);
            this.panel2.TabIndex = 56;
            // 
            // EmailViewerBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 666);
            this.Name = "EmailViewerBrowser";
            this.Text = "Email ellenőrzés";
            this.Shown += new System.EventHandler(this.EmailViewerBrowser_Shown);
            this.Load += new System.EventHandler(this.EmailViewerBrowser_Load);
            this.DataPanel.ResumeLayout(false);
            this.FunctionPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitEmailBrowserBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailViewerBrowserDataSet)).EndInit();
            this.MessagePanel.ResumeLayout(false);
            this.messageGroupBox.ResumeLayout(false);
            this.messageGroupBox.PerformLayout();
            this.BodyLabelPanel.ResumeLayout(false);
            this.BodyLabelPanel.PerformLayout();
            this.toolStripPanel.ResumeLayout(false);
            this.toolStripPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).EndInit();
            this.browserToolStrip1.ResumeLayout(false);
            this.browserToolStrip1.PerformLayout();
            this.readFilterPanel.ResumeLayout(false);
            this.readFilterPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).EndInit();
            this.browserPanel.ResumeLayout(false);
            this.browserGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gardatra.Custom.CBrowserGrid Browser;
        private System.Windows.Forms.Panel SepPanel;
        private Gardatra.Custom.BrowserToolStrip browserToolStrip1;
        private System.Windows.Forms.Panel readFilterPanel;
        private System.Windows.Forms.Panel MessagePanel;
        private System.Windows.Forms.TextBox BodyTextBox;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Label FromDateLabel;
        private Custom.DateEdit ToDate;
        private System.Windows.Forms.Label ToDateLabel;
        private Custom.DateEdit FromDate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel toolStripPanel;
        private Gardatra.Custom.CComboBox UserCombo;
        private System.Windows.Forms.Label UserLabel;
        private Gardatra.Custom.TextEdit MessageTextEdit;
        private System.Windows.Forms.Label NoteLabel;
        private Partner.PartnerEdit PartnerEdit;
        private Custom.TextLabel partnerLabel;
        private EmailViewerBrowserDataSet emailViewerBrowserDataSet;
        private System.Windows.Forms.BindingSource contoUserBindingSource;
        private DebitManagement.EmailViewerBrowserDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;
        private System.Windows.Forms.BindingSource debitEmailBrowserBindingSource;
        private DebitManagement.EmailViewerBrowserDataSetTableAdapters.DebitEmailBrowserTableAdapter debitEmailBrowserTableAdapter;
        private System.Windows.Forms.CheckBox lostCheckBox;
        private System.Windows.Forms.CheckBox sendingCheckBox;
        private System.Windows.Forms.CheckBox waitToSendCheckBox;
        private System.Windows.Forms.CheckBox sentCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.WebBrowser BodyWebBrowser;
        private System.Windows.Forms.Panel BodyLabelPanel;
        private Custom.DateColumn sentDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn toDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn subjectDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userNameDataGridViewTextBoxColumn;
        private MailSender.EmailRowStateColumn typeIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn mailAsHtmlColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bodyColumn;
        private System.Windows.Forms.TextBox subjectTextBox;
        private System.Windows.Forms.Label subjectLabel;
        private System.Windows.Forms.Panel browserPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox messageGroupBox;
        private System.Windows.Forms.GroupBox browserGroupBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
    }
}
