/*
 * Event data reporting progress for a report period, with a derived completion fraction.
 */
using System;
using System.ComponentModel;

namespace UI.Reports
{
    public class ProgressEvents:EventArgs
    {
        public ReportViewPeriod Period { get; set; }
        [DefaultValue(1)]
        public int MaxValue { get; set; }
        public int Value { get; set; }
        public double Rate
        {
            get
            {
                // A MaxValue of 0 is divided as 1. For example, 3 of 4 gives 0.75, and 3 with
                // MaxValue 0 gives 3.0.
                return Math.Abs((double)Value / (double)(MaxValue == 0 ? 1 : MaxValue));
            }
        }
    }
}
