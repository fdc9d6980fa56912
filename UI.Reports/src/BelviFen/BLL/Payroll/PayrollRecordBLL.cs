/*
 * Loads payroll records for a set of employees and a date range in up to three queries: the
 * records, their formula results, and optionally the hourly details of those results. All three
 * share one WHERE clause and one argument list. Each level is attached to its parent through a
 * dictionary keyed by the parent's row id. The shared WHERE makes sure the child queries return
 * only rows whose parents the earlier query already read, which the dictionary indexers depend on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BelviFen.BLL.Attendance;
using BelviFen.DAL;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;

namespace BelviFen.BLL.Payroll
{
    /// <summary>
    /// Reads the stored results of the payroll run. A record is read when its whole period lies
    /// within the days dateFrom to dateTo.
    /// </summary>
    public class PayrollRecordBLL
    {
        private const string Where = " WHERE date(p.date_start) >= date(@p0) AND date(p.date_end) <= date(@p1) AND p.emp_pin IN {0}";

        /// <summary>
        /// The employees' records in the period, with their formula results.
        /// </summary>
        public List<PayrollRecord> getPayrollRecords(List<Employee> emps, DateTime dateFrom, DateTime dateTo)
        {
            return GetRecords(emps, dateFrom, dateTo, false);
        }

        /// <summary>
        /// As getPayrollRecords, with the hourly details of each formula result.
        /// </summary>
        public List<PayrollRecord> GetPayrollRecordsWithHourlyDetails(List<Employee> emps, DateTime dateFrom, DateTime dateTo)
        {
            return GetRecords(emps, dateFrom, dateTo, true);
        }

        private List<PayrollRecord> GetRecords(List<Employee> emps, DateTime dateFrom, DateTime dateTo, bool withDetails)
        {
            // The two bounds must be in args before InList runs, so that they take @p0 and @p1 and
            // the pins follow them.
            List<object> args = new List<object>() { dateFrom.ToString(AttQuery.DateTimeFormat, CultureInfo.InvariantCulture), dateTo.ToString(AttQuery.DateTimeFormat, CultureInfo.InvariantCulture) };
            // Records are matched by emp_pin, not by employee id.
            string where = string.Format(Where, SqliteHelper.InList(emps.ConvertAll(emp => emp.emp_pin), args));

            List<PayrollRecord> list = new List<PayrollRecord>();
            Dictionary<long, PayrollRecord> records = new Dictionary<long, PayrollRecord>();
            foreach (DataRow r in SqliteHelper.Query("SELECT p.* FROM payroll_record p" + where + " ORDER BY p.id", args.ToArray()).Rows)
            {
                PayrollRecord pr = new PayrollRecord()
                {
                    ePin = r["emp_pin"].ToString(),
                    TimePeriod = r["time_period"] as string,
                    DateStart = ToDate(r["date_start"]).Value,
                    DateEnd = ToDate(r["date_end"]).Value,
                    BasicSalary = Convert.ToDecimal(r["basic_salary"]),
                    TotalOtherEarnings = Convert.ToDecimal(r["total_other_earnings"]),
                    TotalOtherDeductions = Convert.ToDecimal(r["total_other_deductions"]),
                    NetPay = Convert.ToDecimal(r["net_pay"]),
                    ReimbursementTotal = Convert.ToDecimal(r["reimbursement_total"]),
                    RepaymentTotal = Convert.ToDecimal(r["repayment_total"]),
                    FormulaResults = new List<FormulaResult>()
                };
                // emp is the first passed employee with the same pin, or null if there is none.
                pr.emp = emps.Find(e => e.emp_pin == pr.ePin);
                records.Add(Convert.ToInt64(r["id"]), pr);
                list.Add(pr);
            }

            Dictionary<int, Formula> formulas = new Dictionary<int, Formula>();
            // Formulas are indexed by id for the name lookup below.
            new FormulaBLL().GetMainFields().ForEach(f => formulas.Add(f.Id, f));
            Dictionary<long, FormulaResult> results = new Dictionary<long, FormulaResult>();
            foreach (DataRow r in SqliteHelper.Query("SELECT r.* FROM payroll_formula_result r JOIN payroll_record p ON p.id = r.record_id" + where + " ORDER BY r.id", args.ToArray()).Rows)
            {
                FormulaResult fr = new FormulaResult()
                {
                    FormulaType = (FormulaTypeEnum)Convert.ToInt32(r["formula_type"]),
                    KeyName = r["key_name"] as string,
                    Result = Convert.ToDecimal(r["result"]),
                    HourlyDetails = new List<HourlyDetail>()
                };
                Formula f;
                // A NULL or unknown formula_id leaves formula null, and the stored key name is
                // used as the name instead.
                if (r["formula_id"] != DBNull.Value && formulas.TryGetValue(Convert.ToInt32(r["formula_id"]), out f))
                {
                    fr.formula = f;
                    fr.FormulaName = f.Name;
                }
                else
                {
                    fr.FormulaName = fr.KeyName;
                }
                // The parent record is always in the dictionary because this query is limited by
                // the same WHERE as the record query.
                records[Convert.ToInt64(r["record_id"])].FormulaResults.Add(fr);
                results.Add(Convert.ToInt64(r["id"]), fr);
            }

            if (withDetails)
            {
                // Details are ordered by work date, then round-in time, then id, so each result's
                // list comes out in time order.
                foreach (DataRow r in SqliteHelper.Query("SELECT d.* FROM payroll_hourly_detail d JOIN payroll_formula_result r ON r.id = d.result_id JOIN payroll_record p ON p.id = r.record_id" + where + " ORDER BY d.work_date, d.round_in, d.id", args.ToArray()).Rows)
                {
                    results[Convert.ToInt64(r["result_id"])].HourlyDetails.Add(new HourlyDetail()
                    {
                        WorkCode = r["workcode"] == DBNull.Value ? 0 : Convert.ToInt32(r["workcode"]),
                        Date = ToDate(r["work_date"]).Value,
                        RoundIn = ToDate(r["round_in"]),
                        RoundOut = ToDate(r["round_out"]),
                        Minutes = Convert.ToDouble(r["minutes"]),
                        RoundHours = Convert.ToDouble(r["round_hours"]),
                        HourlyPayment = Convert.ToDecimal(r["hourly_payment"]),
                        Amount = Convert.ToDecimal(r["amount"])
                    });
                }
            }
            return list;
        }

        private static DateTime? ToDate(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            // The invariant culture keeps parsing independent of machine settings, and text that
            // is not a date makes DateTime.Parse throw FormatException. Callers that use .Value
            // also need a non-NULL value.
            return DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
        }
    }
}
