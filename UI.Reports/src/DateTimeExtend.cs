/*
 * Extension helpers that turn a DateTime into report text and a decimal count of minutes into a
 * duration string. The date part goes through CalendarTrans.GetDateStr with an optional format.
 * The time part uses GlobaVaribles.TimeFormatStr under the invariant culture, and the combined
 * form joins the two. ConvertMinutes fills its own mm, HH and d placeholders.
 */
using System;
using System.Linq;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using DevExpress.XtraReports.UI;

namespace UI.Reports
{
    /// <summary>
    /// 扩展DateTime
    /// </summary>
    public static class DateTimeExtend
    {
        /// <summary>
        /// 格式化日期为用户定义的格式(提供格式+转换)
        /// </summary>
        /// <param name="dt">当前实例</param>
        /// <param name="dateFormatString">格式化</param>
        /// <returns>字符串</returns>
        public static string GetReportDateString( this DateTime dt,string dateFormatString=null)
        {
            return CalendarTrans.GetDateStr(dt,dateFormatString);
        }
        /// <summary>
        /// 格式化日期为用户定义的时间格式
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetReportTimeString(this DateTime dt)
        {
            return dt.ToStringInvariantCulture( GlobaVaribles.TimeFormatStr,null);
        }
        /// <summary>
        /// 格式化日期为用户定义的日期+时间格式
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetReportDateTimeString(this DateTime dt)
        {
            // Date and time are joined by one space.
            return string.Format("{0} {1}", GetReportDateString(dt), GetReportTimeString(dt));
        }
        /// <summary>
        /// 转分钟
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertMinutes(decimal value, string format = "mm")
        {
            if (string.IsNullOrWhiteSpace(format))
            {
                format = GlobaVaribles.DurationFormatStr;
            }
            int day = 0, hour = 0, minute = 0;
            {
                // The cast drops any fraction toward zero, so 90.9 becomes 90 minutes.
                minute = (int)value;
                // Minutes carry into hours only when the format has HH, and hours carry into days
                // only when it also has d; otherwise the larger unit stays whole, so 90 with "mm"
                // gives "90".
                if (format.Contains("HH"))
                {
                    hour = minute / 60;
                    minute = minute % 60;
                    if (format.Contains("d"))
                    {
                        day = hour / 24;
                        hour = hour % 24;
                    }
                }
            }
            // Placeholders are replaced in the order mm, HH, d, with two-digit padding for minutes
            // and hours. Example: 1500 with "d HH:mm" gives 25 hours and 0 minutes, then 1 day and
            // 1 hour, so the result is "1 01:00".
            return format.Replace("mm", minute.ToString("D2")).Replace("HH", hour.ToString("D2")).Replace("d", day.ToString());
        }
    }
}
