/*
 * Reads one company row, preferring a default. Sorting cmp_isdefault descending puts a flagged row
 * first, and ties fall back to the lowest id, so a row is still returned when none is flagged. The
 * result is null only when the table is empty.
 */
using System;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.HR;

namespace BelviFen.BLL.HR
{
    public class CompanyBLL
    {
        /// <summary>The company marked default (the schema ships one), or null.</summary>
        public Company GetDefaultCompany()
        {
            DataTable dt = SqliteHelper.Query("SELECT * FROM company ORDER BY cmp_isdefault DESC, id LIMIT 1");
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return new Company()
            {
                id = Convert.ToInt32(row["id"]),
                cmp_name = row["cmp_name"].ToString(),
                cmp_address1 = row["cmp_address1"].ToString(),
                cmp_website = row["cmp_website"].ToString(),
                cmp_logo = row["cmp_logo"] as byte[]
            };
        }
    }
}
