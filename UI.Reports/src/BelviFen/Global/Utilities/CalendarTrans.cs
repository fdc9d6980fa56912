using System;
using BelviFen.Global.Core;

namespace BelviFen.Global.Utilities
{
    public static class CalendarTrans
    {
        /// <summary>The date in the format given, or in the configured date format when it is null.</summary>
        public static string GetDateStr(DateTime dt, string format)
        {
            return dt.ToStringInvariantCulture(format, GlobaVaribles.DateFormatStr);
        }
    }
}
