/*
 * Checks the small shared helpers one rule at a time: the LockHelper gate across two threads, the
 * DataRow setter, minute and date formatting, progress rate and report format defaults. Several
 * tests change static format settings on GlobaVaribles and put the old values back in finally
 * blocks, so later tests see the original configuration.
 */
using System;
using System.Data;
using System.Threading;
using BelviFen.Global.Core;
using UI.Reports;
using Xunit;

namespace Tests.Reports
{
    /// <summary>The rules of the small helpers the report screens rest on.</summary>
    public class UiHelperTests
    {
        [Fact]
        public void LockHelper_NoWaitSkipsWhileLocked_WaitRuns_LockedIsClearedAfterAnException()
        {
            // The holder thread takes the lock and stays inside until release is set, which lets
            // the main thread test the lock while it is held.
            LockObject obj = new LockObject();
            ManualResetEvent entered = new ManualResetEvent(false), release = new ManualResetEvent(false);
            Thread holder = new Thread(() => LockHelper.Lock(obj, true, () => { entered.Set(); release.WaitOne(); }));
            holder.Start();
            entered.WaitOne();
            // With wait set to false, a held lock is skipped: the delegate does not run and the
            // default of int, 0, is returned.
            Assert.Equal(0, LockHelper.Lock<int>(obj, false, () => 1));
            // Release fires after 200 ms from a pool thread, so the next call, with wait set to
            // true, blocks until the holder leaves and then returns 2.
            ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(200); release.Set(); });
            Assert.Equal(2, LockHelper.Lock<int>(obj, true, () => 2));
            // The exception reaches the caller, and Locked is still cleared afterwards, so a later
            // no-wait call runs and returns 3.
            Assert.Throws<InvalidOperationException>(() => LockHelper.Lock<int>(obj, false, () => { throw new InvalidOperationException(); }));
            Assert.False(obj.Locked);
            Assert.Equal(3, LockHelper.Lock<int>(obj, false, () => 3));
        }

        [Fact]
        public void SetDataRowValue_WritesOnlyExistingColumns()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("A", typeof(string));
            DataRow dr = dt.NewRow();
            dr.SetDataRowValue("A", "x");
            // The table has no column B, so this call neither throws nor adds a column.
            dr.SetDataRowValue("B", "y");
            Assert.Equal("x", dr["A"]);
            Assert.Single(dt.Columns);
        }

        [Fact]
        public void ConvertMinutes_SplitsHoursAndDaysByFormat_BlankFormatTakesTheDurationSetting()
        {
            // With no format the fraction is dropped rather than rounded: 1500.9 gives 1500.
            Assert.Equal("1500", DateTimeExtend.ConvertMinutes(1500.9m));
            // HH:mm is not capped at 24 hours: 1500 minutes is 25 h 0 min, so the result is 25:00.
            Assert.Equal("25:00", DateTimeExtend.ConvertMinutes(1500m, "HH:mm"));
            // With a d part the days are split off first: 1500 = 1440 (one day) + 60, giving 1
            // 01:00.
            Assert.Equal("1 01:00", DateTimeExtend.ConvertMinutes(1500m, "d HH:mm"));
            string duration = GlobaVaribles.DurationFormatStr;
            // A whitespace-only format falls back to DurationFormatStr, so 90 minutes renders as
            // 01:30 here.
            GlobaVaribles.DurationFormatStr = "HH:mm";
            try
            {
                Assert.Equal("01:30", DateTimeExtend.ConvertMinutes(90m, " "));
            }
            finally
            {
                GlobaVaribles.DurationFormatStr = duration;
            }
        }

        [Fact]
        public void ReportDateStrings_UseTheConfiguredFormats_OrTheOneGiven()
        {
            // GetReportDateTimeString joins the configured date and time formats with a space. A
            // format passed to GetReportDateString overrides the configured one.
            DateTime dt = new DateTime(2026, 3, 4, 5, 6, 7);
            string date = GlobaVaribles.DateFormatStr, time = GlobaVaribles.TimeFormatStr;
            GlobaVaribles.DateFormatStr = "dd/MM/yyyy";
            GlobaVaribles.TimeFormatStr = "HH:mm:ss";
            try
            {
                Assert.Equal("04/03/2026 05:06:07", dt.GetReportDateTimeString());
                Assert.Equal("2026.03.04", dt.GetReportDateString("yyyy.MM.dd"));
            }
            finally
            {
                GlobaVaribles.DateFormatStr = date;
                GlobaVaribles.TimeFormatStr = time;
            }
        }

        [Fact]
        public void ProgressRate_IsValueOverMax_ZeroMaxCountsAsOne_NeverNegative()
        {
            // Rate is Value divided by MaxValue: 1 / 4 = 0.25.
            Assert.Equal(0.25, new ProgressEvents { Value = 1, MaxValue = 4 }.Rate);
            // A MaxValue of zero is treated as one, so the rate is Value itself (3) and can exceed
            // 1.
            Assert.Equal(3, new ProgressEvents { Value = 3, MaxValue = 0 }.Rate);
            // A negative Value is taken by its magnitude: -2 over 4 gives 0.5.
            Assert.Equal(0.5, new ProgressEvents { Value = -2, MaxValue = 4 }.Rate);
        }

        [Fact]
        public void ReportParams_NullFormatsFallBackToTheDefaults_EmptyDurationIsKept()
        {
            // Assigning null makes each format getter return its default, while an empty
            // DurationFormat is stored as given.
            ReportParams p = new ReportParams { DateFormat = null, TimeFormat = null, DurationFormat = null };
            Assert.Equal("yyyy/MM/dd|HH:mm|mm", p.DateFormat + "|" + p.TimeFormat + "|" + p.DurationFormat);
            p.DurationFormat = "";
            Assert.Equal("", p.DurationFormat);
        }
    }
}
