/*
 * Shows a modal dialog of update notes for a list of versions. ShowDialog stores the list and an
 * order string in fields and opens the form only when the list has entries. The Load handler sets
 * the caption and button texts, then writes a heading and the current culture's note for each
 * version into the read-only text box. The two buttons set DialogResult, which closes the form and
 * becomes ShowDialog's return value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ServiceHelper
{
    /// <summary>
    /// Modal dialog that lists update notes for the current UI culture, with OK and Cancel buttons.
    /// </summary>
    public class frmRemind : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panContent;
        private System.Windows.Forms.Panel pnlbottom;
        private BelviFen.UI.Base.SimpleButton btnCancel;
        private BelviFen.UI.Base.SimpleButton btnOK;
        private System.Windows.Forms.TextBox txtBoxRemindInfo;

        /// <summary>
        /// Passed to each VersionInfo.ToString when the headings are built; empty unless the caller
        /// supplies one.
        /// </summary>
        private string order = "";
        /// <summary>
        /// Starts empty, so if the form is shown through the inherited parameterless ShowDialog,
        /// Load appends nothing.
        /// </summary>
        private List<VersionInfo> reminds = new List<VersionInfo>();
        public frmRemind()
        {
            InitializeComponent();
        }

        private void frmRemind_Load(object sender, EventArgs e)
        {
            // The caption and button texts are looked up on load, so they follow the language
            // active when the form is shown.
            FormCaption = crm.GetString(this.Name, "Remind Info");
            LoadText();
            this.reminds.ForEach(r =>
            {
                // Versions with no note for the current culture are left out.
                string remind = r.UpdateInfo.GetRemind(BelviFen.Language.Language.CurrentCulture.TextInfo.CultureName);
                if (remind != null)
                {
                    // Each version's heading is followed directly by its note text; no separator
                    // is added here.
                    this.txtBoxRemindInfo.AppendText(r.ToString(order));
                    this.txtBoxRemindInfo.AppendText(remind);
                }
            });
        }

        public DialogResult ShowDialog(List<VersionInfo> reminds, string order = "")
        {
            // order is stored even when the dialog is not shown.
            this.order = order;
            // A null or empty list returns OK without showing the form, so "nothing to show"
            // counts as accepted.
            if (reminds == null || reminds.Count == 0) return DialogResult.OK;
            // The list is kept as given and read only later, during Load, which base.ShowDialog
            // raises.
            this.reminds = reminds;
            // Closing the form by other means, such as the title bar, returns Cancel.
            return base.ShowDialog();
        }
        /// <summary>
        /// 加载文本
        /// </summary>
        public void LoadText()
        {
            btnOK.Text = crm.GetString("btnOK.Text", "");
            btnCancel.Text = crm.GetString("btnCancel.Text", "");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons keep DialogResult None, so closing depends on the Click handlers wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panContent = new DevExpress.XtraEditors.PanelControl();
            this.txtBoxRemindInfo = new System.Windows.Forms.TextBox();
            this.pnlbottom = new System.Windows.Forms.Panel();
            this.btnCancel = new BelviFen.UI.Base.SimpleButton();
            this.btnOK = new BelviFen.UI.Base.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panContent)).BeginInit();
            this.panContent.SuspendLayout();
            this.pnlbottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panContent
            // 
            this.panContent.AllowTouchScroll = true;
            this.panContent.Controls.Add(this.txtBoxRemindInfo);
            this.panContent.Location = new System.Drawing.Point(30, 64);
            this.panContent.Name = "panContent";
            this.panContent.Size = new System.Drawing.Size(409, 247);
            this.panContent.TabIndex = 16;
            // 
            // txtBoxRemindInfo
            // 
            this.txtBoxRemindInfo.BackColor = System.Drawing.Color.FromArgb(235, 236, 240);
            this.txtBoxRemindInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBoxRemindInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBoxRemindInfo.Location = new System.Drawing.Point(2, 2);
            this.txtBoxRemindInfo.Multiline = true;
            this.txtBoxRemindInfo.Name = "txtBoxRemindInfo";
            this.txtBoxRemindInfo.ReadOnly = true;
            this.txtBoxRemindInfo.Size = new System.Drawing.Size(405, 243);
            this.txtBoxRemindInfo.TabIndex = 0;
            // 
            // pnlbottom
            // 
            this.pnlbottom.Controls.Add(this.btnCancel);
            this.pnlbottom.Controls.Add(this.btnOK);
            this.pnlbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlbottom.Location = new System.Drawing.Point(3, 344);
            this.pnlbottom.Name = "pnlbottom";
            this.pnlbottom.Size = new System.Drawing.Size(467, 73);
            this.pnlbottom.TabIndex = 15;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Location = new System.Drawing.Point(309, 19);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOK.Appearance.Options.UseBackColor = true;
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.Location = new System.Drawing.Point(27, 19);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(125, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmRemind
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(473, 420);
            this.Controls.Add(this.panContent);
            this.Controls.Add(this.pnlbottom);
            this.Name = "frmRemind";
            this.Text = " ";
            this.Load += new System.EventHandler(this.frmRemind_Load);
            this.Controls.SetChildIndex(this.pnlbottom, 0);
            this.Controls.SetChildIndex(this.panContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panContent)).EndInit();
            this.panContent.ResumeLayout(false);
            this.panContent.PerformLayout();
            this.pnlbottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
