/*
 * Asks the user for a line of text, returned by Description. The constructor picks which label
 * shows and keeps the connection; on Load the event template table is filled through it, and in
 * event mode the template names become the text box's autocomplete suggestions. The link label
 * opens EventTemplateForm and copies its Description into the box on OK.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Gardatra.Conto.DebitManagement.GetTextFormDataSetTableAdapters;
using Gardatra.Custom;
using Gardatra.Base;

namespace Gardatra.Conto.DebitManagement
{
  public partial class GetTextForm : BaseForm
  {
    private SqlConnection workConnection = null;
    private bool mIsEvent = false;

    public GetTextForm(bool pIsEvent, SqlConnection pConnection)
    {
      InitializeComponent();
      
      causeLabel.Visible = !pIsEvent;
      // mIsEvent keeps the mode for the Load handler, which runs after the constructor.
      eventLinkLabel.Visible = mIsEvent = pIsEvent;
      workConnection = pConnection;
    }

    public string Description
    {
      get { return textBox.Text; }
    }

    private void GetTextForm_Load(object sender, EventArgs e)
    {
      debitManagementEventTemplateTableAdapter.Connection = workConnection;
      debitManagementEventTemplateTableAdapter.Fill(getTextFormDataSet.DebitManagementEventTemplate);

      if (mIsEvent) FillSubject();
    }

    private void GetTextForm_Shown(object sender, EventArgs e)
    {
      textBox.Focus();
    }

    private void CloseBtn_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void eventLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (EventTemplateForm form = new EventTemplateForm())
      {
        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          textBox.Text = form.Description;
        }
      }
    }

    private void FillSubject()
    {
      // Clearing first keeps suggestions from repeating if this runs again.
      textBox.AutoCompleteCustomSource.Clear();

      foreach (GetTextFormDataSet.DebitManagementEventTemplateRow row in getTextFormDataSet.DebitManagementEventTemplate)
      {
        textBox.AutoCompleteCustomSource.Add(row.Name);
      }
    }
  }
}
