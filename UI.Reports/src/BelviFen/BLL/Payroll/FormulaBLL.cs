/*
 * Reads every formula row, with no filter, in id order and maps the columns to Formula properties.
 * PayrollRecordBLL uses this list to look up formula names by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.Payroll;

namespace BelviFen.BLL.Payroll
{
    public class FormulaBLL
    {
        /// <summary>
        /// Every pay formula, in the order they were made.
        /// </summary>
        public List<Formula> GetMainFields()
        {
            List<Formula> list = new List<Formula>();
            foreach (DataRow r in SqliteHelper.Query("SELECT * FROM formula ORDER BY id").Rows)
            {
                list.Add(new Formula()
                {
                    Id = Convert.ToInt32(r["id"]),
                    Name = r["name"].ToString(),
                    FormulaExpression = r["formula_expression"] as string,
                    Remarks = r["remarks"] as string,
                    PaymentType = Convert.ToInt16(r["payment_type"]),
                    Enabled = Convert.ToInt32(r["enabled"]) != 0,
                    IsSystem = Convert.ToInt32(r["is_system"]) != 0,
                    FormulaType = Convert.ToInt16(r["formula_type"])
                });
            }
            return list;
        }
    }
}
