/*
 * Employee report module: it reads the user's rights, sets up a filter bar, and builds the schema
 * and data for the ReportEmp source as a table named Table2 in the dataset that the base class
 * returns. GetDataSchema and GetDataSource request the same department, position and employee
 * fields and reshape them the same way, so the schema matches the columns the data fills.
 * GetDataSource sorts the selected employees by PIN, turns dates, names, gender codes and photo
 * bytes into display values, reports progress per row, and links Table2 to the first table through
 * PID. Other sources get an empty Table2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Linq;
using BelviFen.Entities.Report;
using BelviFen.BLL.Report;
using BelviFen.BLL.Attendance;
using BelviFen.BLL.HR;
using BelviFen.BLL.System;
using BelviFen.Global.Core;
using BelviFen.Language;
using BelviFen.BLL.Payroll;
using BelviFen.Entities.HR;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.System;
using BelviFen.Entities.Payroll;
using BelviFen.Entities.Report.Dynamic;
using BelviFen.UI.PayAlgorithm;
using BelviFen.UI.Base;

namespace UI.Reports
{
    public class UCReportModuleHR : UCReportModuleBase
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Shared by GetDataSchema and GetDataSource for fetching employee fields.
        /// </summary>
        private EmployeeBLL empBll = new EmployeeBLL();

        protected override ReportMenu MenuType
        {
            get { return ReportMenu.Employee; }
        }

        public UCReportModuleHR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the Update, Delete and View rights of the logged-in user for the REPORTEMP menu
        /// into the base class fields.
        /// </summary>
        protected override void LoadRights()
        {
            updateRight = CheckAction.GetRightWithActionButton(LoginManagement.loginUser, EnumSecondMenu.REPORTEMP.ToString(), "Update");
            deleteRight = CheckAction.GetRightWithActionButton(LoginManagement.loginUser, EnumSecondMenu.REPORTEMP.ToString(), "Delete");
            viewRight = CheckAction.GetRightWithActionButton(LoginManagement.loginUser, EnumSecondMenu.REPORTEMP.ToString(), "View");
        }

        /// <summary>
        /// Adds a filter bar with localized button, select-all, custom and from/to labels, and
        /// stores it in ucReportFilter.
        /// </summary>
        protected override void InitControl()
        {
            base.InitControl();
            UCReportFilter1 filter = new UCReportFilter1();
            filter.Location = new Point(15, 2);
            filter.Size = new Size(735, 21);
            filter.Visible = true;
            this.AddFilterControl(filter);
            filter.Button1Text = GetText("btnSelectReportEmp.Text");
            filter.SetSelectAllText(GetText("cmbItemAll"));
            filter.SetSelectCustomText(GetText("Custom"));
            filter.Label1Text = GetText("lblTimeFrom.Text");
            filter.Label2Text = GetText("lblTimeTo.Text");
            ucReportFilter = filter;
        }
        /// <summary>
        /// Ignores the items passed in and offers a single template type: the localized
        /// user-defined text, with "User Defined" as the fallback.
        /// </summary>
        protected override void LoadTemplateType(string[] items)
        {
            base.LoadTemplateType(new string[] { GetText("TemTypeUserDefined", "User Defined") });
        }

        /// <summary>
        /// Empties DSource2 after the base setup, so this module lists none of its entries.
        /// </summary>
        protected override void InitDBSourceList()
        {
            base.InitDBSourceList();
            DSource2.Clear();
        }

        protected override void InitSpecialSchema()
        {
            base.InitSpecialSchema();
        }
        protected override void LoadSpecialData()
        {
            base.LoadSpecialData();
        }
        protected override List<CardReport> GetDynamicCardReport(ReportDataSource rds)
        {
            return base.GetDynamicCardReport(rds);
        }
        /// <summary>
        /// Adds Table2 to the base schema. For ReportEmp its columns come from the employee query;
        /// for any other source it is empty.
        /// </summary>
        protected override DataSet GetDataSchema(ReportDataSource type, double rate = 0.1, object fields = null)
        {
            DataSet ds = base.GetDataSchema(type,rate,fields);

            if (type == ReportDataSource.ReportEmp)
            {
                Dictionary<EmployeeBLL.Tables, List<string>> dTables = new Dictionary<EmployeeBLL.Tables, List<string>>();
                dTables.Add(EmployeeBLL.Tables.Department, new List<string>() { "dept_name" });
                dTables.Add(EmployeeBLL.Tables.Position, new List<string>() { "posi_name" });
                dTables.Add(EmployeeBLL.Tables.Employee, new List<string>() { "emp_pin", "emp_ssn", "emp_firstname", "emp_lastname", "emp_phone", "emp_photo", "emp_hiredate", "emp_address" ,
                "emp_firedate","emp_cardNumber","emp_country","emp_city","emp_state","emp_postal","emp_gender","emp_birthday","nationalID"});
                // Passing "-1" as the id list fetches the same column layout that the data query
                // produces.
                DataTable dt = empBll.GetDataFieldsByEmpIds(dTables, "-1");
                // A DataTable can belong to only one DataSet, so it is detached from the one it
                // came in before being added to ds; otherwise Tables.Add throws.
                if (dt.DataSet != null)
                    dt.DataSet.Tables.Remove(dt);
                if (!dt.Columns.Contains("emp_Name"))
                    dt.Columns.Add("emp_Name", typeof(string));
                // The raw gender code moves to emp_genderi and a new text column takes the name
                // emp_gender for the localized word. The photo bytes move to emp_photob in the
                // same way, making room for an Image column.
                if (dt.Columns.Contains("emp_gender"))
                {
                    dt.Columns["emp_gender"].ColumnName  = "emp_genderi";
                    dt.Columns.Add("emp_gender", typeof(string));
                }
                if (dt.Columns.Contains("emp_photo"))
                {
                    dt.Columns["emp_photo"].ColumnName = "emp_photob";
                    dt.Columns.Add("emp_photo", typeof(System.Drawing.Image));
                }
                // The name Table2 must match the table that GetDataSource builds.
                dt.TableName = "Table2";
                ds.Tables.Add(dt);
            }
            else
            {
                DataTable dt = new DataTable();
                dt.TableName = "Table2";
                ds.Tables.Add(dt);
            }
            return ds;
        }

        /// <summary>
        /// For ReportEmp, replaces any Table2 in the base result with display-ready rows for
        /// filter.SelectedEmpIds. Begin and end set the share of the progress bar this step fills.
        /// </summary>
        protected override DataSet GetDataSource(ReportDataSource type, BaseFilterClass filter, double begin, double end, DataSet ds = null)
        {
            ds = base.GetDataSource(type, filter, begin, end, ds);
            if (type == ReportDataSource.ReportEmp)
            {
                //获取人员
                string empids = string.Join(",", filter.SelectedEmpIds);
                // These field lists must stay equal to those in GetDataSchema, or the data will
                // lack columns the schema showed.
                Dictionary<EmployeeBLL.Tables, List<string>> dTables = new Dictionary<EmployeeBLL.Tables, List<string>>();
                dTables.Add(EmployeeBLL.Tables.Department, new List<string>() { "dept_name" });
                dTables.Add(EmployeeBLL.Tables.Position, new List<string>() { "posi_name" });
                dTables.Add(EmployeeBLL.Tables.Employee, new List<string>() { "emp_pin", "emp_ssn", "emp_firstname", "emp_lastname", "emp_phone", "emp_photo", "emp_hiredate", "emp_address" ,
                "emp_firedate","emp_cardNumber","emp_country","emp_city","emp_state","emp_postal","emp_gender","emp_birthday","nationalID"});
                DataTable dt = empBll.GetDataFieldsByEmpIds(dTables, empids);
                if (dt.DataSet != null)
                    dt.DataSet.Tables.Remove(dt);
                if (!dt.Columns.Contains("emp_Name"))
                    dt.Columns.Add("emp_Name", typeof(string));
                if (dt.Columns.Contains("emp_gender"))
                {
                    dt.Columns["emp_gender"].ColumnName = "emp_genderi";
                    dt.Columns.Add("emp_gender", typeof(string));
                }
                if (dt.Columns.Contains("emp_photo"))
                {
                    dt.Columns["emp_photo"].ColumnName = "emp_photob";
                    dt.Columns.Add("emp_photo", typeof(System.Drawing.Image));
                }
                // PID exists only in the data table. Every row gets 1 there, and the column serves
                // as the child key of the relation to the first table.
                if (!dt.Columns.Contains("PID"))
                    dt.Columns.Add("PID", typeof(int));
                if (dt.Rows.Count > 0)
                {
                    // Rows are edited in a copy, sorted, then copied back into the emptied dt, so
                    // dt ends up holding them in PIN order with the same columns.
                    DataTable dt2 = dt.Copy();
                    dt.Clear();
                    List<DataRow> list = dt2.Rows.Cast<DataRow>().ToList();
                    // Numeric PINs sort by value, so "9" comes before "10". If either PIN is not a
                    // whole number, both are compared as strings, so "A7" against "10" uses
                    // string.Compare.
                    list.Sort(delegate(DataRow a, DataRow b)
                    {
                        string pinA = a["emp_pin"].ToString();
                        string pinB = b["emp_pin"].ToString();
                        long numA, numB;
                        if (long.TryParse(pinA, out numA) && long.TryParse(pinB, out numB))
                        {
                            if (numA > numB)
                                return 1;
                            else if (numA == numB)
                                return 0;
                            else
                                return -1;
                        }
                        else
                            return string.Compare(pinA, pinB);
                    });
                    // Splits the progress share evenly over the rows and truncates the result.
                    // With a maximum of 100, begin 0.2, end 0.8 and 40 rows, 100 × 0.6 / 40 = 1.5
                    // gives a step of 1. The Rows.Count > 0 check above keeps the divisor from
                    // being zero.
                    int progressStep = (int)(base.ProgressMaximumValue * (end - begin) / list.Count);
                    foreach (DataRow row in list)
                    {
                        // Each date that exists as a non-null DateTime column overwrites its text
                        // column with the base class's date format. Missing or null dates leave
                        // the text as fetched.
                        if (dt.Columns.Contains("emp_firedateDateTime") && row["emp_firedateDateTime"] != null && !(row["emp_firedateDateTime"] is DBNull))
                        {
                            DateTime date = (DateTime)row["emp_firedateDateTime"];
                            row["emp_firedate"] = base.GetDateString(date);
                        }
                        if (dt.Columns.Contains("emp_birthdayDateTime") && row["emp_birthdayDateTime"] != null && !(row["emp_birthdayDateTime"] is DBNull))
                        {
                            DateTime date = (DateTime)row["emp_birthdayDateTime"];
                            row["emp_birthday"] = base.GetDateString(date);
                        }
                        if (dt.Columns.Contains("emp_hiredateDateTime") && row["emp_hiredateDateTime"] != null && !(row["emp_hiredateDateTime"] is DBNull))
                        {
                            DateTime date = (DateTime)row["emp_hiredateDateTime"];
                            row["emp_hiredate"] = base.GetDateString(date);
                        }
                        // The full name comes from EmployeeName built from the first and last
                        // name; a DBNull part becomes an empty string through ToString.
                        string fname = row["emp_firstname"] == null ? "" : row["emp_firstname"].ToString();
                        string lname = row["emp_lastname"] == null ? "" : row["emp_lastname"].ToString();
                        row["emp_Name"]=new EmployeeName(){emp_firstname=fname,emp_lastname=lname}.Fullname;
                        // Code 1 shows the GenderGirl text and code 0 shows GenderBoy.
                        if (row["emp_genderi"] != null)
                        {
                            string genderText=row["emp_genderi"].ToString();
                            int gender=0;
                            // A blank or non-numeric gender, like values other than 0 and 1,
                            // leaves emp_gender empty.
                            if (!int.TryParse(genderText,out gender)) gender = -1;
                            if (gender == 1)
                            {
                                row["emp_gender"] = GetText("GenderGirl");
                            }
                            else if (gender == 0)
                            {
                                row["emp_gender"] = GetText("GenderBoy");
                            }
                        }
                        // Photo bytes longer than 10 are decoded into an Image. A DBNull value
                        // fails the cast and undecodable bytes fail in FromStream; both are
                        // caught, so the row keeps an empty photo.
                        try
                        {
                            byte[] photo = (byte[])row["emp_photob"];
                            if (photo != null && photo.Length > 10)
                            {
                                row["emp_photo"] = System.Drawing.Image.FromStream(new System.IO.MemoryStream(photo));
                            }
                        }
                        catch
                        {
                        }
                        row["PID"] = 1;
                        // ItemArray copies the values into a new row of dt, because a row owned by
                        // dt2 cannot be added to another table.
                        dt.Rows.Add(row.ItemArray);
                        base.ProgressIncrement(progressStep);
                    }
                }
                // Marks id as unique and as the primary key; duplicate ids among the fetched rows
                // make adding the constraint throw.
                dt.Constraints.Add(new UniqueConstraint("PK_Data", dt.Columns["id"]));
                dt.PrimaryKey = new DataColumn[] { dt.Columns["id"] };

                dt.TableName = "Table2";
                // An existing Table2 from the base result is replaced rather than added a second
                // time.
                if (ds.Tables.Contains(dt.TableName))
                    ds.Tables.Remove(dt.TableName);
                ds.Tables.Add(dt);
                // Treats PID in ds.Tables[0] as the parent and PID in ds.Tables[1] as the child,
                // so Table2 must sit at index 1 and the first table must have a PID column.
                // Changes to the parent's PID cascade to the employee rows, and deleting the
                // parent sets their PID to null.
                ForeignKeyConstraint fkConstraint = new ForeignKeyConstraint(ds.Tables[0].Columns["PID"],ds.Tables[1].Columns["PID"]);
                fkConstraint.UpdateRule = Rule.Cascade;
                fkConstraint.DeleteRule = Rule.SetNull;
                ds.Tables[1].Constraints.Add(fkConstraint);
            }
            else
            {
                // Other sources still get an empty Table2, so the dataset always contains a table
                // with that name.
                ds.Tables.Add(new DataTable() { TableName = "Table2" });
            }
            return ds;
        }

        protected override System.Tuple<DataSet, object, object> GetDataSource(ReportDataSource type, ReportParams rparams, double begin, double end, DataSet ds = null)
        {
            return base.GetDataSource(type, rparams, begin, end,ds);
        }

        protected override void ViewFixedTemplateReport(CardEntity card, BaseFilterClass filter)
        {
            base.ViewFixedTemplateReport(card, filter);
        }

        /// <summary>
        /// Releases the designer container before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
