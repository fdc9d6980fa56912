/*
 * Lets the user pick a pay-period group, a period within it and a set of employees, then turns
 * those choices into a Filter2Class through GetFilter. Load applies the date format and loads
 * departments and their salary settings. It then fills the group, year and period lists, and
 * LoadRule builds a salary setting per employee pin. Changing the group shows that group's period
 * panel and reloads the pop-up employee grid; changing a weekly or biweekly year rebuilds that
 * week list. CallBack later reads the LoadRule map to replace a filter's dates with one employee's
 * own period bounds, so Load must have run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using UI.Reports;
using BelviFen.BLL.HR;
using BelviFen.BLL.Payroll;
using BelviFen.BLL.Report;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.Entities.Report;
using BelviFen.UI.PayAlgorithm;

namespace UI.Reports
{
    public partial class UCReportFilter2 : UserControl, IUCReportFilter
    {
        /// <summary>
        /// Shared by LoadEmployees and LoadRule for employee queries.
        /// </summary>
        private EmployeeBLL empBLL = new EmployeeBLL();
        /// <summary>
        /// Filled on Load. LoadEmployees resolves each employee's department against this list
        /// before inheriting a department salary setting.
        /// </summary>
        private List<Department> departs;
        private DepartmentBLL depBll = new DepartmentBLL();
        /// <summary>
        /// Department salary settings keyed by an integer, built on Load from departs and passed to
        /// GetInheritedSalarySetting for employees with no setting of their own.
        /// </summary>
        private Dictionary<int, SalarySetting> dicDSalarySetting;
        /// <summary>
        /// Holds the employee pop-up panel once the first button click has moved it into the parent
        /// control.
        /// </summary>
        private Control panEmp;
        private SalarySettingBLL salsBll = new SalarySettingBLL();
        /// <summary>
        /// Effective salary setting per employee pin, rebuilt by LoadRule and read by CallBack; an
        /// employee missing from it is skipped there.
        /// </summary>
        private Dictionary<string, SalarySetting> dicSalarySetting;

        public UCReportFilter2()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load also reaches this when it sets the year, because NumericUpDown raises ValueChanged
        /// whenever the value differs from the designer's 2000.
        /// </summary>
        private void numWeeklyYear_ValueChanged(object sender, EventArgs e)
        {
            LoadWeeks((int)this.numWeeklyYear.Value);
        }

        private void numBeWeeklyYear_ValueChanged(object sender, EventArgs e)
        {
            LoadBeWeeks((int)this.numBeWeeklyYear.Value);
        }

        /// <summary>
        /// The week count is the week number that PeriodHelper gives 31 December under the
        /// invariant culture. Each item's key is the week number as a byte and its text is the same
        /// number. Rebinding replaces the designer's placeholder items and raises
        /// SelectedValueChanged, which refreshes the date label.
        /// </summary>
        private void LoadWeeks(int year)
        {
            int cnt = PeriodHelper.GetWeekOfYear(new DateTime(year, 12, 31), CultureInfo.InvariantCulture);
            List<KeyValuePair<byte, string>> kvs =
                new List<KeyValuePair<byte, string>>();
            for (int i = 1; i <= cnt; i++)
            {
                kvs.Add(new KeyValuePair<byte, string>((byte)i, i.ToString()));
            }

            comWeekly.DisplayMember = "Value";
            comWeekly.ValueMember = "Key";
            comWeekly.DataSource = kvs;
        }

        /// <summary>
        /// Each item pairs a week with the next one: key i, text "i-&gt;i+1", for i from 1 to
        /// cnt-1. The last item, keyed cnt, depends on how the next year begins, so a 52-week year
        /// ends with key 52 reading either "52-&gt;1" or "52(1)-&gt;2".
        /// </summary>
        private void LoadBeWeeks(int year)
        {
            int cnt = PeriodHelper.GetWeekOfYear(new DateTime(year, 12, 31), CultureInfo.InvariantCulture);
            List<KeyValuePair<byte, string>> kvs =
                new List<KeyValuePair<byte, string>>();
            int i;
            for (i = 1; i < cnt; i++)
            {
                kvs.Add(new KeyValuePair<byte, string>((byte)i, i + "->" + (i + 1)));
            }


            // Takes 1 January of the following year and compares its weekday with the invariant
            // culture's first day of week, Sunday. A match gives the "cnt->1" text; any other
            // weekday gives "cnt(1)->2".
            DateTime time = new DateTime(year, 12, 31);
            time = time.AddDays(1);
            if (time.DayOfWeek == CultureInfo.InvariantCulture.DateTimeFormat.FirstDayOfWeek)
            {
                kvs.Add(new KeyValuePair<byte, string>((byte)cnt, cnt + "->" + 1));
            }
            else
            {
                kvs.Add(new KeyValuePair<byte, string>((byte)cnt, cnt + "(1)->" + 2));
            }

            comBeweekly.DisplayMember = "Value";
            comBeweekly.ValueMember = "Key";
            comBeweekly.DataSource = kvs;
        }

        /// <summary>
        /// Two items per month: odd key 2i-1 for the A half and even key 2i for the B half, so
        /// January A is 1, January B is 2 and December B is 24. CallBack recovers the month as
        /// (key+1)/2 and the half from parity. Year 2000 only supplies a valid date for the month
        /// name, which is abbreviated in the current UI culture.
        /// </summary>
        private void LoadSemiMonths()
        {
            List<KeyValuePair<byte, string>> kvs =
                new List<KeyValuePair<byte, string>>();
            for (int i = 1; i <= 12; i++)
            {
                kvs.Add(new KeyValuePair<byte, string>((byte)(2 * i - 1), new DateTime(2000, i, 1).ToString("MMM", Thread.CurrentThread.CurrentUICulture) + " A"));
                kvs.Add(new KeyValuePair<byte, string>((byte)(2 * i), new DateTime(2000, i, 1).ToString("MMM", Thread.CurrentThread.CurrentUICulture) + " B"));
            }

            comSemimonthly.DisplayMember = "Value";
            comSemimonthly.ValueMember = "Key";
            comSemimonthly.DataSource = kvs;
        }

        /// <summary>
        /// Keys run 1 to 12 and match DateTime months, as CallBack expects.
        /// </summary>
        private void LoadMonths()
        {
            List<KeyValuePair<byte, string>> kvs =
                new List<KeyValuePair<byte, string>>();
            for (int i = 1; i <= 12; i++)
            {
                kvs.Add(new KeyValuePair<byte, string>((byte)i, new DateTime(2000, i, 1).ToString("MMM", Thread.CurrentThread.CurrentUICulture)));
            }

            comMonthly.DisplayMember = "Value";
            comMonthly.ValueMember = "Key";
            comMonthly.DataSource = kvs;

            // Preselects the current month; the index is one less than the month, so March selects
            // index 2, key 3.
            comMonthly.SelectedIndex = DateTime.Now.Month - 1;
        }

        /// <summary>
        /// Lets the host replace the group list; a null or empty list falls back to the five
        /// defaults.
        /// </summary>
        public void SetEmpGroups(List<KeyValuePair<BelviFen.UI.PayAlgorithm.Algorithm.CalculateType, string>> kvs)
        {
            LoadEmpGroup(kvs);
        }

        /// <summary>
        /// A non-empty list is bound as given. For an empty non-null list the defaults are appended
        /// to the caller's own list object. The last entry is selected, which for the defaults is
        /// Monthly. Binding and selecting raise SelectedValueChanged, so this also shows the
        /// matching period panel and loads the employee grid.
        /// </summary>
        private void LoadEmpGroup(List<KeyValuePair<BelviFen.UI.PayAlgorithm.Algorithm.CalculateType, string>> kvs = null)
        {
            List<KeyValuePair<BelviFen.UI.PayAlgorithm.Algorithm.CalculateType, string>> keyValuePairs =
                kvs ?? new List<KeyValuePair<BelviFen.UI.PayAlgorithm.Algorithm.CalculateType, string>>();
            if (keyValuePairs.Count == 0)
            {
                keyValuePairs.Add(new KeyValuePair<BelviFen.UI.PayAlgorithm.Algorithm.CalculateType, string>(BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Hourly, "Hourly"));
                keyValuePairs.Add(new KeyValuePair<BelviFen.UI.PayAlgorithm.Algorithm.CalculateType, string>(BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Weekly, "Weekly"));
                keyValuePairs.Add(new KeyValuePair<BelviFen.UI.PayAlgorithm.Algorithm.CalculateType, string>(BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Biweekly, "Biweekly"));
                keyValuePairs.Add(new KeyValuePair<BelviFen.UI.PayAlgorithm.Algorithm.CalculateType, string>(BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Semimonthly, "Semimonthly"));
                keyValuePairs.Add(new KeyValuePair<BelviFen.UI.PayAlgorithm.Algorithm.CalculateType, string>(BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Monthly, "Monthly"));
            }

            comEmpGroup.ValueMember = "Key";
            comEmpGroup.DisplayMember = "Value";
            comEmpGroup.DataSource = keyValuePairs;

            comEmpGroup.SelectedIndex = keyValuePairs.Count - 1;
        }

        public string Button1Text
        {
            get { return this.btnSelectEmps.Text; }
            set { this.btnSelectEmps.Text = value; }
        }

        /// <summary>
        /// Label1Text to Label4Text expose the group, pay-period, start-date and end-date captions
        /// so the host can set their text.
        /// </summary>
        public string Label1Text
        {
            get
            {
                return this.labEmpGroup.Text;
            }

            set { this.labEmpGroup.Text = value; }
        }

        public string Label2Text
        {
            get
            {
                return this.labPayPeriod.Text;
            }

            set { this.labPayPeriod.Text = value; }
        }

        public string Label3Text
        {
            get
            {
                return this.labStartDate.Text;
            }

            set
            {
                this.labStartDate.Text = value;
            }
        }

        public string Label4Text
        {
            get
            {
                return this.labEndDate.Text;
            }

            set
            {
                this.labEndDate.Text = value;
            }
        }

        /// <summary>
        /// Write-only; only the grid header caption changes, not the bound field.
        /// </summary>
        public string ColPinText
        {
            set
            {
                this.gColPin.Caption = value;
            }
        }

        public string ColNameText
        {
            set
            {
                this.gColName.Caption = value;
            }
        }

        public object PayAlgorithm
        {
            get;
            private set;
        }


        /// <summary>
        /// Order matters here. departs and dicDSalarySetting must be loaded before LoadEmpGroup,
        /// because selecting a group runs LoadEmployees, which reads both. Setting the year
        /// spinners rebuilds the weekly and biweekly lists. LoadRule must finish before any
        /// CallBack, which reads the per-pin map it builds.
        /// </summary>
        private void UCReportFilter2_Load(object sender, EventArgs e)
        {
            dEditTo.Properties.DisplayFormat.FormatString = GlobaVaribles.DateFormatStr;
            dEditTo.Properties.EditFormat.FormatString = GlobaVaribles.DateFormatStr;
            dEditTo.Properties.EditMask = GlobaVaribles.DateFormatStr;

            dEditFrom.Properties.DisplayFormat.FormatString = GlobaVaribles.DateFormatStr;
            dEditFrom.Properties.EditFormat.FormatString = GlobaVaribles.DateFormatStr;
            dEditFrom.Properties.EditMask = GlobaVaribles.DateFormatStr;

            departs = new DepartmentBLL().GetAllDepartment();
            dicDSalarySetting = new SalarySettingBLL().GetAllDepartmentSalarySettings(departs);

            this.LoadEmpGroup();

            // Both editors start at today; GetFilter later stretches DateTo to the last second of
            // the chosen day.
            dEditFrom.DateTime = DateTime.Now;
            dEditTo.DateTime = DateTime.Now;

            numWeeklyYear.Value = DateTime.Now.Year;
            numBeWeeklyYear.Value = DateTime.Now.Year;
            // The semimonthly and monthly spinners have no ValueChanged handler; their lists do
            // not depend on the year, which is only read in GetFilter.
            numMonthlyYear.Value = DateTime.Now.Year;
            numSemiMonthlyYear.Value = DateTime.Now.Year;
            LoadSemiMonths();
            LoadMonths();
            LoadRule();
        }

        /// <summary>
        /// Fills the pop-up grid for the selected group. Hourly lists wage employees. Every other
        /// group lists salary employees whose effective setting has salaryMode plus one equal to
        /// the selected CalculateType's integer value, so salaryMode 0 matches the enum value 1.
        /// The effective setting is the employee's own non-department setting, or else the one
        /// inherited through its department. With no group value selected, the grid is bound to
        /// null.
        /// </summary>
        private void LoadEmployees()
        {
          
            gColPin.FieldName = "emp_pin";
            gColName.FieldName = "emp_Name";

            List<Employee> emps = null;

            if (comEmpGroup.SelectedValue is BelviFen.UI.PayAlgorithm.Algorithm.CalculateType)
            {
                switch ((BelviFen.UI.PayAlgorithm.Algorithm.CalculateType)comEmpGroup.SelectedValue)
                {
                    case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Hourly:
                        emps = empBLL.GetWageEmployees();
                        break;
                    case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Weekly:
                    case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Biweekly:
                    case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Semimonthly:
                    case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Monthly:

                        List<Employee> allSalaryEmps = empBLL.GetSalaryEmployees();
                        emps = new List<Employee>();

                        if (allSalaryEmps != null && allSalaryEmps.Count > 0)
                        {
                            List<SalarySetting> empSalarySettings = new SalarySettingBLL().GetAllEmployeesSalarySettings();
                            allSalaryEmps.ForEach(tmpEmp =>
                            {
                                // Replaces the employee's department with the matching instance
                                // from departs, or null when the employee has none or no id
                                // matches. The inheritance lookup below then uses this instance.
                                tmpEmp.department = departs.Find(tmpD => tmpEmp.department != null && tmpD.id == tmpEmp.department.id);
                                List<SalarySetting> settings = empSalarySettings.FindAll(tmpSal => !tmpSal.forDepartment && tmpSal.ePin == tmpEmp.emp_pin);
                                if (settings == null || settings.Count == 0)
                                {
                                    settings = new SalarySettingBLL().GetInheritedSalarySetting(dicDSalarySetting, departs, tmpEmp);
                                }


                                // Only the first setting in the list is compared with the group.
                                if (settings[0].salaryMode + 1 == (int)comEmpGroup.SelectedValue)
                                {
                                    emps.Add(tmpEmp);
                                }
                            });
                        }
                        break;
                    default:
                        break;
                }
            }

            // GetSelectedEmpIds and GetSelectedEmployees cast DataSource back to List<Employee>
            // and index into it, so it has to stay that type.
            gControlEmps.DataSource = emps;
        }

        /// <summary>
        /// Shows exactly one of the five period panels, docked to fill panPayPerionds, and hides
        /// the other four. Any other value leaves the panels unchanged. In every case the employee
        /// grid is reloaded for the new group.
        /// </summary>
        private void comEmpGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comEmpGroup.SelectedValue is BelviFen.UI.PayAlgorithm.Algorithm.CalculateType)
            {
                switch ((BelviFen.UI.PayAlgorithm.Algorithm.CalculateType)comEmpGroup.SelectedValue)
                {
                    case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Hourly:
                        panHourly.Visible = true;
                        panHourly.Dock = DockStyle.Fill;
                        panWeekly.Visible = false;
                        panBeweekly.Visible = false;
                        panMonthly.Visible = false;
                        panSemimonthly.Visible = false;
                        break;
                    case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Weekly:
                        panWeekly.Visible = true;
                        panWeekly.Dock = DockStyle.Fill;
                        panHourly.Visible = false;
                        panBeweekly.Visible = false;
                        panMonthly.Visible = false;
                        panSemimonthly.Visible = false;
                        break;
                    case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Biweekly:
                        panBeweekly.Visible = true;
                        panBeweekly.Dock = DockStyle.Fill;
                        panWeekly.Visible = false;
                        panHourly.Visible = false;
                        panMonthly.Visible = false;
                        panSemimonthly.Visible = false;
                        break;
                    case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Semimonthly:
                        panSemimonthly.Visible = true;
                        panSemimonthly.Dock = DockStyle.Fill;
                        panWeekly.Visible = false;
                        panBeweekly.Visible = false;
                        panMonthly.Visible = false;
                        panHourly.Visible = false;
                        break;
                    case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Monthly:
                        panMonthly.Visible = true;
                        panMonthly.Dock = DockStyle.Fill;

                        panWeekly.Visible = false;
                        panBeweekly.Visible = false;
                        panHourly.Visible = false;
                        panSemimonthly.Visible = false;
                        break;
                    default:
                        break;
                }
            }


            LoadEmployees();
        }

        /// <summary>
        /// Wired to Leave and MouseLeave of the pop-up panel, the grid and its view, so the pop-up
        /// hides as soon as the pointer or focus leaves it.
        /// </summary>
        private void gControlEmps_Leave(object sender, EventArgs e)
        {
            panEmployees.Visible = false;
        }

        /// <summary>
        /// The employee panel is 428 pixels tall inside an 18-pixel-high control, so it is moved
        /// into this control's parent, where it can reach down to the parent's bottom edge. It is
        /// placed 20 pixels right and 10 pixels below the cursor, in parent coordinates. Nothing
        /// happens without a parent, and any exception is swallowed.
        /// </summary>
        private void btnSelectReportEmp_Click(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                try
                {
                    if (panEmp == null)
                    {
                        panEmp = panEmployees;
                    }
                    if (panEmp.Parent != null)
                    {
                        if (this.Controls.ContainsKey(panEmp.Name))
                        {
                            this.Controls.RemoveByKey(panEmp.Name);
                        }
                    }

                    // The key check keeps later clicks from adding the panel to the parent a
                    // second time.
                    if (!this.Parent.Controls.ContainsKey(panEmp.Name))
                    {
                        this.Parent.Controls.Add(panEmp);
                    }
                    panEmp.Location = this.Parent.PointToClient(Cursor.Position + new Size(20, 10));
                    panEmp.Height = this.Parent.Height - panEmp.Top;
                    panEmp.BringToFront();
                    panEmployees.Visible = true;
                    gViewEmps.Focus();
                }
                catch { }
            }
        }

        /// <summary>
        /// Maps each selected row handle through GetDataSourceRowIndex into the bound list, so the
        /// right employee is found even when the grid order differs from the list order. The ids
        /// come back in selection order, and an empty selection gives an empty list.
        /// </summary>
        private List<int> GetSelectedEmpIds()
        {
            int[] rowHandles = gViewEmps.GetSelectedRows();
            List<Employee> empList = new List<Employee>();

            if (rowHandles != null)
            {
                foreach (int rowHandle in rowHandles)
                {
                    empList.Add((gControlEmps.DataSource as List<Employee>)[gViewEmps.GetDataSourceRowIndex(rowHandle)]);
                }
            }
            return empList.ConvertAll(emp => emp.id);

        }

        /// <summary>
        /// Uses the same row mapping, then reloads the full records for those ids through
        /// EmployeeBLL. With no selection it returns an empty list without querying.
        /// </summary>
        private List<Employee> GetSelectedEmployees()
        {
            int[] rowHandles = gViewEmps.GetSelectedRows();
            List<Employee> empList = new List<Employee>();

            if (rowHandles != null)
            {
                foreach (int rowHandle in rowHandles)
                {
                    empList.Add((gControlEmps.DataSource as List<Employee>)[gViewEmps.GetDataSourceRowIndex(rowHandle)]);
                }
            }

            List<int> ids= empList.ConvertAll(emp => emp.id);

            if (ids != null && ids.Count > 0)
            {
                return new EmployeeBLL().GetSelectedEmployees(ids);
            }

            return new List<Employee>();
        }

        /// <summary>
        /// Shows the chosen week's first and last day as yy/MM/dd. This is skipped while
        /// SelectedValue is null, as it can be while the list is rebound.
        /// </summary>
        private void comWeekly_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comWeekly.SelectedValue != null)
            {
                var weekTime = PeriodHelper.GetFirstEndDayOfWeek((int)numWeeklyYear.Value, Convert.ToInt32(comWeekly.SelectedValue), CultureInfo.InvariantCulture);
                labWeeklyYear.Text = weekTime.Item1.ToString("yy/MM/dd") + "-" + weekTime.Item2.ToString("yy/MM/dd");
            }
        }

        /// <summary>
        /// The preview spans 14 days from the chosen week's first day (start plus 13), so a period
        /// starting on the 7th reads through the 20th. PeriodHelper's end date is not used here.
        /// </summary>
        private void comBeweekly_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comBeweekly.SelectedValue != null)
            {
                var weekTime = PeriodHelper.GetFirstEndDayOfWeek((int)numBeWeeklyYear.Value, Convert.ToInt32(comBeweekly.SelectedValue), CultureInfo.InvariantCulture);
                labBeWeeklyYear.Text = weekTime.Item1.ToString("yy/MM/dd") + "-" + weekTime.Item1.AddDays(13).ToString("yy/MM/dd");
            }
        }

        /// <summary>
        /// The date editors' values go into every filter, and CallBack may later replace them per
        /// employee. Year and period keep 0 for Hourly and for any group not listed. Otherwise
        /// period is the selected key: a week number, a semimonth code from 1 to 24, or a month
        /// from 1 to 12.
        /// </summary>
        public BaseFilterClass GetFilter()
        {
            Filter2Class filter = new Filter2Class();

            filter.SelectedEmpIds = GetSelectedEmpIds();
            filter.SelectedEmps = GetSelectedEmployees();
            filter.DateFrom = dEditFrom.DateTime.Date;
            // A day chosen in To ends at 23:59:59 of that day: the next midnight minus one second.
            filter.DateTo = dEditTo.DateTime.Date.AddDays(1).AddSeconds(-1);

            int year = 0;
            int period = 0;
            // A group must be selected, because unboxing a null SelectedValue throws.
            filter.PeriodType = (BelviFen.UI.PayAlgorithm.Algorithm.CalculateType)comEmpGroup.SelectedValue;
            switch (filter.PeriodType)
            {
                case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Weekly:
                    year = (int)numWeeklyYear.Value;
                    period = Convert.ToInt32(comWeekly.SelectedValue);
                    break;
                case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Biweekly:
                    year = (int)numBeWeeklyYear.Value;
                    period = Convert.ToInt32(comBeweekly.SelectedValue);
                    break;
                case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Semimonthly:
                    year = (int)numSemiMonthlyYear.Value;
                    period = Convert.ToInt32(comSemimonthly.SelectedValue);
                    break;
                case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Monthly:
                    year = (int)numMonthlyYear.Value;
                    period = Convert.ToInt32(comMonthly.SelectedValue);
                    break;
            }
            filter.year = year;
            filter.period = period;

            return filter;
        }

        /// <summary>
        /// Builds dicSalarySetting for every salary employee. It stores the first non-department
        /// setting whose pin matches, or else the first inherited setting. The locals departs and
        /// dicDSalarySetting shadow the fields and are freshly loaded here. Dictionary.Add throws
        /// if the same pin appears twice.
        /// </summary>
        private void LoadRule()
        {

            List<Employee> emps = empBLL.GetSalaryEmployees();
            List<Department> departs = depBll.GetAllDepartment();
            Dictionary<int, SalarySetting> dicDSalarySetting = salsBll.GetAllDepartmentSalarySettings(departs);
            List<SalarySetting> eSalarySetting = salsBll.GetAllEmployeesSalarySettings();


            // Clears and reuses the same dictionary object when LoadRule runs again.
            if (dicSalarySetting != null) dicSalarySetting.Clear();
            else
            {
                dicSalarySetting = new Dictionary<string, SalarySetting>();
            }
            emps.ForEach(itemEmp =>
            {
                itemEmp.department = departs.Find(dep => itemEmp.department != null && dep.id == itemEmp.department.id);
                var es = eSalarySetting.Find(setting => !setting.forDepartment && setting.ePin == itemEmp.emp_pin);

                if (es != null)
                {
                    dicSalarySetting.Add(itemEmp.emp_pin, es);
                }
                else
                {
                    var ds = salsBll.GetInheritedSalarySetting(dicDSalarySetting, departs, itemEmp);
                    dicSalarySetting.Add(itemEmp.emp_pin, ds[0]);
                }
            });
        }

        /// <summary>
        /// Rewrites the filter's dates to one employee's own period for the filter's year and
        /// period. The filter is changed in place. It is left as it is for Hourly, and for an
        /// employee with nonzero emp_operationmode, no entry in dicSalarySetting, or a setting that
        /// does not enable the requested period type.
        /// </summary>
        public void CallBack(PayParams payParams)
        {
            Employee emp = payParams.emp;
            Filter2Class filter = payParams.filter;
            int year = filter.year;
            int period = filter.period;
            BelviFen.UI.PayAlgorithm.Algorithm.CalculateType type = payParams.type;

            switch (type)
            {
                case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Hourly:

                    break;
                case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Weekly:
                    if (emp.emp_operationmode != 0)
                        return;
                    if (!dicSalarySetting.ContainsKey(emp.emp_pin)) return;

                    SalarySetting sal = dicSalarySetting[emp.emp_pin];

                    if (!sal.isWeekly) return;
                    Tuple<DateTime, DateTime> weekTime = PeriodHelper.GetFirstEndDayOfWeek(year, period, CultureInfo.InvariantCulture);
                    // Moves the week's first day forward 0 to 6 days to the weekday w_StartFrom,
                    // compared as a DayOfWeek integer with Sunday as 0. Example: a first day of
                    // Friday (5) with w_StartFrom 1 gives (1+7-5)%7 = 3, which is Monday.
                    filter.DateFrom = weekTime.Item1.AddDays((sal.w_StartFrom + 7 - (int)weekTime.Item1.DayOfWeek) % 7);
                    // Seven calendar days, counting both ends, up to a second before the next week.
                    filter.DateTo = filter.DateFrom.AddDays(7).AddSeconds(-1);
                    break;
                case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Biweekly:

                    if (emp.emp_operationmode != 0)
                        return;
                    if (!dicSalarySetting.ContainsKey(emp.emp_pin)) return;

                    SalarySetting bsal = dicSalarySetting[emp.emp_pin];

                    if (!bsal.isBeweekly) return;
                    Tuple<DateTime, DateTime> bweekTime = PeriodHelper.GetFirstEndDayOfWeek(year, period, CultureInfo.InvariantCulture);
                    // Same weekday shift as the weekly case, using b_StartFrom.
                    filter.DateFrom = bweekTime.Item1.AddDays((bsal.b_StartFrom + 7 - (int)bweekTime.Item1.DayOfWeek) % 7);
                    // Fourteen calendar days, counting both ends, up to a second before the next
                    // period. This matches the preview built in comBeweekly_SelectedValueChanged.
                    filter.DateTo = filter.DateFrom.AddDays(14).AddSeconds(-1);

                    break;
                case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Semimonthly:
                    if (emp.emp_operationmode != 0)
                        return;
                    if (!dicSalarySetting.ContainsKey(emp.emp_pin)) return;

                    SalarySetting semiSal = dicSalarySetting[emp.emp_pin];

                    if (!semiSal.isSemimonthly) return;
                    // Codes above 24 return before any date is changed.
                    if (period > 24) return;

                    // Period 5 gives month 3 and, being odd, the A half; period 6 gives month 3
                    // and the B half.
                    int month = (period + 1) / 2;
                    // The A half runs from s_StartFrom_First up to one second before
                    // s_StartFrom_Second, so days 1 and 16 give the 1st at 00:00 to the 15th at
                    // 23:59:59. When s_StartFrom_Second is past the month's length, the end is one
                    // second before the last day's midnight: in a 30-day month it is the 29th at
                    // 23:59:59.
                    if (period % 2 == 1)
                    {
                        // s_StartFrom_First is used as a day without clamping, so it must exist in
                        // the month.
                        filter.DateFrom = new DateTime(year, month, semiSal.s_StartFrom_First);

                        if (semiSal.s_StartFrom_Second > DateTime.DaysInMonth(year, month))
                        {
                            filter.DateTo = new DateTime(year, month, DateTime.DaysInMonth(year, month));
                            filter.DateTo = filter.DateTo.AddSeconds(-1);
                        }
                        else
                        {
                            filter.DateTo = new DateTime(year, month, semiSal.s_StartFrom_Second).AddSeconds(-1);
                        }
                    }
                    else
                    {
                        // The B half runs up to one second before the first start day of the next
                        // month. Example: s_StartFrom_First 1 ends it at the last day of the
                        // month, 23:59:59. s_StartFrom_First is used as a day without clamping, so
                        // it must exist in that month.
                        filter.DateTo = new DateTime(year, month, semiSal.s_StartFrom_First).AddMonths(1).AddSeconds(-1);
                        // The B half starts on s_StartFrom_Second, or on the last day of the month
                        // when that day does not exist, so 31 in a 30-day month starts on the
                        // 30th.
                        if (semiSal.s_StartFrom_Second > DateTime.DaysInMonth(year, month))
                        {
                            filter.DateFrom = new DateTime(year, month, DateTime.DaysInMonth(year, month));
                        }
                        else
                        {
                            filter.DateFrom = new DateTime(year, month, semiSal.s_StartFrom_Second);
                        }
                    }

                    break;
                case BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.Monthly:
                    if (emp.emp_operationmode != 0)
                        return;
                    if (!dicSalarySetting.ContainsKey(emp.emp_pin)) return;

                    SalarySetting ssal = dicSalarySetting[emp.emp_pin];

                    if (!ssal.isMonthly) return;

                    // Period is the month number here; codes above 12 return unchanged.
                    if (period > 12) return;


                    // When m_StartFrom is past the selected month's length, the start moves to the
                    // 1st of the next month; for December this is January of the next year. The
                    // end is then one second before m_StartFrom in that month, or its last day at
                    // 23:59:59. Example: m_StartFrom 31 in a 30-day month starts on the next
                    // month's 1st; if that month has 31 days, it ends on the 30th at 23:59:59.
                    if (ssal.m_StartFrom > DateTime.DaysInMonth(year, period))
                    {
                        filter.DateFrom = new DateTime(year, period, DateTime.DaysInMonth(year, period));
                        filter.DateFrom = filter.DateFrom.AddDays(1);
                        if (ssal.m_StartFrom > DateTime.DaysInMonth(filter.DateFrom.Year, filter.DateFrom.Month))
                        {
                            filter.DateTo = new DateTime(filter.DateFrom.Year, filter.DateFrom.Month, DateTime.DaysInMonth(filter.DateFrom.Year, filter.DateFrom.Month));
                            filter.DateTo = filter.DateTo.AddDays(1).AddSeconds(-1);
                        }
                        else
                        {
                            filter.DateTo = new DateTime(filter.DateFrom.Year, filter.DateFrom.Month, ssal.m_StartFrom).AddSeconds(-1);
                        }
                    }
                    else
                    {
                        // The end starts at one month and one day after DateFrom, minus a second;
                        // AddMonths clamps to the shorter month. If m_StartFrom exists in that
                        // month, the end becomes one second before that day. Example: m_StartFrom
                        // 1 in March ends on March 31 at 23:59:59. Example: m_StartFrom 31 in
                        // January reaches February's end at 23:59:59, and since 31 is past
                        // February's length that end is kept.
                        filter.DateFrom = new DateTime(year, period, ssal.m_StartFrom);
                        filter.DateTo = filter.DateFrom.AddMonths(1).AddDays(1).AddSeconds(-1);

                        if (ssal.m_StartFrom <= DateTime.DaysInMonth(filter.DateTo.Year, filter.DateTo.Month))
                        {
                            filter.DateTo = new DateTime(filter.DateTo.Year, filter.DateTo.Month, ssal.m_StartFrom).AddSeconds(-1);
                        }
                    }


                    break;
            }

            // Early returns above skip this write-back.
            payParams.filter = filter;

        }

    }
}
