/*
 * Caches, for one resource category, which keys are groups, each group's parent and whether it is
 * conditional, plus two lazily filled link indexes: the groups each resource directly belongs to
 * and the resources each group contains. Group parents and flags are loaded from the category's
 * groups in the constructor and kept current by the resourceCreated, resourceModified and
 * resourceDeleted callbacks. The link indexes are filled from the category on first lookup, and
 * the link callbacks update only entries already cached. All four tables are synchronized
 * Hashtables, and each cached HashSet is locked whenever it is read or changed.
 */
using System;

using System.Collections;
using System.Collections.Generic;

namespace com.miletra.authority.resources
{
    /// <summary>
    /// 资源链接表的缓存。
    /// </summary>
    public sealed class ResourceLinksCache : ResourceChangeListener
    {
        /// <summary>
        /// Stored as the value in groupIsCondition, where only the presence of a key matters.
        /// </summary>
        private static readonly object NO_USE = new object();

        private ResourceCategory resourceCategory;

        private Hashtable groupParents;		    //资源组的父级资源组。KEY-->资源组的主关键字，VALUE--父级资源组的主关键字
        private Hashtable groupIsCondition;	    //资源组的标识。key-->资源组的主关键字，value-->foolObject,必须的
        private Hashtable resourceLinkGroups;	//资源的上级资源组资源的集合，KEY-->资源的主关键字HashSet<父节点资源GroupIds>
        private Hashtable groupLinkResources;	//资源组内的资源列表，KEY-->资源组的主关键字，VALUE-->资源的集合

        public ResourceLinksCache(ResourceCategory resourceCategory)
        {
            this.resourceCategory = resourceCategory;

            //--为了外部加载器选择
            IResourceGroup[] allGroups = resourceCategory.getAllGroups();
            // A null group array gives capacity 0, so the tables start empty and the loop is
            // skipped. The resource index is sized at thirty entries per group.
            int capacity = allGroups == null ? 0 : allGroups.Length;
            groupParents = Hashtable.Synchronized(new Hashtable(capacity));
            groupIsCondition = Hashtable.Synchronized(new Hashtable(capacity / 2));
            resourceLinkGroups = Hashtable.Synchronized(new Hashtable(capacity * 30));
            groupLinkResources = Hashtable.Synchronized(new Hashtable(capacity));
            //--
            for (int cnt = 0; cnt < capacity; cnt++)
            {
                Object resKey = allGroups[cnt].ResKey;
                Object parentKey = allGroups[cnt].ParentGroupKey;
                // Every group is stored here even when its parent key is null, so isGroup can rely
                // on this table's key set alone.
                groupParents[resKey] = parentKey;
                if (allGroups[cnt].IsConditional)
                {
                    groupIsCondition[resKey] = NO_USE;
                }
            }

        }

        #region ResourceChangeListener 成员

        public void resourceCreated(IResItem resItem, bool isGroup)
        {
            // Resource creations are not recorded; a new resource enters the link indexes only
            // when it is first looked up.
            if (isGroup)
            {
                IResourceGroup resGroup = (IResourceGroup)resItem;
                Object resKey = resGroup.ResKey;
                Object parentKey = resGroup.ParentGroupKey;
                groupParents[resKey] = parentKey;
                if (resGroup.IsConditional)
                {
                    groupIsCondition[resKey] = NO_USE;
                }
            }
        }

        public void resourceModified(IResItem resItem, bool isGroup)
        {
            if (isGroup)
            {
                IResourceGroup resGroup = (IResourceGroup)resItem;
                Object resKey = resGroup.ResKey;
                Object parentKey = resGroup.ParentGroupKey;
                groupParents[resKey] = parentKey;
                // Unlike resourceCreated, this also clears the flag when a group is no longer
                // conditional.
                if (resGroup.IsConditional)
                {
                    groupIsCondition[resKey] = NO_USE;
                }
                else
                {
                    groupIsCondition.Remove(resKey);
                }
            }
        }

