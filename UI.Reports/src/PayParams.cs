/*
 * Groups an employee, a pay calculation type and a filter into one object so they can be passed
 * together.
 */
using DevExpress.XtraReports.UI;
using BelviFen.Entities;
using BelviFen.Entities.HR;

namespace UI.Reports
{
    public class PayParams
    {
        public BelviFen.Entities.HR.Employee emp { get; set; }
        public BelviFen.UI.PayAlgorithm.Algorithm.CalculateType type { get; set; }
        public Filter2Class filter { get; set; }
    }
}
