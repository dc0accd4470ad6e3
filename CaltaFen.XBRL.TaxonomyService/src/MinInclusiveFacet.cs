/*
 * Facet built for each minInclusive child by SimpleTypeRestriction.LoadNode, with FacetType fixed
 * in the constructor.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class MinInclusiveFacet : Facet
    {
        public MinInclusiveFacet()
        {
            this.FacetType = FacetType.ft_MIN_INCLUSIVE;
        }
    }
}
