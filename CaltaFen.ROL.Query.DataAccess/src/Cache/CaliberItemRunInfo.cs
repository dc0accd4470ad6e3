/*
 * Wraps a single caliber item as a cache entry.
 */
using CaltaFen.ROL.Query.Caliber;

namespace CaltaFen.ROL.Query.DataAccess.Cache
{
    public class CaliberItemRunInfo
    {
        public CaliberItem Value { get; set; }
    }
}
