/*
 * Modal dialog that lists update manifests as UCVersionInfo rows so the user can pick a target
 * version. Before it shows, versions inside a forced update's range are flagged DisabledVersion.
 * On OK, the highest ticked version becomes SelectedVersion/SelectedNum, and reminders for listed
 * versions up to it go through frmRemind. The dialog then closes with Yes, while Cancel closes
 * with No. However it closes, it writes the next check date chosen in the combo box to the
 * application config under "CheckTime".
 */
using DevExpress.XtraEditors;
using BelviFen.UI.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Configuration;

namespace ServiceHelper
{
    public class frmSelectDestVersion : FrmBase
    {
        private IContainer components = null;
        private Panel pnlbottom;
        private BelviFen.UI.Base.SimpleButton btnCancel;
        private BelviFen.UI.Base.SimpleButton btnOK;
        private PanelControl panContent;
        private XtraScrollableControl xtraScrollContent;
        private CheckBox chk7DaysWithoutCheck;
        private ComboBoxEdit cmbSelect;
        static string AppSettingsString = "appSettings";
        public string SelectedVersion
        {
            get { return selectedVersion; }
            set { selectedVersion = value; }
        }
        public string SelectedNum
        {
            get { return selectedNum; }
            set { selectedNum = value; }
        }

        string order = "";
        /// <summary>
        /// These defaults sit below any real version, so the first ticked row in btnOK_Click
        /// replaces them.
        /// </summary>
        string selectedVersion = "0.0.0.0";
        string selectedNum = "0";

        public frmSelectDestVersion()
        {
            InitializeComponent();
        }
        List<VersionInfo> selectionList = new List<VersionInfo>();
        /// <summary>
        /// Hides Form.ShowDialog with a version that fills the rows first. A null list or order
        /// becomes empty, and the items of the given list are changed in place through
        /// DisabledVersion.
        /// </summary>
        public DialogResult ShowDialog(List<VersionInfo> list, string _order)
        {
            order = _order == null ? "" : _order;
            list = list == null ? new List<VersionInfo>() : list;
            selectionList = list;
            // Each forced manifest (VersionLevel 2) disables the versions covered by its From..To
            // range.
            selectionList.ForEach(item =>
            {
                if (item.UpdateInfo.VersionLevel == 2)
                {
                    DisableVersion(selectionList, item.UpdateInfo.FromVersion, item.UpdateInfo.ToVersion, item.UpdateInfo.FromNum, item.UpdateInfo.ToNum);
                }
            });
            // Rows are created from the last item back to the first, each docked to the top.
            for (int i = selectionList.Count - 1; i >= 0; i--)
            {
                VersionInfo v = selectionList[i];
                UCVersionInfo ucVersion = new UCVersionInfo(false);
                xtraScrollContent.Controls.Add(ucVersion);
                ucVersion.Dock = DockStyle.Top;
                ucVersion.SetVersionInfo(v,order);
                ucVersion.Name = ucVersion + "_" + i;
            }
            return this.ShowDialog();
        }

