/*
 * Holds an xsd:union's memberTypes string and a SchemaObjectList of member SimpleType objects; it
 * defines no LoadNode or SaveNode of its own.
 */
using System;

using System.Xml.Schema;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    [NodeSet("xsd:union")]
    public class SimpleTypeUnion : SimpleTypeContent
    {

        [NodeSet(typeof(SimpleType))]
        public SchemaObjectList BaseTypes { set; get; }

        [NodeSet("memberTypes")]
        public string MemberTypes { set; get; }

        public override string GetContentName()
        {
            return "[simpleTypeUnion] " + this.MemberTypes;
        }
    }
}
