using System;
using System.Collections.Generic;
using System.Linq;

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

        QueryDragDefine FindDragById(int id);
        QueryDragDefine FindFieldDrag();
        List<QueryDragDefine> GetRowDrags();
        List<QueryDragDefine> GetColDrags();
        List<QueryDragDefine> GetContionDrags();
        bool IsOnlyZB();
        IQueryBlock Clone();
    }

    public class QueryBlock : IQueryBlock
    {
        public QueryBlock()
        {
            Guid = System.Guid.NewGuid().ToString();
            BlockType = "grid";
            QueryDrags = new List<QueryDragDefine>();
            QueryInfo = new QueryInfo();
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
        public byte[] BinaryData { get; set; }
        public List<QueryDragDefine> QueryDrags { get; set; }
        public IQueryInfo QueryInfo { get; set; }

        public QueryDragDefine FindDragById(int id)
        {
            return QueryDrags == null ? null : QueryDrags.FirstOrDefault(d => d.Id == id);
        }

        /// <summary>The drag that lays out fields (indicators), if any.</summary>
        public QueryDragDefine FindFieldDrag()
        {
            return QueryDrags == null ? null : QueryDrags.FirstOrDefault(d => d.DragType == QueryDragType.Field);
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
            if (QueryDrags == null)
                return new List<QueryDragDefine>();
            return QueryDrags.Where(d => d.LayoutType == layout).OrderBy(d => d.Position).ToList();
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
            return block;
        }
    }
}
