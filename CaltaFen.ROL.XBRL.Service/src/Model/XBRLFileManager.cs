using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// Loads the files of a DTS: from the entry schema it follows xsd:import/include, the
    /// linkbaseRefs in appinfo, and the roleRefs, arcroleRefs and locators of each linkbase.
    /// Remote files are read only where GetFilePath maps them to a local copy; others are skipped.
    /// </summary>
    public class XBRLFileManager
    {
        /// <summary>
        /// Maps an href to the path to read. The flag tells whether the href is remote or exists.
        /// </summary>
        public static GetFileDelegate GetFilePath;

        /// <summary>
        /// Loaded files by URL, in discovery order.
        /// </summary>
        public Dictionary<string, XBRLFile> DictFile { get; private set; }

        /// <summary>
        /// The entry schema.
        /// </summary>
        public XBRLFile PointFile { get; private set; }

        /// <summary>
        /// File name of the entry schema.
        /// </summary>
        public string FileName
        {
            get { return PointFile == null ? null : PointFile.FileName; }
        }

        /// <summary>
        /// Folder of the entry schema.
        /// </summary>
        public string FileDirectory
        {
            get { return PointFile == null ? null : Path.GetDirectoryName(PointFile.URL); }
        }

        public XBRLFileManager()
        {
            DictFile = new Dictionary<string, XBRLFile>();
        }

        public void Load(string xsdFile)
        {
            string url = Resolve(xsdFile);
            if (url == null) throw new XBRLServerException("分类标准文件[{0}]不存在！", xsdFile);
            PointFile = LoadFile(url);
            if (DTS.Current != null) DTS.Current.ElementFile = PointFile;
        }

        /// <summary>
        /// Starts a new, empty taxonomy schema at the given path; it is written when saved.
        /// </summary>
        public void CreateTaxonomy(string fileFullName)
        {
            string name = Path.GetFileNameWithoutExtension(fileFullName);
            XmlDataDocument doc = new XmlDataDocument();
            doc.LoadXml(string.Format(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><xsd:schema xmlns:xsd=\"{0}\" xmlns:xbrli=\"{1}\" xmlns:link=\"{2}\" xmlns:xlink=\"{3}\" xmlns:{4}=\"http://www.example.com/{4}\" targetNamespace=\"http://www.example.com/{4}\" elementFormDefault=\"qualified\" attributeFormDefault=\"unqualified\"><xsd:import namespace=\"{1}\" schemaLocation=\"http://www.xbrl.org/2003/xbrl-instance-2003-12-31.xsd\"/></xsd:schema>",
                NamespaceText.xsd, NamespaceText.xbrli, NamespaceText.link, NamespaceText.xlink, name));
            string url = Path.GetFullPath(fileFullName);
            PointFile = new XBRLFile(url, doc);
            DictFile[url] = PointFile;
            if (DTS.Current != null) DTS.Current.ElementFile = PointFile;
        }

        private XBRLFile LoadFile(string url)
        {
            XBRLFile file;
            if (DictFile.TryGetValue(url, out file)) return file;

            XmlDataDocument doc = new XmlDataDocument();
            doc.XmlResolver = null;
            doc.Load(url);
            file = new XBRLFile(url, doc);
            DictFile.Add(url, file);

            XmlElement root = doc.DocumentElement;
            List<string> refs = new List<string>();
            if (file.Type == LinkType.Schema)
            {
                foreach (XmlNode node in root.SelectNodes("xsd:import|xsd:include", XBRLFile.Namespace))
                    refs.Add(NodeBase.GetAttributes(node, "schemaLocation"));
                foreach (XmlNode node in root.SelectNodes("xsd:annotation/xsd:appinfo/link:linkbaseRef", XBRLFile.Namespace))
                    refs.Add(NodeBase.GetAttributes(node, "xlink:href"));
            }
            else
            {
                foreach (XmlNode node in root.SelectNodes("link:roleRef|link:arcroleRef|*/link:loc", XBRLFile.Namespace))
                    refs.Add(NodeBase.GetAttributes(node, "xlink:href"));
            }

            foreach (string href in refs)
            {
                if (string.IsNullOrEmpty(href)) continue;
                string path = href.Split('#')[0];
                if (path.Length == 0) continue;
                string target = Resolve(Combine(url, path));
                if (target != null && !DictFile.ContainsKey(target)) LoadFile(target);
            }
            return file;
        }

        private static string Combine(string baseUrl, string href)
        {
            if (NodeBase.IsRemote(href) || href.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) return href;
            if (NodeBase.IsRemote(baseUrl)) return new Uri(new Uri(baseUrl), href).ToString();
            return Path.Combine(Path.GetDirectoryName(baseUrl), Uri.UnescapeDataString(href).Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Local full path of an href, or null when it cannot be read here.
        /// </summary>
        private static string Resolve(string href)
        {
            bool exists = XBRLFile.Exists(href);
            if (GetFilePath != null) href = GetFilePath(href, NodeBase.IsRemote(href) || exists);
            if (string.IsNullOrEmpty(href) || NodeBase.IsRemote(href) || !XBRLFile.Exists(href)) return null;
            return XBRLFile.ToLocalPath(href);
        }
    }
}
