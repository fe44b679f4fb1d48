/*
 * Edits late-payment interest types and their dated rates in one typed dataset that two table
 * adapters fill from the database and write back. The dialog base class reaches the form through
 * overridden hooks for loading, saving, rejecting edits and checking for changes. The left grid
 * binds to the types table. The right grid binds through the data relation, so it follows the
 * current type. Saving sends deletes, then modifications, then additions, in one transaction on
 * the form's connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Gardatra.Base;
using System.Data.SqlClient;
using Gardatra.Util;
using Gardatra.Custom;

namespace Gardatra.Conto.DebitManagement
{
    /// <summary>
    /// Dialog keeping late-payment interest types with their dated rates; the rate grid shows only
    /// the rates of the type selected in the left grid.
    /// </summary>
    public class DebitInterestForm : DialogBase
    {
        private SplitContainer splitContainer1;
        private DataGridToolStrip dataGridToolStrip1;
        private DataGridToolStrip dataGridToolStrip;
        private Panel panel2;
        private Panel panel1;
        private CDataGrid Grid;
        private CDataGrid RateGrid;
        private DebitInterestFormDataSet debitInterestFormDataSet;
        private System.Windows.Forms.BindingSource debitInterestBindingSource;
        /// <summary>
        /// ClearBeforeFill is set on both adapters in InitializeComponent, so every fill replaces
        /// the table's rows instead of appending to them.
        /// </summary>
        private Gardatra.Conto.DebitManagement.DebitInterestFormDataSetTableAdapters.DebitInterestTableAdapter debitInterestTableAdapter;
        /// <summary>
        /// Its data source is the types binding source, not the dataset, so its row list changes
        /// whenever the current type row changes.
        /// </summary>
        private BindingSource debitInterestRateBindingSource;
        private Gardatra.Conto.DebitManagement.DebitInterestFormDataSetTableAdapters.DebitInterestRateTableAdapter debitInterestRateTableAdapter;
        private DataGridViewTextBoxColumn nameColumn;
        private IdentityColumn idColumn;
        /// <summary>
        /// Owns the two binding sources created with it, and Dispose releases them through this
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DateColumn fromDateColumn;
        private DecimalColumn rateColumn;
        private DataGridViewTextBoxColumn idRateColumn;
        private IdentityColumn debitInterestIdColumn;
        private GroupBox RateGroupBox;
        private GroupBox InterestGroupBox;

        /// <summary>
        /// konsktruktor
		/// </summary>
		public DebitInterestForm()
        {
            InitializeComponent();
            SetConnection();
        }

        /// <summary>
        /// Beolvaskor hivodik meg
        /// </summary>
        /// <param name="sender">Form.</param>
        /// <param name="e">EventArgs</param>
        private void DebitInterestForm_Load(object sender, EventArgs e)
        {}

        /// <summary>
        /// riport modositasok betoltese
        /// </summary>
        protected override void SafeLoad()
        {
            // Types are filled before rates so each rate row finds its parent for the relation the
            // rate grid binds through.
            debitInterestTableAdapter.Fill(debitInterestFormDataSet.DebitInterest);
            // Because the tables are cleared first, loading again drops any unsaved edits in both
            // grids.
            debitInterestRateTableAdapter.Fill(debitInterestFormDataSet.DebitInterestRate);
        }

        /// <summary>
        /// a modositasok mentese
        /// </summary>
        protected override void AcceptChanges()
        {
            // The dataset's own AcceptChanges is not called here but inside UpdateAll, only after
            // a successful commit.
            UpdateAll();
        }

        /// <summary>
        /// minden tableadaptert elkesziteni az update elkeszitesehez.
        /// </summary>
        private void UpdateAll()
        {
            // The connection is opened here and closed in the finally block, so it stays open only
            // for the duration of the save.
            SqlConnection cn = this.Connection;
            cn.Open();
            SqlTransaction tr=cn.BeginTransaction();
            try
            {
                // Both adapters must share the open connection and the transaction, or their
                // updates would run outside it and not be rolled back together.
                debitInterestTableAdapter.Connection=cn;
                debitInterestTableAdapter.Transaction=tr;
                debitInterestRateTableAdapter.Connection = cn;
                debitInterestRateTableAdapter.Transaction = tr;

                //torlesek
                this.debitInterestTableAdapter.Update(this.debitInterestFormDataSet.DebitInterest.Select(null, null, DataViewRowState.Deleted));
                // Rates are deleted after their parent types, so any rows of a deleted type must
                // already be gone by cascade or the delete of the type fails; the whole
                // transaction then rolls back.
                this.debitInterestRateTableAdapter.Update(this.debitInterestFormDataSet.DebitInterestRate.Select(null, null, DataViewRowState.Deleted));

                //modositasok
                this.debitInterestTableAdapter.Update(this.debitInterestFormDataSet.DebitInterest.Select(null, null, DataViewRowState.ModifiedCurrent));
                // Modified types are written before modified rates, keeping the same parent-first
                // order as the inserts.
                this.debitInterestRateTableAdapter.Update(this.debitInterestFormDataSet.DebitInterestRate.Select(null, null, DataViewRowState.ModifiedCurrent));

                //ujak
                this.debitInterestTableAdapter.Update(this.debitInterestFormDataSet.DebitInterest.Select(null, null, DataViewRowState.Added));
                // New rates go after new types so a rate added under a new type finds its parent
                // row already inserted in the same transaction.
                this.debitInterestRateTableAdapter.Update(this.debitInterestFormDataSet.DebitInterestRate.Select(null, null, DataViewRowState.Added));

                tr.Commit();
                // Row states are reset only after the commit; on rollback the dataset keeps its
                // pending changes so the user can retry or discard them.
                this.debitInterestFormDataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                // Undoes every update already sent in this save, such as the deletes when an
                // insert fails, and the exception then reaches the caller.
                tr.Rollback();
                // "throw ex" resets the stack trace to this line.
                throw ex;
            }
            finally
            {
                // Runs after both commit and rollback, so the connection is closed whatever the
                // outcome.
                cn.Close();
            }

        }

        protected override void RejectChanges()
        {
            // Added rows are removed, deleted rows restored and edited rows reset to their loaded
            // values in both tables.
            this.debitInterestFormDataSet.RejectChanges();
        }
        protected override bool HasChanges()
        {
            // Pending cell edits in both grids are committed to the dataset first, otherwise an
            // unfinished edit would not count as a change.
            Developer.EndEditBinding(this.debitInterestBindingSource);
            Developer.EndEditBinding(this.debitInterestRateBindingSource);
            // True when either table holds an added, modified or deleted row.
            return this.debitInterestFormDataSet.HasChanges();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base dialog disposes its own panels and controls.
            base.Dispose(disposing);
        }

        #region  Component Designer generated code

        /// <summary>
        /// The rate binding source gets the relation name "fDebitInterestRateDebitInterest" as its
        /// DataMember, so a new rate row takes the current type's key through the relation. The
        /// hidden Id and DebitInterestId columns keep the key fields bound without showing them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Grid = new Gardatra.Custom.CDataGrid();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Gardatra.Custom.IdentityColumn();
            this.debitInterestBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitInterestFormDataSet = new Gardatra.Conto.DebitManagement.DebitInterestFormDataSet();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridToolStrip1 = new Gardatra.Custom.DataGridToolStrip();
            this.RateGrid = new Gardatra.Custom.CDataGrid();
            this.fromDateColumn = new Gardatra.Custom.DateColumn();
            this.rateColumn = new Gardatra.Custom.DecimalColumn();
            this.idRateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitInterestIdColumn = new Gardatra.Custom.IdentityColumn();
            this.debitInterestRateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridToolStrip = new Gardatra.Custom.DataGridToolStrip();
            this.debitInterestTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestFormDataSetTableAdapters.DebitInterestTableAdapter();
            this.debitInterestRateTableAdapter = new Gardatra.Conto.DebitManagement.DebitInterestFormDataSetTableAdapters.DebitInterestRateTableAdapter();
            this.RateGroupBox = new System.Windows.Forms.GroupBox();
            this.InterestGroupBox = new System.Windows.Forms.GroupBox();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestFormDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RateGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestRateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip)).BeginInit();
            this.RateGroupBox.SuspendLayout();
            this.InterestGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 278);
            this.FunctionPanel.Size = new System.Drawing.Size(502, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.splitContainer1);
            this.DataPanel.Size = new System.Drawing.Size(502, 278);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(315, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(502, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(502, 317);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.InterestGroupBox);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(6, 0, 3, 6);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.RateGroupBox);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3, 0, 6, 6);
            this.splitContainer1.Size = new System.Drawing.Size(502, 278);
            this.splitContainer1.SplitterDistance = 291;
            this.splitContainer1.TabIndex = 0;
            // 
            // Grid
            // 
            this.Grid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.idColumn});
            this.Grid.DataSource = this.debitInterestBindingSource;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(3, 17);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ShowDelete = false;
            this.Grid.Size = new System.Drawing.Size(276, 226);
            this.Grid.TabIndex = 61;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Megnevezés";
            this.nameColumn.Name = "nameColumn";
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle23;
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idColumn.Visible = false;
            this.idColumn.Width = 30;
            // 
            // debitInterestBindingSource
            // 
            this.debitInterestBindingSource.DataMember = "DebitInterest";
            this.debitInterestBindingSource.DataSource = this.debitInterestFormDataSet;
            // 
            // debitInterestFormDataSet
            // 
            this.debitInterestFormDataSet.DataSetName = "DebitInterestFormDataSet";
            this.debitInterestFormDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 243);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(276, 1);
            this.panel2.TabIndex = 60;
            // 
            // dataGridToolStrip1
            // 
            this.dataGridToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.dataGridToolStrip1.DataGrid = this.Grid;
            this.dataGridToolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataGridToolStrip1.ImagesOnly = true;
            this.dataGridToolStrip1.Location = new System.Drawing.Point(3, 244);
            this.dataGridToolStrip1.Name = "dataGridToolStrip1";
            this.dataGridToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataGridToolStrip1.Size = new System.Drawing.Size(276, 25);
            this.dataGridToolStrip1.TabIndex = 59;
            this.dataGridToolStrip1.Text = "dataGridToolStrip1";
            // 
            // RateGrid
            // 
            this.RateGrid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.RateGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle24;
            this.RateGrid.AutoGenerateColumns = false;
            this.RateGrid.BackgroundColor = System.Drawing.Color.White;
            this.RateGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.RateGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.RateGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RateGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fromDateColumn,
            this.rateColumn,
            this.idRateColumn,
            this.debitInterestIdColumn});
            this.RateGrid.DataSource = this.debitInterestRateBindingSource;
            this.RateGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RateGrid.Location = new System.Drawing.Point(3, 17);
            this.RateGrid.MultiSelect = false;
            this.RateGrid.Name = "RateGrid";
            this.RateGrid.ShowDelete = false;
            this.RateGrid.Size = new System.Drawing.Size(192, 226);
            this.RateGrid.TabIndex = 61;
            // 
            // fromDateColumn
            // 
            this.fromDateColumn.DataPropertyName = "FromDate";
            this.fromDateColumn.HeaderText = "Dátumtól";
            this.fromDateColumn.Name = "fromDateColumn";
            this.fromDateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fromDateColumn.Width = 90;
            // 
            // rateColumn
            // 
            this.rateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.rateColumn.DataPropertyName = "Rate";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.rateColumn.DefaultCellStyle = dataGridViewCellStyle26;
            this.rateColumn.HeaderText = "Érték [%]";
            this.rateColumn.Name = "rateColumn";
            this.rateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // idRateColumn
            // 
            this.idRateColumn.DataPropertyName = "Id";
            this.idRateColumn.HeaderText = "Id";
            this.idRateColumn.Name = "idRateColumn";
            this.idRateColumn.ReadOnly = true;
            this.idRateColumn.Visible = false;
            this.idRateColumn.Width = 30;
            // 
            // debitInterestIdColumn
            // 
            this.debitInterestIdColumn.DataPropertyName = "DebitInterestId";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.debitInterestIdColumn.DefaultCellStyle = dataGridViewCellStyle27;
            this.debitInterestIdColumn.HeaderText = "DebitInterestId";
            this.debitInterestIdColumn.Name = "debitInterestIdColumn";
            this.debitInterestIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.debitInterestIdColumn.Visible = false;
            this.debitInterestIdColumn.Width = 30;
            // 
            // debitInterestRateBindingSource
            // 
            this.debitInterestRateBindingSource.DataSource = this.debitInterestBindingSource;
            this.debitInterestRateBindingSource.DataMember = "fDebitInterestRateDebitInterest";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 243);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(192, 1);
            this.panel1.TabIndex = 60;
            // 
            // dataGridToolStrip
            // 
            this.dataGridToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.dataGridToolStrip.DataGrid = this.RateGrid;
            this.dataGridToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataGridToolStrip.ImagesOnly = true;
            this.dataGridToolStrip.Location = new System.Drawing.Point(3, 244);
            this.dataGridToolStrip.Name = "dataGridToolStrip";
            this.dataGridToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataGridToolStrip.Size = new System.Drawing.Size(192, 25);
            this.dataGridToolStrip.TabIndex = 59;
            this.dataGridToolStrip.Text = "dataGridToolStrip1";
            // 
            // debitInterestTableAdapter
            // 
            this.debitInterestTableAdapter.ClearBeforeFill = true;
            // 
            // debitInterestRateTableAdapter
            // 
            this.debitInterestRateTableAdapter.ClearBeforeFill = true;
            // 
            // RateGroupBox
            // 
            this.RateGroupBox.Controls.Add(this.RateGrid);
            this.RateGroupBox.Controls.Add(this.panel1);
            this.RateGroupBox.Controls.Add(this.dataGridToolStrip);
            this.RateGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RateGroupBox.Location = new System.Drawing.Point(3, 0);
            this.RateGroupBox.Name = "RateGroupBox";
            this.RateGroupBox.Size = new System.Drawing.Size(198, 272);
            this.RateGroupBox.TabIndex = 62;
            this.RateGroupBox.TabStop = false;
            this.RateGroupBox.Text = "Kamat kulcsok";
            // 
            // InterestGroupBox
            // 
            this.InterestGroupBox.Controls.Add(this.Grid);
            this.InterestGroupBox.Controls.Add(this.panel2);
            this.InterestGroupBox.Controls.Add(this.dataGridToolStrip1);
            this.InterestGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InterestGroupBox.Location = new System.Drawing.Point(6, 0);
            this.InterestGroupBox.Name = "InterestGroupBox";
            this.InterestGroupBox.Size = new System.Drawing.Size(282, 272);
            this.InterestGroupBox.TabIndex = 62;
            this.InterestGroupBox.TabStop = false;
            this.InterestGroupBox.Text = "Késedelmi kamat";
            // 
            // DebitInterestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 372);
            this.Name = "DebitInterestForm";
            this.Text = "Késedelmi kamat adatok";
            this.Load += new System.EventHandler(this.DebitInterestForm_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestFormDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RateGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitInterestRateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip)).EndInit();
            this.RateGroupBox.ResumeLayout(false);
            this.RateGroupBox.PerformLayout();
            this.InterestGroupBox.ResumeLayout(false);
            this.InterestGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
