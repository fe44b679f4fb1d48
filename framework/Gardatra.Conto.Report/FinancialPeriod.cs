/*
 * Turns a FinancialPeriod.Value into a first and last day, both counted from DateTime.Today.
 * GetDates works out the starts of the current week, month, quarter and year once, and every
 * period is one of these starts moved by whole days, months or years. Results have no time of day,
 * so ATo is midnight of the last day.
 */
using System;

namespace Gardatra.Conto.Report
{
    // The usual report periods, numbered as the PComboBox lists them, and their first and last days.
    public static class FinancialPeriod
    {
        public enum Value { Today, Yesterday, CurrentWeek, PreviousWeek, CurrentMonth, PreviousMonth, CurrentQuarter, PreviousQuarter, CurrentYear, PreviousYear }

        public static void GetDates(Value APeriod, out DateTime AFrom, out DateTime ATo)
        {
            DateTime today = DateTime.Today;
            // Weeks start on Monday: (DayOfWeek + 6) % 7 is the number of days since Monday, so
            // Sunday (0) steps back 6 and Wednesday (3) steps back 2.
            DateTime week = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
            DateTime month = new DateTime(today.Year, today.Month, 1);
            // Month 5 gives (4 / 3) * 3 + 1 = 4, so May falls in the quarter that starts on 1
            // April.
            DateTime quarter = new DateTime(today.Year, (today.Month - 1) / 3 * 3 + 1, 1);
            DateTime year = new DateTime(today.Year, 1, 1);
            switch (APeriod)
            {
                case Value.Today: AFrom = today; ATo = today; break;
                case Value.Yesterday: AFrom = today.AddDays(-1); ATo = AFrom; break;
                case Value.CurrentWeek: AFrom = week; ATo = week.AddDays(6); break;
                case Value.PreviousWeek: AFrom = week.AddDays(-7); ATo = week.AddDays(-1); break;
                // The last day is the next month's first day minus one, so February ends on the
                // 28th or 29th as the year has it.
                case Value.CurrentMonth: AFrom = month; ATo = month.AddMonths(1).AddDays(-1); break;
                case Value.PreviousMonth: AFrom = month.AddMonths(-1); ATo = month.AddDays(-1); break;
                case Value.CurrentQuarter: AFrom = quarter; ATo = quarter.AddMonths(3).AddDays(-1); break;
                case Value.PreviousQuarter: AFrom = quarter.AddMonths(-3); ATo = quarter.AddDays(-1); break;
                case Value.CurrentYear: AFrom = year; ATo = year.AddYears(1).AddDays(-1); break;
                // Reached by PreviousYear and by any value outside the enum.
                default: AFrom = year.AddYears(-1); ATo = year.AddDays(-1); break;
            }
        }
    }
}
