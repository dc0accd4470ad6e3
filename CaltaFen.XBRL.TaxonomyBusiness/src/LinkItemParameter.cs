/*
 * Holds a link together with its locator, arc and resource, for link-item notifications.
 */
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    public class LinkItemParameter
    {
        public IRoleLink Link;

        public Loc Loc;

        public Arc Arc;

        public Resource Resource;
    }
}
