/*
 * Loads and saves an xsd:restriction inside simple content. LoadNode makes two passes over the
 * child elements. The first pass collects attribute and attributeGroup children into
 * AttributeList, and the second builds a typed Facet for each recognised facet element in a fresh
 * Facets list. SaveNode passes the names of all those child kinds to DeleteXmlNode, then appends
 * attributes followed by facets. Facets are written by hand as xsd-prefixed elements with a value
 * attribute and an optional fixed attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
	/// <summary>
	/// 简单类型中内容的约束
	/// </summary>
	[Serializable]
    [NodeSet("xsd:restriction")]
	public class SimpleContentRestriction : Content, ILoadAndSaveNode
	{
		/// <summary>
		/// Both lists start empty so LoadNode and SaveNode can use them without null checks.
		/// </summary>
		public SimpleContentRestriction()
		{
			this.AttributeList = new List<Annotated>();
            this.Facets = new FacetList();
		}

		/// <summary>
		/// Holds Attribute and AttributeGroupRef entries mixed in document order; SaveNode tells
		/// them apart by type.
		/// </summary>
		internal List<Annotated> AttributeList { get; set; }

        [NodeSet("anyAttribute")]
        public AnyAttribute AnyAttribute { get; set; }

        [NodeSet(typeof(SimpleType))]
        public SimpleType BaseType { get; set; }

        [NodeSet("base")]
        public string BaseTypeName { get; set; }

        public FacetList Facets { get; set; }

        public void LoadNode(XmlNode node, XBRLFile file)
        {
            object attributeItem;
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.NodeType == XmlNodeType.Element)
                {
                    // Names are compared case-insensitively here, unlike in the facet switch
                    // below, which needs the exact spelling.
                    if ("attribute".Equals(childNode.LocalName,StringComparison.OrdinalIgnoreCase))
                    {
                        attributeItem = NodeFactory.CreateObject(typeof(Attribute), childNode, file);
                        AttributeList.Add(attributeItem as Attribute);
                    }
                    else if ("attributeGroup".Equals(childNode.LocalName,StringComparison.OrdinalIgnoreCase))
                    {
                        // An attributeGroup child inside a restriction is always loaded as an
                        // AttributeGroupRef, never as a group definition.
                        attributeItem = NodeFactory.CreateObject(typeof(AttributeGroupRef), childNode, file);
                        AttributeList.Add(attributeItem as AttributeGroupRef);
                    }
                }
            }

            // Facets is replaced on each load, whereas AttributeList keeps any entries from an
            // earlier load.
            this.Facets = new FacetList();
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.NodeType == XmlNodeType.Element)
                {
                    Facet facetFixedNode = null;
                    // Any child whose local name is not one of these twelve facet names leaves
                    // facetFixedNode null and is skipped. This includes the attribute children
                    // already handled above.
                    switch (childNode.LocalName)
                    {
                        case "fractionDigits":
                            facetFixedNode = new FractionDigitsFacet();
                            break;
                        case "whiteSpace":
                            facetFixedNode = new WhiteSpaceFacet();
                            break;
                        case "minLength":
                            facetFixedNode = new MinLengthFacet();
                            break;
                        case "maxLength":
                            facetFixedNode = new MaxLengthFacet();
                            break;
                        case "pattern":
                            facetFixedNode = new PatternFacet();
                            break;
                        case "enumeration":
                            facetFixedNode = new EnumerationFacet();
                            break;
                        case "maxInclusive":
                            facetFixedNode = new MaxInclusiveFacet();
                            break;
                        case "maxExclusive":
                            facetFixedNode = new MaxExclusiveFacet();
                            break;
                        case "minInclusive":
                            facetFixedNode = new MinInclusiveFacet();
                            break;
                        case "minExclusive":
                            facetFixedNode = new MinExclusiveFacet();
                            break;
                        case "totalDigits":
                            facetFixedNode = new TotalDigitsFacet();
                            break;
                        case "length":
                            facetFixedNode = new LengthFacet();
                            break;
                    }
                    if (facetFixedNode != null)
                    {
                        // Each facet gets this restriction's file and Node, not its own XML child,
                        // and keeps fixed and value as raw attribute strings. For example,
                        // <xsd:maxLength value="10"/> gives a Value of "10".
                        facetFixedNode.XBRLFile = this.XBRLFile;
                        facetFixedNode.Node = this.Node;
                        facetFixedNode.IsFixed = NodeBase.GetAttributes(childNode, "fixed");
                        facetFixedNode.Value = NodeBase.GetAttributes(childNode, "value");
                        this.Facets.Add(facetFixedNode);
                    }
                }
            }
        }

        public void SaveNode(XmlNode node, XBRLFile file)
        {
            // Lists every child name that LoadNode reads, and runs before any of those children
            // are appended below.
            NodeBase.DeleteXmlNode(node, new string[] { "attribute", "attributeGroup", "fractionDigits", "whiteSpace",
                "minLength", "maxLength", "pattern", "enumeration",
                "maxInclusive", "maxExclusive", "minInclusive", "minExclusive",
                "totalDigits", "length" });
            foreach (Annotated annotated in AttributeList)
            {
                // Entries of any other Annotated type are not written.
                if (annotated is Attribute)
                {
                    NodeFactory.WriteXmlNodeEx(typeof(Attribute), file, node, annotated);
                }
                else if (annotated is AttributeGroupRef)
                {
                    NodeFactory.WriteXmlNodeEx(typeof(AttributeGroupRef), file, node, annotated);
                }
            }

            if (this.Facets != null && this.Facets.Count > 0)
            {
                foreach (Facet facet in this.Facets)
                {
                    // The element name is "xsd:" plus GetFacetName(), so the prefix is always xsd,
                    // whatever prefix the document uses.
                    XmlElement subNode = NodeBase.CreateXmlElement(node.OwnerDocument, "xsd:" + facet.GetFacetName(), null);
                    // fixed is written only when it is non-empty, while value is always passed to
                    // SetAttributes.
                    if (!string.IsNullOrEmpty(facet.IsFixed))
                    {
                        NodeBase.SetAttributes(subNode, "fixed", facet.IsFixed);
                    }
                    NodeBase.SetAttributes(subNode, "value", facet.Value);
                    node.AppendChild(subNode);
                }
            }
        }

        public override string GetContentName()
        {
            // With a BaseTypeName of "xsd:decimal" this returns "[simpleContentRestriction]
            // xsd:decimal".
            return "[simpleContentRestriction] " + this.BaseTypeName;
        }
	}
}
