using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.Nep;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Query
{
    /// <summary>
    /// A query block of a template (SYS_QUERY_BLOCK): its drags on the rows, the columns and as
    /// conditions, the tasks it reads (QueryInfo) and how its grid is shown.
    /// </summary>
    public interface IQueryBlock
    {
        int BlockId { get; set; }
        int ModalId { get; set; }
        string BlockName { get; set; }
        string BlockType { get; set; }
        string Guid { get; set; }
        int OwnerId { get; set; }
        string BlockCondition { get; set; }
        string SumRange { get; set; }
        bool ShowSum { get; set; }
        bool ShowZero { get; set; }
        bool ShowList { get; set; }
        int ViewRowCount { get; set; }
        int PageRowCount { get; set; }
        /// <summary>the grid's extended settings (row and column numbers, sort numbers) as JSON text</summary>
        byte[] BinaryData { get; set; }
        List<QueryDragDefine> QueryDrags { get; set; }
        IQueryInfo QueryInfo { get; set; }
        /// <summary>whether period columns get a year-on-year and a period-on-period comparison</summary>
        bool SamePeriodIncrease { get; set; }
        bool PreviousPeriodIncrease { get; set; }
        BlockRelationType RelationType { get; set; }
        /// <summary>the cell of the block this one drills from</summary>
        RelationObject RelationCondition { get; set; }
        /// <summary>the blocks shown joined to this one, and along which axis ("1": the rows)</summary>
        List<IQueryBlock> MergedRelatedblocks { get; set; }
        string MergeDirection { get; set; }
        QueryCellProps CellProps { get; set; }
        QueryGridField GridField { get; set; }
        Dictionary<string, Survey.Statistical.StatiscalBase> TopicRules { get; set; }
        /// <summary>where the field drag lays its indicators out</summary>
        QueryLayoutType FieldDragType { get; }

        QueryDragDefine FindDragById(int id);
        QueryDragDefine FindFieldDrag();
        List<QueryDragDefine> GetRowDrags();
        List<QueryDragDefine> GetColDrags();
        List<QueryDragDefine> GetContionDrags();
        bool IsOnlyZB();
        IQueryBlock Clone();
        /// <summary>Whether the block lists the detail rows rather than grouping them.</summary>
        bool IsMaxDetail(IContext context);
        /// <summary>Whether the block reads the history of the data (history tables are not kept here).</summary>
        bool IsHistoryQuery(IContext context);
        MergeDirection GetMergedBlockDirection(IQueryBlock block);
        QueryGridCell2 GetGridCell(string name);
        /// <summary>The indicators the block sorts its rows by.</summary>
        QuerySelectItem[] GetSortItems();
        /// <summary>The dimension drag whose members are sorted, or null.</summary>
        QueryDragDefine GetSortDrag();
        List<FieldDefine> GetAllFieldDefines();
    }

    /// <summary>How the query panel shows a block's condition drags.</summary>
    public enum QueryConditionShowType
    {
        None = 0,
        /// <summary>each as a drop-down above the grid</summary>
        Drop = 1,
        /// <summary>each shown, however few its items, for one item to be picked (a trace block)</summary>
        Single = 2,
        /// <summary>none shown (the summary detail page)</summary>
        NoCondition = None,
        /// <summary>shown folded above the grid, for the user to open (the summary detail page)</summary>
        Collapsed = 3
    }

    public class QueryBlock : IQueryBlock
    {
        public QueryBlock()
        {
            Guid = System.Guid.NewGuid().ToString();
            BlockType = "grid";
            // a block shows its data unless told not to
            ShowList = true;
            QueryDrags = new List<QueryDragDefine>();
            QueryInfo = new QueryInfo();
            MergedRelatedblocks = new List<IQueryBlock>();
            CellProps = new QueryCellProps();
            GridCells = new Dictionary<string, QueryGridCell2>();
        }

        public int BlockId { get; set; }
        public int ModalId { get; set; }
        public string BlockName { get; set; }
        public string BlockType { get; set; }
        public string Guid { get; set; }
        public int OwnerId { get; set; }
        public string BlockCondition { get; set; }
        public string SumRange { get; set; }
        public bool ShowSum { get; set; }
        public bool ShowZero { get; set; }
        public bool ShowList { get; set; }
        public int ViewRowCount { get; set; }
        public int PageRowCount { get; set; }
        /// <summary>whether the query panel shows the block's pager</summary>
        public bool IsShowPage { get; set; }
        /// <summary>how the query panel shows the block's condition drags</summary>
        public QueryConditionShowType ConditionShow { get; set; }
        /// <summary>the block's place and size on the query panel, in pixels</summary>
        public int PosX { get; set; }
        public int PosY { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>the distance of the block from the panel's buttons, above and to the left, in pixels</summary>
        public int Distance { get; set; }
        public byte[] BinaryData { get; set; }
        public List<QueryDragDefine> QueryDrags { get; set; }
        public IQueryInfo QueryInfo { get; set; }
        public bool SamePeriodIncrease { get; set; }
        public bool PreviousPeriodIncrease { get; set; }
        public BlockRelationType RelationType { get; set; }
        public RelationObject RelationCondition { get; set; }
        public List<IQueryBlock> MergedRelatedblocks { get; set; }
        public string MergeDirection { get; set; }
        public QueryCellProps CellProps { get; set; }
        public QueryGridField GridField { get; set; }
        public Dictionary<string, Survey.Statistical.StatiscalBase> TopicRules { get; set; }
        /// <summary>the cell formats of the block, by cell name</summary>
        public Dictionary<string, QueryGridCell2> GridCells { get; private set; }

        public QueryLayoutType FieldDragType
        {
            get
            {
                QueryDragDefine drag = FindFieldDrag();
                return drag == null ? QueryLayoutType.RowLayout : drag.LayoutType;
            }
        }

        /// <summary>
        /// True when the rows and columns, or the indicators among them (as a drill adds them),
        /// lay out every business key of the tables of the block's indicators, so each cell
        /// stands for one record.
        /// </summary>
        public bool IsMaxDetail(IContext context)
        {
            List<FieldDefine> fields = GetAllFieldDefines();
            if (fields.Count == 0)
                return false;
            HashSet<int> laidOut = new HashSet<int>(GetRowDrags().Concat(GetColDrags())
                .Where(d => d.DragType != QueryDragType.Field).Select(d => d.RefFieldId).Concat(fields.Select(f => f.ID)));
            IDataDefinitionsRuntimeController dc = DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();
            foreach (int tableId in fields.Select(f => f.OwnerTableID).Distinct())
            {
                TableDefine table = dc.QueryTableDefine(tableId);
                if (table == null || !table.BizKeyFieldsID.All(laidOut.Contains))
                    return false;
            }
            return true;
        }

        public bool IsHistoryQuery(IContext context)
        {
            return false;
        }

        public MergeDirection GetMergedBlockDirection(IQueryBlock block)
        {
            return block.MergeDirection == "1" ? Query.MergeDirection.Row : Query.MergeDirection.Col;
        }

        public QueryGridCell2 GetGridCell(string name)
        {
            QueryGridCell2 cell;
            return name != null && GridCells.TryGetValue(name, out cell) ? cell : null;
        }

        public QuerySelectItem[] GetSortItems()
        {
            QueryDragDefine drag = FindFieldDrag();
            if (drag == null || drag.SelectItems == null)
                return new QuerySelectItem[0];
            return drag.SelectItems.Where(i => i.SortType != QuerySortType.None).ToArray();
        }

        /// <summary>The last dimension drag on the axis the indicators do not lie on.</summary>
        public QueryDragDefine GetSortDrag()
        {
            List<QueryDragDefine> drags = FieldDragType == QueryLayoutType.ColLayout ? GetRowDrags() : GetColDrags();
            return drags.LastOrDefault(d => d.DragType != QueryDragType.Field);
        }

        public List<FieldDefine> GetAllFieldDefines()
        {
            IDataDefinitionsRuntimeController dc = DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();
            List<FieldDefine> fields = new List<FieldDefine>();
            foreach (QueryDragDefine drag in RunDrags().Where(d => d.DragType == QueryDragType.Field))
            {
                foreach (QuerySelectItem item in drag.SelectItems ?? new QuerySelectItem[0])
                {
                    int id;
                    FieldDefine field = int.TryParse(item.Code, out id) ? dc.QueryFieldDefine(id) : null;
                    if (field != null)
                        fields.Add(field);
                }
            }
            return fields;
        }

        public QueryDragDefine FindDragById(int id)
        {
            return QueryDrags == null ? null : QueryDrags.FirstOrDefault(d => d.Id == id);
        }

        /// <summary>The drag that lays out fields (indicators), if any.</summary>
        public QueryDragDefine FindFieldDrag()
        {
            return RunDrags().FirstOrDefault(d => d.DragType == QueryDragType.Field);
        }

        public List<QueryDragDefine> GetRowDrags()
        {
            return OnAxis(QueryLayoutType.RowLayout);
        }

        public List<QueryDragDefine> GetColDrags()
        {
            return OnAxis(QueryLayoutType.ColLayout);
        }

        public List<QueryDragDefine> GetContionDrags()
        {
            return OnAxis(QueryLayoutType.ConditionLayout);
        }

        private List<QueryDragDefine> OnAxis(QueryLayoutType layout)
        {
            return RunDrags().Where(d => d.LayoutType == layout).OrderBy(d => d.Position).ToList();
        }

        /// <summary>
        /// The drags as the grid runs them. A selector of the query panel stands in the query by
        /// what it holds: a multi-select one (its items indicators) lays them on the columns as the
        /// block's fields, and a single-select one, like an entity picked by hand among the
        /// conditions, filters the block to its picked value.
        /// </summary>
        private IEnumerable<QueryDragDefine> RunDrags()
        {
            foreach (QueryDragDefine drag in QueryDrags ?? new List<QueryDragDefine>())
            {
                if (drag.DragType == QueryDragType.Multi)
                {
                    QueryDragDefine fields = drag.Clone();
                    fields.DragType = QueryDragType.Field;
                    fields.LayoutType = QueryLayoutType.ColLayout;
                    yield return fields;
                }
                else if (drag.DragType == QueryDragType.Single
                    || (drag.DragType == QueryDragType.LabelEntity && drag.LayoutType == QueryLayoutType.ConditionLayout))
                {
                    if (string.IsNullOrEmpty(drag.SelectCode))
                        continue;
                    QueryDragDefine condition = drag.Clone();
                    condition.DragType = QueryDragType.DataLink;
                    condition.LayoutType = QueryLayoutType.ConditionLayout;
                    condition.Prepose = QueryPreposeType.Equal;
                    yield return condition;
                }
                else
                {
                    yield return drag;
                }
            }
        }

        /// <summary>True when the rows and columns hold fields (indicators) only, no dimension.</summary>
        public bool IsOnlyZB()
        {
            return GetRowDrags().Concat(GetColDrags()).All(d => d.DragType == QueryDragType.Field);
        }

        public IQueryBlock Clone()
        {
            QueryBlock block = (QueryBlock)MemberwiseClone();
            block.QueryDrags = QueryDrags == null ? null : QueryDrags.Select(d => d.Clone()).ToList();
            QueryInfo info = QueryInfo as QueryInfo;
            block.QueryInfo = info != null ? info.Clone() : QueryInfo;
            block.MergedRelatedblocks = MergedRelatedblocks == null ? null : new List<IQueryBlock>(MergedRelatedblocks);
            return block;
        }
    }
}
