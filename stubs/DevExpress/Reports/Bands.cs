// Stands in for the DevExpress report bands (DevExpress.XtraReports.UI: detail, page and report
// header/footer, group header/footer with their group fields, and margin bands): containers of
// report controls that keep what the report code sets on them.
using System.Collections.Generic;
using System.Xml;

namespace DevExpress.XtraReports.UI
{
    public class Band : XRControl
    {
        public bool KeepTogether { get; set; }
    }

    public class DetailBand : Band
    {
    }

    public class PageHeaderBand : Band
    {
    }

    public class PageFooterBand : Band
    {
    }

    public class ReportHeaderBand : Band
    {
    }

    public class ReportFooterBand : Band
    {
    }

    public class TopMarginBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public enum XRColumnSortOrder { Ascending }

    public class GroupField
    {
        public GroupField(string fieldName)
            : this(fieldName, XRColumnSortOrder.Ascending)
        {
        }

        public GroupField(string fieldName, XRColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
        }

        public string FieldName { get; private set; }
        public XRColumnSortOrder SortOrder { get; private set; }
    }

    public class GroupBand : Band
    {
        public int Level { get; set; }

        internal override void WriteLayout(XmlElement e)
        {
            base.WriteLayout(e);
            e.SetAttribute("Level", Level.ToString());
        }

        internal override void ReadLayout(XmlElement e)
        {
            base.ReadLayout(e);
            if (e.HasAttribute("Level"))
            {
                Level = int.Parse(e.GetAttribute("Level"));
            }
        }
    }

    public class GroupHeaderBand : GroupBand
    {
        private readonly List<GroupField> groupFields = new List<GroupField>();

        public List<GroupField> GroupFields { get { return groupFields; } }

        internal override void WriteLayout(XmlElement e)
        {
            base.WriteLayout(e);
            foreach (GroupField field in groupFields)
            {
                XmlElement g = e.OwnerDocument.CreateElement("GroupField");
                g.SetAttribute("FieldName", field.FieldName);
                g.SetAttribute("SortOrder", field.SortOrder.ToString());
                e.AppendChild(g);
            }
        }

        internal override void ReadLayout(XmlElement e)
        {
            base.ReadLayout(e);
            foreach (XmlElement g in e.SelectNodes("GroupField"))
            {
                groupFields.Add(new GroupField(g.GetAttribute("FieldName"),
                    (XRColumnSortOrder)System.Enum.Parse(typeof(XRColumnSortOrder), g.GetAttribute("SortOrder"))));
            }
        }
    }

    public class GroupFooterBand : GroupBand
    {
    }
}
