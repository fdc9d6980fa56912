using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;

namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// One stored result of the payroll run for one employee and pay period.
    /// </summary>
    public class PayrollRecord
    {
        public string ePin { get; set; }
        public Employee emp { get; set; }
        public string TimePeriod { get; set; }
        public DateTime DateStart { get; set; }
        public DateTime DateEnd { get; set; }
        public decimal BasicSalary { get; set; }
        public decimal TotalOtherEarnings { get; set; }
        public decimal TotalOtherDeductions { get; set; }
        public decimal NetPay { get; set; }
        public decimal ReimbursementTotal { get; set; }
        public decimal RepaymentTotal { get; set; }
        public List<FormulaResult> FormulaResults { get; set; }
    }

    /// <summary>
    /// The result of one formula in a payroll record; a system result has a KeyName and no formula.
    /// </summary>
    public class FormulaResult
    {
        public FormulaTypeEnum FormulaType { get; set; }
        public string KeyName { get; set; }
        public Formula formula { get; set; }
        public string FormulaName { get; set; }
        public decimal Result { get; set; }
        public List<HourlyDetail> HourlyDetails { get; set; }
    }

    /// <summary>
    /// One worked span behind an hourly formula result.
    /// </summary>
    public class HourlyDetail
    {
        public int WorkCode { get; set; }
        public DateTime Date { get; set; }
        public DateTime? RoundIn { get; set; }
        public DateTime? RoundOut { get; set; }
        public double Minutes { get; set; }
        public double RoundHours { get; set; }
        public decimal HourlyPayment { get; set; }
        public decimal Amount { get; set; }
    }
}
