/*
 * Reuses the interest letter template editor for dunning letters: it retitles the form and, once
 * the form has loaded, narrows its template grids to one kind.
 */
using System;
using System.Windows.Forms;
using Gardatra.Custom;

namespace Gardatra.Conto.DebitManagement
{
    // The dunning letter templates: the interest letter template editor showing and making templates of kind 1 (dunning letter).
    public class LetterTemplate : InterestLetterTemplate
    {
        public LetterTemplate()
        {
            Text = "Felszólító levél sablon";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad, so it works on the controls and bindings as the base load
            // leaves them.
            SetKind(this);
        }

        private static void SetKind(Control AParent)
        {
            // Walks the whole control tree recursively, so grids nested in panels are reached as
            // well. Only grids bound through a BindingSource to an InterestLetterTemplateDataSet
            // are changed.
            foreach (Control c in AParent.Controls)
            {
                BindingSource source = c is CDataGrid ? ((CDataGrid)c).DataSource as BindingSource : null;
                InterestLetterTemplateDataSet ds = source == null ? null : source.DataSource as InterestLetterTemplateDataSet;
                if (ds != null)
                {
                    // The default makes new rows kind 1, and the filter hides every other kind.
                    ds.DebitLetterTemplate.Columns["TemplateType"].DefaultValue = 1;
                    source.Filter = "TemplateType = 1";
                }
                SetKind(c);
            }
        }
    }
}
