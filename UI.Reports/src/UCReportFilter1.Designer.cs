namespace UI.Reports
{
    partial class UCReportFilter1
    {
        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panOperate_0 = new System.Windows.Forms.Panel();
            this.cmbEmployeeGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dtReportDateTo = new DevExpress.XtraEditors.DateEdit();
            this.lblTimeTo = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectEmps = new BelviFen.UI.Base.SimpleButton();
            this.dtReportDateFrom = new DevExpress.XtraEditors.DateEdit();
            this.lblTimeFrom = new DevExpress.XtraEditors.LabelControl();
            this.panOperate_0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmployeeGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateFrom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panOperate_0
            // 
            this.panOperate_0.Controls.Add(this.cmbEmployeeGroup);
            this.panOperate_0.Controls.Add(this.dtReportDateTo);
            this.panOperate_0.Controls.Add(this.lblTimeTo);
            this.panOperate_0.Controls.Add(this.btnSelectEmps);
            this.panOperate_0.Controls.Add(this.dtReportDateFrom);
            this.panOperate_0.Controls.Add(this.lblTimeFrom);
            this.panOperate_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panOperate_0.Location = new System.Drawing.Point(0, 0);
            this.panOperate_0.Name = "panOperate_0";
            this.panOperate_0.Size = new System.Drawing.Size(630, 18);
            this.panOperate_0.TabIndex = 6;
            // 
            // cmbEmployeeGroup
            // 
            this.cmbEmployeeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEmployeeGroup.EditValue = "   All";
            this.cmbEmployeeGroup.Location = new System.Drawing.Point(376, 0);
            this.cmbEmployeeGroup.Name = "cmbEmployeeGroup";
            this.cmbEmployeeGroup.Properties.AllowFocused = false;
            this.cmbEmployeeGroup.Properties.AllowMouseWheel = false;
            this.cmbEmployeeGroup.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(232, 234, 235);
            this.cmbEmployeeGroup.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.cmbEmployeeGroup.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cmbEmployeeGroup.Properties.Appearance.Options.UseBackColor = true;
            this.cmbEmployeeGroup.Properties.Appearance.Options.UseBorderColor = true;
            this.cmbEmployeeGroup.Properties.Appearance.Options.UseFont = true;
            this.cmbEmployeeGroup.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cmbEmployeeGroup.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbEmployeeGroup.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cmbEmployeeGroup.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbEmployeeGroup.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cmbEmployeeGroup.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbEmployeeGroup.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cmbEmployeeGroup.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cmbEmployeeGroup.Properties.AutoHeight = false;
            this.cmbEmployeeGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 8F);
            serializableAppearanceObject1.Options.UseFont = true;
            this.cmbEmployeeGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.cmbEmployeeGroup.Properties.DropDownItemHeight = 25;
            this.cmbEmployeeGroup.Properties.Items.AddRange(new object[] {
            "   All",
            "   Custom"});
            this.cmbEmployeeGroup.Properties.PopupFormSize = new System.Drawing.Size(150, 0);
            this.cmbEmployeeGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbEmployeeGroup.Size = new System.Drawing.Size(120, 21);
            this.cmbEmployeeGroup.TabIndex = 2;
            // 
            // dtReportDateTo
            // 
            this.dtReportDateTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtReportDateTo.EditValue = null;
            this.dtReportDateTo.Location = new System.Drawing.Point(186, 0);
            this.dtReportDateTo.Margin = new System.Windows.Forms.Padding(0);
            this.dtReportDateTo.Name = "dtReportDateTo";
            this.dtReportDateTo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dtReportDateTo.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.dtReportDateTo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.dtReportDateTo.Properties.Appearance.Options.UseBackColor = true;
            this.dtReportDateTo.Properties.Appearance.Options.UseBorderColor = true;
            this.dtReportDateTo.Properties.Appearance.Options.UseFont = true;
            this.dtReportDateTo.Properties.AutoHeight = false;
            this.dtReportDateTo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dtReportDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtReportDateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtReportDateTo.Size = new System.Drawing.Size(123, 18);
            this.dtReportDateTo.TabIndex = 2;
            // 
            // lblTimeTo
            // 
            this.lblTimeTo.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblTimeTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTimeTo.Location = new System.Drawing.Point(155, 0);
            this.lblTimeTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblTimeTo.Name = "lblTimeTo";
            this.lblTimeTo.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.lblTimeTo.Size = new System.Drawing.Size(31, 13);
            this.lblTimeTo.TabIndex = 1;
            this.lblTimeTo.Text = "To";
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
            this.btnSelectEmps.Location = new System.Drawing.Point(502, 1);
            this.btnSelectEmps.Name = "btnSelectEmps";
            this.btnSelectEmps.Size = new System.Drawing.Size(125, 16);
            this.btnSelectEmps.TabIndex = 4;
            this.btnSelectEmps.Click += new System.EventHandler(this.btnSelectEmps_Click);
            // 
            // dtReportDateFrom
            // 
            this.dtReportDateFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtReportDateFrom.EditValue = null;
            this.dtReportDateFrom.Location = new System.Drawing.Point(32, 0);
            this.dtReportDateFrom.Margin = new System.Windows.Forms.Padding(0);
            this.dtReportDateFrom.Name = "dtReportDateFrom";
            this.dtReportDateFrom.Properties.AllowFocused = false;
            this.dtReportDateFrom.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dtReportDateFrom.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.dtReportDateFrom.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.dtReportDateFrom.Properties.Appearance.Options.UseBackColor = true;
            this.dtReportDateFrom.Properties.Appearance.Options.UseBorderColor = true;
            this.dtReportDateFrom.Properties.Appearance.Options.UseFont = true;
            this.dtReportDateFrom.Properties.AutoHeight = false;
            this.dtReportDateFrom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dtReportDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtReportDateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtReportDateFrom.Size = new System.Drawing.Size(123, 18);
            this.dtReportDateFrom.TabIndex = 2;
            // 
            // lblTimeFrom
            // 
            this.lblTimeFrom.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblTimeFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTimeFrom.Location = new System.Drawing.Point(0, 0);
            this.lblTimeFrom.Margin = new System.Windows.Forms.Padding(0);
            this.lblTimeFrom.Name = "lblTimeFrom";
            this.lblTimeFrom.Padding = new System.Windows.Forms.Padding(0, 2, 10, 0);
            this.lblTimeFrom.Size = new System.Drawing.Size(32, 13);
            this.lblTimeFrom.TabIndex = 1;
            this.lblTimeFrom.Text = "From";
            // 
            // UCReportFilter1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panOperate_0);
            this.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCReportFilter1";
            this.Size = new System.Drawing.Size(630, 18);
            this.Load += new System.EventHandler(this.UCReportFilter1_Load);
            this.panOperate_0.ResumeLayout(false);
            this.panOperate_0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmployeeGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateFrom.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panOperate_0;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEmployeeGroup;
        private DevExpress.XtraEditors.DateEdit dtReportDateTo;
        private DevExpress.XtraEditors.LabelControl lblTimeTo;
        private BelviFen.UI.Base.SimpleButton btnSelectEmps;
        private DevExpress.XtraEditors.DateEdit dtReportDateFrom;
        private DevExpress.XtraEditors.LabelControl lblTimeFrom;
        #endregion
  

    }
}
