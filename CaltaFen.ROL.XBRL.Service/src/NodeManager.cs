/*
 * Keeps an index of one kind of XML element found in the schema files of the current DTS. Each
 * entry is keyed by the file's namespace prefix plus the element's key attribute, and the index is
 * kept in step with the documents. AnalyseNode must run first because it creates the dictionary.
 * Create, UpdateKey and Remove then change the XML and the index together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CaltaFen.ROL.XBRL.Service
{
    public abstract class NodeManager<T> : NodeBase where T : NodeObject, new()
    {
        /// <summary>
        /// When true, elements sit under xsd:annotation/xsd:appinfo rather than directly under the
        /// schema root.
        /// </summary>
        protected bool IsAppinfo = false;


        internal Dictionary<string, T> DictNode;
        

        public List<T> ListData
        {
            get
            {
                return DictNode.Values.ToList();
            }
        }

        protected void AnalyseNode()
        {
            DictNode = new Dictionary<string, T>();
            T element = new T();

            foreach (XBRLFile item in DTS.Current.XBRLFileList.Where(t => t.Type == LinkType.Schema))
            {
                // A root element without a prefix is searched as xs:{XmlText}.
                string xmlText = string.Format("{0}:{1}", string.IsNullOrEmpty(item.Document.DocumentElement.Prefix) ? "xs" : item.Document.DocumentElement.Prefix, element.XmlText);
                string xpath = IsAppinfo ? string.Format("xsd:annotation/xsd:appinfo/{0}", element.XmlText) : xmlText;
                foreach (XmlNode node in item.Document.DocumentElement.SelectNodes(xpath, XBRLFile.Namespace))
                {
                    T obj = new T();
                    obj.Node = node;
                    obj.XBRLFile = item;
                    // Add throws on a key that is already indexed, so a duplicate key in any
                    // schema file stops the scan.
                    DictNode.Add(obj.Key, obj);
                }
            }


        }

        public T Create(XBRLFile file, string key)
        {
            T obj = new T();
            obj.XBRLFile = file;
            obj.Node = NodeBase.CreateXmlElement(file.Document, IsAppinfo ? obj.XmlText : string.Format("{0}:{1}", file.Document.DocumentElement.Prefix, obj.XmlText), null);
            
            XmlNode parentNode = GetParentNode(file);
            parentNode.AppendChild(obj.Node);
            // The key attribute must be set before the duplicate check below, because Key is read
            // from that attribute.
            NodeBase.SetAttributes(obj.Node, obj.KeyText, key);
            // A duplicate key detaches the node again before the exception is thrown.
            if (DictNode.ContainsKey(obj.Key))
            {
                parentNode.RemoveChild(obj.Node);
                throw new XBRLServerException("主键值[{0}]重复！", key);
            }
            DictNode.Add(obj.Key, obj);
            return obj;
        }

        /// <summary>
        /// Returns null when the key is absent. The key must be in the full prefix:value form that
        /// Key builds.
        /// </summary>
        public T GetNodeByKey(string key)
        {
            T obj = null;
            DictNode.TryGetValue(key, out obj);
            return obj;
        }


        internal void UpdateKey(T obj, string newKey)
        {
            if (DictNode.ContainsKey(string.Format("{0}:{1}", obj.XBRLFile.NamespacePrefix, newKey))) throw new XBRLServerException("主键值[{0}]重复！", newKey);
            // The old entry is removed before the attribute changes, because Key is derived from
            // that attribute and could not find the entry afterwards.
            DictNode.Remove(obj.Key);
            NodeBase.SetAttributes(obj.Node, obj.KeyText, newKey);
            DictNode.Add(obj.Key, obj);
        }

        public void Remove(T node)
        {
            DictNode.Remove(node.Key);
            node.Node.ParentNode.RemoveChild(node.Node);
        }


        XmlNode GetParentNode(XBRLFile file)
        {
            if (IsAppinfo)
            {
                // The first appinfo anywhere in the document is reused. Only when none exists is a
                // new annotation/appinfo pair appended to the root.
                if (file.Document.GetElementsByTagName("xsd:appinfo").Count <= 0)
                {

                    XmlElement annotation = file.Document.CreateElement("xsd:annotation", "http://www.w3.org/2001/XMLSchema");
                    XmlElement appinfo = file.Document.CreateElement("xsd:appinfo", "http://www.w3.org/2001/XMLSchema");
                    annotation.AppendChild(appinfo);
                    file.Document.DocumentElement.AppendChild(annotation);
                    return appinfo;
                }

                else
                     return file.Document.GetElementsByTagName("xsd:appinfo")[0];
            }
            else
                return file.Document.DocumentElement;
        }

    }
}
