using System;
using System.IO;
using System.Xml;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// XML helpers shared by every node wrapper of the taxonomy and instance model. Qualified names
    /// ("xlink:role", "link:loc") are bound through XBRLFile.Namespace.
    /// </summary>
    public class NodeBase
    {
        /// <summary>
        /// Value of the attribute with the given qualified name, or null when the node or the
        /// attribute is missing.
        /// </summary>
        public static string GetAttributes(XmlNode node, string name)
        {
            if (node == null || node.Attributes == null) return null;
            XmlAttribute attr = node.Attributes[name];
            if (attr == null)
            {
                int idx = name.IndexOf(':');
                if (idx > 0)
                {
                    string uri = XBRLFile.Namespace.LookupNamespace(name.Substring(0, idx));
                    if (uri != null) attr = node.Attributes[name.Substring(idx + 1), uri];
                }
            }
            return attr == null ? null : attr.Value;
        }

        /// <summary>
        /// Attribute of the first node found by the path under node, or its text when name is
        /// null. Null when the path finds nothing.
        /// </summary>
        public static string GetAttributes(XmlNode node, string path, string name)
        {
            XmlNode target = node == null ? null : node.SelectSingleNode(path, XBRLFile.Namespace);
            if (target == null) return null;
            return name == null ? target.InnerText : GetAttributes(target, name);
        }

        /// <summary>
        /// Sets the attribute (or, when name is null, the text) of the node found by the path
        /// "a/b/c" under node, creating the missing elements of the path. A null value removes
        /// the attribute, or with a null name the element the path ends at.
        /// </summary>
        public static void SetAttributes(XmlNode node, string path, string name, string value)
        {
            if (node == null) return;
            if (value == null)
            {
                XmlNode found = node.SelectSingleNode(path, XBRLFile.Namespace);
                if (found == null) return;
                if (name == null) found.ParentNode.RemoveChild(found);
                else SetAttributes(found, name, null);
                return;
            }
            XmlNode target = node;
            foreach (string step in path.Split('/'))
            {
                XmlNode next = target.SelectSingleNode(step, XBRLFile.Namespace);
                if (next == null)
                {
                    next = CreateXmlElement(node.OwnerDocument, step, null);
                    target.AppendChild(next);
                }
                target = next;
            }
            if (name == null) target.InnerText = value;
            else SetAttributes(target, name, value);
        }

        /// <summary>
        /// Sets the attribute, creating it in the namespace its prefix stands for. A null value
        /// removes it. Nothing happens when the node is null.
        /// </summary>
        public static void SetAttributes(XmlNode node, string name, string value)
        {
            if (node == null) return;
            XmlAttribute attr = node.Attributes[name];
            if (value == null)
            {
                if (attr != null) node.Attributes.Remove(attr);
                return;
            }
            if (attr == null)
            {
                int idx = name.IndexOf(':');
                attr = idx > 0
                    ? node.OwnerDocument.CreateAttribute(name, LookupNamespace(node, name.Substring(0, idx)))
                    : node.OwnerDocument.CreateAttribute(name);
                node.Attributes.Append(attr);
            }
            attr.Value = value;
        }

        public static XmlElement CreateXmlElement(XmlDocument document, string name)
        {
            return CreateXmlElement(document, name, null);
        }

        /// <summary>
        /// Creates an element named "prefix:local" in the namespace of its prefix, with optional
        /// text content.
        /// </summary>
        public static XmlElement CreateXmlElement(XmlDocument document, string name, string text)
        {
            int idx = name.IndexOf(':');
            XmlElement element = idx > 0
                ? document.CreateElement(name, LookupNamespace(document.DocumentElement, name.Substring(0, idx)))
                : document.CreateElement(name, document.DocumentElement == null ? string.Empty : document.DocumentElement.NamespaceURI);
            if (text != null) element.InnerText = text;
            return element;
        }

        /// <summary>
        /// Href from a linkbase to an element: the element file's path relative to the linkbase's
        /// folder, then "#" and the element id.
        /// </summary>
        public static string GetHref(string elementFileUrl, string linkFileUrl, string elementID)
        {
            string path = elementFileUrl;
            if (!IsRemote(elementFileUrl) && !IsRemote(linkFileUrl))
            {
                Uri from = new Uri(Path.GetFullPath(Path.GetDirectoryName(linkFileUrl)) + Path.DirectorySeparatorChar);
                Uri to = new Uri(Path.GetFullPath(elementFileUrl));
                path = Uri.UnescapeDataString(from.MakeRelativeUri(to).ToString());
            }
            return path + "#" + elementID;
        }

        internal static bool IsRemote(string url)
        {
            return url.StartsWith("http:", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
        }

        private static string LookupNamespace(XmlNode node, string prefix)
        {
            string uri = node == null ? null : node.GetNamespaceOfPrefix(prefix);
            if (string.IsNullOrEmpty(uri)) uri = XBRLFile.Namespace.LookupNamespace(prefix);
            return uri ?? string.Empty;
        }
    }
}
