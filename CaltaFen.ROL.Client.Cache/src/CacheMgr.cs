/*
 * Gives the client one shared instance of each cache: the two caches are built once when the class
 * is first used, and the view controller is obtained from a new definitions manager on its first
 * read and then kept.
 */
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Client.Cache.UI
{
    /// <summary>
    /// 客户端缓存：当前实体视图的实体树（EntityCache）、任务的实体视图（PeriodCache），
    /// 以及实体视图定义（RuntimeViewController）。
    /// </summary>
    public static class CacheMgr
    {
        private static readonly EntityCache _entityCache = new EntityCache();
        private static readonly PeriodCache _periodCache = new PeriodCache();
        private static IEntityViewRuntimeController _runtimeViewController;

        public static EntityCache EntityCache
        {
            get { return _entityCache; }
        }

        public static PeriodCache PeriodCache
        {
            get { return _periodCache; }
        }

        public static IEntityViewRuntimeController RuntimeViewController
        {
            get
            {
                // A null field means the controller has not been fetched yet; after the first
                // read, every caller gets the same controller.
                if (_runtimeViewController == null)
                {
                    _runtimeViewController = DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController();
                }
                return _runtimeViewController;
            }
        }
    }

    /// <summary>
    /// 可清空的缓存
    /// </summary>
    public interface ICacheBase
    {
        void ClearCache();
    }
}
