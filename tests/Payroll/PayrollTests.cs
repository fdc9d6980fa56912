/*
 * Drives the Payroll tab through the program's main window, reading and setting the screens'
 * private fields by name. The constructor fixes the UI culture and opens a new seeded database,
 * which also moves the current folder. Dispose closes every form and moves the folder back.
 * Choose, Period and Card set up the filter and the report cards. View clicks a card and hands
 * back the preview's rows, or null when no preview opens. Cards must be created before OpenModule
 * so that the module lists them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.BLL.Payroll;
using BelviFen.BLL.Report;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.Entities.Report;
using BelviFen.Entities.Report.Dynamic;
using BelviFen.UI.PayAlgorithm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using UI.Reports;
using Xunit;
using static Tests.ServiceHelper.Dialogs;
using static Tests.Reports.MainWindow;
using CalcType = BelviFen.UI.PayAlgorithm.Algorithm.CalculateType;

namespace Tests.Payroll
{
    /// <summary>
    /// The Payroll module's jobs, run through the program's main window on the rows of
    /// pay_seed.sql: salary employees 101 Carl, 102 Dana (monthly, Dana's by her parent
    /// department), 103 Eve (weekly), 104 Finn (semimonthly), 106 Hal (bi-weekly); wage employee
    /// 105 Gia (hourly).
    /// </summary>
    [Collection("Database")]
    public class PayrollTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the folder from before
        /// PayDb.Open moves into a new one.
        /// </summary>
        private readonly string cwd = Directory.GetCurrentDirectory();

        public PayrollTests()
        {
            // The assertions compare English display texts such as group names and "Nov A".
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            PayDb.Open();
        }

        public void Dispose()
        {
            // Forms left open here would still be in Application.OpenForms during the next test,
            // where View looks up the preview by type.
            CloseForms();
            // Restores the folder that OpenDatabase changed for this test.
            Directory.SetCurrentDirectory(cwd);
        }

        /// <summary>Chooses the pay group, checks the listed employees and returns their pins.</summary>
        private static string Choose(UCReportFilter2 filter, CalcType group)
        {
            // Changing the group refills the employee grid, so its DataSource is read only after
            // this line.
            Get<ComboBox>(filter, "comEmpGroup").SelectedValue = group;
            GridView view = Get<GridView>(filter, "gViewEmps");
            List<Employee> emps = (List<Employee>)Get<GridControl>(filter, "gControlEmps").DataSource;
            // Selects every listed row, which makes GetFilter's SelectedEmps the whole group.
            for (int i = 0; i < emps.Count; i++)
                view.SelectRow(i);
            return string.Join(",", emps.Select(e => e.emp_pin));
        }

        private static void Period(UCReportFilter2 filter, string year, string combo, byte period)
        {
            // The year is always 2026, and it is set before the period because the period list
            // depends on it.
            Get<NumericUpDown>(filter, year).Value = 2026;
            Get<ComboBox>(filter, combo).SelectedValue = period;
        }

        /// <summary>Clicks the card and returns the rows of the preview it opens (null when none opens).</summary>
        private static DataTable View(UCReportModuleBase m, string title)
        {
            // Single throws if no card, or more than one card, carries the title.
            return Reports.MainWindow.View(Cards(m).Single(c => Get<Control>(c, "lblReportName").Text == title));
        }

        private static void Card(string title, ReportDataSource source, TemplateMode mode, DateType type = DateType.None)
        {
            // Only fixed cards get a template name, built as "$rep_" plus the source's number plus
            // "_1"; dynamic cards get an empty one. Every card spans 2 to 8 November 2026 and uses
            // DateType.None unless told otherwise.
            new CardEntityBLL().CreateEntity(new CardEntity { Title = title, NormalImgFile = "$ReportPic1", ActiveImgFile = "$ReportPic1_b", DataSourceType = source,
                DateFrom = new DateTime(2026, 11, 2), DateTo = new DateTime(2026, 11, 8), DType = type,
                FName = mode == TemplateMode.Fixed ? "$rep_" + (int)source + "_1" : "", TemplateMode = mode });
        }

        [Fact]
        public void OpenPayrollTab_ListsTheGroupsTheFixedSourcesAndThePayReportCard()
        {
            // Tab 2 is Payroll.
            UCReportModuleBase m = OpenModule(2);
            Assert.True(Get<Control>(m, "btnAddTemplate1").Enabled);
            // The Payroll tab offers three fixed sources.
            Assert.Equal(new[] { "StatisticItems", "PayRecords", "PayRecordDetails" }, Get<ComboBox>(m, "comDBSource1").Items.Cast<ComboxItem>().Select(i => i.Description));
            Assert.Equal(new[] { "Pay Formulas" }, ((IEnumerable<BelviFen.Entities.Report.Fixed.RepTemplate>)Get<GridControl>(m, "dGCFixedTemplates").DataSource).Select(t => t.Name));
            Assert.Equal(new[] { "Pay Report" }, ((IEnumerable<BaseReport>)Get<GridControl>(m, "dGCDynamicTemplates").DataSource).Select(r => r.reportName));
            UCReportFilter2 filter = Get<UCReportFilter2>(m, "ucReportFilter");
            // The group combo holds pairs of a calculation type and its display text, in this
            // order.
            Assert.Equal(new[] { "Hourly", "Weekly", "Bi-weekly", "Semimonthly", "Monthly" },
                Get<ComboBox>(filter, "comEmpGroup").Items.Cast<KeyValuePair<CalcType, string>>().Select(kv => kv.Value));
        }

        [Fact]
        public void Filter_GroupsListTheirEmployees_PickersShowPeriods_GetFilterReturnsTheChoice()
        {
            UCReportFilter2 filter = Get<UCReportFilter2>(OpenModule(2), "ucReportFilter");
            // Dana has no setting of her own: her department's parent makes her monthly; Finn's own
            // semimonthly setting wins over his department's monthly one.
            Assert.Equal("105|103|106|104|101,102", string.Join("|", new[] { CalcType.Hourly, CalcType.Weekly, CalcType.Biweekly, CalcType.Semimonthly, CalcType.Monthly }.Select(g => Choose(filter, g))));

            // Week 1 of 2026 runs from 28 December 2025 to 3 January 2026, and the year has 53
            // weeks. Labels are written yy/MM/dd.
            Period(filter, "numWeeklyYear", "comWeekly", 1);
            Assert.Equal(53, Get<ComboBox>(filter, "comWeekly").Items.Count);
            Assert.Equal("25/12/28-26/01/03", Get<Label>(filter, "labWeeklyYear").Text);
            // Bi-weekly period 47 of 2026 is 15 to 28 November.
            Period(filter, "numBeWeeklyYear", "comBeweekly", 47);
            Assert.Equal("26/11/15-26/11/28", Get<Label>(filter, "labBeWeeklyYear").Text);
            // The test pins the display text of the 53rd bi-weekly item exactly as it stands.
            Assert.Equal("53(1)->2", ((KeyValuePair<byte, string>)Get<ComboBox>(filter, "comBeweekly").Items[52]).Value);
            // The semimonthly list has two halves per month, so January to October fill indices 0
            // to 19 and index 20 is the first half of November.
            Assert.Equal("Nov A", ((KeyValuePair<byte, string>)Get<ComboBox>(filter, "comSemimonthly").Items[20]).Value);

            Period(filter, "numMonthlyYear", "comMonthly", 11);
            // Monthly was the last group chosen, so its two employees are the ones selected.
            Filter2Class f = (Filter2Class)filter.GetFilter();
            Assert.Equal("101,102 Monthly 2026/11", string.Join(",", f.SelectedEmps.Select(e => e.emp_pin)) + " " + f.PeriodType + " " + f.year + "/" + f.period);
            // Choosing a month does not move DateTo. It stays at one second before midnight
            // tonight until CallBack sets each employee's own period.
            Assert.Equal(DateTime.Today.AddDays(1).AddSeconds(-1), f.DateTo);
        }

        [Fact]
        public void CallBack_SetsEachEmployeesOwnPayPeriodFromTheSalarySetting()
        {
            UCReportFilter2 filter = Get<UCReportFilter2>(OpenModule(2), "ucReportFilter");
            List<Employee> emps = new EmployeeBLL().GetAllEmployee(true);
            // CallBack changes the filter object it is given in place, so f's dates are read after
            // the call. The 5 to 6 January dates show whether they were replaced.
            Func<string, CalcType, int, string> period = (pin, type, p) =>
            {
                Filter2Class f = new Filter2Class { year = 2026, period = p, DateFrom = new DateTime(2026, 1, 5), DateTo = new DateTime(2026, 1, 6) };
                filter.CallBack(new PayParams { emp = emps.Single(e => e.emp_pin == pin), type = type, filter = f });
                return f.DateFrom.ToString("MM-dd HH:mm") + ".." + f.DateTo.ToString("MM-dd HH:mm:ss");
            };
            // Weeks move on to the setting's start day (Monday); each period ends a second before
            // the next one starts.
            Assert.Equal("11-30 00:00..12-06 23:59:59", period("103", CalcType.Weekly, 49));
            // Bi-weekly period 48 covers the 14 days from 23 November to 6 December.
            Assert.Equal("11-23 00:00..12-06 23:59:59", period("106", CalcType.Biweekly, 48));
            // Semimonthly period 22 is the second half of November, counting from period 1 as the
            // first half of January.
            Assert.Equal("11-16 00:00..11-30 23:59:59", period("104", CalcType.Semimonthly, 22));
            // Monthly period 11 is all of November.
            Assert.Equal("11-01 00:00..11-30 23:59:59", period("101", CalcType.Monthly, 11));
            // Hourly, and a group the employee's setting does not enable, keep the filter's dates.
            Assert.Equal("01-05 00:00..01-06 00:00:00", period("105", CalcType.Hourly, 0));
            Assert.Equal("01-05 00:00..01-06 00:00:00", period("101", CalcType.Weekly, 49));
        }

        [Fact]
        public void FixedSources_ShowFormulasReadablePayRecordsAndHourlyDetails()
        {
            // All three cards use DateType.None, so they take their dates from the filter.
            Card("Formulas", ReportDataSource.StatisticItems, TemplateMode.Fixed);
            Card("Records", ReportDataSource.PayRecords, TemplateMode.Fixed);
            Card("Details", ReportDataSource.PayRecordDetails, TemplateMode.Fixed);
            UCReportModuleBase m = OpenModule(2);
            UCReportFilter2 filter = Get<UCReportFilter2>(m, "ucReportFilter");

            DataTable formulas = View(m, "Formulas");
            Assert.Equal(new[] { "Overtime Pay: [Overtime 1 Hours]*[Basic Salary]/[Schedule Days]/8*1.5 OtherEarning", "Late Deduction: [Late In Minutes]*0.5 OtherDeduction", "Hourly Wage: [Worked Hours]*15 OtherEarning" },
                formulas.Rows.Cast<DataRow>().Select(r => r["Name"] + ": " + r["FormulaExpression"] + " " + r["PaymentType_Text"]));

            // Monthly and November select Carl's and Dana's records.
            Choose(filter, CalcType.Monthly);
            Period(filter, "numMonthlyYear", "comMonthly", 11);
            DataTable records = View(m, "Records");
            // Empty fields show as doubled or trailing spaces: Carl has no repayment and Dana has
            // no formula 1 result.
            Assert.Equal(new[] { "101 Carl Hart 200 50 30 ", "102 Dana Moss  20 0 20" },
                records.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["ePin"], r["empName"], r["formula_1"], r["formula_2"], r["reimbursement"], r["repayment"])));

            Choose(filter, CalcType.Hourly);
            // Hourly reports use the filter's own date range rather than a pay period.
            Get<DateEdit>(filter, "dEditFrom").DateTime = new DateTime(2026, 11, 2);
            Get<DateEdit>(filter, "dEditTo").DateTime = new DateTime(2026, 11, 8);
            DataTable details = View(m, "Details");
            // The 11-04 detail has no work code: its name is blank, not the previous detail's.
            Assert.Equal(new[] { "Hourly Wage 210 Assembly 08:00-12:00 4 15 60", "Hourly Wage 210 Packing 08:00-16:00 8 15 120", "Hourly Wage 210  09:00-11:00 2 15 30", "Overtime 0  -" },
                details.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["FormulaName"], r["FormulaResult"], r["WorkCodeName"], r["RoundInString"] + "-" + r["RoundOutString"], r["RoundHours"], r["HourlyPayment"], r["Amount"]).Trim()));
        }

        [Fact]
        public void PayReportCard_GroupsByDepartmentAndEmployee_OrSaysThereIsNoData()
        {
            // A dynamic card builds its columns from the pay records rather than from a saved
            // template.
            Card("Pay Report", ReportDataSource.PayRecords, TemplateMode.DynamicCard);
            UCReportModuleBase m = OpenModule(2);
            UCReportFilter2 filter = Get<UCReportFilter2>(m, "ucReportFilter");
            Choose(filter, CalcType.Monthly);
            Period(filter, "numMonthlyYear", "comMonthly", 11);
            // Formula results get columns named formula_ plus their id, and negative ids are the
            // system results.
            DataTable dt = View(m, "Pay Report");
            // Carl's two system results (Overtime, Absence) each have a column of their own.
            Assert.Equal(new[] { "P1 0 101 3000 3180 200 50 0 0", "P2 1 102 2800 2760  20  " },
                dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["dptCode"], r["eIndex"], r["ePin"], r["BasicSalary"], r["NetPay"], r["formula_1"], r["formula_2"], r["formula_-1"], r["formula_-2"])));

            // November is the only month with records that lie inside it, so December yields none.
            Period(filter, "numMonthlyYear", "comMonthly", 12);
            bool told = false;
            // The handler is set up before View clicks the card. It records that a message box
            // appeared and closes it so the click can return.
            Drive(WhenMessageBox(f => { told = true; f.Close(); }));
            // View returns null because no preview opens when there is no data.
            Assert.Null(View(m, "Pay Report"));
            Assert.True(told);
        }

        [Fact]
        public void CardDates_ACardOfDateTypeNoneKeepsTheFiltersDates_AnyOtherUsesItsOwn()
        {
            // "Own" has DateType.Custom, so it uses the card's stored 2 to 8 November rather than
            // the filter's dates.
            Card("Kept", ReportDataSource.PayRecordDetails, TemplateMode.Fixed);
            Card("Own", ReportDataSource.PayRecordDetails, TemplateMode.Fixed, DateType.Custom);
            UCReportModuleBase m = OpenModule(2);
            Choose(Get<UCReportFilter2>(m, "ucReportFilter"), CalcType.Hourly);
            // The filter shows today; only the card's own 2 .. 8 November holds Gia's record.
            Assert.Equal(4, View(m, "Own").Rows.Count);
            // "Kept" uses the filter's default of today, which holds no record, so a message box
            // appears and is closed.
            Drive(WhenMessageBox(f => f.Close()));
            Assert.Null(View(m, "Kept"));
        }

        [Fact]
        public void InheritedSettingIsTheNearestDepartmentUpTheTree()
        {
            // Builds the department settings once, then asks for the inherited setting of one
            // department at a time.
            SalarySettingBLL bll = new SalarySettingBLL();
            List<Department> departs = new DepartmentBLL().GetAllDepartment();
            Dictionary<int, SalarySetting> dic = bll.GetAllDepartmentSalarySettings(departs);
            Func<int, int> mode = dept => bll.GetInheritedSalarySetting(dic, departs, new Employee() { department = new Department() { id = dept } })[0].salaryMode;
            // Sales (12) has no setting and inherits Office's monthly one; Workshop (13) has its own.
            Assert.Equal(new[] { 3, 3, 0 }, new[] { 11, 12, 13 }.Select(mode));
            // An employee with no department gets a setting whose mode is -1.
            Assert.Equal(-1, bll.GetInheritedSalarySetting(dic, departs, new Employee())[0].salaryMode);
        }

        [Fact]
        public void RecordsAreThoseWhosePeriodLiesWithinTheDays()
        {
            List<Employee> emps = new EmployeeBLL().GetSalaryEmployees();
            // The range covers every second of November, up to 23:59:59 on the 30th.
            List<PayrollRecord> prs = new PayrollRecordBLL().getPayrollRecords(emps, new DateTime(2026, 11, 1), new DateTime(2026, 11, 30, 23, 59, 59));
            // Carl's October record and the periods running into December are left out.
            Assert.Equal(new[] { "101", "102", "104" }, prs.Select(p => p.ePin));
            // Carl's record lists its two formula results before the two system results.
            Assert.Equal(new[] { "Overtime Pay", "Late Deduction", "Overtime", "Absence" }, prs[0].FormulaResults.Select(f => f.FormulaName));
        }
    }
}
