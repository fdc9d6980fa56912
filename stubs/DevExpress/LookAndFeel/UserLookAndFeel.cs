// Stands in for DevExpress DevExpress.LookAndFeel types: skin settings are only kept.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; }
        public string SkinName { get; set; }
        public bool UseWindowsXPTheme { get; set; }
        public System.Drawing.Color SkinMaskColor { get; set; }
        public System.Drawing.Color SkinMaskColor2 { get; set; }
    }
}
