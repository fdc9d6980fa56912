// Stands in for DevExpress DevExpress.Utils types (appearance, alignment, flags and points):
// plain values that the controls read; looks-only settings are just kept.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>
    /// DevExpress also has Top and Bottom, which this stub lacks.
    /// </summary>
    public enum VertAlignment { Default, Center }

    /// <summary>
    /// No True here, unlike DevExpress's DefaultBoolean.
    /// </summary>
    public enum DefaultBoolean { Default, False }

    public struct PointFloat
    {
        public PointFloat(float x, float y) : this()
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }

    public class TextOptions
    {
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        internal event EventHandler Changed;

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }

        public VertAlignment VAlignment
        {
            get { return vAlignment; }
            set { vAlignment = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>
    /// Colours, font and images of a control part. Changed tells the owning control (a label
    /// shows its image, colours and alignment from it); elsewhere the values are only kept.
    /// </summary>
    public class AppearanceObject
    {
        private Color backColor;
        private Color foreColor;
        private Font font;
        private Image image;
        private Image hoverImage;
        private int imageIndex = -1;
        private int hoverImageIndex = -1;
        private object imageList;
        private readonly TextOptions textOptions = new TextOptions();
        private readonly AppearanceOptions options = new AppearanceOptions();

        internal event EventHandler Changed;

        public AppearanceObject()
        {
            textOptions.Changed += delegate { OnChanged(); };
        }

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Font Font { get { return font; } set { font = value; OnChanged(); } }
        public Color BorderColor { get; set; }
        public Color BackColor2 { get; set; }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public Image HoverImage { get { return hoverImage; } set { hoverImage = value; OnChanged(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; OnChanged(); } }
        public int HoverImageIndex { get { return hoverImageIndex; } set { hoverImageIndex = value; OnChanged(); } }
        /// <summary>An ImageCollection that ImageIndex and HoverImageIndex point into.</summary>
        public object ImageList { get { return imageList; } set { imageList = value; OnChanged(); } }
        public TextOptions TextOptions { get { return textOptions; } }
        public AppearanceOptions Options { get { return options; } }

        /// <summary>The image to show: Image, else ImageList[ImageIndex].</summary>
        internal Image GetImage(bool hover)
        {
            if (hover && hoverImage != null) return hoverImage;
            ImageCollection list = imageList as ImageCollection;
            int index = hover && hoverImageIndex >= 0 ? hoverImageIndex : imageIndex;
            if (image == null && list != null && index >= 0 && index < list.Images.Count) return list.Images[index];
            return image;
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class KeyShortcut
    {
        /// <summary>
        /// The key is dropped in this stub; DevExpress keeps it as the shortcut's Key.
        /// </summary>
        public KeyShortcut(System.Windows.Forms.Keys key)
        {
        }
    }
}
