using BelviFen.UI.PayAlgorithm;

namespace UI.Reports
{
    /// <summary>
    /// The Payroll filter: the pay group and, for salary groups, the chosen year and period.
    /// </summary>
    public class Filter2Class : BaseFilterClass
    {
        public Algorithm.CalculateType PeriodType { get; set; }
        public int year { get; set; }
        public int period { get; set; }
    }
}
