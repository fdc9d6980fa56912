/*
 * Lists every department ordered by id as flat Department objects. dept_parentid links each one to
 * its parent, so building a hierarchy is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.HR;

namespace BelviFen.BLL.HR
{
    public class DepartmentBLL
    {
        public List<Department> GetAllDepartment()
        {
            List<Department> ret = new List<Department>();
            foreach (DataRow row in SqliteHelper.Query("SELECT id, dept_code, dept_name, dept_parentid FROM department ORDER BY id").Rows)
            {
                ret.Add(new Department()
                {
                    id = Convert.ToInt32(row["id"]),
                    dept_code = row["dept_code"].ToString(),
                    dept_name = row["dept_name"].ToString(),
                    dept_parentid = Convert.ToInt32(row["dept_parentid"])
                });
            }
            return ret;
        }
    }
}
