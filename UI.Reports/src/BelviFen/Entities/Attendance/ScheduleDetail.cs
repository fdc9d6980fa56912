using System;
using System.Collections.Generic;
using BelviFen.Entities.Setup;

namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// What an employee is scheduled for on one date: detail is a HolidayDetails, an
    /// EmployeeTempShift, a ShiftDetails or a List&lt;SmartAssignDetail&gt;.
    /// </summary>
    public class ScheduleDetail
    {
        public DateTime date { get; set; }
        public object detail { get; set; }
    }

    /// <summary>A timetable given to an employee for one date only.</summary>
    public class EmployeeTempShift
    {
        public Timetable timetable { get; set; }
    }

    /// <summary>The timetable of the employee's shift on that day of its cycle.</summary>
    public class ShiftDetails
    {
        public Timetable timetable { get; set; }
    }

    /// <summary>One of the timetables a smart assignment chooses from.</summary>
    public class SmartAssignDetail
    {
        public Timetable timetable { get; set; }
    }
}
