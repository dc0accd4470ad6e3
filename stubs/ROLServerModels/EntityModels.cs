// Stand-ins for the ROL server models the entity controls of 010 run by name: ModelTEntityTree,
// ModelTDataInputEntityTree, ModelTEntitySelect, ModelTStaticTree, with ModelTEntityCache (the
// client cache's source) and ModelTEntitySelectFlag (named selections). Property names are the
// binding names of the controls; each action reads the database (RolData).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaltaFen.ROL.UI.EntityTree;
using CaltaFen.ROL.UI.EntityTree.New;

namespace ROLServerModels
{
    /// <summary>
    /// The entity tree: roots and children a page at a time, filter by key or caption in pages of
    /// 20, and the entity views of the task.
    /// </summary>
    public class ModelTEntityTree : ServerModel
    {
        public const int FilterPageSize = 20;

        public string CurrentNode { get; set; }
        public List<TreeNodeDataItem> ChildNodes { get; set; }
        public string KeyWords { get; set; }
        public string ModelNameBase { get; set; }
        public string EntityViewId { get; set; }
        public int TaskId { get; set; }
        public string PeriodId { get; set; }
        public string AreaCode { get; set; }
        public List<TreeNodeDataItem> FilterResult { get; set; }
        public int Index { get; set; }
        public bool IsLoadedAllNodes { get; set; }
        public int GenerateSize { get; set; }
        public string FilterNodeName { get; set; }
        public List<string> SelectedEntityKeyDatas { get; set; }
        public List<string> TreeRoots { get; set; }
        public int FilterIndex { get; set; }
        public int FilterPageCount { get; set; }
        public int EntityGroupId { get; set; }
        public Dictionary<int, string> AllEntityViews { get; set; }
        public string ExpandNodeKey { get; set; }
        public List<string> ExpandNodesPath { get; set; }
        public DateTime QueryVersionDate { get; set; }

        private int ViewId()
        {
            int viewId;
            if (!int.TryParse(EntityViewId, out viewId))
            {
                viewId = RolData.EntityViewOfTask(TaskId);
                EntityViewId = viewId.ToString();
            }
            return viewId;
        }

        private List<TreeNodeDataItem> Items()
        {
            return RolData.Items(ViewId(), TaskId, PeriodId);
        }

        /// <summary>
        /// GenerateSize items from Index (all from Index when GenerateSize is 0).
        /// </summary>
        private void Page(List<TreeNodeDataItem> items)
        {
            int start = Math.Max(0, Index);
            int count = GenerateSize > 0 ? GenerateSize : items.Count;
            ChildNodes = items.Skip(start).Take(count).ToList();
            IsLoadedAllNodes = start + count >= items.Count;
        }

        public void LoadRoot()
        {
            List<TreeNodeDataItem> items = Items();
            if (TreeRoots != null && TreeRoots.Count > 0)
            {
                Page(TreeRoots.Select(k => items.FirstOrDefault(i => i.EntityKeyData == k)).Where(i => i != null).ToList());
                return;
            }
            Page(items.Where(i => i.ParentsEntityKeyDataPath.Length == 0).ToList());
        }

        public void LoadChildNodes()
        {
            Page(Items().Where(i => i.ParentsEntityKeyDataPath.Length > 0 && i.ParentsEntityKeyDataPath.Last() == CurrentNode).ToList());
        }

        /// <summary>
        /// Page FilterIndex (from 1) of the entities whose key or caption holds KeyWords.
        /// </summary>
        public void Filter()
        {
            string key = (KeyWords ?? string.Empty).Trim();
            List<TreeNodeDataItem> hits = Items().Where(i => i.EntityKeyData.Contains(key) || (i.RowCaption ?? string.Empty).Contains(key)).ToList();
            FilterPageCount = (hits.Count + FilterPageSize - 1) / FilterPageSize;
            FilterResult = hits.Skip((Math.Max(1, FilterIndex) - 1) * FilterPageSize).Take(FilterPageSize).ToList();
        }

        public void GetAllEntityViews()
        {
            AllEntityViews = RolData.EntityViews(TaskId);
            if (string.IsNullOrEmpty(EntityViewId) && TaskId != 0)
            {
                ViewId();
            }
        }

        public void ChangeEntityView()
        {
            int viewId = ViewId();
            if (!RolData.EntityViews(0).ContainsKey(viewId))
            {
                throw new ArgumentException("no entity view " + viewId);
            }
            Index = 0;
            CurrentNode = null;
        }
    }

    /// <summary>
    /// The client cache's source: all entities of a view with their states, the states alone,
    /// and the keys a formula selects.
    /// </summary>
    public class ModelTEntityCache : ServerModel
    {
        public int EntityViewId { get; set; }
        public int TaskId { get; set; }
        public string PeriodId { get; set; }
        public string AreaCode { get; set; }
        public DateTime QueryVersionDate { get; set; }
        public string FormulaStr { get; set; }
        public List<TreeNodeDataItem> Items { get; set; }
        public Dictionary<string, int> States { get; set; }
        public List<string> SelectedEntityKeyDatas { get; set; }

