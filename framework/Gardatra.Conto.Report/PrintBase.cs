/*
 * Builds a report dialog in code on the MainPanel of BaseForm and runs its reports. Both the
 * preview and print buttons call RunReport, which finds the first format of mReportType, makes a
 * fresh ReportLoader in mReportLoader and calls the overridable PrepareReport to fill it. It then
 * binds the report to the preview and, when asked, prints one copy. Subclasses put their filter
 * controls into filterPanel and read them in PrepareReport. Failures come back as message boxes,
 * never as exceptions.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using Gardatra.Base;

namespace Gardatra.Conto.Report
{
    // A report dialog: the preview on the left, the filters (filterPanel) on the right, preview and print buttons below.
    // Preview and print load the first report format of mReportType, let PrepareReport fill it, then show or print it.
    public class PrintBase : BaseForm
    {
        protected ReportTypes.Value mReportType;
        protected ReportLoader mReportLoader;
        protected Panel functionPanel;
        protected Panel FunctionSeparatorPanel;
        protected Panel buttonsPanel;
        protected Panel filterPanel;
        protected SplitContainer splitContainer;
        protected Panel reportViewerSeparatorPanel;
        protected CrystalReportViewer reportViewer;
        protected Button PreviewBtn;
        protected Button PrintBtn;

        public PrintBase()
        {
            // Layout is suspended so that the docked panels are placed only once, at ResumeLayout.
            SuspendLayout();
            functionPanel = new Panel { Name = "functionPanel", Dock = DockStyle.Bottom, Height = 39, BackColor = Color.FromArgb(228, 221, 199) };
            FunctionSeparatorPanel = new Panel { Name = "FunctionSeparatorPanel", Dock = DockStyle.Top, Height = 1, BackColor = Color.FromArgb(172, 168, 153) };
            buttonsPanel = new Panel { Name = "buttonsPanel", Dock = DockStyle.Right, Size = new Size(280, 38) };
            PreviewBtn = AddButton("PreviewBtn", "Előnézet", 5, (s, e) => RunReport(false));
            PrintBtn = AddButton("PrintBtn", "Nyomtatás", 95, (s, e) => RunReport(true));
            AddButton("CloseBtn", "Bezárás", 185, (s, e) => Close());
            // Docked controls are laid out from the last added to the first, so the separator
            // takes the full top line before buttonsPanel takes the right edge.
            functionPanel.Controls.Add(buttonsPanel);
            functionPanel.Controls.Add(FunctionSeparatorPanel);
            // FixedPanel.Panel2 keeps the width of the filter side when the form is resized, so
            // only the preview grows.
            splitContainer = new SplitContainer { Name = "splitContainer", Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel2 };
            reportViewer = new CrystalReportViewer { Name = "reportViewer", Dock = DockStyle.Fill };
            reportViewerSeparatorPanel = new Panel { Name = "reportViewerSeparatorPanel", Dock = DockStyle.Right, Width = 1, BackColor = Color.FromArgb(172, 168, 153) };
            splitContainer.Panel1.Controls.Add(reportViewer);
            splitContainer.Panel1.Controls.Add(reportViewerSeparatorPanel);
            filterPanel = new Panel { Name = "filterPanel", Dock = DockStyle.Fill };
            splitContainer.Panel2.Controls.Add(filterPanel);
            // splitContainer (Fill) is added before functionPanel (Bottom), so the bottom strip is
            // docked first and the split fills what remains.
            MainPanel.Controls.Add(splitContainer);
            MainPanel.Controls.Add(functionPanel);
            ResumeLayout(false);
        }

        private Button AddButton(string AName, string AText, int ALeft, EventHandler AClick)
        {
            // Buttons are 84 wide at left 5, 95 and 185, which leaves 6 pixels between them and
            // ends at 269, inside the 280-wide buttonsPanel.
            Button b = new Button { Name = AName, Text = AText, Location = new Point(ALeft, 4), Size = new Size(84, 30), UseVisualStyleBackColor = true };
            b.Click += AClick;
            buttonsPanel.Controls.Add(b);
            return b;
        }

        // Fills mReportLoader for the report: throws NoNullAllowedException for a missing filter, ReportEmptyException for no data.
        protected virtual void PrepareReport() { }

        protected void RunReport(bool APrint)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // A new loader is made on every run, so each preview or print starts from a
                // freshly loaded report format.
                int formatId = ReportLoader.DefaultFormatId(mReportType);
                if (formatId == 0) throw new InvalidOperationException("Nincs nyomtatási kép ehhez a kimutatáshoz!");
                mReportLoader = new ReportLoader(formatId);
                // PrepareReport runs after mReportLoader is set, so overrides can reach the
                // loader; an exception here skips both the preview and the print.
                PrepareReport();
                reportViewer.ReportSource = mReportLoader.ReportDoc;
                // Printing also leaves the report in the preview; it prints one uncollated copy.
                if (APrint) mReportLoader.PrintToPrinter(1, false, 0, 0);
            }
            catch (NoNullAllowedException)
            {
                // A missing required filter shows the common not-null message, not the text of the
                // exception.
                CMessageBox.Warning(this, CMessageBox.MsgErrNotNull);
            }
            catch (ReportEmptyException ex)
            {
                CMessageBox.Warning(this, ex.Message);
            }
            catch (Exception ex)
            {
                // Any other failure ends here with the exception's message as details, including
                // the case where mReportType has no format.
                CMessageBox.Error(this, "A kimutatás elkészítése nem sikerült!", ex.Message);
            }
            finally
            {
                // Reset in finally so the wait cursor never outlives the run, whichever branch
                // ends it.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
