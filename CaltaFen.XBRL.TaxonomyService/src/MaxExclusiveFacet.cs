/*
 * Facet whose constructor sets FacetType to ft_MAX_EXCLUSIVE; it adds nothing else.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class MaxExclusiveFacet : Facet
    {
        public MaxExclusiveFacet()
        {
            FacetType = FacetType.ft_MAX_EXCLUSIVE;
        }
    }
}
