/*
 * Contract for a link that hands back all its Resource items as a List.
 */
using System.Collections.Generic;

namespace CaltaFen.XBRL.TaxonomyService
{
    public interface IResourceLink
    {
        List<Resource> GetAllResource();
    }
}
