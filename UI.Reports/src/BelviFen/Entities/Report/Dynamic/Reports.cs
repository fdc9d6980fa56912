/*
 * Describes the two kinds of dynamic report. A table report carries its period, row sizes, paper
 * and column fields, and a card report names a data source and a key. Each subclass constructor
 * sets the inherited DynamicType, so code holding only a BaseReport can tell the two kinds apart.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace BelviFen.Entities.Report.Dynamic
{
    public class BaseReport
    {
        public DynamicType DynamicType { get; set; }
        public string reportName { get; set; }
        public string DynamicTypeDes { get; set; }
    }

    /// <summary>A dynamic table report: a column per checked field, stored in the database.</summary>
    public class TableReport : BaseReport
    {
        public TableReport()
        {
            // Set here rather than left to callers, so a new TableReport is never marked as the
            // default Table/Card value by accident.
            DynamicType = DynamicType.Table;
        }

        public int id { get; set; }
        public ReportDataSource reportType { get; set; }
        public string reportTypeString { get; set; }
        public DateType DType { get; set; }
        public string DTypeString { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int ColHeaderHeight { get; set; }
        public int RowHeight { get; set; }
        public PaperKind paperKind { get; set; }
        public List<ReportField> reportFieldList { get; set; }
    }

    /// <summary>A built-in dynamic report that a module lays out in code (KeyValue names it).</summary>
    public class CardReport : BaseReport
    {
        public CardReport()
        {
            DynamicType = DynamicType.Card;
        }

        public ReportDataSource DataSourceType { get; set; }
        public int KeyValue { get; set; }
    }

    public class ReportField
    {
        public string fieldKey { get; set; }
        public bool Checked { get; set; }
        public int Sort { get; set; }
        /// <summary>
        /// Back-reference to the owning table report, so a field and its report's reportFieldList
        /// point at each other.
        /// </summary>
        public TableReport report { get; set; }
    }
}
