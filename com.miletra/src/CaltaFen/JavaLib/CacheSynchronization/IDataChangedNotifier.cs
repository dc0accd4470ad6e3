/*
 * Contract for announcing a cache type's data change, with sync method info and arguments.
 */
namespace CaltaFen.JavaLib.CacheSynchronization
{
    public interface IDataChangedNotifier
    {
        void NotifyDataChanged(string cacheType, SyncMethodInfo methodInfo, params object[] @params);
    }
}
