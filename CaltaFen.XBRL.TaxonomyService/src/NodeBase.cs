/*
 * Provides the XML plumbing of the taxonomy model. NodeBase's static helpers read and write
 * attributes, find or create child paths, and create, sort and delete elements named by qualified
 * names like "xsd:annotation". Prefixes resolve first through a fixed table of standard
 * namespaces, then through the declarations in scope at the node. Matching goes by namespace and
 * local name, so files may use their own prefixes, and new attributes and elements reuse a prefix
 * the document already declares. NodeObject ties a model object to its XML node and file and
 * builds its Key from the file's namespace prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 返回文件路径的委托（用户选择文件）
    /// </summary>
    public delegate string GetFileDelegate(string url);

    /// <summary>
    /// 返回Taxonomy根地址的委托
    /// </summary>
    public delegate Uri GetUri();

    /// <summary>
    /// 文件加载、保存事件
    /// </summary>
    public delegate void FileOperationHandler(List<XBRLFile> files);

    /// <summary>
    /// 由NodeFactory读写后，再自行读写节点的对象
    /// </summary>
    public interface ILoadAndSaveNode
    {
        void LoadNode(XmlNode node, XBRLFile file);
        void SaveNode(XmlNode node, XBRLFile file);
    }

    /// <summary>
    /// 持有所属DTS的对象
    /// </summary>
    public interface IDTSPropertie
    {
        DTS DTS { get; set; }
    }

    /// <summary>
    /// 同一角色的链接可来自多个文件：加载后合并，保存时按文件拆分
    /// </summary>
    public interface IMultiFileSave
    {
        void MasterInit();
        void MergeData(IMultiFileSave other);
        List<IRoleLink> GetMultiRoleLink();
    }

    /// <summary>
    /// Schema单元（集合元素的基类）
    /// </summary>
    [Serializable]
    public class SchemaNode : NodeBase
    {
    }

    /// <summary>
    /// 与XML节点、所在文件关联的对象
    /// </summary>
    [Serializable]
    public abstract class NodeObject : SchemaNode, IXBRLFilePropertie
    {
        /// <summary>
        /// Not serialized, so after deserialization Node is null until it is set again.
        /// </summary>
        [NonSerialized]
        private XmlNode _node;

        /// <summary>
        /// Cached prefix for Key: null means not resolved yet, and empty means the file's namespace
        /// has no prefix.
        /// </summary>
        private string _prefix;

        /// <summary>
        /// 对应的XML节点
        /// </summary>
        public XmlNode Node
        {
            get { return _node; }
            set { _node = value; }
        }

        public XBRLFile XBRLFile { get; set; }

        [NodeSet("name")]
        public string Name { get; set; }

        /// <summary>
        /// 所在文件的目标命名空间
        /// </summary>
        public string NameSpaceURI
        {
            get { return XBRLFile == null ? null : XBRLFile.FileNamespace; }
        }

        /// <summary>
        /// "prefix:name"，前缀取所在文件目标命名空间的前缀
        /// </summary>
        public virtual string Key
        {
            get
            {
                // The prefix is looked up once, on the first read with a file set, and reused
                // after that. While XBRLFile is null, Key is just Name and the lookup is retried
                // next time. Example: prefix "p" and Name "Assets" give "p:Assets".
                if (_prefix == null && XBRLFile != null)
                    _prefix = XBRLFile.NamespacePrefix ?? string.Empty;
                return string.IsNullOrEmpty(_prefix) ? Name : _prefix + ":" + Name;
            }
        }

        /// <summary>
        /// 命名空间改变时，按新命名空间重新取前缀
        /// </summary>
        protected void ResetPrefix(string nameSpace)
        {
            string prefix = XBRLFile == null ? null : XBRLFile.GetPrefixOfNamespace(nameSpace);
            // A namespace with no prefix in the file resets the cache to null, so the next Key
            // read falls back to the file's own NamespacePrefix.
            _prefix = string.IsNullOrEmpty(prefix) ? null : prefix;
        }

        public override string ToString()
        {
            return Key;
        }
    }

    /// <summary>
    /// 节点集合，ItemType为元素类型
    /// </summary>
    [Serializable]
    public class NodeCollection<T> : List<T>
    {
        public Type ItemType
        {
            get { return typeof(T); }
        }
    }

    /// <summary>
    /// XML节点读写的静态工具，及链接节点的基类
    /// </summary>
    [Serializable]
    public class NodeBase
    {
        /// <summary>
        /// One manager is shared by every helper, and its fixed prefixes take priority over any
        /// prefix a document declares.
        /// </summary>
        private static readonly XmlNamespaceManager _namespace = CreateNamespace();

        /// <summary>
        /// 标准前缀与命名空间
        /// </summary>
        public static XmlNamespaceManager Namespace
        {
            get { return _namespace; }
        }

        private static XmlNamespaceManager CreateNamespace()
        {
            var mgr = new XmlNamespaceManager(new NameTable());
            mgr.AddNamespace("xsd", "http://www.w3.org/2001/XMLSchema");
            mgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            mgr.AddNamespace("link", "http://www.xbrl.org/2003/linkbase");
            mgr.AddNamespace("xlink", "http://www.w3.org/1999/xlink");
            mgr.AddNamespace("xbrli", "http://www.xbrl.org/2003/instance");
            mgr.AddNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");
            mgr.AddNamespace("xbrldt", "http://xbrl.org/2005/xbrldt");
            mgr.AddNamespace("gen", "http://xbrl.org/2008/generic");
            mgr.AddNamespace("label", "http://xbrl.org/2008/label");
            mgr.AddNamespace("iso4217", "http://www.xbrl.org/2003/iso4217");
            return mgr;
        }

        private static string LookupNamespace(XmlNode node, string prefix)
        {
            // The fixed table is asked first; it also knows the built-in "xml" prefix and maps the
            // empty prefix to no namespace. Otherwise the prefix is resolved from the node's
            // in-scope declarations, using the root element for a whole document, since
            // XmlDocument carries none itself. An unknown prefix gives null.
            string ns = _namespace.LookupNamespace(prefix);
            if (ns == null && node != null)
            {
                XmlNode scope = node is XmlDocument ? ((XmlDocument)node).DocumentElement : node;
                if (scope != null)
                    ns = scope.GetNamespaceOfPrefix(prefix);
            }
            return ns;
        }

        private static void SplitName(string qname, out string prefix, out string localName)
        {
            // Splits at the first colon: "xsd:annotation" gives "xsd" and "annotation", while a
            // name without a colon gives an empty prefix and the whole name.
            int i = qname.IndexOf(':');
            prefix = i < 0 ? string.Empty : qname.Substring(0, i);
            localName = i < 0 ? qname : qname.Substring(i + 1);
        }

        /// <summary>
        /// 取属性值；name为空时取节点文本。没有时返回null
        /// </summary>
        public static string GetAttributes(XmlNode node, string name)
        {
            if (node == null)
                return null;
            // InnerText joins the text of all descendants, not just the node's own text.
            if (string.IsNullOrEmpty(name))
                return node.InnerText;
            if (node.Attributes == null)
                return null;
            string prefix, localName;
            SplitName(name, out prefix, out localName);
            // An unprefixed name matches by qualified name. A prefixed one matches by namespace
            // and local name, so "xlink:href" finds the attribute even when the file binds that
            // namespace to another prefix.
            XmlAttribute attr = prefix.Length == 0
                ? node.Attributes[localName]
                : node.Attributes[localName, LookupNamespace(node, prefix)];
            return attr == null ? null : attr.Value;
        }

        /// <summary>
        /// 取xpath所指子节点的属性值
        /// </summary>
        public static string GetAttributes(XmlNode node, string xpath, string name)
        {
            // create is false, so reading never adds elements; a missing path gives null.
            return GetAttributes(FindXmlElement(node, xpath, false), name);
        }

        /// <summary>
        /// 设置属性值；value为null时删除属性。name为空时设置节点文本
        /// </summary>
        public static void SetAttributes(XmlNode node, string name, string value)
        {
            if (node == null)
                return;
            // NodeFactory hands in HTML-encoded text; the DOM escapes on its own.
            if (value != null)
                value = HttpUtility.HtmlDecode(value);
            // With an empty name, the text replaces all child nodes; a null value then leaves the
            // node empty rather than removing it.
            if (string.IsNullOrEmpty(name))
            {
                node.InnerText = value ?? string.Empty;
                return;
            }
            // A non-empty name needs an element: any other node type makes this cast throw.
            var element = (XmlElement)node;
            string prefix, localName;
            SplitName(name, out prefix, out localName);
            // An unprefixed attribute is in no namespace; an unknown prefix also falls back to no
            // namespace for the lookup below.
            string ns = prefix.Length == 0 ? string.Empty : LookupNamespace(node, prefix);
            XmlAttribute attr = element.Attributes[localName, ns ?? string.Empty];
            // A null value removes the attribute and does nothing when it is absent.
            if (value == null)
            {
                if (attr != null)
                    element.Attributes.Remove(attr);
                return;
            }
            if (attr == null)
            {
                // A new attribute takes the prefix the element already has in scope for the
                // namespace, so a file that binds the xlink namespace to "xl" gets "xl:href". The
                // "xml" prefix is kept as given.
                if (prefix.Length > 0 && prefix != "xml")
                {
                    string docPrefix = element.GetPrefixOfNamespace(ns);
                    if (!string.IsNullOrEmpty(docPrefix))
                        prefix = docPrefix;
                }
                attr = element.OwnerDocument.CreateAttribute(prefix, localName, ns);
                element.Attributes.Append(attr);
            }
            attr.Value = value;
        }

        /// <summary>
        /// 设置xpath所指子节点的属性值，子节点不存在时创建
        /// </summary>
        public static void SetAttributes(XmlNode node, string xpath, string name, string value)
        {
            // Missing elements on the path are created only when a value is set, so removing an
            // attribute under a missing path changes nothing.
            SetAttributes(FindXmlElement(node, xpath, value != null), name, value);
        }

        /// <summary>
        /// 按限定名创建元素（不加入文档），前缀优先用文档中已声明的
        /// </summary>
        public static XmlElement CreateXmlElement(XmlDocument doc, string qname, string text)
        {
            string prefix, localName;
            SplitName(qname, out prefix, out localName);
            string ns = prefix.Length == 0 ? string.Empty : LookupNamespace(doc, prefix);
            if (prefix.Length > 0 && doc.DocumentElement != null)
            {
                string docPrefix = doc.DocumentElement.GetPrefixOfNamespace(ns);
                if (!string.IsNullOrEmpty(docPrefix))
                    prefix = docPrefix;
            }
            XmlElement element = doc.CreateElement(prefix, localName, ns);
            if (text != null)
            {
                try
                {
                    // Text is parsed as markup first, so it may carry child elements such as
                    // "<a/>". Text that is not well-formed, such as "a < b", is stored as plain
                    // text instead.
                    element.InnerXml = text;
                }
                catch (XmlException)
                {
                    element.InnerText = text;
                }
            }
            return element;
        }

        /// <summary>
        /// 查找xpath（如"xsd:annotation/xsd:appinfo"）所指子元素，create为真时逐级创建
        /// </summary>
        public static XmlNode FindXmlElement(XmlNode node, string xpath, bool create)
        {
            if (node == null)
                return null;
            if (string.IsNullOrEmpty(xpath))
                return node;
            // The whole path is tried first in one query; its prefixes resolve only through the
            // fixed table, not through the document's declarations.
            XmlNode found = node.SelectSingleNode(xpath, _namespace);
            if (found != null || !create)
                return found;
            XmlNode current = node;
            // Each '/'-separated step is a child query from the previous node, so only plain child
            // paths can be created. Example: "xsd:annotation/xsd:appinfo" on an element with
            // neither creates an annotation as its first child and appends an appinfo inside it;
            // steps that already exist are reused.
            foreach (string step in xpath.Split('/'))
            {
                XmlNode next = current.SelectSingleNode(step, _namespace);
                if (next == null)
                {
                    XmlDocument doc = current as XmlDocument ?? current.OwnerDocument;
                    next = CreateXmlElement(doc, step, null);
                    // Annotations go first in a schema, as XML Schema requires.
                    if (next.LocalName == "annotation" && current.FirstChild != null)
                        current.InsertBefore(next, current.FirstChild);
                    else
                        current.AppendChild(next);
                }
                current = next;
            }
            return current;
        }

        /// <summary>
        /// 按限定名取文档中的所有元素（与文档使用的前缀无关）
        /// </summary>
        public static XmlNodeList GetElementsByTagName(XmlDocument doc, string qname)
        {
            string prefix, localName;
            SplitName(qname, out prefix, out localName);
            // Because matching goes by namespace and local name, "link:loc" finds loc elements
            // under whatever prefix the file uses. The returned list is live and follows later
            // changes to the document.
            return doc.GetElementsByTagName(localName, prefix.Length == 0 ? string.Empty : LookupNamespace(doc, prefix));
        }

        /// <summary>
        /// 删除指定本地名的子元素
        /// </summary>
        public static void DeleteXmlNode(XmlNode node, params string[] localNames)
        {
            // Only the local part counts: "link:loc" has its colon at 4, so the substring starts
            // at 5 and gives "loc". A name without a colon is kept whole, since IndexOf gives -1.
            // Matching children in any namespace are removed.
            var names = new HashSet<string>(localNames.Select(n => n.Substring(n.IndexOf(':') + 1)));
            // The children are copied to a list first because ChildNodes is live and shrinks as
            // children are removed; only direct children are checked.
            foreach (XmlNode child in node.ChildNodes.Cast<XmlNode>().ToList())
            {
                if (child.NodeType == XmlNodeType.Element && names.Contains(child.LocalName))
                    node.RemoveChild(child);
            }
        }

        /// <summary>
        /// 子元素按给定限定名的顺序排在前面，其余元素保持原有顺序排在后面
        /// </summary>
        public static void Sort(XmlNode node, params string[] qnames)
        {
            var order = new List<KeyValuePair<string, string>>();
            foreach (string qname in qnames)
            {
                string prefix, localName;
                SplitName(qname, out prefix, out localName);
                // An unprefixed name, or one with an unknown prefix, stands for no namespace.
                order.Add(new KeyValuePair<string, string>(LookupNamespace(node, prefix) ?? string.Empty, localName));
            }
            var elements = node.ChildNodes.Cast<XmlNode>().Where(t => t.NodeType == XmlNodeType.Element).ToList();
            // Example: with "xsd:import" and "xsd:element", children element A, annotation, import
            // and element B rank 1, 2, 0 and 1, giving the order import, A, B, annotation; ties
            // keep their original order.
            var sorted = elements.Select((e, i) => new { e, i, rank = RankOf(order, e) })
                .OrderBy(t => t.rank).ThenBy(t => t.i).Select(t => t.e).ToList();
            foreach (XmlNode e in sorted)
            {
                // Appending an existing child moves it to the end. After the loop the elements
                // follow in sorted order, while non-element children such as comments or
                // whitespace stay put ahead of them.
                node.AppendChild(e);
            }
        }

        private static int RankOf(List<KeyValuePair<string, string>> order, XmlNode e)
        {
            int i = order.FindIndex(t => t.Key == e.NamespaceURI && t.Value == e.LocalName);
            // Unlisted elements get order.Count and so sort after every listed one.
            return i < 0 ? order.Count : i;
        }

        /// <summary>
        /// 生成列表中没有的键：baseKey，或baseKey_1、baseKey_2…
        /// </summary>
        public static string StructureKey(List<string> keys, string baseKey)
        {
            // Suffixes are tried upward from 1 and the first free one is used: keys "a" and "a_1"
            // give "a_2", while "a" and "a_2" give "a_1".
            if (!keys.Contains(baseKey))
                return baseKey;
            int i = 1;
            while (keys.Contains(baseKey + "_" + i))
            {
                i++;
            }
            return baseKey + "_" + i;
        }

        /// <summary>
        /// 两个非空字符串相同
        /// </summary>
        public static bool Equal(string a, string b)
        {
            // Null or empty never counts as equal, even to another empty string; the comparison is
            // ordinal and case-sensitive.
            return !string.IsNullOrEmpty(a) && a == b;
        }

        /// <summary>
        /// 枚举值的属性文本：同值有别名时取最先声明的名称
        /// </summary>
        internal static string EnumText(Enum value)
        {
            // Walks the public static fields, which for an enum are its members, and returns the
            // first one whose value matches. Every alias of a value therefore gives the same text;
            // for example, FileType.PRE and FileType.Presentation give the same name.
            foreach (var field in value.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                if (field.GetValue(null).Equals(value))
                    return field.Name;
            }
            // A value with no member, such as a number cast to the enum, falls back to ToString,
            // which gives its digits.
            return value.ToString();
        }
    }
}
