// Stands in for DevExpress.XtraReports.UserDesigner.XRDesignForm (the end-user report designer):
// a plain dialog that shows the report's DisplayName in an editable box and the tables and columns
// of its DataSource (a DataSet). OK with a changed name renames the report and sets ReportChanged. Window texts
// come from the active ReportLocalizer.
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public class XRDesignForm : Form
    {
        private readonly TextBox txtName = new TextBox();
        private readonly TreeView treeFields = new TreeView();
        private XtraReport report;

        public XRDesignForm()
        {
            Text = ReportLocalizer.GetString(ReportStringId.DesignForm_Caption);
            ClientSize = new Size(420, 400);
            StartPosition = FormStartPosition.CenterScreen;

            Label labName = new Label { Text = ReportLocalizer.GetString(ReportStringId.DesignForm_ReportName), Location = new Point(10, 12), AutoSize = true };
            txtName.SetBounds(10, 32, 400, 22);
            Label labSource = new Label { Text = ReportLocalizer.GetString(ReportStringId.DesignForm_DataSource), Location = new Point(10, 64), AutoSize = true };
            treeFields.SetBounds(10, 84, 400, 270);
            Button btnOK = new Button { Text = ReportLocalizer.GetString(ReportStringId.DesignForm_OK), Location = new Point(250, 365) };
            Button btnCancel = new Button { Text = ReportLocalizer.GetString(ReportStringId.DesignForm_Cancel), Location = new Point(335, 365), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { labName, txtName, labSource, treeFields, btnOK, btnCancel });
        }

        /// <summary>True once OK was pressed with a changed report name.</summary>
        public bool ReportChanged { get; private set; }

        public void OpenReport(XtraReport report)
        {
            this.report = report;
            txtName.Text = report.DisplayName;
            treeFields.Nodes.Clear();
            DataSet ds = report.DataSource as DataSet;
            if (ds != null)
            {
                foreach (DataTable table in ds.Tables)
                {
                    TreeNode node = treeFields.Nodes.Add(table.TableName);
                    foreach (DataColumn column in table.Columns)
                    {
                        node.Nodes.Add(column.ColumnName);
                    }
                }
            }
            treeFields.ExpandAll();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (txtName.Text != report.DisplayName)
            {
                report.DisplayName = txtName.Text;
                ReportChanged = true;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
