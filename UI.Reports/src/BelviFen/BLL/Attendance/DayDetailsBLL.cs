using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;

namespace BelviFen.BLL.Attendance
{
    /// <summary>
    /// Reads the day details: the check-in/check-out pairs per employee and day stored by the
    /// attendance calculation, with the timetable they were worked to. Days run from..to, both included.
    /// </summary>
    public class DayDetailsBLL
    {
        private static string DetailSql(List<int> ids, DateTime from, DateTime to, string where, List<object> args)
        {
            args.Add(AttQuery.Day(from));
            args.Add(AttQuery.Day(to));
            return ids.Count == 0 ? null :
                "SELECT d.employee_id, e.emp_pin, e.emp_firstname, e.emp_lastname, dp.dept_name, d.att_date, d.timetable_id, t.timetable_name, " +
                "d.att_date || ' ' || t.timetable_start AS timetable_start, d.att_date || ' ' || t.timetable_end AS timetable_end, " +
                "CAST(t.timetable_flexible AS TEXT) AS timetableType, d.checkin, d.checkout, d.roundin, d.roundout, d.rworkedMinutes, " +
                "w.wc_name AS wc FROM day_details d JOIN employee e ON e.id = d.employee_id " +
                "LEFT JOIN department dp ON dp.id = e.department_id LEFT JOIN timetable t ON t.id = d.timetable_id " +
                "LEFT JOIN workcode w ON w.wc_code = d.workcode WHERE d.att_date BETWEEN @p0 AND @p1 " + where +
                " AND d.employee_id IN " + SqliteHelper.InList(ids, args) + " ORDER BY e.emp_pin, d.att_date, d.checkin, d.id";
        }

        /// <summary>
        /// One row per detail (ids as "3,7"; "-1" or "" gives an empty table with the columns):
        /// employee, dept_name, att_date, timetable (timetableType "1" when flexible), checkin,
        /// checkout, rworkedMinutes. flexibleOnly keeps the details worked to flexible timetables.
        /// </summary>
        public DataTable GetEmployeesDailyDetail(string ids, DateTime from, DateTime to, bool flexibleOnly)
        {
            List<object> args = new List<object>();
            string sql = DetailSql(SqliteHelper.ParseIds(ids), from, to, flexibleOnly ? "AND t.timetable_flexible = 1" : "", args);
            return AttQuery.Table(sql, args, "employee_id:int", "emp_pin", "emp_firstname", "emp_lastname", "dept_name", "att_date:date",
                "timetable_id:int", "timetable_name", "timetable_start:date", "timetable_end:date", "timetableType",
                "checkin:date", "checkout:date", "rworkedMinutes");
        }

        /// <summary>The day details of the employees, each with its employee and work code name.</summary>
        public List<DayDetails> GetEmployeesDailyDetail(List<Employee> emps, DateTime from, DateTime to)
        {
            List<DayDetails> ret = new List<DayDetails>();
            List<object> args = new List<object>();
            string sql = DetailSql(emps.ConvertAll(e => e.id), from, to, "", args);
            if (sql == null)
            {
                return ret;
            }
            foreach (DataRow dr in SqliteHelper.Query(sql, args.ToArray()).Rows)
            {
                int eid = Convert.ToInt32(dr["employee_id"]);
                ret.Add(new DayDetails()
                {
                    employee = emps.Find(e => e.id == eid),
                    att_date = AttQuery.Parse(dr["att_date"]).Value,
                    checkin = AttQuery.Parse(dr["checkin"]),
                    checkout = AttQuery.Parse(dr["checkout"]),
                    roundin = AttQuery.Parse(dr["roundin"]),
                    roundout = AttQuery.Parse(dr["roundout"]),
                    wc = dr["wc"].ToString()
                });
            }
            return ret;
        }
    }
}
