/*
 * Caches, for each conditional resource group, the set of resource keys that match its condition,
 * so lookups need not ask the resource category each time. Group keys whose sets are not yet
 * computed wait in unknownGroups, and each of the three lookup methods first calls
 * refreshUnknownGroups, which computes them through the category and empties the queue. The
 * listener methods keep computed sets current: a changed resource is retested against each cached
 * group, a created or modified group drops its set and is queued if conditional, and a deleted
 * group leaves both tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.miletra.lists;

namespace com.miletra.authority.resources {
    internal class ResourceLinksCacheConditonal : com.miletra.authority.resources.IResourceLinksCacheConditonal,ResourceChangeListener {
        
        private ResourceCategory resourceCategory;
        /// <summary>
        /// 存储区分类型下具有匹配信息的资源链接检索条件组。<br/>
        /// 该数组中的每一个元素使用 一个 ResourceT 实例的资源检索条件组的主键值作为 key,该key 映射的值是
        /// 满足该 检索条件组的 ResourceT 实例的主键值的列表。
        /// </summary>
        private Hashtable groupMatchingResources;

        /// <summary>
        /// Values are only placeholders; the keys form the queue of groups whose match sets still
        /// need computing.
        /// </summary>
        private Hashtable unknownGroups = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// 资源链接缓存对象
        /// </summary>
        public ResourceLinksCacheConditonal(ResourceCategory resourceCategory, ResourceLinksCache linksCache) {
            this.resourceCategory = resourceCategory;
            // Filling unknownGroups here means every conditional group starts uncomputed and gets
            // its set on the first lookup.
            linksCache.getConditonalresGroupKeys(unknownGroups);
            groupMatchingResources = Hashtable.Synchronized(new Hashtable(unknownGroups.Count));
        }

        #region ResourceChangeListener 成员

        public void resourceCreated(IResItem resItem, bool isGroup) {
            object key = resItem.ResKey;
            if (!isGroup) {
                // Hashtable.Synchronized guards single calls only, so enumeration holds SyncRoot
                // to keep writers out while the loop runs.
                lock (groupMatchingResources.SyncRoot) {
                    IDictionaryEnumerator iter = groupMatchingResources.GetEnumerator();
                    while (iter.MoveNext()) {
                        object conditonKey = iter.Key;
                        HashSet<object> keys = (HashSet<object>)iter.Value;
                        // Only computed groups are updated; a queued group is later built from
                        // scratch and will include this resource if it matches.
                        if (resourceCategory.isMatching(key, conditonKey)) {
                            keys.Add(key);
                        }
                    }
                }
            } else {
                groupMatchingResources.Remove(key);
                IResourceGroup group = (IResourceGroup)resItem;
                if (group.IsConditional) {
                    // Hashtable.Add throws ArgumentException if the key is already queued;
                    // resourceModified uses the indexer, which tolerates an existing entry.
                    unknownGroups.Add(key, string.Empty);
                }
            }
        }

        public void resourceModified(IResItem resItem, bool isGroup) {
            object key = resItem.ResKey;
            if (!isGroup) {
                lock (groupMatchingResources.SyncRoot) {
                    IDictionaryEnumerator iter = groupMatchingResources.GetEnumerator();
                    while (iter.MoveNext()) {
                        object conditonKey = iter.Key;
                        HashSet<object> keys = (HashSet<object>)iter.Value;
                        // Example: if r1 sat in G1's set and now matches G2 but not G1, it is
                        // removed from G1's set and added to G2's; HashSet makes a repeat add or a
                        // missing remove harmless.
                        if (resourceCategory.isMatching(key, conditonKey)) {
                            keys.Add(key);
                        } else {
                            keys.Remove(key);
                        }
                    }
                }
            } else {
                groupMatchingResources.Remove(key);
                IResourceGroup group = (IResourceGroup)resItem;
                if (group.IsConditional) {
                    unknownGroups[key] = string.Empty;
                }
            }
        }

        public void resourceDeleted(object resItemKey, bool isGroup) {
            if (!isGroup) {
                lock (groupMatchingResources.SyncRoot) {
                    IDictionaryEnumerator iter = groupMatchingResources.GetEnumerator();
                    while (iter.MoveNext()) {
                        HashSet<object> keys = (HashSet<object>)iter.Value;
                        keys.Remove(resItemKey);
                    }
                }
            } else {
                groupMatchingResources.Remove(resItemKey);
                unknownGroups.Remove(resItemKey);
            }
        }

        public void resourceLinkCreated(Object resourceKey, Object resGroupKey) {
            //不做任何处理
        }

        public void resourceLinkDeleted(Object resourceKey, Object resGroupKey) {
            //不做任何处理
        }

        public void clearUserCaches(int userKey) {
        }

        #endregion

        #region ResourcesManager 成员

        /// <summary>
        /// 刷新未知类型的资源组
        /// </summary>
        private void refreshUnknownGroups() {
            //找出未知类型（动态）的资源组，并转换为已知类型资源组（非动态），且占位对应的 除了key之外的其它属性
            lock (unknownGroups.SyncRoot) {
                // Each queued key gets a complete fresh set from the category, replacing any
                // stored set for it.
                System.Collections.IEnumerator iter = unknownGroups.Keys.GetEnumerator();
                while (iter.MoveNext()) {
                    object conditonKey = iter.Current;
                    PagedArrayList resourceList = new PagedArrayList();
                    resourceCategory.getMatchingResources(conditonKey, resourceList);
                    HashSet<object> itemKeys = new HashSet<object>();
                    foreach (object o in resourceList) {
                        itemKeys.Add(o);
                    }
                    groupMatchingResources[conditonKey] = itemKeys;
                }
                // Clearing after the loop avoids changing the table while its enumerator is live.
                unknownGroups.Clear();
            }
        }
        public bool isMatching(object resourceKey, object conditionGroupKey) {
            // Pending groups are computed before the lookup so a newly queued group is not read as
            // absent.
            if (unknownGroups.Count > 0) {
                refreshUnknownGroups();
            }
            HashSet<object> itemKeys = (HashSet<object>)groupMatchingResources[conditionGroupKey];
            // The cast yields null for a key that is not a conditional group, and false is then
            // returned. getMatchingResources handles this case by returning
            // nothing.
            return itemKeys != null && itemKeys.Contains(resourceKey);
        }

        public void getMatchingResources(object conditionGroupKey, IList resourcesKey) {
            if (unknownGroups.Count > 0) {
                refreshUnknownGroups();
            }
            // A key with no cached set yields null and leaves resourcesKey untouched.
            HashSet<object> keys = (HashSet<object>)groupMatchingResources[conditionGroupKey];
            if (keys != null) {
                // Locks the table's SyncRoot, which the listener methods also use.
                lock (groupMatchingResources.SyncRoot) {
                    System.Collections.IEnumerator iter = keys.GetEnumerator();
                    while (iter.MoveNext()) {
                        resourcesKey.Add(iter.Current);
                    }
                }
            }
        }

        /// <summary>
        /// The given set itself becomes the cached set, and dropping the key from the queue keeps a
        /// later refresh from overwriting it.
        /// </summary>
        public void setMatchingResources(object conditionGroupKey, HashSet<object> resourcesKey) {
            groupMatchingResources[conditionGroupKey] = resourcesKey;
            unknownGroups.Remove(conditionGroupKey);
        }

        /// <summary>
        /// Reverse lookup scanning every cached set; e.g. G1 {r1, r2} and G2 {r2} give G1 and G2
        /// for r2.
        /// </summary>
        public void getMatchingConditionGroups(object resourceKey, IList conditionGroupsKey) {
            if (unknownGroups.Count > 0) {
                refreshUnknownGroups();
            }
            lock (groupMatchingResources.SyncRoot) {
                IDictionaryEnumerator iter = groupMatchingResources.GetEnumerator();
                while (iter.MoveNext()) {
                    HashSet<object> keys = (HashSet<object>)iter.Value;
                    if (keys.Contains(resourceKey)) {
                        conditionGroupsKey.Add(iter.Key);
                    }
                }
            }
        }

        #endregion
    }
}
