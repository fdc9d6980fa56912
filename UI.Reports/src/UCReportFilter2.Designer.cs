using System.Windows.Forms;
using BelviFen.UI.Base;

namespace UI.Reports
{
    partial class UCReportFilter2
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panTopFilter;
        private Panel panPayPerionds;
        private Panel panHourly;
        private Label labEndDate;
        private DevExpress.XtraEditors.DateEdit dEditTo;
        private Label labStartDate;
        private DevExpress.XtraEditors.DateEdit dEditFrom;
        private Panel panWeekly;
        private Label labWeeklyYear;
        private ComboBox comWeekly;
        private NumericUpDown numWeeklyYear;
        private Panel panBeweekly;
        private ComboBox comBeweekly;
        private Label labBeWeeklyYear;
        private NumericUpDown numBeWeeklyYear;
        private Panel panSemimonthly;
        private Label labSemiMonthly;
        private ComboBox comSemimonthly;
        private NumericUpDown numSemiMonthlyYear;
        private Panel panMonthly;
        private Label labMonthly;
        private NumericUpDown numMonthlyYear;
        private ComboBox comMonthly;
        private Label labPayPeriod;
        private SimpleButton btnSelectEmps;
        private ComboBox comEmpGroup;
        private Label labEmpGroup;
        private Panel panEmployees;
        private DevExpress.XtraGrid.GridControl gControlEmps;

