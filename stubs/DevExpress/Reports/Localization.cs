// Stands in for the DevExpress localizers (DevExpress.Utils.Localization.XtraLocalizer<T>, the
// report designer's ReportLocalizer and the print preview's PreviewLocalizer): the active localizer
// gives the window texts of the preview and designer stand-ins; the built-in texts are English.
namespace DevExpress.Utils.Localization
{
    public abstract class XtraLocalizer<T> where T : struct
    {
        /// <summary>
        /// Active starts null in this stub, unlike DevExpress, where it gives the built-in
        /// localizer; GetString falls back to a new one.
        /// </summary>
        public static XtraLocalizer<T> Active { get; set; }

        public abstract string GetLocalizedString(T id);
    }
}

namespace DevExpress.XtraReports.Localization
{
    using DevExpress.Utils.Localization;

    public enum ReportStringId
    {
        DesignForm_Caption,
        DesignForm_ReportName,
        DesignForm_DataSource,
        DesignForm_OK,
        DesignForm_Cancel
    }

    public class ReportLocalizer : XtraLocalizer<ReportStringId>
    {
        public override string GetLocalizedString(ReportStringId id)
        {
            switch (id)
            {
                case ReportStringId.DesignForm_Caption: return "Report Designer";
                case ReportStringId.DesignForm_ReportName: return "Report name:";
                case ReportStringId.DesignForm_DataSource: return "Data source:";
                case ReportStringId.DesignForm_OK: return "OK";
                case ReportStringId.DesignForm_Cancel: return "Cancel";
            }
            return id.ToString();
        }

        internal static string GetString(ReportStringId id)
        {
            return (Active ?? new ReportLocalizer()).GetLocalizedString(id);
        }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    using DevExpress.Utils.Localization;

    public enum PreviewStringId
    {
        PreviewForm_Caption,
        PreviewForm_Close
    }

    public class PreviewLocalizer : XtraLocalizer<PreviewStringId>
    {
        public override string GetLocalizedString(PreviewStringId id)
        {
            switch (id)
            {
                case PreviewStringId.PreviewForm_Caption: return "Print Preview";
                case PreviewStringId.PreviewForm_Close: return "Close";
            }
            return id.ToString();
        }

        internal static string GetString(PreviewStringId id)
        {
            return (Active ?? new PreviewLocalizer()).GetLocalizedString(id);
        }
    }
}
