/*
 * Builds and maintains the one query block, id -9999, that shows detail data drilled from a
 * gathered figure. A caller sets the public input properties, then SetModelProperty copies them
 * onto Provider, which is the only state GetBlockItem reads. OnLoad builds the block once per
 * first request, Refresh rebuilds it, Transpose swaps rows and columns in place, and ReQuery only
 * re-reads the current selection. GetBlockItem assembles an entity drag, a field drag and a period
 * drag, and tries to keep the chosen period unless ReferenceType is GatherDetail. After each of
 * these calls the code of the first LEFT SELECT drag ends up in
 * Provider.BlockSelectedEntityKeyData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using CaltaFen.Nep.Extensions;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin;
using CaltaFen.ROL.Query;
using CaltaFen.ROL.UI.QueryPanel.Common;
using CaltaFen.ROL.UI.QueryPanel.Global;
using CaltaFen.ROL.UI.QueryPanel.Workspace;
using CaltaFen.ROL.UI.ResourceManager;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    /// <summary>
    /// 穿透分析器
    /// </summary>  
    public partial class ShowPenetrateDetailGlobal : QueryGlobalBase<IShowPenetrateGlobalProvider>, IShowPenetrateDetailGlobal
    {
        public ShowPenetrateDetailGlobal()
            : base(typeof(IShowPenetrateDetailStudio))
        {
        }

        public override void OnLoad(HttpContext context)
        {
            // Runs only on the first request; postbacks keep whatever the Workspace already holds
            // instead of clearing and rebuilding it.
            if (!IsPostBack)
            {
                // The task list is narrowed to the single task being drilled into, and editing is
                // turned off to match the read-only view.
                Provider.TaskIds = new int[] { Provider.TaskId };
                Provider.CanEdit = false;
                // Clearing first leaves block -9999 as the only block, which Refresh relies on
                // when it reads blockItems[0].
                Workspace.ClearAll();

                // Null means there are no earlier drags to reuse, so the period comes from
                // GetPeriod or the helper's default.
                QueryBlockItem blockItem = GetBlockItem(null);
                QueryDragDefine[] lstQueryDrags = blockItem.QueryDrags;
                // The first LEFT-layout SELECT drag holds the current selection. If no drag
                // matches, the previous key value stays.
                foreach (QueryDragDefine dragItem in lstQueryDrags)
                {
                    if (dragItem.LayoutType == QueryLayoutType.LEFT && dragItem.DragType == QueryDragType.SELECT)
                    {
                        Provider.BlockSelectedEntityKeyData = dragItem.SelectCode;
                        break;
                    }
                }

                Workspace.AddQueryBlock(blockItem, false, true);
            }
        }

        public override void OnInit(HttpContext context)
        {
            base.OnInit(context);
        }


        /// <summary>
        /// Swaps ROW and COL on every drag of block -9999, leaves other layouts such as LEFT
        /// untouched, and then pushes the changed block back to the Workspace.
        /// </summary>
        public void Transpose()
        {
            QueryBlockItem blockItem = Workspace.FindQueryBlock(-9999);
            Workspace.PanelBtnsProvider = new PanelBtnsProvider();
            foreach (QueryDragDefine dragdefine in blockItem.QueryDrags)
            {
                if (dragdefine.LayoutType == QueryLayoutType.ROW)
                {
                    dragdefine.LayoutType = QueryLayoutType.COL;
                }
                else if (dragdefine.LayoutType == QueryLayoutType.COL)
                {
                    dragdefine.LayoutType = QueryLayoutType.ROW;
                }
            }
            // Flipping the flag makes later GetBlockItem builds apply the same swap, so a Refresh
            // after Transpose keeps the swapped orientation.
            Provider.IsTranspose = !Provider.IsTranspose;
            blockItem.Guid = Guid.NewGuid().ToString();
            Workspace.UpdateQueryBlock(blockItem, false, true);
        }

        #region IShowPenetrateDetailStudio 成员

        /// <summary>
        /// These inputs are not read until SetModelProperty copies them to Provider, so setting
        /// them after it has no effect on the next build.
        /// </summary>
        public RefType ReferenceType
        {
            get;
            set;
        }

        public List<int> DataLinkIds
        { get; set; }

        public Dictionary<string, List<ShowItem>> SamePeriodDict
        { get; set; }

        public string BaseEntity
        { get; set; }

        public string SelectedEntity
        { get; set; }

        public string AmountUnit
        { get; set; }

        public int Scale
        { get; set; }

        public string Period
        { get; set; }

        public int EntityViewId
        { get; set; }

        public int TaskId
        { get; set; }

        public string DataAreaCode
        { get; set; }

        /// <summary>
        /// Copies the inputs onto Provider and fixes the view to query mode: read-only, no
        /// ordering, no increase columns, and the whole subtree rather than direct children.
        /// Provider.SelectedEntity receives BaseEntity, so the drill starts at the base entity.
        /// </summary>
        public void SetModelProperty()
        {
            GatherDetailHelper helper = new GatherDetailHelper();
            Provider.AmountUnit = AmountUnit;
            Provider.BaseEntity = BaseEntity;
            Provider.IsQueryMode = true;
            Provider.OrderString = null;
            Provider.Period = Period;
            Provider.DataLinkIds = DataLinkIds;
            Provider.SamePeriodLinks = SamePeriodDict;
            Provider.SamePeriodIncrease = false;
            Provider.PreviousPeriodIncrease = false;
            Provider.ReadOnly = true;
            Provider.ReferenceType = ReferenceType;
            Provider.Scale = Scale;
            Provider.SelectedEntity = BaseEntity;
            Provider.ShowDirectChildOnly = false;
            Provider.TaskId = TaskId;

            // For HistoryDetail the task's period view replaces EntityViewId. The id is reset to 0
            // first, so if the view is missing and the exception is thrown, Provider holds 0
            // rather than a stale view id.
            if (ReferenceType == RefType.HistoryDetail)
            {
                Provider.EntityViewId = 0;
                EntityViewDefine periodEntityDef = helper.FindPeriodViewDefine(Context, helper.GetTaskDefineById(TaskId, Context));
                if (periodEntityDef == null)
                {
                    throw new Exception("未能找到时期视图！");
                }
                Provider.EntityViewId = periodEntityDef.ID;
            }
            else
            {
                Provider.EntityViewId = EntityViewId;
            }

        }

        /// <summary>
        /// Rebuilds the block from the current Provider state. It passes the existing block's drags
        /// so that GetBlockItem can carry over the period the user picked, and then replaces the
        /// block in the Workspace.
        /// </summary>
        public void Refresh()
        {
            Workspace.PanelBtnsProvider = new PanelBtnsProvider();
            QueryBlockItem[] blockItems = Workspace.GetAllQueryBlocks();
            QueryBlockItem blockItem = null;
            if (blockItems.Count() > 0)
            {
                blockItem = GetBlockItem(blockItems[0].QueryDrags);
            }
            else
            {
                blockItem = GetBlockItem(null);
            }
            QueryDragDefine[] linktemp = blockItem.QueryDrags;
            foreach (QueryDragDefine dragItem in linktemp)
            {
                if (dragItem.LayoutType == QueryLayoutType.LEFT && dragItem.DragType == QueryDragType.SELECT)
                {
                    Provider.BlockSelectedEntityKeyData = dragItem.SelectCode;
                    break;
                }
            }
            Workspace.UpdateQueryBlock(blockItem, false, true);
        }

        public void ClearCache()
        {
            Workspace.ClearQueryBlockCache();
        }

        /// <summary>
        /// Refreshes only the selection key from the live block, without rebuilding it or touching
        /// the Workspace.
        /// </summary>
        public void ReQuery()
        {
            QueryDragDefine[] linktemp = Workspace.FindQueryBlock(-9999).QueryDrags;
            foreach (QueryDragDefine dragItem in linktemp)
            {
                if (dragItem.LayoutType == QueryLayoutType.LEFT && dragItem.DragType == QueryDragType.SELECT)
                {
                    Provider.BlockSelectedEntityKeyData = dragItem.SelectCode;
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Produces a fresh grid block with 20 rows per page under the fixed id -9999, the id that
        /// Transpose, ReQuery and the period lookup below search for. The drags are added in the
        /// order entity, field, period.
        /// </summary>
        public QueryBlockItem GetBlockItem(QueryDragDefine[] defaultPeriodDrag)
        {
            GatherDetailHelper helper = new GatherDetailHelper();
            QueryBlock block = new QueryBlock();
            block.PageRowCount = 20;
            block.IsShowPage = true;
            block.Guid = Guid.NewGuid().ToString();
            block.BlockName = "ShowDataDetail";
            block.BlockId = -9999;
            string strDataLinkTitle = "";
            QueryDragDefine lowerSelDrag = helper.GenreateFieldSelectItems(Context, Provider.SamePeriodLinks, CalculateType.NoCalculate, Provider.Period, Provider.TaskId, out strDataLinkTitle);
            // Passes 1 when only direct children are shown and 2 otherwise; SetModelProperty sets
            // ShowDirectChildOnly to false, so 2 is the usual value.
            QueryDragDefine leftSelectDrag = helper.GenreateEntitySelectItems(Context, Provider.EntityViewId, Provider.SelectedEntity, Provider.ShowDirectChildOnly ? 1 : 2, Provider.Period, Provider.TaskId);
            leftSelectDrag.HasSelectItem = true;
            // Applies the same ROW/COL swap as Transpose, so a block rebuilt while transposed
            // matches what the user already sees.
            if (Provider.IsTranspose)
            {
                if (lowerSelDrag.LayoutType == QueryLayoutType.ROW)
                {
                    lowerSelDrag.LayoutType = QueryLayoutType.COL;
                }
                else if (lowerSelDrag.LayoutType == QueryLayoutType.COL)
                {
                    lowerSelDrag.LayoutType = QueryLayoutType.ROW;
                }

                if (leftSelectDrag.LayoutType == QueryLayoutType.ROW)
                {
                    leftSelectDrag.LayoutType = QueryLayoutType.COL;
                }
                else if (leftSelectDrag.LayoutType == QueryLayoutType.COL)
                {
                    leftSelectDrag.LayoutType = QueryLayoutType.ROW;
                }
            }
            // BlockId ties each drag to this block.
            lowerSelDrag.BlockId = block.BlockId;
            lowerSelDrag.Id = 1;
            leftSelectDrag.BlockId = block.BlockId;
            lowerSelDrag.Id = 2;
            lowerSelDrag.HasSelectItem = true;
            block.QueryDrags.Add(leftSelectDrag);
            block.QueryDrags.Add(lowerSelDrag);
            // The period drag is always built from the task's period view and Provider.Period.
            // Only the branch below may change its selected code, title or the whole drag.
            QueryDragDefine periodDrageDefine = helper.GeneratePeriodSelectItems(Context, helper.FindPeriodViewDefine(Context, helper.GetTaskDefineById(Provider.TaskId, Context)).ID, Provider.Period, Provider.GatherType, Provider.TaskId);
            // GatherDetail keeps the helper's default period drag. Other types restore a chosen
            // period only when HasPerod finds that every data link is keyed by a period field.
            if (Provider.ReferenceType != RefType.GatherDetail)
            {
                if (HasPerod(Provider.SamePeriodLinks))
                {
                    //初始选中的时期取自pane的时期选择框
                    string TileTemp = "";
                    // During OnLoad the Workspace was just cleared, so this finds nothing and the
                    // period comes from GetPeriod. During Refresh it returns the block that is
                    // currently shown.
                    var block1 = Workspace.FindQueryBlock(-9999);
                    string code = "";
                    EntityViewDefine peroidView = GatherDetailHelper.FindEntityView(Provider.TaskId, 1, Context);
                    // If no view is found, code and title stay empty strings and are still written
                    // to the period drag.
                    if (peroidView != null)
                    {
                        if (block1 != null)
                        {
                            // The first LEFT SELECT drag of the shown block supplies the code and
                            // title. When its code is empty, GetPeriod derives them from
                            // Provider.Period instead.
                            foreach (var dragItem in block1.QueryDrags)
                            {
                                if (dragItem.LayoutType == QueryLayoutType.LEFT && dragItem.DragType == QueryDragType.SELECT)
                                {
                                    code = dragItem.SelectCode;
                                    TileTemp = dragItem.SelectTitle;
                                    break;
                                }
                            }
                            if (string.IsNullOrEmpty(code))
                            {
                                code = GatherDetailHelper.GetPeriod(Context,
                                        peroidView.ID, Provider.Period, out TileTemp, Provider.TaskId);
                            }
                        }
                        else
                        {
                            code = GatherDetailHelper.GetPeriod(Context,
                                    peroidView.ID, Provider.Period, out TileTemp, Provider.TaskId);
                        }
                    }
                    periodDrageDefine.SelectCode = code;
                    // OnLoad and Refresh overwrite this key after the build with the LEFT SELECT
                    // drag's code, so it only lasts when GetBlockItem is called on its own.
                    Provider.BlockSelectedEntityKeyData = code;
                    periodDrageDefine.SelectTitle = TileTemp;
                    periodDrageDefine.BlockId = block.BlockId;
                    periodDrageDefine.Id = 3;
                    // A previous drag set of exactly three, as this method builds, may supply the
                    // period. The old drag whose ViewId equals the period view replaces the one
                    // just built, including its id and code, and the last match wins. For example,
                    // after the user picks a period and Refresh runs, the old period drag with
                    // that pick is kept.
                    if (defaultPeriodDrag != null && peroidView != null)
                    {
                        if (defaultPeriodDrag.Count() == 3)
                        {
                            foreach (var item in defaultPeriodDrag)
                            {
                                if (item.ViewId == peroidView.ID)
                                {
                                    periodDrageDefine = item;
                                }
                            }
                        }
                    }
                }
            }
            // Adding the period drag third gives every built block three drags, which is the count
            // the check above expects.
            block.QueryDrags.Add(periodDrageDefine);
            block.BlockType = "grid";
            block.ShowZero = true;
            block.Height = 400;
            block.Width = 600;
            block.PosX = 10;
            block.PosY = 10;
            return QueryBlockItemService.BlockToItem(block);
        }


        #region 数据系统接口

        /// <summary>
        /// Each access asks the factory for a new instance and gets a controller from it, so
        /// callers in a loop fetch one per call.
        /// </summary>
        IRunTimeViewController ViewGetter
        {
            get
            {
                return ViewDefinitionsManagerFactory.NewInstance()
                    .GetRuntimeViewController();
            }
        }

        IDataDefinitionsRuntimeController DataGetter
        {
            get
            {
                return DataDefinitionsManagerFactory.NewInstance()
                    .GetRuntimeController();
            }
        }
        #endregion


        /// <summary>
        /// Returns true only when every key, parsed as a data link id, either names no existing
        /// link or names a link whose expression is a field id whose table has a FieldView business
        /// key. For example, key "5" links to field 12, and field 12's table has a FieldView key,
        /// so it passes; an unknown key "7" also passes. A link whose expression is not numeric
        /// fails the check, an empty dictionary returns true, and a non-numeric key throws
        /// FormatException from Int32.Parse.
        /// </summary>
        private bool HasPerod(Dictionary<string, List<ShowItem>> showItems)
        {
            foreach (var key in showItems.Keys)
            {
                bool has = false;
                DataLinkDefine dataLink = ViewGetter.QueryDataLinkDefine(Int32.Parse(key));
                if (dataLink != null)
                {
                    int fieldId;
                    if (Int32.TryParse(dataLink.LinkExpression, out fieldId))
                    {
                        //先找到字段定义
                        FieldDefine currentField = DataGetter.QueryFieldDefine(fieldId);
                        //通过字段所在的表找到主键
                        TableDefine tableDef = DataGetter.QueryTableDefine(currentField.OwnerTableID);
                        int[] bizKeys = tableDef.BizKeyFieldsID;
                        foreach (int bizKey in bizKeys)
                        {
                            FieldDefine keydefine = DataGetter.QueryFieldDefine(bizKey);
                            if (keydefine.ValueType == FieldValueType.FieldView)
                            {
                                has = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    has = true;
                }
                if (!has)
                    return false;
            }
            return true;
        }


        /// <summary>
        /// The global object itself serves as the IPFSServices implementation.
        /// </summary>
        public IPFSServices Services
        {
            get { return this; }
        }
    }
}
