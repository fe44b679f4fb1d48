namespace Gardatra.Conto.DebitManagement.Communication
{
    partial class SelectPhoneBrowser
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
            this.label1 = new System.Windows.Forms.Label();
            this.partnerTextBox = new System.Windows.Forms.TextBox();
            this.browserToolStrip1 = new Gardatra.Custom.BrowserToolStrip();
            this.Browser = new Gardatra.Custom.CBrowserGrid();
            this.nevColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.telefonColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Gardatra.Custom.IdentityColumn();
            this.partnerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.selectPhoneBrowserDataSet = new Gardatra.Conto.DebitManagement.Communication.SelectPhoneBrowserDataSet();
            this.SepPanel = new System.Windows.Forms.Panel();
            this.partnerTableAdapter = new Gardatra.Conto.DebitManagement.Communication.SelectPhoneBrowserDataSetTableAdapters.PartnerTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectPhoneBrowserDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 390);
            this.FunctionPanel.Size = new System.Drawing.Size(347, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Controls.Add(this.SepPanel);
            this.DataPanel.Controls.Add(this.browserToolStrip1);
            this.DataPanel.Location = new System.Drawing.Point(0, 1);
            this.DataPanel.Size = new System.Drawing.Size(347, 356);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(160, 1);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Controls.Add(this.partnerTextBox);
            this.FilterPanel.Controls.Add(this.label1);
            this.FilterPanel.Location = new System.Drawing.Point(0, 357);
            this.FilterPanel.Size = new System.Drawing.Size(347, 33);
            this.FilterPanel.Controls.SetChildIndex(this.label1, 0);
            this.FilterPanel.Controls.SetChildIndex(this.partnerTextBox, 0);
            // 
            // SelectPanel
            // 
            this.SelectPanel.Size = new System.Drawing.Size(347, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Location = new System.Drawing.Point(0, 56);
            this.MainPanel.Size = new System.Drawing.Size(347, 429);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Partner kezdődik:";
            // 
            // partnerTextBox
            // 
            this.partnerTextBox.Location = new System.Drawing.Point(111, 6);
            this.partnerTextBox.Name = "partnerTextBox";
            this.partnerTextBox.Size = new System.Drawing.Size(100, 21);
            this.partnerTextBox.TabIndex = 2;
            // 
            // browserToolStrip1
            // 
            this.browserToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.browserToolStrip1.BrowserGrid = this.Browser;
            this.browserToolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.browserToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.browserToolStrip1.Location = new System.Drawing.Point(0, 331);
            this.browserToolStrip1.Name = "browserToolStrip1";
            this.browserToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.browserToolStrip1.Size = new System.Drawing.Size(347, 25);
            this.browserToolStrip1.TabIndex = 4;
            this.browserToolStrip1.Text = "browserToolStrip1";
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
            this.nevColumn,
            this.telefonColumn,
            this.idColumn});
            this.Browser.DataSource = this.partnerBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpen = false;
            this.Browser.ShowOpenMulti = true;
            this.Browser.Size = new System.Drawing.Size(347, 330);
            this.Browser.TabIndex = 7;
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            // 
            // nevColumn
            // 
            this.nevColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nevColumn.DataPropertyName = "Nev";
            this.nevColumn.HeaderText = "Név";
            this.nevColumn.Name = "nevColumn";
            // 
            // telefonColumn
            // 
            this.telefonColumn.DataPropertyName = "Telefon";
            this.telefonColumn.HeaderText = "Telefonszám";
            this.telefonColumn.Name = "telefonColumn";
            this.telefonColumn.Width = 120;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Visible = false;
            this.idColumn.Width = 35;
            // 
            // partnerBindingSource
            // 
            this.partnerBindingSource.DataMember = "Partner";
            this.partnerBindingSource.DataSource = this.selectPhoneBrowserDataSet;
            // 
            // selectPhoneBrowserDataSet
            // 
            this.selectPhoneBrowserDataSet.DataSetName = "SelectPhoneBrowserDataSet";
            this.selectPhoneBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // SepPanel
            // 
            this.SepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(152)))));
            this.SepPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SepPanel.Location = new System.Drawing.Point(0, 330);
            this.SepPanel.Name = "SepPanel";
            this.SepPanel.Size = new System.Drawing.Size(347, 1);
            this.SepPanel.TabIndex = 6;
            // 
            // partnerTableAdapter
            // 
            this.partnerTableAdapter.ClearBeforeFill = true;
            // 
            // SelectPhoneBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 485);
            this.MinimumSize = new System.Drawing.Size(268, 167);
            this.Name = "SelectPhoneBrowser";
            this.Text = "Telefonszám választás";
            this.Load += new System.EventHandler(this.SelectPhoneBrowser_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.FilterPanel.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectPhoneBrowserDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Custom.CBrowserGrid Browser;
        private Custom.BrowserToolStrip browserToolStrip1;
        private System.Windows.Forms.Panel SepPanel;
        private System.Windows.Forms.TextBox partnerTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource partnerBindingSource;
        private SelectPhoneBrowserDataSet selectPhoneBrowserDataSet;
        private SelectPhoneBrowserDataSetTableAdapters.PartnerTableAdapter partnerTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn nevColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn telefonColumn;
        private Custom.IdentityColumn idColumn;
    }
}
