using System;
using BelviFen.Entities.Report.Dynamic;

namespace BelviFen.Entities.Report
{
    /// <summary>
    /// A quick card: a shortcut to a fixed template (RTemplateId or FName "$name" for an embedded
    /// one) or a dynamic report (REntityId), with its date type and pictures ("$name" = resource).
    /// </summary>
    public class CardEntity
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public string NormalImgFile { get; set; }
        public string ActiveImgFile { get; set; }
        public ReportDataSource DataSourceType { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public DateType DType { get; set; }
        public string FName { get; set; }
        public int RTemplateId { get; set; }
        public int REntityId { get; set; }
        public TemplateMode TemplateMode { get; set; }

        /// <summary>The first day of the period the date type names (Custom: DateFrom).</summary>
        public DateTime From
        {
            get { return GetRange().Item1; }
        }

        /// <summary>The end of the last day of that period (Custom: DateTo).</summary>
        public DateTime To
        {
            get { return GetRange().Item2; }
        }

        private Tuple<DateTime, DateTime> GetRange()
        {
            DateTime today = DateTime.Today;
            DateTime weekStart = today.AddDays(-(int)today.DayOfWeek);
            DateTime monthStart = new DateTime(today.Year, today.Month, 1);
            DateTime from, to;
            switch (DType)
            {
                case DateType.Today: from = to = today; break;
                case DateType.Yesterday: from = to = today.AddDays(-1); break;
                case DateType.ThisWeek: from = weekStart; to = weekStart.AddDays(6); break;
                case DateType.LastWeek: from = weekStart.AddDays(-7); to = weekStart.AddDays(-1); break;
                case DateType.ThisMonth: from = monthStart; to = monthStart.AddMonths(1).AddDays(-1); break;
                case DateType.LastMonth: from = monthStart.AddMonths(-1); to = monthStart.AddDays(-1); break;
                case DateType.ThisYear: from = new DateTime(today.Year, 1, 1); to = new DateTime(today.Year, 12, 31); break;
                case DateType.LastYear: from = new DateTime(today.Year - 1, 1, 1); to = new DateTime(today.Year - 1, 12, 31); break;
                default: from = DateFrom.Date; to = DateTo.Date; break;
            }
            return Tuple.Create(from, to.AddDays(1).AddSeconds(-1));
        }
    }

    public class CheckItem
    {
        public object Value { get; set; }
        public string Text { get; set; }

        public CheckItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
