/*
 * Facet for whiteSpace; its Value string is kept unparsed, just as read.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class WhiteSpaceFacet : Facet
    {
        public WhiteSpaceFacet()
        {
            this.FacetType = FacetType.ft_WHITE_SPACE;
        }
    }
}
