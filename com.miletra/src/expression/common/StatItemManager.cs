/*
 * Stores statistic items by integer id and serves their results, optionally from result caches
 * keyed by any object. BuildCache stores each given item's GetResult under the item's UID, which
 * Put assigns; ActiveCache selects one cache, and GetStatResult returns the cached value when
 * present and otherwise calls the item's readData. Typical order is Put, BuildCache,
 * ActiveCache(key), lookups, then ActiveCache(null).
 */
using System.Collections.Generic;
using com.miletra.expression.data;
using com.miletra.expression.executors;

namespace com.miletra.expression.common {
    /// <summary>
    /// 具体计算过程中,可以先都把可以计算的结果计算出来,然后统一执行后续的计算
    /// </summary>
    public class StatResultCache : Dictionary<int, AbstractData> {
    }

    /// <summary>
    /// 统计项管理
    /// </summary>
    public class StatItemManager {
        /// <summary>
        /// 活动缓冲区，如果已经设置了，那么，所有的统计项计算将会延续缓存中的数据
        /// </summary>
        private StatResultCache _activeCache;

        /// <summary>
        /// 统计项集合
        /// </summary>
        private readonly Dictionary<int, StatItem> _items = new Dictionary<int, StatItem>(97);

        /// <summary>
        /// 统计项缓存管理
        /// </summary>
        private readonly Dictionary<object, StatResultCache> _caches = new Dictionary<object, StatResultCache>(50);

        /// <summary>
        /// 获得指定ID的统计项是否存在
        /// </summary>
        public bool Contains(int uid) {
            return _items.ContainsKey(uid);
        }

        /// <summary>
        /// 保存统计项
        /// </summary>
        public void Put(int uid, StatItem item) {
            // The UID is written before Add, so a duplicate uid throws ArgumentException after the
            // item's UID has already been changed.
            item.UID = uid;
            _items.Add(uid, item);
        }

        /// <summary>
        /// 获得统计项合并结果
        /// </summary>
        /// <param name="uid">统计项ID</param>
        public AbstractData GetStatResult(int uid) {
            // 判断缓存中是否存在,如果存在,直接返回缓存结果
            AbstractData result;
            // A cached entry is returned even if the item's data has changed since; with no active
            // cache every call recomputes.
            if (_activeCache != null && _activeCache.TryGetValue(uid, out result)) {
                return result;
            }
            // 在没有缓存数据的情况下获得统计
            var item = _items[uid];
            // An id never passed to Put throws KeyNotFoundException from the lookup above.
            return item.readData();
        }

        /// <summary>
        /// 根据所有的统计项结果建立缓存，cacheKey的具体值无关紧要，仅用于进行区分
        /// </summary>
        /// <param name="cacheKey">缓存项值</param>
        /// <param name="statItems">所包含的统计项</param>
        public void BuildCache(object cacheKey, IEnumerable<StatItem> statItems) {
            StatResultCache cache;
            if (!_caches.TryGetValue(cacheKey, out cache)) {
                cache = new StatResultCache();
                _caches.Add(cacheKey, cache);
            }

            foreach (var item in statItems) {
                // An existing cache for the key is reused, so entries for items not in statItems
                // survive while listed items are overwritten.
                cache[item.UID] = item.GetResult();
            }
        }

        /// <summary>
        /// 获取指定pageId/formulaId的Cache,如果存在,返回该对象,否则新建一个缓存对象
        /// </summary>
        /// <param name="cacheKey">活动的缓存，决定之后的Statistic运算结果【sum,average】是采用缓存里还是重新计算</param>
        public StatResultCache GetCache(object cacheKey) {
            StatResultCache cache;
            if (!_caches.TryGetValue(cacheKey, out cache)) {
                cache = new StatResultCache();
                _caches.Add(cacheKey, cache);
            }

            return cache;
        }

        /// <summary>
        /// 设置活动cache,cacheKey = null 时释放活动的cache
        /// </summary>
        /// <param name="cacheKey">活动的缓存，决定之后的Statistic运算结果【sum,average】是采用缓存里还是重新计算</param>
        public void ActiveCache(object cacheKey) {
            StatResultCache cache;
            // A null or unknown key deactivates caching rather than creating a cache; GetCache or
            // BuildCache must have created it first.
            if (cacheKey != null && _caches.TryGetValue(cacheKey, out cache)) {
                _activeCache = cache;
            } else {
                _activeCache = null;
            }
        }

        /// <summary>
        /// 重置所有缓存区
        /// </summary>
        public void ResetCache() {
            // Only the dictionary is cleared; an active cache stays referenced by _activeCache
            // until ActiveCache is called again.
            _caches.Clear();
        }
    }
}
