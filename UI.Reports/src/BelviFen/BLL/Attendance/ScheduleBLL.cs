/*
 * Builds one employee's day-by-day schedule. Holidays, temporary shifts, shift assignments and
 * smart assignments for the whole range are loaded up front in four queries, and then each day is
 * walked in turn and given the first source that applies. All timetables are loaded once into an
 * id-keyed dictionary and looked up through Find, so a row whose timetable id has no timetable
 * yields a null timetable. Date filters and matches compare stored text with AttQuery.Day output,
 * so the stored text must sort the same way as the dates. TimetableOf pulls a single timetable
 * back out of an entry, whichever source produced it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.Setup;

namespace BelviFen.BLL.Attendance
{
    /// <summary>Works out what employees are scheduled for, day by day, from the stored schedules.</summary>
    public class ScheduleBLL
    {
        /// <summary>The company is not needed to work out schedules.</summary>
        public ScheduleBLL(Company company)
        {
        }

        /// <summary>The holiday that takes in the date, or null.</summary>
        public HolidayDetails IsHoliday(DateTime date)
        {
            // A one-day range returns the holidays overlapping that day. They are ordered by start
            // and then id, so when holidays overlap, the earliest-starting one is returned.
            List<HolidayDetails> ls = GetHolidays(date, date);
            return ls.Count > 0 ? ls[0] : null;
        }

        /// <summary>
        /// One entry per day from..to (both included) on which the employee is scheduled. A day
        /// takes the first that applies: a holiday, a temporary shift, the timetable of the
        /// employee's shift on that day of its cycle, a smart assignment (its timetables). Days
        /// with none of these have no entry.
        /// </summary>
        public List<ScheduleDetail> GetEmployeeSchedule(Employee emp, DateTime from, DateTime to)
        {
            return GetSchedule(emp.id, from, to);
        }

        internal List<ScheduleDetail> GetSchedule(int empId, DateTime from, DateTime to)
        {
            // f and t become @p1 and @p2 in all three queries below, and @p0 is the employee id.
            string f = AttQuery.Day(from), t = AttQuery.Day(to);
            Dictionary<int, Timetable> tts = new TimetableBLL().GetAll();
            List<HolidayDetails> holidays = GetHolidays(from, to);
            // The rows are ordered by id, and the day loop stops at the first match, so when a
            // date has several temporary shifts, the earliest stored one wins.
            DataTable temps = SqliteHelper.Query("SELECT schedule_date, timetable_id FROM employee_temp_shift WHERE employee_id = @p0 AND schedule_date BETWEEN @p1 AND @p2 ORDER BY id", empId, f, t);
            // There is one row per shift detail of each assignment that overlaps the range (start
            // on or before the range end, end on or after its start). The rows are ordered by
            // assignment and then detail, so the first matching detail wins.
            DataTable shifts = SqliteHelper.Query("SELECT es.start_date, es.end_date, s.shift_cycle, d.day_index, d.timetable_id FROM employee_shift es " +
                "JOIN shift s ON s.id = es.shift_id JOIN shift_detail d ON d.shift_id = s.id " +
                "WHERE es.employee_id = @p0 AND es.start_date <= @p2 AND es.end_date >= @p1 ORDER BY es.id, d.id", empId, f, t);
            // Unlike temporary shifts and shifts, every smart assignment covering a day is kept,
            // not just the first.
            DataTable smarts = SqliteHelper.Query("SELECT start_date, end_date, timetable_id FROM smart_assign WHERE employee_id = @p0 AND start_date <= @p2 AND end_date >= @p1 ORDER BY id", empId, f, t);

            List<ScheduleDetail> ret = new List<ScheduleDetail>();
            // Both bounds are cut to midnight, so every calendar day is visited with both ends
            // included. If to is before from, the result is empty.
            for (DateTime day = from.Date; day <= to.Date; day = day.AddDays(1))
            {
                string d = AttQuery.Day(day);
                // detail is an object because it ends up holding a HolidayDetails, an
                // EmployeeTempShift, a ShiftDetails or a List<SmartAssignDetail>.
                object detail = holidays.Find(h => h.hor_start <= day && h.hor_end >= day);
                if (detail == null)
                {
                    foreach (DataRow dr in temps.Rows)
                    {
                        if (dr["schedule_date"].ToString() == d)
                        {
                            detail = new EmployeeTempShift() { timetable = Find(tts, dr["timetable_id"]) };
                            break;
                        }
                    }
                }
                if (detail == null)
                {
                    foreach (DataRow dr in shifts.Rows)
                    {
                        // .Value assumes every assignment's start date parses.
                        DateTime start = AttQuery.Parse(dr["start_date"]).Value;
                        // The day's offset from the assignment start, taken modulo the cycle
                        // length, picks the zero-based day_index. For example, with a cycle of 7
                        // and a day 10 days after the start, 10 % 7 = 3 matches the detail with
                        // day_index 3. The start-date test keeps the offset non-negative.
                        if (string.CompareOrdinal(dr["start_date"].ToString(), d) <= 0 && string.CompareOrdinal(dr["end_date"].ToString(), d) >= 0
                            && (day - start).Days % Convert.ToInt32(dr["shift_cycle"]) == Convert.ToInt32(dr["day_index"]))
                        {
                            detail = new ShiftDetails() { timetable = Find(tts, dr["timetable_id"]) };
                            break;
                        }
                    }
                }
                if (detail == null)
                {
                    // This collects every smart assignment covering the day, so one day can carry
                    // several timetables.
                    List<SmartAssignDetail> smart = new List<SmartAssignDetail>();
                    foreach (DataRow dr in smarts.Rows)
                    {
                        if (string.CompareOrdinal(dr["start_date"].ToString(), d) <= 0 && string.CompareOrdinal(dr["end_date"].ToString(), d) >= 0)
                        {
                            smart.Add(new SmartAssignDetail() { timetable = Find(tts, dr["timetable_id"]) });
                        }
                    }
                    // An empty list becomes null so that days with no source get no entry.
                    detail = smart.Count > 0 ? smart : null;
                }
                if (detail != null)
                {
                    ret.Add(new ScheduleDetail() { date = day, detail = detail });
                }
            }
            return ret;
        }

        /// <summary>The timetable a schedule entry works to: a temporary shift's or a shift's, else null.</summary>
        internal static Timetable TimetableOf(ScheduleDetail sd)
        {
            if (sd == null)
            {
                return null;
            }
            if (sd.detail is EmployeeTempShift)
            {
                return (sd.detail as EmployeeTempShift).timetable;
            }
            // Holidays and smart-assignment lists have no single timetable, so they give null.
            return sd.detail is ShiftDetails ? (sd.detail as ShiftDetails).timetable : null;
        }

        private static Timetable Find(Dictionary<int, Timetable> tts, object id)
        {
            Timetable tt;
            // An id missing from the dictionary gives null instead of throwing.
            return tts.TryGetValue(Convert.ToInt32(id), out tt) ? tt : null;
        }

        private List<HolidayDetails> GetHolidays(DateTime from, DateTime to)
        {
            List<HolidayDetails> ret = new List<HolidayDetails>();
            // This is an overlap test: the holiday starts on or before the range end (@p1) and
            // ends on or after the range start (@p0).
            foreach (DataRow dr in SqliteHelper.Query("SELECT * FROM holiday WHERE hor_start <= @p1 AND hor_end >= @p0 ORDER BY hor_start, id", AttQuery.Day(from), AttQuery.Day(to)).Rows)
            {
                ret.Add(new HolidayDetails() { hor_name = dr["hor_name"].ToString(), hor_start = AttQuery.Parse(dr["hor_start"]).Value, hor_end = AttQuery.Parse(dr["hor_end"]).Value });
            }
            return ret;
        }
    }
}
