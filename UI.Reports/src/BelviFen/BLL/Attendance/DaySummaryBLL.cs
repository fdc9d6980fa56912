using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BelviFen.DAL;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.Setup;

namespace BelviFen.BLL.Attendance
{
    /// <summary>
    /// Reads the day summaries (one result in minutes per employee, day and statistic item, stored
    /// by the attendance calculation) and works out the absent days. Employee ids come as "3,7";
    /// "-1" or "" gives empty tables that still have all their columns. Days run from..to, both included.
    /// </summary>
    public class DaySummaryBLL
    {
        /// <summary>The statistic item of worked time: a day with some is not an absent day.</summary>
        private const int WorkedCode = 3;

        /// <summary>The summaries query: from, to and the extra values are @p0, @p1, @p2...</summary>
        private static string SummarySql(List<int> ids, DateTime from, DateTime to, string where, List<object> args, params object[] extra)
        {
            args.Add(AttQuery.Day(from));
            args.Add(AttQuery.Day(to));
            args.AddRange(extra);
            return ids.Count == 0 ? null :
                "SELECT s.employee_id, e.emp_pin, e.emp_firstname, e.emp_lastname, s.att_date, s.item_code, i.item_desc, i.sign, " +
                "i.item_mode, s.item_results, s.timetable_id FROM day_summary s JOIN employee e ON e.id = s.employee_id " +
                "JOIN statistic_item i ON i.item_code = s.item_code WHERE s.att_date BETWEEN @p0 AND @p1 " + where +
                " AND s.employee_id IN " + SqliteHelper.InList(ids, args) + " ORDER BY e.emp_pin, s.att_date, s.item_code, s.id";
        }

        /// <summary>
        /// Absent days: each day on which the employee's schedule gives a timetable (a smart
        /// assignment its first one; holidays none), with no punch that day and no worked time or
        /// leave in the day summaries. One row per employee and day with that timetable.
        /// </summary>
        public DataTable GetEmployeeAbsent(string ids, DateTime from, DateTime to)
        {
            DataTable ret = AttQuery.NewTable("employee_id:int", "emp_pin", "emp_firstname", "emp_lastname", "att_date:date",
                "timetable_id:int", "timetable_name", "timetable_start:date", "timetable_end:date");
            List<int> eids = SqliteHelper.ParseIds(ids);
            if (eids.Count == 0)
            {
                return ret;
            }
            List<object> args = new List<object>() { AttQuery.Day(from), AttQuery.Day(to), WorkedCode };
            string inList = SqliteHelper.InList(eids, args);
            HashSet<string> present = new HashSet<string>();
            foreach (DataRow dr in SqliteHelper.Query(
                "SELECT employee_id, substr(punch_time, 1, 10) AS d FROM punches WHERE substr(punch_time, 1, 10) BETWEEN @p0 AND @p1 AND employee_id IN " + inList +
                " UNION SELECT s.employee_id, s.att_date FROM day_summary s JOIN statistic_item i ON i.item_code = s.item_code " +
                "WHERE s.att_date BETWEEN @p0 AND @p1 AND s.item_results > 0 AND (s.item_code = @p2 OR i.item_mode = 1) AND s.employee_id IN " + inList, args.ToArray()).Rows)
            {
                present.Add(dr["employee_id"] + "|" + dr["d"]);
            }
            ScheduleBLL sbll = new ScheduleBLL(null);
            args = new List<object>();
            foreach (DataRow emp in SqliteHelper.Query("SELECT id, emp_pin, emp_firstname, emp_lastname FROM employee WHERE id IN " + SqliteHelper.InList(eids, args) + " ORDER BY emp_pin", args.ToArray()).Rows)
            {
                int eid = Convert.ToInt32(emp["id"]);
                foreach (ScheduleDetail sd in sbll.GetSchedule(eid, from, to))
                {
                    Timetable tt = ScheduleBLL.TimetableOf(sd);
                    List<SmartAssignDetail> smart = sd.detail as List<SmartAssignDetail>;
                    if (smart != null)
                    {
                        tt = smart[0].timetable;
                    }
                    string day = AttQuery.Day(sd.date);
                    if (tt == null || present.Contains(eid + "|" + day))
                    {
                        continue;
                    }
                    DateTime start = sd.date + tt.timetable_info.timetable_start.TimeOfDay;
                    DateTime end = sd.date + tt.timetable_info.timetable_end.TimeOfDay;
                    DataRow dr = ret.NewRow();
                    dr["employee_id"] = eid;
                    dr["emp_pin"] = emp["emp_pin"];
                    dr["emp_firstname"] = emp["emp_firstname"];
                    dr["emp_lastname"] = emp["emp_lastname"];
                    dr["att_date"] = day;
                    dr["att_dateDateTime"] = sd.date;
                    dr["timetable_id"] = tt.id;
                    dr["timetable_name"] = tt.timetable_info.timetable_name;
                    dr["timetable_start"] = start.ToString(AttQuery.DateTimeFormat, CultureInfo.InvariantCulture);
                    dr["timetable_startDateTime"] = start;
                    dr["timetable_end"] = end.ToString(AttQuery.DateTimeFormat, CultureInfo.InvariantCulture);
                    dr["timetable_endDateTime"] = end;
                    ret.Rows.Add(dr);
                }
            }
            return ret;
        }

