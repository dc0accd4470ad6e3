/*
 * Holds an xsd:list's item type both as a SimpleType object and as the itemType name, which also
 * labels it in GetContentName.
 */
using System;

using System.Xml.Schema;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    [NodeSet("xsd:list")]
    public class XmlSchemaSimpleTypeList : SimpleTypeContent
    {
        [NodeSet(typeof(SimpleType))]
        public SimpleType ItemType { set; get; }

        [NodeSet("itemType")]
        public string ItemTypeName { set; get; }

        public override string GetContentName()
        {
            return "[simpletypeList] " + this.ItemTypeName;
        }
    }
}