        public void resourceDeleted(object resItemKey, bool isGroup)
        {
            if (!isGroup)
            {
                // A deleted resource loses its own entry and is removed from every cached group
                // set. The table's SyncRoot is held while enumerating, the same lock the
                // synchronized wrapper takes for writes, so no write changes the table mid-scan.
                resourceLinkGroups.Remove(resItemKey);
                lock (groupLinkResources.SyncRoot)
                {
                    IDictionaryEnumerator enum1 = groupLinkResources.GetEnumerator();
                    while (enum1.MoveNext())
                    {
                        HashSet<object> resItemKeys = (HashSet<object>)enum1.Value;
                        lock (resItemKeys)
                        {
                            resItemKeys.Remove(resItemKey);
                        }
                    }
                }
            }
            else
            {
                // A deleted group loses its parent and flag entries and is removed from every
                // cached resource's group set. Its own content set is then dropped.
                groupParents.Remove(resItemKey);
                groupIsCondition.Remove(resItemKey);
                lock (resourceLinkGroups.SyncRoot)
                {
                    IDictionaryEnumerator enum2 = resourceLinkGroups.GetEnumerator();
                    while (enum2.MoveNext())
                    {
                        HashSet<object> groupIds = (HashSet<object>)enum2.Value;
                        lock (groupIds)
                        {
                            groupIds.Remove(resItemKey);
                        }
                    }
                }
                groupLinkResources.Remove(resItemKey);
            }
        }

        public void resourceLinkCreated(object resourceKey, object resGroupKey)
        {
            //--更新资源的级联关系
            HashSet<object> groupIds = (HashSet<object>)resourceLinkGroups[resourceKey];
            // Only a resource whose groups are already cached is updated; an uncached one is
            // loaded from the category on its next lookup.
            if (groupIds != null)
            {
                lock (groupIds)
                {
                    groupIds.Add(resGroupKey);
                }
            }
            //--更新资源组内包含资源
            HashSet<object> resourceKeys = (HashSet<object>)groupLinkResources[resGroupKey];
            // Likewise, only a group whose contents are already cached gets the new resource
            // added.
            if (resourceKeys != null)
            {
                lock (resourceKeys)
                {
                    resourceKeys.Add(resourceKey);
                }
            }
        }

        public void resourceLinkDeleted(object resourceKey, object resGroupKey)
        {
            //--更新资源的级联关系
            HashSet<object> groupIds = (HashSet<object>)resourceLinkGroups[resourceKey];
            // As in resourceLinkCreated, entries not yet cached are left alone and will be loaded
            // from the category when first needed.
            if (groupIds != null)
            {
                lock (groupIds)
                {
                    groupIds.Remove(resGroupKey);
                }
            }
            //--更新资源组内包含资源
            HashSet<object> resourceKeys = (HashSet<object>)groupLinkResources[resGroupKey];
            if (resourceKeys != null)
            {
                lock (resourceKeys)
                {
                    resourceKeys.Remove(resourceKey);
                }
            }
        }


        /// <summary>
        /// None of the tables is keyed by user, so there is nothing to clear.
        /// </summary>
        public void clearUserCaches(int userKey)
        {
        }

        #endregion

        #region 外部接口

        /// <summary>
        /// 判断指定的<paramref>resItemKey</paramref>对应的是不是资源组。
        /// </summary>
        /// <param name="resItemKey">主关键字</param>
        /// <returns><c>true</c>是资源组，<c>false</c>－－不是资源组。</returns>
        public bool isGroup(object resItemKey)
        {
            // A key counts as a group exactly when it is in groupParents; plain resources never
            // enter that table.
            return groupParents.ContainsKey(resItemKey);
        }

        /// <summary>
        /// 返回指定的资源组Id的父级资源组Key。
        /// </summary>
        /// <param name="resGroupKey">资源组Key。一定是指向一个资源组</param>
        /// <returns>父级资源组的Key</returns>
        public Object getGroupParent(Object resGroupKey)
        {
            // Returns null both for a root group and for a key that is not a group, because
            // Hashtable's indexer yields null for a missing key.
            return groupParents[resGroupKey];
        }