        /// <summary>
        /// The day summaries pivoted by pay code: one row per employee and day with summaries, and
        /// a decimal pc_&lt;item_code&gt; column per item given holding that day's result (0 when
        /// none), in minutes, or in hours when inHours.
        /// </summary>
        public DataTable GetGroupedDaySummarys(List<StatisticItem> items, string ids, DateTime from, DateTime to, bool inHours)
        {
            DataTable ret = AttQuery.NewTable("employee_id:int", "emp_pin", "emp_firstname", "emp_lastname", "att_date:date");
            foreach (StatisticItem si in items)
            {
                ret.Columns.Add("pc_" + si.item_code, typeof(decimal));
            }
            List<object> args = new List<object>();
            DataTable rows = AttQuery.Table(SummarySql(SqliteHelper.ParseIds(ids), from, to, "", args), args,
                "employee_id:int", "emp_pin", "emp_firstname", "emp_lastname", "att_date:date", "item_code:int", "item_results:decimal");
            DataRow dr = null;
            foreach (DataRow s in rows.Rows)
            {
                if (dr == null || (int)dr["employee_id"] != (int)s["employee_id"] || dr["att_date"].ToString() != s["att_date"].ToString())
                {
                    dr = ret.NewRow();
                    foreach (string c in new string[] { "employee_id", "emp_pin", "emp_firstname", "emp_lastname", "att_date", "att_dateDateTime" })
                    {
                        dr[c] = s[c];
                    }
                    foreach (StatisticItem si in items)
                    {
                        dr["pc_" + si.item_code] = 0m;
                    }
                    ret.Rows.Add(dr);
                }
                string col = "pc_" + s["item_code"];
                if (ret.Columns.Contains(col))
                {
                    dr[col] = (decimal)dr[col] + (decimal)s["item_results"] / (inHours ? 60m : 1m);
                }
            }
            return ret;
        }

        /// <summary>
        /// The day summaries, one row each: employee, att_date, item_code, item_desc, sign,
        /// item_results. signOnly keeps the ones that mark the day: items with a sign and a result.
        /// </summary>
        public DataTable GetDaySummarys(string ids, DateTime from, DateTime to, bool signOnly)
        {
            List<object> args = new List<object>();
            string sql = SummarySql(SqliteHelper.ParseIds(ids), from, to, signOnly ? "AND i.sign <> '' AND s.item_results > 0" : "", args);
            return AttQuery.Table(sql, args, "employee_id:int", "emp_pin", "emp_firstname", "emp_lastname", "att_date:date",
                "item_code:int", "item_desc", "sign", "item_results:decimal");
        }

        /// <summary>The day summaries of the employees, each with its employee, item and timetable.</summary>
        public List<DaySummary> GetDaySummarys(List<Employee> emps, DateTime from, DateTime to)
        {
            List<DaySummary> ret = new List<DaySummary>();
            List<object> args = new List<object>();
            string sql = SummarySql(emps.ConvertAll(e => e.id), from, to, "", args);
            if (sql == null)
            {
                return ret;
            }
            Dictionary<int, Timetable> tts = new TimetableBLL().GetAll();
            foreach (DataRow dr in SqliteHelper.Query(sql, args.ToArray()).Rows)
            {
                Timetable tt = null;
                if (!(dr["timetable_id"] is DBNull))
                {
                    tts.TryGetValue(Convert.ToInt32(dr["timetable_id"]), out tt);
                }
                int eid = Convert.ToInt32(dr["employee_id"]);
                ret.Add(new DaySummary()
                {
                    employee = emps.Find(e => e.id == eid),
                    statisticItem = StatisticItemBLL.ToItem(dr),
                    item_results = Convert.ToDecimal(dr["item_results"], CultureInfo.InvariantCulture),
                    att_date = AttQuery.Parse(dr["att_date"]).Value,
                    timetable = tt
                });
            }
            return ret;
        }

        /// <summary>The day summaries of one pay code with a result: employee, att_date, item_results.</summary>
        public DataTable GetDaySummarysByPaycode(string ids, DateTime from, DateTime to, int itemCode)
        {
            List<object> args = new List<object>();
            string sql = SummarySql(SqliteHelper.ParseIds(ids), from, to, "AND s.item_results > 0 AND s.item_code = @p2", args, itemCode);
            return AttQuery.Table(sql, args, "employee_id:int", "emp_pin", "emp_firstname", "emp_lastname", "att_date:date", "item_results:decimal");
        }
    }
}
