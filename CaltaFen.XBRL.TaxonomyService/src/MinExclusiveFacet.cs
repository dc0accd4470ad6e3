/*
 * Facet whose constructor sets FacetType to ft_MIN_EXCLUSIVE; it adds nothing else.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class MinExclusiveFacet : Facet
    {
        public MinExclusiveFacet()
        {
            FacetType = FacetType.ft_MIN_EXCLUSIVE;
        }
    }
}
