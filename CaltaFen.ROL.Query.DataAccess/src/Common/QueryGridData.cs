using System.Drawing;
using com.miletra.grid;
using CaltaFen.ROL.Query.Common;

namespace CaltaFen.ROL.Query.DataAccess.Common
{
    /// <summary>
    /// The fixed part of a query result's grid: the row headers in the columns 1 to the row level
    /// count, the column headers in the rows 1 to the column level count, one header line for
    /// each level, and the widths its columns get.
    /// </summary>
    public class QueryGridData
    {
        public QueryGridData()
        {
            ColWidths = new GenericMatrix<int>(0, 1);
            ColWidthsAdjust = new GenericMatrix<bool>(0, 1);
        }

        public bool OnlyRead { get; set; }
        /// <summary>the widths set for the columns so far (row 0), and whether a cell format fixed them</summary>
        public GenericMatrix<int> ColWidths { get; private set; }
        public GenericMatrix<bool> ColWidthsAdjust { get; private set; }

        public int GetStringWidth(string fontName, int fontSize, FontStyle style, string text)
        {
            return MeasureCellWidthHelper.GetStringWidth(fontName, fontSize, style, text);
        }

        /// <summary>
        /// A grid as large as the page of the block's result, with its headers written: the page's
        /// leaves along the paging axis, every leaf along the other. A header node over several
        /// leaves is merged across them; a leaf standing on a level above the last one (a total)
        /// is merged down across the levels below.
        /// </summary>
        public GridData MakeStaicGrid(IQueryBlock block, QueryAccess access)
        {
            DummyLevels rows = access.Rows;
            DummyLevels cols = access.Cols;
            int rowStart = 0, rowCount = rows.LeafCount;
            int colStart = 0, colCount = cols.LeafCount;
            if (access.MaxPageRow > 0)
            {
                if (access.PageDirect == PageDirect.RowDirect)
                {
                    rowStart = access.PageIndex * access.MaxPageRow;
                    rowCount = System.Math.Max(0, System.Math.Min(access.MaxPageRow, rows.LeafCount - rowStart));
                }
                else
                {
                    colStart = access.PageIndex * access.MaxPageRow;
                    colCount = System.Math.Max(0, System.Math.Min(access.MaxPageRow, cols.LeafCount - colStart));
                }
            }
            GridData grid = new GridData(rows.LevelCount + 1 + colCount, cols.LevelCount + 1 + rowCount);
            WriteHeaders(grid, rows, rowStart, rowCount, cols.LevelCount + 1, true);
            WriteHeaders(grid, cols, colStart, colCount, rows.LevelCount + 1, false);
            ColWidths.ColCount = grid.ColCount;
            ColWidthsAdjust.ColCount = grid.ColCount;
            for (int c = 0; c < grid.ColCount; c++)
                ColWidths.setItem(c, 0, grid.getCell(c, 0).ColWidth);
            return grid;
        }

        /// <summary>Writes the header lines of one axis for its leaves start to start + count - 1.</summary>
        private static void WriteHeaders(GridData grid, DummyLevels levels, int start, int count, int offset, bool isRow)
        {
            int last = levels.LevelCount - 1;
            for (int level = 0; level <= last; level++)
            {
                DummyLevel dummyLevel = levels.GetLevel(level);
                LevelNode previous = null;
                int runStart = 0;
                for (int i = 0; i <= count; i++)
                {
                    LevelNode leaf = i < count ? levels.GetLeafNode(start + i) : null;
                    LevelNode node = leaf == null ? null : dummyLevel.GetNode(leaf);
                    if (i > 0 && node != previous && previous != null && i - 1 > runStart)
                        Merge(grid, isRow, level, offset + runStart, level, offset + i - 1);
                    if (leaf == null)
                        break;
                    if (node != null && node != previous)
                    {
                        runStart = i;
                        Write(grid, isRow, level, offset + i, node.Title);
                        // a leaf above the last level (a total) covers the header lines below it
                        if (node == leaf && level < last)
                            Merge(grid, isRow, level, offset + i, last, offset + i);
                    }
                    previous = node;
                }
            }
        }

        private static void Write(GridData grid, bool isRow, int level, int at, string title)
        {
            if (isRow)
                grid.setCellData(level + 1, at, title);
            else
                grid.setCellData(at, level + 1, title);
        }

        /// <summary>Merges the header cells from (level, at) to (toLevel, toAt).</summary>
        private static void Merge(GridData grid, bool isRow, int level, int at, int toLevel, int toAt)
        {
            if (isRow)
                grid.mergeCells(level + 1, at, toLevel + 1, toAt);
            else
                grid.mergeCells(at, level + 1, toAt, toLevel + 1);
        }
    }
}
