/*
 * Turns update-description XML text into a VersionInfo object. structxml holds one parsed element
 * as a tree node: its level, tag name, value, attributes, inner text, inner XML and child nodes.
 * XmlHelper.GetVersionInfo passes the raw text to ClassXml.GetElements, picks the level-0 Updater
 * element from the returned nodes and walks its children by tag name: UpdateInfo for version,
 * level, remind and description data, FileList for one entry per file, and RestartApp for restart
 * settings. Attribute values and inner text are handed on as raw strings to setters and properties
 * of VersionInfo, UpdateInfo and FileInfo, and the only conversion done here is the Default flag.
 */
using System;
using System.Collections.Generic;

namespace ServiceHelper
{
    /// <summary>
    /// xml结构类
    /// </summary>
    public class structxml
    {
        /// <summary>
        /// 结构等级
        /// </summary>
        private int level = 1;
        /// <summary>
        /// 结构等级
        /// </summary>
        public int Level
        {
            // GetVersionInfo reads a node only when this returns 0 and the name is Updater, so
            // this value decides whether a node is treated as the root at all.
            get { return level; }

            // No range check is made: any int is stored, negative values included.
            set { level = value; }
        }
        /// <summary>
        /// 标记名
        /// </summary>
        private string name = "";
        /// <summary>
        /// 标记名
        /// </summary>
        public string Name
        {
            // Because the field starts as an empty string and every write goes through the setter
            // below, this getter never returns null.
            get { return name; }
            // Only the name is coerced: null becomes an empty string. Value, InnerText, InnerXml,
            // Attributes and Children keep null if given it.
            set { name = value ?? ""; }
        }
        /// <summary>
        /// 标记值
        /// </summary>
        private string _value = "";
        /// <summary>
        /// 标记值
        /// </summary>
        public string Value
        {
            // GetVersionInfo never reads Value; text-valued settings are taken from InnerText
            // instead.
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// 属性列表
        /// </summary>
        private Dictionary<string, string> attributes = new Dictionary<string, string>();
        /// <summary>
        /// 属性列表
        /// </summary>
        public Dictionary<string, string> Attributes
        {
            // The getter returns the dictionary itself, so a caller that adds or removes keys
            // changes this node's attributes directly.
            get { return attributes; }
            // This replaces the whole dictionary reference. A null stored here is why every
            // attribute lookup in GetVersionInfo first checks for null.
            set { attributes = value; }
        }
        /// <summary>
        /// 内部文本
        /// </summary>
        private string innerText = "";
        /// <summary>
        /// 内部文本
        /// </summary>
        public string InnerText
        {
            // GetVersionInfo copies this text for DownPath, newName, md5, Rename, Path,
            // RegistryFlag and the remind and description entries.
            get { return innerText; }
            set { innerText = value; }
        }
        /// <summary>
        /// 内部XML结构
        /// </summary>
        private string innerXml = "";
        /// <summary>
        /// 内部XML结构
        /// </summary>
        public string InnerXml
        {
            // InnerXml is kept on the node but GetVersionInfo does not read it.
            get { return innerXml; }
            set { innerXml = value; }
        }
        /// <summary>
        /// Null unless set through the constructor or the property, so readers test it before
        /// iterating.
        /// </summary>
        private List<structxml> children;
        /// <summary>
        /// 子项
        /// </summary>
        public List<structxml> Children { get => children; set => children = value; }
        /// <summary>
        /// The name goes through the property so a null name is stored as an empty string. All
        /// other arguments are stored as given, null included.
        /// </summary>
        public structxml(int level, string name, string value, Dictionary<string, string> attributes, string innerText, string innerXml, List<structxml> children)
        {
            // The field initializers run first, but this is the only constructor and it overwrites
            // all seven fields, so the initial values (level 1, empty strings, an empty
            // dictionary) never survive construction.
            this.level = level;
            Name = name;
            _value = value;
            // The dictionary is stored by reference, so the caller and this node share any later
            // changes to it.
            this.attributes = attributes;
            this.innerText = innerText;
            this.innerXml = innerXml;
            // A null list here makes GetVersionInfo skip the node's children entirely instead of
            // looping over them.
            this.children = children;
        }

    }
    /// <summary>
    /// xml 帮助类
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// 获取版本信息
        /// </summary>
        /// <param name="xmlContent"></param>
        /// <returns></returns>
        public static VersionInfo GetVersionInfo(string xmlContent)
        {
            // Stays null when no level-0 Updater element exists, so callers must handle a null
            // result.
            VersionInfo vi = null;
            // Only top-level nodes of this list are examined. Everything nested under an Updater
            // is reached through its Children, so a node elsewhere in the list named, say,
            // FileList is never read on its own.
            List<structxml> lx = ClassXml.GetElements(xmlContent);
            foreach (structxml sx in lx)
            {
                // Only level-0 elements named Updater are read. Each one starts a new VersionInfo,
                // so if there are several, the last one wins and the earlier ones are dropped.
                if (sx.Level == 0 && sx.Name == "Updater")
                {
                    // Enabled and all child settings below are written to this new object, so a
                    // second Updater element starts from the defaults VersionInfo sets for itself,
                    // not from the first element's values.
                    vi = new VersionInfo();
                    // UpdateInfo is created before any child is read, so the setters below never
                    // run on a null UpdateInfo, even when the document has no UpdateInfo element.
                    vi.UpdateInfo = new UpdateInfo();
                    // Attributes and Children can be null on any element, so each is checked
                    // before use.
                    if (sx.Attributes != null)
                    {
                        // When the attribute is absent, SetEnabled is not called at all and the
                        // VersionInfo keeps its own initial state.
                        if (sx.Attributes.ContainsKey("Enabled"))
                        {
                            // The attribute text goes to SetEnabled unchanged; how it is read is
                            // up to that method.
                            vi.SetEnabled(sx.Attributes["Enabled"]);
                        }
                    }
                    if (sx.Children != null)
                    {
                        // Children are handled in document order, so when two elements feed the
                        // same setter or property, the later one in the file decides. The remind
                        // and description dictionaries are the exception, since they keep the
                        // first text per tag name.
                        foreach (structxml sx1 in sx.Children)
                        {

                            // Element names are matched exactly, case included. Unknown names fall
                            // to default and are ignored at every level.
                            switch (sx1.Name)
                            {
                                case "UpdateInfo":
                                    // An UpdateInfo element without children changes nothing, and
                                    // the UpdateInfo created above stays as its constructor left
                                    // it.
                                    if (sx1.Children != null)
                                    {
                                        foreach (structxml sx2 in sx1.Children)
                                        {
                                            switch (sx2.Name)
                                            {
                                                case "UpdateTime":
                                                    if (sx2.Attributes != null)
                                                    {
                                                        // Only the Date attribute is read; the element's own
                                                        // text is ignored.
                                                        if (sx2.Attributes.ContainsKey("Date"))
                                                        {
                                                            vi.UpdateInfo.SetDate(sx2.Attributes["Date"]);
                                                        }
                                                    }
                                                    break;
                                                // Version and Num are read separately, so either may
                                                // be set without the other. The same holds for
                                                // VerCurrent, From and To.
                                                case "VerForward":
                                                    if (sx2.Attributes != null)
                                                    {
                                                        if (sx2.Attributes.ContainsKey("Version"))
                                                        {
                                                            // Example: <VerForward Version="2.1" Num="21"/>
                                                            // calls SetForwardVersion with "2.1" and then
                                                            // SetForwardNum with "21"; with only Num present,
                                                            // just the second call happens.
                                                            vi.UpdateInfo.SetForwardVersion(sx2.Attributes["Version"]);
                                                        }
                                                    }
                                                    if (sx2.Attributes != null)
                                                    {
                                                        if (sx2.Attributes.ContainsKey("Num"))
                                                        {
                                                            vi.UpdateInfo.SetForwardNum(sx2.Attributes["Num"]);
                                                        }
                                                    }
                                                    break;
                                                // VerCurrent is read the same way as VerForward but
                                                // feeds the current-version setters.
                                                case "VerCurrent":
                                                    if (sx2.Attributes != null)
                                                    {
                                                        if (sx2.Attributes.ContainsKey("Version"))
                                                        {
                                                            vi.UpdateInfo.SetCurrentVersion(sx2.Attributes["Version"]);
                                                        }
                                                    }
                                                    if (sx2.Attributes != null)
                                                    {
                                                        if (sx2.Attributes.ContainsKey("Num"))
                                                        {
                                                            vi.UpdateInfo.SetCurrentNum(sx2.Attributes["Num"]);
                                                        }
                                                    }
                                                    break;
                                                case "VerLevel":
                                                    if (sx2.Attributes != null)
                                                    {
                                                        // The level is taken from the Value attribute, not
                                                        // from the element's inner text.
                                                        if (sx2.Attributes.ContainsKey("Value"))
                                                        {
                                                            vi.UpdateInfo.SetVersionLevel(sx2.Attributes["Value"]);
                                                        }
                                                    }
                                                    // From, To and RemindString are read only as
                                                    // children of VerLevel, not directly under
                                                    // UpdateInfo.
                                                    if (sx2.Children != null)
                                                    {
                                                        foreach (structxml sx3 in sx2.Children)
                                                        {
                                                            // Tag names under VerLevel other than From, To and
                                                            // RemindString are ignored.
                                                            switch (sx3.Name)
                                                            {
                                                                // From and To are read like VerForward: Version and
                                                                // Num each go to their own setter, and either may be
                                                                // missing.
                                                                case "From":
                                                                    if (sx3.Attributes != null)
                                                                    {
                                                                        if (sx3.Attributes.ContainsKey("Version"))
                                                                        {
                                                                            vi.UpdateInfo.SetFromVersion(sx3.Attributes["Version"]);
                                                                        }
                                                                    }
                                                                    if (sx3.Attributes != null)
                                                                    {
                                                                        if (sx3.Attributes.ContainsKey("Num"))
                                                                        {
                                                                            vi.UpdateInfo.SetFromNum(sx3.Attributes["Num"]);
                                                                        }
                                                                    }
                                                                    break;
                                                                case "To":
                                                                    if (sx3.Attributes != null)
                                                                    {
                                                                        if (sx3.Attributes.ContainsKey("Version"))
                                                                        {
                                                                            vi.UpdateInfo.SetToVersion(sx3.Attributes["Version"]);
                                                                        }
                                                                    }
                                                                    if (sx3.Attributes != null)
                                                                    {
                                                                        if (sx3.Attributes.ContainsKey("Num"))
                                                                        {
                                                                            vi.UpdateInfo.SetToNum(sx3.Attributes["Num"]);
                                                                        }
                                                                    }
                                                                    break;
                                                                case "RemindString":
                                                                    if (sx3.Children != null)
                                                                    {
                                                                        // Each child of RemindString is one entry keyed by
                                                                        // its own tag name with its inner text as value.
                                                                        // Example: children <en Default="true">A</en> and
                                                                        // <zh>B</zh> give DefaultRemind A and RemindStrings
                                                                        // holding en to A and zh to B.
                                                                        sx3.Children.ForEach(item =>
                                                                        {
                                                                            // A child whose Default attribute converts to true
                                                                            // becomes DefaultRemind. If several are marked, the
                                                                            // last one wins.
                                                                            if (item.Attributes != null && item.Attributes.ContainsKey("Default")&& StringExtend.ToBool(item.Attributes["Default"], false))
                                                                            {
                                                                                vi.UpdateInfo.DefaultRemind = item.InnerText;
                                                                            }
                                                                            // Add would throw on a repeated tag name, so only
                                                                            // the first text for each name is kept. If two
                                                                            // children share a tag and only the second is marked
                                                                            // Default, DefaultRemind holds the second text while
                                                                            // RemindStrings holds the first.
                                                                            if (!vi.UpdateInfo.RemindStrings.ContainsKey(item.Name))
                                                                            {
                                                                                // The ContainsKey check also spans separate
                                                                                // RemindString and VerLevel elements, since all of
                                                                                // them write into the same UpdateInfo dictionary, so
                                                                                // a tag name already seen in an earlier one is
                                                                                // skipped here.
                                                                                vi.UpdateInfo.RemindStrings.Add(item.Name,item.InnerText);
                                                                            }

                                                                        });
                                                                    }
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                // VerDescriptions sits directly under UpdateInfo,
                                                // one level higher than RemindString, which is read
                                                // only inside VerLevel.
                                                case "VerDescriptions":
                                                    if (sx2.Children != null)
                                                    {
                                                        sx2.Children.ForEach(item =>
                                                        {
                                                            // Same rule as the remind strings: the last child
                                                            // marked Default gives DefaultDescription, and the
                                                            // first text per tag name is kept in
                                                            // VersionDescriptions.
                                                            if (item.Attributes != null && item.Attributes.ContainsKey("Default") && StringExtend.ToBool(item.Attributes["Default"], false))
                                                            {
                                                                vi.UpdateInfo.DefaultDescription = item.InnerText;
                                                            }
                                                            if (!vi.UpdateInfo.VersionDescriptions.ContainsKey(item.Name))
                                                            {
                                                                vi.UpdateInfo.VersionDescriptions.Add(item.Name, item.InnerText);
                                                            }
                                                        });
                                                    }
                                                    break;
                                                case "RegistryFlag":
                                                    // Although it is read inside UpdateInfo,
                                                    // RegistryFlag is stored on the VersionInfo itself
                                                    // and is taken from inner text, not from an
                                                    // attribute.
                                                    vi.RegistryFlag = sx2.InnerText;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                // Each FileList element appends to vi.FileList; with two FileList
                                // elements, their entries are added one after the other, and
                                // nothing checks for two entries with the same FileName.
                                case "FileList":
                                    if (sx1.Children != null)
                                    {
                                        sx1.Children.ForEach(item =>
                                        {
                                            // Every child of FileList becomes an entry whatever
                                            // its tag name. It is added even without a FileName
                                            // attribute or any recognised child, so entries may
                                            // have empty fields.
                                            FileInfo fi = new FileInfo();
                                            if (item.Attributes != null)
                                            {
                                                // FileName is the only attribute read from a file
                                                // entry; all its other settings come from the inner
                                                // text of its child elements.
                                                if (item.Attributes.ContainsKey("FileName"))
                                                {
                                                    fi.FileName = item.Attributes["FileName"];
                                                }
                                            }
                                            if (item.Children != null)
                                            {
                                                // Example: an entry with FileName "a.dll" and
                                                // children <DownPath>p</DownPath> and
                                                // <size>10</size> gets FileName a.dll, DownPath p,
                                                // and the text "10" passed to SetSize, while its
                                                // other fields stay as FileInfo sets them.
                                                item.Children.ForEach(item2 =>
                                                {
                                                    // If a setting appears twice in one entry, the later
                                                    // value replaces the earlier one. The tag names mix
                                                    // cases (newName, vernew, size, md5 beside DownPath,
                                                    // Decompress, Location and Rename) and must be
                                                    // written exactly so.
                                                    switch (item2.Name)
                                                    {
                                                        case "DownPath":
                                                            fi.DownPath = item2.InnerText;
                                                            break;
                                                        case "newName":
                                                            fi.NewName = item2.InnerText;
                                                            break;
                                                        case "vernew":
                                                            // vernew, size, Decompress and Location pass the raw
                                                            // text to setter methods, while DownPath, newName,
                                                            // md5 and Rename are assigned to properties as
                                                            // given.
                                                            fi.SetVerNew(item2.InnerText);
                                                            break;
                                                        case "size":
                                                            fi.SetSize(item2.InnerText);
                                                            break;
                                                        case "md5":
                                                            fi.MD5 = item2.InnerText;
                                                            break;
                                                        case "Decompress":
                                                            fi.SetDecompress(item2.InnerText);
                                                            break;
                                                        case "Location":
                                                            fi.SetLocation(item2.InnerText);
                                                            break;
                                                        case "Rename":
                                                            fi.Rename = item2.InnerText;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                });
                                            }
                                            // The entry is added only after all its children are
                                            // read, so the list holds each entry with its settings
                                            // already applied, in document order.
                                            vi.FileList.Add(fi);
                                        });
                                    }
                                    break;
                                case "RestartApp":
                                    if (sx1.Children != null)
                                    {
                                        // RestartApp settings go onto the VersionInfo itself, not
                                        // onto UpdateInfo or any file entry.
                                        sx1.Children.ForEach(item =>
                                        {
                                            // ReStart and AppName are read from attributes, while
                                            // Path is taken from inner text.
                                            switch (item.Name)
                                            {
                                                case "ReStart":
                                                    if (item.Attributes != null)
                                                    {
                                                        if (item.Attributes.ContainsKey("Allow"))
                                                        {
                                                            // The Allow text goes to SetNeedRestart unchanged,
                                                            // and SetNeedRestart is not called when the
                                                            // attribute is absent.
                                                            vi.SetNeedRestart(item.Attributes["Allow"]);
                                                        }
                                                    }
                                                    break;
                                                case "Path":
                                                    // Path has no attribute or null check, so whatever
                                                    // InnerText holds is passed to SetRestartPath, an
                                                    // empty string included.
                                                    vi.SetRestartPath(item.InnerText);
                                                    break;
                                                case "AppName":
                                                    if (item.Attributes != null)
                                                    {
                                                        if (item.Attributes.ContainsKey("Name"))
                                                        {
                                                            // The application name comes from the Name
                                                            // attribute, not from the element text.
                                                            vi.SetRestartApp(item.Attributes["Name"]);
                                                        }
                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }
                                        });
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            // An Updater with no attributes and no children still yields a non-null result,
            // holding only the fresh UpdateInfo and whatever defaults VersionInfo sets for itself.
            return vi;
        }
    }
}
