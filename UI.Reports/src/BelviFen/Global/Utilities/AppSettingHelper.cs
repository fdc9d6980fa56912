using System.Configuration;

namespace BelviFen.Global.Utilities
{
    public static class AppSettingHelper
    {
        /// <summary>The date range of the last calculation (appSettings CalculateDateFrom/To); unset leaves the values.</summary>
        public static void GetCalculateDate(ref string from, ref string to)
        {
            from = ConfigurationManager.AppSettings["CalculateDateFrom"] ?? from;
            to = ConfigurationManager.AppSettings["CalculateDateTo"] ?? to;
        }
    }
}
