/*
 * Reads payroll salary settings from the salary_setting table, mapping each row through ToSetting,
 * and splits them by for_department into department and employee settings. Department settings are
 * first gathered into a dictionary keyed by department id. GetInheritedSalarySetting takes that
 * dictionary and the department list and resolves an employee's setting by walking up
 * dept_parentid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;

namespace BelviFen.BLL.Payroll
{
    public class SalarySettingBLL
    {
        /// <summary>
        /// The stored settings of the given departments, keyed by department id.
        /// </summary>
        public Dictionary<int, SalarySetting> GetAllDepartmentSalarySettings(List<Department> departs)
        {
            Dictionary<int, SalarySetting> dic = new Dictionary<int, SalarySetting>();
            foreach (DataRow r in SqliteHelper.Query("SELECT * FROM salary_setting WHERE for_department = 1 ORDER BY id").Rows)
            {
                int deptId = Convert.ToInt32(r["department_id"]);
                // Rows arrive in id order, so the lowest-id row for a department is kept and later
                // duplicates are ignored instead of throwing on Add; departments absent from
                // departs are skipped.
                if (departs.Exists(d => d.id == deptId) && !dic.ContainsKey(deptId))
                {
                    dic.Add(deptId, ToSetting(r));
                }
            }
            return dic;
        }

        /// <summary>
        /// The employees' own settings.
        /// </summary>
        public List<SalarySetting> GetAllEmployeesSalarySettings()
        {
            List<SalarySetting> list = new List<SalarySetting>();
            foreach (DataRow r in SqliteHelper.Query("SELECT * FROM salary_setting WHERE for_department = 0 ORDER BY id").Rows)
            {
                list.Add(ToSetting(r));
            }
            return list;
        }

        /// <summary>
        /// The setting an employee without its own inherits: that of its department, else of the
        /// nearest parent department that has one. With none up the tree, a setting of no salary
        /// mode (-1), which puts the employee in no salary group.
        /// </summary>
        public List<SalarySetting> GetInheritedSalarySetting(Dictionary<int, SalarySetting> dicDSalarySetting, List<Department> departs, Employee emp)
        {
            // The department is looked up in departs by id, so an employee whose department is not
            // in that list inherits nothing and gets the fallback below.
            Department dept = emp.department == null ? null : departs.Find(d => d.id == emp.department.id);
            while (dept != null)
            {
                if (dicDSalarySetting.ContainsKey(dept.id))
                {
                    return new List<SalarySetting>() { dicDSalarySetting[dept.id] };
                }
                // Example: an employee in department 5 whose parent is 2, with only 2 in the
                // dictionary, gets department 2's setting on the second pass; a parent id missing
                // from departs ends the walk.
                dept = departs.Find(d => d.id == dept.dept_parentid);
            }
            return new List<SalarySetting>() { new SalarySetting() { forDepartment = true, salaryMode = -1 } };
        }

        private static SalarySetting ToSetting(DataRow r)
        {
            // ePin is null when the column is NULL or not text; each flag reads any nonzero
            // integer as true.
            return new SalarySetting()
            {
                forDepartment = Convert.ToInt32(r["for_department"]) != 0,
                ePin = r["emp_pin"] as string,
                salaryMode = Convert.ToInt32(r["salary_mode"]),
                isWeekly = Convert.ToInt32(r["is_weekly"]) != 0,
                isBeweekly = Convert.ToInt32(r["is_beweekly"]) != 0,
                isSemimonthly = Convert.ToInt32(r["is_semimonthly"]) != 0,
                isMonthly = Convert.ToInt32(r["is_monthly"]) != 0,
                w_StartFrom = Convert.ToInt32(r["w_start_from"]),
                b_StartFrom = Convert.ToInt32(r["b_start_from"]),
                s_StartFrom_First = Convert.ToInt32(r["s_start_from_first"]),
                s_StartFrom_Second = Convert.ToInt32(r["s_start_from_second"]),
                m_StartFrom = Convert.ToInt32(r["m_start_from"])
            };
        }
    }
}
