/*
 * Number codes for formula kinds and payment kinds. Formula.PaymentType_Text casts its stored
 * short to PayTypeEnum.
 */
namespace BelviFen.Entities.Payroll
{
    public enum FormulaTypeEnum
    {
        IsSystem = 0,
        Normal = 1
    }

    public enum PayTypeEnum
    {
        OtherEarning = 0,
        OtherDeduction = 1
    }
}
