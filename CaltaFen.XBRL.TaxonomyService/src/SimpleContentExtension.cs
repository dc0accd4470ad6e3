/*
 * Models an xsd:extension element with a base type name, an optional anyAttribute and an ordered
 * AttributeList that mixes Attribute and AttributeGroupRef items. LoadNode fills the list from
 * attribute and attributeGroup children; SaveNode deletes those children from the target node and
 * rewrites them from the list in order.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    [NodeSet("xsd:extension")]
    public class SimpleContentExtension : Content, ILoadAndSaveNode
    {

        /// <summary>
        /// Created here because LoadNode only appends to the list and never creates it.
        /// </summary>
        public SimpleContentExtension()
        {
            this.AttributeList = new List<Annotated>();
        }

        public List<Annotated> AttributeList { set; get; }

        [NodeSet("anyAttribute")]
        public AnyAttribute AnyAttribute { set; get; }

        [NodeSet("base")]
        public string BaseTypeName { set; get; }

        #region ILoadAndSaveNode メンバ

        public void LoadNode(XmlNode node, XBRLFile file)
        {
            object attribute, groupRef;
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.NodeType != XmlNodeType.Element)
                    continue;
                // Names match case-insensitively; other child elements are not read by this loop.
                if (string.Equals(childNode.LocalName, "attribute", StringComparison.OrdinalIgnoreCase))
                {
                    attribute = NodeFactory.CreateObject(typeof(Attribute), childNode, file);
                    this.AttributeList.Add((attribute as Attribute));
                }
                else if (string.Equals(childNode.LocalName, "attributeGroup", StringComparison.OrdinalIgnoreCase))
                {
                    groupRef = NodeFactory.CreateObject(typeof(AttributeGroupRef), childNode, file);
                    this.AttributeList.Add((groupRef as AttributeGroupRef));
                }
            }
        }

        public void SaveNode(XmlNode node, XBRLFile file)
        {
            // Existing attribute and attributeGroup children are removed first, so items dropped
            // from AttributeList disappear from the XML.
            NodeBase.DeleteXmlNode(node, "attribute", "attributeGroup");
            foreach (var item in this.AttributeList)
            {
                // Items that are neither Attribute nor AttributeGroupRef are not written.
                if (item is Attribute)
                    NodeFactory.WriteXmlNodeEx(typeof(Attribute), file, node, item);
                else if (item is AttributeGroupRef)
                    NodeFactory.WriteXmlNodeEx(typeof(AttributeGroupRef), file, node, item);
            }
        }

        #endregion

        /// <summary>
        /// A null BaseTypeName concatenates as empty, giving just "[SimpleContentExtension] ".
        /// </summary>
        public override string GetContentName()
        {
            return "[SimpleContentExtension] " + this.BaseTypeName;
        }
    }
}
