/*
 * Builds a tabular printable report at run time from a DataTable. The designer layout supplies the
 * fixed bands: a header with company name, logo, title and period, a footer with sign-off labels,
 * and three hidden template labels. InitReport copies the style of those templates into new
 * labels, one set per data column, laid side by side across the printable width. Each set has a
 * header caption, a bound detail cell, and optional sum and count cells in the report footer. The
 * layout is built by the single call to InitReport after construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using BelviFen.Global.Utilities;
using BelviFen.BLL.HR;
using BelviFen.Language;

namespace UI.Reports
{
    public class ReportViewer : XtraReport
    {
        /// <summary>
        /// Container that Dispose releases together with the report.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        public DevExpress.XtraReports.UI.XRLabel PageTitle;
        private DevExpress.XtraReports.UI.GroupFooterBand JobNumberGroupFooter;
        public DevExpress.XtraReports.UI.XRPageInfo PageInfo;
        private DevExpress.XtraReports.UI.GroupFooterBand DepartmentGroupFooter;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLine spLine;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        public DevExpress.XtraReports.UI.XRLabel PageDateTime;
        private DevExpress.XtraReports.UI.XRLabel CheckedBy;
        private DevExpress.XtraReports.UI.XRLabel ApprovedBy;
        private DevExpress.XtraReports.UI.XRPictureBox PictureBoxCompanyLogo;
        public DevExpress.XtraReports.UI.XRLabel CompanyName;
        public DevExpress.XtraReports.UI.XRLabel TimePeriod;
        public DevExpress.XtraReports.UI.GroupHeaderBand DepartmentGroupHeader;
        public DevExpress.XtraReports.UI.GroupHeaderBand JobNumberGroupHeader;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// Hidden style template for column header labels; its height is replaced by the report's
        /// ColHeaderHeight before it is copied.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xLabBasic;
        /// <summary>
        /// Hidden style template for the data-bound detail cells.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xLabValueBasic;
        /// <summary>
        /// Hidden style template for both the sum row and the count row in the report footer.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xLabTotalBasic;

        /// <summary>
        /// Localized text source for every caption set in InitReport.
        /// </summary>
        protected ResourcesManagement crm = Language.GetLanguageRes();

        public ReportViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Column labels are added on each call and never removed here, so the report is meant to
        /// be initialized once. dicSum maps column names to preformatted total text. dicCount maps
        /// column names to lists, and only the number of items in each list is printed.
        /// </summary>
        public void InitReport(DataTable data, Dictionary<string, string> dicSum, Dictionary<string, List<object>> dicCount, ReportParams pars)
        {
            // The templates stay in their bands to lend their style, so they are hidden to keep
            // them out of the printed output.
            this.xLabBasic.Visible = false;
            this.xLabValueBasic.Visible = false;
            this.xLabTotalBasic.Visible = false;

            // When pars is null a null date format is passed, so the footer still gets a date.
            this.PageDateTime.Text = crm.GetString("TipPageDateTime") + CalendarTrans.GetDateStr(DateTime.Now, pars == null ? null : pars.DateFormat);
            this.PageInfo.Format = crm.GetString("TipPageInfo");

            this.CheckedBy.Text = crm.GetString("CheckedBy", "Checked By");
            this.ApprovedBy.Text = crm.GetString("ApprovedBy", "Approved By");

            // Without report settings, only the footer texts are set; no columns, title, period or
            // logo are built.
            if (pars == null || pars.report == null)
            {
                return;
            }
            this.TimePeriod.Text = string.Format("{0} {1} {2} {3}",
                crm.GetString("TipFrom"),
                DateTimeExtend.GetReportDateString(pars.Filter.DateFrom, pars.DateFormat),
                crm.GetString("TipTo"),
                DateTimeExtend.GetReportDateString(pars.Filter.DateTo, pars.DateFormat)
                );
            // An explicit ReportTitle takes precedence over the report definition's name.
            this.PageTitle.Text = pars.ReportTitle ?? pars.report.reportName;

            string strCompanyName = string.Empty;
            bool showComLogo = false;
            Image logo = null;
            CompanyLogo.Get(ref strCompanyName, ref logo, ref showComLogo);
            this.CompanyName.Text = strCompanyName;
            this.PictureBoxCompanyLogo.Image = logo;
            // With no logo shown, the three header labels move left to the separator line's edge,
            // which the designer places at 0, so they take over the logo's area.
            if (!showComLogo)
            {
                this.CompanyName.LeftF = this.spLine.LeftF;
                this.PageTitle.LeftF = this.spLine.LeftF;
                this.TimePeriod.LeftF = this.spLine.LeftF;
            }


            // Null inputs are replaced by empty ones so the loop and the lookups below need no
            // null checks; an empty table produces no columns.
            if (data == null)
            {
                data = new DataTable();
            }
            if (dicSum == null)
            {
                dicSum = new Dictionary<string, string>();
            }
            if (dicCount == null)
            {
                dicCount = new Dictionary<string, List<object>>();
            }


            this.PaperKind = pars.report.paperKind;

            this.xLabBasic.HeightF = pars.report.ColHeaderHeight;
            this.xLabValueBasic.HeightF = pars.report.RowHeight;
            this.xLabTotalBasic.HeightF = pars.report.RowHeight;

            float left = 25F;
            float right = 25F;
            // The usable width is taken from the full page width, so the 25-unit margins set just
            // below must match these two values. For example, a page width of 827 leaves 777, and
            // 7 columns then get 111 each.
            float width = this.PageSize.Width - left - right;
            this.Margins.Left = 25;
            this.Margins.Right = 25;
            // 20 is only a fallback; with zero columns the loop does not run, so it is never
            // applied.
            float colWidth = 20F;
            if (data.Columns.Count > 0)
            {
                colWidth = width / data.Columns.Count;
            }
            for (int i = 0; i < data.Columns.Count; i++)
            {
                DataColumn col = data.Columns[i];

                #region 添加列头

                XRLabel lab = new XRLabel();
                // Each column's labels are positioned at colWidth * i, so the columns tile the
                // width in table order with no gaps.
                this.PageHeader.Controls.AddRange(new XRControl[] { lab });
                lab.LocationF = new PointF(colWidth * i, this.xLabBasic.LocationF.Y);
                lab.WidthF = colWidth;
                lab.HeightF = this.xLabBasic.HeightF;
                lab.Borders = this.xLabBasic.Borders;
                lab.Font = this.xLabBasic.Font;
                lab.TextAlignment = this.xLabBasic.TextAlignment;
                lab.CanGrow = this.xLabBasic.CanGrow;

                #endregion

                #region 添加内容

                XRLabel val = new XRLabel();
                this.Detail.Controls.AddRange(new XRControl[] { val });
                val.LocationF = new PointF(colWidth * i, this.xLabValueBasic.LocationF.Y);
                val.WidthF = colWidth;
                val.HeightF = this.xLabValueBasic.HeightF;
                val.Borders = this.xLabValueBasic.Borders;
                val.Font = this.xLabValueBasic.Font;
                val.TextAlignment = this.xLabValueBasic.TextAlignment;
                val.CanGrow = this.xLabValueBasic.CanGrow;

                #endregion

                lab.Text = col.Caption;
                // The cell is bound by column name, and the report prints one detail row per data
                // row.
                val.DataBindings.Add("Text", data, col.ColumnName);


                #region 添加合计

                XRLabel total = new XRLabel();
                XRLabel count = new XRLabel();

                // Total and count labels are always created, but each row is only added to the
                // footer when its dictionary has entries, so an empty dictionary leaves that row
                // out entirely.
                if (dicSum.Count > 0)
                    this.ReportFooter.Controls.AddRange(new XRControl[] { total });
                if (dicCount.Count > 0)
                    this.ReportFooter.Controls.AddRange(new XRControl[] { count });

                total.LocationF = new PointF(colWidth * i, this.xLabTotalBasic.LocationF.Y);
                total.WidthF = colWidth;
                total.HeightF = this.xLabTotalBasic.HeightF;
                total.Borders = this.xLabTotalBasic.Borders;
                total.Font = this.xLabTotalBasic.Font;
                total.TextAlignment = this.xLabTotalBasic.TextAlignment;
                total.CanGrow = this.xLabTotalBasic.CanGrow;
                total.BackColor = this.xLabTotalBasic.BackColor;

                // The count row sits directly below the total row. With the template at Y 10 and a
                // row height of 30, counts start at Y 40.
                count.LocationF = new PointF(colWidth * i, this.xLabTotalBasic.LocationF.Y + this.xLabTotalBasic.HeightF);
                count.WidthF = colWidth;
                count.HeightF = this.xLabTotalBasic.HeightF;
                count.Borders = this.xLabTotalBasic.Borders;
                count.Font = this.xLabTotalBasic.Font;
                count.TextAlignment = this.xLabTotalBasic.TextAlignment;
                count.CanGrow = this.xLabTotalBasic.CanGrow;
                count.BackColor = this.xLabTotalBasic.BackColor;

                if (dicSum.ContainsKey(col.ColumnName))
                {
                    total.Text = dicSum[col.ColumnName];
                }
                else
                {
                    // Columns without a supplied total or count show "X" instead of being left
                    // blank.
                    total.Text = "X";
                }

                if (dicCount.ContainsKey(col.ColumnName))
                {
                    // Shows how many entries the list holds, not their values.
                    count.Text = dicCount[col.ColumnName].Count.ToString();
                }
                else
                {
                    count.Text = "X";
                }

                #endregion
            }


            #region 标题适应宽度

            // All three header labels are sized from CompanyName's left edge, which matches the
            // other two in both layouts. Without a logo this gives width - 1, and with the logo
            // width - 270 - 1 for the designer positions.
            this.CompanyName.WidthF = width - this.CompanyName.LeftF - 1;
            this.PageTitle.WidthF = width - this.CompanyName.LeftF - 1;
            this.TimePeriod.WidthF = width - this.CompanyName.LeftF - 1;
            this.spLine.WidthF = width - 1;
            this.xrLine2.WidthF = width - 1;

            #endregion

        }

        #region IDispose 成员
        /// <summary>
        /// Releases the designer container before the base report cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xLabValueBasic = new DevExpress.XtraReports.UI.XRLabel();
            this.xLabBasic = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.CompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.TimePeriod = new DevExpress.XtraReports.UI.XRLabel();
            this.PictureBoxCompanyLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.spLine = new DevExpress.XtraReports.UI.XRLine();
            this.PageTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.CheckedBy = new DevExpress.XtraReports.UI.XRLabel();
            this.ApprovedBy = new DevExpress.XtraReports.UI.XRLabel();
            this.PageDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.PageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.JobNumberGroupFooter = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.DepartmentGroupFooter = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xLabTotalBasic = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.DepartmentGroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.JobNumberGroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xLabValueBasic});
            this.Detail.HeightF = 30F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xLabValueBasic
            // 
            this.xLabValueBasic.BackColor = System.Drawing.Color.Transparent;
            this.xLabValueBasic.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xLabValueBasic.CanGrow = false;
            this.xLabValueBasic.Font = new System.Drawing.Font("Tahoma", 8F);
            this.xLabValueBasic.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xLabValueBasic.Name = "xLabValueBasic";
            this.xLabValueBasic.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xLabValueBasic.SizeF = new System.Drawing.SizeF(124F, 30F);
            this.xLabValueBasic.StylePriority.UseBackColor = false;
            this.xLabValueBasic.StylePriority.UseBorders = false;
            this.xLabValueBasic.StylePriority.UseFont = false;
            this.xLabValueBasic.StylePriority.UsePadding = false;
            this.xLabValueBasic.StylePriority.UseTextAlignment = false;
            this.xLabValueBasic.Text = "内容样式";
            this.xLabValueBasic.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xLabBasic
            // 
            this.xLabBasic.BackColor = System.Drawing.Color.Transparent;
            this.xLabBasic.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xLabBasic.CanGrow = false;
            this.xLabBasic.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xLabBasic.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xLabBasic.Name = "xLabBasic";
            this.xLabBasic.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xLabBasic.SizeF = new System.Drawing.SizeF(124F, 34F);
            this.xLabBasic.StylePriority.UseBackColor = false;
            this.xLabBasic.StylePriority.UseBorders = false;
            this.xLabBasic.StylePriority.UseFont = false;
            this.xLabBasic.StylePriority.UsePadding = false;
            this.xLabBasic.StylePriority.UseTextAlignment = false;
            this.xLabBasic.Text = "列头样式";
            this.xLabBasic.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xLabBasic});
            this.PageHeader.Font = new System.Drawing.Font("Tahoma", 8F);
            this.PageHeader.HeightF = 34F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.StylePriority.UseFont = false;
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // CompanyName
            // 
            this.CompanyName.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.CompanyName.LocationFloat = new DevExpress.Utils.PointFloat(269.9999F, 14.99999F);
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CompanyName.SizeF = new System.Drawing.SizeF(510.0002F, 42F);
            this.CompanyName.StylePriority.UseFont = false;
            this.CompanyName.StylePriority.UseTextAlignment = false;
            this.CompanyName.Text = "CompanyName";
            this.CompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // TimePeriod
            // 
            this.TimePeriod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TimePeriod.LocationFloat = new DevExpress.Utils.PointFloat(270.0016F, 98.99998F);
            this.TimePeriod.Name = "TimePeriod";
            this.TimePeriod.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TimePeriod.SizeF = new System.Drawing.SizeF(509.9984F, 25F);
            this.TimePeriod.StylePriority.UseFont = false;
            this.TimePeriod.StylePriority.UseTextAlignment = false;
            this.TimePeriod.Text = "TimePeriod";
            this.TimePeriod.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PictureBoxCompanyLogo
            // 
            this.PictureBoxCompanyLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.PictureBoxCompanyLogo.Name = "PictureBoxCompanyLogo";
            this.PictureBoxCompanyLogo.SizeF = new System.Drawing.SizeF(270F, 145F);
            this.PictureBoxCompanyLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // spLine
            // 
            this.spLine.LineWidth = 2;
            this.spLine.LocationFloat = new DevExpress.Utils.PointFloat(0F, 148.6667F);
            this.spLine.Name = "spLine";
            this.spLine.SizeF = new System.Drawing.SizeF(779.9999F, 5F);
            // 
            // PageTitle
            // 
            this.PageTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.PageTitle.LocationFloat = new DevExpress.Utils.PointFloat(269.9999F, 56.99997F);
            this.PageTitle.Name = "PageTitle";
            this.PageTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.PageTitle.SizeF = new System.Drawing.SizeF(510.0002F, 41.99998F);
            this.PageTitle.StylePriority.UseFont = false;
            this.PageTitle.StylePriority.UseTextAlignment = false;
            this.PageTitle.Text = "PageTitle";
            this.PageTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.CheckedBy,
            this.ApprovedBy,
            this.PageDateTime,
            this.PageInfo});
            this.PageFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            this.PageFooter.HeightF = 62.95834F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.StylePriority.UseFont = false;
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // CheckedBy
            // 
            this.CheckedBy.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.CheckedBy.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.CheckedBy.Name = "CheckedBy";
            this.CheckedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CheckedBy.SizeF = new System.Drawing.SizeF(352.0833F, 23F);
            this.CheckedBy.StylePriority.UseFont = false;
            this.CheckedBy.StylePriority.UseTextAlignment = false;
            this.CheckedBy.Text = "CheckedBy";
            this.CheckedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ApprovedBy
            // 
            this.ApprovedBy.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ApprovedBy.LocationFloat = new DevExpress.Utils.PointFloat(429.0833F, 0F);
            this.ApprovedBy.Name = "ApprovedBy";
            this.ApprovedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ApprovedBy.SizeF = new System.Drawing.SizeF(297.9167F, 23F);
            this.ApprovedBy.StylePriority.UseFont = false;
            this.ApprovedBy.StylePriority.UseTextAlignment = false;
            this.ApprovedBy.Text = "ApprovedBy";
            this.ApprovedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageDateTime
            // 
            this.PageDateTime.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.PageDateTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 28.99996F);
            this.PageDateTime.Name = "PageDateTime";
            this.PageDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.PageDateTime.SizeF = new System.Drawing.SizeF(352.0834F, 25F);
            this.PageDateTime.StylePriority.UseFont = false;
            this.PageDateTime.Text = "PageDateTime";
            // 
            // PageInfo
            // 
            this.PageInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageInfo.Format = "Page :{0}/{1}";
            this.PageInfo.LocationFloat = new DevExpress.Utils.PointFloat(429.0833F, 28.99996F);
            this.PageInfo.Name = "PageInfo";
            this.PageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.PageInfo.SizeF = new System.Drawing.SizeF(295.9167F, 25F);
            this.PageInfo.StylePriority.UseFont = false;
            this.PageInfo.StylePriority.UseTextAlignment = false;
            this.PageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // JobNumberGroupFooter
            // 
            this.JobNumberGroupFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            this.JobNumberGroupFooter.HeightF = 0F;
            this.JobNumberGroupFooter.Name = "JobNumberGroupFooter";
            // 
            // DepartmentGroupFooter
            // 
            this.DepartmentGroupFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            this.DepartmentGroupFooter.HeightF = 0F;
            this.DepartmentGroupFooter.Name = "DepartmentGroupFooter";
            this.DepartmentGroupFooter.StylePriority.UseFont = false;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xLabTotalBasic,
            this.xrLine2});
            this.ReportFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            this.ReportFooter.HeightF = 47F;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.StylePriority.UseFont = false;
            // 
            // xLabTotalBasic
            // 
            this.xLabTotalBasic.BackColor = System.Drawing.Color.LightGray;
            this.xLabTotalBasic.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xLabTotalBasic.CanGrow = false;
            this.xLabTotalBasic.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xLabTotalBasic.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00001F);
            this.xLabTotalBasic.Name = "xLabTotalBasic";
            this.xLabTotalBasic.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xLabTotalBasic.SizeF = new System.Drawing.SizeF(124F, 34F);
            this.xLabTotalBasic.StylePriority.UseBackColor = false;
            this.xLabTotalBasic.StylePriority.UseBorders = false;
            this.xLabTotalBasic.StylePriority.UseFont = false;
            this.xLabTotalBasic.StylePriority.UsePadding = false;
            this.xLabTotalBasic.StylePriority.UseTextAlignment = false;
            this.xLabTotalBasic.Text = "汇总样式";
            this.xLabTotalBasic.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLine2
            // 
            this.xrLine2.BorderWidth = 2F;
            this.xrLine2.LineWidth = 2;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.000005F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(779.9999F, 7.000002F);
            this.xrLine2.StylePriority.UseBorderWidth = false;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 39F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 15F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // DepartmentGroupHeader
            // 
            this.DepartmentGroupHeader.Font = new System.Drawing.Font("Tahoma", 8F);
            this.DepartmentGroupHeader.HeightF = 0F;
            this.DepartmentGroupHeader.Level = 1;
            this.DepartmentGroupHeader.Name = "DepartmentGroupHeader";
            this.DepartmentGroupHeader.StylePriority.UseFont = false;
            // 
            // JobNumberGroupHeader
            // 
            this.JobNumberGroupHeader.Font = new System.Drawing.Font("Tahoma", 8F);
            this.JobNumberGroupHeader.HeightF = 0F;
            this.JobNumberGroupHeader.Name = "JobNumberGroupHeader";
            this.JobNumberGroupHeader.StylePriority.UseFont = false;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PictureBoxCompanyLogo,
            this.spLine,
            this.PageTitle,
            this.TimePeriod,
            this.CompanyName});
            this.ReportHeader.HeightF = 153.6667F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // ReportViewer
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.JobNumberGroupHeader,
            this.JobNumberGroupFooter,
            this.DepartmentGroupHeader,
            this.DepartmentGroupFooter,
            this.ReportFooter,
            this.topMarginBand1,
            this.bottomMarginBand1,
            this.ReportHeader});
            this.Margins = new System.Drawing.Printing.Margins(24, 23, 39, 15);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
