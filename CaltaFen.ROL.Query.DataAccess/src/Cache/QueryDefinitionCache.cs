/*
 * Keeps an in-memory, lazily built copy of two definition trees read through DAO factories: query
 * modal groups with their modals, split by function type, and caliber groups with calibers and
 * caliber items. The first public call goes through CheckInited, which loads both trees
 * recursively and fills flat ID-keyed dictionaries whose run-info entries also hold each node's
 * children keyed by Order. Readers look entries up in those dictionaries and return new objects
 * built from the cached values. Each insert, update or delete either runs its private ...Cache
 * method at once or, when cache synchronization is on, hands that method's name and arguments to
 * the cache synchronization manager under this instance's registered name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.Query.DAO;
using System.Collections;
using CaltaFen.ROL.Query.Common;
using CaltaFen.ROL.Query;
using CaltaFen.JavaLib.CacheSynchronization;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query.Caliber;
using System.Reflection;
namespace CaltaFen.ROL.Query.DataAccess.Cache
{
    /// <summary>
    /// 查询定义一二级缓存
    /// </summary>
    public class QueryDefinitionCache
    {

        #region 成员变量
        /// <summary>
        /// Runtime query controller fetched from the definitions manager in the constructor and
        /// exposed through the Contoller property.
        /// </summary>
        private IRunTimeQueryController _contoller; //定义编辑业务控制器
        /// <summary>
        /// Set only after both trees have loaded; CheckInited tests it before and again inside the
        /// lock.
        /// </summary>
        private bool _inited; // 是否已经初始化
        /// <summary>
        /// Guards the one-time build and every read or write of the modal dictionaries; the caliber
        /// methods further down run without it.
        /// </summary>
        private readonly object LockObj = new object();
        /// <summary>
        /// Registration name built from the instance counter; the same string goes into every
        /// SyncMethodInfo so the sync manager can pair a change with this instance.
        /// </summary>
        private readonly string _strguid;
        /// <summary>
        /// Static counter shared by all instances; each construction moves it on by one, so for
        /// example the third cache constructed registers as QueryDefinitionCache3.
        /// </summary>
        private static int instanceCount = 0;

        /// <summary>
        /// Synthetic root groups, one per function type, keyed by getGroupKey(0, funType), which is
        /// the bitwise complement of the function type; each root wraps the top-level groups and
        /// modals of its type.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, QueryModalGroupRunInfo> _RootModalGroups;
        /// <summary>
        /// Every modal group by key: real groups under their own ID and the three roots under their
        /// complemented function-type keys, so one lookup serves both real parents and roots.
        /// </summary>
        private Dictionary<int, QueryModalGroupRunInfo> _modalgroups;//手工报表模板对应关系
        /// <summary>
        /// Every cached modal by ID, regardless of which group holds it; the owning group also
        /// lists it in its Modals collection keyed by Order.
        /// </summary>
        private Dictionary<int, QueryModalRunInfo> _modals;//模板对应关系

        /// <summary>
        /// Root of the single caliber tree; it carries ID 0 and is also stored in _caliberGroups
        /// under key 0.
        /// </summary>
        private CaliberGroupRunInfo _RootCaliberGroup;//口径根目录
        private Dictionary<int, CaliberGroupRunInfo> _caliberGroups;//口径目录对应关系
        private Dictionary<int, CaliberRunInfo> _calibers;//指标口径对应关系
        private Dictionary<int,CaliberItemRunInfo> _caliberItems;//口径元素对应关系

        /// <summary>
        /// Passed with each sync method name; NonPublic and Instance match the private instance
        /// ...Cache methods that the name strings refer to, so renaming one of those methods
        /// without its string breaks the link.
        /// </summary>
        private BindingFlags flags = BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance;
        #endregion

        public IRunTimeQueryController Contoller
        {
            get { return _contoller; }
            set { _contoller = value; }
        }
        /// <summary>
        /// Double-checked lazy build: the unlocked test skips the lock once the cache exists, and
        /// the second test inside the lock stops two racing first callers from loading twice.
        /// _inited is set only after both builds return, so if either throws the flag stays false
        /// and the next call rebuilds from fresh dictionaries.
        /// </summary>
        private void CheckInited()
        {
            if (!_inited)
            {
                lock (LockObj)
                {
                    if (!_inited)
                    {
                        buildModalCache();
                        buildCaliberCache();
                        _inited = true;
                    }
                }
            }
        }
        /// <summary>
        /// Reads nothing from the data store yet; it fetches the runtime controller, creates empty
        /// modal dictionaries and registers the instance for synchronization. The caliber
        /// dictionaries stay null until CheckInited runs, which is why every public method calls it
        /// first.
        /// </summary>
        public QueryDefinitionCache()
        {
            IQueryDefinitionsManager manager = QueryDefinitionsManagerFactory.NewInstance();
            _contoller = manager.GetRuntimeQueryController();
            _modalgroups = new Dictionary<int, QueryModalGroupRunInfo>();
            _modals = new Dictionary<int, QueryModalRunInfo>();
            _RootModalGroups = new Dictionary<int, QueryModalGroupRunInfo>();
            instanceCount++;
            _strguid = "QueryDefinitionCache" + instanceCount;
            // Registers this instance under _strguid, the same name later placed in each
            // SyncMethodInfo.
            CacheSynchronizationManager.CacheSyncManager.Register(this, _strguid);
        }

        #region 查询分析模板缓存
        /// <summary>
        /// Loads the three function-type roots from the DAOs, indexes them in _modalgroups, then
        /// walks each root recursively. Assigning new dictionaries first means a rebuild after a
        /// failed attempt starts empty instead of meeting duplicate keys.
        /// </summary>
        private void buildModalCache()
        {
            IQueryModalDAO m_modalDAO = QueryDAOFactory.NewQueryModalDAOInstance();
            IQueryModalGroupDAO m_modalGroupDAO = QueryDAOFactory.NewQueryModalGroupDAOInstance();


            //缓存初使化
            _RootModalGroups = new System.Collections.Generic.Dictionary<int, QueryModalGroupRunInfo>();
            _modalgroups = new Dictionary<int, QueryModalGroupRunInfo>();
            _modals = new Dictionary<int, QueryModalRunInfo>();

            //数据源模板管理
            int funType;
            // Root for data-source templates: a placeholder group with ID 0 wrapping the top-level
            // groups and modals the DAOs return for that function type.
            _RootModalGroups.Add(getGroupKey(0, (int)QueryFunctionTypeEnum.DBSource), new QueryModalGroupRunInfo(new QueryModalGroup() { ID = 0, Title = "所有模板" }
                , m_modalGroupDAO.GetRootQueryModalGroups((int)QueryFunctionTypeEnum.DBSource), m_modalDAO.GetRootQueryModals((int)QueryFunctionTypeEnum.DBSource)));
            //查询模板管理
             _RootModalGroups.Add(getGroupKey(0, (int)QueryFunctionTypeEnum.Query),new QueryModalGroupRunInfo(new QueryModalGroup() { ID = 0, Title = "所有模板" }
                , m_modalGroupDAO.GetRootQueryModalGroups((int)QueryFunctionTypeEnum.Query), m_modalDAO.GetRootQueryModals((int)QueryFunctionTypeEnum.Query)));
            //查询报告管理
             _RootModalGroups.Add(getGroupKey(0, (int)QueryFunctionTypeEnum.QueryReport),new QueryModalGroupRunInfo(new QueryModalGroup() { ID = 0, Title = "所有报告" }
                , m_modalGroupDAO.GetRootQueryModalGroups((int)QueryFunctionTypeEnum.QueryReport), m_modalDAO.GetRootQueryModals((int)QueryFunctionTypeEnum.QueryReport)));

            // Roots are also placed in _modalgroups so GetChildQueryModalGroups(0, funType) and
            // inserts whose ParentID is 0 resolve through the same dictionary as real groups.
            _modalgroups.Add(getGroupKey(0, (int)QueryFunctionTypeEnum.DBSource), _RootModalGroups[getGroupKey(0, (int)QueryFunctionTypeEnum.DBSource)]);
            _modalgroups.Add(getGroupKey(0, (int)QueryFunctionTypeEnum.Query), _RootModalGroups[getGroupKey(0, (int)QueryFunctionTypeEnum.Query)]);
            _modalgroups.Add(getGroupKey(0, (int)QueryFunctionTypeEnum.QueryReport), _RootModalGroups[getGroupKey(0, (int)QueryFunctionTypeEnum.QueryReport)]);
            foreach (int key in _RootModalGroups.Keys)
            {
                // Complementing the key recovers the function type because ~~x equals x; for
                // example a root stored under key -3 yields funType 2.
                funType = ~key;
                QueryModalGroupRunInfo child = _RootModalGroups[key];
                InitModalDatas(funType, child, m_modalGroupDAO, m_modalDAO);
            }
        }
        /// <summary>
        /// Depth-first load: for each child group the DAOs fetch its subgroups and modals, the
        /// child is expanded before it is added to _modalgroups, and then every modal in the
        /// current group is indexed in _modals. A repeated group or modal ID makes Dictionary.Add
        /// throw, which aborts the whole build.
        /// </summary>
        private void InitModalDatas(int funType, QueryModalGroupRunInfo modalGroupRunInfo, IQueryModalGroupDAO m_modalGroupDAO, IQueryModalDAO m_modalDAO)
        {
            foreach (QueryModalGroup child in modalGroupRunInfo.ChildrenGroups.Values)
            {
                // funType is passed down unchanged, so the whole subtree is read for the root's
                // function type.
                QueryModalGroupRunInfo childInfo = new QueryModalGroupRunInfo(child, m_modalGroupDAO.GetChildQueryModalGroups(child.ID, funType), m_modalDAO.GetQueryModalByGroupID(child.ID, funType));
                InitModalDatas(funType, childInfo, m_modalGroupDAO, m_modalDAO);
                _modalgroups.Add(child.ID, childInfo);
            }
            foreach (QueryModalDefine modal in modalGroupRunInfo.Modals.Values)
            {
                QueryModalRunInfo modalInfo = new QueryModalRunInfo(modal);
                _modals.Add(modal.ID, modalInfo);
            }
        }
        /// <summary>
        /// Maps a group ID to its _modalgroups key: any ID of zero or below stands for the root of
        /// the given function type and becomes ~funType, while positive IDs are used as they are.
        /// For example getGroupKey(0, 1) is -2 and getGroupKey(15, 1) is 15, so funType only
        /// matters for roots.
        /// </summary>
        private int getGroupKey(int groupId, int funType)
        {
            if (groupId <= 0)
            {
                return ~funType;
            }
            return groupId;
        }

        /// <summary>
        /// 插入查询分析模板目录
        /// </summary>
        /// <param name="modalGroup"></param>
        public int InsertQueryModalGroup(QueryModalGroup modalGroup)
        {
            CheckInited();
            // With synchronization on, the change is not applied here; the sync manager receives
            // this instance's name, the private method name, the binding flags and the argument
            // array.
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // Change key in the form operation|type name:ID, here Insert|QueryModalGroup:<ID>.
                string fid = "Insert|" + typeof(QueryModalGroup).Name + ":" + modalGroup.ID;
                object[] parameters = new object[] { modalGroup };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "InsertQueryModalGroupCache", flags), parameters);
            }
            else
            {
                InsertQueryModalGroupCache(modalGroup);
            }
            // Returns the ID already on the passed group; the cache does not assign IDs.
            return modalGroup.ID;
        }
        /// <summary>
        /// Adds the new group under its ID and into its parent's ChildrenGroups keyed by Order; a
        /// ParentID of 0 or less targets the root of the group's FunType. The parent must already
        /// be cached, and an ID already present makes Dictionary.Add throw.
        /// </summary>
        private void InsertQueryModalGroupCache(QueryModalGroup modalGroup)
        {
            int key = getGroupKey(modalGroup.ParentID, modalGroup.FunType);
            QueryModalGroupRunInfo info = new QueryModalGroupRunInfo();
            info.Value = modalGroup;
            lock (LockObj)
            {
                _modalgroups.Add(modalGroup.ID, info);
                _modalgroups[key].ChildrenGroups.Add(modalGroup.Order, modalGroup);
            }
        }

        /// <summary>
        /// 更新查询分析模板目录
        /// </summary>
        /// <param name="modalGroup"></param>
        public void UpdateQueryModalGroup(QueryModalGroup modalGroup)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // Change key in the form Update|QueryModalGroup:<ID>.
                string fid = "Update|" + typeof(QueryModalGroup).Name + ":" + modalGroup.ID;
                object[] parameters = new object[] { modalGroup };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "UpdateQueryModalGroupCache", flags), parameters);
            }
            else
            {
                UpdateQueryModalGroupCache(modalGroup);
            }
        }
        /// <summary>
        /// Removes the cached group from its old parent by its old Order, copies the new values
        /// into that same cached object, then adds it under the parent and Order named by the new
        /// values, so a changed ParentID or Order moves it. An unknown ID throws
        /// KeyNotFoundException at the first lookup.
        /// </summary>
        private void UpdateQueryModalGroupCache(QueryModalGroup modalGroup)
        {
            lock (LockObj)
            {
                QueryModalGroupRunInfo mgInfo = _modalgroups[modalGroup.ID];

                // Must run before CopyFrom; afterwards ParentID, FunType and Order hold the new
                // values and the old slot could no longer be located.
                _modalgroups[getGroupKey(mgInfo.Value.ParentID, mgInfo.Value.FunType)].ChildrenGroups.Remove(mgInfo.Value.Order);
                mgInfo.Value.CopyFrom(modalGroup);
                _modalgroups[getGroupKey(mgInfo.Value.ParentID, mgInfo.Value.FunType)].ChildrenGroups.Add(mgInfo.Value.Order, mgInfo.Value);
            }
        }

        /// <summary>
        /// 删除查询分析模板目录
        /// </summary>
        /// <param name="groupId"></param>
        public void DeleteQueyrModalGroup(int groupId)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // Change key in the form Delete|QueryModalGroup:<ID>; only the ID travels, since
                // the cached entry supplies parent and Order.
                string fid = "Delete|" + typeof(QueryModalGroup).Name + ":" + groupId;
                object[] parameters = new object[] { groupId };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "DeleteQueyrModalGroupCache", flags), parameters);
            }
            else
            {
                DeleteQueyrModalGroupCache(groupId);
            }
        }

        /// <summary>
        /// Clears the group's slot in its parent's ChildrenGroups by Order and then drops its ID
        /// entry; an unknown ID throws KeyNotFoundException before anything changes.
        /// </summary>
        private void DeleteQueyrModalGroupCache(int groupId)
        {
            lock (LockObj)
            {
                QueryModalGroupRunInfo mgInfo = _modalgroups[groupId];
                _modalgroups[getGroupKey(mgInfo.Value.ParentID, mgInfo.Value.FunType)].ChildrenGroups.Remove(mgInfo.Value.Order);
                _modalgroups.Remove(groupId);
            }
        }

        /// <summary>
        /// 查找查询分析模板目录
        /// </summary>
        /// <param name="modalGroupId"></param>
        /// <returns></returns>
        public QueryModalGroup FindModalGroupById(int modalGroupId)
        {
            // Returns null for an unknown ID. Roots live under ~funType keys, so for nonnegative
            // function types an ID of 0 does not reach them the way GetChildQueryModalGroups(0,
            // funType) does.
            CheckInited();
            lock (LockObj)
            {
                if (!_modalgroups.ContainsKey(modalGroupId))
                {
                    return null;
                }
                return new QueryModalGroup(_modalgroups[modalGroupId].Value);
            }
        }

        /// <summary>
        /// 获取查询分析模板根目录
        /// </summary>
        /// <returns></returns>
        public List<QueryModalGroup> GetRootQueryModalGroups(int funType)
        {
            CheckInited();
            // Group ID 0 is mapped by getGroupKey to the root key for funType.
            return GetChildQueryModalGroups(0, funType);
        }

        /// <summary>
        /// 通过父目录ID获取子查询分析模板目录集合
        /// </summary>
        /// <param name="modalGroupId"></param>
        public List<QueryModalGroup> GetChildQueryModalGroups(int modalGroupId, int funType)
        {
            // Resolves the parent through getGroupKey, so an ID of 0 or less lists the top level
            // of that function type, while for positive IDs funType is ignored. An unknown parent
            // yields an empty list rather than null, and the order follows ChildrenGroups.Values.
            CheckInited();
            lock (LockObj)
            {
                if (!_modalgroups.ContainsKey(getGroupKey(modalGroupId, funType)))
                {
                    return new List<QueryModalGroup>();
                }
                IList<QueryModalGroup> all = _modalgroups[getGroupKey(modalGroupId, funType)].ChildrenGroups.Values;
                List<QueryModalGroup> result = new List<QueryModalGroup>();
                for (int i = 0; i < all.Count; i++)
                {
                    result.Add(new QueryModalGroup(all[i]));
                }
                return result;
            }
        }

        /// <summary>
        /// 查找查询分析模板目录
        /// </summary>
        /// <param name="modalId"></param>
        /// <returns></returns>
        public QueryModalGroup GetQuerylGroupByModal(int modalId)
        {
            // Two lookups, each taking the lock on its own: the modal first, then the group named
            // by its GroupId. Returns null when the modal is unknown or its GroupId is not a
            // cached group key.
            CheckInited();
            QueryModalDefine modal = FindQueryModalDefine(modalId);
            if (modal != null)
            {
                return FindModalGroupById(modal.GroupId);
            }
            return null;
        }
        /// <summary>
        /// Swaps the Order values of two cached groups and rewrites both slots in the first group's
        /// parent, so the parent's ordering swaps too. For example A with Order "01" and B with
        /// "02" end as A "02" and B "01", with ChildrenGroups["02"] = A and ["01"] = B. Both groups
        /// are taken to share that parent, and no sync notification is sent.
        /// </summary>
        public void ExchangeModalGroups(int groupId1, int groupId2)
        {
            //面对潜在的非法修改数据
            CheckInited();
            lock (LockObj)
            {
                QueryModalGroup modalGroup1 = _modalgroups[groupId1].Value;
                QueryModalGroup modalGroup2 = _modalgroups[groupId2].Value;
                string order1 = modalGroup1.Order;
                modalGroup1.Order = modalGroup2.Order;
                modalGroup2.Order = order1;
                int key = getGroupKey(modalGroup1.ParentID, modalGroup1.FunType);
                _modalgroups[key].ChildrenGroups[modalGroup1.Order] = modalGroup1;
                _modalgroups[key].ChildrenGroups[modalGroup2.Order] = modalGroup2;
            }
        }
        #endregion

        #region 查询分析模块管理
        /// <summary>
        /// 插入查询报告
        /// </summary>
        /// <param name="modalDefine"></param>
        public int InsertQueryModalDefine(QueryModalDefine modalDefine)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // Change key in the form Insert|QueryModalDefine:<ID>.
                string fid = "Insert|QueryModalDefine:" + modalDefine.ID;
                object[] parameters = new object[] { modalDefine };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "InsertQueryModalDefineCache", flags), parameters);
            }
            else
            {
                InsertQueryModalDefineCache(modalDefine);
            }
            return modalDefine.ID;
        }
        /// <summary>
        /// Adds or replaces the modal's ID entry, then adds the modal to its group's Modals keyed
        /// by Order; a GroupId of 0 or less targets the root of the modal's FunType.
        /// </summary>
        private void InsertQueryModalDefineCache(QueryModalDefine modalDefine)
        {
            lock (LockObj)
            {
                QueryModalRunInfo info = new QueryModalRunInfo();
                info.Value = modalDefine;
                // An ID already present is overwritten here, whereas the group insert above lets
                // Dictionary.Add throw.
                if (_modals.Keys.Contains(modalDefine.ID))
                {
                    _modals[modalDefine.ID] = info;
                }
                else
                {
                    _modals.Add(modalDefine.ID, info);
                }
                int key = getGroupKey(modalDefine.GroupId, modalDefine.FunType);
                _modalgroups[key].Modals.Add(modalDefine.Order, modalDefine);
            }
        }
        /// <summary>
        /// 删除查询报告
        /// </summary>
        /// <param name="modalId"></param>
        public void DeleteQueryModalDefine(int modalId)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // Change key in the form Delete|QueryModalDefine:<ID>.
                string fid = "Delete|QueryModalDefine:" + modalId;
                object[] parameters = new object[] { modalId };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "DeleteQueryModalDefineCache", flags), parameters);
            }
            else
            {
                DeleteQueryModalDefineCache(modalId);
            }
        }
        /// <summary>
        /// Reads the cached entry before removing it, because its GroupId, FunType and Order locate
        /// the slot to clear in the owning group. An unknown ID throws KeyNotFoundException.
        /// </summary>
        private void DeleteQueryModalDefineCache(int modalId)
        {
            lock (LockObj)
            {
                QueryModalRunInfo modalInfo = _modals[modalId];
                _modals.Remove(modalId);
                int key = getGroupKey(modalInfo.Value.GroupId, modalInfo.Value.FunType);
                _modalgroups[key].Modals.Remove(modalInfo.Value.Order);
            }
        }
        /// <summary>
        /// 更新查询报告
        /// </summary>
        /// <param name="modal"></param>
        public void UpdateQueryModalDefine(QueryModalDefine modal)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                string fid = "Update|QueryModalDefine:" + modal;
                object[] parameters = new object[] { modal };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "UpdateQueryModalDefineCache", flags), parameters);
            }
            else
            {
                UpdateQueryModalDefineCache(modal);
            }
        }
        /// <summary>
        /// Same remove, copy, re-add sequence as the group update: the old slot is found from the
        /// cached values before CopyFrom, and the modal is then filed under its new group and
        /// Order.
        /// </summary>
        private void UpdateQueryModalDefineCache(QueryModalDefine modal)
        {
            lock (LockObj)
            {
                QueryModalRunInfo info = _modals[modal.ID];
                _modalgroups[getGroupKey(info.Value.GroupId, info.Value.FunType)].Modals.Remove(info.Value.Order);
                info.Value.CopyFrom(modal);
                _modalgroups[getGroupKey(info.Value.GroupId, info.Value.FunType)].Modals.Add(info.Value.Order, info.Value);
            }
        }
        /// <summary>
        /// 查找查询报告
        /// </summary>
        /// <param name="modalId"></param>
        /// <returns></returns>
        public QueryModalDefine FindQueryModalDefine(int modalId)
        {
            // Returns null for an unknown ID, otherwise a new QueryModalDefine built from the
            // cached value, not the cached object itself.
            CheckInited();
            lock (LockObj)
            {
                if (!_modals.ContainsKey(modalId))
                {
                    return null;
                }
                return new QueryModalDefine(_modals[modalId].Value);
            }
        }
        /// <summary>
        /// 查找查询分析模板目录下数据
        /// </summary>
        /// <param name="querygroupID"></param>
        /// <returns></returns>
        public List<QueryModalDefine> GetQueryModalsByGroupID(int querygroupID, int funType)
        {
            // Same parent resolution as GetChildQueryModalGroups: an ID of 0 or less lists the
            // root modals of funType, an unknown group yields an empty list, and order follows the
            // group's Modals.Values.
            CheckInited();
            lock (LockObj)
            {
                if (!_modalgroups.ContainsKey(getGroupKey(querygroupID, funType)))
                {
                    return new List<QueryModalDefine>();
                }
                IList<QueryModalDefine> all = _modalgroups[getGroupKey(querygroupID, funType)].Modals.Values;
                List<QueryModalDefine> result = new List<QueryModalDefine>();
                for (int i = 0; i < all.Count; i++)
                {
                    result.Add(new QueryModalDefine(all[i]));
                }
                return result;
            }
        }
        /// <summary>
        /// 查询报告根目录
        /// </summary>
        /// <returns></returns>
        public List<QueryModalDefine> GetRootQueryModals(int funType)
        {
            CheckInited();
            // Group ID 0 becomes the root key for funType through getGroupKey.
            return GetQueryModalsByGroupID(0, funType);
        }

        /// <summary>
        /// Scans every cached modal regardless of group and keeps those whose FunType equals the
        /// argument, so cost grows with the total modal count. Result order follows _modals
        /// enumeration, not Order.
        /// </summary>
        public List<QueryModalDefine> GetAllQueryModalDefines(int funType) 
        {

            CheckInited();
            lock (LockObj)
            {
                List<QueryModalDefine> result = new List<QueryModalDefine>();
                foreach (QueryModalRunInfo info in _modals.Values)
                {
                    if (info.Value.FunType == funType)
                    {
                        result.Add(new QueryModalDefine(info.Value));
                    }
                }
                return result;
            }

        }
        /// <summary>
        /// Swaps the Order strings of two modals and rewrites both slots in the first modal's
        /// group, so Modals[newOrder] points at the right object. For example orders "05" and "07"
        /// trade places and Modals["07"] then holds the first modal. Both modals are taken to sit
        /// in the same group, and no sync notification is sent.
        /// </summary>
        public void ExchangeModals(int modalId1, int modalId2)
        {
            CheckInited();
            //面对潜在的非法修改数据
            lock (LockObj)
            {
                QueryModalDefine modal1 = _modals[modalId1].Value;
                QueryModalDefine modal2 = _modals[modalId2].Value;
                string order1 = modal1.Order;
                modal1.Order = modal2.Order;
                modal2.Order = order1;
                int key = getGroupKey(modal1.GroupId, modal1.FunType);
                _modalgroups[key].Modals[modal1.Order] = modal1;
                _modalgroups[key].Modals[modal2.Order] = modal2;
            }
        }
        #endregion


        #region 口径模板缓存
        /// <summary>
        /// Unlike the modal tree there is a single caliber root, stored under key 0 with no
        /// function type; the recursion then loads groups, calibers and each caliber's items.
        /// </summary>
        private void buildCaliberCache()
        {
            ICaliberDAO m_caliberDAO = QueryDAOFactory.NewCaliberDAOInstance();
            ICaliberGroupDAO m_caliberGroupDAO = QueryDAOFactory.NewCaliberGroupDAOInstance();
            ICaliberItemDAO m_caliberItemDAO = QueryDAOFactory.NewCaliberItemDAOInstance();

            //缓存初使化
            _caliberGroups = new Dictionary<int, CaliberGroupRunInfo>();
            _calibers = new Dictionary<int, CaliberRunInfo>();
            _caliberItems = new Dictionary<int, CaliberItemRunInfo>();
            _RootCaliberGroup = new CaliberGroupRunInfo(new CaliberGroup() { ID = 0, Title = "所有模板" }
                , m_caliberGroupDAO.QueryCaliberGroupsByParentId(0), m_caliberDAO.QueryCalibersByGroupId(0));
            // Key 0 lets a ParentID or GroupId of 0 address the root directly in the caliber
            // methods below, with no getGroupKey mapping.
            _caliberGroups.Add(0, _RootCaliberGroup);
            InitCaliberDatas(_RootCaliberGroup, m_caliberGroupDAO, m_caliberDAO, m_caliberItemDAO);
        }
        /// <summary>
        /// Same depth-first walk as InitModalDatas plus one DAO call per caliber to load its items;
        /// each item is also indexed in _caliberItems so it can be found by ID without knowing its
        /// caliber. A repeated ID at any level makes Dictionary.Add throw and leaves _inited false.
        /// </summary>
        private void InitCaliberDatas(CaliberGroupRunInfo caliberGroupRunInfo, ICaliberGroupDAO m_caliberGroupDAO, ICaliberDAO m_caliberDAO, ICaliberItemDAO m_caliberItemDAO)
        {
            foreach (CaliberGroup child in caliberGroupRunInfo.ChildrenGroups.Values)
            {
                CaliberGroupRunInfo childInfo = new CaliberGroupRunInfo(child, m_caliberGroupDAO.QueryCaliberGroupsByParentId(child.ID), m_caliberDAO.QueryCalibersByGroupId(child.ID));
                InitCaliberDatas(childInfo, m_caliberGroupDAO, m_caliberDAO, m_caliberItemDAO);
                _caliberGroups.Add(child.ID, childInfo);
            }
            foreach (CaliberDefine caliber in caliberGroupRunInfo.Calibers.Values)
            {
                CaliberRunInfo caliberInfo = new CaliberRunInfo(caliber, m_caliberItemDAO.QueryAllCaliberItemsByCaliberId(caliber.ID));
                foreach (CaliberItem item in caliberInfo.Items.Values)
                {
                    _caliberItems.Add(item.ID, new CaliberItemRunInfo () { Value =item });
                }
                _calibers.Add(caliber.ID, caliberInfo);
            }
        }

        /// <summary>
        /// 插入口径目录
        /// </summary>
        /// <param name="caliberGroup"></param>
        public int InsertCaliberGroup(CaliberGroup caliberGroup)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // Change key in the form Insert|CaliberGroup:<ID>.
                string fid = "Insert|CaliberGroup:" + caliberGroup.ID;
                object[] parameters = new object[] { caliberGroup };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "InsertCaliberGroupCache", flags), parameters);
            }
            else
            {
                InsertCaliberGroupCache(caliberGroup);
            }
            return caliberGroup.ID;
        }
        /// <summary>
        /// Adds the group under its ID and into its parent's ChildrenGroups keyed by Order; the
        /// parent is looked up by raw ParentID, so 0 means the caliber root.
        /// </summary>
        private void InsertCaliberGroupCache(CaliberGroup caliberGroup)
        {
            CaliberGroupRunInfo info = new CaliberGroupRunInfo();
            info.Value = caliberGroup;
            _caliberGroups.Add(caliberGroup.ID, info);
            _caliberGroups[caliberGroup.ParentID].ChildrenGroups.Add(caliberGroup.Order, caliberGroup);
        }

        /// <summary>
        /// 更新口径目录
        /// </summary>
        /// <param name="caliberGroup"></param>
        public void UpdateCaliberGroup(CaliberGroup caliberGroup)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                string fid = "Update|CaliberGroup:" + caliberGroup.ID;
                object[] parameters = new object[] { caliberGroup };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "UpdateCaliberGroupCache", flags), parameters);
            }
            else
            {
                UpdateCaliberGroupCache(caliberGroup);
            }
        }
        /// <summary>
        /// Remove, copy, re-add: the old parent slot is cleared using the cached ParentID and
        /// Order, the new values are copied into the cached object, and it is filed under its new
        /// parent and Order.
        /// </summary>
        private void UpdateCaliberGroupCache(CaliberGroup caliberGroup)
        {
            CaliberGroupRunInfo info = _caliberGroups[caliberGroup.ID];
            _caliberGroups[info.Value.ParentID].ChildrenGroups.Remove(info.Value.Order);
            info.Value.CopyFrom(caliberGroup);
            _caliberGroups[info.Value.ParentID].ChildrenGroups.Add(info.Value.Order, info.Value);
        }

        /// <summary>
        /// 删除口径目录
        /// </summary>
        /// <param name="caliberGroupId"></param>
        public void DeleteCaliberGroupById(int caliberGroupId)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                string fid = "Delete|CaliberGroup:" + caliberGroupId;
                object[] parameters = new object[] { caliberGroupId };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "DeleteCaliberGroupByIdCache", flags), parameters);
            }
            else
            {
                DeleteCaliberGroupByIdCache(caliberGroupId);
            }
        }
        /// <summary>
        /// Clears the group's slot in its parent by Order, then removes its ID entry; an unknown ID
        /// throws KeyNotFoundException.
        /// </summary>
        private void DeleteCaliberGroupByIdCache(int caliberGroupId)
        {
            CaliberGroupRunInfo caliberGroupInfo = _caliberGroups[caliberGroupId];
            _caliberGroups[caliberGroupInfo.Value.ParentID].ChildrenGroups.Remove(caliberGroupInfo.Value.Order);
            _caliberGroups.Remove(caliberGroupId);
        }

        /// <summary>
        /// 根据ID查询口径目录
        /// </summary>
        /// <param name="caliberGroupId"></param>
        /// <returns></returns>
        public CaliberGroup QueryCaliberGroupById(int caliberGroupId)
        {
            // Returns null for an unknown ID; unlike FindModalGroupById, ID 0 returns a new object
            // built from the root placeholder, since the caliber root is stored under 0.
            CheckInited();
            if (!_caliberGroups.ContainsKey(caliberGroupId))
            {
                return null;
            }
            return new CaliberGroup(_caliberGroups[caliberGroupId].Value);
        }

        /// <summary>
        /// 根据父ID查询口径目录集合
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public IList<CaliberGroup> QueryCaliberGroupsByParentId(int parentId)
        {
            // Parent 0 lists the top-level groups; an unknown parent yields an empty list, and
            // order follows ChildrenGroups.Values.
            CheckInited();
            if (!_caliberGroups.ContainsKey(parentId))
            {
                return new List<CaliberGroup>();
            }
            IList<CaliberGroup> all = _caliberGroups[parentId].ChildrenGroups.Values;
            List<CaliberGroup> result = new List<CaliberGroup>();
            for (int i = 0; i < all.Count; i++)
            {
                result.Add(new CaliberGroup(all[i]));
            }
            return result;
        }

        /// <summary>
        /// 查询口径目录根节点集合
        /// </summary>
        /// <returns></returns>
        public IList<CaliberGroup> QueryRootCaliberGroups()
        {
            CheckInited();
            return QueryCaliberGroupsByParentId(0);
        }

        /// <summary>
        /// 交互定义指标口径目录
        /// </summary>
        /// <param name="groupId1"></param>
        /// <param name="groupId2"></param>
        public void ExchangeCaliberGroups(int groupId1, int groupId2)
        {
            // Swaps the two groups' Order values and rewrites both slots in the first group's
            // parent, the same way ExchangeModalGroups does, with no sync notification.
            CheckInited();
            //面对潜在的非法修改数据
            CaliberGroup caliberGroup1 = _caliberGroups[groupId1].Value;
            CaliberGroup caliberGroup2 = _caliberGroups[groupId2].Value;
            string order1 = caliberGroup1.Order;
            caliberGroup1.Order = caliberGroup2.Order;
            caliberGroup2.Order = order1;
            CaliberGroupRunInfo info = _caliberGroups[caliberGroup1.ParentID];
            info.ChildrenGroups[caliberGroup1.Order] = caliberGroup1;
            info.ChildrenGroups[caliberGroup2.Order] = caliberGroup2;
        }

        /// <summary>
        /// 插入指标口径
        /// </summary>
        /// <param name="caliberDefine"></param>
        public int InsertCaliber(CaliberDefine caliberDefine)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // Change key in the form Insert|CaliberDefine:<ID>.
                string fid = "Insert|CaliberDefine:" + caliberDefine.ID;
                object[] parameters = new object[] { caliberDefine };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "InsertCaliberCache", flags), parameters);
            }
            else
            {
                InsertCaliberCache(caliberDefine);
            }
            return caliberDefine.ID;
        }
        /// <summary>
        /// Adds the caliber under its ID and into its group's Calibers keyed by Order; GroupId 0
        /// targets the root. The new run info is given only its Value here.
        /// </summary>
        private void InsertCaliberCache(CaliberDefine caliberDefine)
        {
            CaliberRunInfo info = new CaliberRunInfo();
            info.Value = caliberDefine;
            _calibers.Add(caliberDefine.ID, info);
            _caliberGroups[caliberDefine.GroupId].Calibers.Add(caliberDefine.Order, caliberDefine);
        }

        /// <summary>
        /// 更新指标口径
        /// </summary>
        /// <param name="caliberDefine"></param>
        public void UpdateCaliber(CaliberDefine caliberDefine)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                string fid = "Update|CaliberDefine:" + caliberDefine.ID;
                object[] parameters = new object[] { caliberDefine };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "UpdateCaliberCache", flags), parameters);
            }
            else
            {
                UpdateCaliberCache(caliberDefine);
            }
        }
        /// <summary>
        /// Clears the old slot using the cached GroupId and Order, copies the new values in, then
        /// files the caliber under its new group and Order.
        /// </summary>
        private void UpdateCaliberCache(CaliberDefine caliberDefine)
        {
            CaliberRunInfo info = _calibers[caliberDefine.ID];
            _caliberGroups[info.Value.GroupId].Calibers.Remove(info.Value.Order);
            info.Value.CopyFrom(caliberDefine);
            _caliberGroups[info.Value.GroupId].Calibers.Add(info.Value.Order, info.Value);
        }

        /// <summary>
        /// 删除指标口径
        /// </summary>
        /// <param name="caliberDefineId"></param>
        public void DeleteCaliberById(int caliberDefineId)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                string fid = "Delete|CaliberDefine:" + caliberDefineId;
                object[] parameters = new object[] { caliberDefineId };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "DeleteCaliberByIdCache", flags), parameters);
            }
            else
            {
                DeleteCaliberByIdCache(caliberDefineId);
            }
        }
        /// <summary>
        /// Reads the cached entry before removing it so its GroupId and Order can locate the group
        /// slot to clear.
        /// </summary>
        private void DeleteCaliberByIdCache(int caliberDefineId)
        {
            CaliberRunInfo info = _calibers[caliberDefineId];
            _calibers.Remove(caliberDefineId);
            _caliberGroups[info.Value.GroupId].Calibers.Remove(info.Value.Order);
        }

        /// <summary>
        /// 根据ID查询指标口径
        /// </summary>
        /// <param name="caliberDefineId"></param>
        /// <returns></returns>
        public CaliberDefine QueryCaliberById(int caliberDefineId)
        {
            CheckInited();
            if (!_calibers.ContainsKey(caliberDefineId))
            {
                return null;
            }
            // Returns null for an unknown ID, otherwise a new CaliberDefine built from the cached
            // value.
            return new CaliberDefine(_calibers[caliberDefineId].Value);
        }

        /// <summary>
        /// 根据口径目录ID查询口径指标集合
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public IList<CaliberDefine> QueryCalibersByGroupId(int groupId)
        {
            // Lists the calibers of one group, with 0 meaning the root; an unknown group yields an
            // empty list.
            CheckInited();
            if (!_caliberGroups.ContainsKey(groupId))
            {
                return new List<CaliberDefine>();
            }
            IList<CaliberDefine> all = _caliberGroups[groupId].Calibers.Values;
            List<CaliberDefine> result = new List<CaliberDefine>();
            for (int i = 0; i < all.Count; i++)
            {
                result.Add(new CaliberDefine(all[i]));
            }
            return result;
        }

        /// <summary>
        /// 查询口径指标根目录
        /// </summary>
        /// <returns></returns>
        public IList<CaliberDefine> QueryRootCalibers()
        {
            CheckInited();
            return QueryCalibersByGroupId(0);
        }

        /// <summary>
        /// 交互指标口径
        /// </summary>
        /// <param name="caliberId1"></param>
        /// <param name="caliberId2"></param>
        public void ExchangeCalibers(int caliberId1, int caliberId2)
        {
            // Swaps the Order strings of two calibers and rewrites both slots in the first
            // caliber's group; for example orders "A1" and "A2" trade places and Calibers["A2"]
            // then holds the first caliber. No sync notification is sent.
            CheckInited();
            //面对潜在的非法修改数据
            CaliberDefine caliber1 = _calibers[caliberId1].Value;
            CaliberDefine caliber2 = _calibers[caliberId2].Value;
            string order1 = caliber1.Order;
            caliber1.Order = caliber2.Order;
            caliber2.Order = order1;
            CaliberGroupRunInfo info = _caliberGroups[caliber1.GroupId];
            info.Calibers[caliber1.Order] = caliber1;
            info.Calibers[caliber2.Order] = caliber2;
        }
        #endregion

        #region 口径要素模板缓存
        /// <summary>
        /// 插入指标口径要素
        /// </summary>
        /// <param name="caliberItem"></param>
        public int InsertCaliberItem(CaliberItem caliberItem)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                // Change key in the form Insert|CaliberItem:<ID>.
                string fid = "Insert|CaliberItem:" + caliberItem.ID;
                object[] parameters = new object[] { caliberItem };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "InsertCaliberItemCache", flags), parameters);
            }
            else
            {
                InsertCaliberItemCache(caliberItem);
            }
            return caliberItem.ID;
        }
        /// <summary>
        /// Items hang off their caliber's run info rather than a group: the item is indexed by ID
        /// and added to that caliber's Items keyed by Order. The caliber must already be cached.
        /// </summary>
        private void InsertCaliberItemCache(CaliberItem caliberItem)
        {
            CaliberItemRunInfo info = new CaliberItemRunInfo();
            info.Value = caliberItem;
            _caliberItems.Add(caliberItem.ID, info);
            _calibers[caliberItem.CaliberId].Items.Add(caliberItem.Order, caliberItem);
        }

        /// <summary>
        /// 更新指标口径要素
        /// </summary>
        /// <param name="caliberItem"></param>
        public void UpdateCaliberItem(CaliberItem caliberItem)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                string fid = "Update|CaliberItem:" + caliberItem.ID;
                object[] parameters = new object[] { caliberItem };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "UpdateCaliberItemCache", flags), parameters);
            }
            else
            {
                UpdateCaliberItemCache(caliberItem);
            }
        }
        /// <summary>
        /// Same remove, copy, re-add order as the other updates, here moving the item between
        /// calibers' Items when CaliberId or Order changes.
        /// </summary>
        private void UpdateCaliberItemCache(CaliberItem caliberItem)
        {
            CaliberItemRunInfo info = _caliberItems[caliberItem.ID];
            _calibers[info.Value.CaliberId].Items.Remove(info.Value.Order);
            info.Value.CopyFrom(caliberItem);
            _calibers[info.Value.CaliberId].Items.Add(info.Value.Order, info.Value);
        }

        /// <summary>
        /// 删除指标口径要素
        /// </summary>
        /// <param name="caliberItemId"></param>
        public void DeleteCaliberItemById(int caliberItemId)
        {
            CheckInited();
            if (CacheSynParameter.IsUseCacheSyn)
            {
                string fid = "Delete|CaliberItem:" + caliberItemId;
                object[] parameters = new object[] { caliberItemId };
                CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
                CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(fid, new SyncMethodInfo(_strguid, "DeleteCaliberItemByIdCache", flags), parameters);
            }
            else
            {
                DeleteCaliberItemByIdCache(caliberItemId);
            }
        }
        /// <summary>
        /// Reads the cached entry before removal so its CaliberId and Order can locate the slot in
        /// the owning caliber.
        /// </summary>
        private void DeleteCaliberItemByIdCache(int caliberItemId)
        {
            CaliberItemRunInfo info = _caliberItems[caliberItemId];
            _caliberItems.Remove(caliberItemId);
            _calibers[info.Value.CaliberId].Items.Remove(info.Value.Order);
        }

        /// <summary>
        /// 根据ID查询指标口径要素
        /// </summary>
        /// <param name="caliberItemId"></param>
        /// <returns></returns>
        public CaliberItem QueryCaliberItemById(int caliberItemId)
        {
            CheckInited();
            if (!_caliberItems.ContainsKey(caliberItemId))
            {
                return null;
            }
            // Returns null for an unknown ID, otherwise a new CaliberItem built from the cached
            // value.
            return new CaliberItem(_caliberItems[caliberItemId].Value);
        }

        /// <summary>
        /// 根据口径ID查询口径要素指标集合
        /// </summary>
        /// <param name="caliberId"></param>
        /// <returns></returns>
        public IList<CaliberItem> QueryAllCaliberItemsByCaliberId(int caliberId)
        {
            // An unknown caliber yields an empty list; otherwise new items are built from the
            // caliber's Items collection in the order its Values gives them.
            CheckInited();
            if (!_calibers.ContainsKey(caliberId))
            {
                return new List<CaliberItem>();
            }
            IList<CaliberItem> all = _calibers[caliberId].Items.Values;
            List<CaliberItem> result = new List<CaliberItem>();
            for (int i = 0; i < all.Count; i++)
            {
                result.Add(new CaliberItem(all[i]));
            }
            return result;
        }
        #endregion
    }
}
