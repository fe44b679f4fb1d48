namespace Gardatra.Conto.DebitManagement
{
  partial class GetTextForm
  {
    #region Windows Form Designer generated code
    protected System.Windows.Forms.Panel FunctionPanel;
    protected System.Windows.Forms.Panel ButtonsPanel;
    protected Gardatra.Custom.CButton CancelBtn;
    protected Gardatra.Custom.CButton OkBtn;
    protected System.Windows.Forms.Panel FunctionSeparatorPanel;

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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.FunctionPanel = new System.Windows.Forms.Panel();
      this.ButtonsPanel = new System.Windows.Forms.Panel();
      this.CancelBtn = new Gardatra.Custom.CButton();
      this.OkBtn = new Gardatra.Custom.CButton();
      this.FunctionSeparatorPanel = new System.Windows.Forms.Panel();
      this.causeLabel = new System.Windows.Forms.Label();
      this.CloseBtn = new System.Windows.Forms.Button();
      this.eventLinkLabel = new System.Windows.Forms.LinkLabel();
      this.getTextFormDataSet = new Gardatra.Conto.DebitManagement.GetTextFormDataSet();
      this.debitManagementEventTemplateBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.debitManagementEventTemplateTableAdapter = new Gardatra.Conto.DebitManagement.GetTextFormDataSetTableAdapters.DebitManagementEventTemplateTableAdapter();
      this.textBox = new Gardatra.Custom.TextEdit();
      this.MainPanel.SuspendLayout();
      this.FunctionPanel.SuspendLayout();
      this.ButtonsPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.getTextFormDataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventTemplateBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // MainPanel
      // 
      this.MainPanel.Controls.Add(this.textBox);
      this.MainPanel.Controls.Add(this.eventLinkLabel);
      this.MainPanel.Controls.Add(this.CloseBtn);
      this.MainPanel.Controls.Add(this.causeLabel);
      this.MainPanel.Location = new System.Drawing.Point(0, 35);
      this.MainPanel.Size = new System.Drawing.Size(378, 87);
      // 
      // FunctionPanel
      // 
      this.FunctionPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(221)))), ((int)(((byte)(199)))));
      this.FunctionPanel.Controls.Add(this.ButtonsPanel);
      this.FunctionPanel.Controls.Add(this.FunctionSeparatorPanel);
      this.FunctionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.FunctionPanel.Location = new System.Drawing.Point(0, 52);
      this.FunctionPanel.Name = "FunctionPanel";
      this.FunctionPanel.Size = new System.Drawing.Size(253, 39);
      this.FunctionPanel.TabIndex = 2;
      // 
      // ButtonsPanel
      // 
      this.ButtonsPanel.Controls.Add(this.CancelBtn);
      this.ButtonsPanel.Controls.Add(this.OkBtn);
      this.ButtonsPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this.ButtonsPanel.Location = new System.Drawing.Point(66, 1);
      this.ButtonsPanel.Name = "ButtonsPanel";
      this.ButtonsPanel.Size = new System.Drawing.Size(187, 38);
      this.ButtonsPanel.TabIndex = 0;
      // 
      // CancelBtn
      // 
      this.CancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.CancelBtn.Kind = Gardatra.Custom.CButton.Kinds.Cancel;
      this.CancelBtn.Location = new System.Drawing.Point(99, 4);
      this.CancelBtn.Name = "CancelBtn";
      this.CancelBtn.Size = new System.Drawing.Size(84, 30);
      this.CancelBtn.TabIndex = 1;
      // 
      // OkBtn
      // 
      this.OkBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.OkBtn.Kind = Gardatra.Custom.CButton.Kinds.OK;
      this.OkBtn.Location = new System.Drawing.Point(7, 4);
      this.OkBtn.Name = "OkBtn";
      this.OkBtn.Size = new System.Drawing.Size(84, 30);
      this.OkBtn.TabIndex = 0;
      // 
      // FunctionSeparatorPanel
      // 
      this.FunctionSeparatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
      this.FunctionSeparatorPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.FunctionSeparatorPanel.Location = new System.Drawing.Point(0, 0);
      this.FunctionSeparatorPanel.Margin = new System.Windows.Forms.Padding(0);
      this.FunctionSeparatorPanel.Name = "FunctionSeparatorPanel";
      this.FunctionSeparatorPanel.Size = new System.Drawing.Size(253, 1);
      this.FunctionSeparatorPanel.TabIndex = 5;
      // 
      // causeLabel
      // 
      this.causeLabel.AutoSize = true;
      this.causeLabel.Location = new System.Drawing.Point(13, 14);
      this.causeLabel.Name = "causeLabel";
      this.causeLabel.Size = new System.Drawing.Size(82, 13);
      this.causeLabel.TabIndex = 3;
      this.causeLabel.Text = "Lezárás indoka:";
      // 
      // CloseBtn
      // 
      this.CloseBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.close;
      this.CloseBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.CloseBtn.Location = new System.Drawing.Point(294, 57);
      this.CloseBtn.Name = "CloseBtn";
      this.CloseBtn.Size = new System.Drawing.Size(75, 23);
      this.CloseBtn.TabIndex = 5;
      this.CloseBtn.Text = "Bezárás";
      this.CloseBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.CloseBtn.UseVisualStyleBackColor = true;
      this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
      // 
      // eventLinkLabel
      // 
      this.eventLinkLabel.AutoSize = true;
      this.eventLinkLabel.Location = new System.Drawing.Point(14, 14);
      this.eventLinkLabel.Name = "eventLinkLabel";
      this.eventLinkLabel.Size = new System.Drawing.Size(91, 13);
      this.eventLinkLabel.TabIndex = 7;
      this.eventLinkLabel.TabStop = true;
      this.eventLinkLabel.Text = "Esemény szöveg:";
      this.eventLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.eventLinkLabel_LinkClicked);
      // 
      // getTextFormDataSet
      // 
      this.getTextFormDataSet.DataSetName = "GetTextFormDataSet";
      this.getTextFormDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // debitManagementEventTemplateBindingSource
      // 
      this.debitManagementEventTemplateBindingSource.DataMember = "DebitManagementEventTemplate";
      this.debitManagementEventTemplateBindingSource.DataSource = this.getTextFormDataSet;
      // 
      // debitManagementEventTemplateTableAdapter
      // 
      this.debitManagementEventTemplateTableAdapter.ClearBeforeFill = true;
      // 
      // textBox
      // 
      this.textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.textBox.Location = new System.Drawing.Point(14, 30);
      this.textBox.Name = "textBox";
      this.textBox.Size = new System.Drawing.Size(355, 21);
      this.textBox.TabIndex = 8;
      // 
      // GetTextForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
      this.BannerType = Gardatra.Base.BaseForm.BannerTypes._24;
      this.ClientSize = new System.Drawing.Size(378, 161);
      // FunctionPanel holds the OK/Cancel buttons (CButton.Kind gives their DialogResult).
      this.Controls.Add(this.FunctionPanel);
      this.AcceptButton = this.OkBtn;
      this.CancelButton = this.CancelBtn;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MinimumSize = new System.Drawing.Size(173, 74);
      this.Name = "GetTextForm";
      this.ShowFormStateMenu = false;
      this.Text = "Szöveg bekérése";
      this.Load += new System.EventHandler(this.GetTextForm_Load);
      this.Shown += new System.EventHandler(this.GetTextForm_Shown);
      this.MainPanel.ResumeLayout(false);
      this.MainPanel.PerformLayout();
      this.FunctionPanel.ResumeLayout(false);
      this.ButtonsPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.getTextFormDataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventTemplateBindingSource)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    private System.Windows.Forms.Label causeLabel;
    private System.Windows.Forms.Button CloseBtn;
    private System.Windows.Forms.LinkLabel eventLinkLabel;
    private GetTextFormDataSet getTextFormDataSet;
    private System.Windows.Forms.BindingSource debitManagementEventTemplateBindingSource;
    private Gardatra.Conto.DebitManagement.GetTextFormDataSetTableAdapters.DebitManagementEventTemplateTableAdapter debitManagementEventTemplateTableAdapter;
    private Custom.TextEdit textBox;
  }
}
