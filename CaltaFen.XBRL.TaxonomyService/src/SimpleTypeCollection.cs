/*
 * Typed SchemaCollection of SimpleType, constructible only inside this assembly from a DTS.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class SimpleTypeCollection : SchemaCollection<SimpleType>
    {
        internal SimpleTypeCollection(DTS dts) : base(dts) { }

    }
}
