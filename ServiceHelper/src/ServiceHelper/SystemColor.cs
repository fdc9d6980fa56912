/*
 * Shared interface colors kept in writable static fields, so a change is seen by every later
 * reader.
 */
using System.Drawing;

namespace ServiceHelper
{
    /// <summary>
    /// 界面颜色
    /// </summary>
    public static class SystemColor
    {
        public static Color MainColor = Color.FromArgb(122, 193, 67);
        public static Color BackColor = Color.White;
        public static Color ActiveButtonColor = Color.FromArgb(98, 166, 45);
        public static Color DeActiveButtonColor = Color.FromArgb(122, 193, 67);
    }
}
