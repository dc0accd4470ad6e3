using System;
using System.IO;
using System.Xml;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// One file of a DTS: a schema or a linkbase, held as an XML document.
    /// </summary>
    public class XBRLFile
    {
        private static readonly XmlNamespaceManager _namespace = CreateNamespace();

        /// <summary>
        /// The prefixes every XPath of the library uses, plus those declared by the files loaded
        /// so far (the first binding of a prefix wins).
        /// </summary>
        public static XmlNamespaceManager Namespace
        {
            get { return _namespace; }
        }

        private static XmlNamespaceManager CreateNamespace()
        {
            XmlNamespaceManager mgr = new XmlNamespaceManager(new NameTable());
            mgr.AddNamespace("xlink", NamespaceText.xlink);
            mgr.AddNamespace("link", NamespaceText.link);
            mgr.AddNamespace("xsd", NamespaceText.xsd);
            mgr.AddNamespace("xs", NamespaceText.xs);
            mgr.AddNamespace("xbrli", NamespaceText.xbrli);
            mgr.AddNamespace("xsi", NamespaceText.xsi);
            mgr.AddNamespace("nonnum", NamespaceText.nonnum);
            mgr.AddNamespace("num", NamespaceText.num);
            mgr.AddNamespace("xbrldi", NamespaceText.xbrldi);
            mgr.AddNamespace("xbrldt", NamespaceText.xbrldt);
            mgr.AddNamespace("xl", NamespaceText.xl);
            mgr.AddNamespace("ref", NamespaceText.@ref);
            mgr.AddNamespace("iso4217", "http://www.xbrl.org/2003/iso4217");
            return mgr;
        }

        /// <summary>
        /// Whether a local path or file: URL names an existing file.
        /// </summary>
        public static bool Exists(string href)
        {
            if (string.IsNullOrEmpty(href) || NodeBase.IsRemote(href)) return false;
            return File.Exists(ToLocalPath(href));
        }

        internal static string ToLocalPath(string href)
        {
            if (href.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                // "file:///C:/x" is a drive path; "file:///x" and "file:////x" are rooted paths.
                href = Uri.UnescapeDataString(href.Substring(5).TrimStart('/', '\\'));
                if (!(href.Length > 1 && href[1] == ':')) href = "/" + href;
            }
            return Path.GetFullPath(href.Replace('\\', Path.DirectorySeparatorChar));
        }

        internal XBRLFile(string url, XmlDataDocument document)
        {
            URL = url;
            Document = document;
            Type = DetectType(document);
            foreach (XmlAttribute attr in document.DocumentElement.Attributes)
            {
                if (attr.Prefix == "xmlns" && Namespace.LookupNamespace(attr.LocalName) == null)
                    Namespace.AddNamespace(attr.LocalName, attr.Value);
            }
        }

        /// <summary>
        /// Full local path, or the URL of a remote file.
        /// </summary>
        public string URL { get; private set; }

        public string FileName
        {
            get { return Path.GetFileName(URL); }
        }

        public LinkType Type { get; internal set; }

        public XmlDataDocument Document { get; private set; }

        /// <summary>
        /// targetNamespace of a schema; null for a linkbase.
        /// </summary>
        public string FileNamespace
        {
            get { return NodeBase.GetAttributes(Document.DocumentElement, "targetNamespace"); }
        }

        /// <summary>
        /// Prefix the file binds to its targetNamespace, e.g. "cas".
        /// </summary>
        public string NamespacePrefix
        {
            get
            {
                string ns = FileNamespace;
                if (ns == null) return null;
                foreach (XmlAttribute attr in Document.DocumentElement.Attributes)
                {
                    if (attr.Prefix == "xmlns" && attr.Value == ns) return attr.LocalName;
                }
                return Namespace.LookupPrefix(ns);
            }
        }

        private static LinkType DetectType(XmlDocument document)
        {
            XmlElement root = document.DocumentElement;
            if (root.LocalName == "schema" && root.NamespaceURI == NamespaceText.xsd) return LinkType.Schema;
            if (root.LocalName != "linkbase") return LinkType.Other;
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || node.NamespaceURI != NamespaceText.link) continue;
                switch (node.LocalName)
                {
                    case "presentationLink": return LinkType.Presentation;
                    case "calculationLink": return LinkType.Calculation;
                    case "definitionLink": return LinkType.Definition;
                    case "labelLink": return LinkType.Label;
                    case "referenceLink": return LinkType.Reference;
                }
            }
            return LinkType.Other;
        }
    }
}
