/*
 * Holds what a report run needs (the table report, its filter, a title) plus date, time and
 * duration format strings that fall back to their defaults whenever null has been assigned.
 */
using BelviFen.Entities.Report.Dynamic;

namespace UI.Reports
{
    public class ReportParams
    {
        public TableReport report { get; set; }
        private string dateFormat = "yyyy/MM/dd";
        public string DateFormat
        {
            set
            {
                dateFormat = value;
            }
            get 
            {
                // A null set is accepted, but the getter writes the default back into the field,
                // so readers never receive null.
                dateFormat = dateFormat ?? "yyyy/MM/dd";
                return dateFormat; 
            }
        }

        private string timeFormat = "HH:mm";
        public string TimeFormat
        {
            set
            {
                timeFormat = value;
            }
            get
            {
                // Same null-to-default rule as DateFormat.
                timeFormat = timeFormat ?? "HH:mm";
                return timeFormat;
            }
        }

        private string durationFormat = "mm";
        public string DurationFormat 
        {
            set
            {
                durationFormat = value;
            }
            get
            {
                // Same null-to-default rule as DateFormat.
                durationFormat = durationFormat ?? "mm";
                return durationFormat;
            }
        
        }

        public BaseFilterClass Filter { get; set; }

        public string ReportTitle { get; set; }
    }
}
