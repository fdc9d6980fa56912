/*
 * Reads employees with their departments for trees, lists and reports. The fixed EmployeeSql
 * projection feeds ToEmployees, which maps each row and leaves the department null when the left
 * join found none. GetDataFieldsByEmpIds instead builds its column list from a caller's
 * table-to-fields map and returns a raw DataTable with typed date columns added. All filter values
 * go through parameters, and id lists are expanded by SqliteHelper.InList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using BelviFen.BLL.Attendance;
using BelviFen.DAL;
using BelviFen.Entities.HR;

namespace BelviFen.BLL.HR
{
    public partial class EmployeeBLL
    {
        /// <summary>The tables GetDataFieldsByEmpIds reads fields from.</summary>
        public enum Tables
        {
            /// <summary>
            /// GetDataFieldsByEmpIds maps each member to a query alias: Department to d., Position
            /// to p., Employee to e.
            /// </summary>
            Department,
            Position,
            Employee
        }

        // Fields stored as date text; GetDataFieldsByEmpIds adds a typed <field>DateTime companion.
        private static readonly string[] DateFields = { "emp_firedate", "emp_birthday", "emp_hiredate" };

        /// <summary>
        /// Departments are joined with a LEFT JOIN so that employees without one still appear. The
        /// department id is aliased to dept_id so it does not clash with e.id in the row
        /// ToEmployees reads.
        /// </summary>
        private const string EmployeeSql = "SELECT e.id, e.emp_pin, e.emp_firstname, e.emp_lastname, e.emp_cardNumber, e.emp_operationmode, " +
            "d.id AS dept_id, d.dept_code, d.dept_name FROM employee e LEFT JOIN department d ON d.id = e.department_id";

        /// <summary>
        /// One row per employee of the comma-separated ids (in no set order), with an id column and
        /// the fields asked for from each table. "-1" or "" gives the empty table with its columns.
        /// </summary>
        public DataTable GetDataFieldsByEmpIds(Dictionary<Tables, List<string>> fields, string csvIds)
        {
            // e.id always comes first, so every row carries the employee id whatever fields were
            // asked for.
            List<string> cols = new List<string>() { "e.id" };
            foreach (KeyValuePair<Tables, List<string>> kv in fields)
            {
                // Any key other than Department or Position falls back to the employee alias.
                string alias = kv.Key == Tables.Department ? "d." : kv.Key == Tables.Position ? "p." : "e.";
                // Each field name is wrapped in double quotes after any quotes inside it are
                // stripped, keeping it one quoted identifier. For example, emp_pin becomes
                // e."emp_pin".
                cols.AddRange(kv.Value.Select(f => alias + "\"" + f.Replace("\"", "") + "\""));
            }
            List<object> args = new List<object>();
            // InList adds the parsed ids to args while building the SQL and returns the
            // placeholder list, so args is complete only after this statement.
            string sql = "SELECT " + string.Join(", ", cols) + " FROM employee e LEFT JOIN department d ON d.id = e.department_id " +
                "LEFT JOIN position p ON p.id = e.position_id WHERE e.id IN " + SqliteHelper.InList(SqliteHelper.ParseIds(csvIds), args);
            DataTable dt = SqliteHelper.Query(sql, args.ToArray());
            // Only date fields that were actually selected get a companion column.
            foreach (string f in DateFields)
            {
                if (!dt.Columns.Contains(f))
                    continue;
                // The new column is named by suffix, for example emp_hiredateDateTime. Rows whose
                // text does not parse leave it DBNull.
                dt.Columns.Add(f + "DateTime", typeof(DateTime));
                foreach (DataRow row in dt.Rows)
                {
                    DateTime d;
                    // Parsing uses the invariant culture, so the result does not depend on the
                    // machine's regional settings.
                    if (DateTime.TryParse(row[f].ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                        row[f + "DateTime"] = d;
                }
            }
            return dt;
        }

        /// <summary>The employees whose pin or name holds the text ("" gives all), sorted by pin.</summary>
        public List<Employee> GetEmployeeForTree(string text)
        {
            // A null text is treated as "", and "%%" matches every non-null value. A % or _ typed
            // in the text acts as a wildcard. The same @p0 serves all three columns.
            string like = "%" + (text ?? "") + "%";
            return ToEmployees(SqliteHelper.Query(EmployeeSql + " WHERE e.emp_pin LIKE @p0 OR e.emp_firstname LIKE @p0 OR e.emp_lastname LIKE @p0 ORDER BY e.emp_pin", like));
        }

        /// <summary>All employees; without includeFired only those not fired before today.</summary>
        public List<Employee> GetAllEmployee(bool includeFired)
        {
            if (includeFired)
                return ToEmployees(SqliteHelper.Query(EmployeeSql + " ORDER BY e.emp_pin"));
            // A NULL or empty fire date counts as still employed. The fire date is compared as
            // text with today's AttQuery.Day output, so someone fired today is still listed.
            return ToEmployees(SqliteHelper.Query(EmployeeSql + " WHERE IFNULL(e.emp_firedate, '') = '' OR e.emp_firedate >= @p0 ORDER BY e.emp_pin",
                AttQuery.Day(DateTime.Today)));
        }

        public List<Employee> GetSelectedEmployees(List<int> ids)
        {
            // A null list is treated as empty.
            ids = ids ?? new List<int>();
            List<object> args = new List<object>();
            return ToEmployees(SqliteHelper.Query(EmployeeSql + " WHERE e.id IN " + SqliteHelper.InList(ids, args) + " ORDER BY e.emp_pin", args.ToArray()));
        }

        private static List<Employee> ToEmployees(DataTable dt)
        {
            List<Employee> ret = new List<Employee>();
            foreach (DataRow row in dt.Rows)
            {
                ret.Add(new Employee()
                {
                    id = Convert.ToInt32(row["id"]),
                    emp_pin = row["emp_pin"].ToString(),
                    emp_Name = new EmployeeName() { emp_firstname = row["emp_firstname"].ToString(), emp_lastname = row["emp_lastname"].ToString() },
                    emp_cardNumber = row["emp_cardNumber"].ToString(),
                    emp_operationmode = Convert.ToInt32(row["emp_operationmode"]),
                    department = row["dept_id"] is DBNull ? null : new Department()
                    {
                        id = Convert.ToInt32(row["dept_id"]),
                        dept_code = row["dept_code"].ToString(),
                        dept_name = row["dept_name"].ToString()
                    }
                });
            }
            return ret;
        }
    }
}
