/*
 * Defines the authority resource category for query modals and their groups, one instance per
 * function type (query, custom data-input or report), along with a sharing policy and the
 * operation set. A modal's key is its positive id and a group's key is the complement of its id.
 * Each key may arrive as a boxed int or as any object whose text parses as an int. Tree lookups go
 * through the cache's Contoller and are filtered by funType. The constructor registers
 * QueryModalSharePolicy, which grants Read to items marked shared and recomputes that set from the
 * cache on every call.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using com.miletra.authority;
using com.miletra.authority.control;
using com.miletra.authority.resources;
using CaltaFen.ROL.Authority;
using CaltaFen.ROL.Query.DataAccess.Cache;

namespace CaltaFen.ROL.Query.DataAccess.Authority
{
    public class QueryModalResourceCategory : ResourceCategory
    {
        /// <summary>
        /// 查询模板的资源类别编码
        /// </summary>
        public const string ModalCategoryCode = "sys_querymodals";

        /// <summary>
        /// 查询模板的资源类别标题
        /// </summary>
        public const string ModalCategoryTitle = "查询模板";


        public const string CustomDataInputModalCategoryCode = "sys_customdatainputmodals";

        public const string CustomDataInputModalCategoryTitle = "自定义录入模板";


        public const string ReportModalCategoryCode = "sys_reportmodals";

        public const string ReportModalCategoryTitle = "数据报告模板";

        #region 函数

        /// <summary>
        /// Maps the function type to a category code: 0 is query modals, 1 is custom data-input
        /// modals, 2 is report modals, and any other value returns null.
        /// </summary>
        public static string GetModalCategoryCode(int funType)
        {
            switch (funType)
            {
                case 0:
                    return ModalCategoryCode;
                case 1:
                    return CustomDataInputModalCategoryCode;
                case 2:
                    return ReportModalCategoryCode;
                default:
                    return null;
            }
        }

        #endregion

        private readonly QueryDefinitionCache _queryCache;
        /// <summary>
        /// Fixed at construction. It is passed to every root, child and group-content lookup, and
        /// to the share policy.
        /// </summary>
        private int _funType;

        /// <summary>
        /// A cacheLevel of 4 or more enables the control-string cache. The share policy receives
        /// this category as its owner, so its exceptions can name the category's Title.
        /// </summary>
        public QueryModalResourceCategory(QueryDefinitionCache cache, int cacheLevel, string categoryCode, string categoryTitle, int funType)
            : base(categoryCode, ResourceKeyType.Integer)
        {
            this._queryCache = cache;
            this._funType = funType;

            this.title = categoryTitle;
            this.businessGroup = null;
            this.operationSet = new QueryModalOperations();
            this.enableChildrenOperations = false;

            this.EnableLinksCache = false;
            this.EnableConditionGroup = false;

            setEnableControlStringCache(cacheLevel >= 4);
            addPriorityPolicy(new QueryModalSharePolicy(cache, funType, this));
        }

        public override ControlStringDAO createControlStringDAO()
        {
            return new ControlStringDAOImpl(Code, ResourceKeyType.Integer);
        }

        #region 资源目录或资源树结构

        public override IResource getResource(int operatorKey, object resourceKey)
        {
            int id;
            // A non-int key is converted through its text. A null key becomes the empty string,
            // which int.Parse rejects with a FormatException, as it does any non-numeric text.
            if (resourceKey is int)
            {
                id = (int)resourceKey;
            }
            else
            {
                id = int.Parse(resourceKey != null ? resourceKey.ToString() : string.Empty);
            }
            // The modal is found through the cache directly here, while group and tree lookups go
            // through its Contoller.
            return _queryCache.FindQueryModalDefine(id);
        }

        public override IResourceGroup getResourceGroup(int operatorKey, object resGroupKey)
        {
            int id;
            if (resGroupKey is int)
            {
                // Group keys are complemented back to ids, so key -6 (or the text "-6") gives
                // group 5.
                id = ~((int)resGroupKey);
            }
            else
            {
                id = ~(int.Parse(resGroupKey != null ? resGroupKey.ToString() : string.Empty));
            }
            return _queryCache.Contoller.FindModalGroupById(id);
        }

        public override bool isResGroupKey(object resItemKey)
        {
            int key;
            if (resItemKey is int)
            {
                key = (int)resItemKey;
            }
            else
            {
                key = int.Parse(resItemKey != null ? resItemKey.ToString() : string.Empty);

            }
            // Only the sign decides: negative keys are groups, and zero or positive keys are not.
            return key < 0;
        }

        /// <summary>
        /// 获取根查询模板对象
        /// </summary>
        /// <param name="operatorKey">操作人</param>
        /// <returns>查询模板对象数组</returns>
        public override IResItem[] getRootItems(int operatorKey)
        {
            List<QueryModalGroup> grougList = _queryCache.Contoller.GetRootQueryModalGroups(_funType);
            List<QueryModalDefine> modalList = _queryCache.Contoller.GetRootQueryModals(_funType);
            // Either list may be null, and a null list then counts as empty.
            int grougCount = grougList != null ? grougList.Count : 0;
            int modalCount = modalList != null ? modalList.Count : 0;
            IResItem[] roots = new IResItem[grougCount + modalCount];
            for (int i = 0; i < grougCount; ++i)
            {
                QueryModalGroup define = grougList[i];
                // Root entries are new QueryTaskResourceGroup objects that hold only a key and a
                // title, even for modals. Groups come first with key ~ID, then modals with their
                // plain ID; group 5 and modal 8 give keys -6 and 8 at indexes 0 and 1.
                roots[i] = new QueryTaskResourceGroup { ResKey = ~define.ID, Title = define.Title };
            }
            for (int i = 0; i < modalCount; ++i)
            {
                QueryModalDefine define = modalList[i];
                roots[i + grougCount] = new QueryTaskResourceGroup { ResKey = define.ID, Title = define.Title };
            }

            return roots;
        }

        private static IResItem[] ToArray(IList<QueryModalGroup> groups, ICollection<QueryModalDefine> modals)
        {
            int count = (groups != null ? groups.Count : 0) + (modals != null ? modals.Count : 0);
            IResItem[] result = new IResItem[count];
            int i = 0;
            if (groups != null) foreach (var o in groups) result[i++] = o;
            if (modals != null) foreach (var o in modals) result[i++] = o;
            return result;
        }

        public override IResItem[] getChildItems(int operatorKey, object resItemKey)
        {
            int id;
            if (resItemKey is int)
            {
                id = ~((int)resItemKey);
            }
            else
            {
                id = ~(int.Parse(resItemKey != null ? resItemKey.ToString() : string.Empty));
            }
            // Only negative group keys decode to a positive id, so modal keys and key 0 return
            // EmptyResItems without calling the cache.
            if (id <= 0)
            {
                return EmptyResItems;
            }

            List<QueryModalGroup> childG = _queryCache.Contoller.GetChildQueryModalGroups(id, _funType);
            List<QueryModalDefine> childC = _queryCache.Contoller.GetQueryModalByGroupID(id, _funType);


            return ToArray(childG, childC);
        }

        public override void getResourceLinkGroupsKey(object resourceKey, IList resourceGroupsKey)
        {
            int id;
            if (resourceKey is int)
            {
                id = (int)resourceKey;
            }
            else
            {
                id = int.Parse(resourceKey != null ? resourceKey.ToString() : string.Empty);
            }

            QueryModalGroup group = null;
            // A group key adds the ResKey of the group found by its own id. A modal key adds the
            // ResKey of the group found from the modal's GroupId. If either lookup returns null,
            // nothing is added.
            if (isResGroupKey(id))
            {
                group = _queryCache.Contoller.FindModalGroupById(~id);
            }
            else
            {
                QueryModalDefine define = _queryCache.Contoller.FindQueryModalById(id);
                if (define != null)
                {
                    group = _queryCache.Contoller.FindModalGroupById(define.GroupId);
                }
            }
            if (group != null)
            {
                resourceGroupsKey.Add(group.ResKey);
            }
        }

        /// <summary>
        /// 获取查询模板树UIkey集合
        /// </summary>
        /// <param name="resourceGroupsKey">目录key集合</param>
        /// <param name="parentGroupsKey">被修改后的目录key集合</param>
        public override void getGroupsParentKey(IList resourceGroupsKey, IList parentGroupsKey)
        {
            Debug.Assert(resourceGroupsKey != null);

            // Cleared first, then filled with one entry per input key, using null for a missing
            // group, so both lists stay aligned by index.
            parentGroupsKey.Clear();

            for (int i = 0, count = resourceGroupsKey.Count; i < count; ++i)
            {
                object resKey = resourceGroupsKey[i];
                int groupId;
                if (resKey is int)
                {
                    groupId = ~((int)resKey);
                }
                else
                {
                    groupId = ~(int.Parse(resKey != null ? resKey.ToString() : string.Empty));
                }

                QueryModalGroup group = _queryCache.Contoller.FindModalGroupById(groupId);
                parentGroupsKey.Add(group == null ? null : group.ParentGroupKey);
            }
        }

        public override void getIncludingResourceKeys(IList resItemKeys, IList resourcesKey)
        {
            resourcesKey.Clear();
            foreach (object resourceKey in resItemKeys)
            {
                int resItemKey;
                if (resourceKey is int)
                {
                    resItemKey = (int)resourceKey;
                }
                else
                {
                    resItemKey = int.Parse(resourceKey != null ? resourceKey.ToString() : string.Empty);
                }
                // Positive keys are modals and are added as the original object, not the parsed
                // int. Zero or negative keys are groups, and each is replaced by the ResKey of
                // every modal the controller returns for that group and funType.
                if (resItemKey > 0)
                { //资源
                    resourcesKey.Add(resourceKey);
                }
                else
                { //目录
                    List<QueryModalDefine> lstDefine = _queryCache.Contoller.GetQueryModalByGroupID(~resItemKey, _funType);
                    if (lstDefine != null)
                    {
                        foreach (QueryModalDefine define in lstDefine)
                        {
                            resourcesKey.Add(define.ResKey);
                        }
                    }
                }
            }
        }
        #endregion
    }


    /// <summary>
    /// 查询方案共享策略
    /// </summary>
    public class QueryModalSharePolicy : ResourceCategoryPolicy
    {
        private QueryDefinitionCache cache;
        private int funType;
        private readonly ResourceCategory _owner;

        public QueryModalSharePolicy(QueryDefinitionCache cache, int funType, ResourceCategory owner)
        {
            this.cache = cache;
            this.funType = funType;
            this._owner = owner;
        }

        /// <summary>
        /// One node of the share tree. Share starts false and is set only by SetShare. Child holds
        /// the group's modals and subgroups.
        /// </summary>
        private class TreeItem
        {
            public object Key;
            public QueryModalShareType ShareType;
            public bool Share = false;
            public List<TreeItem> Child = new List<TreeItem>();

            public TreeItem(object key, QueryModalShareType shareType)
            {
                this.Key = key;
                this.ShareType = shareType;
            }
        }

        /// <summary>
        /// Holds the key of every item SetShare marks as shared. It is replaced with a new set at
        /// the start of each Read computation, before SetShare adds to it. As a field, it is shared
        /// by all calls on this policy instance.
        /// </summary>
        HashSet<object> hash;

        /// <summary>
        /// Builds a group's subtree by recursion. The group's modals are added first as leaves,
        /// then one subtree for each child group, so the tree depth follows group nesting.
        /// </summary>
        private TreeItem GetTree(QueryModalGroup group)
        {
            TreeItem tGroup = new TreeItem(group.ResKey, group.ShareType);
            List<QueryModalDefine> modalList = cache.GetQueryModalsByGroupID(group.ID, funType);
            foreach (var modal in modalList)
            {
                tGroup.Child.Add(new TreeItem(modal.ResKey, modal.ShareType));
            }
            List<QueryModalGroup> groupList = cache.GetChildQueryModalGroups(group.ID, funType);
            foreach (var childGroup in groupList)
            {
                tGroup.Child.Add(GetTree(childGroup));
            }

            return tGroup;
        }

        /// <summary>
        /// Walks the tree top-down, so a parent's Share is settled before its children are tested.
        /// A child is shared if its type is you_gongxiang, or if it is zu_gongxiang and its parent
        /// is shared. For example, a zu_gongxiang modal is shared under a you_gongxiang group but
        /// not under an unshared group. The walk also recurses through unshared items.
        /// </summary>
        private void SetShare(TreeItem treeItem)
        {
            foreach (var item in treeItem.Child)
            {
                if ((item.ShareType == QueryModalShareType.zu_gongxiang && treeItem.Share) || item.ShareType == QueryModalShareType.you_gongxiang)
                {
                    item.Share = true;

                    if (!hash.Contains(item.Key))
                    {
                        hash.Add(item.Key);
                    }
                }

                SetShare(item);
            }
        }


        #region ResourceCategoryPolicy 成员

        /// <summary>
        /// Only Read gets an answer. The whole tree for this funType is rebuilt from the cache, and
        /// resourceKey is checked against the shared keys; a match gives ActAccess. Every other
        /// case returns null. actorKey is not used, so the result is the same for every actor.
        /// </summary>
        public ControlData GetControlData(int actorKey, object resourceKey, int operationId)
        {
            switch (operationId)
            {
                case QueryModalOperations.Read:
                    {
                        hash = new HashSet<object>();
                        // Synthetic root with key 0. Its Share stays false, so a top-level
                        // zu_gongxiang item is not shared through it; only you_gongxiang items can
                        // start a shared branch.
                        TreeItem root = new TreeItem(0, QueryModalShareType.zu_gongxiang);
                        //根分组
                        List<QueryModalGroup> threeGroup = cache.GetRootQueryModalGroups(funType);
                        foreach (var g in threeGroup)
                        {
                            root.Child.Add(GetTree(g));
                        }

                        //根Modal
                        List<QueryModalDefine> threeModal = cache.GetRootQueryModals(funType);
                        foreach (var m in threeModal)
                        {
                            root.Child.Add(new TreeItem(m.ResKey, m.ShareType));
                        }

                        SetShare(root);

                        // The set compares with object equality, so a boxed int key matches a
                        // stored boxed int of the same value.
                        if (hash.Contains(resourceKey))
                        {
                            return ControlData.ActAccess;
                        }
                    }
                    break;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Date-versioned checks are not supported; this overload and the ones like it throw an
        /// AuthorityException that names the owning category.
        /// </summary>
        public ControlData GetControlData(int actorKey, object resourceKey, int operationId, System.DateTime date)
        {
            throw new AuthorityException("资源【" + _owner.Title + "】不支持日期版本");
        }

        public ControlData GetControlData(int actorKey, object resourceKey, int operationId, System.DateTime fromDate, System.DateTime toDate)
        {
            throw new AuthorityException("资源【" + _owner.Title + "】不支持日期版本");
        }

        /// <summary>
        /// For Read, this builds the same tree and walk as GetControlData and adds every shared key
        /// to allowResourcesKey. forbidResourcesKey is never changed, and other operations add
        /// nothing.
        /// </summary>
        public void GetCanActResources(int actorKey, int operationID, HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey)
        {
            switch (operationID)
            {
                case QueryModalOperations.Read:
                    {
                        hash = new HashSet<object>();
                        TreeItem root = new TreeItem(0, QueryModalShareType.zu_gongxiang);
                        //根分组
                        List<QueryModalGroup> threeGroup = cache.GetRootQueryModalGroups(funType);
                        foreach (var g in threeGroup)
                        {
                            root.Child.Add(GetTree(g));
                        }

                        //根Modal
                        List<QueryModalDefine> threeModal = cache.GetRootQueryModals(funType);
                        foreach (var m in threeModal)
                        {
                            root.Child.Add(new TreeItem(m.ResKey, m.ShareType));
                        }

                        // The shared set is computed here and added to allowResourcesKey.
                        SetShare(root);
                        allowResourcesKey.UnionWith(hash);
                    }
                    break;
            }
        }

        public void GetCanActResources(int actorKey, int operationID, HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey, System.DateTime date)
        {
            throw new AuthorityException("资源【" + _owner.Title + "】不支持日期版本");
        }

        public void GetCanActResources(int actorKey, int operationId, HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey, System.DateTime fromDate, System.DateTime toDate)
        {
            throw new AuthorityException("资源【" + _owner.Title + "】不支持日期版本");
        }

        #endregion
    }


    /// <summary>
    /// Same layout as QueryCaliberOperations: Read 0, Update 1 and Delete 2 in a three-slot set,
    /// with Update built on Read and Delete built on Read and Update.
    /// </summary>
    public class QueryModalOperations : OperationSet
    {
        public QueryModalOperations()
            : base(3)
        {
            setOperation(Read, new Operation(Read, "读取", null));
            setOperation(Update, new Operation(Update, "修改", new int[] { Read }));
            setOperation(Delete, new Operation(Delete, "删除", new int[] { Read, Update }));

        }


        public const int Read = 0;
        public const int Update = 1;
        public const int Delete = 2;
    }
}
