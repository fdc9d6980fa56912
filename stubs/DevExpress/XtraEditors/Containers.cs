// Stands in for DevExpress DevExpress.XtraEditors forms, containers and simple controls
// (XtraForm, XtraUserControl, PanelControl, GroupControl, XtraScrollableControl, LabelControl,
// PictureEdit, SimpleButton, ProgressBarControl), each on the plain WinForms control closest to it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None }

    public enum ImageAlignToText { None, LeftCenter }

    public class XtraForm : Form
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public AppearanceObject Appearance { get { return appearance; } }
    }

    public class XtraUserControl : UserControl
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public AppearanceObject Appearance { get { return appearance; } }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public new BorderStyles BorderStyle { get; set; }
        public bool AllowTouchScroll { get; set; }
        public ContentAlignment ContentImageAlignment { get; set; }
        public bool UseDisabledStatePainter { get; set; }
        // Looks-only here: WinForms on Mono shrinks an auto-sized panel around a docked child to nothing.
        public override bool AutoSize { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class XtraScrollableControl : Panel
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public XtraScrollableControl()
        {
            AutoScroll = true;
        }

        public AppearanceObject Appearance { get { return appearance; } }
    }

    /// <summary>
    /// A label that shows its Appearance (colours, font, alignment, image or the image at
    /// ImageIndex of ImageList, and the hover image while the mouse is over it) and a tool tip.
    /// </summary>
    public class LabelControl : Label
    {
        private static readonly System.Windows.Forms.ToolTip toolTips = new System.Windows.Forms.ToolTip();
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private LabelAutoSizeMode autoSizeMode;
        private bool hover;

        public LabelControl()
        {
            appearance.Changed += delegate { ApplyAppearance(); };
        }

        public AppearanceObject Appearance { get { return appearance; } }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; ApplyImage(); }
        }

        public string ToolTip
        {
            get { return toolTips.GetToolTip(this); }
            set { toolTips.SetToolTip(this, value); }
        }

        public ImageAlignToText ImageAlignToText { get; set; }
        public object HtmlImages { get; set; }
        public int IndentBetweenImageAndText { get; set; }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public new BorderStyles BorderStyle { get; set; }

        private void ApplyAppearance()
        {
            if (!appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            if (appearance.Font != null) Font = appearance.Font;
            TextAlign = Align(appearance.TextOptions.HAlignment, appearance.TextOptions.VAlignment);
            ApplyImage();
        }

        private void ApplyImage()
        {
            Image = appearance.GetImage(hover);
            if (ImageAlignToText != ImageAlignToText.None && Image != null) ImageAlign = ContentAlignment.MiddleLeft;
            AutoSize = autoSizeMode != LabelAutoSizeMode.None && Image == null && !string.IsNullOrEmpty(Text);
        }

        private static ContentAlignment Align(HorzAlignment h, VertAlignment v)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Center ? 1 : 0;
            return (ContentAlignment)((1 << col) << (4 * row));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            ApplyImage();
            base.OnTextChanged(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // An ImageList may get its images after it was set here (designer order).
            ApplyImage();
            base.OnHandleCreated(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            ApplyImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            ApplyImage();
            base.OnMouseLeave(e);
        }
    }

    /// <summary>A picture box whose EditValue is its image.</summary>
    public class PictureEdit : PictureBox
    {
        private static readonly System.Windows.Forms.ToolTip toolTips = new System.Windows.Forms.ToolTip();
        private readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();

        public PictureEdit()
        {
            properties.SizeModeChanged += delegate
            {
                switch (properties.SizeMode)
                {
                    case PictureSizeMode.Stretch: SizeMode = PictureBoxSizeMode.StretchImage; break;
                    case PictureSizeMode.Zoom: SizeMode = PictureBoxSizeMode.Zoom; break;
                    default: SizeMode = PictureBoxSizeMode.Normal; break;
                }
            };
        }

        public RepositoryItemPictureEdit Properties { get { return properties; } }
        public new BorderStyles BorderStyle { get; set; }

        public string ToolTip
        {
            get { return toolTips.GetToolTip(this); }
            set { toolTips.SetToolTip(this, value); }
        }

        public object EditValue
        {
            get { return Image; }
            // A byte array gives null in this stub; DevExpress's PictureEdit also takes image
            // bytes.
            set { Image = value as Image; }
        }
    }

    public class SimpleButton : Button
    {
        public ImageLocation ImageLocation { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        /// <summary>
        /// Only kept in this stub; in DevExpress, false keeps the button from taking focus.
        /// </summary>
        public bool AllowFocus { get; set; }
    }

    public class ProgressBarControl : ProgressBar
    {
        private readonly RepositoryItemProgressBar properties;

        public ProgressBarControl()
        {
            properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties { get { return properties; } }
        /// <summary>
        /// Only kept in this stub; DevExpress shows the progress on the taskbar button when it is
        /// true.
        /// </summary>
        public bool ShowProgressInTaskBar { get; set; }

        public object EditValue
        {
            get { return Position; }
            set { Position = Convert.ToInt32(value); }
        }

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }
}
