/*
 * Loads timetables with their breaks and flexible entries in three queries. First the timetable
 * rows are read, filtered by a caller-supplied WHERE clause. Then every break row and every
 * flexible row is read and attached to its parent through an id-keyed dictionary. Child rows of
 * timetables outside the first result are dropped. The three readers differ only in the WHERE text
 * they pass, and GetAll reshapes the list into the id-keyed dictionary that ScheduleBLL looks
 * timetables up in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.Setup;

namespace BelviFen.BLL.Attendance
{
    public class TimetableBLL
    {
        /// <summary>The flexible timetables with their flexible entries and breaks.</summary>
        public List<Timetable> GetAllFlexibleTimetable()
        {
            return Load("WHERE timetable_flexible = 1");
        }

        /// <summary>The timetable with its breaks (and flexible entries), or null.</summary>
        public Timetable GetTimetabelAndBreakByID(int id)
        {
            List<Timetable> ls = Load("WHERE id = @p0", id);
            return ls.Count > 0 ? ls[0] : null;
        }

        /// <summary>Every timetable with its breaks (and flexible entries), by id.</summary>
        internal Dictionary<int, Timetable> GetAll()
        {
            Dictionary<int, Timetable> ret = new Dictionary<int, Timetable>();
            // A later timetable with the same id would replace an earlier one in the dictionary.
            Load("").ForEach(tt => ret[tt.id] = tt);
            return ret;
        }

        private List<Timetable> Load(string where, params object[] args)
        {
            Dictionary<int, Timetable> tts = new Dictionary<int, Timetable>();
            List<Timetable> ret = new List<Timetable>();
            // The where text goes into the SQL as written, and values are passed through args as
            // @p0, @p1 and so on, which the clause must reference.
            foreach (DataRow dr in SqliteHelper.Query("SELECT * FROM timetable " + where + " ORDER BY id", args).Rows)
            {
                Timetable tt = new Timetable()
                {
                    id = Convert.ToInt32(dr["id"]),
                    timetable_flexible = Convert.ToInt32(dr["timetable_flexible"]) == 1,
                    timetable_info = new TimetableInfo()
                    {
                        timetable_name = dr["timetable_name"].ToString(),
                        timetable_start = AttQuery.Parse(dr["timetable_start"]).Value,
                        timetable_end = AttQuery.Parse(dr["timetable_end"]).Value
                    },
                    flexibleTimetableList = new List<FlexibleTimetable>(),
                    break_timetableList = new List<BreakTimetable>()
                };
                tts[tt.id] = tt;
                ret.Add(tt);
            }
            // With no timetables there is nothing to attach, so the two child queries are skipped.
            if (ret.Count == 0)
            {
                return ret;
            }
            // The child queries read whole tables whatever the filter was. The dictionary lookup
            // keeps only the rows that belong to loaded timetables, and ordering by break_start
            // leaves each break list in start order.
            foreach (DataRow dr in SqliteHelper.Query("SELECT * FROM timetable_break ORDER BY break_start").Rows)
            {
                Timetable tt;
                if (tts.TryGetValue(Convert.ToInt32(dr["timetable_id"]), out tt))
                {
                    tt.break_timetableList.Add(new BreakTimetable() { break_start = AttQuery.Parse(dr["break_start"]).Value, break_end = AttQuery.Parse(dr["break_end"]).Value });
                }
            }
            foreach (DataRow dr in SqliteHelper.Query("SELECT * FROM timetable_flexible ORDER BY id").Rows)
            {
                Timetable tt;
                if (tts.TryGetValue(Convert.ToInt32(dr["timetable_id"]), out tt))
                {
                    tt.flexibleTimetableList.Add(new FlexibleTimetable() { dayChangeAt = AttQuery.Parse(dr["dayChangeAt"]).Value });
                }
            }
            return ret;
        }
    }
}