        /// <summary>
        /// 返回指定资源组的父资源组Key列表。当指定资源组没有父亲时，对应的父资源组Key为null
        /// </summary>
        /// <param name="resourceGroupsKey">指定的资源组的Key列表</param>
        /// <param name="parentGroupsKey">父资源组的返回值列表</param>
        public void getGroupsParentKey(IList resourceGroupsKey, IList parentGroupsKey)
        {
            // The output is cleared and then filled position by position, so parentGroupsKey[i]
            // belongs to resourceGroupsKey[i]. A null input key is answered with null directly,
            // because Hashtable throws on a null key.
            parentGroupsKey.Clear();
            for (int cnt = 0, size = resourceGroupsKey.Count; cnt < size; cnt++)
            {
                Object key = resourceGroupsKey[cnt];
                if (key == null)
                {
                    parentGroupsKey.Add(null);
                }
                else
                {
                    parentGroupsKey.Add(groupParents[key]);
                }
            }
        }

        /// <summary>
        /// 判断指定的资源是不是一个条件资源组
        /// </summary>
        /// <param name="resGroupKey">主关键字</param>
        /// <returns><c>true</c>－－是条件资源组，<c>false</c>－－不是条件资源组</returns>
        public bool isConditionGroup(Object resGroupKey)
        {
            return groupIsCondition.ContainsKey(resGroupKey);
        }

        /// <summary>
        /// 返回所有未知的资源组有哪些
        /// </summary>
        /// <param name="unknownGroups">KEY-->资源ID，VALUE--FooObject</param>
        public void getConditonalresGroupKeys(Hashtable unknownGroups)
        {
            // The lock keeps the flag table steady during the copy. unknownGroups must not already
            // hold any of these keys, or Add throws ArgumentException partway through.
            lock (groupIsCondition.SyncRoot)
            {
                IDictionaryEnumerator enum1 = groupIsCondition.GetEnumerator();
                while (enum1.MoveNext())
                {
                    unknownGroups.Add(enum1.Key, enum1.Value);
                }
            }
        }


        /// <summary>
        /// 查找资源的直属资源组Key列表
        /// </summary>
        /// <param name="resourceKey">资源的主关键字值</param>
        /// <param name="groupsKey">用于返回的资源组Key列表</param>
        public void getResourceLinkGroups(Object resourceKey, IList groupsKey)
        {
            HashSet<object> groupIds = (HashSet<object>)resourceLinkGroups[resourceKey];
            // On a miss, the direct groups are read from the category and stored, so later calls
            // and the link callbacks work on that same set.
            if (groupIds == null)
            {
                List<object> oCurentLinks = new List<object>(4);
                resourceCategory.getResourceLinkGroupsKey(resourceKey, oCurentLinks);
                groupIds = new HashSet<object>(oCurentLinks);
                resourceLinkGroups[resourceKey] = groupIds;
            }
            // Link updates lock the set, so the enumeration holds the same lock.
            lock (groupIds)
            {
                System.Collections.IEnumerator enum1 = groupIds.GetEnumerator();
                while (enum1.MoveNext())
                {
                    // Keys are appended to groupsKey without clearing it first, unlike
                    // getGroupsParentKey.
                    groupsKey.Add(enum1.Current);
                }
            }
        }

        /// <summary>
        /// 查找指定资源组内的资源列表。
        /// </summary>
        /// <param name="resGroupKey">资源组的主关键字</param>
        /// <param name="resourcesKey">用于返回的资源列表</param>
        public void getGroupLinkResources(Object resGroupKey, IList resourcesKey)
        {
            HashSet<object> resourcesKeyCache = (HashSet<object>)groupLinkResources[resGroupKey];
            if (resourcesKeyCache == null)
            {
                // getIncludingResourceKeys takes a list of groups, so the single group key is
                // wrapped in a one-item list.
                ArrayList oGroup = new ArrayList(1);
                oGroup.Add(resGroupKey);
                List<object> oContents = new List<object>(20);
                resourceCategory.getIncludingResourceKeys(oGroup, oContents);
                resourcesKeyCache = new HashSet<object>(oContents);
                groupLinkResources[resGroupKey] = resourcesKeyCache;
            }

            // The same lock is taken by the link and delete callbacks. Keys are appended without
            // clearing resourcesKey, and a HashSet gives no order.
            lock (resourcesKeyCache)
            {
                System.Collections.IEnumerator enum1 = resourcesKeyCache.GetEnumerator();
                while (enum1.MoveNext())
                {
                    resourcesKey.Add(enum1.Current);
                }
            }
        }

        #endregion 
    }
}
