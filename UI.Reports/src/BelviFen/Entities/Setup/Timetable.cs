using System;
using System.Collections.Generic;

namespace BelviFen.Entities.Setup
{
    /// <summary>
    /// A timetable: a fixed working time with its breaks, or a flexible one whose working day
    /// starts at its entries' dayChangeAt. Times of day are DateTimes whose date carries no meaning.
    /// </summary>
    public class Timetable
    {
        public int id { get; set; }
        public bool timetable_flexible { get; set; }
        public TimetableInfo timetable_info { get; set; }
        public List<FlexibleTimetable> flexibleTimetableList { get; set; }
        public List<BreakTimetable> break_timetableList { get; set; }

        /// <summary>"Day(08:00-17:00)"; a flexible timetable shows its day change, "Flex(06:00)".</summary>
        public override string ToString()
        {
            if (timetable_flexible && flexibleTimetableList != null && flexibleTimetableList.Count > 0)
            {
                return string.Format("{0}({1:HH:mm})", timetable_info.timetable_name, flexibleTimetableList[0].dayChangeAt);
            }
            return string.Format("{0}({1:HH:mm}-{2:HH:mm})", timetable_info.timetable_name, timetable_info.timetable_start, timetable_info.timetable_end);
        }
    }

    public class TimetableInfo
    {
        public string timetable_name { get; set; }
        public DateTime timetable_start { get; set; }
        public DateTime timetable_end { get; set; }
    }

    public class FlexibleTimetable
    {
        public DateTime dayChangeAt { get; set; }
    }

    public class BreakTimetable
    {
        public DateTime break_start { get; set; }
        public DateTime break_end { get; set; }
    }
}
