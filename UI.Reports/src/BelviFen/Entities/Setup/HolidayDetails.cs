using System;

namespace BelviFen.Entities.Setup
{
    /// <summary>A holiday from hor_start to hor_end, both days included.</summary>
    public class HolidayDetails
    {
        public string hor_name { get; set; }
        public DateTime hor_start { get; set; }
        public DateTime hor_end { get; set; }
    }
}
