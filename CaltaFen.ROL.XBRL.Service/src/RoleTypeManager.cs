/*
 * Manages the roleType declarations of a taxonomy and creates or references them. RoleTypeManager
 * creates new roleType nodes in the FileManager's PointFile, rejects duplicate URIs or IDs, and
 * writes link:roleRef elements into linkbase files whose href points at the roleType ID in
 * ElementFile. Its constructor always adds a standard link role entry, and AddRoleRefXmlElement
 * treats that role as needing no roleRef. RoleType wraps one roleType XML node: each property
 * reads or writes that node's attributes and children directly, and the Text property can swap the
 * definition text for a translation taken from a file loaded once and cached for all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// 角色类型管理器
    /// </summary>
    public class RoleTypeManager : NodeManager<RoleType>
    {
        /// <summary>
        /// Standard link role URI. It is always present in DictNode, and AddRoleRefXmlElement never
        /// writes a roleRef for it.
        /// </summary>
        private const string DefaultRole = "http://www.xbrl.org/2003/role/link";

        /// <summary>
        /// The generated ID is RT_ plus the current entry count, which already includes the default
        /// role. With 4 entries the ID is RT_4. If that ID is already in use, the overload below
        /// throws instead of picking another one.
        /// </summary>
        public RoleType Create(string uri)
        {
            return Create(uri, string.Format("RT_{0}", DictNode.Count));
        }
        /// <summary>
        /// Both duplicate checks run before anything is created, so a rejected call leaves the
        /// document unchanged. The URI check uses exact comparison, while GetRoleTypeItemByURI
        /// ignores case.
        /// </summary>
        public RoleType Create(string uri, string id)
        {
            if (DictNode.Values.Any(t => t.RoleURI == uri))
                throw new XBRLServerException("添加的({0})角色类型重复！", uri);

            if (DictNode.Values.Any(t => t.ID == id))
                throw new XBRLServerException("添加的({0})角色类型ID重复！", id);

            RoleType node = Create(DTS.Current.FileManager.PointFile, id);
            node.RoleURI = uri;
            // Setting InnerXml replaces every child of the new node with seven usedOn entries, so
            // the role can be used in presentation, calculation, definition, label and reference
            // links and resources.
            node.Node.InnerXml = @"<link:usedOn>link:presentationLink</link:usedOn>
                <link:usedOn>link:calculationLink</link:usedOn><link:usedOn>link:definitionLink</link:usedOn>
                <link:usedOn>link:labelLink</link:usedOn><link:usedOn>link:referenceLink</link:usedOn>
                <link:usedOn>link:label</link:usedOn><link:usedOn>link:reference</link:usedOn>";

            return node;
        }

        /// <summary>
        /// Returns the role type for the URI and makes sure the file declares it once. A missing
        /// role type is created first. The default role returns before any roleRef is written, and
        /// an existing roleRef with the same roleURI is left as it is.
        /// </summary>
        public RoleType AddRoleRefXmlElement(XBRLFile file, string uri)
        {
            RoleType roleType = GetRoleTypeItemByURI(uri);
            if (uri == DefaultRole) return roleType;

            if (roleType == null)
                roleType = Create(uri);

            // The URI is put between single quotes inside this XPath, and only direct children of
            // the root are checked for an existing roleRef.
            if (file.Document.DocumentElement.SelectNodes(string.Format("link:roleRef[@roleURI='{0}']", uri), XBRLFile.Namespace).Count > 0)
                return roleType;

            XmlElement roleRefElement = CreateXmlElement(file.Document, "link:roleRef", null);
            SetAttributes(roleRefElement, "roleURI", uri);
            SetAttributes(roleRefElement, "xlink:type", "simple");
            // The href is derived from the locations of ElementFile and the target file, with the
            // role type ID as its fragment. This is the same GetHref helper TreeItem.SetID uses
            // for locator hrefs.
            SetAttributes(roleRefElement, "xlink:href", GetHref(DTS.Current.ElementFile.URL, file.URL, roleType.ID));

            // PrependChild places the roleRef before all other children of the root, ahead of any
            // extended links already there.
            file.Document.DocumentElement.PrependChild(roleRefElement);

            return roleType;
        }
        /// <summary>
        /// Unlike the overload above, this one neither checks for an existing roleRef nor creates a
        /// role type, and writes the href exactly as the caller passes it.
        /// </summary>
        public void AddRoleRefXmlElement(XBRLFile file, string uri, string href)
        {
            XmlElement roleRefElement = CreateXmlElement(file.Document, "link:roleRef", null);
            SetAttributes(roleRefElement, "roleURI", uri);
            SetAttributes(roleRefElement, "xlink:type", "simple");
            SetAttributes(roleRefElement, "xlink:href", href);

            file.Document.DocumentElement.PrependChild(roleRefElement);
        }

        internal RoleType GetRoleTypeItemByURI(string uri)
        {
            // The match ignores case, and the first match in dictionary enumeration order is
            // returned. The result is null when no role type matches.
            RoleType[] array = DictNode.Values.Where(t => t.RoleURI.ToLower() == uri.ToLower()).ToArray();
            return array.Length > 0 ? array[0] : null;
        }

        internal RoleTypeManager()
        {
            // IsAppinfo is set before AnalyseNode so the base class already has it when it reads
            // the existing nodes.
            IsAppinfo = true;
            AnalyseNode();

            RoleType item = new RoleType();
            // The default entry gets its own roleType element made in PointFile's document so that
            // its RoleURI can be stored as an attribute.
            item.Node = CreateXmlElement(DTS.Current.FileManager.PointFile.Document, item.XmlText, null);
            item.RoleURI = DefaultRole;
            // Stored under the URI itself. Dictionary.Add throws ArgumentException if an entry
            // with that key is already present.
            DictNode.Add(DefaultRole, item);
        }

    }

    /// <summary>
    /// Wraps one link:roleType element. Every property works directly on Node, so changes go
    /// straight into the owning XML document.
    /// </summary>
    public class RoleType : NodeObject
    {
        public string RoleURI
        {
            get
            {
                return GetAttributes(Node, "roleURI");
            }
            internal set { SetAttributes(Node, "roleURI", value); }
        }

        public string ID
        {
            get
            {
                return GetAttributes(Node, "id");
            }
            internal set { SetAttributes(Node, "id", value); }
        }

        /// <summary>
        /// Returns the raw text of the first definition child with no translation, or the role URI
        /// when there is no definition.
        /// </summary>
        public string EnText
        {
            get
            {
                XmlNodeList list = Node.SelectNodes("link:definition", XBRLFile.Namespace);
                if (list.Count > 0)
                {
                    return list[0].InnerText;
                }
                return RoleURI;
            }
        }
        /// <summary>
        /// Translation table shared by every RoleType and loaded on the first Text read. If the
        /// translation file is missing, it stays empty and the file is never checked again.
        /// </summary>
        static Dictionary<string, string> dict = null;
        /// <summary>
        /// The match is greedy, so it removes everything from the first '[' to the last ']'. For
        /// example "[210000] Statement" becomes "Statement" once trimmed.
        /// </summary>
        static Regex reg = new Regex(@"\[.*\]");
        public string Text
        {
            get
            {
                XmlNodeList list = Node.SelectNodes("link:definition", XBRLFile.Namespace);
                if (list.Count > 0)
                {
                    string definition = list[0].InnerText;
                    if (dict == null)
                    {
                        dict = new Dictionary<string, string>();
                        string path = Path.Combine(Application.StartupPath, "角色翻译.txt");
                        if (File.Exists(path))
                        {
                            string fileText = File.ReadAllText(path);
                            // Lines are split only on CRLF, and empty lines are skipped.
                            string[] lines = fileText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            for (int i = 0; i < lines.Length; i++)
                            {
                                string line = lines[i];
                                string[] pair = line.Split(new char[] { '^' });
                                // Each line is key^value. A line without '^' throws
                                // IndexOutOfRangeException, and a repeated key makes Add throw.
                                // The dictionary is already assigned at that point, so the load is
                                // not tried again on a later read.
                                dict.Add(pair[0], pair[1]);
                            }
                        }
                    }
                    string key = reg.Replace(definition, "").Trim();
                    if (dict.ContainsKey(key))
                        definition = definition.Replace(key, dict[key]);
                    return definition;
                }
                return RoleURI;
            }
            // The setter stores the text as given and writes no translation back. A new definition
            // is prepended so that it comes before the usedOn children.
            set
            {
                XmlNodeList list = Node.SelectNodes("link:definition", XBRLFile.Namespace);
                if (list.Count > 0)
                {
                    list[0].InnerText = value;
                }
                else
                {
                    XmlNode newXmlNode = CreateXmlElement(Node.OwnerDocument, "link:definition", value);
                    Node.PrependChild(newXmlNode);
                }
            }
        }

        public List<string> UsedOn
        {
            get
            {
                List<string> list = new List<string>();
                if (Node.ChildNodes.Count > 0)
                {
                    XmlNodeList nodelist = Node.ChildNodes;
                    for (int i = 0; i < nodelist.Count; i++)
                    {
                        XmlNode node = nodelist[i];
                        // The name is compared including the literal "link" prefix, so usedOn
                        // elements written with any other prefix are not returned.
                        if (node.Name.Equals("link:usedOn"))
                        {
                            list.Add(node.FirstChild.Value);
                        }
                    }
                }
                return list;
            }
            set
            {
                if (Node.ChildNodes.Count > 0)
                {
                    //删除所有 usedOn 节点
                    XmlNodeList nodelist = Node.ChildNodes;
                    // The loop runs backwards because ChildNodes is a live list that shrinks as
                    // nodes are removed, and a forward index would skip the node after each
                    // removal.
                    for (int i = nodelist.Count - 1; i >= 0; i--)
                    {
                        XmlNode node = nodelist[i];
                        if (!node.Name.Equals("link:usedOn"))
                            continue;

                        Node.RemoveChild(node);
                    }
                }

                //重新添加
                for (int i = 0; i < value.Count; i++)
                {
                    XmlNode node = CreateXmlElement(Node.OwnerDocument, "link:usedOn", value[i]);
                    // New usedOn entries are appended after any remaining children, such as
                    // definition, in the order of the given list.
                    Node.AppendChild(node);
                }
            }
        }

        public RoleType()
        {
            // Sets the key attribute name and element name for this node kind.
            KeyText = "id";
            XmlText = "link:roleType";
        }
    }
}
