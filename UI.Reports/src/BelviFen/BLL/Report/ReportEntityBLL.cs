/*
 * Keeps dynamic table reports in report_entity and their field choices in report_field, linked by
 * report_id. Both writes build their parameters from Values, which fixes the order @p0..@p7 used
 * by the INSERT and the UPDATE. SaveFields then replaces the report's whole field set. Reads map
 * rows with ToReport and leave reportFieldList empty; ReportFieldBLL.GetFieldsByReportId supplies
 * the fields. Dates pass through CardEntityBLL.FormatDate when written and CardEntityBLL.ParseDate
 * when read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using BelviFen.DAL;
using BelviFen.Entities.Report;
using BelviFen.Entities.Report.Dynamic;

namespace BelviFen.BLL.Report
{
    /// <summary>The dynamic table reports (report_entity) with their fields (report_field).</summary>
    public class ReportEntityBLL
    {
        /// <summary>All reports, without their fields (ReportFieldBLL reads those).</summary>
        public List<TableReport> GetAll()
        {
            List<TableReport> ret = new List<TableReport>();
            // Results are ordered by id, and every report comes back with an empty field list.
            foreach (DataRow row in SqliteHelper.Query("SELECT * FROM report_entity ORDER BY id").Rows)
                ret.Add(ToReport(row));
            return ret;
        }

        /// <summary>The report with the id, or null.</summary>
        public TableReport GetReportByID(int id)
        {
            DataTable dt = SqliteHelper.Query("SELECT * FROM report_entity WHERE id = @p0", id);
            return dt.Rows.Count == 0 ? null : ToReport(dt.Rows[0]);
        }

        /// <summary>Stores a new report with its fields and sets its id.</summary>
        public void CreateReport(TableReport report)
        {
            // The id must be assigned before SaveFields runs, because every field row is written
            // with report.id.
            report.id = SqliteHelper.Insert("INSERT INTO report_entity (report_name, report_type, dtype, date_from, date_to, col_header_height, row_height, paper_kind) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", Values(report));
            SaveFields(report);
        }

        /// <summary>Stores the report; its stored fields become exactly those in reportFieldList.</summary>
        public ErrorCode UpdateReport(TableReport report)
        {
            // Values fills @p0..@p7, so the id appended here becomes @p8 for the WHERE clause.
            // Reordering either list would shift every parameter.
            List<object> args = new List<object>(Values(report));
            args.Add(report.id);
            int n = SqliteHelper.ExecuteNonQuery("UPDATE report_entity SET report_name = @p0, report_type = @p1, dtype = @p2, date_from = @p3, date_to = @p4, " +
                "col_header_height = @p5, row_height = @p6, paper_kind = @p7 WHERE id = @p8", args.ToArray());
            // When no report row matches, the method returns before touching report_field, so no
            // field rows are written for a missing report.
            if (n == 0)
                return ErrorCode.Failed;
            SaveFields(report);
            return ErrorCode.Success;
        }

        public ErrorCode DeleteReport(TableReport report)
        {
            // Field rows are deleted first, and only the report_entity delete count decides the
            // result. An id with field rows but no report row therefore still loses those rows and
            // returns Failed.
            SqliteHelper.ExecuteNonQuery("DELETE FROM report_field WHERE report_id = @p0", report.id);
            int n = SqliteHelper.ExecuteNonQuery("DELETE FROM report_entity WHERE id = @p0", report.id);
            return n > 0 ? ErrorCode.Success : ErrorCode.Failed;
        }

        private static void SaveFields(TableReport report)
        {
            // Deleting and then inserting replaces the set, so fields dropped from the list
            // disappear and a null list leaves the report with none. Each statement opens its own
            // connection, so an exception partway through keeps the rows inserted up to that
            // point.
            SqliteHelper.ExecuteNonQuery("DELETE FROM report_field WHERE report_id = @p0", report.id);
            foreach (ReportField f in report.reportFieldList ?? new List<ReportField>())
                SqliteHelper.ExecuteNonQuery("INSERT INTO report_field (report_id, field_key, checked, sort) VALUES (@p0, @p1, @p2, @p3)", report.id, f.fieldKey, f.Checked ? 1 : 0, f.Sort);
        }

        /// <summary>
        /// Enums are stored as their int values. The order of this array is the parameter order of
        /// both the INSERT and the UPDATE.
        /// </summary>
        private static object[] Values(TableReport r)
        {
            return new object[] { r.reportName, (int)r.reportType, (int)r.DType, CardEntityBLL.FormatDate(r.DateFrom), CardEntityBLL.FormatDate(r.DateTo),
                r.ColHeaderHeight, r.RowHeight, (int)r.paperKind };
        }

        /// <summary>
        /// paper_kind is cast to PaperKind with no range check, so an unlisted number is kept as an
        /// unnamed enum value.
        /// </summary>
        private static TableReport ToReport(DataRow row)
        {
            return new TableReport()
            {
                id = Convert.ToInt32(row["id"]),
                reportName = row["report_name"].ToString(),
                reportType = (ReportDataSource)Convert.ToInt32(row["report_type"]),
                DType = (DateType)Convert.ToInt32(row["dtype"]),
                DateFrom = CardEntityBLL.ParseDate(row["date_from"]),
                DateTo = CardEntityBLL.ParseDate(row["date_to"]),
                ColHeaderHeight = Convert.ToInt32(row["col_header_height"]),
                RowHeight = Convert.ToInt32(row["row_height"]),
                paperKind = (PaperKind)Convert.ToInt32(row["paper_kind"]),
                reportFieldList = new List<ReportField>()
            };
        }
    }
}
