/*
 * Lists three period kinds: an instant, a duration, or forever.
 */
namespace CaltaFen.XBRL.InstanceService
{
    using CaltaFen.XBRL.TaxonomyService;

    public enum PeriodTypeEnum
    {
        Instant,
        Duration,
        Forever,
    }

}
