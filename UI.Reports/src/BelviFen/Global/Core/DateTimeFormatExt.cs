using System;
using System.Globalization;

namespace BelviFen.Global.Core
{
    public static class DateTimeFormatExt
    {
        /// <summary>Formats with the invariant culture; a blank format falls back to defaultFormat.</summary>
        public static string ToStringInvariantCulture(this DateTime dt, string format, string defaultFormat = null)
        {
            return dt.ToString(string.IsNullOrWhiteSpace(format) ? defaultFormat : format, CultureInfo.InvariantCulture);
        }
    }
}
