namespace Gardatra.Conto.DebitManagement
{
  partial class GetDateForm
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
      this.label1 = new System.Windows.Forms.Label();
      this.dateEdit = new Gardatra.Custom.DateEdit();
      this.CloseBtn = new System.Windows.Forms.Button();
      this.MainPanel.SuspendLayout();
      this.FunctionPanel.SuspendLayout();
      this.ButtonsPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // MainPanel
      // 
      this.MainPanel.Controls.Add(this.CloseBtn);
      this.MainPanel.Controls.Add(this.label1);
      this.MainPanel.Controls.Add(this.dateEdit);
      this.MainPanel.Location = new System.Drawing.Point(0, 35);
      this.MainPanel.Size = new System.Drawing.Size(232, 42);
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
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 14);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(42, 13);
      this.label1.TabIndex = 3;
      this.label1.Text = "Dátum:";
      // 
      // dateEdit
      // 
      this.dateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.dateEdit.Location = new System.Drawing.Point(59, 11);
      this.dateEdit.Name = "dateEdit";
      this.dateEdit.Size = new System.Drawing.Size(80, 21);
      this.dateEdit.TabIndex = 4;
      // 
      // CloseBtn
      // 
      this.CloseBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.close;
      this.CloseBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.CloseBtn.Location = new System.Drawing.Point(150, 10);
      this.CloseBtn.Name = "CloseBtn";
      this.CloseBtn.Size = new System.Drawing.Size(75, 23);
      this.CloseBtn.TabIndex = 5;
      this.CloseBtn.Text = "Bezárás";
      this.CloseBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.CloseBtn.UseVisualStyleBackColor = true;
      this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
      // 
      // GetDateForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
      this.BannerType = Gardatra.Base.BaseForm.BannerTypes._24;
      this.ClientSize = new System.Drawing.Size(232, 116);
      // FunctionPanel holds the OK/Cancel buttons (CButton.Kind gives their DialogResult).
      this.Controls.Add(this.FunctionPanel);
      this.AcceptButton = this.OkBtn;
      this.CancelButton = this.CancelBtn;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MinimumSize = new System.Drawing.Size(173, 74);
      this.Name = "GetDateForm";
      this.ShowFormStateMenu = false;
      this.Text = "Dátum bekérés";
      this.Shown += new System.EventHandler(this.GetDateForm_Shown);
      this.MainPanel.ResumeLayout(false);
      this.MainPanel.PerformLayout();
      this.FunctionPanel.ResumeLayout(false);
      this.ButtonsPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
    private System.Windows.Forms.Label label1;
    private Custom.DateEdit dateEdit;
    private System.Windows.Forms.Button CloseBtn;
  }
}
