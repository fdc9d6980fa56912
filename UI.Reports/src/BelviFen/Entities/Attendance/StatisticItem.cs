namespace BelviFen.Entities.Attendance
{
    /// <summary>
    /// A statistic item (pay code) that day summaries count in minutes: item_desc is the stored
    /// name (translated as "pc_" + item_desc), sign the short mark of a day, item_Mode 1 a leave.
    /// </summary>
    public class StatisticItem
    {
        public int item_code { get; set; }
        public string item_desc { get; set; }
        public string item_Text { get; set; }
        public string sign { get; set; }
        public int item_Mode { get; set; }
    }
}
