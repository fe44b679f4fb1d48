/*
 * Edits a list of debit management files in a grid bound to a typed DataSet, or, when IsSelect is
 * set, lets the user pick one whose Id is then read through FileId. SafeLoad fills the categories
 * and the files and sets defaults for new rows, OnPreValidate refuses rows that are both archived
 * and suspended, and AcceptChanges saves through UpdateAll. UpdateAll writes the change log and
 * the table update in one transaction on the dialog's Connection. HasChanges and RejectChanges
 * work on the same DataSet. The file also defines an image column and cell that turn an int or
 * bool value into a state icon.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Gardatra.Conto.Login;
using Gardatra.Conto.Data;
using Gardatra.Util;
using Gardatra.Custom;
using Gardatra.Base;

namespace Gardatra.Conto.DebitManagement
{
    public class DebitManagementFileForm : DialogBase
    {
        private DataGridToolStrip dataGridToolStrip;
        private CDataGrid Grid;
        private System.Windows.Forms.Panel panel1;
        private DebitManagementFormDataSet debitManagementFormDataSet;
        private System.Windows.Forms.BindingSource debitManagementFileBindingSource;
        private DebitManagementFormDataSetTableAdapters.DebitManagementFileTableAdapter debitManagementFileTableAdapter;
        private System.Windows.Forms.BindingSource extraDataCategoryBindingSource;
        private DebitManagementFormDataSetTableAdapters.ExtraDataCategoryTableAdapter extraDataCategoryTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn voucherSignColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn extraDataCategoryIdColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isArchiveColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSuspendedColumn;
        /// <summary>
        /// Hidden, read-only column bound to Id. FileId reads the current row's cell through this
        /// column's Index.
        /// </summary>
        private IdentityColumn idColumn;
        private IdentityColumn currentCounterDataGridViewTextBoxColumn;
        private IdentityColumn avatarIdColumn;

        /// <summary>
        /// Set by the caller before the form loads, because SafeLoad and AcceptChanges read it.
        /// </summary>
        private bool _isSelect = false;
        public bool IsSelect 
        { 
            get { return _isSelect; }
            set { _isSelect = value; }
        }

        /// <summary>
        /// The Id of the current grid row, or 0 when no row is current.
        /// </summary>
        public int FileId
        {
            get
            {
                int id = 0;
                if (Grid.CurrentRow != null)
                {
                    // The Id column is hidden, so the value is read from the bound cell rather
                    // than from anything the user sees.
                    id = (int)Grid.CurrentRow.Cells[idColumn.Index].Value;
                }

                return id;
            }
        }

        private int defTaxyear = Globals.CurrentTaxYearId;

        private System.ComponentModel.IContainer components = null;

        public DebitManagementFileForm()
        {
            InitializeComponent();
            base.SetConnection();
            // The caller switches the form into selection mode by setting IsSelect after
            // construction and before the form loads.
            this.IsSelect = false;
        }

        private void DebitManagementFile_Load(object sender, EventArgs e)
        {
        }

        protected override void SafeLoad()
        {
            // Categories are filled before the files, so the category combo column can resolve
            // each file's ExtraDataCategoryId as the rows bind.
            extraDataCategoryTableAdapter.Fill(debitManagementFormDataSet.ExtraDataCategory);
            // ClearBeforeFill is set in InitializeComponent, so loading again replaces the table's
            // rows instead of appending to them.
            debitManagementFileTableAdapter.Fill(debitManagementFormDataSet.DebitManagementFile);

            // New rows start with these values rather than DBNull.
            debitManagementFormDataSet.DebitManagementFile.CurrentCounterColumn.DefaultValue = 0;
            debitManagementFormDataSet.DebitManagementFile.VoucherSignColumn.DefaultValue = string.Empty;
            debitManagementFormDataSet.DebitManagementFile.IsArchiveColumn.DefaultValue = false;

            // In selection mode the grid only serves to pick a file. Editing tools and the archive
            // and prefix columns are hidden, and AcceptChanges saves nothing.
            if (IsSelect)
            {
                isArchiveColumn.Visible = false;
                voucherSignColumn.Visible = false;
                dataGridToolStrip.Enabled = false;
            }

            debitManagementFormDataSet.DebitManagementFile.IsArchiveColumn.DefaultValue = false;
            debitManagementFormDataSet.DebitManagementFile.IsSuspendedColumn.DefaultValue = false;
        }

        protected override void OnPreValidate()
        {
            DebitManagementFormDataSet.DebitManagementFileRow dmfr;
            // Only current rows are checked. Deleted rows are skipped, since reading their fields
            // would throw.
            DataRow[] dmfrs = debitManagementFormDataSet.DebitManagementFile.Select(null, null, DataViewRowState.CurrentRows);
            for (int i = 0; i < dmfrs.Length; i++)
            {
                dmfr = (DebitManagementFormDataSet.DebitManagementFileRow)dmfrs[i];

                // A file may not be both archived and suspended. The first row that breaks this
                // rule stops the whole save.
                if (dmfr.IsArchive && dmfr.IsSuspended)
                {
                    throw new InvalidValueException("Állomány nem lehet egyszerre archív és felfüggesztett");
                };
            }
        }

        protected override void AcceptChanges()
        {
            // In selection mode the dialog's result is FileId, so nothing is written to the
            // database.
            if (!IsSelect) UpdateAll();
        }

        /// <summary>
        /// Writes the change log and the table update in one transaction, so either both are stored
        /// or neither is.
        /// </summary>
        private void UpdateAll()
        {
            SqlConnection conn = this.Connection;
            // BeginTransaction needs an open connection, so Open comes first.
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();

            try
            {
                // Points the adapter's commands at this connection and transaction, so the Update
                // below joins the same transaction as the change log.
                debitManagementFileTableAdapter.Connection = conn;
                debitManagementFileTableAdapter.Transaction = trans;

                // The log is written before Update, from the row states that tell added, modified
                // and deleted rows apart.
                ChangeLog.StoreTableChangeLog(debitManagementFormDataSet.DebitManagementFile,
                    (int)TableType.DebitManagementFile, ContoUser.Id, conn, trans);

                // Sends the added, modified and deleted rows through the adapter's commands inside
                // trans. A failure here also rolls back the log rows written just before.
                debitManagementFileTableAdapter.Update(debitManagementFormDataSet.DebitManagementFile);

                // Commit comes before the DataSet's AcceptChanges. If anything fails earlier, the
                // rows keep their pending changes, so the user can correct them and save again.
                trans.Commit();
                debitManagementFormDataSet.AcceptChanges();
            }
            catch (System.Exception ex)
            {
                // Undoes the log rows and any table rows already sent, then passes the error on to
                // the caller.
                trans.Rollback();
                throw ex;
            }
            finally 
            {
                // Runs on success and on failure, so the connection opened above is always closed.
                conn.Close();
            }
        }

        protected override void RejectChanges()
        {
            // Reverts pending changes in both tables of the DataSet, files and categories, to
            // their state at the last Fill or AcceptChanges.
            debitManagementFormDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // Ends any edit still open in the grid, so the value being typed is counted as a
            // change.
            Developer.EndEditBinding(debitManagementFileBindingSource);

            // Reports changes in any table of the DataSet, not only DebitManagementFile.
            return debitManagementFormDataSet.HasChanges();
        }

        private void formManager_FormChangeLog(object sender, EventArgs e)
        {
            // Shows the stored change log for the DebitManagementFile table type, passing this
            // form along.
            ChangeLog.ShowTableChangeLog(TableType.DebitManagementFile, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid has AutoGenerateColumns off, so it shows only the columns added here. Id,
        /// CurrentCounter and AvatarId are bound but hidden. The category column stores
        /// ExtraDataCategoryId, shows the matching category Name, and draws as a combo box only in
        /// the current cell. Both adapters clear their table before filling, and formManager's
        /// FormChangeLog event is wired to formManager_FormChangeLog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridToolStrip = new DataGridToolStrip();
            this.Grid = new CDataGrid();
            this.extraDataCategoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitManagementFormDataSet = new DebitManagementFormDataSet();
            this.debitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.debitManagementFileTableAdapter = new DebitManagementFormDataSetTableAdapters.DebitManagementFileTableAdapter();
            this.extraDataCategoryTableAdapter = new DebitManagementFormDataSetTableAdapters.ExtraDataCategoryTableAdapter();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voucherSignColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.extraDataCategoryIdColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.isArchiveColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isSuspendedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idColumn = new IdentityColumn();
            this.currentCounterDataGridViewTextBoxColumn = new IdentityColumn();
            this.avatarIdColumn = new IdentityColumn();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataCategoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFormDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 318);
            this.FunctionPanel.Size = new System.Drawing.Size(479, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Grid);
            this.DataPanel.Controls.Add(this.panel1);
            this.DataPanel.Controls.Add(this.dataGridToolStrip);
            this.DataPanel.Size = new System.Drawing.Size(479, 318);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(292, 1);
            // 
            // formManager
            // 
            this.formManager.FormChangeLog += new System.EventHandler(this.formManager_FormChangeLog);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(479, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(479, 357);
            // 
            // dataGridToolStrip
            // 
            this.dataGridToolStrip.BackColor = System.Drawing.Color.FromArgb(249, 247, 242);
            this.dataGridToolStrip.DataGrid = this.Grid;
            this.dataGridToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataGridToolStrip.Location = new System.Drawing.Point(0, 293);
            this.dataGridToolStrip.Name = "dataGridToolStrip";
            this.dataGridToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataGridToolStrip.Size = new System.Drawing.Size(479, 25);
            this.dataGridToolStrip.TabIndex = 1;
            this.dataGridToolStrip.Text = "dataGridToolStrip1";
            // 
            // Grid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(237, 232, 216);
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
            this.voucherSignColumn,
            this.extraDataCategoryIdColumn,
            this.isArchiveColumn,
            this.isSuspendedColumn,
            this.idColumn,
            this.currentCounterDataGridViewTextBoxColumn,
            this.avatarIdColumn});
            this.Grid.DataSource = this.debitManagementFileBindingSource;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(479, 292);
            this.Grid.TabIndex = 3;
            // 
            // extraDataCategoryBindingSource
            // 
            this.extraDataCategoryBindingSource.DataMember = "ExtraDataCategory";
            this.extraDataCategoryBindingSource.DataSource = this.debitManagementFormDataSet;
            // 
            // debitManagementFormDataSet
            // 
            this.debitManagementFormDataSet.DataSetName = "DebitManagementFormDataSet";
            this.debitManagementFormDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // debitManagementFileBindingSource
            // 
            this.debitManagementFileBindingSource.DataMember = "DebitManagementFile";
            this.debitManagementFileBindingSource.DataSource = this.debitManagementFormDataSet;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(173, 168, 153);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 292);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(479, 1);
            this.panel1.TabIndex = 4;
            // 
            // debitManagementFileTableAdapter
            // 
            this.debitManagementFileTableAdapter.ClearBeforeFill = true;
            // 
            // extraDataCategoryTableAdapter
            // 
            this.extraDataCategoryTableAdapter.ClearBeforeFill = true;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Megnevezés";
            this.nameColumn.Name = "nameColumn";
            // 
            // voucherSignColumn
            // 
            this.voucherSignColumn.DataPropertyName = "VoucherSign";
            this.voucherSignColumn.HeaderText = "Ref. előtag";
            this.voucherSignColumn.Name = "voucherSignColumn";
            this.voucherSignColumn.ToolTipText = "Referencia előtag";
            this.voucherSignColumn.Width = 70;
            // 
            // extraDataCategoryIdColumn
            // 
            this.extraDataCategoryIdColumn.DataPropertyName = "ExtraDataCategoryId";
            this.extraDataCategoryIdColumn.DataSource = this.extraDataCategoryBindingSource;
            this.extraDataCategoryIdColumn.DisplayMember = "Name";
            this.extraDataCategoryIdColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.extraDataCategoryIdColumn.DisplayStyleForCurrentCellOnly = true;
            this.extraDataCategoryIdColumn.HeaderText = "Egyedi adat kategória";
            this.extraDataCategoryIdColumn.Name = "extraDataCategoryIdColumn";
            this.extraDataCategoryIdColumn.ValueMember = "Id";
            this.extraDataCategoryIdColumn.Width = 120;
            // 
            // isArchiveColumn
            // 
            this.isArchiveColumn.DataPropertyName = "IsArchive";
            this.isArchiveColumn.HeaderText = "A";
            this.isArchiveColumn.Name = "isArchiveColumn";
            this.isArchiveColumn.ToolTipText = "Archiv";
            this.isArchiveColumn.Width = 30;
            // 
            // isSuspendedColumn
            // 
            this.isSuspendedColumn.DataPropertyName = "IsSuspended";
            this.isSuspendedColumn.HeaderText = "F";
            this.isSuspendedColumn.Name = "isSuspendedColumn";
            this.isSuspendedColumn.ToolTipText = "Felfüggesztett";
            this.isSuspendedColumn.Width = 30;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idColumn.Visible = false;
            this.idColumn.Width = 30;
            // 
            // currentCounterDataGridViewTextBoxColumn
            // 
            this.currentCounterDataGridViewTextBoxColumn.DataPropertyName = "CurrentCounter";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.currentCounterDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.currentCounterDataGridViewTextBoxColumn.HeaderText = "CurrentCounter";
            this.currentCounterDataGridViewTextBoxColumn.Name = "currentCounterDataGridViewTextBoxColumn";
            this.currentCounterDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.currentCounterDataGridViewTextBoxColumn.ToolTipText = "CurrentCounter";
            this.currentCounterDataGridViewTextBoxColumn.Visible = false;
            this.currentCounterDataGridViewTextBoxColumn.Width = 30;
            // 
            // avatarIdColumn
            // 
            this.avatarIdColumn.DataPropertyName = "AvatarId";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.avatarIdColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.avatarIdColumn.HeaderText = "AvatarId";
            this.avatarIdColumn.Name = "avatarIdColumn";
            this.avatarIdColumn.Visible = false;
            this.avatarIdColumn.Width = 30;
            // 
            // DebitManagementFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 412);
            this.Name = "DebitManagementFileForm";
            this.Text = "Tartozáskezelés állományok";
            this.Load += new System.EventHandler(this.DebitManagementFile_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataCategoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFormDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Image column whose cells show a row's state. Each cell picks its picture from the bound
    /// value.
    /// </summary>
    public class DebitEventRowStateColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// Every cell the column creates is cloned from this template, so each one maps its value
        /// through DebitEventRowStateCell.GetFormattedValue.
        /// </summary>
        public DebitEventRowStateColumn()
        {
            this.CellTemplate = new DebitEventRowStateCell();
        }

        /// <summary>
        /// Hides the base column's Image from the designer and always returns null. As a result,
        /// the fallback in DebitEventRowStateCell shows no picture for values outside 0 to 2.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new System.Drawing.Image Image
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Follows Image, which is always null here, so this always returns Size.Empty.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public System.Drawing.Size ImageSize
        {
            get
            {
                if (this.Image == null)
                {
                    return System.Drawing.Size.Empty;
                }
                else
                {
                    return this.Image.Size;
                }
            }
        }

        /// <summary>
        /// Returns the base style unchanged. The attributes keep it out of the property grid and
        /// out of designer-generated code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override DataGridViewCellStyle DefaultCellStyle
        {
            get
            {
                return base.DefaultCellStyle;
            }
        }
    }

    /// <summary>
    /// Maps the cell value to an image. A bool counts as 0 for false and 1 for true. 0 is empty, 1
    /// is locked and 2 is deleted.
    /// </summary>
    public class DebitEventRowStateCell : DataGridViewImageCell
    {
        /// <summary>
        /// Traces: true gives 1 and the lock image, false gives 0 and the empty image, an int 2
        /// gives the deleted image. An int 5 matches no case, so image stays null and the column's
        /// Image, null, is returned.
        /// </summary>
        protected override object GetFormattedValue(
            object value,
            int rowIndex, ref DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter,
            System.ComponentModel.TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            System.Drawing.Image image = null;

            // A value boxed as any other type, such as long, byte or DBNull, skips the mapping and
            // goes to the fallback below.
            if ((value is int) || (value is bool))
            {
                int rowState;

                if (value is bool) 
                    rowState = (bool)value ? 1 : 0;
                else
                    rowState = (int)value;
                
                switch (rowState)
                {
                    case 0:
                        image = Properties.Resources.empty;
                        break;
                    case 1:
                        image = Properties.Resources.lock_data;
                        break;
                    case 2:
                        image = Properties.Resources.voucherstate_deleted;
                        break;
                }
            }

            // Any other value, or a value that is neither int nor bool, falls back to the owning
            // column's Image. The result is null if the cell is not in a DebitEventRowStateColumn.
            if (image != null)
            {
                return image;
            }
            else if (OwningRowStateColumn != null)
            {
                return OwningRowStateColumn.Image;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Null when the cell sits in any other kind of column.
        /// </summary>
        private DebitEventRowStateColumn OwningRowStateColumn
        {
            get
            {
                // The as cast yields null instead of throwing when the owning column is of another
                // type, and also when the cell has no owning column.
                return this.OwningColumn as DebitEventRowStateColumn;
            }
        }
    }
}
