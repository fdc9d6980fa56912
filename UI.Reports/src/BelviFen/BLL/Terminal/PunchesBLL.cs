using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.BLL.Attendance;
using BelviFen.DAL;

namespace BelviFen.BLL.Terminal
{
    public class PunchesBLL
    {
        /// <summary>
        /// The punches of the employees (ids as "3,7") on the days from..to, both included, in
        /// Tables[0]: employee, punch_time and operator_time (with DateTime companions), workcode
        /// and punch_type (0 normal, 1 manual) as numbers.
        /// </summary>
        public DataSet GetEmployeesPunches(string empIds, DateTime from, DateTime to)
        {
            List<int> ids = SqliteHelper.ParseIds(empIds);
            List<object> args = new List<object>() { AttQuery.Day(from), AttQuery.Day(to) };
            string sql = ids.Count == 0 ? null :
                "SELECT e.id AS employee_id, e.emp_pin, e.emp_firstname, e.emp_lastname, p.punch_time, p.operator_time, " +
                "p.workcode, p.punch_type FROM punches p JOIN employee e ON e.id = p.employee_id " +
                "WHERE substr(p.punch_time, 1, 10) BETWEEN @p0 AND @p1 AND p.employee_id IN " + SqliteHelper.InList(ids, args) +
                " ORDER BY e.emp_pin, p.punch_time";
            DataTable dt = AttQuery.Table(sql, args, "employee_id:int", "emp_pin", "emp_firstname", "emp_lastname",
                "punch_time:date", "operator_time:date", "workcode:int", "punch_type:int");
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }
    }
}
