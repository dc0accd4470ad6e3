/*
 * Base for one indexed schema element, holding its node, its file and its element and
 * key-attribute names. Its key is the file prefix plus the attribute value, so "p" and "a" give
 * "p:a".
 */
using System.Xml;

namespace CaltaFen.ROL.XBRL.Service
{
    public abstract class NodeObject : NodeBase
    {
        internal string XmlText;

        internal string KeyText;

        internal XmlNode Node;

        public XBRLFile XBRLFile { get; internal set; }

        public string Key
        {
            get
            {
                return string.Format("{0}:{1}", XBRLFile.NamespacePrefix, GetAttributes(Node, KeyText));
            }
            
        }

        public bool ReadOnly
        {
            get
            {
                // True for any file other than the one the file manager has open.
                return XBRLFile.FileName != DTS.Current.FileManager.FileName;
            }
        }
    }
}
