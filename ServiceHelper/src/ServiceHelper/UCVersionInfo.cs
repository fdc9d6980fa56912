/*
 * Shows one VersionInfo as a row: a check box with its title line, disabled for a DisabledVersion,
 * and a label with its description in the current UI culture.
 */
using System.Windows.Forms;

namespace ServiceHelper
{
    /// <summary>
    /// 版本选择项：勾选框（版本号）和当前语言的版本说明
    /// </summary>
    public class UCVersionInfo : UserControl
    {
        private CheckBox chkVersion;
        private Label lblDescription;
        private VersionInfo currentVersionInfo;

        public UCVersionInfo(bool isChecked)
        {
            InitializeComponent();
            chkVersion.Checked = isChecked;
        }

        public bool Checked
        {
            get { return chkVersion.Checked; }
        }

        public VersionInfo CurrentVersionInfo
        {
            get { return currentVersionInfo; }
        }

        public void SetVersionInfo(VersionInfo versionInfo, string order)
        {
            currentVersionInfo = versionInfo;
            // TrimEnd drops the line break that VersionInfo.ToString appends.
            chkVersion.Text = versionInfo.ToString(order).TrimEnd();
            chkVersion.Enabled = !versionInfo.DisabledVersion;
            lblDescription.Text = versionInfo.UpdateInfo.GetDescription(BelviFen.Language.Language.CurrentCulture.TextInfo.CultureName);
        }

        /// <summary>
        /// Adding the label first lets the Top-docked check box take its strip and the Fill label
        /// take the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkVersion = new System.Windows.Forms.CheckBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkVersion
            // 
            this.chkVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkVersion.Name = "chkVersion";
            this.chkVersion.Size = new System.Drawing.Size(380, 22);
            this.chkVersion.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.lblDescription.TabIndex = 1;
            // 
            // UCVersionInfo
            // 
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.chkVersion);
            this.Name = "UCVersionInfo";
            this.Size = new System.Drawing.Size(380, 56);
            this.ResumeLayout(false);
        }
    }
}
