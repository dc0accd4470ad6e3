/*
 * A SchemaCollection of AttributeGroup objects that only this assembly can create, from a DTS.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class AttributeGroupCollection : SchemaCollection<AttributeGroup>
    {
        internal AttributeGroupCollection(DTS dts)
            : base(dts)
        {

        }
    }
}
