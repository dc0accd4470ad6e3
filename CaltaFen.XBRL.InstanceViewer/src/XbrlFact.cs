using System.Xml;

namespace CaltaFen.XBRL.InstanceViewer
{
    /// <summary>
    /// One fact of an instance as read off its element: name, context and unit references, value,
    /// id, language and the decimals/precision attributes. Tag keeps the element itself.
    /// </summary>
    class XbrlFact
    {
        public string ElmName { get; set; }
        public string ContextRef { get; set; }
        public string UnitRef { get; set; }
        public string Value { get; set; }
        public string Id { get; set; }
        public string Lang { get; set; }
        public string Precision { get; set; }
        public string DecimalValue { get; set; }
        public object Tag { get; set; }

        public static XbrlFact LoadFromXml(XmlElement factNode)
        {
            if (factNode == null)
                return null;

            XbrlFact t = new XbrlFact();
            t.ElmName = factNode.Name;
            t.ContextRef = XmlUtil.GetValue(factNode, "contextRef");
            t.UnitRef = XmlUtil.GetValue(factNode, "unitRef");
            t.Value = factNode.InnerText;
            t.Id = XmlUtil.GetValue(factNode, "id");
            t.Lang = XmlUtil.GetValue(factNode, "xml:lang");
            t.Precision = XmlUtil.GetValue(factNode, "precision");
            t.DecimalValue = XmlUtil.GetValue(factNode, "decimals");
            t.Tag = factNode;
            return t;
        }
    }
}
