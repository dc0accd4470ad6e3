/*
 * Builds and maintains the one tree-shaped tracking block, id -9998, in the same way as the
 * drill-through detail view but through TrackDataHelper. A caller sets the input properties,
 * SetModelProperty copies them onto Provider, and OnLoad, Refresh, Transpose and ReQuery build,
 * rebuild, re-orient or re-read the block. Unlike the detail view, editability comes from whether
 * the current period can be written, and the period drag is always the helper's default.
 * SetModelProperty does not write ReferenceType or EntityViewId to Provider. After each build or
 * requery the code of the first LEFT SELECT drag is stored in Provider.BlockSelectedEntityKeyData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using CaltaFen.ROL.UI.QueryPanel.Global;
using CaltaFen.ROL.UI.QueryPanel.Common;
using CaltaFen.ROL.Query;
using CaltaFen.Nep.Extensions;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin;
using CaltaFen.ROL.UI.QueryPanel.Workspace;
using CaltaFen.ROL.UI.ResourceManager;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global
{
    /// <summary>
    /// 穿透分析器
    /// </summary>  
    public partial class ShowTrackDataGlobal : QueryGlobalBase<IShowTrackDataProvider>, IShowTrackDataGlobal
    {
        public ShowTrackDataGlobal()
            : base(typeof(IShowTrackDataGlobalStudio))
        {
        }

        public override void OnLoad(HttpContext context)
        {
            // Only the first request clears and builds the block; postbacks keep the Workspace as
            // it is.
            if (!IsPostBack)
            {
                Provider.TaskIds = new int[] { Provider.TaskId };
                IRunTimeViewController ds = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController();
                // CanEdit follows whether the task's current period is writable, so the block can
                // be edited only while that period is open.
                Provider.CanEdit = ds.IsCurrentPeriodCanWrite(Provider.TaskId, Provider.Period);
                // Clearing leaves -9998 as the only block, which Refresh assumes when it reads
                // blockItems[0].
                Workspace.ClearAll();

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
        /// Swaps ROW and COL on every drag of block -9998 and leaves other layouts alone. It flips
        /// IsTranspose so that later rebuilds in GetBlockItem keep the same orientation.
        /// </summary>
        public void Transpose()
        {
            QueryBlockItem blockItem = Workspace.FindQueryBlock(-9998);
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
            Provider.IsTranspose = !Provider.IsTranspose;
            blockItem.Guid = Guid.NewGuid().ToString();
            Workspace.UpdateQueryBlock(blockItem, false, true);
        }

        #region IShowTrackData 成员
        /// <summary>
        /// These inputs are not read until SetModelProperty copies them to Provider, so they must
        /// be set before it is called.
        /// </summary>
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

        #endregion

        #region IShowTrackDataStudio 成员


        public RefType ReferenceType
        {
            get;
            set;
        }

        /// <summary>
        /// Copies the inputs to Provider and fixes a read-only query mode with no ordering, no
        /// increase columns and the whole subtree. Provider.SelectedEntity receives BaseEntity, and
        /// Provider.EntityViewId keeps whatever value it already had.
        /// </summary>
        public void SetModelProperty()
        {
            TrackDataHelper helper = new TrackDataHelper();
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
            Provider.Scale = Scale;
            Provider.SelectedEntity = BaseEntity;
            Provider.ShowDirectChildOnly = false;
            Provider.TaskId = TaskId;
        }

        /// <summary>
        /// Rebuilds the block from the current Provider state and replaces it in the Workspace,
        /// then re-reads the selection key from the new drags.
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

            QueryDragDefine[] lstQueryDrags = blockItem.QueryDrags;
            foreach (QueryDragDefine dragItem in lstQueryDrags)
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
        /// Reads the selection key from the live block -9998 without rebuilding it.
        /// </summary>
        public void ReQuery()
        {
            QueryDragDefine[] lstQueryDrags = Workspace.FindQueryBlock(-9998).QueryDrags;
            foreach (QueryDragDefine dragItem in lstQueryDrags)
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
        /// Produces a fresh tracktree block with 20 rows per page under the fixed id -9998, the id
        /// that Transpose and ReQuery look up. It holds three drags in the order entity, field,
        /// period, and shows its conditions as drop-downs.
        /// </summary>
        public QueryBlockItem GetBlockItem(CaltaFen.ROL.Query.QueryDragDefine[] defaultPeriodDrag)
        {
            TrackDataHelper helper = new TrackDataHelper();
            QueryBlock block = new QueryBlock();
            block.PageRowCount = 20;
            block.IsShowPage = true;
            block.Guid = Guid.NewGuid().ToString();
            block.BlockName = "TrackDataBlock";
            block.BlockId = -9998;
            block.ConditionShow = QueryConditionShowType.Drop;

            QueryDragDefine lowerSelDrag = helper.GenreateFieldSelectItems(Provider.SamePeriodLinks, CalculateType.NoCalculate, Provider.Period, Provider.TaskId);
            // The flag passed is the inverse of ShowDirectChildOnly, so after SetModelProperty,
            // which sets that to false, it is true.
            QueryDragDefine leftSelectDrag = helper.GenreateEntitySelectItems(Context, Provider.EntityViewId, Provider.SelectedEntity, !Provider.ShowDirectChildOnly, Provider.Period, Provider.TaskId);
            // Repeats the Transpose swap so a rebuild while transposed keeps the current
            // orientation.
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

            lowerSelDrag.BlockId = block.BlockId;
            lowerSelDrag.Id = 1;
            // Both selection drags get a condition length of 200.
            lowerSelDrag.ConditionLen = 200;
            leftSelectDrag.BlockId = block.BlockId;
            leftSelectDrag.Id = 2;
            leftSelectDrag.ConditionLen = 200;
            lowerSelDrag.HasSelectItem = true;             //当前选中的叶子节点
            block.QueryDrags.Add(leftSelectDrag);
            block.QueryDrags.Add(lowerSelDrag);

            // The period drag comes from the task's period view and Provider.Period and is added
            // unchanged.
            QueryDragDefine periodDrageDefine = helper.GeneratePeriodSelectItems(Context, helper.FindPeriodViewDefine(Context, helper.GetTaskDefineById(Provider.TaskId, Context)).ID, Provider.Period, Provider.TaskId);
            block.QueryDrags.Add(periodDrageDefine);


            block.BlockType = "tracktree";
            block.ShowZero = true;
            block.Height = 400;
            block.Width = 600;
            block.PosX = 10;
            block.PosY = 10;
            return QueryBlockItemService.BlockToItem(block);
        }

        /// <summary>
        /// Returns true only when every key, parsed as a data link id, names no existing link or
        /// names a link whose numeric expression is a field in a table with a FieldView business
        /// key. An empty dictionary returns true, and a non-numeric key throws FormatException.
        /// </summary>
        private bool HasPerod(Dictionary<string, ShowItem> showItems)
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



        #region 数据系统接口

        /// <summary>
        /// Each access creates a new controller through the factory.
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
        /// The global object itself is returned as the IPFSServices implementation.
        /// </summary>
        public IPFSServices Services
        {
            get { return this; }
        }
    }
}
