/*
 * Edits a single debit management event row through a data-bound dialog built on DialogBase. The
 * constructor stores the owning debit id and the event id. SafeLoad then either adds a new row
 * with defaults or fills the one row matching the id, and the bound controls edit that row through
 * the binding source. AcceptChanges writes the row in a transaction on the base connection and
 * reads the saved id back. HasChanges and RejectChanges report on or discard the same data set,
 * while the two function-panel check boxes sit outside the binding.
 */
namespace Gardatra.Conto.DebitManagement
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using Gardatra.Base;
    using Gardatra.Util;
    using Gardatra.Custom;

    
    public class DebitManagementEventDialog : DialogBase
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label NameLabel;
        private Gardatra.Custom.TextEdit NameTextBox;
        private System.Windows.Forms.Label ReferenceLabel;
        private Gardatra.Custom.DateEdit DateEdit;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.BindingSource debitManagementEventBindingSource;
        private DebitManagementEventDataSet debitManagementEventDataSet;
        private Gardatra.Conto.DebitManagement.DebitManagementEventDataSetTableAdapters.DebitManagementEventTableAdapter debitManagementEventTableAdapter;
        private Gardatra.Custom.TextEdit ReferenceTextEdit;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label NoteLabel;
        private Gardatra.Custom.DateEdit EventDateEdit;
        private System.Windows.Forms.Label EventDateLabel;

        private System.Windows.Forms.CheckBox FinelizedCheckBox;

        private System.Windows.Forms.CheckBox IsAllowEmailCheckBox;
        private System.Windows.Forms.CheckBox IsPackagingCheckBox;

        /// <summary>
        /// The event being edited, which SafeLoad sets; AcceptChanges writes the closed type
        /// through it, so SafeLoad must have run before a save with the close box checked.
        /// </summary>
        private DebitManagementEventDataSet.DebitManagementEventRow row = null;

        /// <summary>
        /// Used only when a new row is created, as its DebitManagementId.
        /// </summary>
        private int mDebitId = 0;
        /// <summary>
        /// A value below 1 selects the new-row path in SafeLoad; AcceptChanges then replaces it
        /// with the id of the saved row, e.g. 0 becomes the inserted row's id.
        /// </summary>
        private int mEventId = 0;
      

        /// <summary>
        /// Read by the caller after the dialog closes to decide whether to create a notice.
        /// </summary>
        public bool IsPackaging
        {
            // Not bound to any column and not saved with the event. For an existing event the box
            // is disabled, so it keeps its designer state, which is unchecked.
            get { return IsPackagingCheckBox.Checked;  }
        }
      
        /// <summary>
        /// Holds the saved id after AcceptChanges, including for a newly created event.
        /// </summary>
        public int EventId
        {
            get { return mEventId; }
        }

        /// <summary>Required designer variable.</summary>
        #region required
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// InitializeComponent comes first because it creates the data set, binding source and
        /// adapter that SafeLoad and AcceptChanges use.
        /// </summary>
        public DebitManagementEventDialog(int ADebitId, int AEventId)
        {
            InitializeComponent();
            SetConnection();
            mDebitId = ADebitId;
            mEventId = AEventId;

        }

        private void DebitManagementEventDialog_Load(object sender, System.EventArgs e)
        {
        }

        protected override void SafeLoad()
        {
            // An id below 1 means a new event. Every non-nullable column gets a default, so Update
            // can insert even if the user leaves fields untouched.
            if (mEventId < 1)
            {
                //	Uj
                IsNewRec = true;
                // The new row is detached until the Add call below; once added it is in the Added
                // state, so Update inserts it.
                row = debitManagementEventDataSet.DebitManagementEvent.NewDebitManagementEventRow();
                row.Reference = string.Empty;
                row.DebitManagementId = mDebitId;
                row.Name = string.Empty;
                row.EventDate = DateTime.Today;
                row.PaymentDeadline = DateTime.Today;
                row.Description = string.Empty;
                // A new event starts as one that needs a message sent, and AcceptChanges changes
                // it to Finalized only when the close box is checked.
                row.TypeId = (int)DebitEventType.NeedToSendMsg;
                row.IsSms = false;
                row.IsEmail = false;
                row.IsLetter = false;
                // New events allow group e-mailing unless the user clears it.
                row.IsAllowGroupEmail = true;
                debitManagementEventDataSet.DebitManagementEvent.AddDebitManagementEventRow(row);
            }
            else
            {
                //	Mod
                debitManagementEventTableAdapter.Fill(debitManagementEventDataSet.DebitManagementEvent, mEventId);
                // The close option below writes through row, so an existing event needs it too.
                row = debitManagementEventDataSet.DebitManagementEvent[0];
                // Requesting a notice is offered only when creating an event.
                IsPackagingCheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// Runs Update on the filled table inside a transaction opened on the base connection,
        /// commits, accepts the changes and stores the resulting id.
        /// </summary>
        protected override void AcceptChanges()
        {
            SqlConnection cn = base.Connection;
            // Opened here and closed in finally, so each save owns the connection only for its own
            // duration.
            cn.Open();
            SqlTransaction isoTran = cn.BeginTransaction();

            try
            {

                // The adapter must use the same connection and transaction, otherwise Update would
                // run outside the transaction.
                debitManagementEventTableAdapter.Connection = cn;
                debitManagementEventTableAdapter.Transaction = isoTran;

                // Closing marks the event with type 2; an unchecked box leaves the loaded type as
                // it is, so closing is never undone here.
                if (FinelizedCheckBox.Checked)
                    row.TypeId = (int)DebitEventType.Finalized;

                debitManagementEventTableAdapter.Update(debitManagementEventDataSet.DebitManagementEvent);
                isoTran.Commit();

                // Accept only after Commit, so a rollback leaves the row marked as changed and it
                // can be saved again.
                debitManagementEventDataSet.AcceptChanges();
                // Reads the id from the first row; the table holds only this one event, a new row
                // added in SafeLoad or the single row filled by id. After Update the adapter is
                // expected to have written the generated id back into the row.
                mEventId = (int)debitManagementEventDataSet.DebitManagementEvent.Rows[0][debitManagementEventDataSet.DebitManagementEvent.IdColumn];

            }
            catch (Exception E)
            {
                // Rolls back and rethrows so the caller sees the failure; the connection is closed
                // in finally either way.
                isoTran.Rollback();
                throw E;
            }
            finally
            {
                cn.Close();
            }
        }

        protected override void RejectChanges()
        {
            // Discards all pending edits. A row added in SafeLoad is in the Added state, so it is
            // removed. The unbound check boxes keep their state.
            debitManagementEventDataSet.RejectChanges();

        }

        protected override bool HasChanges()
        {
            // Pushes any pending edit from the bound controls into the row, so HasChanges sees it.
            Developer.EndEditBinding(debitManagementEventBindingSource);

            // The close box is not bound, so its state must be checked separately. When it is
            // ticked, a save runs even if no field changed, and Update then writes the new type.
            return debitManagementEventDataSet.HasChanges() || FinelizedCheckBox.Checked;

        }

        #region Windows Form Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // True only when disposing is true and components is not null.
            if (!(!disposing || components == null))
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.IsAllowEmailCheckBox = new System.Windows.Forms.CheckBox();
            this.debitManagementEventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.debitManagementEventDataSet = new Gardatra.Conto.DebitManagement.DebitManagementEventDataSet();
            this.EventDateEdit = new Gardatra.Custom.DateEdit();
            this.EventDateLabel = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.NoteLabel = new System.Windows.Forms.Label();
            this.ReferenceTextEdit = new Gardatra.Custom.TextEdit();
            this.ReferenceLabel = new System.Windows.Forms.Label();
            this.DateEdit = new Gardatra.Custom.DateEdit();
            this.DateLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new Gardatra.Custom.TextEdit();
            this.NameLabel = new System.Windows.Forms.Label();
            this.debitManagementEventTableAdapter = new Gardatra.Conto.DebitManagement.DebitManagementEventDataSetTableAdapters.DebitManagementEventTableAdapter();
            this.FinelizedCheckBox = new System.Windows.Forms.CheckBox();
            this.IsPackagingCheckBox = new System.Windows.Forms.CheckBox();

            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Controls.Add(this.FinelizedCheckBox);
            this.FunctionPanel.Controls.Add(this.IsPackagingCheckBox);

            this.FunctionPanel.Location = new System.Drawing.Point(0, 235);
            this.FunctionPanel.Size = new System.Drawing.Size(520, 39);
            this.FunctionPanel.Controls.SetChildIndex(this.IsPackagingCheckBox, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.FinelizedCheckBox, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.groupBox1);
            this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.DataPanel.Size = new System.Drawing.Size(520, 235);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(333, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(520, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(520, 274);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.IsAllowEmailCheckBox);
            this.groupBox1.Controls.Add(this.EventDateEdit);
            this.groupBox1.Controls.Add(this.EventDateLabel);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.NoteLabel);
            this.groupBox1.Controls.Add(this.ReferenceTextEdit);
            this.groupBox1.Controls.Add(this.ReferenceLabel);
            this.groupBox1.Controls.Add(this.DateEdit);
            this.groupBox1.Controls.Add(this.DateLabel);
            this.groupBox1.Controls.Add(this.NameTextBox);
            this.groupBox1.Controls.Add(this.NameLabel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(508, 229);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // IsAllowEmailCheckBox
            // 
            this.IsAllowEmailCheckBox.AutoSize = true;
            this.IsAllowEmailCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.debitManagementEventBindingSource, "IsAllowGroupEmail", true));
            this.IsAllowEmailCheckBox.Location = new System.Drawing.Point(96, 43);
            this.IsAllowEmailCheckBox.Name = "IsAllowEmailCheckBox";
            this.IsAllowEmailCheckBox.Size = new System.Drawing.Size(181, 17);
            this.IsAllowEmailCheckBox.TabIndex = 1;
            this.IsAllowEmailCheckBox.Text = "Csoportos teendő engedélyezés";
            this.IsAllowEmailCheckBox.UseVisualStyleBackColor = true;
            // 
            // debitManagementEventBindingSource
            // 
            this.debitManagementEventBindingSource.DataMember = "DebitManagementEvent";
            this.debitManagementEventBindingSource.DataSource = this.debitManagementEventDataSet;
            // 
            // debitManagementEventDataSet
            // 
            this.debitManagementEventDataSet.DataSetName = "DebitManagementEventDataSet";
            this.debitManagementEventDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // EventDateEdit
            // 
            this.EventDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.EventDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitManagementEventBindingSource, "EventDate", true));
            this.EventDateEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.EventDateEdit.Location = new System.Drawing.Point(96, 68);
            this.EventDateEdit.Name = "EventDateEdit";
            this.EventDateEdit.Size = new System.Drawing.Size(71, 21);
            this.EventDateEdit.TabIndex = 2;
            this.EventDateEdit.TextAlign = Gardatra.Custom.MaskedEdit.MaskedEditTextAlign.Right;
            // 
            // EventDateLabel
            // 
            this.EventDateLabel.AutoSize = true;
            this.EventDateLabel.Location = new System.Drawing.Point(6, 72);
            this.EventDateLabel.Name = "EventDateLabel";
            this.EventDateLabel.Size = new System.Drawing.Size(59, 13);
            this.EventDateLabel.TabIndex = 91;
            this.EventDateLabel.Text = "Rögzítve:*";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.debitManagementEventBindingSource, "Description", true));
            this.textBox1.Location = new System.Drawing.Point(96, 122);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(402, 99);
            this.textBox1.TabIndex = 5;
            // 
            // NoteLabel
            // 
            this.NoteLabel.AutoSize = true;
            this.NoteLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.NoteLabel.Location = new System.Drawing.Point(6, 125);
            this.NoteLabel.Name = "NoteLabel";
            this.NoteLabel.Size = new System.Drawing.Size(87, 13);
            this.NoteLabel.TabIndex = 13;
            this.NoteLabel.Text = "Teendő leírása:*";
            // 
            // ReferenceTextEdit
            // 
            this.ReferenceTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.ReferenceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.debitManagementEventBindingSource, "Reference", true));
            this.ReferenceTextEdit.Location = new System.Drawing.Point(96, 95);
            this.ReferenceTextEdit.Name = "ReferenceTextEdit";
            this.ReferenceTextEdit.Size = new System.Drawing.Size(160, 21);
            this.ReferenceTextEdit.TabIndex = 4;
            // 
            // ReferenceLabel
            // 
            this.ReferenceLabel.AutoSize = true;
            this.ReferenceLabel.Location = new System.Drawing.Point(6, 99);
            this.ReferenceLabel.Name = "ReferenceLabel";
            this.ReferenceLabel.Size = new System.Drawing.Size(69, 13);
            this.ReferenceLabel.TabIndex = 88;
            this.ReferenceLabel.Text = "Hivatkozás:*";
            // 
            // DateEdit
            // 
            this.DateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.DateEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitManagementEventBindingSource, "PaymentDeadline", true));
            this.DateEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.DateEdit.Location = new System.Drawing.Point(294, 68);
            this.DateEdit.Name = "DateEdit";
            this.DateEdit.Size = new System.Drawing.Size(71, 21);
            this.DateEdit.TabIndex = 3;
            this.DateEdit.TextAlign = Gardatra.Custom.MaskedEdit.MaskedEditTextAlign.Right;
            // 
            // DateLabel
            // 
            this.DateLabel.AutoSize = true;
            this.DateLabel.Location = new System.Drawing.Point(180, 72);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(96, 13);
            this.DateLabel.TabIndex = 86;
            this.DateLabel.Text = "Teendő határidő:*";
            // 
            // NameTextBox
            // 
            this.NameTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.NameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.debitManagementEventBindingSource, "Name", true));
            this.NameTextBox.Location = new System.Drawing.Point(96, 14);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(402, 21);
            this.NameTextBox.TabIndex = 0;
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(6, 17);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(77, 13);
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "Megnevezés:*";
            // 
            // debitManagementEventTableAdapter
            // 
            this.debitManagementEventTableAdapter.ClearBeforeFill = true;

            // 
            //FinelizedCheckBox
            // 

            this.FinelizedCheckBox.AutoSize = true;
            this.FinelizedCheckBox.Location = new System.Drawing.Point(254, 12);
            this.FinelizedCheckBox.Name = "FinelizedCheckBox";
            this.FinelizedCheckBox.Size = new System.Drawing.Size(76, 17);
            this.FinelizedCheckBox.TabIndex = 6;
            this.FinelizedCheckBox.Text = "Lezárással";
            this.FinelizedCheckBox.UseVisualStyleBackColor = true;

            // 
            //IsPackagingCheckBox
            // 

            this.IsPackagingCheckBox.AutoSize = true;
            this.IsPackagingCheckBox.Location = new System.Drawing.Point(102, 12);
            this.IsPackagingCheckBox.Name = "IsPackagingCheckBox";
            this.IsPackagingCheckBox.Size = new System.Drawing.Size(143, 17);
            this.IsPackagingCheckBox.TabIndex = 7;
            this.IsPackagingCheckBox.Text = "Közlemény létrehozással";
            this.IsPackagingCheckBox.UseVisualStyleBackColor = true;

            // 
            // DebitManagementEventDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 329);
            this.Name = "DebitManagementEventDialog";
            this.Text = "Tartozás teendő adat";
            this.Load += new System.EventHandler(this.DebitManagementEventDialog_Load);
           
            this.FunctionPanel.ResumeLayout(false);
            this.FunctionPanel.PerformLayout();
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitManagementEventDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
