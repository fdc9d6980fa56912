using System;
using System.Globalization;

namespace BelviFen.UI.PayAlgorithm
{
    /// <summary>
    /// Weeks of a year as the culture counts them (week 1 holds 1 January).
    /// </summary>
    public static class PeriodHelper
    {
        public static int GetWeekOfYear(DateTime date, CultureInfo culture)
        {
            return culture.Calendar.GetWeekOfYear(date, culture.DateTimeFormat.CalendarWeekRule, culture.DateTimeFormat.FirstDayOfWeek);
        }

        /// <summary>
        /// The first and last day of a whole week; week 1 starts on the first day of week on or
        /// before 1 January.
        /// </summary>
        public static Tuple<DateTime, DateTime> GetFirstEndDayOfWeek(int year, int week, CultureInfo culture)
        {
            DateTime jan1 = new DateTime(year, 1, 1);
            int offset = ((int)jan1.DayOfWeek - (int)culture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
            DateTime first = jan1.AddDays(-offset + (week - 1) * 7);
            return new Tuple<DateTime, DateTime>(first, first.AddDays(6));
        }
    }
}
