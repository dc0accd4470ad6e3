/*
 * Collection of ArcroleType entries for a DTS, built only inside this assembly.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class ArcroleTypeCollection : SchemaCollection<ArcroleType>
    {
        internal ArcroleTypeCollection(DTS dts)
            : base(dts)
        {
        }

    }
}
