// Stands in for DevExpress DevExpress.XtraEditors.Controls types: editor buttons and style
// enums that the designers set; they are only kept.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, Simple, UltraFlat, Office2003 }

    public enum PictureSizeMode { Clip, Stretch, Zoom }

    public enum CheckStyles { Standard, UserDefined }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, System.Drawing.Image image, KeyShortcut shortcut,
            AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
        }
    }
}
