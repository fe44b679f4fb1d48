/*
 * Dialog that asks for one date; Date reads the editor, giving null when its data field is null,
 * and the editor gets focus once shown.
 */
using System;
using Gardatra.Base;

namespace Gardatra.Conto.DebitManagement
{
  public partial class GetDateForm : BaseForm
  {
    public GetDateForm()
    {
      InitializeComponent();
    }

    public DateTime? Date
    {
      get
      {
        return dateEdit.DataField.IsNull
          ? (DateTime?)null
          : (DateTime)dateEdit.Value;
      }
    }

    private void GetDateForm_Shown(object sender, EventArgs e)
    {
      dateEdit.Focus();
    }

    private void CloseBtn_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