        private DevExpress.XtraGrid.Columns.GridColumn gColPin;
        private DevExpress.XtraGrid.Columns.GridColumn gColName;
        private DevExpress.XtraGrid.Columns.GridColumn colChecked;
        internal DevExpress.XtraGrid.Views.Grid.GridView gViewEmps;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panTopFilter = new System.Windows.Forms.Panel();
            this.panPayPerionds = new System.Windows.Forms.Panel();
            this.panHourly = new System.Windows.Forms.Panel();
            this.labEndDate = new System.Windows.Forms.Label();
            this.dEditTo = new DevExpress.XtraEditors.DateEdit();
            this.labStartDate = new System.Windows.Forms.Label();
            this.dEditFrom = new DevExpress.XtraEditors.DateEdit();
            this.panWeekly = new System.Windows.Forms.Panel();
            this.labWeeklyYear = new System.Windows.Forms.Label();
            this.comWeekly = new System.Windows.Forms.ComboBox();
            this.numWeeklyYear = new System.Windows.Forms.NumericUpDown();
            this.panBeweekly = new System.Windows.Forms.Panel();
            this.comBeweekly = new System.Windows.Forms.ComboBox();
            this.labBeWeeklyYear = new System.Windows.Forms.Label();
            this.numBeWeeklyYear = new System.Windows.Forms.NumericUpDown();
            this.panSemimonthly = new System.Windows.Forms.Panel();
            this.labSemiMonthly = new System.Windows.Forms.Label();
            this.comSemimonthly = new System.Windows.Forms.ComboBox();
            this.numSemiMonthlyYear = new System.Windows.Forms.NumericUpDown();
            this.panMonthly = new System.Windows.Forms.Panel();
            this.labMonthly = new System.Windows.Forms.Label();
            this.numMonthlyYear = new System.Windows.Forms.NumericUpDown();
            this.comMonthly = new System.Windows.Forms.ComboBox();
            this.labPayPeriod = new System.Windows.Forms.Label();
            this.btnSelectEmps = new BelviFen.UI.Base.SimpleButton();
            this.comEmpGroup = new System.Windows.Forms.ComboBox();
            this.labEmpGroup = new System.Windows.Forms.Label();
            this.panEmployees = new System.Windows.Forms.Panel();
            this.gControlEmps = new DevExpress.XtraGrid.GridControl();
            this.gViewEmps = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColPin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panTopFilter.SuspendLayout();
            this.panPayPerionds.SuspendLayout();
            this.panHourly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dEditTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditFrom.Properties)).BeginInit();
            this.panWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWeeklyYear)).BeginInit();
            this.panBeweekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBeWeeklyYear)).BeginInit();
            this.panSemimonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSemiMonthlyYear)).BeginInit();
            this.panMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMonthlyYear)).BeginInit();
            this.panEmployees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gControlEmps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gViewEmps)).BeginInit();
            this.SuspendLayout();
            // 
            // panTopFilter
            // 
            this.panTopFilter.BackColor = System.Drawing.Color.Transparent;
            this.panTopFilter.Controls.Add(this.panPayPerionds);
            this.panTopFilter.Controls.Add(this.btnSelectEmps);
            this.panTopFilter.Controls.Add(this.comEmpGroup);
            this.panTopFilter.Controls.Add(this.labEmpGroup);
            this.panTopFilter.Controls.Add(this.panEmployees);
            this.panTopFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTopFilter.Location = new System.Drawing.Point(0, 0);
            this.panTopFilter.Margin = new System.Windows.Forms.Padding(0);
            this.panTopFilter.Name = "panTopFilter";
            this.panTopFilter.Size = new System.Drawing.Size(816, 18);
            this.panTopFilter.TabIndex = 10;
            // 
            // panPayPerionds
            // 
            this.panPayPerionds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panPayPerionds.Controls.Add(this.panHourly);
            this.panPayPerionds.Controls.Add(this.panWeekly);
            this.panPayPerionds.Controls.Add(this.panBeweekly);
            this.panPayPerionds.Controls.Add(this.panSemimonthly);
            this.panPayPerionds.Controls.Add(this.panMonthly);
            this.panPayPerionds.Controls.Add(this.labPayPeriod);
            this.panPayPerionds.Location = new System.Drawing.Point(215, 0);
            this.panPayPerionds.Name = "panPayPerionds";
            this.panPayPerionds.Size = new System.Drawing.Size(465, 18);
            this.panPayPerionds.TabIndex = 6;
            // 
            // panHourly
            // 
            this.panHourly.Controls.Add(this.labEndDate);
            this.panHourly.Controls.Add(this.dEditTo);
            this.panHourly.Controls.Add(this.labStartDate);
            this.panHourly.Controls.Add(this.dEditFrom);
            this.panHourly.Location = new System.Drawing.Point(134, 34);
            this.panHourly.Name = "panHourly";
            this.panHourly.Size = new System.Drawing.Size(350, 40);
            this.panHourly.TabIndex = 3;
            // 
            // labEndDate
            // 
            this.labEndDate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labEndDate.Location = new System.Drawing.Point(170, 0);
            this.labEndDate.Name = "labEndDate";
            this.labEndDate.Size = new System.Drawing.Size(60, 14);
            this.labEndDate.TabIndex = 8;
            this.labEndDate.Text = "End";
            this.labEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dEditTo
            // 
            this.dEditTo.EditValue = null;
            this.dEditTo.Location = new System.Drawing.Point(236, 0);
            this.dEditTo.Name = "dEditTo";
            this.dEditTo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.dEditTo.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.dEditTo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.dEditTo.Properties.Appearance.Options.UseBackColor = true;
            this.dEditTo.Properties.Appearance.Options.UseBorderColor = true;
            this.dEditTo.Properties.Appearance.Options.UseFont = true;
            this.dEditTo.Properties.AutoHeight = false;
            this.dEditTo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dEditTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEditTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEditTo.Size = new System.Drawing.Size(95, 20);
            this.dEditTo.TabIndex = 7;
            // 
            // labStartDate
            // 
            this.labStartDate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labStartDate.Location = new System.Drawing.Point(3, 0);
            this.labStartDate.Name = "labStartDate";
            this.labStartDate.Size = new System.Drawing.Size(60, 14);
            this.labStartDate.TabIndex = 1;
            this.labStartDate.Text = "Start";
            this.labStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dEditFrom
            // 
            this.dEditFrom.EditValue = null;
            this.dEditFrom.Location = new System.Drawing.Point(69, 0);
            this.dEditFrom.Name = "dEditFrom";
            this.dEditFrom.Properties.AllowFocused = false;
            this.dEditFrom.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.dEditFrom.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.dEditFrom.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.dEditFrom.Properties.Appearance.Options.UseBackColor = true;
            this.dEditFrom.Properties.Appearance.Options.UseBorderColor = true;
            this.dEditFrom.Properties.Appearance.Options.UseFont = true;
            this.dEditFrom.Properties.AutoHeight = false;
            this.dEditFrom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dEditFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEditFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dEditFrom.Size = new System.Drawing.Size(95, 20);
            this.dEditFrom.TabIndex = 6;
            // 
            // panWeekly
            // 
            this.panWeekly.Controls.Add(this.labWeeklyYear);
            this.panWeekly.Controls.Add(this.comWeekly);
            this.panWeekly.Controls.Add(this.numWeeklyYear);
            this.panWeekly.Location = new System.Drawing.Point(140, 26);
            this.panWeekly.Name = "panWeekly";
            this.panWeekly.Size = new System.Drawing.Size(350, 40);
            this.panWeekly.TabIndex = 5;
            // 
            // labWeeklyYear
            // 
            this.labWeeklyYear.AutoSize = true;
            this.labWeeklyYear.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labWeeklyYear.Location = new System.Drawing.Point(170, 0);
            this.labWeeklyYear.Name = "labWeeklyYear";
            this.labWeeklyYear.Size = new System.Drawing.Size(90, 10);
            this.labWeeklyYear.TabIndex = 20;
            this.labWeeklyYear.Text = "00/01/01-00/01/01";
            this.labWeeklyYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comWeekly
            // 
            this.comWeekly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comWeekly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comWeekly.FormattingEnabled = true;
            this.comWeekly.Items.AddRange(new object[] {
            "第一周",
            "第二周",
            "第三周",
            "第四周",
            "……",
            "第五十一周",
            "第五十二周",
            "第五十三周",
            "第五十四周"});
            this.comWeekly.Location = new System.Drawing.Point(70, 0);
            this.comWeekly.Name = "comWeekly";
            this.comWeekly.Size = new System.Drawing.Size(98, 17);
            this.comWeekly.TabIndex = 3;
            this.comWeekly.SelectedValueChanged += new System.EventHandler(this.comWeekly_SelectedValueChanged);
            // 
            // numWeeklyYear
            // 
            this.numWeeklyYear.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numWeeklyYear.Location = new System.Drawing.Point(13, 0);
            this.numWeeklyYear.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numWeeklyYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numWeeklyYear.Name = "numWeeklyYear";
            this.numWeeklyYear.Size = new System.Drawing.Size(54, 17);
            this.numWeeklyYear.TabIndex = 16;
            this.numWeeklyYear.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numWeeklyYear.ValueChanged += new System.EventHandler(this.numWeeklyYear_ValueChanged);
            // 
            // panBeweekly
            // 
            this.panBeweekly.Controls.Add(this.comBeweekly);
            this.panBeweekly.Controls.Add(this.labBeWeeklyYear);
            this.panBeweekly.Controls.Add(this.numBeWeeklyYear);
            this.panBeweekly.Location = new System.Drawing.Point(147, 18);
            this.panBeweekly.Name = "panBeweekly";
            this.panBeweekly.Size = new System.Drawing.Size(350, 40);
            this.panBeweekly.TabIndex = 6;
            // 
            // comBeweekly
            // 
            this.comBeweekly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBeweekly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comBeweekly.FormattingEnabled = true;
            this.comBeweekly.Items.AddRange(new object[] {
            "第一周",
            "第二周",
            "第三周",
            "第四周",
            "……",
            "第五十一周",
            "第五十二周",
            "第五十三周",
            "第五十四周"});
            this.comBeweekly.Location = new System.Drawing.Point(70, 0);
            this.comBeweekly.Name = "comBeweekly";
            this.comBeweekly.Size = new System.Drawing.Size(98, 17);
            this.comBeweekly.TabIndex = 5;
            this.comBeweekly.SelectedValueChanged += new System.EventHandler(this.comBeweekly_SelectedValueChanged);
            // 
            // labBeWeeklyYear
            // 
            this.labBeWeeklyYear.AutoSize = true;
            this.labBeWeeklyYear.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labBeWeeklyYear.Location = new System.Drawing.Point(170, 0);
            this.labBeWeeklyYear.Name = "labBeWeeklyYear";
            this.labBeWeeklyYear.Size = new System.Drawing.Size(90, 10);
            this.labBeWeeklyYear.TabIndex = 19;
            this.labBeWeeklyYear.Text = "00/01/01-00/01/01";
            this.labBeWeeklyYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numBeWeeklyYear
            // 
            this.numBeWeeklyYear.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numBeWeeklyYear.Location = new System.Drawing.Point(13, 0);
            this.numBeWeeklyYear.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numBeWeeklyYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numBeWeeklyYear.Name = "numBeWeeklyYear";
            this.numBeWeeklyYear.Size = new System.Drawing.Size(54, 17);
            this.numBeWeeklyYear.TabIndex = 17;
            this.numBeWeeklyYear.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numBeWeeklyYear.ValueChanged += new System.EventHandler(this.numBeWeeklyYear_ValueChanged);
            // 
            // panSemimonthly
            // 
            this.panSemimonthly.Controls.Add(this.labSemiMonthly);
            this.panSemimonthly.Controls.Add(this.comSemimonthly);
            this.panSemimonthly.Controls.Add(this.numSemiMonthlyYear);
            this.panSemimonthly.Location = new System.Drawing.Point(157, 10);
            this.panSemimonthly.Name = "panSemimonthly";
            this.panSemimonthly.Size = new System.Drawing.Size(350, 40);
            this.panSemimonthly.TabIndex = 4;
            // 
            // labSemiMonthly
            // 
            this.labSemiMonthly.AutoSize = true;
            this.labSemiMonthly.Location = new System.Drawing.Point(170, 8);
            this.labSemiMonthly.Name = "labSemiMonthly";
            this.labSemiMonthly.Size = new System.Drawing.Size(10, 10);
            this.labSemiMonthly.TabIndex = 21;
            this.labSemiMonthly.Text = " ";
            this.labSemiMonthly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comSemimonthly
            // 
            this.comSemimonthly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSemimonthly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comSemimonthly.FormattingEnabled = true;
            this.comSemimonthly.Items.AddRange(new object[] {
            "第一周",
            "第二周",
            "第三周",
            "第四周",
            "……",
            "第五十一周",
            "第五十二周",
            "第五十三周",
            "第五十四周"});
            this.comSemimonthly.Location = new System.Drawing.Point(70, 0);
            this.comSemimonthly.Name = "comSemimonthly";
            this.comSemimonthly.Size = new System.Drawing.Size(98, 17);
            this.comSemimonthly.TabIndex = 5;
            // 
            // numSemiMonthlyYear
            // 
            this.numSemiMonthlyYear.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numSemiMonthlyYear.Location = new System.Drawing.Point(13, 0);
            this.numSemiMonthlyYear.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numSemiMonthlyYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numSemiMonthlyYear.Name = "numSemiMonthlyYear";
            this.numSemiMonthlyYear.Size = new System.Drawing.Size(54, 17);
            this.numSemiMonthlyYear.TabIndex = 18;
            this.numSemiMonthlyYear.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // panMonthly
            // 
            this.panMonthly.Controls.Add(this.labMonthly);
            this.panMonthly.Controls.Add(this.numMonthlyYear);
            this.panMonthly.Controls.Add(this.comMonthly);
            this.panMonthly.Location = new System.Drawing.Point(168, 3);
            this.panMonthly.Name = "panMonthly";
            this.panMonthly.Size = new System.Drawing.Size(350, 40);
            this.panMonthly.TabIndex = 7;
            // 
            // labMonthly
            // 
            this.labMonthly.AutoSize = true;
            this.labMonthly.Location = new System.Drawing.Point(170, 8);
            this.labMonthly.Name = "labMonthly";
            this.labMonthly.Size = new System.Drawing.Size(10, 10);
            this.labMonthly.TabIndex = 7;
            this.labMonthly.Text = " ";
            this.labMonthly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numMonthlyYear
            // 
            this.numMonthlyYear.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numMonthlyYear.Location = new System.Drawing.Point(13, 0);
            this.numMonthlyYear.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numMonthlyYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numMonthlyYear.Name = "numMonthlyYear";
            this.numMonthlyYear.Size = new System.Drawing.Size(54, 17);
            this.numMonthlyYear.TabIndex = 6;
            this.numMonthlyYear.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // comMonthly
            // 
            this.comMonthly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMonthly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comMonthly.FormattingEnabled = true;
            this.comMonthly.Items.AddRange(new object[] {
            "第一周",
            "第二周",
            "第三周",
            "第四周",
            "……",
            "第五十一周",
            "第五十二周",
            "第五十三周",
            "第五十四周"});
            this.comMonthly.Location = new System.Drawing.Point(70, 0);
            this.comMonthly.Name = "comMonthly";
            this.comMonthly.Size = new System.Drawing.Size(98, 17);
            this.comMonthly.TabIndex = 5;
            // 
            // labPayPeriod
            // 
            this.labPayPeriod.AutoSize = true;
            this.labPayPeriod.Dock = System.Windows.Forms.DockStyle.Left;
            this.labPayPeriod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPayPeriod.Location = new System.Drawing.Point(0, 0);
            this.labPayPeriod.Name = "labPayPeriod";
            this.labPayPeriod.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labPayPeriod.Size = new System.Drawing.Size(55, 12);
            this.labPayPeriod.TabIndex = 0;
            this.labPayPeriod.Text = "Pay Period";
            this.labPayPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectEmps
            // 
            this.btnSelectEmps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectEmps.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectEmps.Appearance.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.btnSelectEmps.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSelectEmps.Appearance.Options.UseBackColor = true;
            this.btnSelectEmps.Appearance.Options.UseFont = true;
            this.btnSelectEmps.Appearance.Options.UseForeColor = true;
            this.btnSelectEmps.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectEmps.Location = new System.Drawing.Point(686, 1);
            this.btnSelectEmps.Name = "btnSelectEmps";
            this.btnSelectEmps.Size = new System.Drawing.Size(125, 16);
            this.btnSelectEmps.TabIndex = 5;
            this.btnSelectEmps.Click += new System.EventHandler(this.btnSelectReportEmp_Click);
            // 
            // comEmpGroup
            // 
            this.comEmpGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.comEmpGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comEmpGroup.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comEmpGroup.FormattingEnabled = true;
            this.comEmpGroup.Items.AddRange(new object[] {
            "Hourly",
            "Weekly",
            "Beweekly",
            "Monthly",
            "SemiMonthly"});
            this.comEmpGroup.Location = new System.Drawing.Point(30, 0);
            this.comEmpGroup.Name = "comEmpGroup";
            this.comEmpGroup.Size = new System.Drawing.Size(121, 17);
            this.comEmpGroup.TabIndex = 3;
            this.comEmpGroup.SelectedValueChanged += new System.EventHandler(this.comEmpGroup_SelectedValueChanged);
            // 
            // labEmpGroup
            // 
            this.labEmpGroup.AutoSize = true;
            this.labEmpGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.labEmpGroup.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labEmpGroup.Location = new System.Drawing.Point(0, 0);
            this.labEmpGroup.Name = "labEmpGroup";
            this.labEmpGroup.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labEmpGroup.Size = new System.Drawing.Size(30, 12);
            this.labEmpGroup.TabIndex = 1;
            this.labEmpGroup.Text = "Group";
            this.labEmpGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panEmployees
            // 
            this.panEmployees.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panEmployees.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panEmployees.Controls.Add(this.gControlEmps);
            this.panEmployees.Location = new System.Drawing.Point(160, 2);
            this.panEmployees.Name = "panEmployees";
            this.panEmployees.Size = new System.Drawing.Size(200, 428);
            this.panEmployees.TabIndex = 7;
            this.panEmployees.Visible = false;
            this.panEmployees.Leave += new System.EventHandler(this.gControlEmps_Leave);
            this.panEmployees.MouseLeave += new System.EventHandler(this.gControlEmps_Leave);
            // 
            // gControlEmps
            // 
            this.gControlEmps.Cursor = System.Windows.Forms.Cursors.Default;
            this.gControlEmps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gControlEmps.Font = new System.Drawing.Font("Verdana", 10F);
            this.gControlEmps.Location = new System.Drawing.Point(0, 0);
            this.gControlEmps.LookAndFeel.SkinName = "Office 2013 Dark Gray";
            this.gControlEmps.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gControlEmps.MainView = this.gViewEmps;
            this.gControlEmps.Name = "gControlEmps";
            this.gControlEmps.Size = new System.Drawing.Size(198, 426);
            this.gControlEmps.TabIndex = 1;
            this.gControlEmps.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gViewEmps});
            this.gControlEmps.Leave += new System.EventHandler(this.gControlEmps_Leave);
            this.gControlEmps.MouseLeave += new System.EventHandler(this.gControlEmps_Leave);
            // 
            // gViewEmps
            // 
            this.gViewEmps.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.gViewEmps.Appearance.Empty.Options.UseBackColor = true;
            this.gViewEmps.Appearance.FixedLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(224)))), ((int)(((byte)(229)))));
            this.gViewEmps.Appearance.FixedLine.Options.UseBorderColor = true;
            this.gViewEmps.Appearance.FooterPanel.BackColor = System.Drawing.Color.Transparent;
            this.gViewEmps.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gViewEmps.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.gViewEmps.Appearance.HeaderPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.gViewEmps.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.gViewEmps.Appearance.HeaderPanel.Font = new System.Drawing.Font("Verdana", 10F);
            this.gViewEmps.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gViewEmps.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gViewEmps.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gViewEmps.Appearance.HeaderPanel.Options.UseFont = true;
            this.gViewEmps.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gViewEmps.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.gViewEmps.Appearance.Row.Font = new System.Drawing.Font("Verdana", 10F);
            this.gViewEmps.Appearance.Row.Options.UseBackColor = true;
            this.gViewEmps.Appearance.Row.Options.UseFont = true;
            this.gViewEmps.Appearance.ViewCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.gViewEmps.Appearance.ViewCaption.Font = new System.Drawing.Font("Verdana", 10F);
            this.gViewEmps.Appearance.ViewCaption.Options.UseBackColor = true;
            this.gViewEmps.Appearance.ViewCaption.Options.UseFont = true;
            this.gViewEmps.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gViewEmps.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColPin,
            this.gColName,
            this.colChecked});
            this.gViewEmps.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gViewEmps.GridControl = this.gControlEmps;
            this.gViewEmps.Name = "gViewEmps";
            this.gViewEmps.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gViewEmps.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gViewEmps.OptionsBehavior.Editable = false;
            this.gViewEmps.OptionsBehavior.ReadOnly = true;
            this.gViewEmps.OptionsCustomization.AllowColumnMoving = false;
            this.gViewEmps.OptionsCustomization.AllowGroup = false;
            this.gViewEmps.OptionsDetail.ShowDetailTabs = false;
            this.gViewEmps.OptionsMenu.EnableColumnMenu = false;
            this.gViewEmps.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            this.gViewEmps.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gViewEmps.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gViewEmps.OptionsSelection.MultiSelect = true;
            this.gViewEmps.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gViewEmps.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = true;
            this.gViewEmps.OptionsView.ShowGroupPanel = false;
            this.gViewEmps.OptionsView.ShowIndicator = false;
            this.gViewEmps.MouseLeave += new System.EventHandler(this.gControlEmps_Leave);
            // 
            // gColPin
            // 
            this.gColPin.AppearanceCell.Options.UseTextOptions = true;
            this.gColPin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gColPin.AppearanceHeader.Options.UseTextOptions = true;
            this.gColPin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gColPin.Caption = "Code";
            this.gColPin.Name = "gColPin";
            this.gColPin.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gColPin.Visible = true;
            this.gColPin.VisibleIndex = 1;
            // 
            // gColName
            // 
            this.gColName.AppearanceCell.Options.UseTextOptions = true;
            this.gColName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gColName.AppearanceHeader.Options.UseTextOptions = true;
            this.gColName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gColName.Caption = "Name";
            this.gColName.Name = "gColName";
            this.gColName.Visible = true;
            this.gColName.VisibleIndex = 2;
            // 
            // colChecked
            // 
            this.colChecked.FieldName = "IsSelect";
            this.colChecked.Name = "colChecked";
            this.colChecked.OptionsColumn.ShowCaption = false;
            // 
            // UCReportFilter2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panTopFilter);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UCReportFilter2";
            this.Size = new System.Drawing.Size(816, 18);
            this.Load += new System.EventHandler(this.UCReportFilter2_Load);
            this.panTopFilter.ResumeLayout(false);
            this.panTopFilter.PerformLayout();
            this.panPayPerionds.ResumeLayout(false);
            this.panPayPerionds.PerformLayout();
            this.panHourly.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dEditTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dEditFrom.Properties)).EndInit();
            this.panWeekly.ResumeLayout(false);
            this.panWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWeeklyYear)).EndInit();
            this.panBeweekly.ResumeLayout(false);
            this.panBeweekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBeWeeklyYear)).EndInit();
            this.panSemimonthly.ResumeLayout(false);
            this.panSemimonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSemiMonthlyYear)).EndInit();
            this.panMonthly.ResumeLayout(false);
            this.panMonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMonthlyYear)).EndInit();
            this.panEmployees.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gControlEmps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gViewEmps)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
