/*
 * Facet for totalDigits, created by SimpleTypeRestriction.LoadNode with FacetType set here.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class TotalDigitsFacet : Facet
    {
        public TotalDigitsFacet()
        {
            this.FacetType = FacetType.ft_TOTAL_DIGITS;
        }
    }
}
