/*
 * Facet whose constructor sets FacetType to ft_MAX_INCLUSIVE; it adds nothing else.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class MaxInclusiveFacet : Facet
    {
        public MaxInclusiveFacet()
        {
            FacetType = FacetType.ft_MAX_INCLUSIVE;
        }
    }
}