        public void Load()
        {
            Items = RolData.Items(EntityViewId, TaskId, PeriodId);
        }

        public void LoadStates()
        {
            States = RolData.States(TaskId, PeriodId);
        }

        public void QueryByFormula()
        {
            SelectedEntityKeyDatas = EntityFormula.Select(FormulaStr, RolData.Entities(EntityViewId)).Select(r => r.Key).ToList();
        }
    }

    /// <summary>
    /// The data-entry tree around a selected entity: counts and the default path.
    /// </summary>
    public class ModelTDataInputEntityTree : ServerModel
    {
        public int AllEntityCount { get; set; }
        public int EntityViewCount { get; set; }
        public string CurrentEntityViewId { get; set; }
        public bool IsAll { get; set; }
        public EntityData CurrentEntity { get; set; }
        public List<string> SelectedEntityKeyDatas { get; set; }
        public string DefaultPathString { get; set; }
        public DataInputEntityTreeModel.TaskInfo TaskInfo { get; set; }

        public void SeletedEntityChange()
        {
            int viewId;
            if (!int.TryParse(CurrentEntityViewId, out viewId) && TaskInfo != null)
            {
                viewId = RolData.EntityViewOfTask(TaskInfo.TaskId);
                CurrentEntityViewId = viewId.ToString();
            }
            AllEntityCount = RolData.Entities(viewId).Count;
            EntityViewCount = RolData.EntityViews(TaskInfo == null ? 0 : TaskInfo.TaskId).Count;
            if (CurrentEntity != null)
            {
                List<string> path = new List<string>(CurrentEntity.TreePath ?? new string[0]) { CurrentEntity.EntityId };
                DefaultPathString = string.Join(";", path.ToArray());
            }
            IsAll = SelectedEntityKeyDatas == null || SelectedEntityKeyDatas.Count == 0 || SelectedEntityKeyDatas.Count == AllEntityCount;
        }
    }

    /// <summary>
    /// The entity picker: the entities to add (AddedItems, key to caption) by node, search,
    /// file, formula or all, and the periods of the task.
    /// </summary>
    public class ModelTEntitySelect : ServerModel
    {
        public int AllEntityCount { get; set; }
        public bool IsFromCurNode { get; set; }
        public int TaskId { get; set; }
        public int EntityViewId { get; set; }
        public string CurrentEntityKeyData { get; set; }
        public List<string> SelectedEntityKeyDatas { get; set; }
        public Dictionary<string, string> AddedItems { get; set; }
        public bool IsAllChecked { get; set; }
        public string FormulaStr { get; set; }
        public string PeriodStr { get; set; }
        public string BBLXFieldCode { get; set; }
        public string KeyWords { get; set; }
        public List<string> EntityKeyDataFromFile { get; set; }
        public string AlertMessage { get; set; }
        public string Period { get; set; }
        public ListItems PeriodItems { get; set; }
        public string DataAreaCode { get; set; }
        public string OperateName { get; set; }

        private List<TreeNodeDataItem> Items()
        {
            if (EntityViewId == 0)
            {
                EntityViewId = RolData.EntityViewOfTask(TaskId);
            }
            return RolData.Items(EntityViewId, TaskId, PeriodStr);
        }

        /// <summary>
        /// The items, only those under the current node when picking from it.
        /// </summary>
        private IEnumerable<TreeNodeDataItem> Scope()
        {
            List<TreeNodeDataItem> items = Items();
            if (IsFromCurNode && !string.IsNullOrEmpty(CurrentEntityKeyData))
            {
                return items.Where(i => i.EntityKeyData == CurrentEntityKeyData || i.ParentsEntityKeyDataPath.Contains(CurrentEntityKeyData));
            }
            return items;
        }

        private void Add(IEnumerable<TreeNodeDataItem> items)
        {
            AddedItems = new Dictionary<string, string>();
            foreach (TreeNodeDataItem item in items)
            {
                if (!AddedItems.ContainsKey(item.EntityKeyData))
                {
                    AddedItems.Add(item.EntityKeyData, item.RowCaption);
                }
            }
        }

        public void OnLoad()
        {
            List<TreeNodeDataItem> items = Items();
            AllEntityCount = items.Count;
            BBLXFieldCode = "BBLX";
            PeriodItems = new ListItems();
            foreach (string period in RolData.Periods(TaskId))
            {
                PeriodItems.Items.Add(RolData.PeriodTitle(period));
                PeriodItems.KeyData.Add(period);
                PeriodItems.EntitySelectInfo.Add(period);
                PeriodItems.Code.Add(period);
            }
            PeriodItems.SelectedIndex = PeriodItems.KeyData.IndexOf(PeriodStr ?? string.Empty);
            if (SelectedEntityKeyDatas == null)
            {
                SelectedEntityKeyDatas = new List<string>();
            }
            if (AddedItems == null)
            {
                AddedItems = new Dictionary<string, string>();
            }
        }

