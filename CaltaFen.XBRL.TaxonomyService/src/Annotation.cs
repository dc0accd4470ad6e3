/*
 * Models xsd:annotation. LoadNode walks the child elements in document order, builds a
 * Documentation or Appinfo for each documentation or appinfo child and appends it to Items.
 * SaveNode writes Items back under the node in the same order.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 对应 XBRL 中的
    /// &lt;xsd:annotation&gt;...&lt;/xsd:annotation&gt;
    /// </summary>
    [Serializable]
    [NodeSet("xsd:annotation")]
    public class Annotation : SchemaObject, ILoadAndSaveNode
    {
        /// <summary>
        /// Items starts empty so LoadNode can append to it without a null check.
        /// </summary>
        public Annotation()
        {
            Items = new List<SchemaObject>();
        }

        [NodeSet("id")]
        public string Id { get; set; }

        /// <summary>
        /// Contained xsd:documentation or xsd:appinfo.
        /// </summary>
        public List<SchemaObject> Items { get; set; }  

        public void LoadNode(XmlNode node, XBRLFile file)
        {
            Documentation documentation;
            Appinfo appinfo;
            // Children are matched by exact local name. Any other element or non-element node is
            // skipped, and entries already in Items are kept.
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.NodeType == XmlNodeType.Element)
                {
                    if ("documentation".Equals(childNode.LocalName))
                    {
                        documentation = (Documentation)NodeFactory.CreateObject(typeof(Documentation), childNode, file);
                        Items.Add(documentation);
                    }
                    else if ("appinfo".Equals(childNode.LocalName))
                    {
                        appinfo= (Appinfo)NodeFactory.CreateObject(typeof(Appinfo), childNode, file);
                        Items.Add(appinfo);
                    }
                }
            }
        }

        public void SaveNode(XmlNode node, XBRLFile file)
        {
            NodeBase.DeleteXmlNode(node, new string[] { "documentation", "appinfo" });
            // Each item is written with its runtime type, so it is handled as Documentation or
            // Appinfo rather than as a plain SchemaObject.
            foreach (var item in Items)
            {
                NodeFactory.WriteXmlNodeEx(item.GetType(), file, node, item);
            }
        }

        public override string GetContentName()
        {
            return "[annotation]";
        }
    }
}
