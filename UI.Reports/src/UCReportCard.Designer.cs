namespace UI.Reports
{
    partial class UCReportCard
    {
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
            this.lblReportName = new DevExpress.XtraEditors.LabelControl();
            this.txtReportName = new DevExpress.XtraEditors.TextEdit();
            this.btnPicRightTop = new DevExpress.XtraEditors.PictureEdit();
            this.picReportImage = new DevExpress.XtraEditors.PictureEdit();
            this.btnPicLeftTop = new DevExpress.XtraEditors.PictureEdit();
            this.btnPicLeftTopEx = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPicRightTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPicLeftTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPicLeftTopEx.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReportName
            // 
            this.lblReportName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReportName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblReportName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReportName.Location = new System.Drawing.Point(2, 104);
            this.lblReportName.Name = "lblReportName";
            this.lblReportName.Size = new System.Drawing.Size(120, 14);
            this.lblReportName.TabIndex = 1;
            this.lblReportName.Text = "Report Title";
            this.lblReportName.Click += new System.EventHandler(this.lblReportName_Click);
            this.lblReportName.DoubleClick += new System.EventHandler(this.lblReportName_DoubleClick);
            // 
            // txtReportName
            // 
            this.txtReportName.Location = new System.Drawing.Point(12, 101);
            this.txtReportName.Name = "txtReportName";
            this.txtReportName.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.txtReportName.Properties.Appearance.Options.UseBorderColor = true;
            this.txtReportName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtReportName.Size = new System.Drawing.Size(100, 20);
            this.txtReportName.TabIndex = 3;
            this.txtReportName.Visible = false;
            this.txtReportName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtReportName_KeyDown);
            this.txtReportName.Leave += new System.EventHandler(this.txtReportName_Leave);
            // 
            // btnPicRightTop
            // 
            this.btnPicRightTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPicRightTop.Location = new System.Drawing.Point(87, 8);
            this.btnPicRightTop.Name = "btnPicRightTop";
            this.btnPicRightTop.Properties.AllowFocused = false;
            this.btnPicRightTop.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPicRightTop.Properties.ShowMenu = false;
            this.btnPicRightTop.Size = new System.Drawing.Size(16, 16);
            this.btnPicRightTop.TabIndex = 4;
            this.btnPicRightTop.Visible = false;
            this.btnPicRightTop.Click += new System.EventHandler(this.btnPicRightTop_Click);
            this.btnPicRightTop.MouseLeave += new System.EventHandler(this.btnPicRightTop_MouseLeave);
            this.btnPicRightTop.MouseHover += new System.EventHandler(this.btnPicRightTop_MouseHover);
            this.btnPicRightTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPicRightTop_MouseMove);
            // 
            // picReportImage
            // 
            this.picReportImage.Location = new System.Drawing.Point(19, 8);
            this.picReportImage.Name = "picReportImage";
            this.picReportImage.Properties.AllowFocused = false;
            this.picReportImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picReportImage.Properties.ShowMenu = false;
            this.picReportImage.Size = new System.Drawing.Size(86, 88);
            this.picReportImage.TabIndex = 0;
            this.picReportImage.Click += new System.EventHandler(this.picReportImage_Click);
            this.picReportImage.MouseLeave += new System.EventHandler(this.ReportCard_MouseLeave);
            this.picReportImage.MouseHover += new System.EventHandler(this.ReportCard_MouseHover);
            this.picReportImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ReportCardImage_MouseMove);
            // 
            // btnPicLeftTop
            // 
            this.btnPicLeftTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPicLeftTop.Location = new System.Drawing.Point(19, 8);
            this.btnPicLeftTop.Name = "btnPicLeftTop";
            this.btnPicLeftTop.Properties.AllowFocused = false;
            this.btnPicLeftTop.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPicLeftTop.Properties.ShowMenu = false;
            this.btnPicLeftTop.Size = new System.Drawing.Size(16, 16);
            this.btnPicLeftTop.TabIndex = 5;
            this.btnPicLeftTop.Visible = false;
            this.btnPicLeftTop.Click += new System.EventHandler(this.btnPicLeftTop_Click);
            this.btnPicLeftTop.MouseLeave += new System.EventHandler(this.btnPicLeftTop_MouseLeave);
            this.btnPicLeftTop.MouseHover += new System.EventHandler(this.btnPicLeftTop_MouseHover);
            this.btnPicLeftTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPicLeftTop_MouseMove);
            // 
            // btnPicLeftTopEx
            // 
            this.btnPicLeftTopEx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPicLeftTopEx.Location = new System.Drawing.Point(38, 8);
            this.btnPicLeftTopEx.Name = "btnPicLeftTopEx";
            this.btnPicLeftTopEx.Properties.AllowFocused = false;
            this.btnPicLeftTopEx.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPicLeftTopEx.Properties.ShowMenu = false;
            this.btnPicLeftTopEx.Size = new System.Drawing.Size(16, 16);
            this.btnPicLeftTopEx.TabIndex = 6;
            this.btnPicLeftTopEx.Visible = false;
            this.btnPicLeftTopEx.Click += new System.EventHandler(this.btnPicLeftTopEx_Click);
            this.btnPicLeftTopEx.MouseLeave += new System.EventHandler(this.btnPicLeftTopEx_MouseLeave);
            this.btnPicLeftTopEx.MouseHover += new System.EventHandler(this.btnPicLeftTopEx_MouseHover);
            this.btnPicLeftTopEx.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPicLeftTopEx_MouseMove);
            // 
            // UCReportCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnPicLeftTopEx);
            this.Controls.Add(this.btnPicLeftTop);
            this.Controls.Add(this.btnPicRightTop);
            this.Controls.Add(this.picReportImage);
            this.Controls.Add(this.txtReportName);
            this.Controls.Add(this.lblReportName);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Name = "UCReportCard";
            this.Size = new System.Drawing.Size(124, 124);
            this.Load += new System.EventHandler(this.ReportCard_Load);
            this.Click += new System.EventHandler(this.ReportCard_Click);
            ((System.ComponentModel.ISupportInitialize)(this.txtReportName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPicRightTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPicLeftTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPicLeftTopEx.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl lblReportName;
        private DevExpress.XtraEditors.TextEdit txtReportName;
        private DevExpress.XtraEditors.PictureEdit picReportImage;
        private DevExpress.XtraEditors.PictureEdit btnPicRightTop;
        private DevExpress.XtraEditors.PictureEdit btnPicLeftTop;
        private DevExpress.XtraEditors.PictureEdit btnPicLeftTopEx;
    }
}
