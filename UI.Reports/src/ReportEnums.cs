/*
 * Two plain enums: report menu sections and named steps in building a report view.
 */
using BelviFen.BLL.Report;

namespace UI.Reports
{
    public enum ReportMenu
    {
        Employee,
        Attendance,
        Payroll
    }

    public enum ReportViewPeriod
    {
        InitDataSchema,
        ReadDataFromDataService,
        AnalyzeData,
        GetReportTemplate,
        BindData,
        Display
    }
}
