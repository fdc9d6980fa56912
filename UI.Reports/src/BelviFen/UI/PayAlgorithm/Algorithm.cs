namespace BelviFen.UI.PayAlgorithm
{
    public class Algorithm
    {
        /// <summary>
        /// Pay groups. A salary setting's salaryMode (0 weekly ... 3 monthly) plus 1 is its group.
        /// </summary>
        public enum CalculateType
        {
            None = -1,
            Hourly = 0,
            Weekly = 1,
            Biweekly = 2,
            Semimonthly = 3,
            Monthly = 4
        }
    }
}
