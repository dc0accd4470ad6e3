/*
 * Facet whose constructor sets FacetType to ft_MAX_LENGTH.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class MaxLengthFacet : Facet
    {
        public MaxLengthFacet()
        {
            FacetType = FacetType.ft_MAX_LENGTH;
        }
    }
}
