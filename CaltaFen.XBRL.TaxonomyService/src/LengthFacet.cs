/*
 * Facet whose constructor sets FacetType to ft_LENGTH.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class LengthFacet : Facet
    {
        public LengthFacet()
        {
            FacetType = FacetType.ft_LENGTH;
        }
    }
}
