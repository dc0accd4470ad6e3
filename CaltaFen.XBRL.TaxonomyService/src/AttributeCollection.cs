/*
 * A SchemaCollection of Attribute objects that only this assembly can create, from a DTS.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class AttributeCollection : SchemaCollection<Attribute>
    {
        internal AttributeCollection(DTS dts)
            : base(dts)
        {

        }
    }
}
