using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;
using BelviFen.Entities.Setup;

namespace BelviFen.Entities.Attendance
{
    /// <summary>An exception (leave, trip...) assigned to an employee on a date from starttime to endtime.</summary>
    public class ExceptionAssign
    {
        public Employee employee { get; set; }
        public DateTime exception_date { get; set; }
        public StatisticItem statisticItem { get; set; }
        public DateTime starttime { get; set; }
        public DateTime endtime { get; set; }
        /// <summary>The breaks of the timetable scheduled that day.</summary>
        public List<BreakTimetable> breaks { get; set; }

        /// <summary>
        /// Minutes from starttime to endtime (an end at or before the start is on the next day),
        /// less the part of each break of the day's timetable that falls inside them.
        /// </summary>
        public decimal GetExceptionMinutes()
        {
            DateTime end = endtime <= starttime ? endtime.AddDays(1) : endtime;
            double mins = (end - starttime).TotalMinutes;
            foreach (BreakTimetable b in breaks ?? new List<BreakTimetable>())
            {
                DateTime bs = starttime.Date + b.break_start.TimeOfDay;
                DateTime be = starttime.Date + b.break_end.TimeOfDay;
                if (be <= bs)
                {
                    be = be.AddDays(1);
                }
                DateTime os = bs > starttime ? bs : starttime;
                DateTime oe = be < end ? be : end;
                if (oe > os)
                {
                    mins -= (oe - os).TotalMinutes;
                }
            }
            return (decimal)mins;
        }
    }
}
