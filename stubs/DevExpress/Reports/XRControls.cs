// Stands in for the DevExpress report controls (DevExpress.XtraReports.UI: XRControl, XRLabel,
// XRTable with its rows and cells, XRPageInfo, XRPictureBox, XRLine, data bindings and summaries):
// plain objects that keep what the report code sets on them and write and read themselves in the
// stand-in's own layout XML (see XtraReport.SaveLayoutToXml).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRBinding
    {
        internal XRBinding(string propertyName, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; private set; }
        public string DataMember { get; private set; }
        public string FormatString { get; private set; }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        /// <summary>
        /// The data source is dropped in this stub; DevExpress keeps it on the binding.
        /// </summary>
        public XRBinding Add(string propertyName, object dataSource, string dataMember)
        {
            return Add(propertyName, dataSource, dataMember, null);
        }

        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            XRBinding binding = new XRBinding(propertyName, dataMember, formatString);
            Add(binding);
            return binding;
        }
    }

    public class BindingEventArgs : EventArgs
    {
        internal BindingEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public class StylePriority
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseBorderWidth { get; set; }
        public bool UseBorders { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UsePadding { get; set; }
        public bool UseTextAlignment { get; set; }
    }

    public class XRControl
    {
        private readonly List<XRControl> controls = new List<XRControl>();
        private readonly XRBindingCollection dataBindings = new XRBindingCollection();
        private readonly StylePriority stylePriority = new StylePriority();
        private PointFloat location;
        private SizeF size = new SizeF(100F, 23F);

        public XRControl()
        {
            Visible = true;
            CanGrow = true;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
        public bool CanGrow { get; set; }
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderSide Borders { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public PaddingInfo Padding { get; set; }
        public StylePriority StylePriority { get { return stylePriority; } }
        public List<XRControl> Controls { get { return controls; } }
        public XRBindingCollection DataBindings { get { return dataBindings; } }

        public event EventHandler<BindingEventArgs> EvaluateBinding;

        public PointFloat LocationFloat
        {
            get { return location; }
            set { location = value; }
        }

        public PointF LocationF
        {
            get { return new PointF(location.X, location.Y); }
            set { location = new PointFloat(value.X, value.Y); }
        }

        public float LeftF
        {
            get { return location.X; }
            set { location = new PointFloat(value, location.Y); }
        }

        public SizeF SizeF
        {
            get { return size; }
            set { size = value; }
        }

        public float WidthF
        {
            get { return size.Width; }
            set { size = new SizeF(value, size.Height); }
        }

        public float HeightF
        {
            get { return size.Height; }
            set { size = new SizeF(size.Width, value); }
        }

        /// <summary>The value a bound cell shows: the EvaluateBinding handlers, then the format.</summary>
        internal object EvaluateValue(XRBinding binding, object value)
        {
            if (EvaluateBinding != null)
            {
                BindingEventArgs e = new BindingEventArgs(value);
                EvaluateBinding(this, e);
                value = e.Value;
            }
            if (!string.IsNullOrEmpty(binding.FormatString) && value != null && value != DBNull.Value)
            {
                value = string.Format(binding.FormatString, value);
            }
            return value;
        }

        internal virtual IEnumerable<XRControl> Children { get { return controls; } }

        internal virtual void AddChild(XRControl child)
        {
            controls.Add(child);
        }

        internal virtual void WriteLayout(XmlElement e)
        {
            SetAttribute(e, "Name", Name);
            SetAttribute(e, "Text", Text);
            if (!Visible)
            {
                e.SetAttribute("Visible", "false");
            }
            e.SetAttribute("Location", FormatFloats(location.X, location.Y));
            e.SetAttribute("Size", FormatFloats(size.Width, size.Height));
            foreach (XRBinding binding in dataBindings)
            {
                XmlElement b = e.OwnerDocument.CreateElement("Binding");
                SetAttribute(b, "PropertyName", binding.PropertyName);
                SetAttribute(b, "DataMember", binding.DataMember);
                SetAttribute(b, "FormatString", binding.FormatString);
                e.AppendChild(b);
            }
        }

        internal virtual void ReadLayout(XmlElement e)
        {
            Name = GetAttribute(e, "Name");
            Text = GetAttribute(e, "Text");
            Visible = e.GetAttribute("Visible") != "false";
            float[] xy = ParseFloats(e.GetAttribute("Location"));
            if (xy != null)
            {
                location = new PointFloat(xy[0], xy[1]);
            }
            float[] wh = ParseFloats(e.GetAttribute("Size"));
            if (wh != null)
            {
                size = new SizeF(wh[0], wh[1]);
            }
            foreach (XmlElement b in e.SelectNodes("Binding"))
            {
                dataBindings.Add(GetAttribute(b, "PropertyName"), null, GetAttribute(b, "DataMember"), GetAttribute(b, "FormatString"));
            }
        }

        internal static void SetAttribute(XmlElement e, string name, string value)
        {
            if (value != null)
            {
                e.SetAttribute(name, value);
            }
        }

        internal static string GetAttribute(XmlElement e, string name)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : null;
        }

        private static string FormatFloats(params float[] values)
        {
            return string.Join(",", Array.ConvertAll(values, v => v.ToString("R", CultureInfo.InvariantCulture)));
        }

        private static float[] ParseFloats(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            return Array.ConvertAll(text.Split(','), s => float.Parse(s, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Only Sum exists in this stub; DevExpress also has Avg, Count, Min, Max and others.
    /// </summary>
    public enum SummaryFunc { Sum }

    /// <summary>
    /// DevExpress also has Group, which this stub lacks.
    /// </summary>
    public enum SummaryRunning { None, Page, Report }

    public class XRSummary
    {
        public SummaryFunc Func { get; set; }
        public SummaryRunning Running { get; set; }
        public string FormatString { get; set; }
    }

    public class XRLabel : XRControl
    {
        private readonly XRSummary summary = new XRSummary();

        public XRSummary Summary { get { return summary; } }

        internal override void WriteLayout(XmlElement e)
        {
            base.WriteLayout(e);
            if (summary.Running != SummaryRunning.None)
            {
                XmlElement s = e.OwnerDocument.CreateElement("Summary");
                s.SetAttribute("Func", summary.Func.ToString());
                s.SetAttribute("Running", summary.Running.ToString());
                SetAttribute(s, "FormatString", summary.FormatString);
                e.AppendChild(s);
            }
        }

        internal override void ReadLayout(XmlElement e)
        {
            base.ReadLayout(e);
            XmlElement s = e.SelectSingleNode("Summary") as XmlElement;
            if (s != null)
            {
                summary.Func = (SummaryFunc)Enum.Parse(typeof(SummaryFunc), s.GetAttribute("Func"));
                summary.Running = (SummaryRunning)Enum.Parse(typeof(SummaryRunning), s.GetAttribute("Running"));
                summary.FormatString = GetAttribute(s, "FormatString");
            }
        }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; }

        internal override void WriteLayout(XmlElement e)
        {
            base.WriteLayout(e);
            e.SetAttribute("Weight", Weight.ToString("R", CultureInfo.InvariantCulture));
        }

        internal override void ReadLayout(XmlElement e)
        {
            base.ReadLayout(e);
            if (e.HasAttribute("Weight"))
            {
                Weight = double.Parse(e.GetAttribute("Weight"), CultureInfo.InvariantCulture);
            }
        }
    }

    public class XRTableRow : XRControl
    {
        private readonly List<XRTableCell> cells = new List<XRTableCell>();

        public List<XRTableCell> Cells { get { return cells; } }
        public double Weight { get; set; }

        internal override IEnumerable<XRControl> Children { get { return cells; } }

        internal override void AddChild(XRControl child)
        {
            cells.Add((XRTableCell)child);
        }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        private readonly List<XRTableRow> rows = new List<XRTableRow>();

        public List<XRTableRow> Rows { get { return rows; } }

        internal override IEnumerable<XRControl> Children { get { return rows; } }

        internal override void AddChild(XRControl child)
        {
            rows.Add((XRTableRow)child);
        }

        /// <summary>
        /// Empty in this stub; in DevExpress, BeginInit and EndInit bracket changes so the table
        /// lays out its rows and cells once, at EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XRPageInfo : XRControl
    {
        public string Format { get; set; }

        internal override void WriteLayout(XmlElement e)
        {
            base.WriteLayout(e);
            SetAttribute(e, "Format", Format);
        }

        internal override void ReadLayout(XmlElement e)
        {
            base.ReadLayout(e);
            Format = GetAttribute(e, "Format");
        }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public class XRLine : XRControl
    {
        public int LineWidth { get; set; }
    }
}
