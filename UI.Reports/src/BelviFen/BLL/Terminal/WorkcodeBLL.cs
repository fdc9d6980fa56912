/*
 * Lists every row of the workcode table as a Workcode, ordered by code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.Terminals;

namespace BelviFen.BLL.Terminal
{
    public class WorkcodeBLL
    {
        public List<Workcode> GetAllWorkcode()
        {
            List<Workcode> ret = new List<Workcode>();
            foreach (DataRow dr in SqliteHelper.Query("SELECT wc_code, wc_name FROM workcode ORDER BY wc_code").Rows)
            {
                // A NULL wc_name becomes an empty string, and a NULL wc_code makes Convert.ToInt32
                // throw.
                ret.Add(new Workcode() { wc_code = Convert.ToInt32(dr["wc_code"]), wc_name = dr["wc_name"].ToString() });
            }
            return ret;
        }
    }
}
