using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UI.Reports
{
    /// <summary>
    /// Reads the program's embedded report templates and images.
    /// </summary>
    public static class ResourceExtend
    {
        /// <summary>
        /// Names of the embedded templates, rep_&lt;data source value&gt;_&lt;n&gt;.
        /// </summary>
        public static List<string> GetReportTemplates()
        {
            return typeof(ResourceExtend).Assembly.GetManifestResourceNames().Where(n => n.StartsWith("rep_")).OrderBy(n => n).ToList();
        }

        /// <summary>
        /// The layout of a template: the file Templates\&lt;name&gt;.xml when it exists, else the
        /// embedded one; null when neither exists.
        /// </summary>
        public static byte[] GetTemplate(string name)
        {
            string fileName = string.Format("Templates\\{0}.xml", name);
            if (File.Exists(fileName))
            {
                return File.ReadAllBytes(fileName);
            }
            using (Stream stream = typeof(ResourceExtend).Assembly.GetManifestResourceStream(name))
            {
                if (stream == null)
                {
                    return null;
                }
                MemoryStream ms = new MemoryStream();
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public static Image GetImage(string name)
        {
            PropertyInfo pi = typeof(Resource).GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return pi == null ? null : pi.GetValue(null, null) as Image;
        }

        public static Image GetImageEx(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
            {
                return null;
            }
            return Image.FromFile(path);
        }

        /// <summary>
        /// Names of the pictures a quick card can take.
        /// </summary>
        public static string[] GetReportPics()
        {
            return typeof(Resource).GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Select(p => p.Name).Where(n => n.StartsWith("ReportPic")).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }
    }
}
