/*
 * Declares an empty internal class that holds no code.
 */
namespace CaltaFen.XBRL.TaxonomyService.Schema
{
    class _ReadMe
    {
    }
}
