using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;

namespace UI.Reports
{
    /// <summary>
    /// What a report filter control hands to the report: the period and the chosen employees.
    /// </summary>
    public class BaseFilterClass
    {
        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }

        public List<int> SelectedEmpIds { get; set; }

        public List<Employee> SelectedEmps { get; set; }
    }

    public class Filter1Class : BaseFilterClass
    {
    }
}
