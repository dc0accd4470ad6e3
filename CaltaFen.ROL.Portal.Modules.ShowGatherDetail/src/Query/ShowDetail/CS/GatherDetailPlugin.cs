/*
 * Adds two toolbar and menu entries to a form studio, and builds the single query grid (block id
 * -9999) that shows gathered detail or period history for one task. A caller sets the public
 * properties on ShowGatherDetailGlobal and calls SetModelProperty, which copies them onto the
 * shared ShowGatherGlobalProvider. OnLoad then builds the grid with GetBlockItem on the first
 * request. Refresh, Transpose and ReQuery rebuild or reshape block -9999 and keep the selected
 * filter code in the provider, so a rebuilt grid reopens on the same selection. GatherEntityClass
 * and GatherGridClass are serializable holders for the same entity and grid settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Security.Permissions;
using System.Linq.Expressions;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail;
using CaltaFen.Nep;
using CaltaFen.Nep.Extensions;
using CaltaFen.ROL.UI.DataInput;
using CaltaFen.ROL.UI.QueryPanel.Global;
using CaltaFen.ROL.Query;
using CaltaFen.ROL.UI.QueryPanel.Common;
using CaltaFen.ROL.BLL;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.EntityTree;
using CaltaFen.ROL.UI.QueryPanel.Workspace;
using CaltaFen.ROL.CWExtractionInterface;
using CaltaFen.ROL.UI.DataInput.Plugin;
using CaltaFen.ROL.UI.Controls;
using CaltaFen.ROL.UI.Plugin;
using CaltaFen.ROL.UI.QueryPanel;
using CaltaFen.ROL.UI.QueryPanel.Plugin;
using CaltaFen.ROL.UI.Model;
using CaltaFen.Framework;
using CaltaFen.JavaLib.text;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin;
using CaltaFen.ROL.Query.ShowDetail.CS;

namespace CaltaFen.ROL.Query.ShowDetail.CS
{
    /// <summary>
    /// Studio plugin that registers the "databrowse_gather" and "databrowse_history" tool items and
    /// sets whether they are enabled from the active form type.
    /// </summary>
    public class GatherDetailPlugin : IPlugin
    {
        /// <summary>
        /// Kept from PlugIn; the other members of this class never read these fields.
        /// </summary>
        private IContext _context;
        private IPluggableFormStudioNew _studio;

        public void PlugIn(IContext context, IStudio studio)
        {
            _context = context;
            // A direct cast, so a studio that does not implement IPluggableFormStudioNew throws
            // InvalidCastException here, before any item is added.
            _studio = (IPluggableFormStudioNew)studio;

            // The two items share Target, Group, SubGroup, Order, Style, MenuParentId and
            // MenuTarget. They differ in name, title, icon class and MenuOrder ("025_020_005"
            // against "025_020_010").
            ToolItem item = new ToolItem();
            item.Name = "databrowse_gather";
            item.Title = "汇总明细查看";
            item.Target = "form";
            item.SubGroup = "Group_Advanced";
            item.SubGroupTitle = "高级";
            item.Group = "Group_DeleteTable";
            item.Order = "6";
            item.Style = "defaultGroupStyle";
            item.ImageCssClass = "datainput datainput-gathershow";
            item.MenuParentId = "SummaryParentId";
            item.MenuOrder = "025_020_005";
            item.MenuTarget = "MenuFormEditor";
            // Both items are registered with the same OnToolItemClick handler, which is passed a
            // string name.
            _studio.ToolBar.AddItem(item, OnToolItemClick);

            ToolItem historyItem = new ToolItem();
            historyItem.Name = "databrowse_history";
            historyItem.Title = "历史数据查看";
            historyItem.Target = "form";
            historyItem.SubGroup = "Group_Advanced";
            historyItem.Group = "Group_DeleteTable";
            historyItem.SubGroupTitle = "高级";
            historyItem.Style = "defaultGroupStyle";
            historyItem.ImageCssClass = "datainput datainput-historydata";
            historyItem.Order = "6";
            historyItem.MenuParentId = "SummaryParentId";
            historyItem.MenuOrder = "025_020_010";      
            historyItem.MenuTarget = "MenuFormEditor";
            _studio.ToolBar.AddItem(historyItem, OnToolItemClick);

            // For the three relation form types both items get state (false, false); for every
            // other form type they get (true, true).
            if (_studio.FormSelector.ActiveFormType == FormType.FixRelation || _studio.FormSelector.ActiveFormType == FormType.FloatRelation || _studio.FormSelector.ActiveFormType == FormType.VariableRelation)
            {
                _studio.ToolBar.UpdateItemState("databrowse_gather", false, false);
                _studio.ToolBar.UpdateItemState("databrowse_history", false, false);
            }
            else
            {
                _studio.ToolBar.UpdateItemState("databrowse_gather", true, true);
                _studio.ToolBar.UpdateItemState("databrowse_history", true, true);
            }
            // The toolbar is redrawn here only while the studio services are not yet initialised.
            if (!_studio.Services.Inited)
            {
                _studio.ToolBar.Update();
            }
        }

        public void OnToolItemClick(string name)
        {
        }

        public void Initialize(IContext context, IStudio studio)
        {
        }

        public void PlugOut(IContext context, IStudio studio)
        {

        }


    }

    /// <summary>
    /// Serializable holder for entity, period, task, view, data area and form selections. Its
    /// property names match those on ShowGatherGlobalProvider.
    /// </summary>
    [Serializable]
    public class GatherEntityClass
    {
        public string BaseEntity { get; set; }
        public string SelectedEntity { get; set; }
        /// <summary>
        /// Keyed by data link id as a string. HasPerod parses each key with int.Parse.
        /// </summary>
        public Dictionary<string, List<ShowItem>> SamePeriodLinks { get; set; }
        public string Period { get; set; }
        public int TaskId { get; set; }
        public int EntityViewId { get; set; }
        public string DataArea { get; set; }
        public List<string> SelectedPeriod { get; set; }
        public int FormID { get; set; }
    }

    /// <summary>
    /// Serializable holder for grid display options.
    /// </summary>
    [Serializable]
    public class GatherGridClass
    {        
        public string AmountUnit { get; set; }
        public int Scale { get; set; }
        public bool ReadOnly { get; set; }//20161121    重要
        public bool SamePeriodIncrease { get; set; }
        public bool PreviousPeriodIncrease { get; set; }
        public string OrderString { get; set; }
        /// <summary>
        /// Typed as ShowEntityEnum here, while the provider stores the same setting as an int.
        /// </summary>
        public ShowEntityEnum ShowDirectChildOnly { get; set; }
        public RefType ReferenceType { get; set; }
        public bool IsTranspose { get; set; }
        public string GatherType { get; set; }
        public bool IsShowZero { get; set; }
    }
}

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    /// <summary>
    /// Shared state that GetBlockItem reads to build the grid. Most values come from
    /// ShowGatherDetailGlobal.SetModelProperty, and BlockSelectedEntityKeyData is rewritten each
    /// time the grid is loaded, rebuilt or re-queried.
    /// </summary>
    public class ShowGatherGlobalProvider : QueryGlobalBaseProvider, IShowGatherGlobalProvider
    {
        #region 老code

        /// <summary>
        /// 报表主体
        /// </summary>
        public string BaseEntity { get; set; }
        /// <summary>
        /// 实体选择值
        /// </summary>
        public string SelectedEntity { get; set; }
        /// <summary>
        /// 是否只读
        /// </summary>
        public bool ReadOnly { get; set; }//20161121    重要
        public bool SamePeriodIncrease { get; set; }
        public bool PreviousPeriodIncrease { get; set; }
        /// <summary>
        /// Copied from ShowGatherDetailGlobal.DataLinkIds by SetModelProperty.
        /// </summary>
        public List<int> DataLinkIds { get; set; }
        /// <summary>
        /// Passed to GenreateFieldSelectItems to build the same-period field drag. HasPerod also
        /// checks it, and there it must be non-null.
        /// </summary>
        public Dictionary<string, List<ShowItem>> SamePeriodLinks { set; get; }
        /// <summary>
        /// GetFirstFieldDLink reads the DataLinkId of the first condition under the first key. Each
        /// list it reaches must have at least one element.
        /// </summary>
        public IDictionary<int, List<GatherCondition>> ConditionData { get; set; }
        /// <summary>
        /// Passed as the last argument to CreateEntityDrags, next to the field grade dictionary
        /// that GenreateFieldSelectItems returns.
        /// </summary>
        public IDictionary<int, int> GradeFields{ get;set; }
        public string OrderString { get; set; }
        /// <summary>
        /// Holds a ShowEntityEnum value as an int. GetBlockItem compares it with
        /// (int)ShowEntityEnum.AllChild, and SetModelProperty sets it to OnlyDirectChild.
        /// </summary>
        public int ShowDirectChildOnly { get; set; }
        public string AmountUnit { get; set; }
        public int Scale { get; set; }
        public RefType ReferenceType { get; set; }
        public string Period { get; set; }
        public int TaskId { get; set; }
        public int EntityViewId { get; set; }
        //专门为穿透时使用的参数。 历史数据查看
        public int EntityGroupId { get; set; }//历史查看的实体分组

        public IQueryBlock BlockItem { get; set; }

        /// <summary>
        /// SelectCode of the first filter-layout field-select drag in block -9999. OnLoad, ReQuery
        /// and GetBlockItem write it, and Refresh writes it back into the rebuilt block.
        /// </summary>
        public string BlockSelectedEntityKeyData { get; set; }
        /// <summary>
        /// Flipped by Transpose. GetBlockItem swaps rows and columns when it is true, so a rebuilt
        /// grid keeps the orientation the user chose.
        /// </summary>
        public bool IsTranspose { get; set; }
        /// <summary>
        /// GetBlockItem compares it with "history" for the entity drag and also passes it to
        /// GeneratePeriodSelectItems.
        /// </summary>
        public string GatherType { get; set; }
        /// <summary>the data area (unit) the grid reads</summary>
        public string DataArea { get; set; }

        /// <summary>
        /// Becomes the page size of the grid block.
        /// </summary>
        public int RowCount
        {
            get;
            set;
        }

        /// <summary>
        /// Maps a field id to an array where [0] is the selected code and [1] an optional title.
        /// GetBlockItem reads Count without a null check and indexes both elements, so the
        /// dictionary must be set and each array must have at least two entries.
        /// </summary>
        public System.Collections.Generic.IDictionary<int, string[]> DefaultDimision { get; set; }
        #endregion
    }

    public partial class ShowGatherDetailGlobal : QueryGlobalBase<IShowGatherGlobalProvider>, IShowGatherDetailGlobal, IShowGatherDetailStudio
    {
        /// <summary>
        /// The base class receives the studio interface type this global serves.
        /// </summary>
        public ShowGatherDetailGlobal() 
            : base(typeof(IShowGatherDetailStudio))
        {
        }

        /// <summary>
        /// Runs its body only on the first request. On a postback the grid already in the workspace
        /// is left as it is.
        /// </summary>
        public override void OnLoad(HttpContext context)
        {
            if (!IsPostBack)
            {
                // The query runs against this one task id.
                this.Provider.TaskIds = new int[] { this.Provider.TaskId };
                this.Provider.CanEdit = DataOptions.QueryCanEdit;
                // Clearing first leaves the freshly built block -9999 as the only block in the
                // workspace.
                this.Workspace.ClearAll();

                // Passing null means no earlier drags are offered for reuse as the period drag.
                QueryBlockItem block = this.GetBlockItem(null);
                block.ShowList = true;
                // Only the first filter field-select drag is recorded, because of the break. If
                // there is none, the provider keeps its earlier value.
                foreach (var item in block.QueryDrags)
                {
                    if (item.LayoutType == QueryLayoutType.Filter && item.DragType == QueryDragType.FieldSelect)
                    {
                        this.Provider.BlockSelectedEntityKeyData = item.SelectCode;
                        break;
                    }
                }
                this.Workspace.AddQueryBlock(block, false, true);               
            }
        }

        public override void OnInit(HttpContext context)
        {
            base.OnInit(context);
        }

        /// <summary>
        /// 行列转置
        /// </summary>
        public void Transpose()
        {
            // Block -9999 is the one GetBlockItem creates. If it is missing, the loop below throws
            // NullReferenceException.
            QueryBlockItem block = this.Workspace.FindQueryBlock(-9999);
            this.Workspace.PanelBtnsProvider = new CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin.PanelBtnsProvider();
            // Column and Row drags trade places and filter drags stay as they are, so calling
            // Transpose twice restores the first layout.
            foreach (var drag in block.QueryDrags)
            {
                if (drag.LayoutType == QueryLayoutType.Column)
                    drag.LayoutType = QueryLayoutType.Row;
                else if (drag.LayoutType == QueryLayoutType.Row)
                    drag.LayoutType = QueryLayoutType.Column;
            }
            // Recorded in the provider so that a later GetBlockItem applies the same swap when it
            // rebuilds the block.
            this.Provider.IsTranspose = !this.Provider.IsTranspose;
            // The block gets a new Guid before the update, in the same way GetBlockItem gives each
            // new block a new Guid.
            block.Guid = Guid.NewGuid().ToString();
            this.Workspace.UpdateQueryBlock(block, false, true);
        }

        /// <summary>
        /// The public properties below are inputs that the caller sets before SetModelProperty,
        /// which copies them onto the provider.
        /// </summary>
        public RefType ReferenceType { get; set; }

        public List<int> DataLinkIds { get; set; }

        /// <summary>
        /// Becomes Provider.SamePeriodLinks.
        /// </summary>
        public Dictionary<string, List<ShowItem>> SamePeriodDict { get; set; }



        public string BaseEntity { get;set;}

        public string SelectedEntity { get;set;}

        public string AmountUnit { get;set;}

        public int Scale { get;set;}

        public string Period { get;set;}

        public int EntityViewId { get;set;}

        public int TaskId { get;set;}

        /// <summary>
        /// Becomes Provider.DataArea and then the data area of the query.
        /// </summary>
        public string DataAreaCode { get; set; }

        /// <summary>
        /// Copies the caller's inputs to the provider and fixes the rest: query mode on, read-only,
        /// no ordering, no same-period or previous-period increase, and direct children only. Call
        /// it before OnLoad or Refresh builds the block, because GetBlockItem reads only the
        /// provider.
        /// </summary>
        public void SetModelProperty()
        {
            this.Provider.AmountUnit = AmountUnit;
            this.Provider.BaseEntity = BaseEntity;
            this.Provider.IsQueryMode = true;
            this.Provider.OrderString = null;
            this.Provider.Period = this.Period;
            this.Provider.DataLinkIds = DataLinkIds;
            this.Provider.SamePeriodLinks = SamePeriodDict;
            this.Provider.SamePeriodIncrease = false;
            this.Provider.PreviousPeriodIncrease = false;
            this.Provider.ReadOnly = true;
            this.Provider.ReferenceType = this.ReferenceType;
            this.Provider.Scale = this.Scale;
            this.Provider.SelectedEntity = BaseEntity;
            this.Provider.ShowDirectChildOnly = (int)ShowEntityEnum.OnlyDirectChild;
            this.Provider.TaskId = TaskId;
            this.Provider.DataArea = DataAreaCode;
            // For history detail the caller's EntityViewId is ignored and the id of the task's
            // period view is used. If there is no period view, an Exception is thrown and the
            // provider keeps EntityViewId 0 from the line before.
            if (this.ReferenceType == RefType.HistoryDetail)
            {
                this.Provider.EntityViewId = 0;
                GatherDetailHelper helper = new GatherDetailHelper();
                var taskDef = helper.GetTaskDefineById(TaskId, this.Context);
                EntityViewDefine periodView = helper.FindPeriodViewDefine(this.Context, taskDef);
                if (periodView == null)
                    throw new Exception("未能找到时期视图！");
                this.Provider.EntityViewId = periodView.ID;
            }
            else
            {
                this.Provider.EntityViewId = EntityViewId;
            }
        }

        /// <summary>
        /// Rebuilds block -9999 and offers the drags of the first existing block to GetBlockItem,
        /// which reuses one as the period drag only when there are exactly three drags and one
        /// matches the period entity view.
        /// </summary>
        public void Refresh()
        {
            this.Workspace.PanelBtnsProvider = new CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin.PanelBtnsProvider();
            var queryBlocks = this.Workspace.GetAllQueryBlocks();
            QueryBlockItem qbitem = null;
            if (queryBlocks.Count() > 0)
                qbitem = this.GetBlockItem(queryBlocks[0].QueryDrags);
            else
                qbitem = this.GetBlockItem(null);

            // Writes the stored selection into the first filter field-select drag of the rebuilt
            // block, so the grid reopens on the code that OnLoad, ReQuery or GetBlockItem last
            // recorded.
            foreach (var item in qbitem.QueryDrags)
            {
                if (item.LayoutType == QueryLayoutType.Filter && item.DragType == QueryDragType.FieldSelect)
                {
                    item.SelectCode = this.Provider.BlockSelectedEntityKeyData;
                    break;
                }
            }
            this.Workspace.UpdateQueryBlock(qbitem, false, true);
        }

        public void ClearCache()
        {
            // Clears the workspace's cached query block data. The block definitions stay in place.
            this.Workspace.ClearQueryBlockCache();
        }

        /// <summary>
        /// Reads the user's current selection back from block -9999 into the provider so that a
        /// following Refresh keeps it. It throws NullReferenceException if the block is missing,
        /// and keeps the old value if no filter field-select drag exists.
        /// </summary>
        public void ReQuery()
        {
            Query.QueryDragDefine[] drags = this.Workspace.FindQueryBlock(-9999).QueryDrags;

            foreach (var item in drags)
            {
                if (item.LayoutType == QueryLayoutType.Filter && item.DragType == QueryDragType.FieldSelect)
                {
                    this.Provider.BlockSelectedEntityKeyData = item.SelectCode;
                    break;
                }
            }
        }


        /// <summary>
        /// Builds an extra block filter from WebConfig/GatherQuerySetting.ini under the application
        /// base directory. A non-empty "config" entry named after the task code is returned
        /// unchanged. Otherwise the "Default" entry, in the form "field|v1;v2", becomes one
        /// inequality per value on the table, joined with "and".
        /// </summary>
        private string GetFilterFormular(string taskCode,int tableId)
        {
            string sBaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string path = sBaseDirectory + "WebConfig/GatherQuerySetting.ini";
            IniFiles iniFiles = new IniFiles(path);
            string formulae = iniFiles.ReadString("config", taskCode, "");
            if (string.IsNullOrEmpty(formulae))
            {
                formulae = iniFiles.ReadString("config", "Default", "");
                if (string.IsNullOrEmpty(formulae))
                    return "";
                string[] fieldandValues = formulae.Split('|');
                // Without a '|' there is no value list, so no filter is made. Any text after a
                // second '|' is ignored.
                if (fieldandValues.Length < 2)
                    return "";
                string[] values = fieldandValues[1].Split(';');
                int valueCount = values.Length;
                if (valueCount == 0)
                    return "";
                TableDefine tableDef = this.DataGetter.QueryTableDefine(tableId);
                string tableCode = tableDef.Code;
                formulae = "";
                // valueCount counts down so the last value gets no trailing "and". For "F|a;b" on
                // table T this gives ` T[F]<>"a"  and  T[F]<>"b" `, with extra spaces that do not
                // change the expression.
                foreach (string value in values)
                {
                    valueCount--;
                    string and = valueCount == 0 ? "" : " and ";
                    formulae = string.Format("{0} {1}[{2}]<>\"{3}\" {4}", formulae, tableCode, fieldandValues[0], value, and);
                }
            }
            return formulae;
        }

        /// <summary>
        /// Builds grid block -9999 from the provider in this order: entity tree drags, the entity
        /// drag, an optional float-condition row, the same-period field drag, the period drag, then
        /// default dimension filters. Drag ids start at 101 (same-period field), then 102 (entity)
        /// and 103 (period). Transposing comes after the layout is chosen, and the result is
        /// converted with BlockToItem.
        /// </summary>
        public QueryBlockItem GetBlockItem(QueryDragDefine[] defaultPeriodDrag)
        {
            int id = 100;
            GatherDetailHelper helper = new GatherDetailHelper();
            QueryBlock blockItem = new QueryBlock();
            blockItem.PageRowCount = this.Provider.RowCount;
            blockItem.IsShowPage = true;
            blockItem.Guid = Guid.NewGuid().ToString();
            blockItem.BlockName = "ShowDataDetail";
            blockItem.BlockId = -9999;
            var task = helper.GetTaskDefineById(this.Provider.TaskId, this.Context);
            blockItem.QueryInfo = new QueryInfo();
            blockItem.QueryInfo.ConditionDrags = new QueryDragDefine[0];
            blockItem.QueryInfo.TaskIds = new int[] { this.Provider.TaskId };
            blockItem.QueryInfo.DataArea = this.Provider.DataArea;
            blockItem.QueryInfo.Range = this.Provider.TaskId.ToString();
            // Computed once, before any drag is added. It decides the same-period layout and
            // whether the period select items come from linked tasks.
            bool isHistoryQuery = blockItem.IsHistoryQuery(this.Context);

            QueryDragDefine samePeroidFieldDrag = new QueryDragDefine(),
                entityDrag;
            string blockCondition;
            Dictionary<int, Dictionary<int, List<string>>> linkDict1 = null;
            Dictionary<int, int> fieldGradDict = null;

            //是否存在浮动分类条件
            int result = -1;
            //是否存在浮动汇总条件
            int floatUnify = 0;
            // Besides the same-period field drag, this returns the block condition, link and grade
            // dictionaries for the entity drags, and two flags. Per the comments above, result
            // marks a float classification condition and floatUnify a float summary condition.
            samePeroidFieldDrag = helper.GenreateFieldSelectItems(this.Context, this.Provider.SamePeriodLinks,this.Provider.ConditionData,
                CalculateType.NoCalculate, this.Provider.Period, this.Provider.TaskId, out blockCondition, out linkDict1, out fieldGradDict, out result, out floatUnify);
            samePeroidFieldDrag.Id = ++id;
            var entityDrags = helper.CreateEntityDrags(this.Context, this.Provider.TaskId, linkDict1, fieldGradDict, this.Provider.GradeFields);

            if (!string.IsNullOrEmpty(blockCondition))
                blockItem.BlockCondition = blockCondition;
            bool haveEntityTrees = false;
            // When entity tree drags exist they are added first and show titles, the same-period
            // field goes to columns, and the condition from GenreateFieldSelectItems is dropped.
            if (entityDrags != null && entityDrags.Count() > 0)//此表有浮动分类条件的
            {
                haveEntityTrees = true;
                samePeroidFieldDrag.LayoutType = QueryLayoutType.Column;
                foreach (var queryDrag in entityDrags)
                {
                    queryDrag.BlockId = blockItem.BlockId;
                    queryDrag.ShowCodeImp = DataLinkEnumStyle.ShowTitle;
                    blockItem.QueryDrags.Add(queryDrag);
                }
                blockItem.BlockCondition = "";
            }
            int tableId = 0;
            // tableId is used later only by GetFilterFormular. A floatUnify above 0 and a
            // GatherType of "history" are passed in as flags.
            entityDrag = helper.GenreateEntitySelectItems(this.Context, this.Provider.EntityGroupId, this.Provider.EntityViewId,this.Provider.SelectedEntity,
                this.Provider.ShowDirectChildOnly, this.Provider.Period, this.Provider.TaskId, floatUnify > 0, this.Provider.GatherType == "history", out tableId);
            entityDrag.Id = ++id;
            entityDrag.HasSelectItem = true;
            samePeroidFieldDrag.BlockId = blockItem.BlockId;
            entityDrag.BlockId = blockItem.BlockId;
            samePeroidFieldDrag.HasSelectItem = true;
            // The entity drag shows forward sums and totals only when entity tree drags exist.
            entityDrag.ForwardSum = haveEntityTrees;
            entityDrag.ShowSum = haveEntityTrees;
            blockItem.QueryDrags.Add(entityDrag);

            QueryDragDefine periodFieldDrag = null;

            // When result is 1, a row of type condition item is added. Its select list holds
            // "Table[Field]" for the first condition's data link, or "" if that cannot be
            // resolved. The variable is then reused for the period drag, and this row stays in the
            // block.
            if (result == 1)
            {
                periodFieldDrag = new QueryDragDefine();
                periodFieldDrag.BlockId = blockItem.BlockId;
                periodFieldDrag.LayoutType = QueryLayoutType.Row;
                periodFieldDrag.DragType = QueryDragType.ConditionItem;
                periodFieldDrag.ViewId = 0;
                periodFieldDrag.Title = "";
                periodFieldDrag.RefFields = "";
                periodFieldDrag.RefFieldId = 0;
                periodFieldDrag.ForwardSum = true;
                periodFieldDrag.ShowSum = true;
                var firstFieldDLinkId = GetFirstFieldDLink();
                var condition = GetFloatDetailCondition(firstFieldDLinkId);
                periodFieldDrag.SelectList = new string[] { condition };
                blockItem.QueryDrags.Add(periodFieldDrag);
            }
            // With no float total item, the block gets no condition. Later, in this case, zero
            // values are shown.
            if (result < 0)// 没有浮动合计项的情况 
                blockItem.BlockCondition = "";
            // With float summary type 2 and all descendants shown, the ini filter is added to the
            // condition. Two non-empty parts X and Y become "(X) and (Y)", otherwise the two are
            // joined as they are.
            if (floatUnify == 2 && this.Provider.ShowDirectChildOnly == (int)ShowEntityEnum.AllChild)//包含下级的情况下，明细不能从数据源中做汇总，应该先找出所有的下级记录，展现找到结果的SAP浮动合计明细
            {
                blockCondition = GetFilterFormular(task.TaskSign, tableId);
                blockItem.BlockCondition = string.IsNullOrEmpty(blockItem.BlockCondition) || string.IsNullOrEmpty(blockCondition) ? blockItem.BlockCondition + blockCondition : "(" + blockItem.BlockCondition + ") and (" + blockCondition + ")";
            }

            // In a history query the same-period field goes to rows, even when the entity-tree
            // branch put it in columns.
            if (isHistoryQuery)
                samePeroidFieldDrag.LayoutType = QueryLayoutType.Row;
            blockItem.QueryDrags.Add(samePeroidFieldDrag);
            //开始构造时期行
            periodFieldDrag = helper.GeneratePeriodSelectItems(this.Context, helper.FindPeriodViewDefine(this.Context, task).ID, this.Provider.Period, this.Provider.GatherType, this.Provider.TaskId);
            KeyValuePair<string, string>[] periods = null;
            if (isHistoryQuery)
            {
                List<QuerySelectItem> selectItemList = new List<QuerySelectItem>();
                // Replaces the select items with every period from tasks linked to the first of
                // this.TaskIds, each with a new id, and lays the periods out as columns.
                periods = QueryBlockItemService.GetPeriodsByLinkedTasks(this.TaskIds[0], this.Context).ToArray();
                foreach (var period in periods)
                {
                    selectItemList.Add(new QuerySelectItem()
                    {
                        DragId = periodFieldDrag.Id,
                        Code = period.Key,
                        ID = QueryResConst.NewId(),
                        Title = period.Value
                    });
                }
                periodFieldDrag.SelectItems = selectItemList.ToArray();
                periodFieldDrag.LayoutType = QueryLayoutType.Column;
            }
            //开始构造时期行完毕


            if (this.Provider.ReferenceType != RefType.GatherDetail && this.HasPerod(this.Provider.SamePeriodLinks))
            {                
                string period = "";
                var colBlock = this.Workspace.FindQueryBlock(-9999);
                string selectPeriodCode = "";
                EntityViewDefine entityView = GatherDetailHelper.FindEntityView(this.Provider.TaskId, 1, this.Context);
                if (entityView != null)
                {
                    int periodCount = 0;
                    // periodCount comes from the linked-task periods in a history query. Otherwise
                    // GetPeriod supplies it, unless the existing block already has a filter
                    // selection. In that case it stays 0, which turns the period drag into a
                    // filter.
                    if (isHistoryQuery && periods.Length > 0)
                        periodCount = periods.Length;
                    else if (colBlock != null)
                    {
                        var drags = colBlock.QueryDrags;
                        foreach (var item in drags)
                        {
                            if (item.LayoutType == QueryLayoutType.Filter && item.DragType == QueryDragType.FieldSelect)
                            {
                                selectPeriodCode = item.SelectCode;
                                period = item.SelectTitle;
                                break;
                            }
                        }
                        if (string.IsNullOrEmpty(selectPeriodCode))
                            selectPeriodCode = GatherDetailHelper.GetPeriod(this.Context, entityView.ID, this.Provider.Period, out period, this.Provider.TaskId, out periodCount);
                    }
                    else
                    {
                        selectPeriodCode = GatherDetailHelper.GetPeriod(this.Context, entityView.ID, this.Provider.Period, out period, this.Provider.TaskId, out periodCount);
                    }
                    // With zero or one period, or no entity view, the period drag becomes a filter
                    // and is not laid out as an axis.
                    if (periodCount <= 1)
                        periodFieldDrag.LayoutType = QueryLayoutType.Filter;
                }
                else
                    periodFieldDrag.LayoutType = QueryLayoutType.Filter;



                periodFieldDrag.SelectCode = selectPeriodCode;
                // Recorded so that Refresh and ReQuery keep this period selection.
                this.Provider.BlockSelectedEntityKeyData = selectPeriodCode;
                periodFieldDrag.SelectTitle = period;
                periodFieldDrag.BlockId = blockItem.BlockId;
                // The drag passed in from Refresh replaces the new period drag only when there are
                // exactly three of them. The last one whose ViewId matches the entity view wins,
                // and it then gets a new Id and the block id below.
                if(defaultPeriodDrag != null && entityView != null &&  defaultPeriodDrag.Count()==3)
                {
                    foreach (var drag in defaultPeriodDrag)
                    {
                        if (drag.ViewId == entityView.ID)
                            periodFieldDrag = drag;
                    }
                }
            }
            periodFieldDrag.Id = ++id;
            periodFieldDrag.BlockId = blockItem.BlockId;
            blockItem.QueryDrags.Add(periodFieldDrag);

            // The swap is done after all row and column choices, so IsTranspose flips the finished
            // layout. Filter drags and the default dimension filters added below stay as they are.
            if (this.Provider.IsTranspose)
            {
                foreach (var item in blockItem.QueryDrags)
                {
                    if (item.LayoutType == QueryLayoutType.Column)
                        item.LayoutType = QueryLayoutType.Row;
                    else if (item.LayoutType == QueryLayoutType.Row)
                        item.LayoutType = QueryLayoutType.Column;
                }
            }
            blockItem.BlockType = "grid";
            blockItem.ConditionShow = QueryConditionShowType.NoCondition;
            if (this.Provider.DefaultDimision.Count > 0)
            {
                // Each entry becomes a filter on "Table[Code]". For example, an entry with key 5
                // and value ["01", ""] selects code "01" with title "01", because an empty title
                // falls back to the code.
                foreach (int fieldId in this.Provider.DefaultDimision.Keys)
                {
                    string[] vals = null;
                    FieldDefine fieldDef = DataDefinitionsManagerFactory.NewInstance().GetRuntimeController().QueryFieldDefine(fieldId);
                    vals = this.Provider.DefaultDimision[fieldId];
                    QueryDragDefine dragDef = new QueryDragDefine();
                    dragDef.DragType = QueryDragType.DefaultFieldSelect;
                    dragDef.LayoutType = QueryLayoutType.Filter;
                    dragDef.SelectList = new string[] { string.Format("{0}[{1}]", fieldDef.TableName, fieldDef.Code) };
                    dragDef.SelectCode = vals[0];
                    dragDef.SelectTitle = string.IsNullOrEmpty(vals[1]) ? vals[0] : vals[1];
                    dragDef.Title = fieldDef.Title;
                    blockItem.QueryDrags.Add(dragDef);
                }
            }
            // ShowZero is set only when there is no float total item. Otherwise it is left at the
            // QueryBlock default.
            if (result < 0)
                blockItem.ShowZero = true;
            blockItem.Height = 400;
            blockItem.Width = 600;
            blockItem.PosX = 10;
            blockItem.PosY = 10;
            blockItem.ConditionShow = QueryConditionShowType.Collapsed;
            // The built QueryBlock is returned converted into the QueryBlockItem form that the
            // workspace takes.
            return QueryBlockItemService.BlockToItem(blockItem);
        }

        /// <summary>
        /// Returns the DataLinkId of the first condition under whichever key enumeration yields
        /// first, or 0 for an empty dictionary. A null dictionary or an empty first list throws.
        /// </summary>
        private int GetFirstFieldDLink()
        {
            int result = 0;
            foreach (int dlId in this.Provider.ConditionData.Keys)
            {
                result = this.Provider.ConditionData[dlId][0].DataLinkId;
                break;
            }
            return result;
        }

        /// <summary>
        /// Resolves a data link to "TableCode[FieldCode]" through its link expression, which is
        /// taken as a field id. A missing link, field or table gives "". A non-numeric link
        /// expression throws FormatException from int.Parse.
        /// </summary>
        private string GetFloatDetailCondition(int dlId)
        {
            var dataLinkDef = this.ViewGetter.QueryDataLinkDefine(dlId);            

            if (dataLinkDef == null)
                return "";
            var fieldDef = this.DataGetter.QueryFieldDefine(int.Parse(dataLinkDef.LinkExpression));

            if (fieldDef == null)
                return "";

            var tableDef = this.DataGetter.QueryTableDefine(fieldDef.OwnerTableID);
            if (tableDef == null)
                return "";

            return string.Format("{0}[{1}]", tableDef.Code, fieldDef.Code);
        }

        /// <summary>
        /// True only when every key's data link has, on the table of its linked field, a business
        /// key field whose value type is Period. A key with no link definition counts as having
        /// one, and a non-numeric link expression counts as not. An empty dictionary gives true.
        /// For example, two links where the second table has no period key give false.
        /// </summary>
        private bool HasPerod(Dictionary<string, List<ShowItem>> showItems)
        {
            foreach (string dlId in showItems.Keys)
            {
                bool hasPeriod = false;
                var dataLinkDef = ViewGetter.QueryDataLinkDefine(int.Parse(dlId));
                if (dataLinkDef != null)
                {
                    int fieldId;
                    if (int.TryParse(dataLinkDef.LinkExpression, out fieldId))
                    {
                        FieldDefine fieldDef = this.DataGetter.QueryFieldDefine(fieldId);
                        TableDefine tableDef = DataGetter.QueryTableDefine(fieldDef.OwnerTableID);
                        int[] bizKeyFields = tableDef.BizKeyFieldsID;
                        foreach (int bizKeyFieldId in bizKeyFields)
                        {
                            FieldDefine bizKeyFieldDef = DataGetter.QueryFieldDefine(bizKeyFieldId);
                            if (bizKeyFieldDef.ValueType == FieldValueType.Period)
                            {
                                hasPeriod = true;
                                break;
                            }
                        }
                    }
                }
                else
                    hasPeriod = true;
                if (!hasPeriod)
                    return false; 
            }
            return true;
        }

        /// <summary>
        /// Resolved through the factory on every access and not stored in a field.
        /// </summary>
        private IRunTimeViewController ViewGetter
        {
            get
            {
                return ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController();
            }
        }

        private IDataDefinitionsRuntimeController DataGetter
        {
            get
            {
                return DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();
            }
        }

        #region IPFSServices 成员

        /// <summary>
        /// The global object itself is returned as the IPFSServices implementation.
        /// </summary>
        public IPFSServices Services
        {
            get { return this; }
        }

        #endregion
    }    
}
