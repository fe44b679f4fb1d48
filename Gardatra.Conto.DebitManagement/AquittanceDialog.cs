/*
 * Records one payment against a single debit whose id is passed to the constructor. SafeLoad adds
 * one new payment row for that debit and loads the debit's reference items into the combo box. The
 * name, date, amount and reference controls are bound to that row, so edits land in the dataset.
 * AcceptChanges writes the pending insert inside one transaction on the dialog's connection, and
 * RejectChanges discards it. These methods override DialogBase members.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Gardatra.Base;

namespace Gardatra.Conto.DebitManagement
{
    public class AquittanceDialog : DialogBase
    {
        private GroupBox groupBox1;
        private Label NameLabel;
        private TextBox NameTextBox;
        private AquittanceDataSet aquittanceDataSet;
        private BindingSource debitManagementAquittanceBindingSource;
        private AquittanceDataSetTableAdapters.DebitManagementAquittanceTableAdapter debitManagementAquittanceTableAdapter;
        private Label PaidAmountLabel;
        private Custom.DecimalEdit PaiAmountDecimalEdit;
        private Custom.DateEdit DateEdit;
        private Label DateLabel;
        /// <summary>
        /// Lists DebitManagementReference rows by Reference and writes the chosen row's Id into the
        /// payment row's DebitManagementReferenceId.
        /// </summary>
        private Custom.CComboBox ReferenceCombo;
        private Label ReferenceLabel;
        private BindingSource debitManagementReferenceBindingSource;
        private AquittanceDataSetTableAdapters.DebitManagementReferenceTableAdapter debitManagementReferenceTableAdapter;
        /// <summary>
        /// Id of the debit being paid. SafeLoad uses it both as the new row's DebitManagementId and
        /// as the filter for the reference list.
        /// </summary>
        private int mDebitId = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AquittanceDialog(int ADebitId) : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            
            // Felépítjük a kapcsolatot.
            SetConnection();
            // SafeLoad reads this field, so it must be set before SafeLoad runs.
            mDebitId = ADebitId;
        }

        private void AquittanceDialog_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ez a metódus felelős a megnyitás alatti adat lekérdezésekért.
        /// </summary>
        protected override void SafeLoad()
        {
            // SafeLoad adds one new row holding the debit id, amount 0 and today's date, so
            // HasChanges is true from the start and AcceptChanges saves an insert.
            AquittanceDataSet.DebitManagementAquittanceRow lRow = aquittanceDataSet.DebitManagementAquittance.NewDebitManagementAquittanceRow();
            lRow.DebitManagementId = mDebitId;
            lRow.PaidAmount = 0;
            lRow.PaymentDate = DateTime.Today;
            aquittanceDataSet.DebitManagementAquittance.AddDebitManagementAquittanceRow(lRow);
            // Only this debit's references are loaded. ClearBeforeFill is true, so a second fill
            // replaces the rows instead of adding to them.
            debitManagementReferenceTableAdapter.Fill(aquittanceDataSet.DebitManagementReference, mDebitId);
            // With exactly one reference the combo keeps that item preselected; with zero or
            // several it is cleared, so the user must pick one and OnPreValidate rejects a missing
            // choice.
            if (aquittanceDataSet.DebitManagementReference.Rows.Count != 1) ReferenceCombo.SelectedIndex = -1;
        }

        /// <summary>
        /// Ez a metódus felelős a leellenörzöttségért
        /// </summary>
        protected override void OnPreValidate()
        {
            // All four fields are required; an amount of 0 passes, since only null is rejected.
            if (ReferenceCombo.SelectedValue == null || DateEdit.DataField.IsNull || PaiAmountDecimalEdit.DataField.IsNull || (NameTextBox.TextLength == 0))
            {
                // One message covers all four required fields and does not say which one is empty.
                throw new InvalidValueException(CMessageBox.MsgErrNotNull);
            }
        }

        protected override void AcceptChanges()
        {
            SqlConnection lConnection = Connection;

            lConnection.Open();
            // The transaction can only be started after the connection is opened.
            SqlTransaction lTransaction = lConnection.BeginTransaction();

            try
            {
                // The adapter must get this connection and transaction, or Update would run
                // outside the transaction that is committed here.
                debitManagementAquittanceTableAdapter.Connection = lConnection;
                debitManagementAquittanceTableAdapter.Transaction = lTransaction;

                // A copy of the changes is written, so the dialog's rows stay Added until the commit.
                debitManagementAquittanceTableAdapter.Update(aquittanceDataSet.DebitManagementAquittance.GetChanges());

                lTransaction.Commit();
                // Row states are accepted only after Commit succeeds, so a failed save keeps the
                // pending insert.
                aquittanceDataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                // Rolling back leaves the row Added in the dataset, so a retry inserts it again.
                lTransaction.Rollback();

                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
            finally
            {
                // Runs after both commit and rollback, so the connection is closed whether the
                // save succeeded or not.
                lConnection.Close();
            }

        }

        protected override void RejectChanges()
        {
            // An Added row is removed by RejectChanges, so the payment row created in SafeLoad is
            // dropped rather than reverted.
            aquittanceDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // Ending the pending edit first pushes values still in the bound controls into the
            // row, so HasChanges sees them.
            Util.Developer.EndEditBinding(debitManagementAquittanceBindingSource);
            // Stays true while the row added in SafeLoad is pending. It becomes false only after
            // AcceptChanges commits or RejectChanges discards that row.
            return aquittanceDataSet.HasChanges();
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Both binding sources were created with this container, so disposing it disposes
                // them too.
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
            components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ReferenceLabel = new System.Windows.Forms.Label();
            this.ReferenceCombo = new Gardatra.Custom.CComboBox();
            this.debitManagementReferenceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.aquittanceDataSet = new Gardatra.Conto.DebitManagement.AquittanceDataSet();
            this.PaidAmountLabel = new System.Windows.Forms.Label();
            this.PaiAmountDecimalEdit = new Gardatra.Custom.DecimalEdit();
            this.debitManagementAquittanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DateEdit = new Gardatra.Custom.DateEdit();
            this.DateLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.debitManagementAquittanceTableAdapter = new Gardatra.Conto.DebitManagement.AquittanceDataSetTableAdapters.DebitManagementAquittanceTableAdapter();
            this.debitManagementReferenceTableAdapter = new Gardatra.Conto.DebitManagement.AquittanceDataSetTableAdapters.DebitManagementReferenceTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementReferenceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aquittanceDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementAquittanceBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 131);
            this.FunctionPanel.Size = new System.Drawing.Size(328, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.groupBox1);
            this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.DataPanel.Size = new System.Drawing.Size(328, 131);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(141, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(328, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(328, 170);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ReferenceLabel);
            this.groupBox1.Controls.Add(this.ReferenceCombo);
            this.groupBox1.Controls.Add(this.PaidAmountLabel);
            this.groupBox1.Controls.Add(this.PaiAmountDecimalEdit);
            this.groupBox1.Controls.Add(this.DateEdit);
            this.groupBox1.Controls.Add(this.DateLabel);
            this.groupBox1.Controls.Add(this.NameTextBox);
            this.groupBox1.Controls.Add(this.NameLabel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(316, 125);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // ReferenceLabel
            // 
            this.ReferenceLabel.AutoSize = true;
            this.ReferenceLabel.Location = new System.Drawing.Point(6, 98);
            this.ReferenceLabel.Name = "ReferenceLabel";
            this.ReferenceLabel.Size = new System.Drawing.Size(78, 13);
            this.ReferenceLabel.TabIndex = 90;
            this.ReferenceLabel.Text = "Tartzás tétel:*";
            // 
            // ReferenceCombo
            // 
            this.ReferenceCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.debitManagementAquittanceBindingSource, "DebitManagementReferenceId", true));
            this.ReferenceCombo.DataSource = this.debitManagementReferenceBindingSource;
            this.ReferenceCombo.DisplayMember = "Reference";
            this.ReferenceCombo.FormattingEnabled = true;
            this.ReferenceCombo.Location = new System.Drawing.Point(108, 95);
            this.ReferenceCombo.Name = "ReferenceCombo";
            this.ReferenceCombo.Size = new System.Drawing.Size(199, 21);
            this.ReferenceCombo.TabIndex = 89;
            this.ReferenceCombo.ValueMember = "Id";
            // 
            // debitManagementReferenceBindingSource
            // 
            this.debitManagementReferenceBindingSource.DataMember = "DebitManagementReference";
            this.debitManagementReferenceBindingSource.DataSource = this.aquittanceDataSet;
            // 
            // aquittanceDataSet
            // 
            this.aquittanceDataSet.DataSetName = "AquittanceDataSet";
            this.aquittanceDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // PaidAmountLabel
            // 
            this.PaidAmountLabel.AutoSize = true;
            this.PaidAmountLabel.Location = new System.Drawing.Point(6, 72);
            this.PaidAmountLabel.Name = "PaidAmountLabel";
            this.PaidAmountLabel.Size = new System.Drawing.Size(90, 13);
            this.PaidAmountLabel.TabIndex = 88;
            this.PaidAmountLabel.Text = "Fizetett összeg:*";
            // 
            // PaiAmountDecimalEdit
            // 
            this.PaiAmountDecimalEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.PaiAmountDecimalEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitManagementAquittanceBindingSource, "PaidAmount", true));
            this.PaiAmountDecimalEdit.Location = new System.Drawing.Point(108, 68);
            this.PaiAmountDecimalEdit.Name = "PaiAmountDecimalEdit";
            this.PaiAmountDecimalEdit.Size = new System.Drawing.Size(104, 21);
            this.PaiAmountDecimalEdit.TabIndex = 87;
            this.PaiAmountDecimalEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // debitManagementAquittanceBindingSource
            // 
            this.debitManagementAquittanceBindingSource.DataMember = "DebitManagementAquittance";
            this.debitManagementAquittanceBindingSource.DataSource = this.aquittanceDataSet;
            // 
            // DateEdit
            // 
            this.DateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.DateEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitManagementAquittanceBindingSource, "PaymentDate", true));
            this.DateEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.DateEdit.Location = new System.Drawing.Point(108, 41);
            this.DateEdit.Name = "DateEdit";
            this.DateEdit.Size = new System.Drawing.Size(71, 21);
            this.DateEdit.TabIndex = 85;
            this.DateEdit.TextAlign = Gardatra.Custom.MaskedEdit.MaskedEditTextAlign.Right;
            // 
            // DateLabel
            // 
            this.DateLabel.AutoSize = true;
            this.DateLabel.Location = new System.Drawing.Point(6, 45);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(77, 13);
            this.DateLabel.TabIndex = 86;
            this.DateLabel.Text = "Fizetés ideje:*";
            // 
            // NameTextBox
            // 
            this.NameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.debitManagementAquittanceBindingSource, "Name", true));
            this.NameTextBox.Location = new System.Drawing.Point(108, 14);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(199, 21);
            this.NameTextBox.TabIndex = 1;
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(6, 17);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(49, 13);
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "Jogcím:*";
            // 
            // debitManagementAquittanceTableAdapter
            // 
            this.debitManagementAquittanceTableAdapter.ClearBeforeFill = true;
            // 
            // debitManagementReferenceTableAdapter
            // 
            this.debitManagementReferenceTableAdapter.ClearBeforeFill = true;
            // 
            // AquittanceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 225);
            this.Name = "AquittanceDialog";
            this.Text = "Tartozás kiegyenlítés";
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementReferenceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aquittanceDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementAquittanceBindingSource)).EndInit();
            this.ResumeLayout(false);

		}



	}
}
