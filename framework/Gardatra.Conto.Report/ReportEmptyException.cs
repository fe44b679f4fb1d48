using System;

namespace Gardatra.Conto.Report
{
    // Thrown when a report has no data to show.
    public class ReportEmptyException : Exception
    {
        public ReportEmptyException() : base("Nincs a feltételeknek megfelelő adat, a kimutatás üres!") { }
    }
}
