/*
 * Provides one process-wide entry point for cache synchronization. The CacheSyncManager property
 * builds the manager on first use, and its constructor creates the provider that every instance
 * method forwards to. Callers register receiver objects under GUID strings, can install a notifier
 * and switch on cluster notification, then call NotifyDataChanged.
 */
using CaltaFen.JavaLib.src.CacheSynchronization;

namespace CaltaFen.JavaLib.CacheSynchronization
{
    /// <summary>
    /// 缓术同步管理器
    /// </summary>
    public class CacheSynchronizationManager
    {
        /// <summary>
        /// 单件对象
        /// </summary>
        private static CacheSynchronizationManager _manager;

        /// <summary>
        /// 缓存同步管理提供类
        /// </summary>
        private static CacheSynchronizationProvider _provider;

        /// <summary>
        /// 缓存同步管理器
        /// </summary>
        public static CacheSynchronizationManager CacheSyncManager
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each building a
                // manager.
                if (_manager == null)
                {
                    lock (LockObj)
                    {
                        if (_manager == null)
                        {
                            _manager = new CacheSynchronizationManager();
                        }
                    }
                }
                return _manager;
            }
        }

        /// <summary>
        /// 多线程标志
        /// </summary>
        private static readonly object LockObj = new object();

        private CacheSynchronizationManager()
        {
            // _provider is static but set here; the private constructor runs only under the lock,
            // so it gets one provider with the default register, no notifier and cluster
            // notification off.
            _provider = new CacheSynchronizationProvider();
        }

        /// <summary>
        /// 设置在集群间同步数据修改的委托字段
        /// </summary>
        /// <param name="notifier"></param>
        public void SetCacheDataChangedNotifier(IDataChangedNotifier notifier)
        {
            // Without a notifier, NotifyDataChanged throws when cluster notification is on and the
            // GUID is not forbidden.
            _provider.SetDataChangedNotifier(notifier);
        }

        /// <summary>
        /// 注册同步对象
        /// </summary>
        /// <param name="obj">缓存使用的对象</param>
        /// <param name="strguid">对象guid字符串</param>
        public void Register(object obj, string strguid)
        {
            _provider.CacheSyncRegister.Register(obj, strguid);
        }

        /// <summary>
        /// 注销
        /// </summary>
        /// <param name="strguid"></param>
        public void UnRegister(string strguid)
        {
            _provider.CacheSyncRegister.UnRegister(strguid);
        }

        /// <summary>
        /// 设置是否需要向集群通知数据缓存变化信息
        /// </summary>
        /// <param name="on"></param>
        public void SwitchOnClusterNotifier(bool on)
        {
            // Off by default; while off, every NotifyDataChanged call invokes the registered
            // receiver locally.
            _provider.NotifyToCluster = on;
        }

        /// <summary>
        /// 通知其它集群需要同步数据缓存
        /// 这个方法只针对分布式环境发行控件用
        /// </summary>
        /// <param name="cacheGranularity">缓存粒度</param>
        /// <param name="methodinfo">方法信息</param>
        /// <param name="params">方法参数列表</param>
        public void NotifyDataChanged(string cacheGranularity, SyncMethodInfo methodinfo, params object[] @params)
        {
            _provider.NotifyDataChanged(cacheGranularity, methodinfo, @params);
        }

        /// <summary>
        /// 获取数据接收者
        /// </summary>
        /// <param name="strguid"></param>
        /// <returns></returns>
        public object GetReceiver(string strguid)
        {
            return _provider.CacheSyncRegister.GetReceiver(strguid);
        }

        /// <summary>
        /// 添加禁用类型
        /// </summary>
        /// <param name="type"></param>
        public void AddForbiddenType(string type)
        {
            // Forbidden names are compared with SyncMethodInfo.StrGuid, so pass the same string
            // used as the receiver's GUID.
            _provider.AddForbiddenType(type);
        }
    }
}
