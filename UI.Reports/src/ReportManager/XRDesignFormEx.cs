using DevExpress.XtraReports.UserDesigner;

namespace ReportManager
{
    /// <summary>
    /// The report designer the report screens open; ReportChanged tells whether the report was
    /// changed there.
    /// </summary>
    public class XRDesignFormEx : XRDesignForm
    {
    }
}
