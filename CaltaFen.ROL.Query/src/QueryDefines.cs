using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Query
{
    /// <summary>What a drag (one dimension or condition of a query block) lays out.</summary>
    public enum QueryDragType
    {
        Field = 0,
        EntityView = 1,
        LabelEntity = 2,
        FixedLabelEntity = 3,
        BizTreeEntity = 4,
        DataLink = 5,
        Caliber = 6,
        GroupDrag = 7,
        RangeDrag = 8,
        Topic = 9,
        Param = 10,
        FloatField = 11,

        /// <summary>a selector of the query panel (015): the user picks one of its items (later name: Single)</summary>
        SELECT = 12,
        /// <summary>a selector of the query panel (015): the user picks several of its items</summary>
        Multi = 13,
        Single = SELECT,

        /// <summary>older names (the show-detail pages of 015)</summary>
        Fact = Field,
        Entity = EntityView,
        Window = LabelEntity,
        /// <summary>the drag of the indicators picked for a trace (TrackDataModel)</summary>
        SelectItem = Multi,
        /// <summary>names of the summary detail page (015's GatherDetailPlugin.cs): the period picked in its filter</summary>
        FieldSelect = LabelEntity,
        /// <summary>the float detail rows, by a field of the float table (table[field])</summary>
        ConditionItem = FloatField,
        /// <summary>a fixed filter: the expression (table[field]) in SelectList equals SelectCode</summary>
        DefaultFieldSelect = Param,

        指标字段 = Field,
        指标实体 = EntityView,
        实体手动选择 = LabelEntity,
        固定值坐标 = FixedLabelEntity,
        关键字 = BizTreeEntity,
        列固定或行固定 = DataLink,
        口径 = Caliber,
        子表字段 = GroupDrag,
        浮动明细 = FloatField
    }

    /// <summary>Where a drag stands in the block.</summary>
    public enum QueryLayoutType
    {
        RowLayout = 0,
        ColLayout = 1,
        ConditionLayout = 2,

        /// <summary>the selector pane left of the query panel's grid, its items shown as a tree (later name: Tree)</summary>
        LEFT = 3,
        /// <summary>the selector pane left of the grid, its items shown as a list</summary>
        List = 4,
        /// <summary>a selector the query panel does not show; the grid still runs what it holds</summary>
        None = 5,
        ROW = RowLayout,
        COL = ColLayout,
        Tree = LEFT,

        /// <summary>older names (the show-detail pages of 015)</summary>
        Vertical = RowLayout,
        Horizontal = ColLayout,
        Filter = ConditionLayout,
        /// <summary>a selector shown as a condition tree (TrackDataModel)</summary>
        Condition = LEFT,
        /// <summary>names of the summary detail pages (015's GatherDetailPlugin.cs, ModelTGatherDetail)</summary>
        Row = RowLayout,
        Column = ColLayout,

        /// <summary>
        /// as a block's FieldDragType: the field drag lays its items out along the rows, so the
        /// records run along the columns (the columns are paged)
        /// </summary>
        上述 = RowLayout,
        ColDirect = RowLayout
    }

    public enum QuerySortType
    {
        None = 0,
        SortUp = 1,
        SortDown = 2,

        UpSort = SortUp,
        DownSort = SortDown,
        Desc = SortDown,
        由大到小 = SortDown
    }

    public enum QuerySortNoType
    {
        None = 0,
        Asc = 1,
        Desc = 2
    }

    /// <summary>The comparison a condition drag makes with its selected values.</summary>
    public enum QueryPreposeType
    {
        Unknown = 0,
        Equal = 1,
        Unequal = 2,
        Greater = 3,
        GreaterEqual = 4,
        Less = 5,
        LessEqual = 6,
        In = 7
    }

    /// <summary>How a condition drag joins the next one.</summary>
    public enum QueryPostposeType
    {
        And = 0,
        OR = 1
    }

    /// <summary>One selected value of a drag (SYS_QUERY_SELECTITEM).</summary>
    public class QuerySelectItem
    {
        public QuerySelectItem()
        {
            Guid = System.Guid.NewGuid().ToString();
        }

        public int ID { get; set; }
        public int DragId { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
        public string Guid { get; set; }
        public int TaskId { get; set; }
        public FieldType FieldType { get; set; }
        public int DotNum { get; set; }
        public int JECS { get; set; }
        public QuerySortType SortType { get; set; }
        public DataLinkEnumStyle ShowCodeImp { get; set; }
        public FieldGatherType GatherType { get; set; }
        public bool IsHotZB { get; set; }
        public int HotRelatedBlock { get; set; }
        /// <summary>whether the item is picked in a selector of the query panel</summary>
        public bool Selected { get; set; }

        public FieldGatherType GetFieldGatherType()
        {
            return GatherType;
        }

        /// <summary>The gather type of the item's values in field's grid: the item's own, else the field's.</summary>
        public FieldGatherType GetFieldGatherType(FieldDefine field)
        {
            if (GatherType != FieldGatherType.NONE || field == null)
                return GatherType;
            return field.GatherType;
        }

        /// <summary>the pre-warning bands of an indicator, when it has any</summary>
        public QueryPreWarnSetting PreWarnSetting { get; set; }

        public QueryPreWarnSetting GetPreWarnSetting()
        {
            return PreWarnSetting ?? new QueryPreWarnSetting();
        }

        public void AsignFrom(QuerySelectItem source)
        {
            ID = source.ID;
            DragId = source.DragId;
            Code = source.Code;
            Title = source.Title;
            Guid = source.Guid;
            TaskId = source.TaskId;
            FieldType = source.FieldType;
            DotNum = source.DotNum;
            JECS = source.JECS;
            SortType = source.SortType;
            ShowCodeImp = source.ShowCodeImp;
            GatherType = source.GatherType;
            IsHotZB = source.IsHotZB;
            HotRelatedBlock = source.HotRelatedBlock;
        }

        public QuerySelectItem Clone()
        {
            QuerySelectItem item = new QuerySelectItem();
            item.AsignFrom(this);
            return item;
        }
    }

    /// <summary>One level of an enum (tree) field that a drag splits into levels (SYS_QUERY_LEVEL).</summary>
    public class QueryLevelDefine
    {
        public int ID { get; set; }
        public int DragId { get; set; }
        public int FieldId { get; set; }
        public int Level { get; set; }
        public bool Visible { get; set; }
        public string Title { get; set; }

        public QueryLevelDefine Clone()
        {
            return (QueryLevelDefine)MemberwiseClone();
        }
    }

    /// <summary>A title line of a block (SYS_QUERY_TITLE).</summary>
    public class QueryTitleDefine
    {
        public int ID { get; set; }
        public int BlockId { get; set; }
        public string Title { get; set; }
        public int Position { get; set; }
    }

    /// <summary>
    /// A drag of a query block (SYS_QUERY_DRAG): a field, an entity view or a caliber laid out on
    /// the rows, the columns or as a condition, with the values selected from it.
    /// </summary>
    public interface IQueryDrag
    {
        QuerySelectItem[] SelectItems { get; set; }
    }

    public class QueryDragDefine : IQueryDrag
    {
        public QueryDragDefine()
        {
            SelectItems = new QuerySelectItem[0];
        }

        public int Id { get; set; }
        public int BlockId { get; set; }
        public int ModelId { get; set; }
        public string Title { get; set; }
        public string Code { get; set; }
        public QueryDragType DragType { get; set; }
        public QueryLayoutType LayoutType { get; set; }
        /// <summary>the order of the drag on its axis</summary>
        public int Position { get; set; }
        public int ViewId { get; set; }
        public int RefFieldId { get; set; }
        public string RefFields { get; set; }
        public bool HasSelectItem { get; set; }
        public QuerySelectItem[] SelectItems { get; set; }
        public string SelectCode { get; set; }
        public string SelectTitle { get; set; }
        /// <summary>the width, in pixels, of the drag's drop-down on the query panel</summary>
        public int ConditionLen { get; set; }
        /// <summary>the table id and the expression of a range drag, comma separated</summary>
        public string SelectListText { get; set; }
        public QueryPreposeType Prepose { get; set; }
        public QueryPostposeType postpose { get; set; }
        public bool EnumSplit { get; set; }
        public List<QueryLevelDefine> EnumLevels { get; set; }
        public int DigDepth { get; set; }
        public bool IsDigTemp { get; set; }
        public bool HideDrag { get; set; }
        public bool ShowSum { get; set; }
        public bool ForwardSum { get; set; }
        public DataLinkEnumStyle ShowCodeImp { get; set; }

        public string[] SelectList
        {
            get { return string.IsNullOrEmpty(SelectListText) ? new string[0] : SelectListText.Split(','); }
            set { SelectListText = value == null ? null : string.Join(",", value); }
        }

        /// <summary>The enum levels shown, by level.</summary>
        public List<QueryLevelDefine> GetEnumLevelSelectedByDrag()
        {
            if (EnumLevels == null)
                return new List<QueryLevelDefine>();
            return EnumLevels.Where(l => l.Visible).OrderBy(l => l.Level).ToList();
        }

        /// <summary>Copies the layout of this drag onto target, keeping target's id, block and place.</summary>
        public void CopyTo(QueryDragDefine target)
        {
            int id = target.Id, blockId = target.BlockId, modelId = target.ModelId, position = target.Position;
            QueryLayoutType layout = target.LayoutType;
            QueryDragDefine copy = Clone();
            foreach (var property in typeof(QueryDragDefine).GetProperties())
            {
                if (property.CanWrite && property.Name != "SelectList")
                    property.SetValue(target, property.GetValue(copy, null), null);
            }
            target.Id = id;
            target.BlockId = blockId;
            target.ModelId = modelId;
            target.Position = position;
            target.LayoutType = layout;
        }

        public QueryDragDefine Clone()
        {
            QueryDragDefine drag = (QueryDragDefine)MemberwiseClone();
            drag.SelectItems = SelectItems == null ? null : SelectItems.Select(i => i.Clone()).ToArray();
            drag.EnumLevels = EnumLevels == null ? null : EnumLevels.Select(l => l.Clone()).ToList();
            return drag;
        }
    }

    /// <summary>What a block queries: the tasks and the condition over them (SYS_QUERY_INFO).</summary>
    public interface IQueryInfo
    {
        int ID { get; set; }
        int ModalId { get; set; }
        int BlockId { get; set; }
        int[] TaskIds { get; set; }
        string Condition { get; set; }
        /// <summary>the data area (unit) the block reads</summary>
        string DataArea { get; set; }
        /// <summary>conditions the caller adds when it runs the block</summary>
        QueryDragDefine[] ConditionDrags { get; set; }
        /// <summary>the task range of the query</summary>
        string Range { get; set; }
    }

    public class QueryInfo : IQueryInfo
    {
        public QueryInfo()
        {
            TaskIds = new int[0];
            ConditionDrags = new QueryDragDefine[0];
        }

        public int ID { get; set; }
        public int ModalId { get; set; }
        public int BlockId { get; set; }
        public int[] TaskIds { get; set; }
        public string Condition { get; set; }
        public string DataArea { get; set; }
        public QueryDragDefine[] ConditionDrags { get; set; }
        /// <summary>the task range of the query, task ids joined as joinIntArray joins them</summary>
        public string Range { get; set; }
        /// <summary>whether the query info was set by the user</summary>
        public bool Setting { get; set; }
        /// <summary>whether the user may change the range</summary>
        public bool CanChangerange { get; set; }

        /// <summary>The ids joined by the separator, e.g. "1;2".</summary>
        public static string joinIntArray(string separator, int[] ids)
        {
            return string.Join(separator, ids ?? new int[0]);
        }

        public QueryInfo Clone()
        {
            QueryInfo info = (QueryInfo)MemberwiseClone();
            info.TaskIds = (int[])TaskIds.Clone();
            return info;
        }
    }
}
