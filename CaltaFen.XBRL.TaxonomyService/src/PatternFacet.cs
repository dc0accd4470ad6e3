/*
 * Facet for pattern, holding the pattern text as Value, set by SimpleTypeRestriction.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class PatternFacet : Facet
    {
        public PatternFacet()
        {
            this.FacetType = FacetType.ft_PATTERN;
        }
    }
}
