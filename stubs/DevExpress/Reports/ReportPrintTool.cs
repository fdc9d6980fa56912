// Stands in for DevExpress.XtraReports.UI.ReportPrintTool and its print preview window: a plain
// window titled with the report's DisplayName that shows the title and lists the rows of the
// bound table column by column; a column bound to a detail control shows that control's
// EvaluateBinding result and format string. Window texts come from the active PreviewLocalizer.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Localization;

namespace DevExpress.XtraReports.UI
{
    public class ReportPrintTool
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
        }

        /// <summary>Opens the preview window without waiting for it to close.</summary>
        public void ShowPreview()
        {
            // This stub shows a grid of the bound rows, not the rendered pages DevExpress shows,
            // and draws only detail bands.
            new ReportPreviewForm(report).Show();
        }
    }

    internal class ReportPreviewForm : Form
    {
        private readonly Dictionary<string, KeyValuePair<XRControl, XRBinding>> columnBindings = new Dictionary<string, KeyValuePair<XRControl, XRBinding>>();
        private readonly DataGridView grid = new DataGridView();

        public ReportPreviewForm(XtraReport report)
        {
            Text = string.Format("{0} - {1}", report.DisplayName, PreviewLocalizer.GetString(PreviewStringId.PreviewForm_Caption));
            Size = new Size(800, 500);
            StartPosition = FormStartPosition.CenterScreen;

            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.CellFormatting += grid_CellFormatting;

            Label title = new Label();
            title.Dock = DockStyle.Top;
            title.Height = 36;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            title.Text = report.DisplayName;

            Button close = new Button();
            close.Text = PreviewLocalizer.GetString(PreviewStringId.PreviewForm_Close);
            close.Dock = DockStyle.Right;
            close.Click += (s, e) => Close();
            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 30;
            bottom.Controls.Add(close);

            Controls.Add(grid);
            Controls.Add(title);
            Controls.Add(bottom);

            foreach (Band band in report.Bands)
            {
                if (band is DetailBand)
                {
                    CollectBindings(band);
                }
            }
            grid.DataSource = report.Document;
        }

        private void CollectBindings(XRControl control)
        {
            foreach (XRBinding binding in control.DataBindings)
            {
                if (binding.PropertyName == "Text" && binding.DataMember != null && !columnBindings.ContainsKey(binding.DataMember))
                {
                    columnBindings.Add(binding.DataMember, new KeyValuePair<XRControl, XRBinding>(control, binding));
                }
            }
            foreach (XRControl child in control.Children)
            {
                CollectBindings(child);
            }
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            KeyValuePair<XRControl, XRBinding> bound;
            if (columnBindings.TryGetValue(grid.Columns[e.ColumnIndex].DataPropertyName, out bound))
            {
                e.Value = bound.Key.EvaluateValue(bound.Value, e.Value);
                e.FormattingApplied = true;
            }
        }
    }
}
