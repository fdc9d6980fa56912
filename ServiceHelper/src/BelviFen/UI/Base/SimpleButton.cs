/*
 * Draws a flat button out of three labels: a centre label that fills the control carries the text
 * and takes clicks, and two 5-pixel image labels at the left and right edges form its ends.
 * Hovering the centre label swaps the edge images and its back color, and a click on it is raised
 * as this control's own Click. DialogResult is only stored here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace BelviFen.UI.Base
{
    [DefaultEvent("Click")]
    public class SimpleButton : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl btn;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        public SimpleButton()
        {
            InitializeComponent();
            // Applied after InitializeComponent so the resting color matches the one MouseLeave
            // restores.
            this.btn.BackColor = ServiceHelper.SystemColor.DeActiveButtonColor;
        }

        private DialogResult dialogResult;

        public DialogResult DialogResult
        {
            get { return dialogResult; }
            set { dialogResult = value; }
        }
        /// <summary>
        /// Forwards to the centre label, so the caption set in the designer or in code is what that
        /// label shows.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return this.btn.Text; }
            set { this.btn.Text = value; }
        }
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            this.btn.BackColor = ServiceHelper.SystemColor.ActiveButtonColor;
            this.labelControl1.Appearance.Image = ServiceHelper.Properties.Resources.l_anh;
            this.labelControl2.Appearance.Image = ServiceHelper.Properties.Resources.r_anh;
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            this.btn.BackColor = ServiceHelper.SystemColor.DeActiveButtonColor;
            this.labelControl1.Appearance.Image = ServiceHelper.Properties.Resources.l_an;
            this.labelControl2.Appearance.Image = ServiceHelper.Properties.Resources.r_an;
            // MouseEnter never changes ForeColor; this resets it to white on every leave.
            this.btn.ForeColor =Color.White ;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // Only the centre label is wired to this handler, so clicks on the two edge labels
            // raise nothing.
            this.OnClick(e);
        }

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
            this.btn = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // btn
            // 
            this.btn.Appearance.BackColor = System.Drawing.Color.FromArgb(122, 193, 67);
            this.btn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn.Location = new System.Drawing.Point(0, 0);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(125, 25);
            this.btn.TabIndex = 0;
            this.btn.Text = "simplebutton";
            this.btn.Click += new System.EventHandler(this.btn_Click);
            this.btn.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Image = ServiceHelper.Properties.Resources.l_an;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(5, 25);
            this.labelControl1.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Image = ServiceHelper.Properties.Resources.r_an;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl2.Location = new System.Drawing.Point(120, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(5, 25);
            this.labelControl2.TabIndex = 2;
            // 
            // SimpleButton
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.ForeColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btn);
            this.Name = "SimpleButton";
            this.Size = new System.Drawing.Size(125, 25);
            this.ResumeLayout(false);
        }
    }
}
