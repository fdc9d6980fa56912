/*
 * Implementers hand back their current filter as a BaseFilterClass object.
 */
using BelviFen.BLL.Report;
using ReportManager;

namespace UI.Reports
{
    public interface IUCReportFilter
    {
        BaseFilterClass GetFilter();
    }
}
