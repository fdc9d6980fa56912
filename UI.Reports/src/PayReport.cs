/*
 * Builds a payroll report with one data row per payroll record, grouped by department and then by
 * employee, plus extra value columns created as the data reveals them. The public GetReportData
 * sorts and numbers the selected employees into empIndex, builds the fixed schema with
 * InitDataTable, reads payroll records, and hands them to the private GetReportData, which adds
 * the rows, the extra columns and their Detail and ReportFooter labels. InitReport must then be
 * called with that same table to set grouping, bindings, summaries, captions and the header
 * layout. The basicLen and empIndex fields carry state from the data step to the layout step, and
 * progress is reported through the Increase event at each stage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.Language;
using BelviFen.BLL.Payroll;
using BelviFen.BLL.HR;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;

namespace UI.Reports
{
    /// <summary>
    /// The report's state lives in the instance between calls: empIndex, basicLen and every label
    /// added to the Detail and ReportFooter bands. The table built by GetReportData is the one
    /// InitReport binds to, so both calls work on the same instance.
    /// </summary>
    public class PayReport : XtraReport
    {
        /// <summary>
        /// Localised strings for captions; the second argument to GetString is the text used when a
        /// key has no entry.
        /// </summary>
        protected ResourcesManagement crm = Language.GetLanguageRes();
        /// <summary>
        /// Fixed column count of the table schema. Each dynamic column's slot index is
        /// Columns.Count minus this value, taken just before the column is added, so the first
        /// extra column gets slot 0.
        /// </summary>
        private int basicLen = 11;
        /// <summary>
        /// Maps each selected employee's emp_pin to its zero-based position after sorting. The
        /// private GetReportData reads it to fill eIndex, so it must be filled before rows are
        /// built.
        /// </summary>
        private Dictionary<string, int> empIndex = new Dictionary<string, int>();

        /// <summary>
        /// Raised at the schema, read and analyze stages with a ProgressEvents carrying the stage,
        /// a maximum and a current value. Handlers run synchronously inside the data-building
        /// calls.
        /// </summary>
        public event EventHandler<ProgressEvents> Increase;
        /// <summary>
        /// Raises Increase for any subscribers; with none attached the null check makes it a no-op.
        /// </summary>
        private void OnIncrease(ProgressEvents e)
        {
            if (Increase != null)
            {
                Increase(this, e);
            }
        }

        /// <summary>
        /// The four formula labels are only layout templates. They stay hidden, and copies of their
        /// position, size, borders, font and alignment are made for each dynamic column.
        /// </summary>
        public PayReport()
        {
            // Creates every band and control, including the four templates, so it must run before
            // they are hidden.
            InitializeComponent();
            formula1.Visible = false;
            formula1_Value.Visible = false;
            formula2.Visible = false;
            formula2_Value.Visible = false;
        }

        /// <summary>
        /// Builds the empty table with the fixed columns. Columns created without a type hold
        /// strings, which is the default DataColumn type.
        /// </summary>
        private DataTable InitDataTable()
        {
            // A new table per call, so each report build starts from the fixed schema only.
            var dt = new DataTable();
            dt.Columns.AddRange(new[]{
                new DataColumn("TimePeriod"),
                new DataColumn("DateStart", typeof(DateTime)),
                new DataColumn("DateEnd", typeof(DateTime)),
                new DataColumn("DateStartString"),
                new DataColumn("DateEndString"),
                new DataColumn("ePin"),
                new DataColumn("empName"),
                new DataColumn("dptCode"),
                new DataColumn("department"),
                new DataColumn("BasicSalary", typeof(decimal)),
                new DataColumn("TotalOtherEarnings", typeof(decimal)),
                new DataColumn("TotalOtherDeductions", typeof(decimal)),
                new DataColumn("NetPay", typeof(decimal)),
                new DataColumn("eIndex", typeof(long))
            });
            // basicLen is overwritten with the real fixed column count (14), so the initial 11
            // never takes effect once a table is built. GetReportData and InitReport both rely on
            // this to count the dynamic columns, so it must run before either.
            basicLen = dt.Columns.Count;

            // The table has no rows yet; the private GetReportData fills it and adds columns.
            return dt;
        }

        /// <summary>
        /// Builds one row per payroll record and grows the table and layout as it goes. Each new
        /// formula, reimbursement or repayment column also gets a label pair in the Detail band and
        /// a totals pair in the ReportFooter. Columns and labels are only ever added, never
        /// removed, so calling this again on the same report stacks more labels. A null table is
        /// returned as is; null record or employee lists count as empty.
        /// </summary>
        private DataTable GetReportData(DataTable data,List<PayrollRecord> prs,List<Employee> emps)
        {
            // The check comes before any layout work, so a null table adds no columns or labels.
            if (data == null) return data;
            if (prs == null) prs = new List<PayrollRecord>();
            if (emps == null) emps = new List<Employee>();
            // One-based count of records processed, used as the progress value.
            int pDataIndex = 0;
            // Each system key gets its own column: the first key seen is formula_-1, the next formula_-2.
            List<string> systemKeys = new List<string>();
            // Records are handled in list order, so the order in which columns first appear
            // decides their slots. Example: if the first record carries formulas with Ids 7 and 3,
            // column formula_7 takes slot 0 and formula_3 slot 1.
            foreach(var pr in prs)
            {
                pDataIndex++;
                // The result list is walked twice: first to assign system formulas and create
                // columns, then to write the row values.
                var frs = pr.FormulaResults.ToListExt();
                // Inside the lambda, return skips only the current result, like continue in a
                // loop.
                frs.ForEach(f => {
                    if (f.FormulaType == FormulaTypeEnum.IsSystem)
                    {
                        // systemKeys spans all records, so a key name gets the same negative Id in
                        // every record that carries it. Example: keys A then B give A Id -1 and B
                        // Id -2; a later record with B again finds index 1 and reuses -2.
                        if (!systemKeys.Contains(f.KeyName)) systemKeys.Add(f.KeyName);
                        // The result object itself is given a new Formula, so the row-filling pass
                        // sees it. Its caption comes from the resource key FormulaKey_ plus the
                        // key name, with an empty string as the fallback.
                        f.formula = new Formula()
                        {
                            Id = -1 - systemKeys.IndexOf(f.KeyName),
                            Name = crm.GetString("FormulaKey_" + f.KeyName, ""),
                            Enabled = true,
                            FormulaExpression = string.Empty,
                            FormulaType = (short)(FormulaTypeEnum.Normal),
                            IsSystem = true,
                            PaymentType = (short)PayTypeEnum.OtherEarning
                        };
                    }
                    // Results without a formula get no column and no value; the same check is
                    // repeated when the row is filled.
                    if (f.formula == null)
                    {
                        // Leaving here also skips column creation, so such a result never takes a
                        // layout slot.
                        return;
                    }

                    // The column name doubles as the "already laid out" flag. The first record
                    // that carries a formula creates its column and labels; later records reuse
                    // them.
                    if (!data.Columns.Contains("formula_" + f.formula.Id))
                    {
                        // The number of extra columns added so far, because basicLen holds the
                        // fixed column count. An even index goes in the left slot (formula1
                        // template) and an odd one in the right slot (formula2 template). The row
                        // is index / 2. Example: with 14 fixed columns and 3 extras, index 3 is
                        // the right slot of row 1, at Y = formula2.Y + 1 * 30.
                        int index = data.Columns.Count - basicLen;
                        // The column is added after index is computed, so index counts only the
                        // extra columns that existed before this one.
                        data.Columns.Add(new DataColumn("formula_" + f.formula.Id, typeof(decimal)));

                        // Two labels per column in the Detail band: a caption on the left and the
                        // bound value on the right.
                        var f_Label = new XRLabel();
                        var f_Value_Label = new XRLabel();
                        // Adding them to Detail.Controls makes them print once per data row,
                        // alongside the designer tables.
                        this.Detail.Controls.AddRange(new XRControl[] { f_Label, f_Value_Label });
                        // Odd slots use the right-hand template pair, which starts at X 363 for
                        // the caption and X 566 for the value.
                        if (index % 2 == 1)
                        {
                            // The template sits at Y 64 with height 30, so slot 1 lands at Y 64
                            // and slot 3 at 64 + 1 * 30 = 94, using integer division for index /
                            // 2.
                            f_Label.LocationF = new PointF(formula2.LocationF.X, formula2.LocationF.Y + index / 2 * formula2.HeightF);
                            f_Label.WidthF = formula2.WidthF;
                            f_Label.HeightF = formula2.HeightF;
                            f_Label.Borders = formula2.Borders;
                            f_Label.Font = formula2.Font;
                            f_Label.TextAlignment = formula2.TextAlignment;

                            f_Value_Label.LocationF = new PointF(formula2_Value.LocationF.X, formula2_Value.LocationF.Y + index / 2 * formula2_Value.HeightF);
                            f_Value_Label.WidthF = formula2_Value.WidthF;
                            f_Value_Label.HeightF = formula2_Value.HeightF;
                            f_Value_Label.Borders = formula2_Value.Borders;
                            f_Value_Label.Font = formula2_Value.Font;
                            f_Value_Label.TextAlignment = formula2_Value.TextAlignment;
                        }
                        else
                        {
                            // Even slots use the left-hand pair at X 0 and X 203. Slot 0 sits at Y
                            // 64 and slot 2 at Y 94, so each row of the grid holds two columns.
                            f_Label.LocationF = new PointF(formula1.LocationF.X, formula1.LocationF.Y + index / 2 * formula1.HeightF);
                            f_Label.WidthF = formula1.WidthF;
                            f_Label.HeightF = formula1.HeightF;
                            f_Label.Borders = formula1.Borders;
                            f_Label.Font = formula1.Font;
                            f_Label.TextAlignment = formula1.TextAlignment;

                            f_Value_Label.LocationF = new PointF(formula1_Value.LocationF.X, formula1_Value.LocationF.Y + index / 2 * formula1_Value.HeightF);
                            f_Value_Label.WidthF = formula1_Value.WidthF;
                            f_Value_Label.HeightF = formula1_Value.HeightF;
                            f_Value_Label.Borders = formula1_Value.Borders;
                            f_Value_Label.Font = formula1_Value.Font;
                            f_Value_Label.TextAlignment = formula1_Value.TextAlignment;
                        }

                        // The value label binds to the new column with two decimals; the caption
                        // is the formula name at the time the column is first seen.
                        f_Value_Label.DataBindings.Add("Text", data, "formula_" + f.formula.Id, "{0:#0.00}");
                        // Later records with a different name for the same Id do not change the
                        // caption.
                        f_Label.Text = f.formula.Name;

                        // A second label pair is created for the report totals, independent of the
                        // Detail pair.
                        var ff_Label = new XRLabel();
                        var ff_Value_Label = new XRLabel();
                        // ReportFooter prints once after all rows, so these labels show a single
                        // total per column.
                        this.ReportFooter.Controls.AddRange(new XRControl[] { ff_Label, ff_Value_Label });
                        if (index % 2 == 1)
                        {
                            // Footer copies sit below the fixed totals table, offset by one totals
                            // row height, and use the same left/right and row scheme as the Detail
                            // band.
                            ff_Label.LocationF = new PointF(formula2.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula2.HeightF);
                            ff_Label.WidthF = formula2.WidthF;
                            ff_Label.HeightF = formula2.HeightF;
                            ff_Label.Borders = formula2.Borders;
                            ff_Label.Font = formula2.Font;
                            ff_Label.TextAlignment = formula2.TextAlignment;

                            ff_Value_Label.LocationF = new PointF(formula2_Value.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula2_Value.HeightF);
                            ff_Value_Label.WidthF = formula2_Value.WidthF;
                            ff_Value_Label.HeightF = formula2_Value.HeightF;
                            ff_Value_Label.Borders = formula2_Value.Borders;
                            ff_Value_Label.Font = formula2_Value.Font;
                            ff_Value_Label.TextAlignment = formula2_Value.TextAlignment;
                        }
                        else
                        {
                            // With xrTable4 at Y 12 and a totals row 30 high, slots 0 and 1 sit at
                            // Y 42 and slots 2 and 3 at Y 72.
                            ff_Label.LocationF = new PointF(formula1.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula1.HeightF);
                            ff_Label.WidthF = formula1.WidthF;
                            ff_Label.HeightF = formula1.HeightF;
                            ff_Label.Borders = formula1.Borders;
                            ff_Label.Font = formula1.Font;
                            ff_Label.TextAlignment = formula1.TextAlignment;

                            ff_Value_Label.LocationF = new PointF(formula1_Value.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula1_Value.HeightF);
                            ff_Value_Label.WidthF = formula1_Value.WidthF;
                            ff_Value_Label.HeightF = formula1_Value.HeightF;
                            ff_Value_Label.Borders = formula1_Value.Borders;
                            ff_Value_Label.Font = formula1_Value.Font;
                            ff_Value_Label.TextAlignment = formula1_Value.TextAlignment;
                        }

                        // Summaries run over the whole report, so the footer shows a sum of all the
                        // values bound, like the fixed totals in InitReport.
                        ff_Value_Label.Summary.Func = SummaryFunc.Sum;
                        ff_Value_Label.Summary.Running = SummaryRunning.Report;
                        ff_Value_Label.Summary.FormatString = "{0:#0.00}";
                        // This binding has no format argument; the summary's FormatString applies
                        // the two decimals.
                        ff_Value_Label.DataBindings.Add("Text", data, "formula_" + f.formula.Id);
                        // The footer caption is the same formula name as the Detail caption.
                        ff_Label.Text = f.formula.Name;
                    }
                });

                // The column appears only once some record has a positive total. Rows added before
                // that have no value in it and stay DBNull.
                if (pr.ReimbursementTotal > 0 && !data.Columns.Contains("reimbursement"))
                {
                    // Taken from the current column count, so reimbursement follows whatever
                    // formula columns this and earlier records created. Example: with three
                    // formula columns already added, reimbursement gets slot 3, the right-hand
                    // pair of the second row.
                    int index = data.Columns.Count - basicLen;
                    // Checked before adding, so only the first record with a positive total
                    // creates the column and labels.
                    data.Columns.Add(new DataColumn("reimbursement", typeof(decimal)));

                    var f_Label = new XRLabel();
                    var f_Value_Label = new XRLabel();
                    // Same Detail placement scheme as formula columns, using the computed slot.
                    this.Detail.Controls.AddRange(new XRControl[] { f_Label, f_Value_Label });
                    if (index % 2 == 1)
                    {
                        f_Label.LocationF = new PointF(formula2.LocationF.X, formula2.LocationF.Y + index / 2 * formula2.HeightF);
                        f_Label.WidthF = formula2.WidthF;
                        f_Label.HeightF = formula2.HeightF;
                        f_Label.Borders = formula2.Borders;
                        f_Label.Font = formula2.Font;
                        f_Label.TextAlignment = formula2.TextAlignment;

                        f_Value_Label.LocationF = new PointF(formula2_Value.LocationF.X, formula2_Value.LocationF.Y + index / 2 * formula2_Value.HeightF);
                        f_Value_Label.WidthF = formula2_Value.WidthF;
                        f_Value_Label.HeightF = formula2_Value.HeightF;
                        f_Value_Label.Borders = formula2_Value.Borders;
                        f_Value_Label.Font = formula2_Value.Font;
                        f_Value_Label.TextAlignment = formula2_Value.TextAlignment;
                    }
                    else
                    {
                        f_Label.LocationF = new PointF(formula1.LocationF.X, formula1.LocationF.Y + index / 2 * formula1.HeightF);
                        f_Label.WidthF = formula1.WidthF;
                        f_Label.HeightF = formula1.HeightF;
                        f_Label.Borders = formula1.Borders;
                        f_Label.Font = formula1.Font;
                        f_Label.TextAlignment = formula1.TextAlignment;

                        f_Value_Label.LocationF = new PointF(formula1_Value.LocationF.X, formula1_Value.LocationF.Y + index / 2 * formula1_Value.HeightF);
                        f_Value_Label.WidthF = formula1_Value.WidthF;
                        f_Value_Label.HeightF = formula1_Value.HeightF;
                        f_Value_Label.Borders = formula1_Value.Borders;
                        f_Value_Label.Font = formula1_Value.Font;
                        f_Value_Label.TextAlignment = formula1_Value.TextAlignment;
                    }

                    // The value label shows the record's reimbursement total with two decimals.
                    f_Value_Label.DataBindings.Add("Text", data, "reimbursement", "{0:#0.00}");
                    // Caption from resources, with Reimbursement as the fallback text.
                    f_Label.Text = crm.GetString("TipReimbursement", "Reimbursement");

                    var ff_Label = new XRLabel();
                    var ff_Value_Label = new XRLabel();
                    // Footer totals for reimbursement, placed below the fixed totals row like the
                    // formula totals.
                    this.ReportFooter.Controls.AddRange(new XRControl[] { ff_Label, ff_Value_Label });
                    if (index % 2 == 1)
                    {
                        ff_Label.LocationF = new PointF(formula2.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula2.HeightF);
                        ff_Label.WidthF = formula2.WidthF;
                        ff_Label.HeightF = formula2.HeightF;
                        ff_Label.Borders = formula2.Borders;
                        ff_Label.Font = formula2.Font;
                        ff_Label.TextAlignment = formula2.TextAlignment;

                        ff_Value_Label.LocationF = new PointF(formula2_Value.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula2_Value.HeightF);
                        ff_Value_Label.WidthF = formula2_Value.WidthF;
                        ff_Value_Label.HeightF = formula2_Value.HeightF;
                        ff_Value_Label.Borders = formula2_Value.Borders;
                        ff_Value_Label.Font = formula2_Value.Font;
                        ff_Value_Label.TextAlignment = formula2_Value.TextAlignment;
                    }
                    else
                    {
                        ff_Label.LocationF = new PointF(formula1.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula1.HeightF);
                        ff_Label.WidthF = formula1.WidthF;
                        ff_Label.HeightF = formula1.HeightF;
                        ff_Label.Borders = formula1.Borders;
                        ff_Label.Font = formula1.Font;
                        ff_Label.TextAlignment = formula1.TextAlignment;

                        ff_Value_Label.LocationF = new PointF(formula1_Value.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula1_Value.HeightF);
                        ff_Value_Label.WidthF = formula1_Value.WidthF;
                        ff_Value_Label.HeightF = formula1_Value.HeightF;
                        ff_Value_Label.Borders = formula1_Value.Borders;
                        ff_Value_Label.Font = formula1_Value.Font;
                        ff_Value_Label.TextAlignment = formula1_Value.TextAlignment;
                    }

                    // Sums the reimbursement column over the whole report.
                    ff_Value_Label.Summary.Func = SummaryFunc.Sum;
                    ff_Value_Label.Summary.Running = SummaryRunning.Report;
                    ff_Value_Label.Summary.FormatString = "{0:#0.00}";
                    ff_Value_Label.DataBindings.Add("Text", data, "reimbursement");
                    // Same caption key as the Detail label.
                    ff_Label.Text = crm.GetString("TipReimbursement", "Reimbursement");
                }
                // Repayment follows the same rule as reimbursement, taking the next slot after
                // whatever has been added so far.
                if (pr.RepaymentTotal > 0 && !data.Columns.Contains("repayment"))
                {
                    // Like reimbursement, the slot comes from the current column count. Example:
                    // with no formula columns and reimbursement in slot 0, repayment takes slot 1
                    // on the right.
                    int index = data.Columns.Count - basicLen;
                    // Created only once, by the first record whose repayment total is positive.
                    data.Columns.Add(new DataColumn("repayment", typeof(decimal)));

                    var f_Label = new XRLabel();
                    var f_Value_Label = new XRLabel();
                    // Detail labels follow the same slot scheme as the other extra columns.
                    this.Detail.Controls.AddRange(new XRControl[] { f_Label, f_Value_Label });
                    if (index % 2 == 1)
                    {
                        f_Label.LocationF = new PointF(formula2.LocationF.X, formula2.LocationF.Y + index / 2 * formula2.HeightF);
                        f_Label.WidthF = formula2.WidthF;
                        f_Label.HeightF = formula2.HeightF;
                        f_Label.Borders = formula2.Borders;
                        f_Label.Font = formula2.Font;
                        f_Label.TextAlignment = formula2.TextAlignment;

                        f_Value_Label.LocationF = new PointF(formula2_Value.LocationF.X, formula2_Value.LocationF.Y + index / 2 * formula2_Value.HeightF);
                        f_Value_Label.WidthF = formula2_Value.WidthF;
                        f_Value_Label.HeightF = formula2_Value.HeightF;
                        f_Value_Label.Borders = formula2_Value.Borders;
                        f_Value_Label.Font = formula2_Value.Font;
                        f_Value_Label.TextAlignment = formula2_Value.TextAlignment;
                    }
                    else
                    {
                        f_Label.LocationF = new PointF(formula1.LocationF.X, formula1.LocationF.Y + index / 2 * formula1.HeightF);
                        f_Label.WidthF = formula1.WidthF;
                        f_Label.HeightF = formula1.HeightF;
                        f_Label.Borders = formula1.Borders;
                        f_Label.Font = formula1.Font;
                        f_Label.TextAlignment = formula1.TextAlignment;

                        f_Value_Label.LocationF = new PointF(formula1_Value.LocationF.X, formula1_Value.LocationF.Y + index / 2 * formula1_Value.HeightF);
                        f_Value_Label.WidthF = formula1_Value.WidthF;
                        f_Value_Label.HeightF = formula1_Value.HeightF;
                        f_Value_Label.Borders = formula1_Value.Borders;
                        f_Value_Label.Font = formula1_Value.Font;
                        f_Value_Label.TextAlignment = formula1_Value.TextAlignment;
                    }

                    // Bound to the repayment column with two decimals.
                    f_Value_Label.DataBindings.Add("Text", data, "repayment", "{0:#0.00}");
                    // Caption from resources, with Repayment as the fallback.
                    f_Label.Text = crm.GetString("TipRepayment", "Repayment");

                    var ff_Label = new XRLabel();
                    var ff_Value_Label = new XRLabel();
                    // Footer totals for repayment use the same offsets below xrTable4.
                    this.ReportFooter.Controls.AddRange(new XRControl[] { ff_Label, ff_Value_Label });
                    if (index % 2 == 1)
                    {
                        ff_Label.LocationF = new PointF(formula2.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula2.HeightF);
                        ff_Label.WidthF = formula2.WidthF;
                        ff_Label.HeightF = formula2.HeightF;
                        ff_Label.Borders = formula2.Borders;
                        ff_Label.Font = formula2.Font;
                        ff_Label.TextAlignment = formula2.TextAlignment;

                        ff_Value_Label.LocationF = new PointF(formula2_Value.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula2_Value.HeightF);
                        ff_Value_Label.WidthF = formula2_Value.WidthF;
                        ff_Value_Label.HeightF = formula2_Value.HeightF;
                        ff_Value_Label.Borders = formula2_Value.Borders;
                        ff_Value_Label.Font = formula2_Value.Font;
                        ff_Value_Label.TextAlignment = formula2_Value.TextAlignment;
                    }
                    else
                    {
                        ff_Label.LocationF = new PointF(formula1.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula1.HeightF);
                        ff_Label.WidthF = formula1.WidthF;
                        ff_Label.HeightF = formula1.HeightF;
                        ff_Label.Borders = formula1.Borders;
                        ff_Label.Font = formula1.Font;
                        ff_Label.TextAlignment = formula1.TextAlignment;

                        ff_Value_Label.LocationF = new PointF(formula1_Value.LocationF.X, xrTable4.LocationF.Y + TipPayPeriodTotals.HeightF + index / 2 * formula1_Value.HeightF);
                        ff_Value_Label.WidthF = formula1_Value.WidthF;
                        ff_Value_Label.HeightF = formula1_Value.HeightF;
                        ff_Value_Label.Borders = formula1_Value.Borders;
                        ff_Value_Label.Font = formula1_Value.Font;
                        ff_Value_Label.TextAlignment = formula1_Value.TextAlignment;
                    }

                    // A report-wide sum of the repayment column.
                    ff_Value_Label.Summary.Func = SummaryFunc.Sum;
                    ff_Value_Label.Summary.Running = SummaryRunning.Report;
                    ff_Value_Label.Summary.FormatString = "{0:#0.00}";
                    ff_Value_Label.DataBindings.Add("Text", data, "repayment");
                    // Same caption key as the Detail label.
                    ff_Label.Text = crm.GetString("TipRepayment", "Repayment");
                }

                // An employee missing from the list leaves name and department blank and puts the
                // row under group index 0.
                var emp = emps.Find(em => em.emp_pin == pr.ePin);

                // NewRow uses the current schema, which already includes any columns this record
                // has just created.
                var dr = data.NewRow();
                dr["TimePeriod"] = pr.TimePeriod;
                dr["DateStart"] = pr.DateStart;
                dr["DateEnd"] = pr.DateEnd;
                // Formatted string copies of both dates, made with the same GetReportDateString
                // used by the date bindings.
                dr["DateStartString"] = pr.DateStart.GetReportDateString();
                dr["DateEndString"] = pr.DateEnd.GetReportDateString();
                dr["ePin"] = pr.ePin;
                dr["empName"] = emp == null ? "" : emp.emp_Name.ToString();
                // A missing employee or department gives an empty code, so those rows share one
                // department group.
                dr["dptCode"] = emp == null || emp.department == null ? "" : emp.department.dept_code.ToString();
                dr["department"] = emp == null || emp.department == null ? "" : emp.department.dept_name;
                dr["BasicSalary"] = pr.BasicSalary;
                dr["TotalOtherEarnings"] = pr.TotalOtherEarnings;
                dr["TotalOtherDeductions"] = pr.TotalOtherDeductions;
                dr["NetPay"] = pr.NetPay;
                // eIndex is the employee's position in the pin-sorted selection. Grouping on it
                // keeps each employee's periods together in pin order. emps here is the selection
                // that filled empIndex, so a found employee always has an entry.
                dr["eIndex"] = emp == null ? 0 : (long)empIndex[emp.emp_pin];
                // Second pass over the same results; system results now carry the Formula assigned
                // in the first pass.
                frs.ForEach(f =>
                {
                    if (f.formula == null)
                    {
                        return;
                    }
                    // This assumes the column exists, which holds because the first pass over frs
                    // added it for every result with a formula.
                    dr["formula_" + f.formula.Id] = f.Result;
                });
                // Once the column exists, every later row gets the record's total even when it is
                // zero. Example: totals 0, 5, 0 across three records create the column at the
                // second record; the first row stays DBNull, the second holds 5 and the third
                // holds 0.
                if (data.Columns.Contains("reimbursement"))
                {
                    dr["reimbursement"] = pr.ReimbursementTotal;
                }
                // Same rule as reimbursement: rows before the column was created are left without
                // a value.
                if (data.Columns.Contains("repayment"))
                {
                    dr["repayment"] = pr.RepaymentTotal;
                }
                // The row is added only after all of its values are set.
                data.Rows.Add(dr);

                // Reports one step per record, so Value runs 1..prs.Count.
                OnIncrease(new ProgressEvents()
                {
                    Period = ReportViewPeriod.AnalyzeData,
                    MaxValue = prs.Count,
                    Value = pDataIndex
                });
            }
            // Returns the same table instance it was given, now holding one row per record.
            return data;
        }

        /// <summary>
        /// Sorts the selection by pin, numbers the employees, then loads payroll records. With
        /// CalculateType None, all employees are fetched in one call. Otherwise they are fetched
        /// one at a time, and the callback gets a PayParams first.
        /// </summary>
        public DataTable GetReportData(Filter2Class filter, BelviFen.UI.PayAlgorithm.Algorithm.CalculateType type = BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.None, Action<PayParams> callback=null)
        {
            // Two pins that both parse as long compare numerically, so "9" comes before "10".
            // Otherwise they compare as strings.
            filter.SelectedEmps.Sort((a, b) => {
                // Pins are compared as read, with no trimming or normalising.
                var aPin = a.emp_pin;
                var bPin = b.emp_pin;

                long aPinLong;
                long bPinLong;

                // Both pins must parse for the numeric path; if either fails, the pair is compared
                // as strings. Example: "9" and "10" give -1, while "9" and "A1" go through
                // string.Compare.
                if (long.TryParse(aPin, out aPinLong) && long.TryParse(bPin, out bPinLong))
                {
                    // Three-way result in the form List.Sort expects: positive, zero or negative.
                    if (aPinLong > bPinLong)
                    {
                        return 1;
                    }
                    else if (aPinLong == bPinLong)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    // string.Compare with no options uses the current culture's rules.
                    return string.Compare(aPin, bPin);
                }

            });

            // The index follows the sorted order. empIndex is never cleared, and Dictionary.Add
            // throws on a pin that is already present, including one repeated in the selection.
            filter.SelectedEmps.ForEach(emp =>
            {
                // The value is the count before adding, so positions run 0, 1, 2 in sorted order.
                // Example: sorted pins "3", "9", "10" map to 0, 1 and 2.
                empIndex.Add(emp.emp_pin, empIndex.Count);
            });
            // None reads every selected employee in one call and uses no callback.
            if (type == BelviFen.UI.PayAlgorithm.Algorithm.CalculateType.None)
            {
                // Init schema
                var dt = InitDataTable();
                // The schema stage counts as a single step, so MaxValue and Value are both 1.
                OnIncrease(new ProgressEvents()
                {
                    Period = ReportViewPeriod.InitDataSchema,
                    MaxValue = 1,
                    Value = 1
                });

                //get data

                List<PayrollRecord> list = new PayrollRecordBLL().getPayrollRecords(filter.SelectedEmps, filter.DateFrom, filter.DateTo);
                // The read stage also counts as one step on this path.
                OnIncrease(new ProgressEvents()
                {
                    Period = ReportViewPeriod.ReadDataFromDataService,
                    MaxValue = 1,
                    Value = 1
                });

                // The selection is passed for the name and department lookup of each row.
                return GetReportData(dt, list, filter.SelectedEmps);
            }
            else
            {
                // Init schema
                var dt = InitDataTable();
                // Schema progress is the same as on the None path.
                OnIncrease(new ProgressEvents()
                {
                    Period = ReportViewPeriod.InitDataSchema,
                    MaxValue = 1,
                    Value = 1
                });

                // Records from all employees are collected here in selection order before any rows
                // are built.
                List<PayrollRecord> prs = new List<PayrollRecord>();
                // One PayrollRecordBLL instance serves every per-employee read.
                PayrollRecordBLL prBLL = new PayrollRecordBLL();

                // One-based count of employees read so far, used as the progress value.
                int readCount = 0;
                filter.SelectedEmps.ForEach(emp =>
                {
                    readCount++;
                    // A PayParams is built per employee with that employee, the calculate type and
                    // the filter, and the callback receives it.
                    var pa = new PayParams()
                    {
                        emp = emp,
                        type = type,
                        filter = filter
                    };
                    // The callback runs before each employee's records are read. The read uses
                    // pa.filter's dates, so it sees whatever the callback has done to that filter.
                    if (callback != null)
                    {
                        callback(pa);
                    }

                    // Each read gets a one-element list, so records are appended employee by
                    // employee in sorted pin order.
                    prs.AddRange(prBLL.getPayrollRecords(new List<Employee>() { emp }, pa.filter.DateFrom, pa.filter.DateTo));

                    // Per-employee progress, followed by a final event at full count that also
                    // covers an empty selection.
                    OnIncrease(new ProgressEvents()
                    {
                        Period = ReportViewPeriod.ReadDataFromDataService,
                        MaxValue = filter.SelectedEmps.Count,
                        Value = readCount
                    });
                });
                // With an empty selection the loop raises nothing, and this event reports 0 of 0.
                OnIncrease(new ProgressEvents()
                {
                    Period = ReportViewPeriod.ReadDataFromDataService,
                    MaxValue = filter.SelectedEmps.Count,
                    Value = filter.SelectedEmps.Count
                });

                // Rows are built only after every employee has been read.
                return GetReportData(dt, prs, filter.SelectedEmps);
            }
        }

        /// <summary>
        /// Must run after GetReportData has filled the table. The dynamic column count is taken
        /// from it, and the bindings target its columns.
        /// </summary>
        public void InitReport(DataTable data)
        {
            // Department is the outer group, ascending by code. Employees are grouped inside it by
            // eIndex.
            DepartmentGroupHeader.GroupFields.Add(new GroupField("dptCode", XRColumnSortOrder.Ascending));

            // Employees are grouped inside each department by their eIndex value.
            JobNumberGroupHeader.GroupFields.Add(new GroupField("eIndex"));
            // The hidden templates are moved to the band origin so they take no height. Dynamic
            // labels were already placed from their old positions.
            formula1.LocationF = new PointF(0, 0);
            // Moving them clears the band area below the fixed tables for the next step.
            formula1_Value.LocationF = new PointF(0, 0);
            formula2.LocationF = new PointF(0, 0);
            formula2_Value.LocationF = new PointF(0, 0);
            // Count of extra columns; the table must be the one GetReportData filled so that
            // basicLen matches.
            var index = data.Columns.Count - basicLen;
            // With no formula, reimbursement or repayment column, the Detail band drops one
            // template row. Example: 94 - 30 = 64, just the title and value tables.
            if (index==0)
            {
                // Only the case with no extra columns shrinks the band; with extra columns the
                // designed height stays as it is.
                this.Detail.HeightF = this.Detail.HeightF - formula1.HeightF;
            }
            // Header cells for the employee group: name, ePin and department name.
            EmpName.DataBindings.Add("Text", data, "empName");
            JobNumber.DataBindings.Add("Text", data, "ePin");
            Department.DataBindings.Add("Text", data, "department");

            PayPeriod.DataBindings.Add("Text", data, "TimePeriod");
            // DateStart and DateEnd are bound as raw DateTime values; the EvaluateBinding handlers
            // turn them into report date strings.
            DateFrom.DataBindings.Add("Text", data, "DateStart");
            DateTo.DataBindings.Add("Text", data, "DateEnd");

            // Per-row money values are shown with two decimals.
            BasicSalary.DataBindings.Add("Text", data, "BasicSalary", "{0:#0.00}");
            OtherEarnings.DataBindings.Add("Text", data, "TotalOtherEarnings", "{0:#0.00}");
            OtherDeductions.DataBindings.Add("Text", data, "TotalOtherDeductions", "{0:#0.00}");
            ActualPay.DataBindings.Add("Text", data, "NetPay", "{0:#0.00}");

            // Each fixed total sums its column over the whole report and formats it with two
            // decimals.
            TotalBasicSalary.Summary.Func = SummaryFunc.Sum;
            TotalBasicSalary.Summary.Running = SummaryRunning.Report;
            TotalBasicSalary.Summary.FormatString = "{0:#0.00}";
            TotalBasicSalary.DataBindings.Add("Text", data, "BasicSalary");

            TotalOtherEarnings.Summary.Func = SummaryFunc.Sum;
            TotalOtherEarnings.Summary.Running = SummaryRunning.Report;
            TotalOtherEarnings.Summary.FormatString = "{0:#0.00}";
            TotalOtherEarnings.DataBindings.Add("Text", data, "TotalOtherEarnings");

            TotalOtherDeductions.Summary.Func = SummaryFunc.Sum;
            TotalOtherDeductions.Summary.Running = SummaryRunning.Report;
            TotalOtherDeductions.Summary.FormatString = "{0:#0.00}";
            TotalOtherDeductions.DataBindings.Add("Text", data, "TotalOtherDeductions");

            TotalPay.Summary.Func = SummaryFunc.Sum;
            TotalPay.Summary.Running = SummaryRunning.Report;
            TotalPay.Summary.FormatString = "{0:#0.00}";
            // The pay total sums NetPay over every row.
            TotalPay.DataBindings.Add("Text", data, "NetPay");

            // The header title takes the report's DisplayName.
            PageTitle.Text = DisplayName;
            // The timestamp is taken when InitReport runs, not when the report is printed.
            PageDateTime.Text = crm.GetString("TipPageDateTime", "") + DateTimeExtend.GetReportDateTimeString(DateTime.Now);

            // Replaces the designer's page number format with the localised one.
            PageInfo.Format = crm.GetString("TipPageInfo", "");

            // Captions for the employee header row, each with an empty fallback.
            TipJobNumber.Text = crm.GetString("TipJobNumber", "");
            TipEmpName.Text = crm.GetString("TipFullName", "");
            TipDepartment.Text = crm.GetString("TipDepartment", "");

            // Captions for the period table; most have English fallbacks, while TipActualPay falls
            // back to empty.
            TipPayPeriod.Text = crm.GetString("TipPayPeriod", "Pay Period");
            TipDateFrom.Text = crm.GetString("TipDateFrom", "From");
            TipDateEnd.Text = crm.GetString("TipDateEnd", "To");
            TipBasicSalary.Text = crm.GetString("TipBasicSalary", "Basic Salary");
            TipOtherEarnings.Text = crm.GetString("TipOtherEarnings", "Other Earnings");
            TipOtherDeductions.Text = crm.GetString("TipOtherDeductions", "Other Deductions");
            TipActualPay.Text = crm.GetString("TipActualPay", "");

            // Caption of the first cell of the fixed totals row.
            TipPayPeriodTotals.Text = crm.GetString("TipPayPeriodTotals", "Totals");

            // Signature captions in the page footer.
            CheckedBy.Text = crm.GetString("CheckedBy", "Checked By");
            ApprovedBy.Text = crm.GetString("ApprovedBy", "Approved By");

            // The locals are initialised because C# requires ref arguments to be definitely
            // assigned before the call.
            string compName = string.Empty;
            bool bHasLogo = false;
            Image logoImg = null;
            // Fills the company name, logo and whether a logo exists.
            CompanyLogo.Get(ref compName, ref logoImg, ref bHasLogo);
            CompanyName.Text = compName;
            // The image is set whether or not a logo was found.
            this.PictureBoxCompanyLogo.Image = logoImg;
            // Without a logo, the header texts widen to the full rule width instead of leaving the
            // logo area empty.
            if (!bHasLogo)
            {
                // spLine spans X 0 to 727, so the header texts move over the 270-wide logo area
                // and stretch across the page.
                this.CompanyName.LeftF = this.spLine.LeftF;
                this.CompanyName.WidthF = this.spLine.WidthF;

                this.PageTitle.LeftF = this.spLine.LeftF;
                this.PageTitle.WidthF = this.spLine.WidthF;

                // TimePeriod is hidden in the designer but is widened the same way.
                this.TimePeriod.LeftF = this.spLine.LeftF;
                this.TimePeriod.WidthF = this.spLine.WidthF;
            }
        }

        /// <summary>
        /// Shows DateStart through the report's date format instead of the default DateTime text;
        /// other values pass through unchanged.
        /// </summary>
        private void DateFrom_EvaluateBinding(object sender, BindingEventArgs e)
        {
            // The pattern match also skips null and DBNull, which pass through as they are.
            if (e.Value is DateTime dt)
            {
                // Replaces the bound value with the formatted string before it is printed.
                e.Value = dt.GetReportDateString();
            }
        }

        /// <summary>
        /// Same formatting as DateFrom, for DateEnd.
        /// </summary>
        private void DateTo_EvaluateBinding(object sender, BindingEventArgs e)
        {
            // Same type test and formatting as the DateFrom handler, for the end date.
            if (e.Value is DateTime dt)
            {
                e.Value = dt.GetReportDateString();
            }
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose and components is set,
        /// then lets the base report release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Detail = new DetailBand();
            Title = new XRTable();
            xrTableRow1 = new XRTableRow();
            TipPayPeriod = new XRTableCell();
            TipDateFrom = new XRTableCell();
            TipDateEnd = new XRTableCell();
            TipBasicSalary = new XRTableCell();
            TipOtherEarnings = new XRTableCell();
            TipOtherDeductions = new XRTableCell();
            TipActualPay = new XRTableCell();
            xrTable5 = new XRTable();
            xrTableRow5 = new XRTableRow();
            PayPeriod = new XRTableCell();
            DateFrom = new XRTableCell();
            DateTo = new XRTableCell();
            BasicSalary = new XRTableCell();
            OtherEarnings = new XRTableCell();
            OtherDeductions = new XRTableCell();
            ActualPay = new XRTableCell();
            formula1 = new XRLabel();
            formula1_Value = new XRLabel();
            formula2 = new XRLabel();
            formula2_Value = new XRLabel();
            Header = new XRTable();
            xrTableRow3 = new XRTableRow();
            JobNumber = new XRTableCell();
            EmpName = new XRTableCell();
            Department = new XRTableCell();
            xrTableRow2 = new XRTableRow();
            TipJobNumber = new XRTableCell();
            TipEmpName = new XRTableCell();
            TipDepartment = new XRTableCell();
            PageHeader = new PageHeaderBand();
            CompanyName = new XRLabel();
            TimePeriod = new XRLabel();
            PictureBoxCompanyLogo = new XRPictureBox();
            spLine = new XRLine();
            PageTitle = new XRLabel();
            HeaderTitle = new XRTable();
            PageFooter = new PageFooterBand();
            CheckedBy = new XRLabel();
            ApprovedBy = new XRLabel();
            PageDateTime = new XRLabel();
            PageInfo = new XRPageInfo();
            JobNumberGroupHeader = new GroupHeaderBand();
            JobNumberGroupFooter = new GroupFooterBand();
            xrLine1 = new XRLine();
            DepartmentGroupHeader = new GroupHeaderBand();
            DepartmentGroupFooter = new GroupFooterBand();
            ReportFooter = new ReportFooterBand();
            xrLine2 = new XRLine();
            xrTable4 = new XRTable();
            xrTableRow4 = new XRTableRow();
            TipPayPeriodTotals = new XRTableCell();
            TotalBasicSalary = new XRTableCell();
            TotalOtherEarnings = new XRTableCell();
            TotalOtherDeductions = new XRTableCell();
            TotalPay = new XRTableCell();
            topMarginBand1 = new TopMarginBand();
            bottomMarginBand1 = new BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(Title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Header)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(HeaderTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { Title, xrTable5, formula1, formula1_Value, formula2, formula2_Value });
            Detail.HeightF = 94.00002F;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // Title
            // 
            Title.BackColor = System.Drawing.SystemColors.ControlLight;
            Title.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            Title.Name = "xrTable1";
            Title.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
            Title.SizeF = new System.Drawing.SizeF(727.0001F, 34F);
            Title.StylePriority.UseBackColor = false;
            Title.StylePriority.UseTextAlignment = false;
            Title.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] { TipPayPeriod, TipDateFrom, TipDateEnd, TipBasicSalary, TipOtherEarnings, TipOtherDeductions, TipActualPay });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.StylePriority.UseBackColor = false;
            xrTableRow1.StylePriority.UseBorderColor = false;
            xrTableRow1.StylePriority.UseBorders = false;
            xrTableRow1.Weight = 1D;
            // 
            // TipPayPeriod
            // 
            TipPayPeriod.BackColor = System.Drawing.Color.Transparent;
            TipPayPeriod.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipPayPeriod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            TipPayPeriod.Name = "TipPayPeriod";
            TipPayPeriod.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TipPayPeriod.StylePriority.UseBackColor = false;
            TipPayPeriod.StylePriority.UseBorders = false;
            TipPayPeriod.StylePriority.UseFont = false;
            TipPayPeriod.StylePriority.UseTextAlignment = false;
            TipPayPeriod.Text = "TipPayPeriod";
            TipPayPeriod.TextAlignment = TextAlignment.MiddleCenter;
            TipPayPeriod.Weight = 0.14915521852514307D;
            // 
            // TipDateFrom
            // 
            TipDateFrom.BackColor = System.Drawing.Color.Transparent;
            TipDateFrom.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipDateFrom.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            TipDateFrom.Name = "TipDateFrom";
            TipDateFrom.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TipDateFrom.StylePriority.UseBackColor = false;
            TipDateFrom.StylePriority.UseBorders = false;
            TipDateFrom.StylePriority.UseFont = false;
            TipDateFrom.StylePriority.UseTextAlignment = false;
            TipDateFrom.Text = "TipDateFrom";
            TipDateFrom.TextAlignment = TextAlignment.MiddleCenter;
            TipDateFrom.Weight = 0.09502629973581758D;
            // 
            // TipDateEnd
            // 
            TipDateEnd.BackColor = System.Drawing.Color.Transparent;
            TipDateEnd.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipDateEnd.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            TipDateEnd.Name = "TipDateEnd";
            TipDateEnd.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TipDateEnd.StylePriority.UseBackColor = false;
            TipDateEnd.StylePriority.UseBorders = false;
            TipDateEnd.StylePriority.UseFont = false;
            TipDateEnd.StylePriority.UseTextAlignment = false;
            TipDateEnd.Text = "TipDateEnd";
            TipDateEnd.TextAlignment = TextAlignment.MiddleCenter;
            TipDateEnd.Weight = 0.09512656164270579D;
            // 
            // TipBasicSalary
            // 
            TipBasicSalary.BackColor = System.Drawing.Color.Transparent;
            TipBasicSalary.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipBasicSalary.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            TipBasicSalary.Name = "TipBasicSalary";
            TipBasicSalary.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TipBasicSalary.StylePriority.UseBackColor = false;
            TipBasicSalary.StylePriority.UseBorders = false;
            TipBasicSalary.StylePriority.UseFont = false;
            TipBasicSalary.StylePriority.UseTextAlignment = false;
            TipBasicSalary.Text = "TipBasicSalary";
            TipBasicSalary.TextAlignment = TextAlignment.MiddleCenter;
            TipBasicSalary.Weight = 0.09733183007801889D;
            // 
            // TipOtherEarnings
            // 
            TipOtherEarnings.BackColor = System.Drawing.Color.Transparent;
            TipOtherEarnings.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipOtherEarnings.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            TipOtherEarnings.Name = "TipOtherEarnings";
            TipOtherEarnings.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TipOtherEarnings.StylePriority.UseBackColor = false;
            TipOtherEarnings.StylePriority.UseBorders = false;
            TipOtherEarnings.StylePriority.UseFont = false;
            TipOtherEarnings.StylePriority.UseTextAlignment = false;
            TipOtherEarnings.Text = "TipOtherEarnings";
            TipOtherEarnings.TextAlignment = TextAlignment.MiddleCenter;
            TipOtherEarnings.Weight = 0.12329363265877147D;
            // 
            // TipOtherDeductions
            // 
            TipOtherDeductions.BackColor = System.Drawing.Color.Transparent;
            TipOtherDeductions.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipOtherDeductions.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            TipOtherDeductions.Name = "TipOtherDeductions";
            TipOtherDeductions.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TipOtherDeductions.StylePriority.UseBackColor = false;
            TipOtherDeductions.StylePriority.UseBorders = false;
            TipOtherDeductions.StylePriority.UseFont = false;
            TipOtherDeductions.StylePriority.UseTextAlignment = false;
            TipOtherDeductions.Text = "TipOtherDeductions";
            TipOtherDeductions.TextAlignment = TextAlignment.MiddleCenter;
            TipOtherDeductions.Weight = 0.1208879013630117D;
            // 
            // TipActualPay
            // 
            TipActualPay.BackColor = System.Drawing.Color.Transparent;
            TipActualPay.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipActualPay.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            TipActualPay.Name = "TipActualPay";
            TipActualPay.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TipActualPay.StylePriority.UseBackColor = false;
            TipActualPay.StylePriority.UseBorders = false;
            TipActualPay.StylePriority.UseFont = false;
            TipActualPay.StylePriority.UsePadding = false;
            TipActualPay.StylePriority.UseTextAlignment = false;
            TipActualPay.Text = "TipActualPay";
            TipActualPay.TextAlignment = TextAlignment.MiddleCenter;
            TipActualPay.Weight = 0.19366126537903686D;
            // 
            // xrTable5
            // 
            xrTable5.BackColor = System.Drawing.Color.Transparent;
            xrTable5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 34.00002F);
            xrTable5.Name = "xrTable5";
            xrTable5.Rows.AddRange(new XRTableRow[] { xrTableRow5 });
            xrTable5.SizeF = new System.Drawing.SizeF(727F, 30F);
            xrTable5.StylePriority.UseBackColor = false;
            xrTable5.StylePriority.UseTextAlignment = false;
            xrTable5.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrTableRow5
            // 
            xrTableRow5.Cells.AddRange(new XRTableCell[] { PayPeriod, DateFrom, DateTo, BasicSalary, OtherEarnings, OtherDeductions, ActualPay });
            xrTableRow5.Name = "xrTableRow5";
            xrTableRow5.Weight = 1D;
            // 
            // PayPeriod
            // 
            PayPeriod.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            PayPeriod.Font = new System.Drawing.Font("Tahoma", 8F);
            PayPeriod.Name = "PayPeriod";
            PayPeriod.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            PayPeriod.StylePriority.UseBorders = false;
            PayPeriod.StylePriority.UseFont = false;
            PayPeriod.StylePriority.UseTextAlignment = false;
            PayPeriod.Text = "PayPeriod";
            PayPeriod.TextAlignment = TextAlignment.MiddleCenter;
            PayPeriod.Weight = 0.17056396180376265D;
            // 
            // DateFrom
            // 
            DateFrom.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            DateFrom.Font = new System.Drawing.Font("Tahoma", 8F);
            DateFrom.Name = "DateFrom";
            DateFrom.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            DateFrom.StylePriority.UseBorders = false;
            DateFrom.StylePriority.UseFont = false;
            DateFrom.StylePriority.UseTextAlignment = false;
            DateFrom.Text = "DateFrom";
            DateFrom.TextAlignment = TextAlignment.MiddleCenter;
            DateFrom.Weight = 0.1086657527844206D;
            DateFrom.EvaluateBinding += DateFrom_EvaluateBinding;
            // 
            // DateTo
            // 
            DateTo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            DateTo.Font = new System.Drawing.Font("Tahoma", 8F);
            DateTo.Name = "DateTo";
            DateTo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            DateTo.StylePriority.UseBorders = false;
            DateTo.StylePriority.UseFont = false;
            DateTo.StylePriority.UseTextAlignment = false;
            DateTo.Text = "DateTo";
            DateTo.TextAlignment = TextAlignment.MiddleCenter;
            DateTo.Weight = 0.10878038661588617D;
            DateTo.EvaluateBinding += DateTo_EvaluateBinding;
            // 
            // BasicSalary
            // 
            BasicSalary.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            BasicSalary.Font = new System.Drawing.Font("Tahoma", 8F);
            BasicSalary.Name = "BasicSalary";
            BasicSalary.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            BasicSalary.StylePriority.UseBorders = false;
            BasicSalary.StylePriority.UseFont = false;
            BasicSalary.StylePriority.UseTextAlignment = false;
            BasicSalary.Text = "BasicSalary";
            BasicSalary.TextAlignment = TextAlignment.MiddleCenter;
            BasicSalary.Weight = 0.11130213796894536D;
            // 
            // OtherEarnings
            // 
            OtherEarnings.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            OtherEarnings.Font = new System.Drawing.Font("Tahoma", 8F);
            OtherEarnings.Name = "OtherEarnings";
            OtherEarnings.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            OtherEarnings.StylePriority.UseBorders = false;
            OtherEarnings.StylePriority.UseFont = false;
            OtherEarnings.StylePriority.UsePadding = false;
            OtherEarnings.StylePriority.UseTextAlignment = false;
            OtherEarnings.Text = "OtherEarnings";
            OtherEarnings.TextAlignment = TextAlignment.MiddleCenter;
            OtherEarnings.Weight = 0.14099041263910186D;
            // 
            // OtherDeductions
            // 
            OtherDeductions.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            OtherDeductions.Font = new System.Drawing.Font("Tahoma", 8F);
            OtherDeductions.Name = "OtherDeductions";
            OtherDeductions.StylePriority.UseBorders = false;
            OtherDeductions.StylePriority.UseFont = false;
            OtherDeductions.StylePriority.UseTextAlignment = false;
            OtherDeductions.Text = "OtherDeductions";
            OtherDeductions.TextAlignment = TextAlignment.MiddleCenter;
            OtherDeductions.Weight = 0.1382394307770814D;
            // 
            // ActualPay
            // 
            ActualPay.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            ActualPay.Font = new System.Drawing.Font("Tahoma", 8F);
            ActualPay.Name = "ActualPay";
            ActualPay.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            ActualPay.StylePriority.UseBorders = false;
            ActualPay.StylePriority.UseFont = false;
            ActualPay.StylePriority.UsePadding = false;
            ActualPay.StylePriority.UseTextAlignment = false;
            ActualPay.Text = "ActualPay";
            ActualPay.TextAlignment = TextAlignment.MiddleCenter;
            ActualPay.Weight = 0.22145791741080192D;
            // 
            // formula1
            // 
            formula1.BackColor = System.Drawing.Color.Transparent;
            formula1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            formula1.Font = new System.Drawing.Font("Tahoma", 8F);
            formula1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 64.00002F);
            formula1.Name = "formula1";
            formula1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            formula1.SizeF = new System.Drawing.SizeF(203F, 30F);
            formula1.StylePriority.UseBackColor = false;
            formula1.StylePriority.UseBorders = false;
            formula1.StylePriority.UseFont = false;
            formula1.StylePriority.UsePadding = false;
            formula1.StylePriority.UseTextAlignment = false;
            formula1.Text = "formula1";
            formula1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // formula1_Value
            // 
            formula1_Value.BackColor = System.Drawing.Color.Transparent;
            formula1_Value.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            formula1_Value.Font = new System.Drawing.Font("Tahoma", 8F);
            formula1_Value.LocationFloat = new DevExpress.Utils.PointFloat(203F, 64.00002F);
            formula1_Value.Name = "formula1_Value";
            formula1_Value.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            formula1_Value.SizeF = new System.Drawing.SizeF(160F, 30F);
            formula1_Value.StylePriority.UseBackColor = false;
            formula1_Value.StylePriority.UseBorders = false;
            formula1_Value.StylePriority.UseFont = false;
            formula1_Value.StylePriority.UsePadding = false;
            formula1_Value.StylePriority.UseTextAlignment = false;
            formula1_Value.Text = "formula1_Value";
            formula1_Value.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // formula2
            // 
            formula2.BackColor = System.Drawing.Color.Transparent;
            formula2.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            formula2.Font = new System.Drawing.Font("Tahoma", 8F);
            formula2.LocationFloat = new DevExpress.Utils.PointFloat(363F, 64.00002F);
            formula2.Name = "formula2";
            formula2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            formula2.SizeF = new System.Drawing.SizeF(203F, 30F);
            formula2.StylePriority.UseBackColor = false;
            formula2.StylePriority.UseBorders = false;
            formula2.StylePriority.UseFont = false;
            formula2.StylePriority.UsePadding = false;
            formula2.StylePriority.UseTextAlignment = false;
            formula2.Text = "formula2";
            formula2.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // formula2_Value
            // 
            formula2_Value.BackColor = System.Drawing.Color.Transparent;
            formula2_Value.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            formula2_Value.Font = new System.Drawing.Font("Tahoma", 8F);
            formula2_Value.LocationFloat = new DevExpress.Utils.PointFloat(566F, 64.00002F);
            formula2_Value.Name = "formula2_Value";
            formula2_Value.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            formula2_Value.SizeF = new System.Drawing.SizeF(161F, 30F);
            formula2_Value.StylePriority.UseBackColor = false;
            formula2_Value.StylePriority.UseBorders = false;
            formula2_Value.StylePriority.UseFont = false;
            formula2_Value.StylePriority.UsePadding = false;
            formula2_Value.StylePriority.UseTextAlignment = false;
            formula2_Value.Text = "formula2_Value";
            formula2_Value.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // Header
            // 
            Header.BackColor = System.Drawing.Color.Transparent;
            Header.LocationFloat = new DevExpress.Utils.PointFloat(0F, 34F);
            Header.Name = "xrTable3";
            Header.Rows.AddRange(new XRTableRow[] { xrTableRow3 });
            Header.SizeF = new System.Drawing.SizeF(727.0001F, 30F);
            Header.StylePriority.UseBackColor = false;
            Header.StylePriority.UseTextAlignment = false;
            Header.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new XRTableCell[] { JobNumber, EmpName, Department });
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.Weight = 1D;
            // 
            // JobNumber
            // 
            JobNumber.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            JobNumber.Font = new System.Drawing.Font("Tahoma", 8F);
            JobNumber.Name = "JobNumber";
            JobNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            JobNumber.StylePriority.UseBorders = false;
            JobNumber.StylePriority.UseFont = false;
            JobNumber.StylePriority.UseTextAlignment = false;
            JobNumber.Text = "JobNumber";
            JobNumber.TextAlignment = TextAlignment.MiddleCenter;
            JobNumber.Weight = 0.1159962596618292D;
            // 
            // EmpName
            // 
            EmpName.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            EmpName.Font = new System.Drawing.Font("Tahoma", 8F);
            EmpName.Name = "EmpName";
            EmpName.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            EmpName.StylePriority.UseBorders = false;
            EmpName.StylePriority.UseFont = false;
            EmpName.StylePriority.UseTextAlignment = false;
            EmpName.Text = "EmpName";
            EmpName.TextAlignment = TextAlignment.MiddleCenter;
            EmpName.Weight = 0.22357343547763578D;
            // 
            // Department
            // 
            Department.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            Department.Font = new System.Drawing.Font("Tahoma", 8F);
            Department.Name = "Department";
            Department.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            Department.StylePriority.UseBorders = false;
            Department.StylePriority.UseFont = false;
            Department.StylePriority.UseTextAlignment = false;
            Department.Text = "Department";
            Department.TextAlignment = TextAlignment.MiddleCenter;
            Department.Weight = 0.3405051982517008D;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] { TipJobNumber, TipEmpName, TipDepartment });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.StylePriority.UseBackColor = false;
            xrTableRow2.StylePriority.UseBorderColor = false;
            xrTableRow2.StylePriority.UseBorders = false;
            xrTableRow2.Weight = 1D;
            // 
            // TipJobNumber
            // 
            TipJobNumber.BackColor = System.Drawing.Color.Transparent;
            TipJobNumber.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipJobNumber.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            TipJobNumber.Name = "TipJobNumber";
            TipJobNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TipJobNumber.StylePriority.UseBackColor = false;
            TipJobNumber.StylePriority.UseBorders = false;
            TipJobNumber.StylePriority.UseFont = false;
            TipJobNumber.StylePriority.UseTextAlignment = false;
            TipJobNumber.Text = "TipJobNumber";
            TipJobNumber.TextAlignment = TextAlignment.MiddleCenter;
            TipJobNumber.Weight = 0.10143672119981363D;
            // 
            // TipEmpName
            // 
            TipEmpName.BackColor = System.Drawing.Color.Transparent;
            TipEmpName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipEmpName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            TipEmpName.Name = "TipEmpName";
            TipEmpName.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TipEmpName.StylePriority.UseBackColor = false;
            TipEmpName.StylePriority.UseBorders = false;
            TipEmpName.StylePriority.UseFont = false;
            TipEmpName.StylePriority.UseTextAlignment = false;
            TipEmpName.Text = "TipEmpName";
            TipEmpName.TextAlignment = TextAlignment.MiddleCenter;
            TipEmpName.Weight = 0.1955111275949878D;
            // 
            // TipDepartment
            // 
            TipDepartment.BackColor = System.Drawing.Color.Transparent;
            TipDepartment.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipDepartment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            TipDepartment.Name = "TipDepartment";
            TipDepartment.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TipDepartment.StylePriority.UseBackColor = false;
            TipDepartment.StylePriority.UseBorders = false;
            TipDepartment.StylePriority.UseFont = false;
            TipDepartment.StylePriority.UseTextAlignment = false;
            TipDepartment.Text = "TipDepartment";
            TipDepartment.TextAlignment = TextAlignment.MiddleCenter;
            TipDepartment.Weight = 0.2977657867027595D;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new XRControl[] { CompanyName, TimePeriod, PictureBoxCompanyLogo, spLine, PageTitle });
            PageHeader.Font = new System.Drawing.Font("Tahoma", 8F);
            PageHeader.HeightF = 157.6667F;
            PageHeader.Name = "PageHeader";
            PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            PageHeader.StylePriority.UseFont = false;
            PageHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // CompanyName
            // 
            CompanyName.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            CompanyName.LocationFloat = new DevExpress.Utils.PointFloat(269.9999F, 14.99999F);
            CompanyName.Name = "CompanyName";
            CompanyName.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            CompanyName.SizeF = new System.Drawing.SizeF(454.9999F, 42F);
            CompanyName.StylePriority.UseFont = false;
            CompanyName.StylePriority.UseTextAlignment = false;
            CompanyName.Text = "CompanyName";
            CompanyName.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // TimePeriod
            // 
            TimePeriod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            TimePeriod.LocationFloat = new DevExpress.Utils.PointFloat(270.0016F, 98.99998F);
            TimePeriod.Name = "TimePeriod";
            TimePeriod.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TimePeriod.SizeF = new System.Drawing.SizeF(454.9983F, 25F);
            TimePeriod.StylePriority.UseFont = false;
            TimePeriod.StylePriority.UseTextAlignment = false;
            TimePeriod.Text = "TimePeriod";
            TimePeriod.TextAlignment = TextAlignment.MiddleCenter;
            TimePeriod.Visible = false;
            // 
            // PictureBoxCompanyLogo
            // 
            PictureBoxCompanyLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            PictureBoxCompanyLogo.Name = "PictureBoxCompanyLogo";
            PictureBoxCompanyLogo.SizeF = new System.Drawing.SizeF(270F, 145F);
            PictureBoxCompanyLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // spLine
            // 
            spLine.LineWidth = 2;
            spLine.LocationFloat = new DevExpress.Utils.PointFloat(0F, 148.6667F);
            spLine.Name = "spLine";
            spLine.SizeF = new System.Drawing.SizeF(727.0001F, 5F);
            // 
            // PageTitle
            // 
            PageTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            PageTitle.LocationFloat = new DevExpress.Utils.PointFloat(269.9999F, 56.99997F);
            PageTitle.Name = "PageTitle";
            PageTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            PageTitle.SizeF = new System.Drawing.SizeF(454.9999F, 41.99999F);
            PageTitle.StylePriority.UseFont = false;
            PageTitle.StylePriority.UseTextAlignment = false;
            PageTitle.Text = "PageTitle";
            PageTitle.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // HeaderTitle
            // 
            HeaderTitle.BackColor = System.Drawing.SystemColors.ControlLight;
            HeaderTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            HeaderTitle.Name = "xrTable2";
            HeaderTitle.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
            HeaderTitle.SizeF = new System.Drawing.SizeF(726.9999F, 34F);
            HeaderTitle.StylePriority.UseBackColor = false;
            HeaderTitle.StylePriority.UseTextAlignment = false;
            HeaderTitle.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[] { CheckedBy, ApprovedBy, PageDateTime, PageInfo });
            PageFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            PageFooter.HeightF = 62.95834F;
            PageFooter.Name = "PageFooter";
            PageFooter.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            PageFooter.StylePriority.UseFont = false;
            PageFooter.TextAlignment = TextAlignment.TopLeft;
            // 
            // CheckedBy
            // 
            CheckedBy.Font = new System.Drawing.Font("Tahoma", 9.75F);
            CheckedBy.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            CheckedBy.Name = "CheckedBy";
            CheckedBy.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            CheckedBy.SizeF = new System.Drawing.SizeF(352.0833F, 23F);
            CheckedBy.StylePriority.UseFont = false;
            CheckedBy.StylePriority.UseTextAlignment = false;
            CheckedBy.Text = "CheckedBy";
            CheckedBy.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // ApprovedBy
            // 
            ApprovedBy.Font = new System.Drawing.Font("Tahoma", 9.75F);
            ApprovedBy.LocationFloat = new DevExpress.Utils.PointFloat(429.0833F, 0F);
            ApprovedBy.Name = "ApprovedBy";
            ApprovedBy.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            ApprovedBy.SizeF = new System.Drawing.SizeF(297.9167F, 23F);
            ApprovedBy.StylePriority.UseFont = false;
            ApprovedBy.StylePriority.UseTextAlignment = false;
            ApprovedBy.Text = "ApprovedBy";
            ApprovedBy.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // PageDateTime
            // 
            PageDateTime.Font = new System.Drawing.Font("Tahoma", 9.75F);
            PageDateTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 28.99996F);
            PageDateTime.Name = "PageDateTime";
            PageDateTime.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            PageDateTime.SizeF = new System.Drawing.SizeF(352.0834F, 25F);
            PageDateTime.StylePriority.UseFont = false;
            PageDateTime.Text = "PageDateTime";
            // 
            // PageInfo
            // 
            PageInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            PageInfo.Format = "Page :{0}/{1}";
            PageInfo.LocationFloat = new DevExpress.Utils.PointFloat(429.0833F, 28.99996F);
            PageInfo.Name = "PageInfo";
            PageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            PageInfo.SizeF = new System.Drawing.SizeF(295.9167F, 25F);
            PageInfo.StylePriority.UseFont = false;
            PageInfo.StylePriority.UseTextAlignment = false;
            PageInfo.TextAlignment = TextAlignment.TopRight;
            // 
            // JobNumberGroupHeader
            // 
            JobNumberGroupHeader.Controls.AddRange(new XRControl[] { Header, HeaderTitle });
            JobNumberGroupHeader.Font = new System.Drawing.Font("Tahoma", 8F);
            JobNumberGroupHeader.HeightF = 64F;
            JobNumberGroupHeader.KeepTogether = true;
            JobNumberGroupHeader.Name = "JobNumberGroupHeader";
            JobNumberGroupHeader.StylePriority.UseFont = false;
            // 
            // JobNumberGroupFooter
            // 
            JobNumberGroupFooter.Controls.AddRange(new XRControl[] { xrLine1 });
            JobNumberGroupFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            JobNumberGroupFooter.HeightF = 12.5F;
            JobNumberGroupFooter.Name = "JobNumberGroupFooter";
            // 
            // xrLine1
            // 
            xrLine1.BorderWidth = 2F;
            xrLine1.ForeColor = System.Drawing.Color.Transparent;
            xrLine1.LineWidth = 2;
            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLine1.Name = "xrLine1";
            xrLine1.SizeF = new System.Drawing.SizeF(727.0001F, 5F);
            xrLine1.StylePriority.UseBorderWidth = false;
            xrLine1.StylePriority.UseForeColor = false;
            // 
            // DepartmentGroupHeader
            // 
            DepartmentGroupHeader.Font = new System.Drawing.Font("Tahoma", 8F);
            DepartmentGroupHeader.HeightF = 0F;
            DepartmentGroupHeader.Level = 1;
            DepartmentGroupHeader.Name = "DepartmentGroupHeader";
            DepartmentGroupHeader.StylePriority.UseFont = false;
            // 
            // DepartmentGroupFooter
            // 
            DepartmentGroupFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            DepartmentGroupFooter.HeightF = 0F;
            DepartmentGroupFooter.Level = 2;
            DepartmentGroupFooter.Name = "DepartmentGroupFooter";
            DepartmentGroupFooter.StylePriority.UseFont = false;
            // 
            // ReportFooter
            // 
            ReportFooter.Controls.AddRange(new XRControl[] { xrLine2, xrTable4 });
            ReportFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            ReportFooter.HeightF = 47F;
            ReportFooter.Name = "ReportFooter";
            ReportFooter.StylePriority.UseFont = false;
            // 
            // xrLine2
            // 
            xrLine2.BorderWidth = 2F;
            xrLine2.LineWidth = 2;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.000005F);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new System.Drawing.SizeF(727.0001F, 5F);
            xrLine2.StylePriority.UseBorderWidth = false;
            // 
            // xrTable4
            // 
            xrTable4.BackColor = System.Drawing.Color.Transparent;
            xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 12.00002F);
            xrTable4.Name = "xrTable4";
            xrTable4.Rows.AddRange(new XRTableRow[] { xrTableRow4 });
            xrTable4.SizeF = new System.Drawing.SizeF(727.0001F, 30F);
            xrTable4.StylePriority.UseBackColor = false;
            xrTable4.StylePriority.UseTextAlignment = false;
            xrTable4.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrTableRow4
            // 
            xrTableRow4.Cells.AddRange(new XRTableCell[] { TipPayPeriodTotals, TotalBasicSalary, TotalOtherEarnings, TotalOtherDeductions, TotalPay });
            xrTableRow4.Name = "xrTableRow4";
            xrTableRow4.Weight = 1D;
            // 
            // TipPayPeriodTotals
            // 
            TipPayPeriodTotals.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipPayPeriodTotals.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            TipPayPeriodTotals.Name = "TipPayPeriodTotals";
            TipPayPeriodTotals.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TipPayPeriodTotals.StylePriority.UseBorders = false;
            TipPayPeriodTotals.StylePriority.UseFont = false;
            TipPayPeriodTotals.StylePriority.UseTextAlignment = false;
            TipPayPeriodTotals.Text = "TipPayPeriodTotals";
            TipPayPeriodTotals.TextAlignment = TextAlignment.MiddleCenter;
            TipPayPeriodTotals.Weight = 0.3880100498731082D;
            // 
            // TotalBasicSalary
            // 
            TotalBasicSalary.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TotalBasicSalary.Font = new System.Drawing.Font("Tahoma", 8F);
            TotalBasicSalary.Name = "TotalBasicSalary";
            TotalBasicSalary.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TotalBasicSalary.StylePriority.UseBorders = false;
            TotalBasicSalary.StylePriority.UseFont = false;
            TotalBasicSalary.StylePriority.UseTextAlignment = false;
            TotalBasicSalary.Text = "TotalBasicSalary";
            TotalBasicSalary.TextAlignment = TextAlignment.MiddleCenter;
            TotalBasicSalary.Weight = 0.11130212726818017D;
            // 
            // TotalOtherEarnings
            // 
            TotalOtherEarnings.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TotalOtherEarnings.Font = new System.Drawing.Font("Tahoma", 8F);
            TotalOtherEarnings.Name = "TotalOtherEarnings";
            TotalOtherEarnings.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TotalOtherEarnings.StylePriority.UseBorders = false;
            TotalOtherEarnings.StylePriority.UseFont = false;
            TotalOtherEarnings.StylePriority.UseTextAlignment = false;
            TotalOtherEarnings.Text = "TotalOtherEarnings";
            TotalOtherEarnings.TextAlignment = TextAlignment.MiddleCenter;
            TotalOtherEarnings.Weight = 0.14099038969303604D;
            // 
            // TotalOtherDeductions
            // 
            TotalOtherDeductions.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TotalOtherDeductions.Font = new System.Drawing.Font("Tahoma", 8F);
            TotalOtherDeductions.Name = "TotalOtherDeductions";
            TotalOtherDeductions.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TotalOtherDeductions.StylePriority.UseBorders = false;
            TotalOtherDeductions.StylePriority.UseFont = false;
            TotalOtherDeductions.StylePriority.UseTextAlignment = false;
            TotalOtherDeductions.Text = "TotalOtherDeductions";
            TotalOtherDeductions.TextAlignment = TextAlignment.MiddleCenter;
            TotalOtherDeductions.Weight = 0.13823931490504945D;
            // 
            // TotalPay
            // 
            TotalPay.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TotalPay.Font = new System.Drawing.Font("Tahoma", 8F);
            TotalPay.Name = "TotalPay";
            TotalPay.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TotalPay.StylePriority.UseBorders = false;
            TotalPay.StylePriority.UseFont = false;
            TotalPay.StylePriority.UseTextAlignment = false;
            TotalPay.Text = "TotalPay";
            TotalPay.TextAlignment = TextAlignment.MiddleCenter;
            TotalPay.Weight = 0.22145811826062609D;
            // 
            // topMarginBand1
            // 
            topMarginBand1.HeightF = 38.54167F;
            topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            bottomMarginBand1.HeightF = 15.16666F;
            bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // PayReport
            // 
            Bands.AddRange(new Band[] { Detail, PageHeader, PageFooter, JobNumberGroupHeader, JobNumberGroupFooter, DepartmentGroupHeader, DepartmentGroupFooter, ReportFooter, topMarginBand1, bottomMarginBand1 });
            Margins = new System.Drawing.Printing.Margins(50, 50, 39, 15);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(Title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Header)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(HeaderTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion


        #region  设计器
        /// <summary>
        /// Container checked in Dispose; the designer code does not assign it.
        /// </summary>
        private IContainer components;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private PageFooterBand PageFooter;
        public XRLabel PageTitle;
        private XRTable HeaderTitle;
        private XRTableRow xrTableRow2;
        public XRTableCell TipJobNumber;
        public XRTableCell TipDepartment;
        private XRTable Header;
        private XRTableRow xrTableRow3;
        public XRTableCell JobNumber;
        public XRTableCell Department;
        /// <summary>
        /// Inner group band; InitReport gives it the eIndex group field, and KeepTogether keeps its
        /// content on one page where possible.
        /// </summary>
        public GroupHeaderBand JobNumberGroupHeader;
        private GroupFooterBand JobNumberGroupFooter;
        public XRPageInfo PageInfo;
        private GroupFooterBand DepartmentGroupFooter;
        /// <summary>
        /// Level 1 makes this the outer group; InitReport gives it the dptCode field, sorted
        /// ascending.
        /// </summary>
        public GroupHeaderBand DepartmentGroupHeader;
        public XRTableCell EmpName;
        public XRTableCell TipEmpName;
        /// <summary>
        /// Receives the dynamic total label pairs in addition to the fixed totals table.
        /// </summary>
        private ReportFooterBand ReportFooter;
        /// <summary>
        /// Its left edge and width are the target for the header texts when there is no logo.
        /// </summary>
        private XRLine spLine;
        private XRLine xrLine2;
        /// <summary>
        /// Its Y position is the base for every dynamic footer label.
        /// </summary>
        private XRTable xrTable4;
        private XRTableRow xrTableRow4;
        /// <summary>
        /// Its height is the offset between the fixed totals row and the first row of dynamic
        /// totals.
        /// </summary>
        public XRTableCell TipPayPeriodTotals;
        public XRTableCell TotalBasicSalary;
        public XRTableCell TotalOtherEarnings;
        public XRTableCell TotalOtherDeductions;
        public XRTableCell TotalPay;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;
        public XRLabel PageDateTime;
        private XRLabel CheckedBy;
        private XRLabel ApprovedBy;
        private XRPictureBox PictureBoxCompanyLogo;
        public XRLabel CompanyName;
        public XRLabel TimePeriod;
        private XRTable Title;
        private XRTableRow xrTableRow1;
        public XRTableCell TipPayPeriod;
        public XRTableCell TipDateFrom;
        public XRTableCell TipDateEnd;
        public XRTableCell TipBasicSalary;
        public XRTableCell TipOtherEarnings;
        public XRTableCell TipOtherDeductions;
        private XRTableCell TipActualPay;
        private XRTable xrTable5;
        private XRTableRow xrTableRow5;
        public XRTableCell PayPeriod;
        public XRTableCell DateFrom;
        public XRTableCell DateTo;
        public XRTableCell BasicSalary;
        private XRTableCell OtherEarnings;
        private XRTableCell ActualPay;
        private XRTableCell OtherDeductions;
        private XRLine xrLine1;
        /// <summary>
        /// Left caption template for even slots; hidden and moved to the origin by InitReport.
        /// </summary>
        private XRLabel formula1;
        /// <summary>
        /// Left value template for even slots.
        /// </summary>
        private XRLabel formula1_Value;
        /// <summary>
        /// Right caption template for odd slots.
        /// </summary>
        private XRLabel formula2;
        /// <summary>
        /// Right value template for odd slots.
        /// </summary>
        private XRLabel formula2_Value;
        #endregion
    }
}
