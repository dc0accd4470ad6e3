/*
 * Keeps one entity view's entities in memory for a task, period, data area and version date, and
 * answers tree queries locally. Reset sets that scope and drops whatever was loaded. The first
 * query afterwards calls the server model's Load action once, keeps the returned items, and
 * indexes them by EntityKeyData. Root, child, descendant, key and keyword lookups then work only
 * on the loaded list, using each item's path of ancestor keys. Formula filtering and state
 * refreshes go to the server on every call, and state refreshes write the new states into the
 * cached items. One lock guards the scope fields and the loaded data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.UI.EntityTree.New;
using CaltaFen.ROL.UI.Window.Core;

namespace CaltaFen.ROL.Client.Cache.UI
{
    /// <summary>
    /// 当前实体视图（及任务、时期、数据分区）的实体树缓存。第一次取数时由服务端模型 ModelTEntityCache
    /// 的 Load 动作取得视图的全部实体（带上报状态），之后在本地按父子路径查找。
    /// </summary>
    public class EntityCache : ICacheBase
    {
        /// <summary>
        /// Every ModelClient.Call in this class goes to this model type.
        /// </summary>
        public const string ModelType = "ModelTEntityCache";

        /// <summary>
        /// Locks scope changes, clearing and loading. _items is null until the first load; _finder
        /// maps EntityKeyData to the same item objects, and both are set and cleared together.
        /// </summary>
        private readonly object _lock = new object();
        private List<TreeNodeDataItem> _items;
        private Dictionary<string, TreeNodeDataItem> _finder;

        public int CurEntityViewId { get; private set; }

        public int TaskId { get; private set; }

        public string Period { get; private set; }

        public string AreaCode { get; private set; }

        /// <summary>
        /// 查询的版本时间，TableDefine.DateVersionForAll 表示全部版本
        /// </summary>
        public DateTime VersionDate { get; private set; }

        /// <summary>
        /// Uses DateTime.MaxValue as the version date and loads nothing until the first query.
        /// </summary>
        public void Reset(int entityViewId, int taskId, string period, string areaCode)
        {
            Reset(entityViewId, taskId, period, areaCode, DateTime.MaxValue, false);
        }

        /// <summary>
        /// Only the scope is changed under the lock. Loading, when asked for, happens after it
        /// through Items(), which takes the lock itself.
        /// </summary>
        public void Reset(int entityViewId, int taskId, string period, string areaCode, DateTime versionDate, bool loadNow)
        {
            lock (_lock)
            {
                CurEntityViewId = entityViewId;
                TaskId = taskId;
                Period = period;
                AreaCode = areaCode;
                VersionDate = versionDate;
                ClearCache();
            }
            if (loadNow)
            {
                Items();
            }
        }

        public void ClearCache()
        {
            lock (_lock)
            {
                _items = null;
                _finder = null;
            }
        }

        /// <summary>
        /// Builds the arguments for every server action from the current scope. Period is sent
        /// under the key "PeriodId".
        /// </summary>
        private Dictionary<string, object> Query()
        {
            return new Dictionary<string, object>
            {
                { "EntityViewId", CurEntityViewId },
                { "TaskId", TaskId },
                { "PeriodId", Period },
                { "AreaCode", AreaCode },
                { "QueryVersionDate", VersionDate },
            };
        }

        /// <summary>
        /// Loads on the first call after a Reset or ClearCache; later calls return the same list
        /// object.
        /// </summary>
        private List<TreeNodeDataItem> Items()
        {
            lock (_lock)
            {
                if (_items == null)
                {
                    Dictionary<string, object> result = ModelClient.Call(ModelType, "Load", Query());
                    // A null "Items" result becomes an empty list, so an empty view still counts
                    // as loaded and is not fetched again.
                    List<TreeNodeDataItem> items = (List<TreeNodeDataItem>)result["Items"] ?? new List<TreeNodeDataItem>();
                    Dictionary<string, TreeNodeDataItem> finder = new Dictionary<string, TreeNodeDataItem>();
                    foreach (TreeNodeDataItem item in items)
                    {
                        // With duplicate keys, the last item wins in the index, but every item
                        // stays in the list.
                        finder[item.EntityKeyData] = item;
                    }
                    // Both fields are assigned only after the index is built, so a failed call
                    // leaves the cache unloaded and the next query tries again.
                    _items = items;
                    _finder = finder;
                }
                return _items;
            }
        }

        /// <summary>
        /// The path runs from the root down to the parent, so its last element is the parent: the
        /// path ["A","B"] gives "B". A null or empty path marks a root.
        /// </summary>
        private static string ParentOf(TreeNodeDataItem item)
        {
            string[] path = item.ParentsEntityKeyDataPath;
            return path == null || path.Length == 0 ? null : path[path.Length - 1];
        }

        public List<TreeNodeDataItem> GetRootItems()
        {
            return Items().Where(i => ParentOf(i) == null).ToList();
        }

        public List<TreeNodeDataItem> GetChildItems(string entityKey)
        {
            return Items().Where(i => ParentOf(i) == entityKey).ToList();
        }

        /// <summary>
        /// 全部下级（不含自身）
        /// </summary>
        public List<TreeNodeDataItem> GetAllChildItems(string entityKey)
        {
            // The item itself is never in its own path, so it is left out. For an item with the
            // path ["A","B"], both "A" and "B" count as ancestors.
            return Items().Where(i => i.ParentsEntityKeyDataPath != null && i.ParentsEntityKeyDataPath.Contains(entityKey)).ToList();
        }

        /// <summary>
        /// 按给出的顺序取实体，不存在的键略过
        /// </summary>
        public List<TreeNodeDataItem> QueryItemsByEntityKeys(string[] entityKeys)
        {
            // Makes sure _finder is built before it is read below.
            Items();
            List<TreeNodeDataItem> ret = new List<TreeNodeDataItem>();
            foreach (string key in entityKeys ?? new string[0])
            {
                TreeNodeDataItem item;
                // Keys are trimmed, nulls and unknown keys are skipped, and repeats are kept once
                // at their first position: ["B "," A","B"] gives [B, A].
                if (key != null && _finder.TryGetValue(key.Trim(), out item) && !ret.Contains(item))
                {
                    ret.Add(item);
                }
            }
            return ret;
        }

        /// <summary>
        /// 键或名称中含关键字的实体
        /// </summary>
        public List<TreeNodeDataItem> QueryItemByFilter(string keyWords)
        {
            // An empty or null keyword matches every entity, since Contains("") is true. The match
            // is case-sensitive.
            string key = (keyWords ?? string.Empty).Trim();
            return Items().Where(i => (i.EntityKeyData ?? "").Contains(key) || (i.RowCaption ?? "").Contains(key)).ToList();
        }

        /// <summary>
        /// 按公式筛选实体；空公式为全部实体
        /// </summary>
        public List<TreeNodeDataItem> QueryItemByFormula(string formula)
        {
            if (string.IsNullOrEmpty(formula))
            {
                // Returns a copy, so callers can change the list without touching the cache.
                return new List<TreeNodeDataItem>(Items());
            }
            Dictionary<string, object> query = Query();
            query["FormulaStr"] = formula;
            Dictionary<string, object> result = ModelClient.Call(ModelType, "QueryByFormula", query);
            // The server's keys are mapped through the loaded tree, so any key not in it is
            // dropped.
            return QueryItemsByEntityKeys(((List<string>)result["SelectedEntityKeyDatas"]).ToArray());
        }

        private Dictionary<string, int> LoadStates()
        {
            Dictionary<string, object> result = ModelClient.Call(ModelType, "LoadStates", Query());
            // A null "States" result means that no entity has a state, so every entity reads as 0.
            return (Dictionary<string, int>)result["States"] ?? new Dictionary<string, int>();
        }

        /// <summary>
        /// 重新取全部实体的上报状态，返回全部实体
        /// </summary>
        public List<TreeNodeDataItem> UpdateAllEntityState()
        {
            // States are fetched before the items, which may still trigger the first load. The
            // states are written into the cached items, so later queries see them too.
            Dictionary<string, int> states = LoadStates();
            List<TreeNodeDataItem> items = Items();
            foreach (TreeNodeDataItem item in items)
            {
                int state;
                item.State = states.TryGetValue(item.EntityKeyData, out state) ? state : 0;
            }
            return items;
        }

        /// <summary>
        /// 重新取给出实体的上报状态，与键同序
        /// </summary>
        public List<int> UpdateEntityStates(List<string> entityKeys)
        {
            // Leaves the cache untouched. A key the server did not return gives 0 at its position.
            Dictionary<string, int> states = LoadStates();
            List<int> ret = new List<int>();
            foreach (string key in entityKeys ?? new List<string>())
            {
                int state;
                ret.Add(states.TryGetValue(key, out state) ? state : 0);
            }
            return ret;
        }

        /// <summary>
        /// 由根到该实体的键路径（含自身），用于展开定位
        /// </summary>
        public void GetExpandNodes(string entityKey, out List<string> expandNodesPath)
        {
            Items();
            expandNodesPath = new List<string>();
            TreeNodeDataItem item;
            // A null or unknown key gives an empty path.
            if (entityKey == null || !_finder.TryGetValue(entityKey, out item))
            {
                return;
            }
            if (item.ParentsEntityKeyDataPath != null)
            {
                expandNodesPath.AddRange(item.ParentsEntityKeyDataPath);
            }
            // For an item C with the path [A,B], the result is [A,B,C].
            expandNodesPath.Add(entityKey);
        }
    }
}