        private void DisableVersion(List<VersionInfo> vers, string verFrom, string verTo, int numFrom, int numTo)
        {
            if (vers == null || vers.Count == 0)
            {
                return;
            }
            // A range whose start is newer than its end disables nothing.
            if (verFrom.IsNewVersion(verTo))
            {
                return;
            }
            vers.ForEach(item =>
            {
                if (item.UpdateInfo.CurrentVersion.Equals(verFrom))
                {
                    if (item.UpdateInfo.CurrentNum >= numFrom &&
                        (verTo.IsNewVersion(item.UpdateInfo.CurrentVersion) || (verTo.EqualVersion(item.UpdateInfo.CurrentVersion) && item.UpdateInfo.CurrentNum < numTo)))
                    {
                        item.DisabledVersion = true;
                    }

                }
                else if (item.UpdateInfo.CurrentVersion.IsNewVersion(verFrom))
                {
                    if (verTo.IsNewVersion(item.UpdateInfo.CurrentVersion) || (verTo.EqualVersion(item.UpdateInfo.CurrentVersion) && item.UpdateInfo.CurrentNum < numTo))
                    {
                        item.DisabledVersion = true;
                    }

                }
            });
        }
        private void frmSelectDestVersion_Load(object sender, EventArgs e)
        {
            FormCaption = crm.GetString(this.Name, "Update List");
            LoadText();
            // After LoadText, index 0 is the "alwaysRemind" entry, so closing without a change
            // writes today's date.
            cmbSelect.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // First pass: among ticked rows the highest version wins, compared by version first
            // and then by build number.
            bool hasSelected = false;
            selectedVersion = "0.0.0.0";
            selectedNum = "0";
            foreach (var item in xtraScrollContent.Controls)
            {
                if (item is UCVersionInfo ucVersion)
                {
                    if (ucVersion.Checked)
                    {
                        hasSelected = true;
                        if (ucVersion.CurrentVersionInfo.UpdateInfo.CurrentVersion.IsNewVersion(selectedVersion))
                        {
                            selectedVersion = ucVersion.CurrentVersionInfo.UpdateInfo.CurrentVersion;
                            selectedNum = ucVersion.CurrentVersionInfo.UpdateInfo.CurrentNum.ToString();
                        }
                        else if (ucVersion.CurrentVersionInfo.UpdateInfo.CurrentVersion.Equals(selectedVersion) && ucVersion.CurrentVersionInfo.UpdateInfo.CurrentNum > selectedNum.ToInt())
                        {
                            selectedNum = ucVersion.CurrentVersionInfo.UpdateInfo.CurrentNum.ToString();
                        }
                    }
                }

            }
            // With nothing ticked, a message is shown and the dialog stays open.
            if (!hasSelected)
            {
                MessageBox.Show(crm.GetString("PleaseSelectAVersionToUpdate", "Please Select A Version To Update."));
                return;
            }
            // Second pass: every row at or below the selection, ticked or not, is kept if it has
            // at least one non-blank reminder text.
            List<VersionInfo> lstRemind = new List<VersionInfo>();
            foreach (var item in xtraScrollContent.Controls)
            {
                if (item is UCVersionInfo ucVersion)
                {
                    if (selectedVersion.IsNewVersion(ucVersion.CurrentVersionInfo.UpdateInfo.CurrentVersion))
                    {
                        if (ucVersion.CurrentVersionInfo.UpdateInfo.RemindStrings.Count > 0)
                        {
                            if (ucVersion.CurrentVersionInfo.UpdateInfo.RemindStrings.Values.ToList().FindAll(text => !string.IsNullOrWhiteSpace(text)).Count > 0)
                            {
                                lstRemind.Add(ucVersion.CurrentVersionInfo);
                            }
                        }

                    }
                    else if (ucVersion.CurrentVersionInfo.UpdateInfo.CurrentVersion.Equals(selectedVersion) && ucVersion.CurrentVersionInfo.UpdateInfo.CurrentNum <= selectedNum.ToInt())
                    {
                        if (ucVersion.CurrentVersionInfo.UpdateInfo.RemindStrings.Count > 0)
                        {
                            if (ucVersion.CurrentVersionInfo.UpdateInfo.RemindStrings.Values.ToList().FindAll(text => !string.IsNullOrWhiteSpace(text)).Count > 0)
                            {
                                lstRemind.Add(ucVersion.CurrentVersionInfo);
                            }
                        }
                    }

                }

            }
            using (frmRemind frmRemind = new frmRemind())
            {
                frmRemind.TopMost = true;
                // When reminders exist, any result other than OK from frmRemind leaves this dialog
                // open so the user can choose again.
                if (lstRemind.Count > 0 && frmRemind.ShowDialog(lstRemind, order) != DialogResult.OK)
                {
                    return;
                }
            }
            // Setting DialogResult on a modal form closes it, so ShowDialog returns Yes.
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Removing the key first makes Add replace the value rather than extend an existing entry.
        /// RefreshSection makes later ConfigurationManager.AppSettings reads see the saved value.
        /// </summary>
        public static void SetConfigurations(string key, string value)
        {
           Configuration config =  ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
           config.AppSettings.Settings.Remove(key);
           config.AppSettings.Settings.Add(key, value);
           config.Save(ConfigurationSaveMode.Modified);
           ConfigurationManager.RefreshSection(AppSettingsString);
        }
        /// <summary>
        /// Runs on every close, whether by OK or Cancel. The combo index maps to CheckTime: 0
        /// writes today, 1 today plus 7 days, 2 today plus 30 days, and 3 writes "9999-12-31" from
        /// DateTime.MaxValue. Whatever the hidden checkbox writes is overwritten whenever a combo
        /// entry is selected.
        /// </summary>
        private void frmSelectDestVersion_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (chk7DaysWithoutCheck.Checked)
            {
                SetConfigurations("CheckTime", DateTime.Now.ToString("yyyy-MM-dd"));
            }
            // SelectedItem is matched against the item objects themselves, so this relies on
            // LoadText having set the same strings.
            if (cmbSelect.SelectedItem == cmbSelect.Properties.Items[0])
            {
                SetConfigurations("CheckTime", DateTime.Now.ToString("yyyy-MM-dd"));
            }
            else if (cmbSelect.SelectedItem == cmbSelect.Properties.Items[1])
            {
                SetConfigurations("CheckTime", DateTime.Now.AddDays(7).ToString("yyyy-MM-dd"));
            }
            else if (cmbSelect.SelectedItem == cmbSelect.Properties.Items[2])
            {
                SetConfigurations("CheckTime", DateTime.Now.AddDays(30).ToString("yyyy-MM-dd"));
            }
            else if (cmbSelect.SelectedItem == cmbSelect.Properties.Items[3])
            {
                SetConfigurations("CheckTime", DateTime.MaxValue.ToString("yyyy-MM-dd"));
            }
        }
        /// <summary>
        /// Replaces the four combo texts with localized labels, then re-applies the text of the
        /// index that was selected before, if any.
        /// </summary>
        public void LoadText()
        {
            int selindex = cmbSelect.SelectedIndex;
            cmbSelect.Properties.Items[0] = crm.GetString("alwaysRemind", "");
            cmbSelect.Properties.Items[1] = crm.GetString("remindWeek", "");
            cmbSelect.Properties.Items[2] = crm.GetString("remindMonth", "");
            cmbSelect.Properties.Items[3] = crm.GetString("remindNever", "");
            if (selindex >= 0)
            {
                cmbSelect.Text = cmbSelect.Properties.Items[selindex].ToString();
            }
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
        /// Designer layout. The initial combo strings are replaced by LoadText at load time, and
        /// text editing is disabled so only listed entries can be chosen. Both buttons use
        /// DialogResult None, so their click handlers decide how the dialog closes. The 7-day
        /// checkbox is created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlbottom = new System.Windows.Forms.Panel();
            this.btnCancel = new BelviFen.UI.Base.SimpleButton();
            this.btnOK = new BelviFen.UI.Base.SimpleButton();
            this.panContent = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollContent = new DevExpress.XtraEditors.XtraScrollableControl();
            this.chk7DaysWithoutCheck = new System.Windows.Forms.CheckBox();
            this.cmbSelect = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pnlbottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panContent)).BeginInit();
            this.panContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelect.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlbottom
            // 
            this.pnlbottom.Controls.Add(this.btnCancel);
            this.pnlbottom.Controls.Add(this.btnOK);
            this.pnlbottom.Dock = DockStyle.Bottom;
            this.pnlbottom.Location = new System.Drawing.Point(3, 344);
            this.pnlbottom.Name = "pnlbottom";
            this.pnlbottom.Size = new System.Drawing.Size(467, 73);
            this.pnlbottom.TabIndex = 12;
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
            // panContent
            // 
            this.panContent.AllowTouchScroll = true;
            this.panContent.Controls.Add(this.xtraScrollContent);
            this.panContent.Location = new System.Drawing.Point(30, 64);
            this.panContent.Name = "panContent";
            this.panContent.Size = new System.Drawing.Size(409, 247);
            this.panContent.TabIndex = 14;
            // 
            // xtraScrollContent
            // 
            this.xtraScrollContent.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.xtraScrollContent.Appearance.Options.UseBackColor = true;
            this.xtraScrollContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollContent.Location = new System.Drawing.Point(2, 2);
            this.xtraScrollContent.Name = "xtraScrollContent";
            this.xtraScrollContent.Size = new System.Drawing.Size(405, 243);
            this.xtraScrollContent.TabIndex = 15;
            // 
            // chk7DaysWithoutCheck
            // 
            this.chk7DaysWithoutCheck.AutoSize = true;
            this.chk7DaysWithoutCheck.Location = new System.Drawing.Point(424, 321);
            this.chk7DaysWithoutCheck.Name = "chk7DaysWithoutCheck";
            this.chk7DaysWithoutCheck.Size = new System.Drawing.Size(15, 14);
            this.chk7DaysWithoutCheck.TabIndex = 15;
            this.chk7DaysWithoutCheck.UseVisualStyleBackColor = true;
            this.chk7DaysWithoutCheck.Visible = false;
            // 
            // cmbSelect
            // 
            this.cmbSelect.Location = new System.Drawing.Point(247, 315);
            this.cmbSelect.Name = "cmbSelect";
            this.cmbSelect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSelect.Properties.Items.AddRange(new object[] {
            "never",
            "always",
            "week ",
            "month"});
            this.cmbSelect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSelect.Size = new System.Drawing.Size(190, 20);
            this.cmbSelect.TabIndex = 16;
            // 
            // frmSelectDestVersion
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 420);
            this.Controls.Add(this.cmbSelect);
            this.Controls.Add(this.chk7DaysWithoutCheck);
            this.Controls.Add(this.panContent);
            this.Controls.Add(this.pnlbottom);
            this.Name = "frmSelectDestVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectDestVersion_FormClosing);
            this.Load += new System.EventHandler(this.frmSelectDestVersion_Load);
            this.Controls.SetChildIndex(this.pnlbottom, 0);
            this.Controls.SetChildIndex(this.panContent, 0);
            this.Controls.SetChildIndex(this.chk7DaysWithoutCheck, 0);
            this.Controls.SetChildIndex(this.cmbSelect, 0);
            this.pnlbottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panContent)).EndInit();
            this.panContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelect.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
