namespace UI.Reports
{
    partial class UCReportModuleBase
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.ucReportCards1 = new UI.Reports.UCReportCards();
            this.panTop = new System.Windows.Forms.Panel();
            this.grpBoxCustomReport = new System.Windows.Forms.GroupBox();
            this.panTopContent = new System.Windows.Forms.Panel();
            this.panFixedTemplate = new System.Windows.Forms.Panel();
            this.dGCFixedTemplates = new DevExpress.XtraGrid.GridControl();
            this.dGVFixedTemplate1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAddQuickCard1 = new DevExpress.XtraEditors.PictureEdit();
            this.labDataSourceFixed = new System.Windows.Forms.Label();
            this.btnDesignTemplate1 = new DevExpress.XtraEditors.PictureEdit();
            this.comDBSource1 = new System.Windows.Forms.ComboBox();
            this.btnDeleteTemplate1 = new DevExpress.XtraEditors.PictureEdit();
            this.btnAddTemplate1 = new DevExpress.XtraEditors.PictureEdit();
            this.panDynamicTemplate = new System.Windows.Forms.Panel();
            this.dGCDynamicTemplates = new DevExpress.XtraGrid.GridControl();
            this.dGVDynamicTemplate1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColTitle1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAddQuickCard2 = new DevExpress.XtraEditors.PictureEdit();
            this.labDataSourceDynamic = new System.Windows.Forms.Label();
            this.btnDesignTemplate2 = new DevExpress.XtraEditors.PictureEdit();
            this.comDBSource2 = new System.Windows.Forms.ComboBox();
            this.btnDeleteTemplate2 = new DevExpress.XtraEditors.PictureEdit();
            this.btnAddTemplate2 = new DevExpress.XtraEditors.PictureEdit();
            this.labTemplateType = new System.Windows.Forms.Label();
            this.comTemplateType = new System.Windows.Forms.ComboBox();
            this.panBottom = new System.Windows.Forms.Panel();
            this.picOnline = new DevExpress.XtraEditors.PictureEdit();
            this.picLocal = new DevExpress.XtraEditors.PictureEdit();
            this.progressBarReport = new DevExpress.XtraEditors.ProgressBarControl();
            this.panLine = new System.Windows.Forms.Panel();
            this.panTop.SuspendLayout();
            this.grpBoxCustomReport.SuspendLayout();
            this.panTopContent.SuspendLayout();
            this.panFixedTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGCFixedTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVFixedTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddQuickCard1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDesignTemplate1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteTemplate1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddTemplate1.Properties)).BeginInit();
            this.panDynamicTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGCDynamicTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVDynamicTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddQuickCard2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDesignTemplate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteTemplate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddTemplate2.Properties)).BeginInit();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOnline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLocal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarReport.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ucReportCards1
            // 
            this.ucReportCards1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ucReportCards1.AutoScroll = true;
            this.ucReportCards1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucReportCards1.BindSource = null;
            this.ucReportCards1.HorizontalSpace = 0;
            this.ucReportCards1.LeftMargin = 3;
            this.ucReportCards1.Location = new System.Drawing.Point(12, 27);
            this.ucReportCards1.Margin = new System.Windows.Forms.Padding(12, 23, 12, 12);
            this.ucReportCards1.Name = "ucReportCards1";
            this.ucReportCards1.Size = new System.Drawing.Size(958, 265);
            this.ucReportCards1.TabIndex = 0;
            this.ucReportCards1.TopMargin = 0;
            this.ucReportCards1.VerticalSpace = 0;
            this.ucReportCards1.ViewReport += new UI.Reports.UCReportCards.ViewReportEvent(this.ucReportCards1_ViewReport);
            this.ucReportCards1.OnRightTopClick += new UI.Reports.UCReportCards.RightTopEvent(this.ucReportCards1_OnRightTopClick);
            this.ucReportCards1.OnLeftTopClick += new UI.Reports.UCReportCards.LeftTopEvent(this.ucReportCards1_OnLeftTopClick);
            this.ucReportCards1.OnLeftTopExClick += new UI.Reports.UCReportCards.LeftTopExEvent(this.ucReportCards1_OnLeftTopExClick);
            this.ucReportCards1.OnUpdate += new UI.Reports.UCReportCards.UpdateEntityEvent(this.ucReportCards1_OnUpdate);
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.grpBoxCustomReport);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(981, 191);
            this.panTop.TabIndex = 1;
            // 
            // grpBoxCustomReport
            // 
            this.grpBoxCustomReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grpBoxCustomReport.Controls.Add(this.panTopContent);
            this.grpBoxCustomReport.Location = new System.Drawing.Point(12, 3);
            this.grpBoxCustomReport.Name = "grpBoxCustomReport";
            this.grpBoxCustomReport.Size = new System.Drawing.Size(958, 185);
            this.grpBoxCustomReport.TabIndex = 2;
            this.grpBoxCustomReport.TabStop = false;
            this.grpBoxCustomReport.Text = "Custom Report";
            // 
            // panTopContent
            // 
            this.panTopContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panTopContent.Controls.Add(this.panFixedTemplate);
            this.panTopContent.Controls.Add(this.panDynamicTemplate);
            this.panTopContent.Controls.Add(this.labTemplateType);
            this.panTopContent.Controls.Add(this.comTemplateType);
            this.panTopContent.Location = new System.Drawing.Point(6, 21);
            this.panTopContent.Name = "panTopContent";
            this.panTopContent.Size = new System.Drawing.Size(946, 158);
            this.panTopContent.TabIndex = 23;
            // 
            // panFixedTemplate
            // 
            this.panFixedTemplate.Controls.Add(this.dGCFixedTemplates);
            this.panFixedTemplate.Controls.Add(this.btnAddQuickCard1);
            this.panFixedTemplate.Controls.Add(this.labDataSourceFixed);
            this.panFixedTemplate.Controls.Add(this.btnDesignTemplate1);
            this.panFixedTemplate.Controls.Add(this.comDBSource1);
            this.panFixedTemplate.Controls.Add(this.btnDeleteTemplate1);
            this.panFixedTemplate.Controls.Add(this.btnAddTemplate1);
            this.panFixedTemplate.Location = new System.Drawing.Point(13, 29);
            this.panFixedTemplate.Name = "panFixedTemplate";
            this.panFixedTemplate.Size = new System.Drawing.Size(440, 191);
            this.panFixedTemplate.TabIndex = 0;
            this.panFixedTemplate.Visible = false;
            // 
            // dGCFixedTemplates
            // 
            this.dGCFixedTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGCFixedTemplates.Cursor = System.Windows.Forms.Cursors.Default;
            this.dGCFixedTemplates.Location = new System.Drawing.Point(9, 36);
            this.dGCFixedTemplates.MainView = this.dGVFixedTemplate1;
            this.dGCFixedTemplates.Name = "dGCFixedTemplates";
            this.dGCFixedTemplates.Size = new System.Drawing.Size(396, 148);
            this.dGCFixedTemplates.TabIndex = 9;
            this.dGCFixedTemplates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dGVFixedTemplate1});
            // 
            // dGVFixedTemplate1
            // 
            this.dGVFixedTemplate1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColTitle,
            this.gColType});
            this.dGVFixedTemplate1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dGVFixedTemplate1.GridControl = this.dGCFixedTemplates;
            this.dGVFixedTemplate1.Name = "dGVFixedTemplate1";
            this.dGVFixedTemplate1.OptionsView.ShowGroupPanel = false;
            // 
            // gColTitle
            // 
            this.gColTitle.Caption = "Title";
            this.gColTitle.Name = "gColTitle";
            this.gColTitle.OptionsColumn.AllowEdit = false;
            this.gColTitle.OptionsColumn.ReadOnly = true;
            this.gColTitle.Visible = true;
            this.gColTitle.VisibleIndex = 0;
            // 
            // gColType
            // 
            this.gColType.Caption = "Type";
            this.gColType.Name = "gColType";
            this.gColType.OptionsColumn.AllowEdit = false;
            this.gColType.OptionsColumn.ReadOnly = true;
            this.gColType.Visible = true;
            this.gColType.VisibleIndex = 1;
            // 
            // btnAddQuickCard1
            // 
            this.btnAddQuickCard1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddQuickCard1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddQuickCard1.EditValue = global::UI.Reports.Resource.Ico16_New;
            this.btnAddQuickCard1.Location = new System.Drawing.Point(414, 113);
            this.btnAddQuickCard1.Name = "btnAddQuickCard1";
            this.btnAddQuickCard1.Properties.AllowFocused = false;
            this.btnAddQuickCard1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddQuickCard1.Properties.Appearance.Options.UseBackColor = true;
            this.btnAddQuickCard1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAddQuickCard1.Properties.ShowMenu = false;
            this.btnAddQuickCard1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.btnAddQuickCard1.Size = new System.Drawing.Size(19, 19);
            this.btnAddQuickCard1.TabIndex = 14;
            this.btnAddQuickCard1.ToolTip = "Add To Quick Card";
            this.btnAddQuickCard1.Click += new System.EventHandler(this.btnAddQuickCard1_Click);
            this.btnAddQuickCard1.MouseLeave += new System.EventHandler(this.btnAddQuickCard1_MouseLeave);
            this.btnAddQuickCard1.MouseHover += new System.EventHandler(this.btnAddQuickCard1_MouseHover);
            // 
            // labDataSourceFixed
            // 
            this.labDataSourceFixed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labDataSourceFixed.AutoSize = true;
            this.labDataSourceFixed.Location = new System.Drawing.Point(128, 9);
            this.labDataSourceFixed.Name = "labDataSourceFixed";
            this.labDataSourceFixed.Size = new System.Drawing.Size(78, 14);
            this.labDataSourceFixed.TabIndex = 13;
            this.labDataSourceFixed.Text = "Data Source:";
            // 
            // btnDesignTemplate1
            // 
            this.btnDesignTemplate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDesignTemplate1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDesignTemplate1.EditValue = global::UI.Reports.Resource.Ico16_Design;
            this.btnDesignTemplate1.Location = new System.Drawing.Point(414, 62);
            this.btnDesignTemplate1.Name = "btnDesignTemplate1";
            this.btnDesignTemplate1.Properties.AllowFocused = false;
            this.btnDesignTemplate1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDesignTemplate1.Properties.Appearance.Options.UseBackColor = true;
            this.btnDesignTemplate1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDesignTemplate1.Properties.ShowMenu = false;
            this.btnDesignTemplate1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.btnDesignTemplate1.Size = new System.Drawing.Size(19, 19);
            this.btnDesignTemplate1.TabIndex = 11;
            this.btnDesignTemplate1.ToolTip = "Design Template";
            this.btnDesignTemplate1.Click += new System.EventHandler(this.btnDesignTemplate1_Click);
            this.btnDesignTemplate1.MouseLeave += new System.EventHandler(this.btnDesignTemplate1_MouseLeave);
            this.btnDesignTemplate1.MouseHover += new System.EventHandler(this.btnDesignTemplate1_MouseHover);
            // 
            // comDBSource1
            // 
            this.comDBSource1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comDBSource1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comDBSource1.FormattingEnabled = true;
            this.comDBSource1.Location = new System.Drawing.Point(219, 6);
            this.comDBSource1.Name = "comDBSource1";
            this.comDBSource1.Size = new System.Drawing.Size(180, 22);
            this.comDBSource1.TabIndex = 10;
            this.comDBSource1.SelectedValueChanged += new System.EventHandler(this.comDBSource1_SelectedValueChanged);
            // 
            // btnDeleteTemplate1
            // 
            this.btnDeleteTemplate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteTemplate1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDeleteTemplate1.EditValue = global::UI.Reports.Resource.Ico16_Remove;
            this.btnDeleteTemplate1.Location = new System.Drawing.Point(414, 87);
            this.btnDeleteTemplate1.Name = "btnDeleteTemplate1";
            this.btnDeleteTemplate1.Properties.AllowFocused = false;
            this.btnDeleteTemplate1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteTemplate1.Properties.Appearance.Options.UseBackColor = true;
            this.btnDeleteTemplate1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDeleteTemplate1.Properties.ShowMenu = false;
            this.btnDeleteTemplate1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.btnDeleteTemplate1.Size = new System.Drawing.Size(19, 19);
            this.btnDeleteTemplate1.TabIndex = 9;
            this.btnDeleteTemplate1.ToolTip = "Delete|Reset Template";
            this.btnDeleteTemplate1.Click += new System.EventHandler(this.btnDeleteTemplate1_Click);
            this.btnDeleteTemplate1.MouseLeave += new System.EventHandler(this.btnDeleteTemplate1_MouseLeave);
            this.btnDeleteTemplate1.MouseHover += new System.EventHandler(this.btnDeleteTemplate1_MouseHover);
            // 
            // btnAddTemplate1
            // 
            this.btnAddTemplate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddTemplate1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddTemplate1.EditValue = global::UI.Reports.Resource.Ico16_Add;
            this.btnAddTemplate1.Location = new System.Drawing.Point(414, 36);
            this.btnAddTemplate1.Name = "btnAddTemplate1";
            this.btnAddTemplate1.Properties.AllowFocused = false;
            this.btnAddTemplate1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddTemplate1.Properties.Appearance.Options.UseBackColor = true;
            this.btnAddTemplate1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAddTemplate1.Properties.ShowMenu = false;
            this.btnAddTemplate1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.btnAddTemplate1.Size = new System.Drawing.Size(19, 19);
            this.btnAddTemplate1.TabIndex = 8;
            this.btnAddTemplate1.ToolTip = "Add Template";
            this.btnAddTemplate1.Click += new System.EventHandler(this.btnAddTemplate1_Click);
            this.btnAddTemplate1.MouseLeave += new System.EventHandler(this.btnAddTemplate1_MouseLeave);
            this.btnAddTemplate1.MouseHover += new System.EventHandler(this.btnAddTemplate1_MouseHover);
            // 
            // panDynamicTemplate
            // 
            this.panDynamicTemplate.Controls.Add(this.dGCDynamicTemplates);
            this.panDynamicTemplate.Controls.Add(this.btnAddQuickCard2);
            this.panDynamicTemplate.Controls.Add(this.labDataSourceDynamic);
            this.panDynamicTemplate.Controls.Add(this.btnDesignTemplate2);
            this.panDynamicTemplate.Controls.Add(this.comDBSource2);
            this.panDynamicTemplate.Controls.Add(this.btnDeleteTemplate2);
            this.panDynamicTemplate.Controls.Add(this.btnAddTemplate2);
            this.panDynamicTemplate.Location = new System.Drawing.Point(479, 29);
            this.panDynamicTemplate.Name = "panDynamicTemplate";
            this.panDynamicTemplate.Size = new System.Drawing.Size(440, 191);
            this.panDynamicTemplate.TabIndex = 1;
            this.panDynamicTemplate.Visible = false;
            // 
            // dGCDynamicTemplates
            // 
            this.dGCDynamicTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGCDynamicTemplates.Cursor = System.Windows.Forms.Cursors.Default;
            this.dGCDynamicTemplates.Location = new System.Drawing.Point(9, 36);
            this.dGCDynamicTemplates.MainView = this.dGVDynamicTemplate1;
            this.dGCDynamicTemplates.Name = "dGCDynamicTemplates";
            this.dGCDynamicTemplates.Size = new System.Drawing.Size(396, 148);
            this.dGCDynamicTemplates.TabIndex = 19;
            this.dGCDynamicTemplates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dGVDynamicTemplate1});
            // 
            // dGVDynamicTemplate1
            // 
            this.dGVDynamicTemplate1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColTitle1,
            this.gColType1});
            this.dGVDynamicTemplate1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dGVDynamicTemplate1.GridControl = this.dGCDynamicTemplates;
            this.dGVDynamicTemplate1.Name = "dGVDynamicTemplate1";
            this.dGVDynamicTemplate1.OptionsView.ShowGroupPanel = false;
            // 
            // gColTitle1
            // 
            this.gColTitle1.Caption = "Title";
            this.gColTitle1.Name = "gColTitle1";
            this.gColTitle1.OptionsColumn.AllowEdit = false;
            this.gColTitle1.OptionsColumn.ReadOnly = true;
            this.gColTitle1.Visible = true;
            this.gColTitle1.VisibleIndex = 0;
            // 
            // gColType1
            // 
            this.gColType1.Caption = "Type";
            this.gColType1.Name = "gColType1";
            this.gColType1.OptionsColumn.AllowEdit = false;
            this.gColType1.OptionsColumn.ReadOnly = true;
            this.gColType1.Visible = true;
            this.gColType1.VisibleIndex = 1;
            // 
            // btnAddQuickCard2
            // 
            this.btnAddQuickCard2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddQuickCard2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddQuickCard2.EditValue = global::UI.Reports.Resource.Ico16_New;
            this.btnAddQuickCard2.Location = new System.Drawing.Point(414, 113);
            this.btnAddQuickCard2.Name = "btnAddQuickCard2";
            this.btnAddQuickCard2.Properties.AllowFocused = false;
            this.btnAddQuickCard2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddQuickCard2.Properties.Appearance.Options.UseBackColor = true;
            this.btnAddQuickCard2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAddQuickCard2.Properties.ShowMenu = false;
            this.btnAddQuickCard2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.btnAddQuickCard2.Size = new System.Drawing.Size(19, 19);
            this.btnAddQuickCard2.TabIndex = 21;
            this.btnAddQuickCard2.ToolTip = "Add To Quick Card";
            this.btnAddQuickCard2.Click += new System.EventHandler(this.btnAddQuickCard2_Click);
            this.btnAddQuickCard2.MouseLeave += new System.EventHandler(this.btnAddQuickCard1_MouseLeave);
            this.btnAddQuickCard2.MouseHover += new System.EventHandler(this.btnAddQuickCard1_MouseHover);
            // 
            // labDataSourceDynamic
            // 
            this.labDataSourceDynamic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labDataSourceDynamic.AutoSize = true;
            this.labDataSourceDynamic.Location = new System.Drawing.Point(128, 9);
            this.labDataSourceDynamic.Name = "labDataSourceDynamic";
            this.labDataSourceDynamic.Size = new System.Drawing.Size(78, 14);
            this.labDataSourceDynamic.TabIndex = 20;
            this.labDataSourceDynamic.Text = "Data Source:";
            // 
            // btnDesignTemplate2
            // 
            this.btnDesignTemplate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDesignTemplate2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDesignTemplate2.EditValue = global::UI.Reports.Resource.Ico16_Design;
            this.btnDesignTemplate2.Location = new System.Drawing.Point(414, 62);
            this.btnDesignTemplate2.Name = "btnDesignTemplate2";
            this.btnDesignTemplate2.Properties.AllowFocused = false;
            this.btnDesignTemplate2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDesignTemplate2.Properties.Appearance.Options.UseBackColor = true;
            this.btnDesignTemplate2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDesignTemplate2.Properties.ShowMenu = false;
            this.btnDesignTemplate2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.btnDesignTemplate2.Size = new System.Drawing.Size(19, 19);
            this.btnDesignTemplate2.TabIndex = 18;
            this.btnDesignTemplate2.ToolTip = "Design Template";
            this.btnDesignTemplate2.Click += new System.EventHandler(this.btnDesignTemplate2_Click);
            this.btnDesignTemplate2.MouseLeave += new System.EventHandler(this.btnDesignTemplate1_MouseLeave);
            this.btnDesignTemplate2.MouseHover += new System.EventHandler(this.btnDesignTemplate1_MouseHover);
            // 
            // comDBSource2
            // 
            this.comDBSource2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comDBSource2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comDBSource2.FormattingEnabled = true;
            this.comDBSource2.Location = new System.Drawing.Point(219, 6);
            this.comDBSource2.Name = "comDBSource2";
            this.comDBSource2.Size = new System.Drawing.Size(180, 22);
            this.comDBSource2.TabIndex = 17;
            this.comDBSource2.SelectedValueChanged += new System.EventHandler(this.comDBSource2_SelectedValueChanged);
            // 
            // btnDeleteTemplate2
            // 
            this.btnDeleteTemplate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteTemplate2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDeleteTemplate2.EditValue = global::UI.Reports.Resource.Ico16_Remove;
            this.btnDeleteTemplate2.Location = new System.Drawing.Point(414, 87);
            this.btnDeleteTemplate2.Name = "btnDeleteTemplate2";
            this.btnDeleteTemplate2.Properties.AllowFocused = false;
            this.btnDeleteTemplate2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteTemplate2.Properties.Appearance.Options.UseBackColor = true;
            this.btnDeleteTemplate2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDeleteTemplate2.Properties.ShowMenu = false;
            this.btnDeleteTemplate2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.btnDeleteTemplate2.Size = new System.Drawing.Size(19, 19);
            this.btnDeleteTemplate2.TabIndex = 16;
            this.btnDeleteTemplate2.ToolTip = "Delete Template";
            this.btnDeleteTemplate2.Click += new System.EventHandler(this.btnDeleteTemplate2_Click);
            this.btnDeleteTemplate2.MouseLeave += new System.EventHandler(this.btnDeleteTemplate1_MouseLeave);
            this.btnDeleteTemplate2.MouseHover += new System.EventHandler(this.btnDeleteTemplate1_MouseHover);
            // 
            // btnAddTemplate2
            // 
            this.btnAddTemplate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddTemplate2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddTemplate2.EditValue = global::UI.Reports.Resource.Ico16_Add;
            this.btnAddTemplate2.Location = new System.Drawing.Point(414, 36);
            this.btnAddTemplate2.Name = "btnAddTemplate2";
            this.btnAddTemplate2.Properties.AllowFocused = false;
            this.btnAddTemplate2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddTemplate2.Properties.Appearance.Options.UseBackColor = true;
            this.btnAddTemplate2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAddTemplate2.Properties.ShowMenu = false;
            this.btnAddTemplate2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.btnAddTemplate2.Size = new System.Drawing.Size(19, 19);
            this.btnAddTemplate2.TabIndex = 15;
            this.btnAddTemplate2.ToolTip = "Add Template";
            this.btnAddTemplate2.Click += new System.EventHandler(this.btnAddTemplate2_Click);
            this.btnAddTemplate2.MouseLeave += new System.EventHandler(this.btnAddTemplate1_MouseLeave);
            this.btnAddTemplate2.MouseHover += new System.EventHandler(this.btnAddTemplate1_MouseHover);
            // 
            // labTemplateType
            // 
            this.labTemplateType.AutoSize = true;
            this.labTemplateType.Location = new System.Drawing.Point(6, 6);
            this.labTemplateType.Name = "labTemplateType";
            this.labTemplateType.Size = new System.Drawing.Size(95, 14);
            this.labTemplateType.TabIndex = 22;
            this.labTemplateType.Text = "Template Type:";
            // 
            // comTemplateType
            // 
            this.comTemplateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comTemplateType.FormattingEnabled = true;
            this.comTemplateType.Location = new System.Drawing.Point(114, 3);
            this.comTemplateType.Name = "comTemplateType";
            this.comTemplateType.Size = new System.Drawing.Size(200, 22);
            this.comTemplateType.TabIndex = 21;
            this.comTemplateType.SelectedIndexChanged += new System.EventHandler(this.comTemplateType_SelectedIndexChanged);
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.picOnline);
            this.panBottom.Controls.Add(this.picLocal);
            this.panBottom.Controls.Add(this.progressBarReport);
            this.panBottom.Controls.Add(this.panLine);
            this.panBottom.Controls.Add(this.ucReportCards1);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBottom.Location = new System.Drawing.Point(0, 191);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(981, 304);
            this.panBottom.TabIndex = 2;
            // 
            // picOnline
            // 
            this.picOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picOnline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOnline.EditValue = global::UI.Reports.Resource.Ico16_Online;
            this.picOnline.Location = new System.Drawing.Point(925, 3);
            this.picOnline.Name = "picOnline";
            this.picOnline.Properties.AllowFocused = false;
            this.picOnline.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picOnline.Properties.Appearance.Options.UseBackColor = true;
            this.picOnline.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picOnline.Properties.ShowMenu = false;
            this.picOnline.Size = new System.Drawing.Size(19, 19);
            this.picOnline.TabIndex = 7;
            this.picOnline.ToolTip = "Online Report";
            this.picOnline.Visible = false;
            // 
            // picLocal
            // 
            this.picLocal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picLocal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picLocal.EditValue = global::UI.Reports.Resource.Ico16_Local;
            this.picLocal.Location = new System.Drawing.Point(951, 3);
            this.picLocal.Name = "picLocal";
            this.picLocal.Properties.AllowFocused = false;
            this.picLocal.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picLocal.Properties.Appearance.Options.UseBackColor = true;
            this.picLocal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picLocal.Properties.ShowMenu = false;
            this.picLocal.Size = new System.Drawing.Size(19, 19);
            this.picLocal.TabIndex = 6;
            this.picLocal.ToolTip = "Local Report";
            // 
            // progressBarReport
            // 
            this.progressBarReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarReport.EditValue = "0";
            this.progressBarReport.Location = new System.Drawing.Point(12, 292);
            this.progressBarReport.Name = "progressBarReport";
            this.progressBarReport.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.progressBarReport.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.progressBarReport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.progressBarReport.Properties.LookAndFeel.SkinName = "VS2010";
            this.progressBarReport.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressBarReport.Properties.ShowTitle = true;
            this.progressBarReport.ShowProgressInTaskBar = true;
            this.progressBarReport.Size = new System.Drawing.Size(958, 12);
            this.progressBarReport.TabIndex = 4;
            this.progressBarReport.Visible = false;
            // 
            // panLine
            // 
            this.panLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(218)))), ((int)(((byte)(224)))));
            this.panLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLine.Location = new System.Drawing.Point(0, 0);
            this.panLine.Name = "panLine";
            this.panLine.Size = new System.Drawing.Size(981, 1);
            this.panLine.TabIndex = 3;
            // 
            // UCReportModuleBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.panTop);
            this.Name = "UCReportModuleBase";
            this.Size = new System.Drawing.Size(981, 495);
            this.Load += new System.EventHandler(this.UCReportModule_Load);
            this.panTop.ResumeLayout(false);
            this.grpBoxCustomReport.ResumeLayout(false);
            this.panTopContent.ResumeLayout(false);
            this.panTopContent.PerformLayout();
            this.panFixedTemplate.ResumeLayout(false);
            this.panFixedTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGCFixedTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVFixedTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddQuickCard1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDesignTemplate1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteTemplate1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddTemplate1.Properties)).EndInit();
            this.panDynamicTemplate.ResumeLayout(false);
            this.panDynamicTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGCDynamicTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVDynamicTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddQuickCard2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDesignTemplate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteTemplate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddTemplate2.Properties)).EndInit();
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOnline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLocal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarReport.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion 组件设计器生成的代码

        private UCReportCards ucReportCards1;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Panel panLine;
        private DevExpress.XtraEditors.ProgressBarControl progressBarReport;
        private DevExpress.XtraEditors.PictureEdit picLocal;
        private DevExpress.XtraEditors.PictureEdit picOnline;
        private System.Windows.Forms.Panel panDynamicTemplate;
        private System.Windows.Forms.Panel panFixedTemplate;
        private DevExpress.XtraEditors.PictureEdit btnAddTemplate1;
        private DevExpress.XtraEditors.PictureEdit btnDeleteTemplate1;
        private DevExpress.XtraEditors.PictureEdit btnDesignTemplate1;
        private System.Windows.Forms.ComboBox comDBSource1;
        private System.Windows.Forms.Label labDataSourceFixed;
        private DevExpress.XtraEditors.PictureEdit btnAddQuickCard1;
        private DevExpress.XtraEditors.PictureEdit btnAddQuickCard2;
        private System.Windows.Forms.Label labDataSourceDynamic;
        private DevExpress.XtraEditors.PictureEdit btnDesignTemplate2;
        private System.Windows.Forms.ComboBox comDBSource2;
        private DevExpress.XtraEditors.PictureEdit btnDeleteTemplate2;
        private DevExpress.XtraEditors.PictureEdit btnAddTemplate2;
        private DevExpress.XtraGrid.GridControl dGCFixedTemplates;
        private DevExpress.XtraGrid.Views.Grid.GridView dGVFixedTemplate1;
        private DevExpress.XtraGrid.Columns.GridColumn gColTitle;
        private DevExpress.XtraGrid.Columns.GridColumn gColType;
        private DevExpress.XtraGrid.GridControl dGCDynamicTemplates;
        private DevExpress.XtraGrid.Views.Grid.GridView dGVDynamicTemplate1;
        private DevExpress.XtraGrid.Columns.GridColumn gColTitle1;
        private DevExpress.XtraGrid.Columns.GridColumn gColType1;
        private System.Windows.Forms.GroupBox grpBoxCustomReport;
        private System.Windows.Forms.Label labTemplateType;
        private System.Windows.Forms.ComboBox comTemplateType;
        private System.Windows.Forms.Panel panTopContent;

    }
}
