namespace BelviFen.Entities.Report
{
    /// <summary>
    /// The data sources of the reports, one band per module: 100-198 employee, 200-298 attendance,
    /// 300-398 payroll. The dynamic report types Attendance and Statistics are the attendance
    /// sources DT_UserDailyFormatReport and DT_UserDailyFormatReportDynamic under a second name.
    /// </summary>
    public enum ReportDataSource
    {
        None = 0,

        ReportEmp = 100,

        DT_AttendancePunches = 200,
        DT_UserDailyFormatReport = 201,
        Attendance = 201,
        DT_UserDailyFormatReportDynamic = 202,
        Statistics = 202,
        DT_DaySummaryAbsentInfo = 203,
        DT_DaySummarySignInfo = 204,
        DT_DaySummaryWorkTimeInfo = 205,
        DT_DaySummaryInfo = 206,
        DT_DaySummaryCheckInInfo = 207,
        DT_DaySummaryCheckOutInfo = 208,
        DT_EmployeeSchedulesInfo = 209,
        DT_ExceptionApa_EmployeeException = 210,
        DT_ManualPunchCardsInfo = 211,
        DT_UserDailyFormatReportSignCount = 212,
        // A report type of its own, listed in no module's data sources.
        Daily = 299,

        StatisticItems = 300,
        PayRecords = 301,
        PayRecordDetails = 302
    }

    public enum TemplateMode
    {
        Fixed = 0,
        DynamicTable = 1,
        DynamicCard = 2
    }

    public enum ErrorCode
    {
        Success = 0,
        Failed = 1
    }
}
