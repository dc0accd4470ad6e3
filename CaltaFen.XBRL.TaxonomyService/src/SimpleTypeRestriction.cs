/*
 * Models an xsd:restriction of a simple type: a base type reference and name plus a FacetList of
 * constraint facets. LoadNode rebuilds FacetList from the facet child elements, copying each one's
 * fixed and value attributes as strings. SaveNode deletes every facet child kind from the target
 * node and appends one element per facet in list order.
 */
using System;

using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    [NodeSet("xsd:restriction")]
    public class SimpleTypeRestriction : SimpleTypeContent, ILoadAndSaveNode
    {

        /// <summary>
        /// Gives a restriction built in code an empty list to add to; LoadNode replaces it.
        /// </summary>
        public SimpleTypeRestriction()
        {
            this.FacetList = new FacetList();
        }

        [NodeSet(typeof(SimpleType))]
        public SimpleType BaseType
        {
            set;
            get;
        }

        [NodeSet("base")]
        public string BaseTypeName
        {
            set;
            get;
        }
        public FacetList FacetList { set; get; }

        #region ILoadAndSaveNode メンバ

        public void LoadNode(XmlNode node, XBRLFile file)
        {
            // A fresh list rather than appending, so loading twice does not duplicate facets.
            this.FacetList = new FacetList();

            //---Load Facets.
            Facet f;
            foreach (XmlNode item in node.ChildNodes)
            {
                if (item.NodeType != XmlNodeType.Element)
                    continue;
                f = null;
                switch (item.LocalName)
                {
                    case "fractionDigits":
                        f = new FractionDigitsFacet();
                        break;
                    case "whiteSpace":
                        f = new WhiteSpaceFacet();
                        break;
                    case "minLength":
                        f = new MinLengthFacet();
                        break;
                    case "maxLength":
                        f = new MaxLengthFacet();
                        break;
                    case "pattern":
                        f = new PatternFacet();
                        break;
                    case "enumeration":
                        f = new EnumerationFacet();
                        break;
                    case "maxInclusive":
                        f = new MaxInclusiveFacet();
                        break;
                    case "maxExclusive":
                        f = new MaxExclusiveFacet();
                        break;
                    case "minInclusive":
                        f = new MinInclusiveFacet();
                        break;
                    case "minExclusive":
                        f = new MinExclusiveFacet();
                        break;
                    case "totalDigits":
                        f = new TotalDigitsFacet();
                        break;
                    case "length":
                        f = new LengthFacet();
                        break;
                    // Unrecognised children, such as annotation or a nested simpleType, leave f
                    // null and are skipped.
                    default: break;
                }
                if (f != null)
                {
                    // Each facet shares the restriction's Node and XBRLFile; the facet element
                    // item itself is not kept.
                    f.Node = this.Node;
                    f.XBRLFile = this.XBRLFile;
                    // Both attributes stay raw strings; nothing is parsed as a number or boolean
                    // here.
                    f.IsFixed = NodeBase.GetAttributes(item, "fixed");
                    f.Value = NodeBase.GetAttributes(item, "value");
                    this.FacetList.Add(f);
                }
            }
        }

        /// <summary>
        /// Deleting all twelve facet kinds first means facets removed from FacetList vanish from
        /// the XML too; with a null or empty list the node keeps no facet children.
        /// </summary>
        public void SaveNode(XmlNode node, XBRLFile file)
        {
            //---Save facet.
            NodeBase.DeleteXmlNode(node, "fractionDigits", "whiteSpace", "minLength",
                "maxLength", "pattern", "enumeration", "maxInclusive", "maxExclusive",
                "minInclusive", "minExclusive", "totalDigits", "length");
            if (this.FacetList != null && this.FacetList.Count > 0)
            {
                XmlElement item;
                foreach (var f in this.FacetList)
                {
                    // The name is the xsd prefix plus GetFacetName(), so a facet name of "length"
                    // gives "xsd:length"; new elements go after any existing children.
                    item = NodeBase.CreateXmlElement(node.OwnerDocument, "xsd:" + f.GetFacetName(), null);
                    node.AppendChild(item);
                    // fixed is written only when non-empty, while value is set for every facet.
                    if (! string.IsNullOrEmpty(f.IsFixed))
                        NodeBase.SetAttributes(item, "fixed", f.IsFixed);
                    NodeBase.SetAttributes(item, "value", f.Value);
                }
            }
        }

        #endregion

        public override string GetContentName()
        {
            return "[SimpleTypeRestriction] " + this.BaseTypeName;
        }
    }
}
