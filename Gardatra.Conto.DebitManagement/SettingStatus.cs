/*
 * Edits the case statuses in the left grid (name, colour, follow-up file, starting flag, new-file
 * flag) and, in the right grid, the follow-up statuses of the status selected on the left. The
 * right grid is bound through a data relation of the status binding source. On load the lookup
 * tables are filled before the status tables, then the colour cells are painted from the stored
 * ARGB ints. Saving runs both adapters in one transaction, in delete, modify, insert order.
 * Validation requires at least one status and a starting status, and CheckStatStatusBtn keeps that
 * flag on a single row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using Gardatra.Conto.DebitManagement.Properties;

namespace Gardatra.Conto.DebitManagement
{
	public class SettingStatus : Gardatra.Base.DialogBase
	{
		private System.Windows.Forms.SplitContainer splitContainer;
		private Gardatra.Custom.CDataGrid Grid;
		private System.Windows.Forms.Panel panel2;
		private Gardatra.Custom.DataGridToolStrip dataGridToolStrip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton ColorBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton ShowStatusTreeBtn;
		private Gardatra.Custom.CDataGrid NextGrid;
		private System.Windows.Forms.Panel panel3;
		private Gardatra.Custom.DataGridToolStrip dataGridToolStrip2;
		private SettingsDataSet settingsDataSet;
		private System.Windows.Forms.BindingSource debitManagementStatusBindingSource;
		private Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementStatusTableAdapter debitManagementStatusTableAdapter;
		/// <summary>
		/// Bound to the status binding source through the
		/// fDebitManagementStatusNextDebitManagementStatus relation, so the right grid shows only
		/// the follow-up statuses of the status that is current in the left grid.
		/// </summary>
		private System.Windows.Forms.BindingSource debitManagementStatusNextBindingSource;
		private Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementStatusNextTableAdapter debitManagementStatusNextTableAdapter;
		/// <summary>
		/// Supplies the names shown in the follow-up combo. It is a separate lookup table, so its
		/// list comes from its own fill and not from the status rows being edited.
		/// </summary>
		private System.Windows.Forms.BindingSource debitManagementStatusLookupBindingSource;
		private Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementStatusLookupTableAdapter debitManagementStatusLookupTableAdapter;
		private System.Windows.Forms.DataGridViewComboBoxColumn statusNextColumn;
		private Gardatra.Custom.IdentityColumn idNextColumn;
		private Gardatra.Custom.IdentityColumn debitManagementStatusIdColumn;
		private System.Windows.Forms.BindingSource debitManagementFileBindingSource;
		private Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementFileTableAdapter debitManagementFileTableAdapter;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton CheckStatStatusBtn;
		/// <summary>
		/// colorColumn is unbound and only shows the colour as its back colour, while
		/// statusColorColumn is the hidden bound column that holds the stored int.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn colorColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
		private System.Windows.Forms.DataGridViewComboBoxColumn debitManagementFileColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn isStartStatusColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn isNewFileColumn;
		private Gardatra.Custom.IdentityColumn idColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn statusColorColumn;
		private System.ComponentModel.IContainer components = null;

		public SettingStatus()
			: base()
		{
			InitializeComponent();

			this.SetConnection(); // Kapcsolat beállítások..
		}

		// Betöltés
		void SettingStatus_Load(object sender, System.EventArgs e)
		{
			// The file and status lookup tables are filled before the status tables so the combo
			// columns can resolve their stored Ids to names when the bound rows arrive.
			this.debitManagementFileTableAdapter.Fill(this.settingsDataSet.DebitManagementFile); // Tisztán csak a lookup miatt
			this.debitManagementStatusLookupTableAdapter.Fill(this.settingsDataSet.DebitManagementStatusLookup);
			this.debitManagementStatusTableAdapter.Fill(this.settingsDataSet.DebitManagementStatus);
			this.debitManagementStatusNextTableAdapter.Fill(this.settingsDataSet.DebitManagementStatusNext);


			// Reloads the statuses and follow-ups and paints the colour cells.
			this.FillDebitManagementStatus();

			settingsDataSet.DebitManagementStatus.IsStartStatusColumn.DefaultValue = false;
			settingsDataSet.DebitManagementStatus.IsNewFileColumn.DefaultValue = false;
			// New statuses start with this ARGB value as their colour, so the colour cell is never
			// empty for a fresh row; IsStartStatus and IsNewFile default to false for the same
			// reason.
			settingsDataSet.DebitManagementStatus.StatusColorColumn.DefaultValue = -1315861;
		}

		// Mentés előtti ellenörzése ügylet státusznak
		protected override void OnPreValidate()
		{
			// Ha nincs rekord, akkor üzenetet kell küldeni
			if (Grid.RowCount == 0)
				throw new Gardatra.Base.InvalidValueException("Minimum egy ügylet státusz definiálása kötelező!"); ;

			// Végig kell nézni, hogy van-e kezdő státusz
			bool isStart = false;
			// Only current rows are checked, so a deleted starting status does not satisfy the
			// rule.
			foreach (SettingsDataSet.DebitManagementStatusRow r in settingsDataSet.DebitManagementStatus.Select(null, null, DataViewRowState.CurrentRows))
			{
				// Any current row with the flag set satisfies the rule.
				if (r.IsStartStatus == true)
					isStart = true;
			}

			if (isStart == false)
				throw new Gardatra.Base.InvalidValueException("Induló státusz megadása kötelező!"); ;
		}

		// Státusz hierarchia beolvasása
		private void FillDebitManagementStatus()
		{
			// Clears the child rows first so the status table can be refilled, which clears it
			// before filling, while no follow-up row still points at the old parent rows.
			this.settingsDataSet.DebitManagementStatusNext.Clear();
			this.debitManagementStatusTableAdapter.Fill(this.settingsDataSet.DebitManagementStatus);
			this.debitManagementStatusNextTableAdapter.Fill(this.settingsDataSet.DebitManagementStatusNext);

			// Végig kell nézni a rekordokat és megszinezni ott ahol talál és nem null
			foreach (DataGridViewRow r in Grid.Rows)
			{
				// Only int values are coloured; a null or DBNull colour leaves the cell with the
				// grid's default background.
				if (r.Cells[statusColorColumn.Index].Value is int)
				{
					// FromArgb reads the stored int as a packed ARGB value, the inverse of the
					// ToArgb that ColorBtn_Click stores.
					r.Cells[colorColumn.Index].Style.BackColor = Color.FromArgb((int)r.Cells[statusColorColumn.Index].Value);
				}
			}
		}

		// Mentés
		protected override void AcceptChanges()
		{
			UpdateAll();
		}

		// Mentés a tábble adapterekkel
		private void UpdateAll()
		{
			// The form's connection is opened here and closed only in finally, whatever the
			// outcome.
			SqlConnection conn = this.Connection;
			conn.Open();
			SqlTransaction tran = conn.BeginTransaction();

			try
			{
				// Hozzá rendelés
				this.debitManagementStatusTableAdapter.Connection = conn;
				this.debitManagementStatusTableAdapter.Transaction = tran;
				this.debitManagementStatusNextTableAdapter.Connection = conn;
				this.debitManagementStatusNextTableAdapter.Transaction = tran;

				// Deletions go first for both tables, then modifications, then insertions, so a
				// status row is removed only after its follow-up links are gone and added before
				// any link that points to it. All six calls share one connection and transaction,
				// so a failure anywhere rolls back every table.
				this.debitManagementStatusNextTableAdapter.Update(this.settingsDataSet.DebitManagementStatusNext.Select(null, null, DataViewRowState.Deleted));
				this.debitManagementStatusTableAdapter.Update(this.settingsDataSet.DebitManagementStatus.Select(null, null, DataViewRowState.Deleted));
				this.debitManagementStatusTableAdapter.Update(this.settingsDataSet.DebitManagementStatus.Select(null, null, DataViewRowState.ModifiedCurrent));
				this.debitManagementStatusNextTableAdapter.Update(this.settingsDataSet.DebitManagementStatusNext.Select(null, null, DataViewRowState.ModifiedCurrent));
				this.debitManagementStatusTableAdapter.Update(this.settingsDataSet.DebitManagementStatus.Select(null, null, DataViewRowState.Added));
				this.debitManagementStatusNextTableAdapter.Update(this.settingsDataSet.DebitManagementStatusNext.Select(null, null, DataViewRowState.Added));

				tran.Commit();
				// Marks rows unchanged only after the commit succeeds, so after a rollback the
				// pending edits stay in the data set and can be saved again.
				settingsDataSet.AcceptChanges();
			}
			catch (Exception ex)
			{
				// Undoes every statement run so far in the transaction; the exception then goes on
				// to the caller.
				tran.Rollback();
				// Rethrowing with throw ex resets the stack trace to this line.
				throw ex;
			}
			finally
			{
				conn.Close();
			}
		}

		// Mégse
		protected override void RejectChanges()
		{
			// Returns every table of the data set to its state at the last AcceptChanges, which is
			// the last load or the last successful save.
			this.settingsDataSet.RejectChanges();
		}

		// Van-e módosítás
		protected override bool HasChanges()
		{
			// Pending grid edits are committed to the data set first, otherwise a cell still being
			// edited would not count as a change.
			Gardatra.Util.Developer.EndEditBinding(this.debitManagementStatusBindingSource);
			Gardatra.Util.Developer.EndEditBinding(this.debitManagementStatusNextBindingSource);
			// Counts the changes in all tables of the data set, the lookups included.
			return this.settingsDataSet.HasChanges();
		}

		// Ügylet státusz láncolat megjelenítése
		private void ShowStatusTreeBtn_Click(object sender, System.EventArgs e)
		{
			// The edits are saved first, so the chain view shows them; a save error is shown and
			// the edits stay for correcting.
			try
			{
				UpdateAll();
			}
			catch (Exception ex)
			{
				Gardatra.Base.CMessageBox.Warning(this, ex.Message);
				return;
			}

			// Runs only after a successful save and reloads from the database, so the grids hold
			// the saved rows and their colours before the chain is shown.
			FillDebitManagementStatus();

			// The dialog is modal, so this settings form waits until the chain view is closed.
			StatusForm frm = new StatusForm(0);
			frm.ShowDialog();
		}

		// Színválasztás
		private void ColorBtn_Click(object sender, System.EventArgs e)
		{
			// The using block disposes the dialog once it is closed.
			using (ColorDialog dlg = new ColorDialog())
			{
				// Ha van szín akkor kell azt megadni
				if (Grid.CurrentRow.Cells[statusColorColumn.Index].Value is int)
				{
					dlg.Color = Color.FromArgb((int)Grid.CurrentRow.Cells[statusColorColumn.Index].Value);
				}

				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// The int goes into the bound column that gets saved, while the back colour
					// only tints the unbound colour cell on screen.
					Grid.CurrentRow.Cells[statusColorColumn.Index].Value = dlg.Color.ToArgb();
					Grid.CurrentRow.Cells[colorColumn.Index].Style.BackColor = dlg.Color;
				}
			}
		}

		// Induló státusz kijelölése
		private void CheckStatStatusBtn_Click(object sender, System.EventArgs e)
		{
			// Csak akkor lehet, ha van kiválasztva státusz
			if (Grid.CurrentRow == null)
				return;

			// Resets the flag on every live status before setting it on the current row, which
			// keeps exactly one starting status. The flag column is read-only in the grid, so this
			// button is the only way to change it.
			foreach (SettingsDataSet.DebitManagementStatusRow r in settingsDataSet.DebitManagementStatus.Select(null, null, DataViewRowState.CurrentRows))
			{
				r.IsStartStatus = false;
			}

			// Sets the flag on the grid's current row after the loop cleared it everywhere, so
			// with three statuses only the selected one ends up true.
			Grid.CurrentRow.Cells[isStartStatusColumn.Index].Value = true;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the container that owns the binding sources created in InitializeComponent,
			// then the base form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Erőforrások betöltése
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.Grid = new Gardatra.Custom.CDataGrid();
			this.debitManagementFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.settingsDataSet = new Gardatra.Conto.DebitManagement.SettingsDataSet();
			this.debitManagementStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.dataGridToolStrip1 = new Gardatra.Custom.DataGridToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.CheckStatStatusBtn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.ColorBtn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ShowStatusTreeBtn = new System.Windows.Forms.ToolStripButton();
			this.NextGrid = new Gardatra.Custom.CDataGrid();
			this.statusNextColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.debitManagementStatusLookupBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.idNextColumn = new Gardatra.Custom.IdentityColumn();
			this.debitManagementStatusIdColumn = new Gardatra.Custom.IdentityColumn();
			this.debitManagementStatusNextBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.panel3 = new System.Windows.Forms.Panel();
			this.dataGridToolStrip2 = new Gardatra.Custom.DataGridToolStrip();
			this.debitManagementStatusTableAdapter = new Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementStatusTableAdapter();
			this.debitManagementStatusNextTableAdapter = new Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementStatusNextTableAdapter();
			this.debitManagementStatusLookupTableAdapter = new Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementStatusLookupTableAdapter();
			this.debitManagementFileTableAdapter = new Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementFileTableAdapter();
			this.colorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.debitManagementFileColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.isStartStatusColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.isNewFileColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.idColumn = new Gardatra.Custom.IdentityColumn();
			this.statusColorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FunctionPanel.SuspendLayout();
			this.DataPanel.SuspendLayout();
			this.ButtonsPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.settingsDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).BeginInit();
			this.dataGridToolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NextGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusLookupBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusNextBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip2)).BeginInit();
			this.SuspendLayout();
			// 
			// FunctionPanel
			// 
			this.FunctionPanel.Location = new System.Drawing.Point(0, 401);
			this.FunctionPanel.Size = new System.Drawing.Size(768, 39);
			// 
			// DataPanel
			// 
			this.DataPanel.Controls.Add(this.splitContainer);
			this.DataPanel.Size = new System.Drawing.Size(768, 401);
			// 
			// ButtonsPanel
			// 
			this.ButtonsPanel.Location = new System.Drawing.Point(581, 1);
			// 
			// FunctionSeparatorPanel
			// 
			this.FunctionSeparatorPanel.Size = new System.Drawing.Size(768, 1);
			// 
			// MainPanel
			// 
			this.MainPanel.Size = new System.Drawing.Size(768, 440);
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.Grid);
			this.splitContainer.Panel1.Controls.Add(this.panel2);
			this.splitContainer.Panel1.Controls.Add(this.dataGridToolStrip1);
			this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.NextGrid);
			this.splitContainer.Panel2.Controls.Add(this.panel3);
			this.splitContainer.Panel2.Controls.Add(this.dataGridToolStrip2);
			this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.splitContainer.Size = new System.Drawing.Size(768, 401);
			this.splitContainer.SplitterDistance = 514;
			this.splitContainer.TabIndex = 0;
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
            this.colorColumn,
            this.nameColumn,
            this.debitManagementFileColumn,
            this.isStartStatusColumn,
            this.isNewFileColumn,
            this.idColumn,
            this.statusColorColumn});
			this.Grid.DataSource = this.debitManagementStatusBindingSource;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.MultiSelect = false;
			this.Grid.Name = "Grid";
			this.Grid.Size = new System.Drawing.Size(511, 375);
			this.Grid.TabIndex = 7;
			// 
			// debitManagementFileBindingSource
			// 
			this.debitManagementFileBindingSource.DataMember = "DebitManagementFile";
			this.debitManagementFileBindingSource.DataSource = this.settingsDataSet;
			// 
			// settingsDataSet
			// 
			this.settingsDataSet.DataSetName = "SettingsDataSet";
			this.settingsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// debitManagementStatusBindingSource
			// 
			this.debitManagementStatusBindingSource.DataMember = "DebitManagementStatus";
			this.debitManagementStatusBindingSource.DataSource = this.settingsDataSet;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(170)))), ((int)(((byte)(150)))));
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 375);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(511, 1);
			this.panel2.TabIndex = 6;
			// 
			// dataGridToolStrip1
			// 
			this.dataGridToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
			this.dataGridToolStrip1.DataGrid = this.Grid;
			this.dataGridToolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dataGridToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.dataGridToolStrip1.ImagesOnly = true;
			this.dataGridToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.CheckStatStatusBtn,
            this.toolStripSeparator3,
            this.ColorBtn,
            this.toolStripSeparator2,
            this.ShowStatusTreeBtn});
			this.dataGridToolStrip1.Location = new System.Drawing.Point(0, 376);
			this.dataGridToolStrip1.Name = "dataGridToolStrip1";
			this.dataGridToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.dataGridToolStrip1.Size = new System.Drawing.Size(511, 25);
			this.dataGridToolStrip1.TabIndex = 5;
			this.dataGridToolStrip1.Text = "dataGridToolStrip1";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// CheckStatStatusBtn
			// 
			this.CheckStatStatusBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.kijeloles;
			this.CheckStatStatusBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CheckStatStatusBtn.Name = "CheckStatStatusBtn";
			this.CheckStatStatusBtn.Size = new System.Drawing.Size(95, 22);
			this.CheckStatStatusBtn.Text = "Induló státusz";
			this.CheckStatStatusBtn.Click += new System.EventHandler(this.CheckStatStatusBtn_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// ColorBtn
			// 
			this.ColorBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.BackColor;
			this.ColorBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ColorBtn.Name = "ColorBtn";
			this.ColorBtn.Size = new System.Drawing.Size(94, 22);
			this.ColorBtn.Text = "Szín választás";
			this.ColorBtn.Click += new System.EventHandler(this.ColorBtn_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// ShowStatusTreeBtn
			// 
			this.ShowStatusTreeBtn.Image = global::Gardatra.Conto.DebitManagement.Properties.Resources.rec_browse;
			this.ShowStatusTreeBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ShowStatusTreeBtn.Name = "ShowStatusTreeBtn";
			this.ShowStatusTreeBtn.Size = new System.Drawing.Size(87, 22);
			this.ShowStatusTreeBtn.Text = "Megjelenítés";
			this.ShowStatusTreeBtn.Click += new System.EventHandler(this.ShowStatusTreeBtn_Click);
			// 
			// NextGrid
			// 
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
			this.NextGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
			this.NextGrid.AutoGenerateColumns = false;
			this.NextGrid.BackgroundColor = System.Drawing.Color.White;
			this.NextGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.NextGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.NextGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.NextGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statusNextColumn,
            this.idNextColumn,
            this.debitManagementStatusIdColumn});
			this.NextGrid.DataSource = this.debitManagementStatusNextBindingSource;
			this.NextGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NextGrid.Location = new System.Drawing.Point(3, 0);
			this.NextGrid.MultiSelect = false;
			this.NextGrid.Name = "NextGrid";
			this.NextGrid.Size = new System.Drawing.Size(247, 375);
			this.NextGrid.TabIndex = 7;
			// 
			// statusNextColumn
			// 
			this.statusNextColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.statusNextColumn.DataPropertyName = "StatusNext";
			this.statusNextColumn.DataSource = this.debitManagementStatusLookupBindingSource;
			this.statusNextColumn.DisplayMember = "Name";
			this.statusNextColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.statusNextColumn.DisplayStyleForCurrentCellOnly = true;
			this.statusNextColumn.HeaderText = "Követő státusz";
			this.statusNextColumn.Name = "statusNextColumn";
			this.statusNextColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.statusNextColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.statusNextColumn.ValueMember = "Id";
			// 
			// debitManagementStatusLookupBindingSource
			// 
			this.debitManagementStatusLookupBindingSource.DataMember = "DebitManagementStatusLookup";
			this.debitManagementStatusLookupBindingSource.DataSource = this.settingsDataSet;
			// 
			// idNextColumn
			// 
			this.idNextColumn.DataPropertyName = "Id";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.idNextColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.idNextColumn.HeaderText = "Id";
			this.idNextColumn.Name = "idNextColumn";
			this.idNextColumn.ReadOnly = true;
			this.idNextColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.idNextColumn.Visible = false;
			this.idNextColumn.Width = 30;
			// 
			// debitManagementStatusIdColumn
			// 
			this.debitManagementStatusIdColumn.DataPropertyName = "DebitManagementStatusId";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.debitManagementStatusIdColumn.DefaultCellStyle = dataGridViewCellStyle6;
			this.debitManagementStatusIdColumn.HeaderText = "DebitManagementStatusId";
			this.debitManagementStatusIdColumn.Name = "debitManagementStatusIdColumn";
			this.debitManagementStatusIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.debitManagementStatusIdColumn.Visible = false;
			this.debitManagementStatusIdColumn.Width = 30;
			// 
			// debitManagementStatusNextBindingSource
			// 
			this.debitManagementStatusNextBindingSource.DataSource = this.debitManagementStatusBindingSource;
			this.debitManagementStatusNextBindingSource.DataMember = "fDebitManagementStatusNextDebitManagementStatus";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(172)))), ((int)(((byte)(150)))));
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(3, 375);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(247, 1);
			this.panel3.TabIndex = 6;
			// 
			// dataGridToolStrip2
			// 
			this.dataGridToolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
			this.dataGridToolStrip2.DataGrid = this.NextGrid;
			this.dataGridToolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dataGridToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.dataGridToolStrip2.ImagesOnly = true;
			this.dataGridToolStrip2.Location = new System.Drawing.Point(3, 376);
			this.dataGridToolStrip2.Name = "dataGridToolStrip2";
			this.dataGridToolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.dataGridToolStrip2.Size = new System.Drawing.Size(247, 25);
			this.dataGridToolStrip2.TabIndex = 5;
			this.dataGridToolStrip2.Text = "dataGridToolStrip2";
			// 
			// debitManagementStatusTableAdapter
			// 
			this.debitManagementStatusTableAdapter.ClearBeforeFill = true;
			// 
			// debitManagementStatusNextTableAdapter
			// 
			this.debitManagementStatusNextTableAdapter.ClearBeforeFill = true;
			// 
			// debitManagementStatusLookupTableAdapter
			// 
			this.debitManagementStatusLookupTableAdapter.ClearBeforeFill = true;
			// 
			// debitManagementFileTableAdapter
			// 
			this.debitManagementFileTableAdapter.ClearBeforeFill = true;
			// 
			// colorColumn
			// 
			this.colorColumn.HeaderText = "Sz";
			this.colorColumn.Name = "colorColumn";
			this.colorColumn.ToolTipText = "Státusz megjelenítási szine";
			this.colorColumn.Width = 30;
			// 
			// nameColumn
			// 
			this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.nameColumn.DataPropertyName = "Name";
			this.nameColumn.HeaderText = "Megnevezés";
			this.nameColumn.Name = "nameColumn";
			// 
			// debitManagementFileColumn
			// 
			this.debitManagementFileColumn.DataPropertyName = "DebitManagementFile";
			this.debitManagementFileColumn.DataSource = this.debitManagementFileBindingSource;
			this.debitManagementFileColumn.DisplayMember = "Name";
			this.debitManagementFileColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.debitManagementFileColumn.DisplayStyleForCurrentCellOnly = true;
			this.debitManagementFileColumn.HeaderText = "Követő állomány";
			this.debitManagementFileColumn.Name = "debitManagementFileColumn";
			this.debitManagementFileColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.debitManagementFileColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.debitManagementFileColumn.ValueMember = "Id";
			this.debitManagementFileColumn.Width = 175;
			// 
			// isStartStatusColumn
			// 
			this.isStartStatusColumn.DataPropertyName = "IsStartStatus";
			this.isStartStatusColumn.HeaderText = "I";
			this.isStartStatusColumn.Name = "isStartStatusColumn";
			this.isStartStatusColumn.ReadOnly = true;
			this.isStartStatusColumn.ToolTipText = "Induló státusz";
			this.isStartStatusColumn.Width = 30;
			// 
			// isNewFileColumn
			// 
			this.isNewFileColumn.DataPropertyName = "IsNewFile";
			this.isNewFileColumn.HeaderText = "X";
			this.isNewFileColumn.Name = "isNewFileColumn";
			this.isNewFileColumn.ToolTipText = "Státuszváltáskor új állomány";
			this.isNewFileColumn.Width = 30;
			// 
			// idColumn
			// 
			this.idColumn.DataPropertyName = "Id";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.idColumn.DefaultCellStyle = dataGridViewCellStyle7;
			this.idColumn.HeaderText = "Id";
			this.idColumn.Name = "idColumn";
			this.idColumn.ReadOnly = true;
			this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.idColumn.Visible = false;
			this.idColumn.Width = 30;
			// 
			// statusColorColumn
			// 
			this.statusColorColumn.DataPropertyName = "StatusColor";
			this.statusColorColumn.HeaderText = "StatusColor";
			this.statusColorColumn.Name = "statusColorColumn";
			this.statusColorColumn.Visible = false;
			this.statusColorColumn.Width = 50;
			// 
			// SettingStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(768, 495);
			this.Name = "SettingStatus";
			this.Text = "Ügylet státuszok";
			this.Load += new System.EventHandler(this.SettingStatus_Load);
			this.FunctionPanel.ResumeLayout(false);
			this.DataPanel.ResumeLayout(false);
			this.ButtonsPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel1.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.debitManagementFileBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.settingsDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).EndInit();
			this.dataGridToolStrip1.ResumeLayout(false);
			this.dataGridToolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.NextGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusLookupBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.debitManagementStatusNextBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip2)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
