using System.Collections.Generic;
using BelviFen.DAL;
using BelviFen.Entities.HR;

namespace BelviFen.BLL.HR
{
    /// <summary>
    /// The payroll's employees: emp_operationmode 0 is paid a salary, 1 a wage by the hour.
    /// </summary>
    public partial class EmployeeBLL
    {
        public List<Employee> GetWageEmployees()
        {
            return ToEmployees(SqliteHelper.Query(EmployeeSql + " WHERE e.emp_operationmode = 1 ORDER BY e.emp_pin"));
        }

        public List<Employee> GetSalaryEmployees()
        {
            return ToEmployees(SqliteHelper.Query(EmployeeSql + " WHERE e.emp_operationmode = 0 ORDER BY e.emp_pin"));
        }
    }
}
