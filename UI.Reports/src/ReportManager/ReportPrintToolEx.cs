using DevExpress.XtraReports.UI;

namespace ReportManager
{
    /// <summary>
    /// The print tool the report screens open their previews with.
    /// </summary>
    public class ReportPrintToolEx : ReportPrintTool
    {
        public ReportPrintToolEx(XtraReport report)
            : base(report)
        {
        }
    }
}
