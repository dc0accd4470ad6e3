/*
 * Reads and edits the XBRL footnote link of the current instance document, keeping three in-memory
 * dictionaries in step with the XML nodes they wrap. At construction the manager indexes the
 * children of the first link:footnoteLink under the root: locators by the fact id they point to,
 * footnotes by label, and arcs by a "from@to" key. Lookups walk these dictionaries from fact to
 * locator to arcs to footnotes, or the reverse way. SetFootnoteList rewrites a fact's footnotes in
 * two passes: it removes the old arcs, and footnotes no other locator uses, from both dictionaries
 * and the tree, then adds a locator, footnotes and arcs for the new list. FootnoteLoc,
 * FootnoteItem and FootnoteArc are thin views whose properties read and write attributes on their
 * own XML node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using CaltaFen.ROL.XBRL.Service;
namespace CaltaFen.ROL.XBRL.Instance
{
    /// <summary>
    /// 脚注管理器
    /// </summary>
    public class FootnoteManager
    {

        /// <summary>
        /// Needs Instance.Current to be set, because it reads that instance's document. Duplicate
        /// locator ids, footnote labels or arc keys make Dictionary.Add throw. Children with any
        /// other local name are skipped.
        /// </summary>
        internal FootnoteManager()
        {
            LocDict = new Dictionary<string, FootnoteLoc>();
            ItemDict = new Dictionary<string, FootnoteItem>();
            ArcDict = new Dictionary<string, FootnoteArc>();
            // Only the first footnoteLink is indexed. With none, FootnoteLinkNode stays null and
            // SetFootnoteList creates one when it is first needed.
            XmlNodeList nodeList = Instance.Current.Document.DocumentElement.SelectNodes("link:footnoteLink", XBRLFile.Namespace);
            if (nodeList.Count > 0)
            {
                FootnoteLinkNode = nodeList[0];
                foreach (XmlNode node in FootnoteLinkNode.ChildNodes)
                {
                    if (node.LocalName == "loc")
                    {
                        FootnoteLoc loc = new FootnoteLoc(node);
                        // Keyed by Id, the href without "#", so a fact's id finds its locator
                        // directly.
                        LocDict.Add(loc.Id, loc);
                    }
                    else if (node.LocalName == "footnote")
                    {
                        FootnoteItem item = new FootnoteItem(node);
                        ItemDict.Add(item.Lable, item);
                    }
                    else if (node.LocalName == "footnoteArc")
                    {
                        FootnoteArc arc = new FootnoteArc(node);
                        // One arc per locator/footnote pair, since the key joins both labels.
                        ArcDict.Add(arc.Key, arc);
                    }
                }
            }
        }

        internal Dictionary<string, FootnoteLoc> LocDict;
        internal Dictionary<string, FootnoteItem> ItemDict;
        /// <summary>
        /// Builds a new list on each call, so adding to or removing from it does not change the
        /// manager.
        /// </summary>
        public List<FootnoteItem> ItemList
        {
            get
            {
                return ItemDict.Values.ToList();
            }
        }
        internal Dictionary<string, FootnoteArc> ArcDict;
        internal XmlNode FootnoteLinkNode = null;

        public FootnoteItem GetFootnoteItem(string label)
        {
            // Linear scan over a fresh copy; returns the first footnote with this label, or null.
            FootnoteItem[] matches = ItemList.Where(t => t.Lable == label).ToArray();
            if (matches.Length > 0) return matches[0];
            else return null;
        }
        public List<Fact> GetFactList(FootnoteItem item)
        {
            // Reverse walk: arcs ending at this footnote give locator labels, those locators give
            // fact ids, and facts in FactManager.Data with those ids are returned.
            List<string> list = ArcDict.Values.Where(t => t.To == item.Lable).Select(t => t.From).ToList();
            list = LocDict.Values.Where(t => list.Contains(t.Lable)).Select(t => t.Id).ToList();
            return Instance.Current.FactManager.Data.Where(t => list.Contains(t.Id)).ToList();
        }
        internal List<FootnoteItem> GetFootnoteList(Fact fact)
        {
            if (!string.IsNullOrEmpty(fact.Id))
            {
                FootnoteLoc loc;
                // On a miss TryGetValue leaves loc null, so a fact with an id but no locator gets
                // the empty list below.
                LocDict.TryGetValue(fact.Id, out loc);
                if (loc != null)
                {
                    // Footnotes are the To ends of arcs whose From is this fact's locator label.
                    List<string> list = ArcDict.Values.Where(t => t.From == loc.Lable).Select(t => t.To).ToList();
                    return ItemDict.Values.Where(t => list.Contains(t.Lable)).ToList();
                }
            }
            return new List<FootnoteItem>();
        }
        private void RemoveNode(XmlNode node)
        {
            // Nodes that were never attached to the tree are left as they are.
            if (node.ParentNode!=null) node.ParentNode.RemoveChild(node);
        }

        internal void SetFootnoteList(Fact fact, List<FootnoteItem> list)
        {
            FootnoteArc arc;
            FootnoteLoc loc;

            if (FootnoteLinkNode == null)
            {
                FootnoteLinkNode = NodeBase.CreateXmlElement(Instance.Current.Document, "link:footnoteLink");
                Instance.Current.Document.DocumentElement.AppendChild(FootnoteLinkNode);
                NodeBase.SetAttributes(FootnoteLinkNode, "xlink:type", "extended");
                NodeBase.SetAttributes(FootnoteLinkNode, "xlink:role", "http://www.xbrl.org/2003/role/link");
            }
            // A fact without an id gets a generated one so the locator's href "#id" has a target;
            // this changes the fact's Id.
            if (string.IsNullOrEmpty(fact.Id)) fact.Id = "id_footnote_elem_" + Guid.NewGuid().ToString("N").ToUpper();
            LocDict.TryGetValue(fact.Id, out loc);

            foreach (FootnoteItem item in fact.FootnoteList)
            {
                // The footnote is dropped from ItemDict and the tree only when no arc from another
                // locator still targets it, so shared footnotes stay.
                if (!ArcDict.Values.Any(t => t.To == item.Lable && t.From != loc.Lable))
                {
                    ItemDict.Remove(item.Lable);
                    RemoveNode(item.Node);
                }
                // Rebuilt in the same "from@to" form as FootnoteArc.Key; the indexer throws
                // KeyNotFoundException if no such arc is indexed.
                string key = loc.Lable + "@" + item.Lable;
                arc = ArcDict[key];
                ArcDict.Remove(arc.Key);
                RemoveNode(arc.Node);
            }

            // An empty new list for a fact that has a locator also removes that locator.
            if (list.Count == 0 && loc != null)
            {
                LocDict.Remove(fact.Id);
                RemoveNode(loc.Node);
            }
            else
            {
                if (loc == null)
                {
                    loc = new FootnoteLoc();
                    FootnoteLinkNode.AppendChild(loc.Node);
                    // Id is derived from Href, so Href must be set before the locator is added to
                    // LocDict.
                    loc.Href = "#" + fact.Id;
                    loc.Type = "locator";
                    // Local name plus a 32-digit GUID keeps locator labels unique within the link.
                    loc.Lable = fact.LocalName + "_" + Guid.NewGuid().ToString("N").ToUpper();
                    LocDict.Add(loc.Id, loc);
                }
                foreach (FootnoteItem item in list)
                {
                    // A footnote already indexed by label is reused and not appended again; only
                    // new ones join the dictionary and the tree.
                    if (!ItemDict.ContainsKey(item.Lable))
                    {
                        ItemDict.Add(item.Lable, item);
                        FootnoteLinkNode.AppendChild(item.Node);
                    }
                    arc = new FootnoteArc();
                    arc.From = loc.Lable;
                    arc.To = item.Lable;
                    // The same footnote appearing twice in the list gives a duplicate "from@to"
                    // key, and Add throws.
                    ArcDict.Add(arc.Key, arc);
                    FootnoteLinkNode.AppendChild(arc.Node);
                }
            }

        }
    }
    /// <summary>
    /// 脚注定位符
    /// </summary>
    public class FootnoteLoc : NodeBase
    {
        internal XmlNode Node;
        /// <summary>
        /// 类型
        /// </summary>
        public string Type
        {
            get { return GetAttributes(Node, "xlink:type"); }
            set { SetAttributes(Node, "xlink:type", value); }
        }
        /// <summary>
        /// 标记
        /// </summary>
        public string Lable
        {
            get { return GetAttributes(Node, "xlink:label"); }
            internal set { SetAttributes(Node, "xlink:label", value); }
        }
        /// <summary>
        /// 链接地址
        /// </summary>
        public string Href
        {
            get { return GetAttributes(Node, "xlink:href"); }
            internal set { SetAttributes(Node, "xlink:href", value); }
        }
        /// <summary>
        /// 链接地址编号
        /// </summary>
        public string Id
        {
            // Removes every "#", so "#f1" gives "f1".
            get { return Href.Replace("#", string.Empty); }
        }
        internal FootnoteLoc()
        {
            Node = NodeBase.CreateXmlElement(Instance.Current.Document, "link:loc");
        }
        internal FootnoteLoc(XmlNode node)
        {
            Node = node;
        }
        internal List<FootnoteItem> ListData;
    }
    /// <summary>
    /// 脚注
    /// </summary>
    public class FootnoteItem : NodeBase
    {
        internal XmlNode Node;
        /// <summary>
        /// 语言
        /// </summary>
        public string Lang
        {
            get { return GetAttributes(Node, "xml:lang"); }
            set { SetAttributes(Node, "xml:lang", value); }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string Type
        {
            get { return GetAttributes(Node, "xlink:type"); }
            set { SetAttributes(Node, "xlink:type", value); }
        }
        /// <summary>
        /// 命名空间
        /// </summary>
        public string Role
        {
            get { return GetAttributes(Node, "xlink:role"); }
            set { SetAttributes(Node, "xlink:role", value); }
        }
        /// <summary>
        /// 标记
        /// </summary>
        public string Lable
        {
            get { return GetAttributes(Node, "xlink:label"); }
            internal set { SetAttributes(Node, "xlink:label", value); }
        }
        /// <summary>
        /// 脚注内容
        /// </summary>
        public string Value
        {
            get { return Node.InnerText; }
            set { Node.InnerText = value; }
        }
        public FootnoteItem(string value, string lang)
        {
            // The new element is not yet in the tree; SetFootnoteList appends it when the footnote
            // is attached to a fact.
            Node = NodeBase.CreateXmlElement(Instance.Current.Document, "link:footnote", value);
            Lang = lang;
            Type = "resource";
            // "footnote_" plus an uppercase 32-digit GUID gives each new footnote a distinct
            // label.
            Lable = "footnote_" + Guid.NewGuid().ToString("N").ToUpper();
            Role = "http://www.xbrl.org/2003/role/footnote";
            Value = value;
        }
        internal FootnoteItem(XmlNode node)
        {
            Node = node;
        }

    }
    /// <summary>
    /// 脚注绑定
    /// </summary>
    public class FootnoteArc : NodeBase
    {
        internal XmlNode Node;
        /// <summary>
        /// This form must match the key SetFootnoteList builds when it looks up arcs to remove.
        /// </summary>
        internal string Key { get { return string.Format("{0}@{1}", From, To); } }
        /// <summary>
        /// 类型
        /// </summary>
        public string Type
        {
            get { return GetAttributes(Node, "xlink:type"); }
            set { SetAttributes(Node, "xlink:type", value); }
        }
        /// <summary>
        /// 元素编号
        /// </summary>
        public string Arcrole
        {
            get { return GetAttributes(Node, "xlink:arcrole"); }
            set { SetAttributes(Node, "xlink:arcrole", value); }
        }
        /// <summary>
        /// 源地址
        /// </summary>
        public string From
        {
            get { return GetAttributes(Node, "xlink:from"); }
            internal set { SetAttributes(Node, "xlink:from", value); }
        }
        /// <summary>
        /// 目标地址
        /// </summary>
        public string To
        {
            get { return GetAttributes(Node, "xlink:to"); }
            internal set { SetAttributes(Node, "xlink:to", value); }
        }
        internal FootnoteArc()
        {
            // From and To are left for the caller to set; ArcDict keys are read from them.
            Node = NodeBase.CreateXmlElement(Instance.Current.Document, "link:footnoteArc");
            Type = "arc";
            Arcrole = "http://www.xbrl.org/2003/arcrole/fact-footnote";
        }
        internal FootnoteArc(XmlNode node)
        {
            Node = node;
        }
    }
}
