using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BelviFen.DAL;

namespace BelviFen.BLL.Attendance
{
    /// <summary>
    /// Shared pieces of the queries: the stored date texts (read and written by every part of the layer), and the
    /// attendance tables handed to the reports with their column types.
    /// Dates are stored as "yyyy-MM-dd", moments as "yyyy-MM-dd HH:mm:ss", times of day as "HH:mm".
    /// </summary>
    internal static class AttQuery
    {
        private const string DateFormat = "yyyy-MM-dd";
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        /// <summary>The day that times of day (timetables, breaks) are placed on.</summary>
        private static readonly DateTime TimeBase = new DateTime(1900, 1, 1);

        public static string Day(DateTime dt)
        {
            return dt.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>Reads a stored date, moment or time of day; empty gives null.</summary>
        public static DateTime? Parse(object value)
        {
            string s = value == null || value is DBNull ? "" : value.ToString().Trim();
            if (s.Length == 0)
            {
                return null;
            }
            if (s.Length <= 8)
            {
                return TimeBase + TimeSpan.Parse(s, CultureInfo.InvariantCulture);
            }
            return DateTime.ParseExact(s, new string[] { DateTimeFormat, "yyyy-MM-dd HH:mm", DateFormat }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        /// <summary>
        /// Runs the query and returns a table with the given columns only, filled by name. A column
        /// spec is "name" (text), "name:int" (Int32), "name:decimal", or "name:date" (the stored
        /// text plus a typed "nameDateTime" companion). No rows still gives all the columns.
        /// </summary>
        public static DataTable Table(string sql, List<object> args, params string[] specs)
        {
            DataTable ret = NewTable(specs);
            if (sql == null)
            {
                return ret;
            }
            foreach (DataRow src in SqliteHelper.Query(sql, args.ToArray()).Rows)
            {
                DataRow dr = ret.NewRow();
                foreach (string spec in specs)
                {
                    string name = spec.Split(':')[0];
                    object v = src[name];
                    if (v is DBNull)
                    {
                        continue;
                    }
                    Type type = ret.Columns[name].DataType;
                    dr[name] = type == typeof(string) ? v.ToString() : Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
                    if (spec.EndsWith(":date"))
                    {
                        dr[name + "DateTime"] = Parse(v).Value;
                    }
                }
                ret.Rows.Add(dr);
            }
            return ret;
        }

        public static DataTable NewTable(params string[] specs)
        {
            DataTable ret = new DataTable();
            foreach (string spec in specs)
            {
                string[] p = spec.Split(':');
                switch (p.Length > 1 ? p[1] : "")
                {
                    case "int":
                        ret.Columns.Add(p[0], typeof(int));
                        break;
                    case "decimal":
                        ret.Columns.Add(p[0], typeof(decimal));
                        break;
                    case "date":
                        ret.Columns.Add(p[0], typeof(string));
                        ret.Columns.Add(p[0] + "DateTime", typeof(DateTime));
                        break;
                    default:
                        ret.Columns.Add(p[0], typeof(string));
                        break;
                }
            }
            return ret;
        }
    }
}