        public void EntityViewChanged()
        {
            AllEntityCount = Items().Count;
            AddedItems = new Dictionary<string, string>();
            SelectedEntityKeyDatas = new List<string>();
        }

        public void AllSelect()
        {
            Add(Scope());
        }

        public void DirectChild()
        {
            Add(Items().Where(i => i.ParentsEntityKeyDataPath.Length > 0 && i.ParentsEntityKeyDataPath.Last() == CurrentEntityKeyData));
        }

        public void AllChild()
        {
            Add(Items().Where(i => i.ParentsEntityKeyDataPath.Contains(CurrentEntityKeyData)));
        }

        public void SearchByName()
        {
            string key = (KeyWords ?? string.Empty).Trim();
            Add(Scope().Where(i => i.EntityKeyData.Contains(key) || (i.RowCaption ?? string.Empty).Contains(key)));
        }

        /// <summary>
        /// The entities of the imported keys, in file order; unknown keys are reported.
        /// </summary>
        public void ImportFromFile()
        {
            Dictionary<string, TreeNodeDataItem> byKey = Items().ToDictionary(i => i.EntityKeyData);
            List<TreeNodeDataItem> found = new List<TreeNodeDataItem>();
            List<string> missing = new List<string>();
            foreach (string key in EntityKeyDataFromFile ?? new List<string>())
            {
                TreeNodeDataItem item;
                if (byKey.TryGetValue(key.Trim(), out item))
                {
                    found.Add(item);
                }
                else
                {
                    missing.Add(key);
                }
            }
            Add(found);
            AlertMessage = missing.Count == 0 ? string.Empty : "以下实体不存在：" + string.Join("，", missing.ToArray());
        }

        public void FormulaSubmit()
        {
            HashSet<string> keys = new HashSet<string>(EntityFormula.Select(FormulaStr, RolData.Entities(EntityViewId == 0 ? RolData.EntityViewOfTask(TaskId) : EntityViewId)).Select(r => r.Key));
            Add(Scope().Where(i => keys.Contains(i.EntityKeyData)));
        }

        /// <summary>
        /// The selection to hand on: all entities when all are checked, else the selected ones
        /// that exist.
        /// </summary>
        public void OnSubmit()
        {
            List<TreeNodeDataItem> items = Items();
            AllEntityCount = items.Count;
            HashSet<string> keys = new HashSet<string>(items.Select(i => i.EntityKeyData));
            SelectedEntityKeyDatas = IsAllChecked ? items.Select(i => i.EntityKeyData).ToList()
                : (SelectedEntityKeyDatas ?? new List<string>()).Where(keys.Contains).ToList();
            AlertMessage = SelectedEntityKeyDatas.Count == 0 ? "没有选择实体。" : string.Empty;
        }
    }

    /// <summary>
    /// Named selection flags of an entity view.
    /// </summary>
    public class ModelTEntitySelectFlag : ServerModel
    {
        public int EntityViewId { get; set; }
        public int Mode { get; set; }
        public string[] EntityKeys { get; set; }
        public string FlagName { get; set; }
        public List<string> Flags { get; set; }
        public List<string> SelectedEntityKeyDatas { get; set; }

        public void Init()
        {
            Flags = RolData.Flags(EntityViewId);
        }

        public void Save()
        {
            RolData.SaveFlag(EntityViewId, FlagName, EntityKeys ?? new string[0]);
            Flags = RolData.Flags(EntityViewId);
        }

        public void Select()
        {
            SelectedEntityKeyDatas = RolData.Flagged(EntityViewId, FlagName);
        }
    }

    /// <summary>
    /// The static tree of an entity view as the client's tree script: one line per parent,
    /// window.entitysdata.entity_{view}["{parent or root}"]={"{code}":"{caption}",...};
    /// </summary>
    public class ModelTStaticTree : ServerModel
    {
        public string ProviderValue { get; set; }
        public int ProviderEntityID { get; set; }
        public string CurPeriod { get; set; }
        public int Operation { get; set; }

        public void GetJS()
        {
            List<EntityRow> rows = RolData.Entities(ProviderEntityID);
            StringBuilder js = new StringBuilder();
            foreach (IGrouping<string, EntityRow> children in rows.GroupBy(r => r.Parent ?? "root"))
            {
                js.AppendFormat("window.entitysdata.entity_{0}[\"{1}\"]={{", ProviderEntityID, children.Key);
                js.Append(string.Join(",", children.Select(r => "\"" + r.Key + "\":\"" + (r.Caption ?? string.Empty).Replace("\"", "'") + "\"").ToArray()));
                js.Append("};\n");
            }
            ProviderValue = js.ToString();
        }
    }
}
