/*
 * Collects the print settings for an interest or debit letter: printer, report format, font,
 * copies, letter template, place, signer and title, logos and envelope window. The settings live
 * in one LetterParam row that is saved as an XML file next to the executable. On Load, the report
 * type picks both the XML file and the template filter, and fills the template, report, font and
 * printer lists. The row is then read from the file or built from defaults and copied into the
 * controls. OnOk validates the controls, writes them back into the same row, saves the whole
 * dataset and closes with OK, after which callers read LetterParamRow.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;


using Gardatra.Base;
using Gardatra.Util;
using Gardatra.Conto.Report;

using Gardatra.Conto.DebitManagement.DebitInterestGenerationDataSetTableAdapters;


namespace Gardatra.Conto.DebitManagement
{
    public partial class InterestLetterPrintForm : InputBase
    {
        /// <summary>
        /// Holds the LetterParam table; its one used row is prow, which Load fills and OnOk writes
        /// back to disk.
        /// </summary>
        private InterestLetterPrintDataSet interestLetterPrintDataSet = new InterestLetterPrintDataSet();
        /// <summary>
        /// Stays null until Load runs, so OnOk and LetterParamRow depend on Load having happened
        /// first.
        /// </summary>
        private InterestLetterPrintDataSet.LetterParamRow prow = null;

        /// <summary>
        /// Starts as the executable's directory; Load appends the file name that matches the report
        /// type.
        /// </summary>
        private string xmlPath = Path.GetDirectoryName(Application.ExecutablePath);

        /// <summary>
        /// Chooses the template filter and XML file in Load, and is also passed directly as the
        /// Report fill filter.
        /// </summary>
        private int mReportType = 0;

        /// <summary>
        /// pReportType picks the letter kind (ReportTypes.Value): InterestLetter uses InterestLetterParam.xml
        /// and templates with filter 0, DebitLetter uses DebitLetterParam.xml and filter 1. Other values load no templates.
        /// </summary>
        public InterestLetterPrintForm(int pReportType)
        {
            InitializeComponent();
            SetConnection();
            mReportType = pReportType;
        }

        private void InterestLetterPrintForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Templates are loaded before the saved values are applied, so TemplateCombo
                // already has items when its SelectedValue is set below.
                switch (mReportType)
                {
                    case (int)ReportTypes.Value.InterestLetter:
                        xmlPath += "\\InterestLetterParam.xml";
                        this.debitLetterTemplateTableAdapter.Fill(this.debitInterestGenerationDataSet.DebitLetterTemplate, 0);
                        break;
                    case (int)ReportTypes.Value.DebitLetter:
                        xmlPath += "\\DebitLetterParam.xml";
                        this.debitLetterTemplateTableAdapter.Fill(this.debitInterestGenerationDataSet.DebitLetterTemplate, 1);
                        break;
                    default:

                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure while loading templates only shows a warning, and the rest of Load
                // still runs.
                CMessageBox.Warning(this, ex.Message);
            }
            // ClearBeforeFill is set on the adapter, so each fill replaces the report rows instead
            // of appending to them.
            this.reportTableAdapter.Fill(this.debitInterestGenerationDataSet.Report, mReportType);
           
            //Betűméret/típus
            foreach (var item in System.Drawing.FontFamily.Families)
            {
                // Only these eight families are offered, and only when installed; a saved FontType
                // that is missing here gives IndexOf -1 and leaves no selection.
                if (item.Name == "Times New Roman" || item.Name == "Arial" || item.Name == "Tahoma" || item.Name == "Arial Narrow" 
                    || item.Name == "Courier New" || item.Name == "Microsoft Sans Serif" || item.Name == "MS Reference Sans Serif"
                    || item.Name == "Verdana")
                {
                    fontComboBox.Items.Add(item.Name);
                }
            }

            //printer port feltöltése 
            string defaultPrinter = string.Empty;
            // A fresh PrinterSettings names the system default printer, which is captured before
            // the loop changes PrinterName.
            PrinterSettings pr = new PrinterSettings(); 
            defaultPrinter = pr.PrinterName;
            //Find all printers installed
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {                 
                //Add each installed printer to the combo box
                PrinterComboBox.Items.Add(printerName);
                pr.PrinterName = printerName;             
            }

            // An existing file holds settings saved by an earlier OnOk.
            if (File.Exists(xmlPath))
            {                
                StreamReader reader = new StreamReader(xmlPath);
                string xml = reader.ReadToEnd();
                reader.Close();
                PluginParam.ReadXml(interestLetterPrintDataSet, xml);
                // The first LetterParam row is taken as the settings, so the file must contain at
                // least one; with an empty table Rows[0] throws.
                prow = (InterestLetterPrintDataSet.LetterParamRow)interestLetterPrintDataSet.LetterParam.Rows[0];
            }
            else
            {
                this.reportTableAdapter.Fill(this.debitInterestGenerationDataSet.Report, mReportType);
                // The new row holds defaults and joins the table only at AddLetterParamRow, so
                // later writes and WriteXml include it.
                prow = interestLetterPrintDataSet.LetterParam.NewLetterParamRow();
                prow.Copies = 1;
                prow.FontType = "Microsoft Sans Serif";
                prow.FintSize = "10";
                prow.LeftWindow = false;
                prow.IsWindow = false;
                prow.TemplateId = 0;
                prow.CityName = string.Empty;
                prow.SubscriberName = string.Empty;
                prow.TitleName = string.Empty;
                prow.IsHeaderLogo = false;
                prow.IsFirmLogo = false;
                // With exactly one template, it is preselected and its place, signer and title
                // become the defaults; with zero or several, TemplateId stays 0 and the texts stay
                // empty.
                if (this.debitInterestGenerationDataSet.DebitLetterTemplate.Rows.Count == 1)
                {
                    this.TemplateCombo.SelectedValue = (int)this.debitInterestGenerationDataSet.DebitLetterTemplate.Rows[0][this.debitInterestGenerationDataSet.DebitLetterTemplate.IdColumn];
                    DebitInterestGenerationDataSet.DebitLetterTemplateRow row = null;
                    //és ha van az egyetlen sablonban adatokat is bele teszünk
                    row = this.debitInterestGenerationDataSet.DebitLetterTemplate.FindById((int)this.TemplateCombo.SelectedValue);
                    if (row != null)
                    {
                        prow.TemplateId = (int)this.TemplateCombo.SelectedValue;
                        prow.CityName = row.DateCity;
                        prow.SubscriberName = row.SubscroberPerson;
                        prow.TitleName = row.SubscroberTitle;
                    }
                }
                prow.PrinterName = defaultPrinter;
                // IndexOf returns -1 when the default printer is not in the list, which clears the
                // selection.
                this.PrinterComboBox.SelectedIndex = this.PrinterComboBox.Items.IndexOf(defaultPrinter);
                prow.ReportFormatId = 0;
                // The same single-row preselection applies to report formats; otherwise
                // ReportFormatId stays 0.
                if (this.debitInterestGenerationDataSet.Report.Rows.Count == 1)
                {
                    this.ReportComboBox.SelectedValue = this.debitInterestGenerationDataSet.Report.Rows[0][this.debitInterestGenerationDataSet.Report.IdColumn];
                    prow.ReportFormatId = (int)this.ReportComboBox.SelectedValue;
                }
                // After this the row is Rows[0], so the next Load from the saved file finds it
                // there.
                interestLetterPrintDataSet.LetterParam.AddLetterParamRow(prow);
            }

            // Size and font are matched as strings against the list items; for example, "10" is at
            // index 2 of the size list.
            this.sizeComboBox.SelectedIndex = this.sizeComboBox.Items.IndexOf(prow.FintSize);
            this.fontComboBox.SelectedIndex = this.fontComboBox.Items.IndexOf(prow.FontType);

            copiesEdit.Value = prow.Copies;
            // An Id with no matching row, such as the default 0, leaves SelectedValue null, which
            // OnOk then rejects.
            this.ReportComboBox.SelectedValue = prow.ReportFormatId;
            this.TemplateCombo.SelectedValue = prow.TemplateId;
            this.CityTextBox.Text = prow.CityName;
            this.SubscriberTextBox.Text = prow.SubscriberName;
            this.TitleTextBox.Text = prow.TitleName;
            // Setting Checked raises CheckedChanged, so the enabled state of the left window
            // option is set before its own value is applied.
            this.IsWindowCheckBox.Checked = prow.IsWindow;
            this.LeftWindowCheckBox.Checked = prow.LeftWindow;
            this.PrinterComboBox.SelectedIndex = this.PrinterComboBox.Items.IndexOf(prow.PrinterName);                                 
            this.IsHeaderLogoCheckBox.Checked = prow.IsHeaderLogo;
            this.IsLogoCheckBox.Checked = prow.IsFirmLogo;
        }           

        /// <summary>
        /// Place, signer, title, template, report format and printer are all required, and copies
        /// must be at least 1; otherwise a warning is shown and the form stays open.
        /// </summary>
        protected override void OnOk()
        {
            if (this.CityTextBox.TextLength == 0 || this.SubscriberTextBox.TextLength == 0 || this.TitleTextBox.TextLength == 0
                || this.TemplateCombo.SelectedValue == null || (int)this.copiesEdit.Value < 1 || this.ReportComboBox.SelectedValue == null
                || this.PrinterComboBox.Text.Length == 0)
            {
                CMessageBox.Warning(this, CMessageBox.MsgErrNotNull);
                return;
            }            

            try
            {
                // The decimal copy count is cast to int, so any fraction is dropped.
                prow.Copies = (int)this.copiesEdit.Value;
                prow.FontType = this.fontComboBox.Text;
                prow.FintSize = this.sizeComboBox.Text;
                prow.LeftWindow = this.LeftWindowCheckBox.Checked;
                prow.IsWindow = this.IsWindowCheckBox.Checked;
                // The SelectedValue casts assume the bound Id columns hold int values, as set by
                // ValueMember "Id".
                prow.TemplateId = (int)this.TemplateCombo.SelectedValue;
                prow.CityName = this.CityTextBox.Text;
                prow.SubscriberName = this.SubscriberTextBox.Text;
                prow.TitleName = this.TitleTextBox.Text;
                prow.PrinterName = this.PrinterComboBox.Text;
                prow.ReportFormatId = (int)this.ReportComboBox.SelectedValue;
                prow.IsHeaderLogo = this.IsHeaderLogoCheckBox.Checked;
                prow.IsFirmLogo = this.IsLogoCheckBox.Checked;
                StringWriter xml = new StringWriter();
                // The whole dataset is written with its schema and overwrites the file, which the
                // next Load reads back.
                interestLetterPrintDataSet.WriteXml(xml, XmlWriteMode.WriteSchema);
                File.WriteAllText(xmlPath, xml.ToString());
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (InvalidValueException ex)
            {
                CMessageBox.Warning(this, ex.Message);
            }
        }

        /// <summary>
        /// Opens the template editor that matches the report type; after OK, templates are refilled
        /// with the same filter so the combo shows the changes. Other report types do nothing.
        /// </summary>
        private void TemplateLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            switch (mReportType)
            {
                case (int)ReportTypes.Value.InterestLetter:
                    using (InterestLetterTemplate xform = new InterestLetterTemplate())
                    {
                        if (xform.ShowDialog() == DialogResult.OK)
                        {
                            this.debitLetterTemplateTableAdapter.Fill(this.debitInterestGenerationDataSet.DebitLetterTemplate, 0);
                        }
                    }
                    break;
                case (int)ReportTypes.Value.DebitLetter:
                    using (LetterTemplate form = new LetterTemplate())
                    {
                        if (form.SafeShowDialog() == DialogResult.OK)
                        {
                            this.debitLetterTemplateTableAdapter.Fill(this.debitInterestGenerationDataSet.DebitLetterTemplate, 1);
                        }
                    }
                    break;
            }
            
        }        

        /// <summary>
        /// SelectionChangeCommitted is raised only by a user choice, not by the SelectedValue
        /// assignments in Load, so saved texts are not overwritten on open.
        /// </summary>
        private void TemplateCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.TemplateCombo.SelectedValue == null) return;

            DebitInterestGenerationDataSet.DebitLetterTemplateRow row = null;
            // FindById returns null for an unknown Id, and in that case the text boxes keep their
            // current values.
            row = this.debitInterestGenerationDataSet.DebitLetterTemplate.FindById((int)this.TemplateCombo.SelectedValue);
            if (row != null)
            {
                this.CityTextBox.Text = row.DateCity;
                this.SubscriberTextBox.Text = row.SubscroberPerson;
                this.TitleTextBox.Text = row.SubscroberTitle;
            }
        }

        /// <summary>
        /// The left window option only applies to a windowed envelope; when disabled, its Checked
        /// value is kept and is still saved by OnOk.
        /// </summary>
        private void IsWindowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (IsWindowCheckBox.Checked)
            {
                LeftWindowCheckBox.Enabled = true;
            }
            else
            {
                LeftWindowCheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the same row that OnOk saved; callers should read it after an OK result, and it
        /// is null before Load.
        /// </summary>
        public InterestLetterPrintDataSet.LetterParamRow LetterParamRow
        {
            get
            {
                return prow;
            }
        }
    }
}
