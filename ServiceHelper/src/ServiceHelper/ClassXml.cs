/*
 * Turns XML text into a tree of structxml records. GetElements loads the document, and recursion
 * in GetElement copies each element's name, attributes, inner text and inner XML, with its depth
 * counted from 0 at the root.
 */
using System.Collections.Generic;
using System.Xml;

namespace ServiceHelper
{
    /// <summary>
    /// xml 解析
    /// </summary>
    public class ClassXml
    {
        /// <summary>
        /// 把 xml 文本解析为结构列表：根元素为第 0 级，子元素逐级在 Children 中
        /// </summary>
        public static List<structxml> GetElements(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // The list always holds one entry, the root; malformed text throws from LoadXml.
            return new List<structxml> { GetElement(doc.DocumentElement, 0) };
        }

        private static structxml GetElement(XmlElement element, int level)
        {
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            foreach (XmlAttribute attribute in element.Attributes)
            {
                attributes[attribute.Name] = attribute.Value;
            }
            List<structxml> children = new List<structxml>();
            foreach (XmlNode node in element.ChildNodes)
            {
                // Text, comment and other non-element nodes get no child record, though they still
                // show in InnerText and InnerXml.
                if (node is XmlElement)
                {
                    children.Add(GetElement((XmlElement)node, level + 1));
                }
            }
            return new structxml(level, element.Name, "", attributes, element.InnerText, element.InnerXml, children);
        }
    }
}
