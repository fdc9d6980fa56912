/*
 * Runs a report module screen: the top area lists report templates for the chosen data source,
 * either fixed layouts in one grid or dynamic report definitions in the other, and the bottom area
 * shows saved quick cards that open reports. On Load it reads rights, sets button states,
 * localizes text, fills both data source combos and the quick cards, and then builds a one-row
 * table of shared report values. Choosing a data source rebuilds the matching grid, and the add,
 * design and delete buttons change templates through the stores and then rebuild that grid.
 * Clicking a quick card takes a filter from ucReportFilter, finds the card's template and previews
 * the report while the progress bar moves. Many members are virtual, so a subclass supplies
 * template types, data sources, schemas and report data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.Report;
using BelviFen.Entities.Report;
using ReportManager;
using BelviFen.Entities.Report.Fixed;
using BelviFen.Entities.Report.Dynamic;
using BelviFen.Entities.HR;
using System.IO;
using BelviFen.BLL.HR;
using BelviFen.BLL.Attendance;
using BelviFen.BLL.System;
using DevExpress.XtraReports.UI;
using BelviFen.Global.Core;
using DevExpress.XtraReports.UserDesigner;
using System.Threading;
using DevExpress.XtraEditors.Controls;
using BelviFen.UI.Base;
using BelviFen.BLL.Payroll;
using BelviFen.Entities.Payroll;

namespace UI.Reports
{
    public partial class UCReportModuleBase : ModuleBase
    {
        #region Fields

        /// <summary>
        /// Permission flags read by InitControl, LoadQuickCard and ucReportCards1_ViewReport.
        /// LoadRights must set them before any of those run, which the Load order keeps.
        /// </summary>
        protected bool updateRight;
        protected bool deleteRight;
        protected bool viewRight;
        /// <summary>
        /// Supplies the filter for every quick card report. ucReportCards1_ViewReport reads it
        /// without a null check, so a subclass is expected to assign it before a card is clicked.
        /// </summary>
        protected IUCReportFilter ucReportFilter;

        /// <summary>
        /// Chooses which data source range and which quick cards the module loads. The attribute
        /// only tells the designer the default; at run time the property starts at the enum's zero
        /// value unless a subclass overrides it. Values other than Employee, Attendance and Payroll
        /// match no case and leave the combo and card list empty.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        protected virtual ReportMenu MenuType
        {
            get;
            set;
        }

        /// <summary>
        /// Store for quick cards: it loads them by data source range, creates them from the add
        /// buttons, and updates or deletes them from the card icons.
        /// </summary>
        CardEntityBLL ceBll = new CardEntityBLL();
        //读取本地模板Xml文件的BLL
        RepTemplateBLL repBll = new RepTemplateBLL();
        //读取动态报表定义BLL
        ReportEntityBLL repEntityBll = new ReportEntityBLL();
        //读取动态报表字段BLL
        ReportFieldBLL repFieldsBll = new ReportFieldBLL();

        //员工，考勤，工资，数据源
        List<ComboxItem> DSource1 = new List<ComboxItem>();

        /// <summary>
        /// Items for the dynamic combo. The base class leaves the list empty; whatever a subclass
        /// has put in it by the time LoadDBSourceList runs, for example in an InitDBSourceList
        /// override, is what comDBSource2 offers.
        /// </summary>
        protected List<ComboxItem> DSource2 = new List<ComboxItem>();
        /// <summary>
        /// Working list of cards shown by ucReportCards1. The add, edit, rename and delete handlers
        /// all change this one list and then rebind it, so a card's identity stays the same object
        /// between calls.
        /// </summary>
        private List<QuickCard> DQuickCards = new List<QuickCard>();// 员工快捷里面的控件

        /// <summary>
        /// One-row table of values every report can print: title, print time, date range, company
        /// details, formats and localized labels. It is copied into each schema or data set, so
        /// changes a report makes never reach this field.
        /// </summary>
        protected DataTable dtSpecialValues = new DataTable();


        #endregion Fields

        #region Constractors

        /// <summary>
        /// Sets the card spacing to 5 after InitializeComponent, replacing the 0 that the designer
        /// writes.
        /// </summary>
        public UCReportModuleBase()
        {
            InitializeComponent();
            this.ucReportCards1.VerticalSpace = 5;
            this.ucReportCards1.HorizontalSpace = 5;
        }

        /// <summary>
        /// Order matters: rights come before InitControl and LoadQuickCard, which read them;
        /// LoadTemplateType fills the combo that selecting index 0 then reacts to;
        /// InitSpecialSchema must create the columns before LoadSpecialData writes the row. None of
        /// this runs inside the designer, so the designer never reaches the stores.
        /// </summary>
        private void UCReportModule_Load(object sender, EventArgs e)
        {
            if (DesignMode == false)
            {
                this.LoadRights();
                this.InitControl();
                LoadText();
                LoadTemplateType(null);
                //切换报表类型
                if (this.comTemplateType.Items.Count > 0)
                {
                    // Selecting index 0 fires comTemplateType_SelectedIndexChanged, which shows
                    // the fixed template panel first.
                    this.comTemplateType.SelectedIndex = 0;
                }
                //加载所属模块对应的数据绑定控件
                LoadDBSourceList();
                //加载模块的快捷方式
                LoadQuickCard();//
                InitSpecialSchema();
                LoadSpecialData();
            }
        }

        /// <summary>
        /// The base grants all three rights. An override narrows them, and InitControl and
        /// LoadQuickCard then hide or disable the matching actions.
        /// </summary>
        protected virtual void LoadRights()
        {
            updateRight =
            deleteRight =
            viewRight = true;
        }

        #endregion Constractors

        #region Control Contract Functions

        /// <summary>
        /// 固定报表界面-新建按钮使能
        /// </summary>
        protected bool FixedTemplateAddEnabled
        {
            // The six properties below give subclasses one named switch per template button
            // without exposing the buttons themselves.
            get { return this.btnAddTemplate1.Enabled; }
            set { this.btnAddTemplate1.Enabled = value; }
        }

        /// <summary>
        /// 固定报表界面-设计按钮使能
        /// </summary>
        protected bool FixedTemplateDesignEnabled
        {
            get { return this.btnDesignTemplate1.Enabled; }
            set { this.btnDesignTemplate1.Enabled = value; }
        }

        /// <summary>
        /// 固定报表界面-删除按钮使能
        /// </summary>
        protected bool FixedTemplateDeleteEnabled
        {
            get { return this.btnDeleteTemplate1.Enabled; }
            set { this.btnDeleteTemplate1.Enabled = value; }
        }

        /// <summary>
        /// 动态报表界面-新建按钮使能
        /// </summary>
        protected bool DynamicTemplateAddEnabled
        {
            get { return this.btnAddTemplate2.Enabled; }
            set { this.btnAddTemplate2.Enabled = value; }
        }

        /// <summary>
        /// 动态报表界面-设计按钮使能
        /// </summary>
        protected bool DynamicTemplateDesignEnabled
        {
            get { return this.btnDesignTemplate2.Enabled; }
            set { this.btnDesignTemplate2.Enabled = value; }
        }

        /// <summary>
        /// 动态报表界面-删除按钮使能
        /// </summary>
        protected bool DynamicTemplateDeleteEnabled
        {
            get { return this.btnDeleteTemplate2.Enabled; }
            set { this.btnDeleteTemplate2.Enabled = value; }
        }

        /// <summary>
        /// Shows or hides the dynamic panel and resizes the fixed panel to share the width: with
        /// panTop at 981 pixels, showing the dynamic panel makes the fixed panel 981 / 2 = 490
        /// pixels wide by integer division, and hiding it gives the full 981.
        /// </summary>
        private bool DynamicTemplateVisible
        {
            get { return panDynamicTemplate.Visible; }
            set
            {
                panDynamicTemplate.Visible = value;
                if (panDynamicTemplate.Visible)
                {
                    panFixedTemplate.Width = panTop.Width / 2;
                }
                else
                {
                    panFixedTemplate.Width = panTop.Width;
                }
            }
        }

        /// <summary>
        /// Adds a subclass's filter control to the bottom panel once. Controls are keyed by Name,
        /// so a second control with the same Name is ignored rather than added.
        /// </summary>
        protected void AddFilterControl(Control control)
        {
            if (!this.panBottom.Controls.ContainsKey(control.Name))
            {
                this.panBottom.Controls.Add(control);
            }
        }

        /// <summary>
        /// Removes by Name, so whatever control in panBottom has that Name is taken out, even if it
        /// is not the instance passed in.
        /// </summary>
        protected void RemoveFilterControl(Control control)
        {
            if (this.panBottom.Controls.ContainsKey(control.Name))
            {
                this.panBottom.Controls.RemoveByKey(control.Name);
            }
        }

        #endregion Control Contract Functions

        #region UI Functions

        /// <summary>
        /// Add and design follow the update right, delete follows the delete right, and the same
        /// value goes to the fixed and the dynamic button of each pair.
        /// </summary>
        protected virtual void InitControl()
        {
            this.DynamicTemplateAddEnabled = this.FixedTemplateAddEnabled =
            this.DynamicTemplateDesignEnabled = this.FixedTemplateDesignEnabled = this.updateRight;

            this.DynamicTemplateDeleteEnabled = this.FixedTemplateDeleteEnabled = this.deleteRight;
        }

        /// <summary>
        /// The base Load call passes null, so a subclass overrides this to provide the template
        /// type names; the position of a name in the list decides which panel it opens.
        /// </summary>
        protected virtual void LoadTemplateType(string[] items)
        {
            this.comTemplateType.Items.Clear();
            this.comTemplateType.Items.AddRange(items);
        }

        private void comTemplateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows the fixed panel and index 1 the dynamic panel; each fills
            // panTopContent and is sent to the back of the z-order beneath the type label and
            // combo. Any other index, such as -1 with nothing selected, keeps the current
            // visibility and disables both panels.
            switch (this.comTemplateType.SelectedIndex)
            {
                case 0:
                    this.panDynamicTemplate.Visible = false;
                    this.panFixedTemplate.Enabled = true;
                    this.panFixedTemplate.Dock = DockStyle.Fill;
                    this.panFixedTemplate.Visible = true;
                    this.panFixedTemplate.SendToBack();
                    return;

                case 1:
                    this.panFixedTemplate.Visible = false;
                    this.panDynamicTemplate.Enabled = true;
                    this.panDynamicTemplate.Dock = DockStyle.Fill;
                    this.panDynamicTemplate.Visible = true;
                    this.panDynamicTemplate.SendToBack();
                    return;
            }
            this.panFixedTemplate.Enabled = false;
            this.panDynamicTemplate.Enabled = false;
        }

        #region Languages

        /// <summary>
        /// Pushes shared tooltip strings to CardEntityExtend before any card is built, since Load
        /// calls this ahead of LoadQuickCard. Both grids use the same "gColTitle" and "gColType"
        /// keys, so their captions always match.
        /// </summary>
        public override void LoadText()
        {
            base.LoadText();
            CardEntityExtend.StrDesign = GetText("TipDesign", "Design");
            CardEntityExtend.StrRemove = GetText("TipRemove", "Remove");
            CardEntityExtend.StrSetting = GetText("TipSetting", "Setting");

            this.labDataSourceDynamic.Text = this.labDataSourceFixed.Text = GetText("labDataSource.Text", "Data Source");
            this.gColTitle.Caption = GetText("gColTitle", "Title");
            this.gColType.Caption = GetText("gColType", "Type");
            this.gColTitle1.Caption = GetText("gColTitle", "Title");
            this.gColType1.Caption = GetText("gColType", "Type");

            this.btnAddTemplate1.ToolTip = this.btnAddTemplate2.ToolTip = GetText("TipAdd", "Add");
            this.btnDesignTemplate1.ToolTip = this.btnDesignTemplate2.ToolTip = GetText("TipDesign", "Design");
            this.btnDeleteTemplate1.ToolTip = this.btnDeleteTemplate2.ToolTip = GetText("TipDelete", "Delete");
            this.btnAddQuickCard1.ToolTip = this.btnAddQuickCard2.ToolTip = GetText("TipAddToQuickCard", "Add to quick card");
            this.picLocal.ToolTip = GetText("TipLocal", "Local");
            this.picOnline.ToolTip = GetText("TipOnline", "Online");

            // Points the report localizer at the current UI culture name, so text inside the
            // report tools follows the same language as this screen.
            Languages.LocalizerManagement.SetLocalizer(Thread.CurrentThread.CurrentUICulture.Name);
        }

        #endregion Languages

        #endregion UI Functions

        #region Data Functions

        #region Load Data

        /// <summary>
        /// Turns each ReportDataSource value into a combo item when it falls in MenuType's range:
        /// Employee takes values from 100 up to but not including 199, Attendance 200 to 298, and
        /// Payroll 300 to 398. For example, a value of 205 is kept only under Attendance. Distinct
        /// drops repeated values when two enum names share one number. Text is looked up as
        /// "RepDS_" plus the enum name, and the name itself is the fallback.
        /// </summary>
        protected virtual void InitDBSourceList()
        {
            //初始化ComBox1里的值
            DSource1.Clear();
            foreach (ReportDataSource rds in Enum.GetValues(typeof(ReportDataSource)).Cast<ReportDataSource>().Distinct())
            {
                ComboxItem item = null;
                switch (MenuType)
                {
                    case ReportMenu.Employee:
                        if ((int)rds >= 100 && (int)rds < 199)
                        {
                            item = new ComboxItem((int)rds, GetText("RepDS_" + rds.ToString(), rds.ToString()));
                        }
                        break;

                    case ReportMenu.Attendance:
                        if ((int)rds >= 200 && (int)rds < 299)
                        {
                            item = new ComboxItem((int)rds, GetText("RepDS_" + rds.ToString(), rds.ToString()));
                        }
                        break;

                    case ReportMenu.Payroll:
                        if ((int)rds >= 300 && (int)rds < 399)
                        {
                            item = new ComboxItem((int)rds, GetText("RepDS_" + rds.ToString(), rds.ToString()));
                        }
                        break;
                }
                if (item != null)
                {
                    DSource1.Add(item);
                }
            }
        }

        /// <summary>
        /// 载入模块对应的数据绑定控件
        /// </summary>
        private void LoadDBSourceList()
        {
            // DataSource is cleared before each assignment so that assigning the list again
            // rebinds it, and the member names are set before the list so that items show
            // Description and SelectedItem carries Value.
            InitDBSourceList();
            comDBSource1.DataSource = null;
            comDBSource1.DisplayMember = "Description";
            comDBSource1.ValueMember = "Value";
            comDBSource1.DataSource = DSource1;
            comDBSource2.DataSource = null;
            comDBSource2.DisplayMember = "Description";
            comDBSource2.ValueMember = "Value";
            comDBSource2.DataSource = DSource2;
        }

        /// <summary>
        /// 载入模块对应的快捷按钮
        /// </summary>
        private void LoadQuickCard()
        {
            // Rebuilds the card list from the store using MenuType's range; the bounds passed here
            // are 100 and 199, 200 and 299, and 300 and 399.
            DQuickCards.Clear();
            List<CardEntity> lstCardEntities = new List<CardEntity>();

            switch (MenuType)
            {
                case ReportMenu.Employee:
                    lstCardEntities.AddRange(ceBll.GetListBySourceType(100, 199));
                    break;

                case ReportMenu.Attendance:
                    lstCardEntities.AddRange(ceBll.GetListBySourceType(200, 299));
                    break;

                case ReportMenu.Payroll:
                    lstCardEntities.AddRange(ceBll.GetListBySourceType(300, 399));
                    break;
            }

            foreach (CardEntity ce in lstCardEntities)
            {
                QuickCard card = ce.ToQuickCard();
                // Clears the card's design icon when the user lacks update rights and never turns
                // it on, because &= can only keep or remove visibility.
                card.LeftTopExIconVisiblity &= updateRight;
                DQuickCards.Add(card);
            }
            // Binds the list itself here, while the edit handlers below bind a new array made from
            // the same list.
            ucReportCards1.BindSource = DQuickCards;
        }

        protected virtual void InitSpecialSchema()
        {
            // Runs once per instance; calling it a second time would add columns that already
            // exist and throw. PID is both unique and the primary key, and LoadSpecialData always
            // writes 1 to it, so the table holds one row.
            this.dtSpecialValues.Columns.Add("PID", typeof(int));
            this.dtSpecialValues.Constraints.Add(new UniqueConstraint("PK_Special", this.dtSpecialValues.Columns["PID"]));
            this.dtSpecialValues.PrimaryKey = new DataColumn[] { this.dtSpecialValues.Columns["PID"] };

            this.dtSpecialValues.Columns.Add("ReportTitle", typeof(string));
            this.dtSpecialValues.Columns.Add("ReportDateTime", typeof(DateTime));
            this.dtSpecialValues.Columns.Add("ReportDateTimeString", typeof(string));
            this.dtSpecialValues.Columns.Add("ReportDateFrom", typeof(DateTime));
            this.dtSpecialValues.Columns.Add("ReportDateFromString", typeof(string));
            this.dtSpecialValues.Columns.Add("ReportDateTo", typeof(DateTime));
            this.dtSpecialValues.Columns.Add("ReportDateToString", typeof(string));
            this.dtSpecialValues.Columns.Add("CompanyLogo", typeof(Image));
            this.dtSpecialValues.Columns.Add("CompanyName", typeof(string));
            this.dtSpecialValues.Columns.Add("CompanyAddr", typeof(string));
            this.dtSpecialValues.Columns.Add("CompanyWebSite", typeof(string));
            this.dtSpecialValues.Columns.Add("DurationFormat", typeof(string));
            this.dtSpecialValues.Columns.Add("DateFormat", typeof(string));
            this.dtSpecialValues.Columns.Add("TimeFormat", typeof(string));
            this.dtSpecialValues.Columns.Add("LabReportDateTime", typeof(string));
            this.dtSpecialValues.Columns.Add("LabPageInfo", typeof(string));
            this.dtSpecialValues.Columns.Add("LabPageChecked", typeof(string));
            this.dtSpecialValues.Columns.Add("LabPageApproved", typeof(string));
            this.dtSpecialValues.Columns.Add("LabCompanyName", typeof(string));
            this.dtSpecialValues.Columns.Add("LabCompanyAddr", typeof(string));
            this.dtSpecialValues.Columns.Add("LabDeptName", typeof(string));
            this.dtSpecialValues.Columns.Add("LabPositionName", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpUID", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpName", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpFirstName", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpLastName", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpAddr", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpCity", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpState", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpPost", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpBirthday", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpGender", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpNationalID", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpHiredDate", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpCardNumber", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpPhone", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEmpFiredDate", typeof(string));
            this.dtSpecialValues.Columns.Add("LabPunchType", typeof(string));
            this.dtSpecialValues.Columns.Add("LabWorkCode", typeof(string));
            this.dtSpecialValues.Columns.Add("LabName", typeof(string));
            this.dtSpecialValues.Columns.Add("LabDate", typeof(string));
            this.dtSpecialValues.Columns.Add("LabDateTime", typeof(string));
            this.dtSpecialValues.Columns.Add("LabType", typeof(string));
            this.dtSpecialValues.Columns.Add("LabEnabled", typeof(string));
            this.dtSpecialValues.Columns.Add("LabRemark", typeof(string));
            this.dtSpecialValues.Columns.Add("LabExpression", typeof(string));
        }

        /// <summary>
        /// Creates the single row on the first call and reuses it afterwards, so the shared values
        /// can be refreshed without adding rows. The company name, logo flag and logo come back
        /// through ref parameters, and the logo is stored only when the flag is true.
        /// </summary>
        protected virtual void LoadSpecialData()
        {
            DataRow dr = null;
            if (this.dtSpecialValues.Rows.Count == 0)
            {
                dr = this.dtSpecialValues.NewRow();
                dr["PID"] = 1;
                this.dtSpecialValues.Rows.Add(dr);
            }
            else
            {
                dr = this.dtSpecialValues.Rows[0];
                dr["PID"] = 1;
            }

            string cmpName = string.Empty;
            bool hasLogo = false;
            Image logo = null;
            Company cmp = BelviFen.Global.Utilities.CompanyLogo.Get(ref cmpName, ref logo, ref hasLogo);

            dr.SetDataRowValue("CompanyLogo", hasLogo ? logo : null);
            dr.SetDataRowValue("CompanyName", cmpName);
            dr.SetDataRowValue("CompanyWebSite", cmp.cmp_website);
            dr.SetDataRowValue("CompanyAddr", cmp.cmp_address1);

            dr.SetDataRowValue("DurationFormat", GlobaVaribles.DurationFormatStr);
            dr.SetDataRowValue("DateFormat", GlobaVaribles.DateFormatStr);
            dr.SetDataRowValue("TimeFormat", GlobaVaribles.TimeFormatStr);

            // Each label falls back to an empty string when the text key has no translation, so a
            // template that binds these columns prints nothing for a missing key.
            dr.SetDataRowValue("LabReportDateTime", GetText("TipPageDateTime", ""));
            dr.SetDataRowValue("LabPageInfo", GetText("TipPageInfo", ""));
            dr.SetDataRowValue("LabPageChecked", GetText("CheckedBy", ""));
            dr.SetDataRowValue("LabPageApproved", GetText("ApprovedBy", ""));
            dr.SetDataRowValue("LabCompanyName", GetText("lblCompanyName.Text", ""));
            dr.SetDataRowValue("LabCompanyAddr", GetText("LabCompanyAddr", ""));
            dr.SetDataRowValue("LabDeptName", GetText("TipDepartment", ""));
            dr.SetDataRowValue("LabPositionName", GetText("lblEmpTitle.Text", ""));
            dr.SetDataRowValue("LabEmpUID", GetText("TipJobNumber", ""));
            dr.SetDataRowValue("LabEmpName", GetText("TipFullName", ""));
            dr.SetDataRowValue("LabEmpFirstName", GetText("LabEmpFirstName", ""));
            dr.SetDataRowValue("LabEmpLastName", GetText("LabEmpLastName", ""));
            dr.SetDataRowValue("LabEmpAddr", GetText("UserInfoTipPermanentAddress", ""));
            dr.SetDataRowValue("LabEmpCity", GetText("UserInfoTipCity", ""));
            dr.SetDataRowValue("LabEmpState", GetText("UserInfoTipEmpState", ""));
            dr.SetDataRowValue("LabEmpPost", GetText("lblPostal.Text", ""));
            dr.SetDataRowValue("LabEmpBirthday", GetText("UserInfoTipBirthDay", ""));
            dr.SetDataRowValue("LabEmpGender", GetText("UserInfoTipGender", ""));
            dr.SetDataRowValue("LabEmpNationalID", GetText("lblNationalID.Text", ""));
            dr.SetDataRowValue("LabEmpHiredDate", GetText("lblEmpHireDate.Text", ""));
            dr.SetDataRowValue("LabEmpCardNumber", GetText("TipCardNumber", ""));
            dr.SetDataRowValue("LabEmpPhone", GetText("lblEmpPhone.Text", ""));
            dr.SetDataRowValue("LabEmpFiredDate", GetText("emp_firedate", ""));
            dr.SetDataRowValue("LabPunchType", GetText("TipRecordType", ""));
            dr.SetDataRowValue("LabWorkCode", GetText("TipWorkCode", ""));
            dr.SetDataRowValue("LabName", GetText("TipName", ""));
            dr.SetDataRowValue("LabDate", GetText("TipDate", ""));
            dr.SetDataRowValue("LabDateTime", GetText("TipDateTime", ""));
            dr.SetDataRowValue("LabType", GetText("TipType", ""));
            dr.SetDataRowValue("LabEnabled", GetText("TipEnabled", ""));
            dr.SetDataRowValue("LabRemark", GetText("TipRemark", ""));
            dr.SetDataRowValue("LabExpression", GetText("TipExpression", ""));
        }

        /// <summary>
        /// Writes the values that change per run into row 0, so LoadSpecialData must already have
        /// created the row. The print time is taken once and stored both as a DateTime and as text,
        /// so the two columns always agree.
        /// </summary>
        protected void SetSpecialData(string repTitle, DateTime dFrom, DateTime dTo)
        {
            DataRow dr = this.dtSpecialValues.Rows[0];
            dr["ReportTitle"] = repTitle;
            DateTime dtPrint = DateTime.Now;
            dr["ReportDateTime"] = dtPrint;
            dr["ReportDateTimeString"] = GetDateTimeString(dtPrint);
            dr["ReportDateFrom"] = dFrom;
            dr["ReportDateFromString"] = GetDateString(dFrom);
            dr["ReportDateTo"] = dTo;
            dr["ReportDateToString"] = GetDateString(dTo);
        }

        #endregion Load Data

        /// <summary>
        /// Returns ReportDataSource.None when nothing is selected; the selection-changed handlers
        /// test the numeric value and load templates only when it is above zero.
        /// </summary>
        protected ReportDataSource GetDataSourceType1()
        {
            ComboxItem item = comDBSource1.SelectedItem as ComboxItem;

            ReportDataSource type = ReportDataSource.None;
            if (item != null)
            {
                type = (ReportDataSource)item.Value;
            }
            return type;
        }

        protected ReportDataSource GetDataSourceType2()
        {
            ComboxItem item = comDBSource2.SelectedItem as ComboxItem;

            ReportDataSource type = ReportDataSource.None;
            if (item != null)
            {
                type = (ReportDataSource)item.Value;
            }
            return type;
        }
        #region LoadTemplate

        /// <summary>
        /// Builds entries for the templates shipped as resources. A resource name is split on
        /// underscores and its second part must equal the source number, so a name whose second
        /// part is "205" is listed only for source 205. Each entry keeps ID 0, and its FileName is
        /// the resource name with a "$" in front; later code takes that prefix as the sign of an
        /// embedded template.
        /// </summary>
        private List<RepTemplate> GetEmbeddedTemplates(ReportDataSource rds)
        {
            List<RepTemplate> ret = new List<RepTemplate>();
            List<string> templates = ResourceExtend.GetReportTemplates();
            foreach (string name in templates)
            {
                string[] parts = name.Split('_');//rep_1_2
                if (parts.Length > 1)
                {
                    if (parts[1] == ((int)rds).ToString())
                    {
                        ret.Add(new RepTemplate() { ID = 0, Name = GetText(name, name), Template = ResourceExtend.GetTemplate(name), DataSourceType = rds, TemplateType = TemplateType.Embedded, TemplateTypeDes = GetText(TemplateType.Embedded.ToString(), ""), FileName = "$" + name });
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Loads the stored templates for the source and marks each one Customized with its
        /// localized type text, so the grid's Type column can tell them from embedded ones.
        /// </summary>
        private List<RepTemplate> GetCustomizedTemplates(ReportDataSource rds)
        {
            List<RepTemplate> ret = repBll.GetEntities(rds).ConvertAll<RepTemplate>(item =>
            {
                item.TemplateType = TemplateType.Customized;
                item.TemplateTypeDes = GetText(TemplateType.Customized.ToString(), "");
                return item;
            });

            return ret;
        }

        /// <summary>
        /// Fills the fixed grid with embedded templates first and customized ones after them. For a
        /// selection that is not above zero the grid keeps whatever list it showed before. The
        /// column field names are set here, right before binding, to match RepTemplate's Name and
        /// TemplateTypeDes.
        /// </summary>
        private void comDBSource1_SelectedValueChanged(object sender, EventArgs e)
        {
            List<RepTemplate> lstRepTemplate = new List<RepTemplate>();
            ReportDataSource rds = GetDataSourceType1();
            if ((int)rds > 0)
            {
                lstRepTemplate.AddRange(GetEmbeddedTemplates(rds));
                lstRepTemplate.AddRange(GetCustomizedTemplates(rds));
                this.gColTitle.FieldName = "Name";
                this.gColType.FieldName = "TemplateTypeDes";
                this.dGCFixedTemplates.DataSource = lstRepTemplate;
            }
        }

        #endregion LoadTemplate

        #region LoadDynamicReport

        /// <summary>
        /// Loads every report definition and keeps those of the given source, then fills in each
        /// one's localized date type, report type and dynamic type text and its field list. That
        /// costs one field query per kept report.
        /// </summary>
        private List<TableReport> GetDynamicTableReport(ReportDataSource rds)
        {
            var lstRet = repEntityBll.GetAll().FindAll(item => item.reportType == rds);
            foreach (var item in lstRet)
            {
                item.DTypeString = GetText("CustomDate_" + ((int)item.DType).ToString(), item.DType.ToString());
                item.reportTypeString = GetText("CustomReport_" + ((int)item.reportType).ToString(), item.reportType.ToString());
                item.reportFieldList = repFieldsBll.GetFieldsByReportId(item.id);
                //DynamicTypeDes是动态表的描述
                item.DynamicTypeDes = GetText("Dynamic_Table1", "");
            }
            return lstRet;
        }

        /// <summary>
        /// The base offers no card reports; a subclass override is the only source of CardReport
        /// rows in the dynamic grid.
        /// </summary>
        protected virtual List<CardReport> GetDynamicCardReport(ReportDataSource rds)
        {
            return new List<CardReport>();
        }

        /// <summary>
        /// Same pattern as the fixed grid, with table reports listed before card reports. The list
        /// is typed as BaseReport so GetTableReportStyle can find it again by casting DataSource.
        /// </summary>
        private void comDBSource2_SelectedValueChanged(object sender, EventArgs e)
        {
            List<BaseReport> lstReports = new List<BaseReport>();
            ReportDataSource rds = GetDataSourceType2();
            if ((int)rds > 0)
            {
                lstReports.AddRange(GetDynamicTableReport(rds));
                lstReports.AddRange(GetDynamicCardReport(rds));
                this.gColTitle1.FieldName = "reportName";
                this.gColType1.FieldName = "DynamicTypeDes";
                this.dGCDynamicTemplates.DataSource = lstReports;
            }
        }

        #endregion LoadDynamicReport

        #endregion Data Functions

        #region Common Functions

        /// <summary>
        /// The three formatters return an empty string for a null value and otherwise call the
        /// matching report extension on DateTime.
        /// </summary>
        protected virtual string GetDateString(DateTime? dt)
        {
            if (!dt.HasValue)
            {
                return string.Empty;
            }
            return dt.Value.GetReportDateString();
        }

        protected virtual string GetTimeString(DateTime? dt)
        {
            if (!dt.HasValue)
            {
                return string.Empty;
            }
            return dt.Value.GetReportTimeString();
        }

        protected virtual string GetDateTimeString(DateTime? dt)
        {
            if (!dt.HasValue)
            {
                return string.Empty;
            }
            return dt.Value.GetReportDateTimeString();
        }

        /// <summary>
        /// Renders a number of minutes with the "mm" format argument of
        /// DateTimeExtend.ConvertMinutes.
        /// </summary>
        protected virtual string GetDurationString(decimal mins)
        {
            return DateTimeExtend.ConvertMinutes(mins, "mm");
        }

        /// <summary>
        /// Converts to decimal and goes through the virtual overload, so a subclass that overrides
        /// the decimal version also changes this one.
        /// </summary>
        protected string GetDurationString(double mins)
        {
            return GetDurationString(Convert.ToDecimal(mins));
        }

        /// <summary>
        /// Returns the layout the designer binds to. The base data set holds only a copy of the
        /// special values table with its locale set to the UI culture; a subclass adds its data
        /// tables after it, and code that designs fixed templates reads the table at index 1.
        /// </summary>
        protected virtual System.Data.DataSet GetDataSchema(ReportDataSource type, double rate = 0.1, object fields = null)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Locale = Thread.CurrentThread.CurrentUICulture;

            ds.Tables.Add(this.dtSpecialValues.Copy());

            return ds;
        }

        /// <summary>
        /// Fills a data set for a report run; begin and end are fractions of the progress bar, such
        /// as 0.15 and 0.85, that this step may use. When ds is null a new set starts with the
        /// special values copy at index 0. The base adds no data table, so ViewFixedTemplateReport
        /// shows its no-data message unless a subclass adds one at index 1.
        /// </summary>
        protected virtual DataSet GetDataSource(ReportDataSource type, BaseFilterClass filter, double begin, double end, DataSet ds = null)
        {
            if (ds == null)
            {
                ds = new DataSet();
                ds.Locale = Thread.CurrentThread.CurrentUICulture;

                ds.Tables.Add(this.dtSpecialValues.Copy());
            }

            return ds;
        }

        /// <summary>
        /// Same start as the filter overload, but takes ReportParams and also returns two empty
        /// dictionaries, typed as object, that an override can fill alongside the data set.
        /// </summary>
        protected virtual Tuple<DataSet, object, object> GetDataSource(ReportDataSource type, ReportParams rparams, double begin, double end, DataSet ds = null)
        {
            if (ds == null)
            {
                ds = new DataSet();
                ds.Locale = Thread.CurrentThread.CurrentUICulture;

                ds.Tables.Add(this.dtSpecialValues.Copy());
            }

            return Tuple.Create(ds, (object)new Dictionary<string, string>(), (object)new Dictionary<string, List<object>>());
        }

        #endregion Common Functions

        #region Template Operations

        /// <summary>
        /// Replays the selection handler with null arguments to rebuild the grid from the store,
        /// since that handler ignores its parameters.
        /// </summary>
        protected void OnRefreshGridViewLeft()
        {
            comDBSource1_SelectedValueChanged(null, null);
        }

        protected void OnRefreshGridViewRight()
        {
            comDBSource2_SelectedValueChanged(null, null);
        }

        /// <summary>
        /// Opens the designer on a new report bound to the schema of the selected source. The
        /// layout is saved only when the designer reports a change and the user confirms. The XML
        /// is written to a memory stream, the stream is rewound because writing leaves it at its
        /// end, and the bytes are read into a buffer of the stream's length before the store
        /// creates the template and the grid is rebuilt.
        /// </summary>
        private void btnAddTemplate1_Click(object sender, EventArgs e)
        {
            ReportDataSource rds = GetDataSourceType1();
            XtraReport report = new XtraReport();
            report.DataSource = GetDataSchema(rds);
            report.DisplayName = GetText("NewReport", "New Report");

            XRDesignFormEx designForm = new XRDesignFormEx();
            designForm.OpenReport(report);
            designForm.ShowDialog();
            if (designForm.ReportChanged && XtraMessageBoxHelper.ConfirmYesNo(GetText("MsgSaveReport", "Save Report?")) == DialogResult.Yes)
            {
                using (Stream stream = new MemoryStream())
                {
                    report.SaveLayoutToXml(stream);
                    RepTemplate template = new RepTemplate()
                    {
                        TemplateType = TemplateType.Customized,
                        DataSourceType = rds,
                        Name = report.DisplayName,
                        Template = new byte[stream.Length]
                    };
                    stream.Seek(0, SeekOrigin.Begin);
                    stream.Read(template.Template, 0, template.Template.Length);
                    repBll.CreateEntity(template);
                }
                OnRefreshGridViewLeft();
            }
        }

        /// <summary>
        /// Only RepTemplate rows are designed; with no focused row, or a row of another type,
        /// nothing happens.
        /// </summary>
        private void btnDesignTemplate1_Click(object sender, EventArgs e)
        {
            object row = this.dGVFixedTemplate1.GetFocusedRow();
            if (row is RepTemplate template)
            {
                OnDesignTemplate(template);
            }
        }

        /// <summary>
        /// Asks for confirmation first. An embedded template is never removed from the resources:
        /// its file under Templates, named from FileName without the "$", is deleted when present
        /// and the user is told the template was reset to its base. An embedded entry without the
        /// "$" prefix returns false. Customized templates are deleted from the store and count as
        /// deleted only when the result is Success.
        /// </summary>
        private bool OnDeleteTemplate(RepTemplate template)
        {
            if (XtraMessageBoxHelper.ConfirmYesNo(GetText("TextSureToContinue", "")) != DialogResult.Yes)
            {
                return false;
            }
            if (template.TemplateType == TemplateType.Embedded)
            {
                if (template.FileName != null && template.FileName.StartsWith("$"))
                {
                    string fileName = string.Format("Templates\\{0}.xml", template.FileName.TrimStart('$'));
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                    XtraMessageBoxHelper.Information(GetText("MsgResetToBaseTemplateSucceed", "Reset To Base Template Succeed"));
                    return true;
                }
                return false;
            }
            return repBll.DeleteEntity(template) == ErrorCode.Success;
        }

        private void btnDeleteTemplate1_Click(object sender, EventArgs e)
        {
            // The row handle is taken before the confirmation dialog opens, so the row removed
            // afterwards is the one focused when the button was clicked.
            int dataIndex = this.dGVFixedTemplate1.GetFocusedDataSourceRowIndex();
            int rowHandle = this.dGVFixedTemplate1.GetRowHandle(dataIndex);
            object row = this.dGVFixedTemplate1.GetFocusedRow();
            if (row is RepTemplate)
            {
                RepTemplate template = row as RepTemplate;
                if (OnDeleteTemplate(template))
                {
                    this.dGVFixedTemplate1.DeleteRow(rowHandle);
                    // The embedded entry still exists in the resources, so after its grid row is
                    // removed the grid is rebuilt and the entry comes back with its base layout.
                    if (template.TemplateType == TemplateType.Embedded)
                    {
                        OnRefreshGridViewLeft();
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing for a null entity, which is what the quick card buttons pass when no
        /// suitable row is focused. The card is stored and added to the list only when the dialog
        /// returns OK and still holds an entity.
        /// </summary>
        private void OnAddQuickCard(CardEntity ce)
        {
            if (ce == null)
            {
                return;
            }
            FormEditCardEntity form = new FormEditCardEntity();
            form.Text = GetText("FormTextAddQuickCard", "Add Quick Card");
            form.Entity = ce;
            if (form.ShowDialog() == DialogResult.OK && form.Entity != null)
            {
                ceBll.CreateEntity(form.Entity);
                DQuickCards.Add(form.Entity.ToQuickCard());
                ucReportCards1.BindSource = DQuickCards.ToArray();
            }
        }

        /// <summary>
        /// The card entity is built through the virtual GetCardEntity, so a subclass can change
        /// what a card from a fixed template contains.
        /// </summary>
        private void btnAddQuickCard1_Click(object sender, EventArgs e)
        {
            object row = this.dGVFixedTemplate1.GetFocusedRow();
            CardEntity ce = null;
            if (row is RepTemplate)
            {
                ce = GetCardEntity(row as RepTemplate);
            }
            OnAddQuickCard(ce);
        }

        /// <summary>
        /// The dialog decides between update and create by the report's id: above zero updates an
        /// existing definition, anything else creates a new one. The grid is rebuilt in both cases.
        /// </summary>
        private void btnAddTemplate2_Click(object sender, EventArgs e)
        {
            FrmModifyReport form = new FrmModifyReport();
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (form.Report.id > 0)
                {
                    repEntityBll.UpdateReport(form.Report);
                }
                else
                {
                    repEntityBll.CreateReport(form.Report);
                }
                OnRefreshGridViewRight();
            }
        }

        /// <summary>
        /// Opens the same dialog with the focused table report. Card reports are not edited here,
        /// and the grid is rebuilt after an OK just as after an add.
        /// </summary>
        private void btnDesignTemplate2_Click(object sender, EventArgs e)
        {
            object row = this.dGVDynamicTemplate1.GetFocusedRow();
            if (row is TableReport)
            {
                FrmModifyReport form = new FrmModifyReport();
                if (form.ShowDialog(row as TableReport) == DialogResult.OK)
                {
                    if (form.Report.id > 0)
                    {
                        repEntityBll.UpdateReport(form.Report);
                    }
                    else
                    {
                        repEntityBll.CreateReport(form.Report);
                    }
                    comDBSource2_SelectedValueChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then counts the definition as deleted only when the store returns
        /// Success.
        /// </summary>
        private bool OnDeleteTemplate(TableReport tReport)
        {
            if (XtraMessageBoxHelper.ConfirmYesNo(GetText("TextSureToContinue", "")) != DialogResult.Yes)
            {
                return false;
            }
            return repEntityBll.DeleteReport(tReport) == ErrorCode.Success;
        }

        /// <summary>
        /// The grid row is removed only after a confirmed and successful delete, and it uses the
        /// handle taken before the dialog opened.
        /// </summary>
        private void btnDeleteTemplate2_Click(object sender, EventArgs e)
        {
            int dataIndex = this.dGVDynamicTemplate1.GetFocusedDataSourceRowIndex();
            int rowHandle = this.dGVDynamicTemplate1.GetRowHandle(dataIndex);
            object row = this.dGVDynamicTemplate1.GetFocusedRow();
            if (row is TableReport && OnDeleteTemplate(row as TableReport))
            {
                this.dGVDynamicTemplate1.DeleteRow(rowHandle);
            }
        }

        /// <summary>
        /// A card from a fixed template stores the template ID and the FileName. Embedded templates
        /// have ID 0 and a "$" name, so GetReportTemplate and OnDesignCard find them by name, while
        /// customized ones are found by ID above zero. The dates are set to now and the date type
        /// to None, so a run keeps the filter's dates.
        /// </summary>
        protected virtual CardEntity GetCardEntity(RepTemplate template)
        {
            return new CardEntity()
            {
                Title = "",
                NormalImgFile = "$ReportPic1",
                ActiveImgFile = "$ReportPic1_b",
                DataSourceType = template.DataSourceType,
                DateFrom = DateTime.Now,
                DateTo = DateTime.Now,
                DType = DateType.None,
                FName = template.FileName,
                RTemplateId = template.ID,
                REntityId = 0,
                ID = 0,
                TemplateMode = TemplateMode.Fixed
            };
        }

        /// <summary>
        /// Links the card to the report definition through REntityId, copies its date range and
        /// date type, and picks the dynamic mode from the report's DynamicType.
        /// </summary>
        protected virtual CardEntity GetCardEntity(TableReport report)
        {
            return new CardEntity()
            {
                Title = "",
                NormalImgFile = "$ReportPic1",
                ActiveImgFile = "$ReportPic1_b",
                DataSourceType = report.reportType,
                DateFrom = report.DateFrom,
                DateTo = report.DateTo,
                DType = report.DType,
                FName = string.Empty,
                RTemplateId = 0,
                REntityId = report.id,
                ID = 0,
                TemplateMode = report.DynamicType == DynamicType.Table ? TemplateMode.DynamicTable : TemplateMode.DynamicCard
            };
        }

        /// <summary>
        /// Unlike the table version, this takes its title from the report name and stores REntityId
        /// 0, so GetTableReportStyle never resolves a table report for such a card.
        /// </summary>
        protected virtual CardEntity GetCardEntity(CardReport report)
        {
            return new CardEntity()
            {
                Title = report.reportName,
                NormalImgFile = "$ReportPic1",
                ActiveImgFile = "$ReportPic1_b",
                DataSourceType = report.DataSourceType,
                DateFrom = DateTime.Now,
                DateTo = DateTime.Now,
                DType = DateType.None,
                FName = string.Empty,
                RTemplateId = 0,
                REntityId = 0,
                ID = 0,
                TemplateMode = report.DynamicType == DynamicType.Table ? TemplateMode.DynamicTable : TemplateMode.DynamicCard
            };
        }

        /// <summary>
        /// The dynamic grid holds both report kinds, so the row's type decides which GetCardEntity
        /// overload builds the card; any other row leaves ce null and nothing is added.
        /// </summary>
        private void btnAddQuickCard2_Click(object sender, EventArgs e)
        {
            object row = this.dGVDynamicTemplate1.GetFocusedRow();
            CardEntity ce = null;
            if (row is TableReport)
            {
                ce = GetCardEntity(row as TableReport);
            }
            else if (row is CardReport)
            {
                ce = GetCardEntity(row as CardReport);
            }
            OnAddQuickCard(ce);
        }

        /// <summary>
        /// After the user confirms, writes the report's layout back to the template. An embedded
        /// template goes to a file under a Templates folder relative to the current directory,
        /// created when missing and named from FileName without the "$"; a customized one is
        /// updated in the store. Any exception is shown as an error, and the grid is rebuilt
        /// afterwards whether saving worked or not.
        /// </summary>
        protected virtual void OnSaveTemplate(RepTemplate template, XtraReport report)
        {
            if (XtraMessageBoxHelper.ConfirmYesNo(GetText("MsgSaveReport", "Save Report?")) == DialogResult.Yes)
            {
                try
                {
                    using (Stream stream = new MemoryStream())
                    {
                        report.SaveLayoutToXml(stream);
                        template.Name = report.DisplayName;
                        template.Template = new byte[stream.Length];
                        stream.Seek(0, SeekOrigin.Begin);
                        stream.Read(template.Template, 0, template.Template.Length);
                        if (template.TemplateType == TemplateType.Embedded)
                        {
                            if (!Directory.Exists("Templates\\"))
                            {
                                Directory.CreateDirectory("Templates\\");
                            }
                            File.WriteAllBytes(string.Format("Templates\\{0}.xml", template.FileName.TrimStart('$')), template.Template);
                        }
                        else
                        {
                            repBll.UpdateEntity(template);
                        }
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBoxHelper.Error("OnSaveTemplate " + ex.Message);
                }
                OnRefreshGridViewLeft();
            }
        }

        /// <summary>
        /// Shows the designer modally and returns whether the layout changed, which callers use to
        /// decide whether to offer saving.
        /// </summary>
        protected virtual bool OnDesignReport(XtraReport report)
        {
            XRDesignFormEx designForm = new XRDesignFormEx();
            designForm.OpenReport(report);
            designForm.ShowDialog();
            return designForm.ReportChanged;
        }

        /// <summary>
        /// Loads the template's XML into a new report and binds it to GetDataSchema for the
        /// template's source, using the table at index 1 as the data member, so the schema must
        /// have at least two tables. Saving is offered only when the designer reports a change.
        /// </summary>
        protected virtual void OnDesignTemplate(RepTemplate template)
        {
            XtraReport report = new XtraReport();
            report.LoadLayoutFromXml(new MemoryStream(template.Template));
            DataSet ds = GetDataSchema(template.DataSourceType);
            report.DataSource = ds;
            report.DataMember = ds.Tables[1].TableName;
            report.DisplayName = template.Name;
            if (OnDesignReport(report))
            {
                OnSaveTemplate(template, report);
            }
        }

        /// <summary>
        /// Only cards in Fixed mode can be designed from their icon, and they are resolved the same
        /// way as in GetReportTemplate: a template ID above zero is looked up in the grid and then
        /// in the store, and a "$" file name is looked up in the grid and then rebuilt from the
        /// resource. A card that resolves to nothing opens no designer.
        /// </summary>
        protected virtual void OnDesignCard(CardEntity card)
        {
            if (card.TemplateMode == TemplateMode.Fixed)
            {
                // Before any fixed data source has been loaded there is no list; an empty one lets
                // the lookups below go on to the store and the resources.
                List<RepTemplate> lstTemplates = this.dGCFixedTemplates.DataSource as List<RepTemplate> ?? new List<RepTemplate>();
                RepTemplate template = null;
                if (card.RTemplateId > 0)
                {
                    // The fixed grid may hold templates of a different data source than the card,
                    // which is why a miss here goes on to the store.
                    template = lstTemplates.Find(l => l.TemplateType == TemplateType.Customized && l.ID == card.RTemplateId);
                    if (template == null)
                    {
                        template = repBll.GetEntity(card.RTemplateId);
                    }
                }
                else if (card.FName != null && card.FName.StartsWith("$"))
                {
                    template = lstTemplates.Find(l => l.TemplateType == TemplateType.Embedded && l.FileName == card.FName);
                    if (template == null)
                    {
                        string name = card.FName.TrimStart('$');
                        template = new RepTemplate() { ID = 0, Name = GetText(name, name), Template = ResourceExtend.GetTemplate(name), DataSourceType = card.DataSourceType, TemplateType = TemplateType.Embedded, FileName = card.FName };
                    }
                }
                if (template != null)
                {
                    OnDesignTemplate(template);
                }
            }
        }

        #endregion Template Operations

        #region Quick Card Events

        /// <summary>
        /// Opens the edit dialog on the card's own entity, saves it on OK, then rebuilds the
        /// visible card from the saved entity in place and rebinds the list.
        /// </summary>
        private void ucReportCards1_OnLeftTopClick(QuickCard entity)
        {
            if (entity != null && entity.CardModel is CardEntity)
            {
                CardEntity ce = entity.CardModel as CardEntity;
                FormEditCardEntity form = new FormEditCardEntity();
                form.Text = GetText("FormTextEditQuickCard", "Edit Quick Card");
                form.Entity = ce;
                if (form.ShowDialog() == DialogResult.OK && form.Entity != null)
                {
                    ceBll.UpdateEntity(form.Entity);
                    UpdateQuickCard(ce);
                    ucReportCards1.BindSource = DQuickCards.ToArray();
                }
            }
        }

        /// <summary>
        /// Virtual so a subclass can handle the design icon differently; the base opens the fixed
        /// template designer for the card.
        /// </summary>
        protected virtual void OnLeftTopEx(QuickCard qCard)
        {
            if (qCard != null && qCard.CardModel is CardEntity)
            {
                OnDesignCard(qCard.CardModel as CardEntity);
            }
        }

        private void ucReportCards1_OnLeftTopExClick(QuickCard entity)
        {
            OnLeftTopEx(entity);
        }

        /// <summary>
        /// Deletes the entity from the store, then removes the QuickCard by reference, so it must
        /// be the same object kept in DQuickCards; UpdateQuickCard keeps that true by changing
        /// cards in place.
        /// </summary>
        private void ucReportCards1_OnRightTopClick(QuickCard entity)
        {
            if (entity != null && entity.CardModel is CardEntity)
            {
                CardEntity ce = entity.CardModel as CardEntity;
                ceBll.DeleteEntity(ce);
                DQuickCards.Remove(entity);
                ucReportCards1.BindSource = DQuickCards.ToArray();
            }
        }

        /// <summary>
        /// The control passes the new title on the QuickCard, so it is copied to the entity before
        /// saving, and the card is then rebuilt from the saved entity.
        /// </summary>
        private void ucReportCards1_OnUpdate(QuickCard entity)
        {
            if (entity != null && entity.CardModel is CardEntity)
            {
                CardEntity ce = entity.CardModel as CardEntity;
                ce.Title = entity.Title;
                ceBll.UpdateEntity(ce);
                UpdateQuickCard(ce);
                ucReportCards1.BindSource = DQuickCards.ToArray();
            }
        }

        /// <summary>
        /// Does nothing without the view right. A null filter stops the run with the no-data
        /// message before the template is looked up. The card's TemplateMode picks the view method;
        /// the two dynamic methods are empty in the base and left to subclasses.
        /// </summary>
        private void ucReportCards1_ViewReport(QuickCard entity)
        {
            if (!viewRight)
            {
                return;
            }
            if (entity != null && entity.CardModel is CardEntity)
            {
                BaseFilterClass filter = ucReportFilter.GetFilter();
                if (filter == null)
                {
                    XtraMessageBoxHelper.Error(GetText("PromptNoData", ""));
                    return;
                }
                CardEntity ce = entity.CardModel as CardEntity;
                switch (ce.TemplateMode)
                {
                    case TemplateMode.Fixed:
                        ViewFixedTemplateReport(ce, filter);
                        break;

                    case TemplateMode.DynamicTable:
                        ViewDynamicTableReport(ce, filter);
                        break;

                    case TemplateMode.DynamicCard:
                        ViewDynamicCardReport(ce, filter);
                        break;
                }
            }
        }

        /// <summary>
        /// Finds the listed card by entity ID and copies every display property from a freshly
        /// built card onto it, so the object in DQuickCards stays the same and reference removal
        /// still works. A card that is not found is left alone.
        /// </summary>
        private void UpdateQuickCard(CardEntity entity)
        {
            QuickCard card = DQuickCards.Find(item => item != null && item.CardModel is CardEntity && (item.CardModel as CardEntity).ID == entity.ID);
            if (card != null)
            {
                QuickCard newCard = entity.ToQuickCard();
                card.ActiveImage = newCard.ActiveImage;
                card.CardModel = newCard.CardModel;
                card.LeftTopActiveImage = newCard.LeftTopActiveImage;
                card.LeftTopExActiveImage = newCard.LeftTopExActiveImage;
                card.LeftTopExIconToolTip = newCard.LeftTopExIconToolTip;
                card.LeftTopExIconVisiblity = newCard.LeftTopExIconVisiblity;
                card.LeftTopExNormalImage = newCard.LeftTopExNormalImage;
                card.LeftTopIconToolTip = newCard.LeftTopIconToolTip;
                card.LeftTopIconVisiblity = newCard.LeftTopIconVisiblity;
                card.LeftTopNormalImage = newCard.LeftTopNormalImage;
                card.NormalImage = newCard.NormalImage;
                card.RightTopActiveImage = newCard.RightTopActiveImage;
                card.RightTopIconToolTip = newCard.RightTopIconToolTip;
                card.RightTopIconVisiblity = newCard.RightTopIconVisiblity;
                card.RightTopNormalImage = newCard.RightTopNormalImage;
                card.Title = newCard.Title;
            }
        }

        #endregion Quick Card Events

        #region Button Hover

        /// <summary>
        /// The hover handlers draw a simple border while the pointer is over an icon and remove it
        /// on leave; the second set of buttons uses these same handlers.
        /// </summary>
        private void btnAddTemplate1_MouseHover(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.PictureEdit)sender).BorderStyle = BorderStyles.Simple;
        }

        private void btnAddTemplate1_MouseLeave(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.PictureEdit)sender).BorderStyle = BorderStyles.NoBorder;
        }

        private void btnDesignTemplate1_MouseHover(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.PictureEdit)sender).BorderStyle = BorderStyles.Simple;
        }

        private void btnDesignTemplate1_MouseLeave(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.PictureEdit)sender).BorderStyle = BorderStyles.NoBorder;
        }

        private void btnDeleteTemplate1_MouseHover(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.PictureEdit)sender).BorderStyle = BorderStyles.Simple;
        }

        private void btnDeleteTemplate1_MouseLeave(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.PictureEdit)sender).BorderStyle = BorderStyles.NoBorder;
        }

        private void btnAddQuickCard1_MouseHover(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.PictureEdit)sender).BorderStyle = BorderStyles.Simple;
        }

        private void btnAddQuickCard1_MouseLeave(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.PictureEdit)sender).BorderStyle = BorderStyles.NoBorder;
        }

        #endregion Button Hover

        #region View Report

        /// <summary>
        /// Resolves a card's fixed template: an ID above zero means a customized template, looked
        /// up in the current fixed grid and then in the store; otherwise a "$" file name means an
        /// embedded one, looked up in the grid and then rebuilt from the resource. For a card with
        /// ID 7 not shown in the grid, the store is asked for template 7. Returns null when neither
        /// rule applies or the store has nothing.
        /// </summary>
        protected RepTemplate GetReportTemplate(CardEntity card)
        {
            RepTemplate template = null;
            List<RepTemplate> lstTemplates = this.dGCFixedTemplates.DataSource as List<RepTemplate> ?? new List<RepTemplate>();
            if (card.RTemplateId > 0)
            {
                template = lstTemplates.Find(l => l.TemplateType == TemplateType.Customized && l.ID == card.RTemplateId);
                if (template == null)
                {
                    template = repBll.GetEntity(card.RTemplateId);
                }
            }
            else if (card.FName != null && card.FName.StartsWith("$"))
            {
                template = lstTemplates.Find(l => l.TemplateType == TemplateType.Embedded && l.FileName == card.FName);
                if (template == null)
                {
                    string name = card.FName.TrimStart('$');
                    template = new RepTemplate() { ID = 0, Name = GetText(name, name), Template = ResourceExtend.GetTemplate(name), DataSourceType = card.DataSourceType, TemplateType = TemplateType.Embedded, FileName = card.FName };
                }
            }
            return template;
        }

        /// <summary>
        /// Finds the card's table report in the dynamic grid first, where the fields are already
        /// loaded. Otherwise it loads the report from the store and attaches its fields. Returns
        /// null when REntityId is not above zero or no report is found.
        /// </summary>
        protected TableReport GetTableReportStyle(CardEntity card)
        {
            TableReport report = null;
            List<BaseReport> lstReports = this.dGCDynamicTemplates.DataSource as List<BaseReport> ?? new List<BaseReport>();
            if (card.REntityId > 0)
            {
                report = lstReports.Find(l => l.DynamicType == DynamicType.Table && l is TableReport && (l as TableReport).id == card.REntityId) as TableReport;
                if (report == null)
                {
                    report = repEntityBll.GetReportByID(card.REntityId);
                    if (report != null)
                    {
                        report.reportFieldList = repFieldsBll.GetFieldsByReportId(report.id);
                    }
                }
            }
            return report;
        }

        /// <summary>
        /// Drives the bar on a scale of 10,000,000: 500,000 after the template lookup, 1,000,000
        /// after the layout loads, 1,500,000 after the dates, then GetDataSource may use 0.15 to
        /// 0.85, followed by 9,000,000 after binding and the full value once the document is built.
        /// Each failure path fills and hides the bar before showing its message and returning.
        /// </summary>
        protected virtual void ViewFixedTemplateReport(CardEntity card, BaseFilterClass filter)
        {
            this.progressBarReport.Visible = true;
            SetProgressMax(10000000);
            RepTemplate template = GetReportTemplate(card);
            SetProgressPosition((int)(ProgressMaximumValue * 0.05));
            if (template == null)
            {
                SetProgressPosition(ProgressMaximumValue);
                this.progressBarReport.Visible = false;
                XtraMessageBoxHelper.Error(GetText("MsgReportTemplateLost", "Can not find report template"));
                return;
            }

            XtraReport report = new XtraReport();
            try
            {
                report.LoadLayoutFromXml(new MemoryStream(template.Template));
            }
            catch
            {
                SetProgressPosition(ProgressMaximumValue);
                this.progressBarReport.Visible = false;
                XtraMessageBoxHelper.Error(GetText("MsgReportTemplateLoadFailed", "Report template can not be load"));
                return;
            }
            SetProgressPosition((int)(ProgressMaximumValue * 0.1));

            // A card with date type None uses the filter's dates; any other date type replaces
            // both ends with the card's From and To.
            filter.DateFrom = card.DType == DateType.None ? filter.DateFrom : card.From;
            filter.DateTo = card.DType == DateType.None ? filter.DateTo : card.To;
            SetSpecialData(card.Title, filter.DateFrom, filter.DateTo);
            SetProgressPosition((int)(ProgressMaximumValue * 0.15));

            DataSet ds = GetDataSource(template.DataSourceType, filter, 0.15, 0.85);
            // Table 0 is always the special values copy, so a run counts as having data only when
            // a second table exists and has at least one row.
            if (ds == null || ds.Tables.Count < 2 || ds.Tables[1].Rows.Count == 0)
            {
                SetProgressPosition(ProgressMaximumValue);
                this.progressBarReport.Visible = false;
                XtraMessageBoxHelper.Error(GetText("PromptNoData", ""));
                return;
            }
            report.DataSource = ds;
            report.DataMember = ds.Tables[1].TableName;
            report.DisplayName = template.Name;
            SetProgressPosition((int)(ProgressMaximumValue * 0.9));

            ReportPrintToolEx printTool = new ReportPrintToolEx(report);
            // The document is built before the bar is hidden and the preview opens, and an error
            // from the preview is shown as a message instead of being thrown.
            report.CreateDocument(true);
            SetProgressPosition(this.progressBarReport.Properties.Maximum);
            this.progressBarReport.Visible = false;
            try
            {
                printTool.ShowPreview();
            }
            catch (Exception ex)
            {
                XtraMessageBoxHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// The two dynamic view methods are empty in the base; a card in either dynamic mode shows
        /// nothing unless a subclass overrides them.
        /// </summary>
        protected virtual void ViewDynamicTableReport(CardEntity card, BaseFilterClass filter)
        {
        }

        protected virtual void ViewDynamicCardReport(CardEntity card, BaseFilterClass filter)
        {
        }

        #endregion View Report

        #region Progress

        protected bool ProgressVisible
        {
            get { return this.progressBarReport.Visible; }
            set { this.progressBarReport.Visible = value; }
        }

        protected int ProgressMaximumValue
        {
            get { return this.progressBarReport.Properties.Maximum; }
        }

        protected int ProgressStepValue
        {
            get { return this.progressBarReport.Properties.Step; }
            set { this.progressBarReport.Properties.Step = value; }
        }

        /// <summary>
        /// Sets the scale and resets the position to zero. Refresh repaints at once, so the bar
        /// updates while the calling code keeps the UI thread busy.
        /// </summary>
        protected void SetProgressMax(int max = 10000000)
        {
            this.progressBarReport.Properties.Maximum = max;
            this.progressBarReport.Position = 0;
            this.progressBarReport.Refresh();
        }

        /// <summary>
        /// Sets an absolute position on the current scale, so callers give fractions of
        /// ProgressMaximumValue, such as 0.05 times 10,000,000 = 500,000.
        /// </summary>
        protected void SetProgressPosition(int position)
        {
            this.progressBarReport.Position = position;
            this.progressBarReport.Refresh();
        }

        /// <summary>
        /// Adds val to the current position and repaints at once, like SetProgressPosition.
        /// </summary>
        protected void ProgressIncrement(int val = 1)
        {
            this.progressBarReport.Increment(val);
            this.progressBarReport.Refresh();
        }

        #endregion Progress
    }
}
