using System.Collections.Generic;
using com.miletra.grid;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Query
{
    /// <summary>How a block is linked to the block it drills from.</summary>
    public enum BlockRelationType
    {
        None = 0,
        HtmlLink = 1,
        TxtLink = 2
    }

    /// <summary>Along which axis a merged block's headers join the block's own.</summary>
    public enum MergeDirection
    {
        Col = 0,
        Row = 1
    }

    /// <summary>The text lines a block shows above its headers.</summary>
    public class QueryHeadInfo
    {
        public int InsertAfterRowCount { get; set; }
        public int InsertAfterColCount { get; set; }
    }

    /// <summary>The cell settings of a block.</summary>
    public class QueryCellProps
    {
        public QueryCellProps()
        {
            Headinfo = new QueryHeadInfo();
        }

        public QueryHeadInfo Headinfo { get; private set; }
    }

    /// <summary>The indicators of a fixed grid block, one for each cell.</summary>
    public class QueryGridField
    {
        private readonly Common.GenericMatrix<QuerySelectItem> _fields;

        public QueryGridField(int rowCount, int colCount)
        {
            _fields = new Common.GenericMatrix<QuerySelectItem>(colCount, rowCount);
        }

        public int RowCount
        {
            get { return _fields.RowCount; }
        }

        public int ColCount
        {
            get { return _fields.ColCount; }
        }

        public QuerySelectItem GetField(int row, int col)
        {
            return _fields.getItem(col, row);
        }
    }

    /// <summary>The format a block sets for one of its grid cells, by the cell's name.</summary>
    public class QueryGridCell2
    {
        public int ColWidth { get; set; }
        public int RowHeight { get; set; }
        public string FontName { get; set; }
        public int FontSize { get; set; }
        public bool FontBold { get; set; }

        /// <summary>Gives cell this format: what is set (non-zero, non-empty) replaces the cell's own.</summary>
        public void OutGridCell(GridCell cell)
        {
            if (ColWidth > 0)
                cell.ColWidth = ColWidth;
            if (RowHeight > 0)
                cell.RowHeight = RowHeight;
            if (!string.IsNullOrEmpty(FontName))
                cell.FontName = FontName;
            if (FontSize > 0)
                cell.FontSize = FontSize;
            if (FontBold)
                cell.FontBold = true;
        }
    }

    /// <summary>
    /// The cell a drill came from, as a condition on the block it drills into: the row and column
    /// leaves of that cell in Relation (the headers of the block clicked, its QueryNodes), the
    /// drags whose values carry over, and the drill before it.
    /// </summary>
    public class RelationObject
    {
        public RelationObject Parent { get; set; }
        public object Relation { get; set; }
        public IQueryBlock RelationBlock { get; set; }
        public List<int> RelationDrags { get; set; }
        public int RowId { get; set; }
        public int ColId { get; set; }
        public int Row { get; set; }
        public int Col { get; set; }
    }
}
