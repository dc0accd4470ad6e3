/*
 * Base class for one kind of protected resource. It carries the code, key type, operation set and
 * display data, ordered policy and derive-definition lists, and the optional caches between the
 * authority judgers and a subclass's uncached lookups. Subclasses implement the abstract
 * data-source methods, and the internal cacheGet* methods use the links cache when it exists or
 * call those methods directly. The control string manager is created lazily through
 * createControlStringDAO. Each manager or cache, once created, listens to this category and, when
 * one is set, to the actor change notifier. Subscriptions are added whichever of the two, the
 * notifier or the listener, comes first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.miletra.authority.actors;
using com.miletra.authority.control;

namespace com.miletra.authority.resources
{
    /// <summary>
    ///  定义一组相关资源种类的通用操作、绑定的授权控制量等。
    /// </summary>
    public abstract class ResourceCategory : ResourceChangeNotifier
    {
        /// <summary>
        /// 不包含任何资源的空资源项数组。
        /// </summary>
        protected static readonly IResItem[] EmptyResItems = new IResItem[0];

        /// <summary>
        /// 资源种类标识
        /// </summary>
        public readonly String Code;

        /// <summary>
        /// 资源种类显示标题
        /// </summary>
        protected String title;
        /// <summary>
        /// 业务组名称
        /// </summary>
        protected String businessGroup;
        /// <summary>
        /// 全部可用的作业
        /// </summary>
        protected OperationSet operationSet;
        /// <summary>
        /// 是否可报告组级别的作业
        /// </summary>
        protected bool enableChildrenOperations;
        /// <summary>
        /// 资源关键字类型
        /// </summary>
        public readonly ResourceKeyType KeyType;

        /// <summary>
        /// 用来监听用户id相关更改的监听者,如职责变化、用户变化
        /// </summary>
        private ResourceChangeNotifier actorChangeNotifier;
        /// <summary>
        /// 资源连接缓存
        /// </summary>
        protected ResourceLinksCache linksCache;
        /// <summary>
        /// 匹配条件缓存
        /// </summary>
        protected IResourceLinksCacheConditonal conditionalCache;

        /// <param name="key">资源种类Key.不需要同类去重，不能为空</param>
        /// <param name="keyType">资源种类类型不能为Unknown。</param>
        protected ResourceCategory(String key, ResourceKeyType keyType)
        {
            // The code is not checked here, and register is where a null or empty code is
            // rejected.
            Code = key;
            KeyType = keyType;
            // ListOrder defaults to the code, so categories sort by their code unless a subclass
            // assigns a different value.
            ListOrder = key;
            UsedToSetAuthority = true;
        }

        /// <summary>
        /// 监听用户关键字相关数据改变和授权相关数据改变
        /// </summary>
        /// <param name="notifier"></param>
        internal void SetActorChangeNotifier(ResourceChangeNotifier notifier)
        {
            // The notifier can be set only once. Passing the same instance again does nothing, and
            // passing a different one afterwards throws.
            if (ReferenceEquals(notifier, actorChangeNotifier))
            {
                return;
            }
            if (actorChangeNotifier != null)
            {
                throw new InvalidOperationException("不支持重复赋值");
            }
            actorChangeNotifier = notifier;
            // A manager or cache that already exists is hooked up here. Ones created later
            // subscribe themselves in the ControlStringManager getter and in
            // setEnableControlStringCache.
            if (controlStringManager != null)
            {
                actorChangeNotifier.addResourceChangeListener(controlStringManager.ActorChangeListener);
            }
            if (controlStringCache != null)
            {
                actorChangeNotifier.addResourceChangeListener(controlStringCache.ActorChangeListener);
            }
        }

        /// <summary>
        /// 资源种类排列顺序
        /// </summary>
        public String ListOrder
        {
            get;
            set;
        }

        /// <summary>是否用于授权设置。</summary>
        public bool UsedToSetAuthority
        {
            get;
            protected set;
        }

        /// <summary>资源种类显示标题</summary>
        public String Title
        {
            get { return title; }
        }

        /// <summary>业务组名称</summary>
        public String BusinessGroup
        {
            get { return businessGroup; }
        }

        /// <summary>全部可用的作业</summary>
        public OperationSet OperationSet
        {
            get { return operationSet; }
        }

        private AuthorityJudger _actorJudger;
        public AuthorityJudger ActorJudger {
            get { return _actorJudger; }
            internal set
            {
                // The judger is forwarded only to a manager that already exists.
                _actorJudger = value;
	            if (controlStringManager != null) {
	                controlStringManager.ActorJudger = value;
	            }
            }
        }

        /// <summary>
        /// These are insertion-ordered lists, and the add methods skip an entry that is already
        /// present by Equals, so an index reflects the order in which entries were added.
        /// </summary>
        private ArrayList priorityPolicies = new ArrayList(0);
        private ArrayList standbyPolicies = new ArrayList(0);
        private ArrayList deriveDefinitions = new ArrayList();
        protected AuthorityJudger _resourceJudger;
        public virtual AuthorityJudger ResourceJudger 
        {
            get
            {
                // Without an explicit assignment, the first read builds a judger from the default
                // integration's UserLinkCache and passes it to an existing manager.
                if (_resourceJudger == null)
                {
                    _resourceJudger = new impl.AuthorityJudgerImpl(Integration.Default.UserLinkCache, this);
                    if (controlStringManager != null) 
                    {
                        controlStringManager.ResourceJudger = _resourceJudger;
                    }
                }
                return _resourceJudger;
            }
            internal set
            {
                _resourceJudger = value;
                if (controlStringManager != null)
                {
                    controlStringManager.ResourceJudger = value;
                }
            }
        }

        /// <summary>是否可以报告资源组级别的作业</summary>
        public bool EnableChildrenOperations
        {
            get { return enableChildrenOperations; }
        }

        /// <summary>
        /// 是否启用缓存
        /// </summary>
        public bool EnableLinksCache
        {
            get { return linksCache != null; }
            set
            {
                // Enabling creates the cache and subscribes it to this category's changes, and
                // disabling unsubscribes it and drops it. Setting the current state again does
                // nothing.
                if (value && linksCache == null)
                {
                    linksCache = new ResourceLinksCache(this);
                    addResourceChangeListener(linksCache);
                }
                else if (!value && linksCache != null)
                {
                    removeResourceChangeListener(linksCache);
                    linksCache = null;
                }
            }
        }

        /// <summary>
        /// 是否启用条件组缓存
        /// </summary>
        public bool EnableConditionGroup
        {
            get { return conditionalCache != null; }
            set
            {
                if (value && conditionalCache == null)
                {
                    // Condition groups are stored on top of the links cache, so enabling them
                    // switches the links cache on as well.
                    EnableLinksCache = true;
                    if (linksCache != null)
                    {
                        conditionalCache = GetNewResourceLinksCacheConditonal();
                        addResourceChangeListener(conditionalCache);
                    }
                }
                else if (!value && conditionalCache != null)
                {
                    // Disabling condition groups leaves the links cache enabled.
                    removeResourceChangeListener(conditionalCache);
                    conditionalCache = null;
                }
            }
        }
        /// <summary>
        /// 获取 条件缓存结点
        /// </summary>
        /// <returns></returns>
        protected virtual IResourceLinksCacheConditonal GetNewResourceLinksCacheConditonal()
        {
            // Subclasses can override this to supply an IVersionResourceLinksCacheConditonal,
            // which the date-based cacheGet* overloads require.
            return new ResourceLinksCacheConditonal(this, linksCache);
        }


        /// <summary>
        /// 添加资源的具体作业量策略
        /// </summary>
        /// <param name="policy"></param>
        public void addPriorityPolicy(ResourceCategoryPolicy policy)
        {
            // IndexOf compares by Equals, so an equal policy already in the list is not added a
            // second time.
            if (priorityPolicies.IndexOf(policy) < 0)
            {
                priorityPolicies.Add(policy);
            }
        }

        /// <summary>
        /// 删除资源的具体作业量策略
        /// </summary>
        /// <param name="policy"></param>
        public void removePriorityPolicy(ResourceCategoryPolicy policy)
        {
            priorityPolicies.Remove(policy);
        }

        /// <summary>
        /// 获取控制量策略数量
        /// </summary>
        /// <returns></returns>
        public int PriorityPolicySize
        {
            get { return priorityPolicies.Count; }
        }

        /// <summary>
        /// 获取策略控制量
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ResourceCategoryPolicy getPriorityPolicy(int index)
        {
            // An index outside 0 to PriorityPolicySize - 1 makes ArrayList throw
            // ArgumentOutOfRangeException.
            return (ResourceCategoryPolicy)priorityPolicies[index];
        }


        /// <summary>
        /// 添加备用资源的具体作业量策略
        /// </summary>
        /// <param name="policy"></param>
        public void addStandbyPolicy(ResourceCategoryPolicy policy)
        {
            if (standbyPolicies.IndexOf(policy) < 0)
			{
                standbyPolicies.Add(policy);
			}
        }

        /// <summary>
        /// 删除备用资源的具体作业量策略
        /// </summary>
        /// <param name="policy"></param>
        public void removeStandbyPolicy(ResourceCategoryPolicy policy)
        {
            standbyPolicies.Remove(policy);
        }

        /// <summary>
        /// 获取控制量策略数量
        /// </summary>
        /// <returns></returns>
        public int StandbyPolicySize
        {
            get { return standbyPolicies.Count; }
        }

        /// <summary>
        /// 获取策略控制量
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ResourceCategoryPolicy getStandbyPolicy(int index)
        {
            return (ResourceCategoryPolicy)standbyPolicies[index];
        }

        /// <summary>
        /// 添加资源作业量衍生定义
        /// </summary>
        /// <param name="definition"></param>
        public void addAuthorityDeriveDefinition(ResourceCategoryDerive definition)
        {
			if (deriveDefinitions.IndexOf(definition) < 0)
			{
				deriveDefinitions.Add(definition);
			}
        }

        /// <summary>
        /// 删除资源作业量衍生定义
        /// </summary>
        /// <param name="definition"></param>
        public void removeAuthorityDeriveDefinition(ResourceCategoryDerive definition)
        {
            deriveDefinitions.Remove(definition);
        }

        /// <summary>
        /// 获资源作业量衍生定义数量
        /// </summary>
        /// <returns></returns>
        public int AuthorityDeriveDefinitionSize
        {
            get { return deriveDefinitions.Count; }
        }

        /// <summary>
        /// 获取始于index的衍生定义
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ResourceCategoryDerive getAuthorityDeriveDefinition(int index)
        {
            return (ResourceCategoryDerive)deriveDefinitions[index];
        }


        #region 控制串绑定

        private com.miletra.authority.control.ControlStringCache controlStringCache;
        private com.miletra.authority.control.ControlStringManager controlStringManager = null;

        /// <summary>
        /// 创建用于存取控制串的默认数据库访问对象。
        /// 如果程序的运行环境没有默认的控制量数据库连接信息，则调用本方法时必须指定数据库连接。
        /// 如果使用缺省的控制串数据库，则不要在外部调用此方法。
        /// </summary>
        /// <returns></returns>
        public abstract com.miletra.authority.control.ControlStringDAO createControlStringDAO();

        /// <summary>
        /// 获取用于加载控制串的工具
        /// </summary>
        public virtual com.miletra.authority.control.ControlStringLoader ControlStringLoader
        {
            get { 
                // The cache is preferred when enabled. Otherwise the manager is used, and reading
                // it creates the manager if needed.
                com.miletra.authority.control.ControlStringLoader cache = controlStringCache;
                if (cache == null) {
                    cache = ControlStringManager;
                }
                return cache;
            }
        }

        /// <summary>
        /// 获取控制串缓存
        /// </summary>
        public com.miletra.authority.control.ControlStringLoader ControlStringCache
		{
            get { return controlStringCache; }
		}

        /// <summary>
        /// 控制串管理器
        /// </summary>
        public com.miletra.authority.control.ControlStringManager ControlStringManager
		{
            get {
                if (controlStringManager == null) 
				{
                    // createControlStringDAO is called here only once, on first access, so a
                    // subclass must have its DAO ready by then.
                    controlStringManager = new com.miletra.authority.control.ControlStringManager(createControlStringDAO(), this);
                    addResourceChangeListener(controlStringManager);
                    if (actorChangeNotifier != null) 
					{
                        actorChangeNotifier.addResourceChangeListener(controlStringManager.ActorChangeListener);
                    }
                }
                return controlStringManager;
			}
		}

		/// <summary>
		/// 是否启用控制量串缓存
		/// </summary>
        public bool isEnableControlStringCache() 
		{
            return controlStringCache != null;
		}

		/// <summary>
		///  启用或禁用控制量串。
		///  在禁用状态下，默认取满权限
		/// </summary>
		/// <param name="enableControlStringCache"></param>
        public void setEnableControlStringCache(bool enableControlStringCache) 
		{
            // Disabling removes the cache from this category's listeners and from the actor
            // notifier before dropping it.
            if (!enableControlStringCache)
			{
                if (controlStringCache != null) 
				{
                    removeResourceChangeListener(controlStringCache);
					if (actorChangeNotifier != null) 
					{
						actorChangeNotifier.removeResourceChangeListener(controlStringCache.ActorChangeListener);
					}
                    controlStringCache = null;
				}
            }
            else if (controlStringCache == null)
			{
                // The cache shares the manager's DAO, so enabling it always creates the manager
                // first if none exists.
                controlStringCache = new com.miletra.authority.control.ControlStringCache(ControlStringManager.ControlStringDAO);
                addResourceChangeListener(controlStringCache);
				if (actorChangeNotifier != null) 
				{
					actorChangeNotifier.addResourceChangeListener(controlStringCache.ActorChangeListener);
				}
            }
            // This keeps the manager's cache reference in step with the current state, including
            // null after disabling.
            if (controlStringManager != null) 
			{
                controlStringManager.ControlStringCache = controlStringCache;
            }
        }
        #endregion

        #region 资源关键字操作
		
        /// <param name="resItemKey"></param>
        /// <returns></returns>
        public abstract bool isResGroupKey(System.Object resItemKey);

        /// <summary>
        /// 在数据源中获取资源资源信息（没有缓存）
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <param name="resourceKey"></param>
        /// <returns></returns>
        public abstract IResource getResource(int operatorKey, System.Object resourceKey);

        /// <summary>
        /// 在数据源中获取指定关键字的资源（没有缓存）
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <param name="resGroupKey"></param>
        /// <returns></returns>
        public abstract IResourceGroup getResourceGroup(int operatorKey, System.Object resGroupKey);

        /// <summary>
        /// 在数据源中获取指定条件的全部分级资源项（没有缓存）
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <returns></returns>
        public abstract IResItem[] getRootItems(int operatorKey);

        /// <summary>
        /// 在数据源中获取指定资源项下级全部资源项（没有缓存）
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <param name="resItemKey"></param>
        /// <returns></returns>
        public abstract IResItem[] getChildItems(int operatorKey, Object resItemKey);

        /// <summary>
        /// 在数据源中获取直接链接本资源的资源组URL（没有缓存）
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <param name="resourceGroupsKey"></param>
        public abstract void getResourceLinkGroupsKey(System.Object resourceKey, IList resourceGroupsKey);

        /// <summary>
        /// 在数据源中获取资源组的上级资源组关键字（没有缓存）
        /// </summary>
        /// <param name="resourceGroupsKey"></param>
        /// <param name="parentGroupsKey"></param>
        public abstract void getGroupsParentKey(IList resourceGroupsKey, IList parentGroupsKey);

        /// <summary>
        /// 在数据源中获取包含指定资源项的全部资源（没有缓存）
        /// </summary>
        /// <param name="resItemKeys"></param>
        /// <param name="resourcesKey"></param>
        public abstract void getIncludingResourceKeys(IList resItemKeys, IList resourcesKey);
        #endregion

        #region 缓存操作

        /// <summary>
        /// 获取 Is组 缓存操作
        /// </summary>
        /// <param name="resItemKey"></param>
        /// <returns></returns>
        internal bool cacheGetIsGroupKey(System.Object resItemKey)
        {
            // With the links cache present, the group test uses cached data, and otherwise it goes
            // to the subclass.
            if (linksCache != null)
            {
                return linksCache.isGroup(resItemKey);
            }
            return isResGroupKey(resItemKey);
        }

        /// <summary>
        /// 获取 链接分组Key 用于缓存
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <param name="resourceGroupsKey"></param>
        internal void cacheGetLinkGroupsKey(System.Object resourceKey, IList resourceGroupsKey)
        {
            if (linksCache != null)
            {
                linksCache.getResourceLinkGroups(resourceKey, resourceGroupsKey);
            }
            else
            {
                getResourceLinkGroupsKey(resourceKey, resourceGroupsKey);
            }
            // EnableConditionGroup is true only when conditionalCache is non-null. Matching
            // condition groups are appended after the ordinary linked groups.
            if (EnableConditionGroup)
            {
                conditionalCache.getMatchingConditionGroups(resourceKey, resourceGroupsKey);
            }
        }

        /// <summary>
        /// 获取 链接组的Key 缓存操作
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <param name="resourceGroupsKey"></param>
        /// <param name="date"></param>
        internal void cacheGetLinkGroupsKey(System.Object resourceKey, IList resourceGroupsKey, DateTime date)
        {
            if (linksCache != null)
            {
                linksCache.getResourceLinkGroups(resourceKey, resourceGroupsKey);
            }
            else
            {
                getResourceLinkGroupsKey(resourceKey, resourceGroupsKey);
            }
            if (EnableConditionGroup)
            {
                // A plain conditional cache cannot answer date-based queries, so this throws
                // NotSupportedException. If condition groups are off, the date is not used at all.
                if (!(conditionalCache is IVersionResourceLinksCacheConditonal))
                {
                    throw new NotSupportedException("不支持带版本条件分组缓存查询。");
                }
                ((IVersionResourceLinksCacheConditonal)conditionalCache).getMatchingConditionGroups(resourceKey,
                    resourceGroupsKey, date);
            }
        }

        /// <summary>
        /// 获取 链接组的Key 缓存操作
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <param name="resourceGroupsKey"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        internal void cacheGetLinkGroupsKey(System.Object resourceKey, IList resourceGroupsKey, DateTime fromDate,
                DateTime toDate)
        {
            if (linksCache != null)
            {
                linksCache.getResourceLinkGroups(resourceKey, resourceGroupsKey);
            }
            else
            {
                getResourceLinkGroupsKey(resourceKey, resourceGroupsKey);
            }
            if (EnableConditionGroup)
            {
                // The range overload has the same rule as the single-date overload: condition
                // groups require a versioned conditional cache.
                if (!(conditionalCache is IVersionResourceLinksCacheConditonal))
                {
                    throw new NotSupportedException("不支持带版本条件分组缓存查询。");
                }
                ((IVersionResourceLinksCacheConditonal)conditionalCache).getMatchingConditionGroups(resourceKey,
                         resourceGroupsKey, fromDate, toDate);
            }
        }

        /// <summary>
        /// 获取 分组的父级Key 缓存操作
        /// </summary>
        /// <param name="resourceGroupsKey"></param>
        /// <param name="parentGroupsKey"></param>
        internal void cacheGetGroupsParentKey(IList resourceGroupsKey, IList parentGroupsKey)
        {
            // The links cache answers in place of the subclass's getGroupsParentKey, and the
            // return keeps the uncached call from also running.
            if (linksCache != null)
            {
                linksCache.getGroupsParentKey(resourceGroupsKey, parentGroupsKey);
                return;
            }
            getGroupsParentKey(resourceGroupsKey, parentGroupsKey);
        }

        /// <summary>
        /// 获取 包含的资源key 缓存对象
        /// </summary>
        /// <param name="resItemKeys"></param>
        /// <param name="resourcesKey"></param>
        internal void cacheGetIncludingResourceKeys(IList resItemKeys, IList resourcesKey)
        {
            // For each key, a non-group passes through and an ordinary group is expanded from the
            // links cache. A condition group is expanded by the conditional cache or by
            // getMatchingResources. Without a links cache, the whole list goes to the subclass.
            resourcesKey.Clear();
            IList conditionGroupsKey = new ArrayList();
            if (linksCache != null)
            {
                IEnumerator it = resItemKeys.GetEnumerator();
                while (it.MoveNext())
                {
                    Object resourceGroupKey = it.Current;
                    if (!linksCache.isGroup(resourceGroupKey))
                    {
                        resourcesKey.Add(resourceGroupKey);
                        continue;
                    }
                    if (!linksCache.isConditionGroup(resourceGroupKey))
                    {
                        linksCache.getGroupLinkResources(resourceGroupKey, resourcesKey);
                        continue;
                    }
                    if (conditionalCache != null)
                    {
                        conditionalCache.getMatchingResources(resourceGroupKey, resourcesKey);
                        continue;
                    }
                    // A separate list is used because getMatchingResources clears the list it is
                    // given. Passing resourcesKey directly would wipe the keys collected so far.
                    conditionGroupsKey.Clear();
                    getMatchingResources(resourceGroupKey, conditionGroupsKey);
                    IEnumerator it2 = conditionGroupsKey.GetEnumerator();
                    while (it2.MoveNext())
                    {
                        resourcesKey.Add(it2.Current);
                    }
                }
            }
            else
            {
                getIncludingResourceKeys(resItemKeys, resourcesKey);
            }
        }

        /// <summary>
        /// 获取 包含的资源key 缓存对象
        /// </summary>
        /// <param name="resItemKeys"></param>
        /// <param name="resourcesKey"></param>
        /// <param name="date"></param>
        internal void cacheGetIncludingResourceKeys(IList resItemKeys, IList resourcesKey, DateTime date)
        {
            resourcesKey.Clear();
            IList conditionGroupsKey = new ArrayList();
            if (linksCache != null)
            {
                IEnumerator it = resItemKeys.GetEnumerator();
                while (it.MoveNext())
                {
                    Object resourceGroupKey = it.Current;
                    if (!linksCache.isGroup(resourceGroupKey))
                    {
                        resourcesKey.Add(resourceGroupKey);
                        continue;
                    }
                    if (!linksCache.isConditionGroup(resourceGroupKey))
                    {
                        linksCache.getGroupLinkResources(resourceGroupKey, resourcesKey);
                        continue;
                    }
                    if (conditionalCache != null)
                    {
                        // Here a condition group needs a versioned conditional cache, and a plain
                        // one throws NotSupportedException.
                        if (!(conditionalCache is IVersionResourceLinksCacheConditonal))
                        {
                            throw new NotSupportedException("不支持带版本条件分组缓存查询。");
                        }
                        ((IVersionResourceLinksCacheConditonal)conditionalCache).getMatchingResources(resourceGroupKey,
                                 resourcesKey, date);
                        continue;
                    }
                    // The scratch list protects results already collected from the clearing done
                    // by getMatchingResources. In this fallback, the date is not used.
                    conditionGroupsKey.Clear();
                    getMatchingResources(resourceGroupKey, conditionGroupsKey);
                    IEnumerator it2 = conditionGroupsKey.GetEnumerator();
                    while (it2.MoveNext())
                    {
                        resourcesKey.Add(it2.Current);
                    }
                }
            }
            else
            {
                getIncludingResourceKeys(resItemKeys, resourcesKey);
            }
        }

        /// <summary>
        /// 获取 包含的资源key 缓存对象
        /// </summary>
        /// <param name="resItemKeys"></param>
        /// <param name="resourcesKey"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        internal void cacheGetIncludingResourceKeys(IList resItemKeys, IList resourcesKey, DateTime fromDate, DateTime toDate)
        {
            resourcesKey.Clear();
            IList conditionGroupsKey = new ArrayList();
            if (linksCache != null)
            {
                IEnumerator it = resItemKeys.GetEnumerator();
                while (it.MoveNext())
                {
                    Object resourceGroupKey = it.Current;
                    if (!linksCache.isGroup(resourceGroupKey))
                    {
                        resourcesKey.Add(resourceGroupKey);
                        continue;
                    }
                    if (!linksCache.isConditionGroup(resourceGroupKey))
                    {
                        linksCache.getGroupLinkResources(resourceGroupKey, resourcesKey);
                        continue;
                    }
                    if (conditionalCache != null)
                    {
                        if (!(conditionalCache is IVersionResourceLinksCacheConditonal))
                        {
                            throw new NotSupportedException("不支持带版本条件分组缓存查询。");
                        }
                        ((IVersionResourceLinksCacheConditonal)conditionalCache).getMatchingResources(resourceGroupKey,
                                 resourcesKey, fromDate, toDate);
                        continue;
                    }
                    // This is the same fallback as the other overloads. The date range is not used
                    // when no conditional cache exists.
                    conditionGroupsKey.Clear();
                    getMatchingResources(resourceGroupKey, conditionGroupsKey);
                    IEnumerator it2 = conditionGroupsKey.GetEnumerator();
                    while (it2.MoveNext())
                    {
                        resourcesKey.Add(it2.Current);
                    }
                }
            }
            else
            {
                getIncludingResourceKeys(resItemKeys, resourcesKey);
            }
        }
        #endregion
        #region 条件组扩展
        /// <summary>
        /// 判断 是否匹配条件组
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <param name="conditionGroupKey"></param>
        /// <returns></returns>
        public virtual bool isMatching(Object resourceKey, Object conditionGroupKey)
        {
            // The default matches nothing, so a category without condition groups never reports a
            // match.
            return false;
        }

        /// <summary>
        /// 获取 匹配的资源
        /// </summary>
        /// <param name="conditionGroupKey"></param>
        /// <param name="resourcesKey"></param>
        public virtual void getMatchingResources(Object conditionGroupKey, IList resourcesKey)
        {
            // The default leaves the output empty.
            resourcesKey.Clear();
        }

        /// <summary>
        /// 获取 匹配的条件组
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <param name="conditionGroupsKey"></param>
        public virtual void getMatchingConditionGroups(Object resourceKey, IList conditionGroupsKey)
        {
            // The default reports no condition groups for any resource.
            conditionGroupsKey.Clear();
        }

        #endregion
        #region 其他操作
        /// <summary>
        /// 获取 资源组 扩展
        /// </summary>
        /// <returns></returns>
        public virtual IResourceGroup[] getAllGroups()
        {
            // Categories that do not override this cannot list their groups and throw
            // NotSupportedException.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// 获取资源总数，有些资源不允许显示全部资源需要重写该方法让其返回负整数
        /// </summary>
        public virtual int GetAllResourceCount()
        {
            // A negative count is the default, which marks a category whose total is not reported.
            return -1;
        }

        /// <summary>
        /// 获取 全部资源 响应父类成分委托
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <param name="resources"></param>
        public virtual void GetAllResources(int operatorKey, HashSet<Object> resources)
        {
            // A null root array leaves the set untouched.
            IResItem[] rootItems = this.getRootItems(operatorKey);
            if (rootItems != null)
            {
                DoGetAllResources(operatorKey, rootItems, resources);
            }
        }


        /// <summary>
        /// 递增获取所有资源
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <param name="resItems"></param>
        /// <param name="resources"></param>
        private void DoGetAllResources(int operatorKey, IResItem[] resItems, HashSet<Object> resources)
        {
            for (int i = 0, j = resItems.Length; i < j; i++)
            {
                Object resItemKey = resItems[i].ResKey;
                // Group keys are not collected but are still descended into. Non-group keys go
                // into the HashSet, so a resource reached along several paths is stored once.
                if (!this.cacheGetIsGroupKey(resItemKey))
                {
                    resources.Add(resItemKey);
                }
                // Every item, group or not, is asked for its children, so the walk is depth-first
                // over the whole tree.
                IResItem[] childItems = this.getChildItems(operatorKey, resItemKey);
                if (childItems != null)
                {
                    this.DoGetAllResources(operatorKey, childItems, resources);
                }
            }
        }

        #endregion
    }

}
