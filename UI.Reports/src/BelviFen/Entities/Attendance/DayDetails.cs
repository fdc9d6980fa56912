using System;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Attendance
{
    /// <summary>One stored check-in/check-out pair of an employee on a day; wc is its work code name.</summary>
    public class DayDetails
    {
        public Employee employee { get; set; }
        public DateTime att_date { get; set; }
        public DateTime? checkin { get; set; }
        public DateTime? checkout { get; set; }
        public DateTime? roundin { get; set; }
        public DateTime? roundout { get; set; }
        public string wc { get; set; }
    }
}
