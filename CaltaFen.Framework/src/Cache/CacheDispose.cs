/*
 * Delegate type for cache-dispose handlers, which take a CacheDisposeArgs and return nothing.
 */
namespace CaltaFen.Framework.Cache
{
    public delegate void CacheDisposeEventHandler(CacheDisposeArgs e);
}
