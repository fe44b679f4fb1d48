namespace Gardatra.Conto.DebitManagement
{
    partial class InterestLetterPrintForm
    {
        /// <summary>
        /// A tervező által használt változó.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Minden használt erőforrás felszabadítása.
        /// </summary>
        /// <param name="disposing">igaz, ha felügyelt erőforrás felszabadítása szükséges; különben hamis.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Űrlap Tervező által létrehozott kód

        /// <summary>
        /// Tervező támogatásához szükséges metódus - ne módosítsa
        /// a metódus tartalmát a kódszerkesztővel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.copiesEdit = new System.Windows.Forms.NumericUpDown();
            this.cLabel3 = new Gardatra.Custom.CLabel();
            this.cLabel1 = new Gardatra.Custom.CLabel();
            this.PrinterComboBox = new Gardatra.Custom.CComboBox();
            this.ReportComboBox = new Gardatra.Custom.CComboBox();
            this.reportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitInterestGenerationDataSet = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSet();
            this.TemplateCombo = new Gardatra.Custom.CComboBox();
            this.TemplateLinkLabel = new System.Windows.Forms.LinkLabel();
            this.reportTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.ReportTableAdapter();
            this.CityLabel = new System.Windows.Forms.Label();
            this.SubscriberLabel = new System.Windows.Forms.Label();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.CityTextBox = new System.Windows.Forms.TextBox();
            this.SubscriberTextBox = new System.Windows.Forms.TextBox();
            this.TitleTextBox = new System.Windows.Forms.TextBox();
            this.LeftWindowCheckBox = new System.Windows.Forms.CheckBox();
            this.IsWindowCheckBox = new System.Windows.Forms.CheckBox();
            this.PrinterGroupBox = new System.Windows.Forms.GroupBox();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.fontComboBox = new System.Windows.Forms.ComboBox();
            this.cLabel2 = new Gardatra.Custom.CLabel();
            this.fontLabel = new System.Windows.Forms.Label();
            this.WindowGroupBox = new System.Windows.Forms.GroupBox();
            this.LetterGroupBox = new System.Windows.Forms.GroupBox();
            this.IsLogoCheckBox = new System.Windows.Forms.CheckBox();
            this.IsHeaderLogoCheckBox = new System.Windows.Forms.CheckBox();
            this.debitLetterTemplateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitLetterTemplateTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitLetterTemplateTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copiesEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestGenerationDataSet)).BeginInit();
            this.PrinterGroupBox.SuspendLayout();
            this.WindowGroupBox.SuspendLayout();
            this.LetterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitLetterTemplateBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 357);
            this.FunctionPanel.Size = new System.Drawing.Size(299, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.LetterGroupBox);
            this.DataPanel.Controls.Add(this.WindowGroupBox);
            this.DataPanel.Controls.Add(this.PrinterGroupBox);
            this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.DataPanel.Size = new System.Drawing.Size(299, 357);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(112, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(299, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(299, 396);
            // 
            // copiesEdit
            // 
            this.copiesEdit.Location = new System.Drawing.Point(99, 101);
            this.copiesEdit.Name = "copiesEdit";
            this.copiesEdit.Size = new System.Drawing.Size(44, 21);
            this.copiesEdit.TabIndex = 7;
            this.copiesEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cLabel3
            // 
            this.cLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel3.Location = new System.Drawing.Point(8, 48);
            this.cLabel3.Name = "cLabel3";
            this.cLabel3.Size = new System.Drawing.Size(65, 13);
            this.cLabel3.TabIndex = 6;
            this.cLabel3.Text = "Formátum:*";
            // 
            // cLabel1
            // 
            this.cLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel1.Location = new System.Drawing.Point(8, 21);
            this.cLabel1.Name = "cLabel1";
            this.cLabel1.Size = new System.Drawing.Size(64, 13);
            this.cLabel1.TabIndex = 4;
            this.cLabel1.Text = "Nyomtató:*";
            // 
            // PrinterComboBox
            // 
            this.PrinterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrinterComboBox.FormattingEnabled = true;
            this.PrinterComboBox.Location = new System.Drawing.Point(99, 20);
            this.PrinterComboBox.Name = "PrinterComboBox";
            this.PrinterComboBox.Size = new System.Drawing.Size(179, 21);
            this.PrinterComboBox.TabIndex = 3;
            // 
            // ReportComboBox
            // 
            this.ReportComboBox.DataSource = this.reportBindingSource;
            this.ReportComboBox.DisplayMember = "Name";
            this.ReportComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReportComboBox.FormattingEnabled = true;
            this.ReportComboBox.Location = new System.Drawing.Point(99, 47);
            this.ReportComboBox.Name = "ReportComboBox";
            this.ReportComboBox.Size = new System.Drawing.Size(179, 21);
            this.ReportComboBox.TabIndex = 1;
            this.ReportComboBox.ValueMember = "Id";
            // 
            // reportBindingSource
            // 
            this.reportBindingSource.DataMember = "Report";
            this.reportBindingSource.DataSource = this.debitInterestGenerationDataSet;
            // 
            // debitInterestGenerationDataSet
            // 
            this.debitInterestGenerationDataSet.DataSetName = "DebitInterestGenerationDataSet";
            this.debitInterestGenerationDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TemplateCombo
            // 
            this.TemplateCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.TemplateCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.TemplateCombo.DataSource = this.debitLetterTemplateBindingSource;
            this.TemplateCombo.DisplayMember = "Name";
            this.TemplateCombo.FormattingEnabled = true;
            this.TemplateCombo.Location = new System.Drawing.Point(99, 20);
            this.TemplateCombo.Name = "TemplateCombo";
            this.TemplateCombo.Size = new System.Drawing.Size(179, 21);
            this.TemplateCombo.TabIndex = 43;
            this.TemplateCombo.ValueMember = "Id";
            this.TemplateCombo.SelectionChangeCommitted += new System.EventHandler(this.TemplateCombo_SelectionChangeCommitted);
            // 
            // TemplateLinkLabel
            // 
            this.TemplateLinkLabel.AutoSize = true;
            this.TemplateLinkLabel.Location = new System.Drawing.Point(8, 23);
            this.TemplateLinkLabel.Name = "TemplateLinkLabel";
            this.TemplateLinkLabel.Size = new System.Drawing.Size(76, 13);
            this.TemplateLinkLabel.TabIndex = 42;
            this.TemplateLinkLabel.TabStop = true;
            this.TemplateLinkLabel.Text = "Levél sablon:*";
            this.TemplateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TemplateLinkLabel_LinkClicked);
            // 
            // reportTableAdapter
            // 
            this.reportTableAdapter.ClearBeforeFill = true;
            // 
            // CityLabel
            // 
            this.CityLabel.AutoSize = true;
            this.CityLabel.Location = new System.Drawing.Point(8, 50);
            this.CityLabel.Name = "CityLabel";
            this.CityLabel.Size = new System.Drawing.Size(75, 13);
            this.CityLabel.TabIndex = 44;
            this.CityLabel.Text = "Kelt helység:*";
            // 
            // SubscriberLabel
            // 
            this.SubscriberLabel.AutoSize = true;
            this.SubscriberLabel.Location = new System.Drawing.Point(8, 77);
            this.SubscriberLabel.Name = "SubscriberLabel";
            this.SubscriberLabel.Size = new System.Drawing.Size(44, 13);
            this.SubscriberLabel.TabIndex = 45;
            this.SubscriberLabel.Text = "Aláíró:*";
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Location = new System.Drawing.Point(8, 104);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(60, 13);
            this.TitleLabel.TabIndex = 46;
            this.TitleLabel.Text = "Beosztás:*";
            // 
            // CityTextBox
            // 
            this.CityTextBox.Location = new System.Drawing.Point(99, 47);
            this.CityTextBox.Name = "CityTextBox";
            this.CityTextBox.Size = new System.Drawing.Size(177, 21);
            this.CityTextBox.TabIndex = 47;
            // 
            // SubscriberTextBox
            // 
            this.SubscriberTextBox.Location = new System.Drawing.Point(99, 74);
            this.SubscriberTextBox.Name = "SubscriberTextBox";
            this.SubscriberTextBox.Size = new System.Drawing.Size(177, 21);
            this.SubscriberTextBox.TabIndex = 48;
            // 
            // TitleTextBox
            // 
            this.TitleTextBox.Location = new System.Drawing.Point(99, 101);
            this.TitleTextBox.Name = "TitleTextBox";
            this.TitleTextBox.Size = new System.Drawing.Size(177, 21);
            this.TitleTextBox.TabIndex = 49;
            // 
            // LeftWindowCheckBox
            // 
            this.LeftWindowCheckBox.AutoSize = true;
            this.LeftWindowCheckBox.Enabled = false;
            this.LeftWindowCheckBox.Location = new System.Drawing.Point(128, 20);
            this.LeftWindowCheckBox.Name = "LeftWindowCheckBox";
            this.LeftWindowCheckBox.Size = new System.Drawing.Size(95, 17);
            this.LeftWindowCheckBox.TabIndex = 50;
            this.LeftWindowCheckBox.Text = "Bal oldali ablak";
            this.LeftWindowCheckBox.UseVisualStyleBackColor = true;
            // 
            // IsWindowCheckBox
            // 
            this.IsWindowCheckBox.AutoSize = true;
            this.IsWindowCheckBox.Location = new System.Drawing.Point(11, 20);
            this.IsWindowCheckBox.Name = "IsWindowCheckBox";
            this.IsWindowCheckBox.Size = new System.Drawing.Size(99, 17);
            this.IsWindowCheckBox.TabIndex = 51;
            this.IsWindowCheckBox.Text = "Ablakos boríték";
            this.IsWindowCheckBox.UseVisualStyleBackColor = true;
            this.IsWindowCheckBox.CheckedChanged += new System.EventHandler(this.IsWindowCheckBox_CheckedChanged);
            // 
            // PrinterGroupBox
            // 
            this.PrinterGroupBox.Controls.Add(this.sizeComboBox);
            this.PrinterGroupBox.Controls.Add(this.PrinterComboBox);
            this.PrinterGroupBox.Controls.Add(this.ReportComboBox);
            this.PrinterGroupBox.Controls.Add(this.fontComboBox);
            this.PrinterGroupBox.Controls.Add(this.cLabel2);
            this.PrinterGroupBox.Controls.Add(this.cLabel1);
            this.PrinterGroupBox.Controls.Add(this.copiesEdit);
            this.PrinterGroupBox.Controls.Add(this.fontLabel);
            this.PrinterGroupBox.Controls.Add(this.cLabel3);
            this.PrinterGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.PrinterGroupBox.Location = new System.Drawing.Point(6, 0);
            this.PrinterGroupBox.Name = "PrinterGroupBox";
            this.PrinterGroupBox.Size = new System.Drawing.Size(287, 130);
            this.PrinterGroupBox.TabIndex = 52;
            this.PrinterGroupBox.TabStop = false;
            this.PrinterGroupBox.Text = "Nyomtatási beállítások";
            // 
            // sizeComboBox
            // 
            this.sizeComboBox.FormattingEnabled = true;
            this.sizeComboBox.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "12",
            "14",
            "16",
            "20",
            "24",
            "28",
            "36",
            "48",
            "64",
            "72"});
            this.sizeComboBox.Location = new System.Drawing.Point(229, 74);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(49, 21);
            this.sizeComboBox.TabIndex = 153;
            // 
            // fontComboBox
            // 
            this.fontComboBox.FormattingEnabled = true;
            this.fontComboBox.Location = new System.Drawing.Point(99, 74);
            this.fontComboBox.Name = "fontComboBox";
            this.fontComboBox.Size = new System.Drawing.Size(124, 21);
            this.fontComboBox.TabIndex = 152;
            // 
            // cLabel2
            // 
            this.cLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel2.Location = new System.Drawing.Point(8, 101);
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.Size = new System.Drawing.Size(73, 13);
            this.cLabel2.TabIndex = 5;
            this.cLabel2.Text = "Példányszám:";
            // 
            // fontLabel
            // 
            this.fontLabel.AutoSize = true;
            this.fontLabel.Location = new System.Drawing.Point(8, 77);
            this.fontLabel.Name = "fontLabel";
            this.fontLabel.Size = new System.Drawing.Size(88, 13);
            this.fontLabel.TabIndex = 154;
            this.fontLabel.Text = "Betűtípus/méret:";
            // 
            // WindowGroupBox
            // 
            this.WindowGroupBox.Controls.Add(this.IsWindowCheckBox);
            this.WindowGroupBox.Controls.Add(this.LeftWindowCheckBox);
            this.WindowGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.WindowGroupBox.Location = new System.Drawing.Point(6, 304);
            this.WindowGroupBox.Name = "WindowGroupBox";
            this.WindowGroupBox.Size = new System.Drawing.Size(287, 47);
            this.WindowGroupBox.TabIndex = 53;
            this.WindowGroupBox.TabStop = false;
            this.WindowGroupBox.Text = "Boriték beállítások";
            // 
            // LetterGroupBox
            // 
            this.LetterGroupBox.Controls.Add(this.IsLogoCheckBox);
            this.LetterGroupBox.Controls.Add(this.IsHeaderLogoCheckBox);
            this.LetterGroupBox.Controls.Add(this.TemplateCombo);
            this.LetterGroupBox.Controls.Add(this.TemplateLinkLabel);
            this.LetterGroupBox.Controls.Add(this.CityLabel);
            this.LetterGroupBox.Controls.Add(this.TitleTextBox);
            this.LetterGroupBox.Controls.Add(this.SubscriberLabel);
            this.LetterGroupBox.Controls.Add(this.SubscriberTextBox);
            this.LetterGroupBox.Controls.Add(this.TitleLabel);
            this.LetterGroupBox.Controls.Add(this.CityTextBox);
            this.LetterGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LetterGroupBox.Location = new System.Drawing.Point(6, 130);
            this.LetterGroupBox.Name = "LetterGroupBox";
            this.LetterGroupBox.Size = new System.Drawing.Size(287, 174);
            this.LetterGroupBox.TabIndex = 54;
            this.LetterGroupBox.TabStop = false;
            this.LetterGroupBox.Text = "Levél beállítások";
            // 
            // IsLogoCheckBox
            // 
            this.IsLogoCheckBox.AutoSize = true;
            this.IsLogoCheckBox.Location = new System.Drawing.Point(99, 128);
            this.IsLogoCheckBox.Name = "IsLogoCheckBox";
            this.IsLogoCheckBox.Size = new System.Drawing.Size(74, 17);
            this.IsLogoCheckBox.TabIndex = 50;
            this.IsLogoCheckBox.Text = "Levél logo";
            this.IsLogoCheckBox.UseVisualStyleBackColor = true;
            // 
            // IsHeaderLogoCheckBox
            // 
            this.IsHeaderLogoCheckBox.AutoSize = true;
            this.IsHeaderLogoCheckBox.Location = new System.Drawing.Point(99, 151);
            this.IsHeaderLogoCheckBox.Name = "IsHeaderLogoCheckBox";
            this.IsHeaderLogoCheckBox.Size = new System.Drawing.Size(77, 17);
            this.IsHeaderLogoCheckBox.TabIndex = 51;
            this.IsHeaderLogoCheckBox.Text = "Fejléc logo";
            this.IsHeaderLogoCheckBox.UseVisualStyleBackColor = true;
            // 
            // debitLetterTemplateBindingSource
            // 
            this.debitLetterTemplateBindingSource.DataMember = "DebitLetterTemplate";
            this.debitLetterTemplateBindingSource.DataSource = this.debitInterestGenerationDataSet;
            // 
            // debitLetterTemplateTableAdapter
            // 
            this.debitLetterTemplateTableAdapter.ClearBeforeFill = true;
            // 
            // InterestLetterPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 451);
            this.MinimumSize = new System.Drawing.Size(255, 128);
            this.Name = "InterestLetterPrintForm";
            this.Text = "Nyomtatás beállítások";
            this.Load += new System.EventHandler(this.InterestLetterPrintForm_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.copiesEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestGenerationDataSet)).EndInit();
            this.PrinterGroupBox.ResumeLayout(false);
            this.PrinterGroupBox.PerformLayout();
            this.WindowGroupBox.ResumeLayout(false);
            this.WindowGroupBox.PerformLayout();
            this.LetterGroupBox.ResumeLayout(false);
            this.LetterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitLetterTemplateBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown copiesEdit;
        private Gardatra.Custom.CLabel cLabel3;
        private Gardatra.Custom.CLabel cLabel1;
        private Gardatra.Custom.CComboBox PrinterComboBox;
        private Gardatra.Custom.CComboBox ReportComboBox;
        private Gardatra.Custom.CComboBox TemplateCombo;
        private System.Windows.Forms.LinkLabel TemplateLinkLabel;
        private DebitInterestGenerationDataSet debitInterestGenerationDataSet;
        private System.Windows.Forms.BindingSource reportBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.ReportTableAdapter reportTableAdapter;
        private System.Windows.Forms.Label SubscriberLabel;
        private System.Windows.Forms.Label CityLabel;
        private System.Windows.Forms.TextBox CityTextBox;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.TextBox TitleTextBox;
        private System.Windows.Forms.TextBox SubscriberTextBox;
        private System.Windows.Forms.CheckBox IsWindowCheckBox;
        private System.Windows.Forms.CheckBox LeftWindowCheckBox;
        private System.Windows.Forms.GroupBox PrinterGroupBox;
        private System.Windows.Forms.GroupBox LetterGroupBox;
        private System.Windows.Forms.GroupBox WindowGroupBox;
        private System.Windows.Forms.ComboBox fontComboBox;
        private System.Windows.Forms.Label fontLabel;
        private System.Windows.Forms.CheckBox IsLogoCheckBox;
        private System.Windows.Forms.CheckBox IsHeaderLogoCheckBox;
        private System.Windows.Forms.ComboBox sizeComboBox;
        private Gardatra.Custom.CLabel cLabel2;
        private System.Windows.Forms.BindingSource debitLetterTemplateBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters.DebitLetterTemplateTableAdapter debitLetterTemplateTableAdapter;
    }
}
