/*
 * Decides how a data-change notification is applied: either by calling a method on a locally
 * registered receiver through reflection, or by handing it to an external notifier meant for the
 * cluster. The register maps GUID strings to receiver objects. The notifier, the cluster switch
 * and the forbidden list together steer each call. A GUID in the forbidden list is handled locally
 * even when cluster notification is on.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CaltaFen.JavaLib.src.CacheSynchronization;

namespace CaltaFen.JavaLib.CacheSynchronization
{
    /// <summary>
    /// 提供缓存刷新通知的方法
    /// 这个方法需要程序使用者自己实现，本方法不提供数据刷新方法
    /// </summary>
    internal class CacheSynchronizationProvider
    {
        private IDataChangedNotifier _dataChangeNotifer;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="notifier"></param>
        public CacheSynchronizationProvider(IDataChangedNotifier notifier)
            : this(notifier, new DefaultCacheSyncRegister())
        {
        }

        /// <summary>
        /// 缓存禁止类型
        /// 禁用类型在分布式环境下不会同步，只会用于本地缓存刷新
        /// </summary>
        private IList<string> _forbiddenCacheTypes = new List<string>();
        
        /// <summary>
        /// The other constructors chain here; a null register makes every NotifyDataChanged call
        /// throw.
        /// </summary>
        public CacheSynchronizationProvider(IDataChangedNotifier notifier, ICacheSyncRegister register)
        {
            _dataChangeNotifer = notifier;
            CacheSyncRegister = register;
        }

        /// <summary>
        /// 无参构造函数
        /// 默认使用字典保存注册类，在远程和集群环境下不会监听变化来同步
        /// </summary>
        public CacheSynchronizationProvider()
            : this(null, new DefaultCacheSyncRegister())
        {
        }

        /// <summary>
        /// 设置刷新数据通知
        /// </summary>
        /// <param name="notifier"></param>
        public void SetDataChangedNotifier(IDataChangedNotifier notifier)
        {
            _dataChangeNotifer = notifier;
        }

        /// <summary>
        /// 注册器，保存所有的已注册类和GUID，可修改保存方式
        /// </summary>
        public ICacheSyncRegister CacheSyncRegister { get; private set; }

        /// <summary>
        /// 添加禁用类型
        /// </summary>
        /// <param name="typeName"></param>
        public void AddForbiddenType(string typeName)
        {
            // Duplicates are skipped; Contains is a case-sensitive ordinal string match.
            if (!_forbiddenCacheTypes.Contains(typeName))
                _forbiddenCacheTypes.Add(typeName);
        }

        /// <summary>
        /// 通知其他服务器
        /// </summary>
        public bool NotifyToCluster { get; set; }

        /// <summary>
        /// 数据改变时通知刷新缓存方法
        /// </summary>
        /// <param name="cacheGranularity">缓存粒度</param>
        /// <param name="methodinfo">需要刷新的方法信息</param>
        /// <param name="params">参数列表</param>
        internal void NotifyDataChanged(string cacheGranularity, SyncMethodInfo methodinfo, object[] @params)
        {
            if (CacheSyncRegister == null)
            {
                throw new SynchronizationException("未实现缓存同步注册器！");
            }
            // Example: with NotifyToCluster true and methodinfo.StrGuid in the forbidden list, the
            // receiver is invoked locally and the notifier is never consulted; with the GUID
            // absent and no notifier set, a SynchronizationException is thrown.
            if (NotifyToCluster)
            {
                if (_forbiddenCacheTypes.Contains(methodinfo.StrGuid))
                {
                    SynchronizeLocalCache(methodinfo, @params);
                    return;
                }

                if (_dataChangeNotifer == null)
                {
                    throw new SynchronizationException("未实现集群间数据改变通知器");
                }

                // In cluster mode this method does not invoke the local receiver itself.
                _dataChangeNotifer.NotifyDataChanged(cacheGranularity, methodinfo, @params);
            }
            else
            {
                SynchronizeLocalCache(methodinfo, @params);
            }
        }

        private void SynchronizeLocalCache(SyncMethodInfo methodinfo, params object[] @params)
        {
            object obj = CacheSyncRegister.GetReceiver(methodinfo.StrGuid);
            // Thrown outside the try, so a missing receiver is not rewrapped as an invocation
            // failure.
            if (obj == null)
                throw new SynchronizationException(string.Format("未注册同步类型 {0} 实例对象", methodinfo.StrGuid));
            try
            {
                // The @params must match an overload of the named method under the given
                // BindingFlags; any failure, including one thrown by the method itself, becomes a
                // SynchronizationException with the original as inner exception.
                obj.GetType().InvokeMember(methodinfo.MehthodName, methodinfo.BindingFlags, null, obj, @params);
            }
            catch (Exception e)
            {
                throw new SynchronizationException("同步本地对象失败", e);
            }
        }
    }
}
