/*
 * Loads or creates an XBRL instance document, resolves its schema reference into a DTS and holds
 * it as the process-wide current instance with its context, unit, fact and footnote managers.
 * Create and Load both build an XmlDataDocument and hand it to the private constructor. The
 * constructor sets the static Current and DTS, strips dimension-default arcs into a lookup, and
 * only then creates the managers. SaveAs moves contexts and units to the front of the root and
 * rewrites the schemaRef href for the target location before writing.
 */
using CaltaFen.ROL.XBRL.Service;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CaltaFen.ROL.XBRL.Instance
{
    public class Instance
    {
        public XmlDataDocument Document;
        private XmlNode schemaRef;
        /// <summary>
        /// Shared by every instance; each constructor call replaces it.
        /// </summary>
        public static DTS DTS { get; private set; }
        public static Instance Current { get; private set; }
        public string FileDirectory { get; set; }
        public string FileName { get; set; }

        public ContextManager ContextManager { get; private set; }
        public UnitManager UnitManager { get; private set; }
        public FactManager FactManager { get; private set; }
        public FootnoteManager FootnoteManager { get; private set; }
        /// <summary>
        /// Keyed by GetDimensionKey; holds the first dimension-default arc found for each key after
        /// it has been detached from its tree.
        /// </summary>
        public Dictionary<string, TreeItem> DimesionDefualtKey { get; private set; }

        private Instance(string path, XmlDataDocument doc)
        {
            this.DimesionDefualtKey = new Dictionary<string, TreeItem>();

            this.Document = doc;
            // Set first, so Current already points at this object while the DTS is analysed and
            // the managers are built.
            Current = this;

            this.FileDirectory = Path.GetDirectoryName(path);
            this.FileName = Path.GetFileName(path);

            schemaRef = this.Document.DocumentElement.SelectNodes("link:schemaRef", XBRLFile.Namespace)[0];
            string href = NodeBase.GetAttributes(schemaRef, "xlink:href");

            // An href not starting with "http" or "file" is taken as relative to the instance
            // folder, e.g. "a.xsd" under "C:\data" becomes "C:\data\a.xsd".
            href = href.IndexOf("http") == 0 || href.IndexOf("file") == 0 ? href : string.Format("{0}\\{1}", this.FileDirectory, href);
            // Optional hook that may remap the path; the flag is true for http addresses or files
            // that exist.
            if (XBRLFileManager.GetFilePath != null)
                href = XBRLFileManager.GetFilePath(href, href.IndexOf("http") == 0 || XBRLFile.Exists(href));

            DTS = new DTS(href);
            AnalyseDTS();

            this.ContextManager = new ContextManager();
            this.UnitManager = new UnitManager();
            this.FactManager = new FactManager();
            this.FootnoteManager = new FootnoteManager();
        }
        private void AnalyseDTS()
        {
            string dimKey;
            foreach (LinkRefItem item in DTS.DefinitionList)
            {
                foreach (TreeItem i in item.ItemList)
                {
                    // Only dimension-default arcs are collected; a later arc with an existing key
                    // is not stored but is still removed from its tree.
                    if (i.ArcRole == "http://xbrl.org/int/dim/arcrole/dimension-default")
                    {
                        dimKey = GetDimensionKey(i);
                        if (!DimesionDefualtKey.ContainsKey(dimKey))
                            DimesionDefualtKey.Add(dimKey, i);
                        i.ParentNode.ChildNodes.Remove(i);
                    }
                }
            }
        }
        /// <summary>
        /// A member "M" under axis "A" gives "A-M"; with no axis ancestor the key is just "M".
        /// </summary>
        public static string GetDimensionKey(TreeItem treeItem)
        {
            TreeItem axisItem = FindAxis(treeItem);
            if (axisItem == null) return treeItem.Element.Key;
            else return axisItem.Element.Key + "-" + treeItem.Element.Key;
        }
        /// <summary>
        /// Walks up the parents until one whose element is in the xbrldt:dimensionItem substitution
        /// group; returns null on reaching a parentless or element-less node.
        /// </summary>
        private static TreeItem FindAxis(TreeItem treeItem)
        {
            if (treeItem.ParentNode == null || treeItem.ParentNode.Element == null)
                return null;
            else if (treeItem.ParentNode.Element.SubstitutionGroup == "xbrldt:dimensionItem")
                return treeItem.ParentNode;
            else return FindAxis(treeItem.ParentNode);
        }
        public static void Create(string xsdFile)
        {
            XmlDataDocument doc = new XmlDataDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            doc.AppendChild(doc.CreateElement("xbrli:xbrl", "http://www.xbrl.org/2003/instance"));
            doc.DocumentElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            doc.DocumentElement.SetAttribute("schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", "http://xbrl.org/2006/xbrldi http://www.xbrl.org/2006/xbrldi-2006.xsd");
            doc.DocumentElement.SetAttribute("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
            doc.DocumentElement.SetAttribute("xmlns:xbrldi", "http://xbrl.org/2006/xbrldi");

            XmlElement schemaRefNode = NodeBase.CreateXmlElement(doc, "link:schemaRef", null);
            doc.DocumentElement.AppendChild(schemaRefNode);
            NodeBase.SetAttributes(schemaRefNode, "xlink:type", "simple");
            // Local paths keep only the file name, since the instance is placed beside the schema;
            // http and file addresses are stored whole.
            NodeBase.SetAttributes(schemaRefNode, "xlink:href"
                , xsdFile.IndexOf("http") != 0 && xsdFile.IndexOf("file") != 0 ? Path.GetFileName(xsdFile) : xsdFile);

            new Instance(Path.Combine(Path.GetDirectoryName(xsdFile), "instance.xml"), doc);
            // Runs after the constructor has loaded the DTS, copying every namespace prefix except
            // empty, xmlns and xml onto the root.
            foreach (string item in XBRLFile.Namespace)
            {
                if (!string.IsNullOrEmpty(item) && item != "xmlns" && item != "xml")
                    doc.DocumentElement.SetAttribute(string.Format("xmlns:{0}", item), XBRLFile.Namespace.LookupNamespace(item));
            }
        }
        public static void Load(string xmlFile)
        {
            XmlDataDocument doc = new XmlDataDocument();
            // Without a resolver, external resources referenced by the file are not fetched while
            // loading.
            doc.XmlResolver = null;
            doc.Load(xmlFile);
            new Instance(xmlFile, doc);
        }
        public void Save()
        {
            SaveAs(string.Format("{0}\\{1}", this.FileDirectory, this.FileName));
        }
        public void SaveAs(string path)
        {
            // Contexts are placed right after the root's first child in their document order, each
            // after the previous one, and units then follow the last context.
            XmlNode before = this.Document.DocumentElement.FirstChild;
            XmlNode element;
            foreach (var item in this.Document.DocumentElement.SelectNodes("xbrli:context", XBRLFile.Namespace))
            {
                element = ((XmlNode)item);
                this.Document.DocumentElement.InsertAfter(element, before);
                before = element;
                // Moves each scenario to the end of its context.
                foreach (XmlNode i in element.SelectNodes("xbrli:scenario", XBRLFile.Namespace))
                {
                    element.RemoveChild(i);
                    element.AppendChild(i);
                }
            }
            foreach (var item in this.Document.DocumentElement.SelectNodes("xbrli:unit", XBRLFile.Namespace))
            {
                element = ((XmlNode)item);
                this.Document.DocumentElement.InsertAfter(element, before);
                before = element;
            }
            if (Path.GetDirectoryName(path) == DTS.FileManager.FileDirectory)
                NodeBase.SetAttributes(schemaRef, "xlink:href", DTS.FileManager.FileName);
            else
                NodeBase.SetAttributes(schemaRef, "xlink:href"
                    , string.Format("file:///{0}/{1}", DTS.FileManager.FileDirectory.Replace("file:///", "").Replace("file:/", "").Replace("file:\\", "").Replace("file:", "").Replace('\\', '/'), DTS.FileManager.FileName));

            Document.Save(path);
        }
    }
}
