/*
 * Facet for minLength whose constructor sets FacetType; its value and fixed strings live on Facet.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class MinLengthFacet : Facet
    {
        public MinLengthFacet()
        {
            this.FacetType = FacetType.ft_MIN_LENGTH;
        }
    }
}
