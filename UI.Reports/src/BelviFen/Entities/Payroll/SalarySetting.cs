namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// The salary setting of a department (forDepartment) or of one employee (ePin).
    /// salaryMode: 0 weekly, 1 bi-weekly, 2 semimonthly, 3 monthly. The start days are a day of
    /// week (0 = Sunday) for w_/b_StartFrom and a day of month for the others.
    /// </summary>
    public class SalarySetting
    {
        public bool forDepartment { get; set; }
        public string ePin { get; set; }
        public int salaryMode { get; set; }
        public bool isWeekly { get; set; }
        public bool isBeweekly { get; set; }
        public bool isSemimonthly { get; set; }
        public bool isMonthly { get; set; }
        public int w_StartFrom { get; set; }
        public int b_StartFrom { get; set; }
        public int s_StartFrom_First { get; set; }
        public int s_StartFrom_Second { get; set; }
        public int m_StartFrom { get; set; }
    }
}
