/*
 * Indexes the label resources of every label linkbase in the current DTS and looks up label text
 * by element ID, role and language. The constructor walks each link:labelLink once. Analyse files
 * each locator under element ID, file name and xlink:label, then joins arcs to label resources by
 * their from and to labels, adding LabelItems to the matched locators. GetLabel reads those items
 * back through LabelExLinkRole.Items. The other classes wrap the locator, resource and arc nodes,
 * reading and writing their attributes through NodeBase, and ReferenceItemKey is a value key for
 * references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// The labels of the DTS, from every label linkbase: element ID, then file name, then the
    /// locator's label, then the label resources its arcs point at.
    /// </summary>
    public class LabelManager
    {
        /// <summary>
        /// Keyed by the unescaped element ID found after '#' in a locator href; filled only while
        /// the constructor runs.
        /// </summary>
        internal Dictionary<string, LabelExLinkRole> DictLabel;

        /// <summary>
        /// Reads DTS.Current once, when constructed, so files added to the DTS afterwards are not
        /// indexed.
        /// </summary>
        internal LabelManager()
        {
            DictLabel = new Dictionary<string, LabelExLinkRole>();
            foreach (XBRLFile file in DTS.Current.XBRLFileList.Where(t => t.Type == LinkType.Label))
            {
                foreach (XmlNode link in file.Document.DocumentElement.SelectNodes("link:labelLink", XBRLFile.Namespace))
                    Analyse(file, link);
            }
        }

        private void Analyse(XBRLFile file, XmlNode link)
        {
            // Both maps are local to one extended link, because xlink:label values only have
            // meaning inside the link that declares them, so arcs are matched only against them.
            Dictionary<string, List<LabelLoc>> locs = new Dictionary<string, List<LabelLoc>>();
            Dictionary<string, List<XmlNode>> labels = new Dictionary<string, List<XmlNode>>();
            foreach (XmlNode node in link.ChildNodes)
            {
                // Text, comments and elements outside the link namespace are skipped.
                if (node.NodeType != XmlNodeType.Element || node.NamespaceURI != NamespaceText.link) continue;
                string label = NodeBase.GetAttributes(node, "xlink:label");
                if (node.LocalName == "loc")
                {
                    string href = NodeBase.GetAttributes(node, "xlink:href") ?? string.Empty;
                    int idx = href.IndexOf('#');
                    // A locator needs both a '#' in its href and an xlink:label; "a.xsd#item"
                    // gives element ID "item", with %xx escapes decoded.
                    if (idx < 0 || label == null) continue;
                    string elementID = Uri.UnescapeDataString(href.Substring(idx + 1));

                    // Each level is created on first use.
                    LabelExLinkRole role;
                    if (!DictLabel.TryGetValue(elementID, out role))
                        DictLabel.Add(elementID, role = new LabelExLinkRole());
                    LabelFile labelFile;
                    if (!role.DictLabelFiles.TryGetValue(file.FileName, out labelFile))
                        role.DictLabelFiles.Add(file.FileName, labelFile = new LabelFile());
                    // A second locator with the same xlink:label in the same file for the same
                    // element reuses the first LabelLoc, whose LocNode stays the first node.
                    LabelLoc loc;
                    if (!labelFile.DictLabelLocs.TryGetValue(label, out loc))
                        labelFile.DictLabelLocs.Add(label, loc = new LabelLoc { LocNode = node });

                    List<LabelLoc> list;
                    if (!locs.TryGetValue(label, out list)) locs.Add(label, list = new List<LabelLoc>());
                    list.Add(loc);
                }
                else if (node.LocalName == "label" && label != null)
                {
                    // Several resources may share one xlink:label, for example one per language,
                    // so each label maps to a list.
                    List<XmlNode> list;
                    if (!labels.TryGetValue(label, out list)) labels.Add(label, list = new List<XmlNode>());
                    list.Add(node);
                }
            }
            // Arcs are matched only after all children are read, so their place in the link does
            // not matter. An arc whose from or to names nothing in this link is skipped.
            foreach (XmlNode arc in link.SelectNodes("link:labelArc", XBRLFile.Namespace))
            {
                List<LabelLoc> from;
                List<XmlNode> to;
                if (!locs.TryGetValue(NodeBase.GetAttributes(arc, "xlink:from") ?? string.Empty, out from)) continue;
                if (!labels.TryGetValue(NodeBase.GetAttributes(arc, "xlink:to") ?? string.Empty, out to)) continue;
                // Every from locator gets one item per to resource: an arc from a label with 2
                // locators to a label with 3 resources adds 6 items.
                foreach (LabelLoc loc in from)
                {
                    foreach (XmlNode labelNode in to)
                        loc.Items.Add(new LabelItem { XBRLFile = file, XmlLinkNode = link, LabelNode = labelNode, LabelArcNode = arc });
                }
            }
        }

        /// <summary>
        /// Text of the element's label in the given role and language. A language matches when
        /// equal or when the label's is a sub-tag of it ("zh" matches "zh-CN"). Null when none.
        /// </summary>
        public string GetLabel(string elementID, string lang, string role)
        {
            LabelExLinkRole labels;
            // A null or unknown element ID gives null.
            if (elementID == null || !DictLabel.TryGetValue(elementID, out labels)) return null;
            LabelItem found = null;
            foreach (LabelItem item in labels.Items)
            {
                // A resource without xlink:role counts as the standard label role.
                if ((item.LocRole ?? LabelSetting.StandardRole) != role) continue;
                string itemLang = item.Lang ?? string.Empty;
                // An exact language match, case ignored, returns at once. Otherwise the first item
                // whose language starts with lang plus '-' is kept: lang "zh" keeps a "zh-CN"
                // label. With a null lang nothing matches.
                if (string.Equals(itemLang, lang, StringComparison.OrdinalIgnoreCase)) return item.Text;
                if (found == null && lang != null && itemLang.StartsWith(lang + "-", StringComparison.OrdinalIgnoreCase)) found = item;
            }
            return found == null ? null : found.Text;
        }
    }

    /// <summary>
    /// The labels of one element, by label file.
    /// </summary>
    public class LabelExLinkRole
    {
        /// <summary>
        /// Keyed by the label file's FileName, one entry per file with a locator for the element.
        /// </summary>
        public Dictionary<string, LabelFile> DictLabelFiles = new Dictionary<string, LabelFile>();

        public IEnumerable<LabelItem> Items
        {
            // Flattens every locator of every file into one deferred sequence, rebuilt on each
            // enumeration.
            get { return DictLabelFiles.Values.SelectMany(f => f.DictLabelLocs.Values).SelectMany(l => l.Items); }
        }
    }

    /// <summary>
    /// The locators of one element in one label file, by xlink:label.
    /// </summary>
    public class LabelFile
    {
        /// <summary>
        /// Keyed by the locator's xlink:label.
        /// </summary>
        public Dictionary<string, LabelLoc> DictLabelLocs = new Dictionary<string, LabelLoc>();
    }

    /// <summary>
    /// One locator node with the LabelItems that arcs from its label attach to it.
    /// </summary>
    public class LabelLoc
    {
        internal XmlNode LocNode;
        public List<LabelItem> Items = new List<LabelItem>();
    }

    /// <summary>
    /// A link:labelLink (or link:referenceLink) element.
    /// </summary>
    public class LabelLink : NodeBase
    {
        /// <summary>
        /// When this is null, Type and Role read as null and writes do nothing, as NodeBase does
        /// for null nodes.
        /// </summary>
        internal XmlNode LabelLinkNode;

        public string Type
        {
            get { return GetAttributes(LabelLinkNode, "xlink:type"); }
            set { SetAttributes(LabelLinkNode, "xlink:type", value); }
        }

        public string Role
        {
            get { return GetAttributes(LabelLinkNode, "xlink:role"); }
            set { SetAttributes(LabelLinkNode, "xlink:role", value); }
        }
    }

    /// <summary>
    /// One resource (link:label or link:reference) with the arc that attaches it to a locator.
    /// The Loc* members are the resource's attributes, the Arc* members and From/To the arc's.
    /// </summary>
    public class LabelItem : NodeBase
    {
        /// <summary>
        /// Set by Analyse: the resource, the arc that reaches it, and the extended link holding
        /// both.
        /// </summary>
        internal XmlNode LabelNode;
        internal XmlNode LabelArcNode;
        internal XmlNode XmlLinkNode;

        public XBRLFile XBRLFile { get; internal set; }

        /// <summary>
        /// xlink:role of the extended link holding the resource.
        /// </summary>
        public string XlinkRole
        {
            get { return GetAttributes(XmlLinkNode, "xlink:role"); }
            set { SetAttributes(XmlLinkNode, "xlink:role", value); }
        }

        public string LabelType
        {
            get { return GetAttributes(LabelNode, "xlink:type"); }
            set { SetAttributes(LabelNode, "xlink:type", value); }
        }

        /// <summary>
        /// GetLabel filters on this value and treats null as the standard label role.
        /// </summary>
        public string LocRole
        {
            get { return GetAttributes(LabelNode, "xlink:role"); }
            set { SetAttributes(LabelNode, "xlink:role", value); }
        }

        public string LocId
        {
            get { return GetAttributes(LabelNode, "id"); }
            set { SetAttributes(LabelNode, "id", value); }
        }

        public string LocLable
        {
            get { return GetAttributes(LabelNode, "xlink:label"); }
            set { SetAttributes(LabelNode, "xlink:label", value); }
        }

        public string LocTitle
        {
            get { return GetAttributes(LabelNode, "xlink:title"); }
            set { SetAttributes(LabelNode, "xlink:title", value); }
        }

        /// <summary>
        /// GetLabel compares this with the requested language, either exactly or as a sub-tag.
        /// </summary>
        public string Lang
        {
            get { return GetAttributes(LabelNode, "xml:lang"); }
            set { SetAttributes(LabelNode, "xml:lang", value); }
        }

        public string Text
        {
            // Reads give null when there is no resource node. The setter needs one and replaces
            // the node's content with the text.
            get { return LabelNode == null ? null : LabelNode.InnerText; }
            set { LabelNode.InnerText = value; }
        }

        public string LabelArcType
        {
            get { return GetAttributes(LabelArcNode, "xlink:type"); }
            set { SetAttributes(LabelArcNode, "xlink:type", value); }
        }

        public string From
        {
            get { return GetAttributes(LabelArcNode, "xlink:from"); }
            set { SetAttributes(LabelArcNode, "xlink:from", value); }
        }

        public string To
        {
            get { return GetAttributes(LabelArcNode, "xlink:to"); }
            set { SetAttributes(LabelArcNode, "xlink:to", value); }
        }

        public string ArcRole
        {
            get { return GetAttributes(LabelArcNode, "xlink:arcrole"); }
            set { SetAttributes(LabelArcNode, "xlink:arcrole", value); }
        }

        public string ArcTitle
        {
            get { return GetAttributes(LabelArcNode, "xlink:title"); }
            set { SetAttributes(LabelArcNode, "xlink:title", value); }
        }
    }

    /// <summary>
    /// A link:reference resource and its arc, under the locator of its element.
    /// </summary>
    public class ReferenceItem : LabelItem
    {
        public ReferenctLoc RefLoc { get; internal set; }
    }

    /// <summary>
    /// Identifies a reference by resource id, resource role and file name.
    /// </summary>
    public class ReferenceItemKey
    {
        public string LocId { get; private set; }
        public string Role { get; private set; }
        public string FileName { get; private set; }

        public ReferenceItemKey(string locId, string role, string fileName)
        {
            LocId = locId;
            Role = role;
            FileName = fileName;
        }

        public override bool Equals(object obj)
        {
            ReferenceItemKey other = obj as ReferenceItemKey;
            // Equal only when all three strings match ordinally, case included; two nulls count as
            // equal.
            return other != null && other.LocId == LocId && other.Role == Role && other.FileName == FileName;
        }

        public override int GetHashCode()
        {
            // The newline separator keeps ("a","bc") and ("ab","c") from joining to the same
            // string. A null part joins as empty, which only makes null and empty hash alike.
            return (LocId + "\n" + Role + "\n" + FileName).GetHashCode();
        }
    }
}
