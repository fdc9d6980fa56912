/*
 * Checks the report data layer directly against a new database file for each test. The file holds
 * two employees: Ann, with a department, position and hire date, and Bob, with only a fire date.
 * The tests cover employee field queries with typed date columns, card round trips within a
 * source-type range, dynamic reports with their field lists, and template create, read, update and
 * delete with the error codes each returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using BelviFen.BLL.HR;
using BelviFen.BLL.Report;
using BelviFen.DAL;
using BelviFen.Entities.HR;
using BelviFen.Entities.Report;
using BelviFen.Entities.Report.Dynamic;
using BelviFen.Entities.Report.Fixed;
using UI.Reports;
using Xunit;

namespace Tests.Reports
{
    /// <summary>
    /// Shares the Database collection with the module tests, so they never run while another test
    /// has the database open.
    /// </summary>
    [Collection("Database")]
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            // A new file name for each test keeps rows from earlier tests out of the queries.
            Program.Open(Path.Combine(Path.GetTempPath(), "rep_" + Guid.NewGuid().ToString("N") + ".db"), "admin");
            // Bob has no department, position or hire date, which gives the null cases for joins
            // and date columns.
            SqliteHelper.ExecuteNonQuery("INSERT INTO department (id, dept_code, dept_name) VALUES (1, 'D1', 'Sales');" +
                "INSERT INTO position (id, posi_name) VALUES (1, 'Clerk');" +
                "INSERT INTO employee (id, emp_pin, emp_firstname, emp_lastname, emp_hiredate, department_id, position_id) VALUES (1, '10', 'Ann', 'Lee', '2020-03-01', 1, 1);" +
                "INSERT INTO employee (id, emp_pin, emp_firstname, emp_lastname, emp_firedate) VALUES (2, '9', 'Bob', 'Kim', '2001-01-01');");
        }

        [Fact]
        public void EmployeeFields_ForTheIds_WithTypedDateCompanions_EmptyTableForMinusOne()
        {
            EmployeeBLL bll = new EmployeeBLL();
            Dictionary<EmployeeBLL.Tables, List<string>> fields = new Dictionary<EmployeeBLL.Tables, List<string>>
            {
                { EmployeeBLL.Tables.Department, new List<string> { "dept_name" } },
                { EmployeeBLL.Tables.Position, new List<string> { "posi_name" } },
                { EmployeeBLL.Tables.Employee, new List<string> { "emp_pin", "emp_hiredate" } }
            };
            // Fields are grouped by the table they come from, and the result has one row per
            // employee id.
            DataTable dt = bll.GetDataFieldsByEmpIds(fields, "1,2");
            DataRow ann = dt.Select("id = 1").Single();
            Assert.Equal("Sales|Clerk|10|2020-03-01", string.Join("|", ann["dept_name"], ann["posi_name"], ann["emp_pin"], ann["emp_hiredate"]));
            // Each date text column gets a companion column whose name ends in DateTime and holds
            // the parsed value.
            Assert.Equal(new DateTime(2020, 3, 1), ann["emp_hiredateDateTime"]);
            // Bob's missing hire date gives DBNull in the companion column rather than failing.
            Assert.True(dt.Select("id = 2").Single()["emp_hiredateDateTime"] is DBNull);
            // The id -1 matches nobody, yet the table still has its columns, including the
            // companions.
            DataTable schema = bll.GetDataFieldsByEmpIds(fields, "-1");
            Assert.Equal(0, schema.Rows.Count);
            Assert.True(schema.Columns.Contains("emp_hiredateDateTime"));
            // Sorting by length gives a fixed order ("9" before "10") whatever order the query
            // returns.
            Assert.Equal(new[] { "9", "10" }, bll.GetSelectedEmployees(new List<int> { 1, 2 }).Select(e => e.emp_pin).OrderBy(p => p.Length));
            // Bob, who has a fire date, is not listed by GetAllEmployee(false).
            Assert.Equal(new[] { "Ann Lee" }, bll.GetAllEmployee(false).Select(e => e.emp_Name.Fullname));
            // The name search brings back the employee with its department filled in.
            Assert.Equal("Sales", bll.GetEmployeeForTree("Ann").Single().department.dept_name);
        }

        [Fact]
        public void Cards_RoundTripWithinTheSourceBand_DeletedCardsGo()
        {
            CardEntityBLL bll = new CardEntityBLL();
            // ReportEmp falls in the 100 to 199 range of source types, so the range query below
            // finds this card.
            CardEntity card = new CardEntity { Title = "Staff", NormalImgFile = "$ReportPic1", ActiveImgFile = "$ReportPic1_b", DataSourceType = ReportDataSource.ReportEmp,
                DateFrom = new DateTime(2026, 1, 5), DateTo = new DateTime(2026, 1, 9), DType = DateType.Custom, FName = "$rep_100_1", TemplateMode = TemplateMode.Fixed };
            bll.CreateEntity(card);
            // The punches card falls in 200 to 299, which shows the range query leaves it out.
            bll.CreateEntity(new CardEntity { Title = "Punches", DataSourceType = ReportDataSource.DT_AttendancePunches, DType = DateType.None });
            card.Title = "Staff list";
            bll.UpdateEntity(card);
            // The update keeps the card's id and replaces its title.
            CardEntity back = bll.GetListBySourceType(100, 199).Single();
            Assert.Equal(card.ID, back.ID);
            Assert.Equal("Staff list|$ReportPic1|$rep_100_1|Custom|Fixed", string.Join("|", back.Title, back.NormalImgFile, back.FName, back.DType, back.TemplateMode));
            Assert.Equal(new DateTime(2026, 1, 5), back.From);
            // To is the end of DateTo's day: 9 January becomes 23:59:59 that day.
            Assert.Equal(new DateTime(2026, 1, 9, 23, 59, 59), back.To);
            // For Yesterday, From comes from today's date and not from stored dates.
            Assert.Equal(DateTime.Today.AddDays(-1), new CardEntity { DType = DateType.Yesterday }.From);
            Assert.Single(bll.GetListBySourceType(200, 299));
            bll.DeleteEntity(back);
            Assert.Empty(bll.GetListBySourceType(100, 199));
        }

        [Fact]
        public void DynamicReports_UpdateKeepsOnlyTheListedFields_DeleteRemovesThem()
        {
            ReportEntityBLL bll = new ReportEntityBLL();
            ReportFieldBLL fields = new ReportFieldBLL();
            // The report is created with two fields and paper size A4, then updated to a different
            // list and to Letter.
            TableReport report = new TableReport { reportName = "Days", reportType = ReportDataSource.Statistics, DType = DateType.ThisWeek, ColHeaderHeight = 25,
                RowHeight = 20, paperKind = PaperKind.A4, reportFieldList = new List<ReportField> { new ReportField { fieldKey = "emp_pin", Checked = true, Sort = 0 },
                new ReportField { fieldKey = "SI_Signs", Checked = true, Sort = 1 } } };
            bll.CreateReport(report);
            report.reportFieldList = new List<ReportField> { new ReportField { fieldKey = "Sc_Date", Checked = true, Sort = 0 },
                new ReportField { fieldKey = "emp_pin", Checked = true, Sort = 1 } };
            report.paperKind = PaperKind.Letter;
            // UpdateReport replaces the field list: SI_Signs goes, Sc_Date comes in, and the order
            // follows Sort.
            Assert.Equal(ErrorCode.Success, bll.UpdateReport(report));
            TableReport back = bll.GetReportByID(report.id);
            // The stored report type prints as DT_UserDailyFormatReportDynamic.
            Assert.Equal("Days|DT_UserDailyFormatReportDynamic|ThisWeek|Letter", string.Join("|", back.reportName, back.reportType, back.DType, back.paperKind));
            Assert.Equal(new[] { "Sc_Date", "emp_pin" }, fields.GetFieldsByReportId(report.id).Select(f => f.fieldKey));
            Assert.Equal(ErrorCode.Success, bll.DeleteReport(report));
            // DeleteReport removes the report and its fields, so both lists are empty afterwards.
            Assert.Empty(bll.GetAll());
            Assert.Empty(fields.GetFieldsByReportId(report.id));
        }

        [Fact]
        public void Templates_CreateGetUpdateDelete()
        {
            RepTemplateBLL bll = new RepTemplateBLL();
            // The template bytes are stored with the entity and replaced whole on update.
            RepTemplate t = new RepTemplate { Name = "Staff", Template = new byte[] { 1, 2, 3 }, DataSourceType = ReportDataSource.ReportEmp, TemplateType = TemplateType.Customized };
            bll.CreateEntity(t);
            t.Name = "Staff 2";
            t.Template = new byte[] { 4 };
            Assert.Equal(ErrorCode.Success, bll.UpdateEntity(t));
            RepTemplate back = bll.GetEntities(ReportDataSource.ReportEmp).Single();
            Assert.Equal("Staff 2|4", back.Name + "|" + string.Join(",", back.Template));
            // GetEntities only returns templates of the source type asked for.
            Assert.Empty(bll.GetEntities(ReportDataSource.DT_AttendancePunches));
            Assert.Equal(ErrorCode.Success, bll.DeleteEntity(back));
            Assert.Null(bll.GetEntity(back.ID));
            // Deleting an entity that no longer exists returns Failed rather than throwing.
            Assert.Equal(ErrorCode.Failed, bll.DeleteEntity(back));
        }
    }
}
