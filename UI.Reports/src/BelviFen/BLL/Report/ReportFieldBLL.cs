/*
 * Reads the field choices of one dynamic report from report_field, the rows that
 * ReportEntityBLL.SaveFields writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.Report.Dynamic;

namespace BelviFen.BLL.Report
{
    public class ReportFieldBLL
    {
        /// <summary>The stored fields of the report, by Sort.</summary>
        public List<ReportField> GetFieldsByReportId(int reportId)
        {
            List<ReportField> ret = new List<ReportField>();
            // Rows are ordered by sort, with id breaking ties. checked is stored as 1 or 0, and
            // any non-zero value reads as true.
            foreach (DataRow row in SqliteHelper.Query("SELECT * FROM report_field WHERE report_id = @p0 ORDER BY sort, id", reportId).Rows)
            {
                ret.Add(new ReportField()
                {
                    fieldKey = row["field_key"].ToString(),
                    Checked = Convert.ToInt32(row["checked"]) != 0,
                    Sort = Convert.ToInt32(row["sort"])
                });
            }
            return ret;
        }
    }
}
