/*
 * Holds an employee with a name and a department, and lets reports read any member by a dotted
 * path through reflection. GetValue walks public properties one name at a time. EmployeeName
 * supplies Fullname, the end point of the name path.
 */
using System;
using System.Reflection;

namespace BelviFen.Entities.HR
{
    public class Employee
    {
        public int id { get; set; }
        public string emp_pin { get; set; }
        public EmployeeName emp_Name { get; set; }
        public string emp_cardNumber { get; set; }
        public int emp_operationmode { get; set; }
        public Department department { get; set; }

        /// <summary>
        /// Reads a member by name, following dots (e.g. "department.dept_name"), converted to type;
        /// a missing member or a null on the way gives DBNull.
        /// </summary>
        public object GetValue(string field, Type type)
        {
            // For "department.dept_name", the walk reads department and then its dept_name. A null
            // department keeps the value null, so the method returns DBNull. An empty field gives
            // the single name "", which matches no property.
            object value = this;
            foreach (string name in (field ?? "").Split('.'))
            {
                PropertyInfo pi = value == null ? null : value.GetType().GetProperty(name);
                value = pi == null ? null : pi.GetValue(value, null);
            }
            if (value == null)
                return DBNull.Value;
            // A null or string type returns ToString(). Any other type goes through
            // Convert.ChangeType, which throws when the value can't be converted.
            return type == null || type == typeof(string) ? value.ToString() : Convert.ChangeType(value, type);
        }
    }

    public class EmployeeName
    {
        public string emp_firstname { get; set; }
        public string emp_lastname { get; set; }

        public string Fullname
        {
            // Trim removes the space left by an empty or null part, so "Ann" with a null last name
            // gives "Ann".
            get { return string.Format("{0} {1}", emp_firstname, emp_lastname).Trim(); }
        }

        public override string ToString()
        {
            return Fullname;
        }
    }
}
