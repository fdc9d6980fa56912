/*
 * String extension helpers that parse dates, numbers and booleans with fallback values instead of
 * exceptions. They also validate four-part dotted version strings and compare them numerically,
 * part by part. The update code relies on IsVersion, IsNewVersion and EqualVersion for its version
 * decisions.
 */
using System;

namespace ServiceHelper
{
    public static class StringExtend
    {
        /// <summary>
        /// Parses with the invariant culture unless a provider is given. Blank or unparsable input
        /// returns the current time rather than failing.
        /// </summary>
        public static DateTime ToDateTime(this string value, IFormatProvider provider = null)
        {
            provider = provider ?? System.Globalization.CultureInfo.InvariantCulture;
            DateTime datetime = DateTime.Now;
            if (!string.IsNullOrWhiteSpace(value))
            {
                return DateTime.TryParse(value, provider, System.Globalization.DateTimeStyles.None, out datetime) ? datetime : DateTime.Now;
            }
            return datetime;
        }

        public static bool IsVersion(this string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                string[] vs = value.Split('.');
                uint uvalue;
                if (vs.Length == 4 && uint.TryParse(vs[0], out uvalue) && uint.TryParse(vs[1], out uvalue) && uint.TryParse(vs[2], out uvalue) && uint.TryParse(vs[3], out uvalue))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsNewVersion(this string value, string version)
        {

            if (string.IsNullOrWhiteSpace(value) || !IsVersion(value))
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(version) || !IsVersion(version))
            {
                return true;
            }
            string[] vs1 = value.Split('.');
            string[] vs0 = version.Split('.');
            if (vs1[0].ToUnInt() > vs0[0].ToUnInt())
            {
                return true;
            }
            else if (vs1[0].ToUnInt() < vs0[0].ToUnInt())
            {
                return false;
            }
            else if (vs1[1].ToUnInt() > vs0[1].ToUnInt())
            {
                return true;
            }
            else if (vs1[1].ToUnInt() < vs0[1].ToUnInt())
            {
                return false;
            }
            else if (vs1[2].ToUnInt() > vs0[2].ToUnInt())
            {
                return true;
            }
            else if (vs1[2].ToUnInt() < vs0[2].ToUnInt())
            {
                return false;
            }
            else if (vs1[3].ToUnInt() > vs0[3].ToUnInt())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool EqualVersion(this string value, string version)
        {
            if (string.IsNullOrWhiteSpace(value) || !IsVersion(value))
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(version) || !IsVersion(version))
            {
                return false;
            }
            string[] vs1 = value.Split('.');
            string[] vs0 = version.Split('.');
            if (vs1[0].ToUnInt() == vs0[0].ToUnInt()
                && vs1[1].ToUnInt() == vs0[1].ToUnInt()
                && vs1[2].ToUnInt() == vs0[2].ToUnInt()
                && vs1[3].ToUnInt() == vs0[3].ToUnInt())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns 0 when parsing fails, because TryParse sets its out value to 0 on failure. ToInt
        /// and ToLong behave the same way.
        /// </summary>
        public static uint ToUnInt(this string value)
        {
            uint uvalue;
            uint.TryParse(value, out uvalue);
            return uvalue;
        }

        public static int ToInt(this string value)
        {
            int ivalue;
            int.TryParse(value, out ivalue);
            return ivalue;
        }
        public static long ToLong(this string value)
        {
            long ivalue;
            long.TryParse(value, out ivalue);
            return ivalue;
        }
        /// <summary>
        /// Accepts "true" and "false" in any letter case; anything else, including null, gives
        /// defaultvalue.
        /// </summary>
        public static bool ToBool(this string value, bool defaultvalue = false)
        {
            bool bvalue = defaultvalue;
            if (!bool.TryParse(value, out bvalue))
            {
                bvalue = defaultvalue;
            }
            return bvalue;
        }
    }
}
