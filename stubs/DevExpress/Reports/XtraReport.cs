// Stands in for DevExpress.XtraReports.UI.XtraReport (the report engine). The stand-in renders
// nothing: it keeps the bands, controls, bindings, paper and data source that the report code sets,
// writes and reads them as its own simple layout XML, and hands the bound rows to the preview.
//
// Layout XML (SaveLayoutToXml / LoadLayoutFromXml):
// <XtraReport DisplayName="..." DataMember="Table2" PaperKind="A4" PageWidth="827" PageHeight="1169" Margins="24,23,39,15">
//   <DetailBand Name="Detail" Location="0,0" Size="100,30">
//     <XRLabel Name="..." Text="..." Location="0,0" Size="124,30">
//       <Binding PropertyName="Text" DataMember="column" FormatString="{0:#0.00}" />
//       <Summary Func="Sum" Running="Page" FormatString="{0:#0.00}" />
//     </XRLabel>
//     <XRTable ...><XRTableRow ...><XRTableCell ... Weight="1" /></XRTableRow></XRTable>
//   </DetailBand>
//   <GroupHeaderBand Name="..." Level="1" ...><GroupField FieldName="dptCode" SortOrder="Ascending" /></GroupHeaderBand>
// </XtraReport>
// Every attribute is optional; an element named after a report control or band type is a child.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component, ISupportInitialize
    {
        // Page sizes in hundredths of an inch.
        private static readonly Dictionary<PaperKind, Size> paperSizes = new Dictionary<PaperKind, Size>
        {
            { PaperKind.A3, new Size(1169, 1654) },
            { PaperKind.A4, new Size(827, 1169) },
            { PaperKind.A5, new Size(583, 827) },
            { PaperKind.B4, new Size(1012, 1433) },
            { PaperKind.B5, new Size(717, 1012) },
            { PaperKind.Letter, new Size(850, 1100) },
            { PaperKind.Legal, new Size(850, 1400) },
            { PaperKind.Executive, new Size(725, 1050) },
            { PaperKind.Tabloid, new Size(1100, 1700) }
        };

        private readonly List<Band> bands = new List<Band>();
        private readonly ExportOptions exportOptions = new ExportOptions();
        private PaperKind paperKind = PaperKind.Letter;

        public XtraReport()
        {
            PageWidth = 850;
            PageHeight = 1100;
            Margins = new Margins(100, 100, 100, 100);
        }

        public List<Band> Bands { get { return bands; } }
        public string DisplayName { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public Margins Margins { get; set; }
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public string Version { get; set; }
        public ExportOptions ExportOptions { get { return exportOptions; } }

        /// <summary>Also sets the page size for the paper kinds the stand-in knows.</summary>
        public PaperKind PaperKind
        {
            get { return paperKind; }
            set
            {
                paperKind = value;
                Size size;
                if (paperSizes.TryGetValue(value, out size))
                {
                    PageWidth = size.Width;
                    PageHeight = size.Height;
                }
            }
        }

        public Size PageSize
        {
            get { return new Size(PageWidth, PageHeight); }
        }

        /// <summary>The rows the preview lists: the DataMember table of a DataSet, or the DataSource itself.</summary>
        internal object Document
        {
            get
            {
                DataSet ds = DataSource as DataSet;
                return ds != null && !string.IsNullOrEmpty(DataMember) && ds.Tables.Contains(DataMember)
                    ? ds.Tables[DataMember]
                    : DataSource;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Nothing to build: the preview reads the bound rows (Document) when it opens.</summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
        }

        public void SaveLayoutToXml(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("XtraReport");
            doc.AppendChild(root);
            XRControl.SetAttribute(root, "DisplayName", DisplayName);
            XRControl.SetAttribute(root, "DataMember", DataMember);
            root.SetAttribute("PaperKind", PaperKind.ToString());
            root.SetAttribute("PageWidth", PageWidth.ToString());
            root.SetAttribute("PageHeight", PageHeight.ToString());
            root.SetAttribute("Margins", string.Format("{0},{1},{2},{3}", Margins.Left, Margins.Right, Margins.Top, Margins.Bottom));
            foreach (Band band in bands)
            {
                WriteControl(root, band);
            }
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), CloseOutput = false };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                doc.Save(writer);
            }
        }

        /// <summary>Replaces the bands and settings with those of a layout written by SaveLayoutToXml.</summary>
        public void LoadLayoutFromXml(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            if (root.Name != "XtraReport")
            {
                throw new XmlException("Not a report layout: " + root.Name);
            }
            DisplayName = XRControl.GetAttribute(root, "DisplayName");
            DataMember = XRControl.GetAttribute(root, "DataMember");
            if (root.HasAttribute("PaperKind"))
            {
                PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), root.GetAttribute("PaperKind"));
            }
            if (root.HasAttribute("PageWidth"))
            {
                PageWidth = int.Parse(root.GetAttribute("PageWidth"));
            }
            if (root.HasAttribute("PageHeight"))
            {
                PageHeight = int.Parse(root.GetAttribute("PageHeight"));
            }
            if (root.HasAttribute("Margins"))
            {
                string[] m = root.GetAttribute("Margins").Split(',');
                Margins = new Margins(int.Parse(m[0]), int.Parse(m[1]), int.Parse(m[2]), int.Parse(m[3]));
            }
            bands.Clear();
            foreach (XmlElement e in root.ChildNodes.OfType<XmlElement>())
            {
                Band band = ReadControl(e) as Band;
                if (band != null)
                {
                    bands.Add(band);
                }
            }
        }

        private static void WriteControl(XmlElement parent, XRControl control)
        {
            Type type = control.GetType();
            while (type.Assembly != typeof(XRControl).Assembly)
            {
                type = type.BaseType;
            }
            XmlElement e = parent.OwnerDocument.CreateElement(type.Name);
            control.WriteLayout(e);
            foreach (XRControl child in control.Children)
            {
                WriteControl(e, child);
            }
            parent.AppendChild(e);
        }

        private static XRControl ReadControl(XmlElement e)
        {
            Type type = typeof(XRControl).Assembly.GetType(typeof(XRControl).Namespace + "." + e.Name);
            if (type == null || !typeof(XRControl).IsAssignableFrom(type))
            {
                return null;
            }
            XRControl control = (XRControl)Activator.CreateInstance(type);
            control.ReadLayout(e);
            foreach (XmlElement childElement in e.ChildNodes.OfType<XmlElement>())
            {
                XRControl child = ReadControl(childElement);
                if (child != null)
                {
                    control.AddChild(child);
                }
            }
            return control;
        }
    }
}
