/*
 * Shows the event text templates in a list and lets the caller read the chosen text after the
 * dialog closes. The templates are loaded in SafeLoad and shown by their Name column. A double
 * click on an item acts like the OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.Base;
using Gardatra.Conto.DebitManagement.GetTextFormDataSetTableAdapters;

namespace Gardatra.Conto.DebitManagement
{
    // Picks an event text from the templates: OK (or a double click) returns the chosen text in Description.
    public class EventTemplateForm : BrowserBase
    {
        private readonly GetTextFormDataSet dataSet = new GetTextFormDataSet();
        private readonly DebitManagementEventTemplateTableAdapter templateTableAdapter = new DebitManagementEventTemplateTableAdapter();
        private readonly ListBox templateList = new ListBox { Name = "templateList", Dock = DockStyle.Fill, IntegralHeight = false };

        public EventTemplateForm()
        {
            Text = "Esemény szöveg sablonok";
            BannerType = BannerTypes._24;
            ClientSize = new Size(420, 320);
            SetConnection();
            templateList.DisplayMember = "Name";
            // The check keeps a double click on empty list space from confirming with nothing
            // chosen.
            templateList.DoubleClick += (s, e) => { if (templateList.SelectedIndex >= 0) OkBtn_Click(s, e); };
            DataPanel.Controls.Add(templateList);
        }

        // The chosen template's text, "" when none is chosen.
        public string Description
        {
            // GetItemText applies DisplayMember, so the returned text is the row's Name column.
            get { return templateList.SelectedIndex < 0 ? string.Empty : templateList.GetItemText(templateList.SelectedItem); }
        }

        protected override void SafeLoad()
        {
            templateTableAdapter.Fill(dataSet.DebitManagementEventTemplate);
            // DataSource is set only after Fill has loaded the rows. DisplayMember was already set
            // in the constructor, so the bound rows show Name.
            templateList.DataSource = dataSet.DebitManagementEventTemplate;
        }
    }
}
