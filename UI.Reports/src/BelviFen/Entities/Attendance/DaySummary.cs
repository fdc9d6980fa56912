using System;
using BelviFen.Entities.HR;
using BelviFen.Entities.Setup;

namespace BelviFen.Entities.Attendance
{
    /// <summary>One stored result of one statistic item for an employee on a day, in minutes.</summary>
    public class DaySummary
    {
        public Employee employee { get; set; }
        public StatisticItem statisticItem { get; set; }
        public decimal item_results { get; set; }
        public DateTime att_date { get; set; }
        public Timetable timetable { get; set; }
    }
}
