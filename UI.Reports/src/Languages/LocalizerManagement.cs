/*
 * Swaps the DevExpress print-preview and report-designer text for strings from a per-culture
 * resource file. LocalizerManagement.SetLocalizer first has BaseLocalizer load that file into its
 * shared static res, then installs PreLocalizer and RepLocalizer as the active localizers. When
 * DevExpress asks either one for a string, it passes the id and a callback to the built-in text
 * into BaseLocalizer, which looks the id up in res. Any exception falls back to the built-in text.
 */
using System;
using System.Text;
using DevExpress.Utils.Localization;
using DevExpress.XtraPrinting.Localization;
using BelviFen.Language;
using System.Windows.Forms;
using DevExpress.XtraReports.Localization;
using System.IO;

namespace UI.Reports.Languages
{
    public class LocalizerManagement
    {
        /// <summary>
        /// The two localizers are installed even when no file was loaded.
        /// </summary>
        public static void SetLocalizer(string cultureName)
        {
            BaseLocalizer.SetLocalizer(cultureName);

            // 预览框
            DevExpress.Utils.Localization.XtraLocalizer<PreviewStringId>.Active = new PreLocalizer();
            // 报表设计器

            DevExpress.Utils.Localization.XtraLocalizer<ReportStringId>.Active = new RepLocalizer();
        }
    }

    class BaseLocalizer
    {
        /// <summary>
        /// Shared by both lookups; stays null until a matching file is found, and a later
        /// successful load replaces it.
        /// </summary>
        static ResourcesManagement res = null;

        public static void SetLocalizer(string cultureName)
        {
            // 设置语言资源
            if (string.IsNullOrWhiteSpace(cultureName))
            {
                return;
            }


            // For culture "de-DE" this gives StartupPath/Resources/ReportResource_de-DE.resx.
            string path = string.Format("{0}/Resources/{1}",
                                      Application.StartupPath,
                                      string.Format("{0}.resx", "ReportResource_" + cultureName));
            if (!File.Exists(path))
            {
                return;
            }

            res = Language.GetReportPreviewRes(path);

        }

        public static string GetLocalizedString(DevExpress.XtraPrinting.Localization.PreviewStringId id
                                                      , Func<DevExpress.XtraPrinting.Localization.PreviewStringId, string> baseLookup)
        {
            string str = string.Empty;
            try
            {
                // The key is the enum member name from id.ToString(), with the built-in DevExpress
                // text passed as the default.
                str = res.GetString(id.ToString(), baseLookup(id));
            }
            catch
            {
                str = baseLookup(id);
            }
            // The chosen text is written back under the same key; with res still null this throws,
            // and the calling localizer's catch returns the built-in text.
            res.SetString(id.ToString(), str);
            return str;
        }


        /// <summary>
        /// The same lookup as the preview overload, for report-designer ids.
        /// </summary>
        public static string GetLocalizedString(DevExpress.XtraReports.Localization.ReportStringId id
                                                     , Func<DevExpress.XtraReports.Localization.ReportStringId, string> baseLookup)
        {
            string str = string.Empty;
            try
            {
                str = res.GetString(id.ToString(), baseLookup(id));
            }
            catch
            {
                str = baseLookup(id);
            }

            res.SetString(id.ToString(), str);
            return str;
        }
    }

    public class PreLocalizer : PreviewLocalizer
    {
        public override string GetLocalizedString(PreviewStringId id)
        {
            try
            {
                // The lambda gives BaseLocalizer access to DevExpress's own text for the same id.
                return BaseLocalizer.GetLocalizedString(id, new Func<PreviewStringId, string>(_id => base.GetLocalizedString(_id)));
            }
            catch
            {
                return base.GetLocalizedString(id);
            }
        }
    }

    public class RepLocalizer : ReportLocalizer
    {
        public override string GetLocalizedString(ReportStringId id)
        {
           try
            {
                return BaseLocalizer.GetLocalizedString(id, new Func<ReportStringId, string>(_id => base.GetLocalizedString(_id)));
            }
            catch
            {
                return base.GetLocalizedString(id);
            }
        }
    }

}
