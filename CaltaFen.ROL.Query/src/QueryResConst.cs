using System.Threading;

namespace CaltaFen.ROL.Query
{
    /// <summary>Ids of the query objects a page makes for its own use and never saves.</summary>
    public static class QueryResConst
    {
        private static int _lastId;

        /// <summary>
        /// A new id, below zero so that it meets none of the saved rows' ids (those count up from
        /// one), as the blocks a page builds for itself have negative ids (-9999).
        /// </summary>
        public static int NewId()
        {
            return Interlocked.Decrement(ref _lastId);
        }
    }
}
