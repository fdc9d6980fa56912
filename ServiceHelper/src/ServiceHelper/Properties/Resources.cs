/*
 * Reads bitmaps from the embedded ServiceHelper.Properties.Resources resources. One
 * ResourceManager is created on first use and kept in a static field, and each property looks its
 * picture up by name on every read.
 */
using System.Drawing;
using System.Resources;

namespace ServiceHelper.Properties
{
    /// <summary>
    /// 图片资源（Resources.resx）
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource name exactly, or lookups
                    // through this manager fail.
                    resourceMan = new ResourceManager("ServiceHelper.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// A name absent from the resources gives null.
        /// </summary>
        internal static Bitmap Logo { get { return (Bitmap)ResourceManager.GetObject("Logo"); } }
        internal static Bitmap _checked1 { get { return (Bitmap)ResourceManager.GetObject("_checked1"); } }
        internal static Bitmap _uncheck1 { get { return (Bitmap)ResourceManager.GetObject("_uncheck1"); } }
        internal static Bitmap l_an { get { return (Bitmap)ResourceManager.GetObject("l_an"); } }
        internal static Bitmap r_an { get { return (Bitmap)ResourceManager.GetObject("r_an"); } }
        internal static Bitmap l_anh { get { return (Bitmap)ResourceManager.GetObject("l_anh"); } }
        internal static Bitmap r_anh { get { return (Bitmap)ResourceManager.GetObject("r_anh"); } }
    }
}
