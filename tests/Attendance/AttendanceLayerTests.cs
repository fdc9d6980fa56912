/*
 * Checks the attendance business layer against the seeded week of 2 to 8 November 2026. The tests
 * cover absent days, the pivot of day summaries into one column per pay code, the order in which a
 * day's schedule sources win, exception minutes net of breaks, and queries that return an empty
 * table that still has its columns. The constructor runs before every test and opens a new seeded
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BelviFen.BLL.Attendance;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.Setup;
using Xunit;

namespace Tests.Attendance
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, because each one replaces the
    /// database and the current working folder.
    /// </summary>
    [Collection("Database")]
    public class AttendanceLayerTests
    {
        public AttendanceLayerTests()
        {
            // xUnit makes a new instance for each test, so no test sees rows written by another.
            AttDb.Open();
        }

        [Fact]
        public void AbsentDaysAreScheduledDaysWithoutPunchWorkOrLeave()
        {
            // Employees are passed as one comma-separated string and the week's bounds come from
            // AttDb, which end at 23:59:59 on Sunday.
            DataTable dt = new DaySummaryBLL().GetEmployeeAbsent("1,2", AttDb.From, AttDb.To);
            // Ann: Wed no punch (only an Absence summary); Thu leave, Fri holiday, weekend unscheduled.
            // Bob: Tue no punch; Wed temporary shift and Sat smart assignment were punched.
            Assert.Equal(new[] { "1 2026-11-04 Day", "2 2026-11-03 Day" },
                dt.Rows.Cast<DataRow>().Select(r => r["emp_pin"] + " " + r["att_date"] + " " + r["timetable_name"]));
            // The end time combines the absent date with the timetable's 17:00 end.
            Assert.Equal(new DateTime(2026, 11, 4, 17, 0, 0), dt.Rows[0]["timetable_endDateTime"]);
        }

        [Fact]
        public void DaySummariesPivotOneRowPerEmployeeDayWithAColumnPerPayCode()
        {
            // Nine rows for the week across both employees, one per employee-day that has
            // summaries.
            DataTable dt = new DaySummaryBLL().GetGroupedDaySummarys(new StatisticItemBLL().GetAllPaycode(), "1,2", AttDb.From, AttDb.To, false);
            Assert.Equal(9, dt.Rows.Count);
            // DataTable.Select compares att_date as text, so the date is written the way the row
            // holds it.
            DataRow bobWed = dt.Select("emp_pin = '2' AND att_date = '2026-11-04'").Single();
            Assert.Equal(2, (int)bobWed["employee_id"]);
            // Pay code columns are named pc_ followed by the code's number, and this test pins
            // four of them.
            Assert.Equal(new object[] { 540m, 0m, 520m, 20m }, new[] { "pc_1", "pc_2", "pc_3", "pc_7" }.Select(c => bobWed[c]));
        }

        [Fact]
        public void ScheduleTakesHolidayThenTemporaryShiftThenShiftThenSmartAssignment()
        {
            ScheduleBLL bll = new ScheduleBLL(null);
            List<ScheduleDetail> ls = bll.GetEmployeeSchedule(new Employee() { id = 2 }, AttDb.From, AttDb.To);
            // Bob has a schedule entry for Monday to Saturday but none for Sunday the 8th.
            Assert.Equal(new[] { 2, 3, 4, 5, 6, 7 }, ls.Select(s => s.date.Day));
            // The type of detail depends on which source won that day, so each entry is cast to
            // its own type. Index 0 is Monday, 2 is Wednesday, 4 is Friday and 5 is Saturday.
            Assert.Equal("Day", ((ShiftDetails)ls[0].detail).timetable.timetable_info.timetable_name);
            Assert.Equal("Late", ((EmployeeTempShift)ls[2].detail).timetable.timetable_info.timetable_name);
            Assert.Equal("Founders Day", ((HolidayDetails)ls[4].detail).hor_name);
            Assert.Equal(new[] { "Flex", "Late" }, ((List<SmartAssignDetail>)ls[5].detail).Select(s => s.timetable.timetable_info.timetable_name));
            // IsHoliday returns the holiday for a date, or null when that date has none.
            Assert.Equal("Founders Day", bll.IsHoliday(new DateTime(2026, 11, 6)).hor_name);
            Assert.Null(bll.IsHoliday(new DateTime(2026, 11, 5)));
        }

        [Fact]
        public void ExceptionMinutesLeaveOutTheBreaksOfTheDaysTimetable()
        {
            // Ann's 08:00 to 17:00 is 540 minutes, and taking out the 60-minute break gives 480.
            List<ExceptionAssign> ls = new ExceptionAssignBLL().GetExceptions(new List<Employee>() { new Employee() { id = 1 }, new Employee() { id = 2 } }, AttDb.From, AttDb.To);
            // Ann 08:00-17:00 on Day (break 12:00-13:00); Bob 08:00-10:00 on his temporary Late shift.
            Assert.Equal(new[] { 480m, 120m }, ls.Select(e => e.GetExceptionMinutes()));
            // An end time earlier than the start on the same date counts across midnight: 22:00 to
            // 02:00 gives 4 hours, which is 240 minutes.
            Assert.Equal(240m, new ExceptionAssign() { starttime = new DateTime(2026, 11, 5, 22, 0, 0), endtime = new DateTime(2026, 11, 5, 2, 0, 0) }.GetExceptionMinutes());
        }

        [Fact]
        public void SchemaCallsGiveEmptyTablesWithTheirColumns()
        {
            // A date and the id -1 match no seeded rows, so only the schema comes back.
            DateTime d = new DateTime(2000, 1, 1);
            // Each table with one of the columns the module reads from it.
            Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>()
            {
                { "punch_timeDateTime", new PunchesBLL().GetEmployeesPunches("", d, d).Tables[0] },
                { "timetable_startDateTime", new DaySummaryBLL().GetEmployeeAbsent("-1", d, d) },
                { "pc_15", new DaySummaryBLL().GetGroupedDaySummarys(new StatisticItemBLL().GetAllPaycode(), "-1", d, d, false) },
                { "item_desc", new DaySummaryBLL().GetDaySummarys("-1", d, d, true) },
                { "att_dateDateTime", new DaySummaryBLL().GetDaySummarysByPaycode("-1", d, d, 7) },
                { "timetableType", new DayDetailsBLL().GetEmployeesDailyDetail("-1", d, d, false) },
                { "exception_dateDateTime", new ExceptionAssignBLL().GetExceptions("-1", d, d) }
            };
            // The key is passed as the failure message, which names the table that lacked its
            // column or had rows.
            Assert.All(tables, kv => Assert.True(kv.Value.Rows.Count == 0 && kv.Value.Columns.Contains(kv.Key), kv.Key));
        }
    }
}
