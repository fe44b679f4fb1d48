/*
 * A picker dialog built on BrowserBase that lists the statuses selectable from a given status
 * type, with a file chooser below them. The constructor stores the type id. On Load, the file list
 * and the next-status rows (filtered by that id) are filled into one dataset, which feeds the
 * combo and the grid through binding sources. The caller then reads the user's choice through
 * TypeId, FileId and IsNewFile. Each of these returns 0 or false when nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Custom;

namespace Gardatra.Conto.DebitManagement
{
    public class StatusForm : BrowserBase
    {
        #region Event
        private void StatusForm_Load(object sender, EventArgs e)
        {
            this.debitManagementFileTableAdapter.Fill(this.statusFormDataSet.DebitManagementFile);
            // An index of -1 leaves no file preselected, so FileId returns 0 until the user picks
            // one.
            this.DebitManagementFileCombo.SelectedIndex = -1;

            // mTypeId was set by the constructor, which runs before Load, so the query is filtered
            // by the type the form was opened with.
            this.debitManagementStatusNextTableAdapter.Fill(this.statusFormDataSet.DebitManagementStatusNext, mTypeId);
            foreach (DataGridViewRow lDataRow in this.Browser.Rows)
            {
                // Only int values are applied; a DBNull color cell fails the is-int test and the
                // row keeps its default background.
                if (lDataRow.Cells[this.statusColorColumn.Index].Value is int)
                {
                    // colorColumn is unbound, so this background is its only content.
                    // FromArgb(int) reads a packed ARGB value; for example, -65536 (0xFFFF0000)
                    // gives opaque red.
                    lDataRow.Cells[this.colorColumn.Index].Style.BackColor = Color.FromArgb((int)lDataRow.Cells[this.statusColorColumn.Index].Value);
                }
            }
            // Removes the grid's default selection, so no row shows as selected when the form
            // opens.
            this.Browser.ClearSelection();
        }
        #endregion

        #region Adatmezők
        public int TypeId
        {
            get
            {
                if (this.Browser.CurrentRow == null)
                {
                    return 0;
                }
                // Unboxes the hidden StatusNext cell, which is the id of the chosen next status.
                return (int)this.Browser.CurrentRow.Cells[this.statusNextColumn.Index].Value;
            }
        }

        public int FileId
        {
            get
            {
                if (this.DebitManagementFileCombo.SelectedValue == null)
                {
                    return 0;
                }
                else
                {
                    // SelectedValue comes from the combo's ValueMember "Id", so this is the chosen
                    // file's id.
                    return (int)this.DebitManagementFileCombo.SelectedValue;
                }
            }
        }

        public bool IsNewFile
        {
            get
            {
                if (this.Browser.CurrentRow == null)
                {
                    return false;
                }
                else
                {
                    // Reads the hidden IsNewFile check-box cell of the current row.
                    return (bool)this.Browser.CurrentRow.Cells[isNewFileColumn.Index].Value;
                }
            }
        }
        #endregion
        #region Adattagok
        /// <summary>
        /// The status type id passed to the constructor and used as the filter parameter when the
        /// grid is filled on Load.
        /// </summary>
        int mTypeId = 0;
        #endregion
        #region Konstruktor/Diszpóz

        /// <param name="pTypeId"></param>
        public StatusForm(int pTypeId)
        {
            InitializeComponent();
            base.SetConnection();
            this.mTypeId = pTypeId;
        }

        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Saját tagok
        #endregion

        #region Component Designer generated code


        private StatusFormDataSet statusFormDataSet;
        private CBrowserGrid Browser;       
        private System.Windows.Forms.BindingSource debitManagementStatusNextBindingSource;
        private Gardatra.Conto.DebitManagement.StatusFormDataSetTableAdapters.DebitManagementStatusNextTableAdapter debitManagementStatusNextTableAdapter;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label statuszNameLabel;
       
        private CComboBox DebitManagementFileCombo;
        private System.Windows.Forms.Label FileComboLabel;
        private System.Windows.Forms.BindingSource debitManagementFileBindingSource;
        private Gardatra.Conto.DebitManagement.StatusFormDataSetTableAdapters.DebitManagementFileTableAdapter debitManagementFileTableAdapter;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.Browser = new Gardatra.Custom.CBrowserGrid();
            this.debitManagementStatusNextBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.statusFormDataSet = new StatusFormDataSet();
            this.statuszNameLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.DebitManagementFileCombo = new Gardatra.Custom.CComboBox();
            this.debitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FileComboLabel = new System.Windows.Forms.Label();
            this.debitManagementStatusNextTableAdapter = new Gardatra.Conto.DebitManagement.StatusFormDataSetTableAdapters.DebitManagementStatusNextTableAdapter();
            this.debitManagementFileTableAdapter = new Gardatra.Conto.DebitManagement.StatusFormDataSetTableAdapters.DebitManagementFileTableAdapter();
            this.colorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.childNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusNextColumn = new Gardatra.Custom.IdentityColumn();
            this.statusColorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isNewFileColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            this.SelectPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusNextBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusFormDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 212);
            this.FunctionPanel.Size = new System.Drawing.Size(279, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Location = new System.Drawing.Point(0, 30);
            this.DataPanel.Size = new System.Drawing.Size(279, 152);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(92, 1);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Controls.Add(this.DebitManagementFileCombo);
            this.FilterPanel.Controls.Add(this.FileComboLabel);
            this.FilterPanel.Location = new System.Drawing.Point(0, 182);
            this.FilterPanel.Size = new System.Drawing.Size(279, 30);
            this.FilterPanel.Controls.SetChildIndex(this.FileComboLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.DebitManagementFileCombo, 0);
            // 
            // SelectPanel
            // 
            this.SelectPanel.Controls.Add(this.statuszNameLabel);
            this.SelectPanel.Controls.Add(this.nameLabel);
            this.SelectPanel.Size = new System.Drawing.Size(279, 30);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(279, 251);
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
            this.colorColumn,
            this.childNameColumn,
            this.statusNextColumn,
            this.statusColorColumn,
            this.isNewFileColumn});
            this.Browser.DataSource = this.debitManagementStatusNextBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpen = false;
            this.Browser.Size = new System.Drawing.Size(279, 152);
            this.Browser.TabIndex = 7;
            // 
            // debitManagementStatusNextBindingSource
            // 
            this.debitManagementStatusNextBindingSource.DataMember = "DebitManagementStatusNext";
            this.debitManagementStatusNextBindingSource.DataSource = this.statusFormDataSet;
            // 
            // statusFormDataSet
            // 
            this.statusFormDataSet.DataSetName = "StatusFormDataSet";
            this.statusFormDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // statuszNameLabel
            // 
            this.statuszNameLabel.AutoSize = true;
            this.statuszNameLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.debitManagementStatusNextBindingSource, "Name", true));
            this.statuszNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.statuszNameLabel.Location = new System.Drawing.Point(92, 9);
            this.statuszNameLabel.Name = "statuszNameLabel";
            this.statuszNameLabel.Size = new System.Drawing.Size(12, 13);
            this.statuszNameLabel.TabIndex = 1;
            this.statuszNameLabel.Text = "-";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(3, 9);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(86, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Aktuális státusz:";
            // 
            // DebitManagementFileCombo
            // 
            this.DebitManagementFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.DebitManagementFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DebitManagementFileCombo.DataSource = this.debitManagementFileBindingSource;
            this.DebitManagementFileCombo.DisplayMember = "Name";
            this.DebitManagementFileCombo.FormattingEnabled = true;
            this.DebitManagementFileCombo.Location = new System.Drawing.Point(61, 5);
            this.DebitManagementFileCombo.Name = "DebitManagementFileCombo";
            this.DebitManagementFileCombo.Size = new System.Drawing.Size(185, 21);
            this.DebitManagementFileCombo.TabIndex = 36;
            this.DebitManagementFileCombo.ValueMember = "Id";
            // 
            // debitManagementFileBindingSource
            // 
            this.debitManagementFileBindingSource.DataMember = "DebitManagementFile";
            this.debitManagementFileBindingSource.DataSource = this.statusFormDataSet;
            // 
            // FileComboLabel
            // 
            this.FileComboLabel.AutoSize = true;
            this.FileComboLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.FileComboLabel.Location = new System.Drawing.Point(2, 8);
            this.FileComboLabel.Name = "FileComboLabel";
            this.FileComboLabel.Size = new System.Drawing.Size(54, 13);
            this.FileComboLabel.TabIndex = 35;
            this.FileComboLabel.Text = "Állomány:";
            // 
            // debitManagementStatusNextTableAdapter
            // 
            this.debitManagementStatusNextTableAdapter.ClearBeforeFill = true;
            // 
            // debitManagementFileTableAdapter
            // 
            this.debitManagementFileTableAdapter.ClearBeforeFill = true;
            // 
            // colorColumn
            // 
            this.colorColumn.HeaderText = "Szín";
            this.colorColumn.Name = "colorColumn";
            this.colorColumn.Width = 40;
            // 
            // childNameColumn
            // 
            this.childNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.childNameColumn.DataPropertyName = "ChildName";
            this.childNameColumn.HeaderText = "Választható státusz";
            this.childNameColumn.Name = "childNameColumn";
            this.childNameColumn.ReadOnly = true;
            // 
            // statusNextColumn
            // 
            this.statusNextColumn.DataPropertyName = "StatusNext";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.statusNextColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.statusNextColumn.HeaderText = "StatusNext";
            this.statusNextColumn.Name = "statusNextColumn";
            this.statusNextColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.statusNextColumn.Visible = false;
            this.statusNextColumn.Width = 35;
            // 
            // statusColorColumn
            // 
            this.statusColorColumn.DataPropertyName = "StatusColor";
            this.statusColorColumn.HeaderText = "StatusColor";
            this.statusColorColumn.Name = "statusColorColumn";
            this.statusColorColumn.ReadOnly = true;
            this.statusColorColumn.Visible = false;
            this.statusColorColumn.Width = 40;
            // 
            // isNewFileColumn
            // 
            this.isNewFileColumn.DataPropertyName = "IsNewFile";
            this.isNewFileColumn.HeaderText = "IsNewFile";
            this.isNewFileColumn.Name = "isNewFileColumn";
            this.isNewFileColumn.Visible = false;
            // 
            // StatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 306);
            this.MinimumSize = new System.Drawing.Size(255, 158);
            this.Name = "StatusForm";
            this.Text = "Státuszváltozás folyamat";
            this.Load += new System.EventHandler(this.StatusForm_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.FilterPanel.PerformLayout();
            this.SelectPanel.ResumeLayout(false);
            this.SelectPanel.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusNextBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusFormDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridViewTextBoxColumn colorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn childNameColumn;
        private IdentityColumn statusNextColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColorColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isNewFileColumn;
        #endregion

    }
}
