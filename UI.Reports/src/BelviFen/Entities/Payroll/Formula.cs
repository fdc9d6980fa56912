namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// A pay formula; FormulaExpression is stored with the variables' signs, e.g. "[BS]/[SP]".
    /// </summary>
    public class Formula
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string FormulaExpression { get; set; }
        public string Remarks { get; set; }
        public bool Enabled { get; set; }
        public bool IsSystem { get; set; }
        public short FormulaType { get; set; }
        public short PaymentType { get; set; }

        public string PaymentType_Text
        {
            get { return ((PayTypeEnum)PaymentType).ToString(); }
        }
    }
}
