/*
 * Reads exception assignments in two shapes from one shared query. GetExceptions by id text
 * returns a typed DataTable through AttQuery.Table. The list form builds ExceptionAssign objects
 * and attaches the breaks of the timetable each employee's schedule gives on the exception day.
 * ExceptionSql puts from and to into args before the employee ids, so they become @p0 and @p1. It
 * returns null when there are no ids, which the table form turns into an empty table with its
 * columns and the list form into an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.Setup;

namespace BelviFen.BLL.Attendance
{
    /// <summary>Reads the exceptions (leaves, trips...) assigned to employees. Days run from..to, both included.</summary>
    public class ExceptionAssignBLL
    {
        /// <summary>
        /// args must arrive empty, since the query expects the two dates as its first parameters.
        /// </summary>
        private static string ExceptionSql(List<int> ids, DateTime from, DateTime to, List<object> args)
        {
            args.Add(AttQuery.Day(from));
            args.Add(AttQuery.Day(to));
            return ids.Count == 0 ? null :
                "SELECT x.employee_id, e.emp_pin, e.emp_firstname, e.emp_lastname, x.exception_date, x.starttime, x.endtime, " +
                "x.item_code, i.item_desc, i.sign, i.item_mode FROM exception_assign x JOIN employee e ON e.id = x.employee_id " +
                "JOIN statistic_item i ON i.item_code = x.item_code WHERE x.exception_date BETWEEN @p0 AND @p1 " +
                "AND x.employee_id IN " + SqliteHelper.InList(ids, args) + " ORDER BY e.emp_pin, x.exception_date, x.starttime, x.id";
        }

        /// <summary>
        /// One row per exception (ids as "3,7"; "-1" or "" gives an empty table with the columns):
        /// employee, exception_date, starttime, endtime, item_desc.
        /// </summary>
        public DataTable GetExceptions(string ids, DateTime from, DateTime to)
        {
            List<object> args = new List<object>();
            string sql = ExceptionSql(SqliteHelper.ParseIds(ids), from, to, args);
            return AttQuery.Table(sql, args, "employee_id:int", "emp_pin", "emp_firstname", "emp_lastname", "exception_date:date",
                "starttime:date", "endtime:date", "item_desc");
        }

        public List<ExceptionAssign> GetExceptionsByEmp(int empId, DateTime from, DateTime to)
        {
            // The Employee built here carries only the id, so each result's employee is that
            // object with its other fields unset.
            return GetExceptions(new List<Employee>() { new Employee() { id = empId } }, from, to);
        }

        /// <summary>The exceptions, each with the breaks of the timetable scheduled on its day.</summary>
        public List<ExceptionAssign> GetExceptions(List<Employee> emps, DateTime from, DateTime to)
        {
            List<ExceptionAssign> ret = new List<ExceptionAssign>();
            List<object> args = new List<object>();
            string sql = ExceptionSql(emps.ConvertAll(e => e.id), from, to, args);
            if (sql == null)
            {
                return ret;
            }
            ScheduleBLL sbll = new ScheduleBLL(null);
            // Each employee's schedule is fetched once and reused for that employee's later rows.
            Dictionary<int, List<ScheduleDetail>> schedules = new Dictionary<int, List<ScheduleDetail>>();
            foreach (DataRow dr in SqliteHelper.Query(sql, args.ToArray()).Rows)
            {
                int eid = Convert.ToInt32(dr["employee_id"]);
                if (!schedules.ContainsKey(eid))
                {
                    // The schedule is asked for the same from..to range the query filters on.
                    schedules.Add(eid, sbll.GetSchedule(eid, from, to));
                }
                // exception_date, starttime and endtime are read with .Value, so each row needs
                // them stored.
                DateTime date = AttQuery.Parse(dr["exception_date"]).Value;
                Timetable tt = ScheduleBLL.TimetableOf(schedules[eid].Find(s => s.date == date));
                // breaks stays null when no timetable is found for that day.
                ret.Add(new ExceptionAssign()
                {
                    employee = emps.Find(e => e.id == eid),
                    exception_date = date,
                    statisticItem = StatisticItemBLL.ToItem(dr),
                    starttime = AttQuery.Parse(dr["starttime"]).Value,
                    endtime = AttQuery.Parse(dr["endtime"]).Value,
                    breaks = tt == null ? null : tt.break_timetableList
                });
            }
            return ret;
        }
    }
}
