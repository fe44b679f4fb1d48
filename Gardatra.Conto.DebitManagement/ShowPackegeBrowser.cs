/*
 * Shows one avatar's packages in a read-only grid and opens the matching viewer for the selected
 * row. The constructor fixes the avatar id and the caller then sets VoucherNum. SafeLoad sets the
 * title and runs the first Refill, and the refresh command runs it again. Refill reads the toolbar
 * checkbox and reloads the ShowPackages table through the adapter. The binding source ties that
 * table to the grid, whose hidden Id and PackagTypeId columns tell the view command which row and
 * which viewer to use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Conto.Project;

namespace Gardatra.Conto.DebitManagement
{
    /// <summary>
    /// Browser dialog listing a client's SMS, e-mail and file packages; the view command opens the
    /// viewer matching the row's type.
    /// </summary>
    public class ShowPackegeBrowser : Gardatra.Base.BrowserBase
    {
        /// <summary>
        /// Only feeds the window title in SafeLoad, so setting it after the form has loaded changes
        /// nothing on screen.
        /// </summary>
        public string VoucherNum
        {
            get
            {
                return mVoucherNum;
            }
            set
            {
                mVoucherNum = value;
            }
        }

        /// <summary>
        /// Avatar id whose packages are listed; it is 0 until the constructor stores its argument,
        /// after InitializeComponent and SetConnection have run.
        /// </summary>
        int mAvatarId = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Felulirt konstruktor
        /// </summary>
        public ShowPackegeBrowser(int AAvatarId)
            : base()
        {
            InitializeComponent();

            // Kapcsolodas letrehozasa
            SetConnection();

            // The avatar id is fixed for the life of the dialog and is the key every Refill
            // queries by.
            mAvatarId = AAvatarId;

            // Starts empty so the title never concatenates a null.
            VoucherNum = String.Empty;
        }

        /// <summary>
        /// Az ablak betoltesekor fut le
        /// </summary>
        protected override void SafeLoad()
        {
            // VoucherNum is read here, so the caller must set it after construction and before the
            // form loads, or the title shows an empty id.
            Text = "Ügylet azonosító: " + VoucherNum;
            // The grid stays empty until this first fill; refresh and the checkbox setting only
            // take effect through Refill.
            Refill();
        }
        #region Browser

        /// <summary>
        /// Bound to the grid's RecRefreshCommand; it reads both the checkbox and the database
        /// again, so new packages appear only after a refresh.
        /// </summary>
        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            Refill();
        }

        private void Refill()
        {
            // With the box checked the adapter gets 1, otherwise -2; these two values are passed
            // straight to the ShowPackages query as its filter argument.
            int onlyEmail = 1;
            if (!OnlySentEmailCheckBox.Checked)
            {
                onlyEmail = -2;
            }

            // The adapter has ClearBeforeFill set, so each refill replaces the rows rather than
            // appending duplicates.
            showPackagesTableAdapter.Fill(showPackegeBrowserDataSet.ShowPackages, mAvatarId, onlyEmail);
        }

        /// <summary>
        /// Bound to the grid's ViewCommand event despite the handler's name; the grid shows only
        /// the view button, so this is the dialog's one action on a row.
        /// </summary>
        private void Browser_RecViewCommand(object sender, EventArgs e)
        {
            // Ha nincs selectedrow, akk nem megyunk sehova
            if (Browser.CurrentRow == null)
                return;

            // Meghatarozzuk a parancs tipusat
            int id = (int)Browser.CurrentRow.Cells[idColumn.Index].Value;

            // Package type codes map to viewers: 0 opens the SMS viewer, 1 the e-mail viewer, 2
            // the stored file. Any other code does nothing, so a new type needs its own case here.
            switch ((int)Browser.CurrentRow.Cells[packagTypeIdColumn.Index].Value)
            {
                // Ids come from three different tables, so the same number can name an SMS, an
                // e-mail and a file; the type code, not the id, decides which table the id belongs
                // to.
                case 0:
                    SmsViewerDialog smsViewer = new SmsViewerDialog(id);
                    smsViewer.SafeShowDialog();
                    break;
                case 1:
                    Gardatra.Conto.MailSender.EmailViewerDialog emailViewer = new Gardatra.Conto.MailSender.EmailViewerDialog(id, null);
                    emailViewer.SafeShowDialog();
                    break;
                case 2:
                    // The file viewer gets this form as owner and the connection that
                    // SetConnection opened in the constructor.
                    Gardatra.Conto.MailSender.FileStoreUtils.View(this, id, Connection);
                    break;
            }
        }

        #endregion Browser

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns the binding source; base cleanup runs
            // whether or not disposing is true.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Browser = new Gardatra.Custom.CBrowserGrid();
            this.dateColumn = new Gardatra.Custom.DateColumn();
            this.textColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.packageTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Gardatra.Custom.IdentityColumn();
            this.packagTypeIdColumn = new Gardatra.Custom.IdentityColumn();
            this.showPackagesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.showPackegeBrowserDataSet = new Gardatra.Conto.DebitManagement.ShowPackegeBrowserDataSet();
            this.browserToolStrip1 = new Gardatra.Custom.BrowserToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.OnlySentEmailCheckBox = new Gardatra.Custom.ToolStripCheckBox();
            this.SepPanel = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identityColumn1 = new Gardatra.Custom.IdentityColumn();
            this.showPackagesTableAdapter = new Gardatra.Conto.DebitManagement.ShowPackegeBrowserDataSetTableAdapters.ShowPackagesTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showPackagesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showPackegeBrowserDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).BeginInit();
            this.browserToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 423);
            this.FunctionPanel.Size = new System.Drawing.Size(611, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Controls.Add(this.SepPanel);
            this.DataPanel.Controls.Add(this.browserToolStrip1);
            this.DataPanel.Size = new System.Drawing.Size(611, 355);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(424, 1);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Location = new System.Drawing.Point(0, 395);
            this.FilterPanel.Size = new System.Drawing.Size(611, 28);
            // 
            // SelectPanel
            // 
            this.SelectPanel.Size = new System.Drawing.Size(611, 40);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(611, 462);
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
            this.dateColumn,
            this.textColumn,
            this.packageTypeColumn,
            this.idColumn,
            this.packagTypeIdColumn});
            this.Browser.DataSource = this.showPackagesBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpen = false;
            this.Browser.ShowView = true;
            this.Browser.Size = new System.Drawing.Size(611, 329);
            this.Browser.TabIndex = 8;
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            this.Browser.ViewCommand += new System.EventHandler(this.Browser_RecViewCommand);
            // 
            // dateColumn
            // 
            this.dateColumn.DataPropertyName = "Date";
            this.dateColumn.HeaderText = "Dátum";
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.ReadOnly = true;
            this.dateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dateColumn.Width = 80;
            // 
            // textColumn
            // 
            this.textColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.textColumn.DataPropertyName = "Text";
            this.textColumn.HeaderText = "Küldemény";
            this.textColumn.Name = "textColumn";
            this.textColumn.ReadOnly = true;
            // 
            // packageTypeColumn
            // 
            this.packageTypeColumn.DataPropertyName = "PackageType";
            this.packageTypeColumn.HeaderText = "Típus";
            this.packageTypeColumn.Name = "packageTypeColumn";
            this.packageTypeColumn.ReadOnly = true;
            this.packageTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // packagTypeIdColumn
            // 
            this.packagTypeIdColumn.DataPropertyName = "PackagTypeId";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.packagTypeIdColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.packagTypeIdColumn.HeaderText = "PackagTypeId";
            this.packagTypeIdColumn.Name = "packagTypeIdColumn";
            this.packagTypeIdColumn.ReadOnly = true;
            this.packagTypeIdColumn.Visible = false;
            this.packagTypeIdColumn.Width = 30;
            // 
            // showPackagesBindingSource
            // 
            this.showPackagesBindingSource.DataMember = "ShowPackages";
            this.showPackagesBindingSource.DataSource = this.showPackegeBrowserDataSet;
            // 
            // showPackegeBrowserDataSet
            // 
            this.showPackegeBrowserDataSet.DataSetName = "ShowPackegeBrowserDataSet";
            this.showPackegeBrowserDataSet.EnforceConstraints = false;
            this.showPackegeBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // browserToolStrip1
            // 
            this.browserToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.browserToolStrip1.BrowserGrid = this.Browser;
            this.browserToolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.browserToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.browserToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.OnlySentEmailCheckBox});
            this.browserToolStrip1.Location = new System.Drawing.Point(0, 330);
            this.browserToolStrip1.Name = "browserToolStrip1";
            this.browserToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.browserToolStrip1.Size = new System.Drawing.Size(611, 25);
            this.browserToolStrip1.TabIndex = 55;
            this.browserToolStrip1.Text = "browserToolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // OnlySentEmailCheckBox
            // 
            this.OnlySentEmailCheckBox.Checked = false;
            this.OnlySentEmailCheckBox.Name = "OnlySentEmailCheckBox";
            this.OnlySentEmailCheckBox.Size = new System.Drawing.Size(149, 22);
            this.OnlySentEmailCheckBox.Text = "Csak az elküldött email-ek";
            // 
            // SepPanel
            // 
            this.SepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.SepPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SepPanel.Location = new System.Drawing.Point(0, 329);
            this.SepPanel.Name = "SepPanel";
            this.SepPanel.Size = new System.Drawing.Size(611, 1);
            this.SepPanel.TabIndex = 56;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Text";
            this.dataGridViewTextBoxColumn1.HeaderText = "Küldemény";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "PackageType";
            this.dataGridViewTextBoxColumn2.HeaderText = "Típus";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // identityColumn1
            // 
            this.identityColumn1.DataPropertyName = "Id";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.identityColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.identityColumn1.HeaderText = "Id";
            this.identityColumn1.Name = "identityColumn1";
            this.identityColumn1.ReadOnly = true;
            this.identityColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.identityColumn1.Visible = false;
            this.identityColumn1.Width = 30;
            // 
            // showPackagesTableAdapter
            // 
            this.showPackagesTableAdapter.ClearBeforeFill = true;
            // 
            // ShowPackegeBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 517);
            this.MinimumSize = new System.Drawing.Size(255, 156);
            this.Name = "ShowPackegeBrowser";
            this.Text = "Küldemények megtekintése";
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showPackagesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showPackegeBrowserDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).EndInit();
            this.browserToolStrip1.ResumeLayout(false);
            this.browserToolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private string mVoucherNum;

        private Gardatra.Custom.CBrowserGrid Browser;
        private Gardatra.Custom.BrowserToolStrip browserToolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel SepPanel;
        private System.Windows.Forms.BindingSource showPackagesBindingSource;
        private ShowPackegeBrowserDataSet showPackegeBrowserDataSet;
        private Gardatra.Conto.DebitManagement.ShowPackegeBrowserDataSetTableAdapters.ShowPackagesTableAdapter showPackagesTableAdapter;
        private Gardatra.Custom.ToolStripCheckBox OnlySentEmailCheckBox;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Gardatra.Custom.IdentityColumn identityColumn1;
        private Gardatra.Custom.DateColumn dateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn textColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn packageTypeColumn;
        /// <summary>
        /// Hidden; carries the row's Id from its own source table, which the view command reads.
        /// </summary>
        private Gardatra.Custom.IdentityColumn idColumn;
        /// <summary>
        /// Hidden; carries the type code the view command switches on, and its DataPropertyName
        /// must keep the PackagTypeId spelling of the query alias.
        /// </summary>
        private Gardatra.Custom.IdentityColumn packagTypeIdColumn;

        #endregion

    }
}
