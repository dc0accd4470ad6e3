/*
 * Builds an XbrlFact from one XML element by copying the element's name, its text and its
 * contextRef, unitRef and id attributes.
 */
using System.Security.Policy;
using System.Xml;

namespace CaltaFen.ROL.XBRL.InstanceService
{
    class XbrlFact
    {
        public string ElmName { get; set; }
        public string ContextRef { get; set; }
        public string UnitRef { get; set; }
        public string Value { get; set; }
        public string Id { get; set; }

        public static XbrlFact LoadFromXml(XmlElement factNode)
        {
            // A null element returns null instead of throwing, so callers must check the result.
            if (factNode == null)
                return null;

            XbrlFact t = new XbrlFact();
            // Name is the qualified name, so a prefixed element keeps its prefix.
            t.ElmName = factNode.Name;
            t.ContextRef = XmlUtil.GetValue(factNode, "contextRef");
            t.UnitRef = XmlUtil.GetValue(factNode, "unitRef");
            // InnerText joins the text of all descendant nodes.
            t.Value = factNode.InnerText;
            t.Id = XmlUtil.GetValue(factNode, "id");
            return t;
        }
    }
}
