using System.Configuration;

namespace BelviFen.Global.Core
{
    /// <summary>The display formats the program is configured with (App.config appSettings).</summary>
    public static class GlobaVaribles
    {
        public static string DateFormatStr = ConfigurationManager.AppSettings["DateFormat"] ?? "yyyy-MM-dd";

        public static string TimeFormatStr = ConfigurationManager.AppSettings["TimeFormat"] ?? "HH:mm";

        public static string DurationFormatStr = ConfigurationManager.AppSettings["DurationFormat"] ?? "HH:mm";

        /// <summary>The text keys of the day names, by DayOfWeek (Sunday first).</summary>
        public static string[] strDays = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
    }
}
