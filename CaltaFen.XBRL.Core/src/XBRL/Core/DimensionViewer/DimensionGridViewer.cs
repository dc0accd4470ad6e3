/*
 * Lays out the header area of a dimensional grid: column dimensions become nested header rows
 * across the top, and row dimensions become indented labels in one column down the left. Every
 * item of a later dimension is repeated under each item of the earlier ones. InitDim measures each
 * dimension's item count, depth and background colour. DoRefreshGrid turns these into regions,
 * sizes a new GridData through ResetGridStyleEx, then walks each item tree with the recursive
 * Fill*Sub methods, which call MergeCell to merge cells and write labels. GenerateGridInfo runs
 * this once per language and stores each base64-encoded grid, with every dimension's key order, in
 * a DimGridInfo. ElmDim dimensions are laid out parent-first, all others children-first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using com.miletra.grid;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Core.DimensionViewer
{
    /// <summary>
    /// Returns the display text for a dimension item; MergeCell calls it with the item's key, the
    /// role name given to Init and the language of the current refresh.
    /// </summary>
    public delegate string DelegateGetDimItemShowText(string key, string roleName, string lan);
    /// <summary>
    /// Holds one layout at a time: each rebuild replaces GridData with a freshly created grid
    /// rather than editing the previous one.
    /// </summary>
    public class DimensionGridViewer : IDimensionGridViewer
    {
        #region member var

        public List<IDimBase> RowDimList { get; set; }
        public List<IDimBase> ColDimList { get; set; }
        /// <summary>
        /// Must be assigned before any rebuild that reaches an item with a non-empty key, because
        /// MergeCell invokes it directly and calling a null delegate throws.
        /// </summary>
        public DelegateGetDimItemShowText DelegateGetDimItemShowText;


        /// <summary>
        /// Shifts the layout down and right by RowOffset/ColOffset cells and tiles the data area
        /// RowRepeat/ColRepeat times; ResetGridStyleEx reads it for the grid size and the fill
        /// methods read it for positions.
        /// </summary>
        private GridOffset _gridOffset = new GridOffset();
        public GridOffset GridOffset
        {
            get
            {
                return _gridOffset;
            }
            set
            {
                _gridOffset = value;
            }

        }

        /// <summary>
        /// Null until the first rebuild, then replaced by every DoRefreshGrid.
        /// </summary>
        private GridData _gridData;
        public GridData GridData
        {
            get
            {
                return _gridData;
            }
        }

        /// <summary>
        /// Set by Init and SetInvalidated and cleared after each rebuild; Refresh(false, ...)
        /// rebuilds only while it is true.
        /// </summary>
        private bool _invalidated;

        private Dictionary<string, IDimItemBase> _dimItemFinder
            = new Dictionary<string, IDimItemBase>();

        private string _roleName;
        private string _curLan;
        /// <summary>
        /// Chooses how MergeCell indents row labels: true pads the text with leading spaces, false
        /// sets the cell's Indent instead. Only GenerateGridInfo changes it.
        /// </summary>
        private bool _useSpace = true;

        #endregion

        /// <summary>
        /// InitDim alternates the first two colours between successive dimensions; the merged
        /// top-left corner block uses DefLeftTopColor.
        /// </summary>
        static public uint DefDimBackColor = 0xAAFFFF;
        static public uint DefDimBackColor2 = 0xFFAAFF;
        static public uint DefLeftTopColor = 0xC0C0C0;

        public DimensionGridViewer()
        {
            RowDimList = new List<IDimBase>();
            ColDimList = new List<IDimBase>();
        }

        /// <summary>
        /// Resets the viewer for a role: clears the cache, replaces both dimension lists with empty
        /// ones and marks the grid stale. Callers must therefore assign RowDimList and ColDimList
        /// after this call, not before.
        /// </summary>
        public void Init(string roleName)
        {
            _roleName = roleName;
            ClearCache();
            _invalidated = true;
            RowDimList = new List<IDimBase>();
            ColDimList = new List<IDimBase>();
        }

        /// <summary>
        /// A forced refresh rebuilds once and clears the stale flag, so the second check is then
        /// skipped; otherwise the grid is rebuilt only while stale. The language is stored even
        /// when nothing is rebuilt, so the next rebuild uses it. The counts DoRefreshGrid returns
        /// are discarded.
        /// </summary>
        public void Refresh(bool force, string lan)
        {
            _curLan = lan;
            int rowLevelCount, rowDimCount;
            int colLevelCount, colDimCount;
            if (force)
            {
                DoRefreshGrid(out colDimCount, out rowDimCount, out rowLevelCount, out colLevelCount);
                _invalidated = false;
            }
            if (_invalidated)
            {
                DoRefreshGrid(out colDimCount, out rowDimCount, out rowLevelCount, out colLevelCount);
                _invalidated = false;
            }
        }

        /// <summary>
        /// Tiles an existing grid: rows from topStart to the last row are copied yRepeat - 1 more
        /// times, and columns from leftStart to the last column are copied xRepeat - 1 more times.
        /// A repeat of 1 or less leaves that direction unchanged.
        /// </summary>
        public static void RepeatGrid(GridData gridData, int leftStart, int topStart, int xRepeat, int yRepeat)
        {
            // Height of the repeated block. Example: 7 rows and topStart 3 give rHeight 4; with
            // yRepeat 3 the loop below treats rows 7-10 and 11-14 as the copies, so row 3's height
            // and auto-size setting go to rows 7 and 11.
            int rHeight = gridData.RowCount - topStart;
            if (yRepeat > 1)
            {
                // A temporary row is appended and its merges removed before duplicating, and the
                // row at that index is deleted afterwards. The copied range ends at RowCount - 2,
                // which is the original last row once the extra row exists.
                gridData.RowCount = (gridData.RowCount + 1);
                int lastRow = gridData.RowCount - 1;
                gridData.merges().delRows(gridData.RowCount - 1, 1);
                gridData.duplicateRows(topStart, gridData.RowCount - 2, yRepeat - 1, gridData.RowCount);
                gridData.deleteRow(lastRow, 1);
                for (int i = topStart; i < (topStart + rHeight); i++)
                {
                    for (int j = 1; j < yRepeat; j++)
                    {
                        gridData.setRowAutoSize(i + j * rHeight, gridData.getRowAutoSize(i));
                        gridData.setRowHeights(i + j * rHeight, gridData.getRowHeights(i));
                    }
                }
            }
            // Columns are tiled the same way, but no widths are copied to the new columns.
            if (xRepeat > 1)
            {
                gridData.ColCount = (gridData.ColCount + 1);
                int lastCol = gridData.ColCount - 1;
                gridData.merges().delCols(gridData.ColCount - 1, 1);
                gridData.duplicateCols(leftStart, gridData.ColCount - 2, xRepeat - 1, gridData.ColCount);
                gridData.deleteCol(lastCol, 1);
            }
        }

        /// <summary>
        /// Passing true makes the next Refresh(false, ...) rebuild; passing false suppresses it.
        /// </summary>
        public void SetInvalidated(bool value)
        {
            _invalidated = value;
        }

        #region Internal Logic

        private void ClearCache()
        {
            _dimItemFinder.Clear();
        }

        /// <summary>
        /// Creates the blank grid for a layout. rowCount and colCount arrive sized for one copy of
        /// the data area, with pTop header rows and pLeft header columns after the hidden row and
        /// column 0. They are then grown for the offsets and repeats.
        /// </summary>
        private void ResetGridStyleEx(int rowCount, int colCount, int pLeft, int pTop)
        {
            // Only data rows are repeated: rowCount - pTop - 1 leaves out hidden row 0 and the
            // header rows. Example: rowCount 7, pTop 2, RowRepeat 3 and RowOffset 0 give 0 + 2 * 4
            // + 7 = 15 rows. Columns follow the same rule with pLeft and ColRepeat.
            rowCount = _gridOffset.RowOffset
                     + (_gridOffset.RowRepeat - 1) * (rowCount - pTop - 1)
                     + rowCount;
            colCount = _gridOffset.ColOffset
                     + (_gridOffset.ColRepeat - 1) * (colCount - pLeft - 1)
                     + colCount;
            _gridData = new GridData(colCount, rowCount);
            for (int row = 0; row < rowCount; row++)
            {
                for (int col = 0; col < colCount; col++)
                {
                    GridCell cell = _gridData.getCell(col, row);
                    cell.CanModify = false;
                    // Cells right of the row-header columns and above the data rows are the
                    // column-header cells; only these are centred.
                    if (col >= pLeft + _gridOffset.ColOffset + 1
                        && row < pTop + _gridOffset.RowOffset + 1)
                    {
                        cell.HorzAlign = GridCell.GridHorzAlignEnum.CENTER;
                    }
                    cell.REdgeStyle = cell.BEdgeStyle = EdgeStyles.Single;
                    cell.BEdgeColor = cell.REdgeColor = 0;
                    _gridData.setCell(cell);
                }
            }
			// Row 0 and column 0 exist but are hidden, so visible content starts at index 1; the
			// start indices used by DoRefreshGrid rely on this.
			_gridData.setColVisible(0, false);
			_gridData.setRowVisible(0, false);
			// The corner above the row labels and left of the column headers is merged into one
			// block filled with DefLeftTopColor when it covers more than one cell. Since
			// DoRefreshGrid always passes pLeft 1, this happens when the column dimensions have
			// two or more levels in total.
			if (pLeft > 1 || pTop > 1)
			{
				_gridData.mergeCells(1 + _gridOffset.ColOffset, 1 + _gridOffset.RowOffset,
									 pLeft + _gridOffset.ColOffset, pTop + _gridOffset.RowOffset);
				GridCell cell = _gridData.getCell(1 + _gridOffset.ColOffset, 1 + _gridOffset.RowOffset);
				cell.BackStyle = 1;
				cell.BackColor = (int)DefLeftTopColor;
				_gridData.setCell(cell);
			}
        }

        /// <summary>
        /// Per-dimension layout state, built by InitDim and positioned by DoRefreshGrid. Region*
        /// are inclusive grid indices before GridOffset is applied. ItemCount counts every item in
        /// the tree, parents included, and LevelCount is the tree depth. ItemSpan is how many data
        /// columns or rows each item covers.
        /// </summary>
        private class DimExtImpl
        {
            public DimExtImpl(IDimBase dimBase)
            {
                this.RootItems = dimBase.RootItems;
                RegionLeft = 1;
                RegionTop = 1;
                // Selects the reversed layout in the fill methods: items are placed from the far
                // edge of the region back toward the start, which puts each parent before its
                // children.
                IsElmDim = (dimBase is ElmDim);
            }

            public int RegionLeft;
            public int RegionRight;
            public int RegionTop;
            public int RegionBottom;
            public int ItemSpan;
            public int ItemCount;
            public int LevelCount;
            public bool isColDir;
            public List<IDimItemBase> RootItems { get; set; }
            public bool IsElmDim { get; private set; }
            public uint BackColor;
        }

        /// <summary>
        /// Adds every item of the tree, parents and leaves alike, to dimCount and returns the
        /// depth: 0 for a null or empty list, otherwise 1 plus the deepest child list. Example:
        /// roots A (children A1, A2) and B add 4 to dimCount and return 2.
        /// </summary>
        private int CalcDimCountSub(List<IDimItemBase> dimItemList, ref int dimCount)
        {
            if (dimItemList == null || dimItemList.Count == 0)
            {
                return 0;
            }
            int retLevel = 0;
            foreach (IDimItemBase dimItem in dimItemList)
            {
                if (dimItem is IElmDimItem)
                {
                    dimCount = dimCount + 1;
                }
                else
                {
                    dimCount = dimCount + 1;
                }
                int levelCount = CalcDimCountSub(dimItem.ChildItems, ref dimCount);
                if (retLevel < levelCount)
                {
                    retLevel = levelCount;
                }
            }
            return retLevel + 1;
        }

        /// <summary>
        /// Builds the grid from ColDimList and RowDimList. Column-header levels occupy rows from 1,
        /// row labels start on the row below them, and data columns start at column 2. colDimCount
        /// and rowDimCount come from InitDim as products of item counts, so they are the data
        /// columns and rows in one copy.
        /// </summary>
        private void DoRefreshGrid(out int colDimCount, out int rowDimCount, out int rowLevelCount, out int colLevelCount)
        {
            try
            {
                List<DimExtImpl> colDimExtList = InitDim(ColDimList, out colLevelCount, out colDimCount);
                List<DimExtImpl> rowDimExtList = InitDim(RowDimList, out rowLevelCount, out rowDimCount);
                int colStartIndex = 2;
                int rowStartIndex = colLevelCount + 1;

                #region 1: Init XYDim Region

                if (colDimExtList.Count > 0)
                {
                    int colLevel = 0;
                    int dimTempCount = colDimCount;
                    int yStartRegion = 0;
                    foreach (DimExtImpl colDim in colDimExtList)
                    {
                        colDim.isColDir = true;
                        // Dimensions with no root items are skipped here and in the fill loops,
                        // which also keeps an ItemCount of 0 out of the division below.
                        if (colDim.RootItems.Count == 0)
                        {
                            continue;
                        }
                        // ItemSpan becomes the product of the item counts of all later dimensions,
                        // so one item covers that many data columns. Example: counts 3 then 2 give
                        // a total of 6 and spans 2 and 1, and both dimensions get RegionLeft 2 and
                        // RegionRight 7.
                        dimTempCount = dimTempCount / colDim.ItemCount;
                        colDim.ItemSpan = dimTempCount;
                        colDim.RegionLeft = colStartIndex;
                        // The right edge comes from the first non-empty dimension and is shared by
                        // all, so later dimensions repeat their items across the same width.
                        if (yStartRegion == 0)
                        {
                            yStartRegion = colDim.RegionLeft + colDim.ItemCount * colDim.ItemSpan - 1;
                        }
                        colDim.RegionRight = yStartRegion;
                        // Each dimension's header rows sit below those of the dimensions before
                        // it: the first starts at row 1, the next at 1 plus the first one's
                        // LevelCount, and so on.
                        colDim.RegionTop = colDim.RegionTop + colLevel;
                        colDim.RegionBottom = colDim.RegionTop + colDim.LevelCount - 1;
                        colLevel = colLevel + colDim.LevelCount;
                    }
                }
                if (rowDimExtList.Count > 0)
                {
                    int rowLevel = 0;
                    int dimTempCount = rowDimCount;
                    int xRegionBottom = 0;
                    foreach (DimExtImpl rowDim in rowDimExtList)
                    {
                        if (rowDim.RootItems.Count == 0)
                        {
                            continue;
                        }
                        // Row dimensions mirror the column case: spans multiply down the rows, all
                        // share one bottom edge, and each dimension's logical columns follow the
                        // levels of the ones before it. These logical columns only affect
                        // indentation, because MergeCell writes every row label into grid column
                        // 1.
                        dimTempCount = dimTempCount / rowDim.ItemCount;
                        rowDim.ItemSpan = dimTempCount;
                        rowDim.RegionTop = rowStartIndex;
                        if (xRegionBottom == 0)
                        {
                            xRegionBottom = rowDim.RegionTop + rowDim.ItemCount * rowDim.ItemSpan - 1;
                        }
                        rowDim.RegionBottom = xRegionBottom;
                        rowDim.RegionLeft = rowDim.RegionLeft + rowLevel;
                        rowDim.RegionRight = rowDim.RegionLeft + rowDim.LevelCount - 1;
                        rowLevel = rowLevel + rowDim.LevelCount;
                    }
                }

                #endregion

                // leftStyle is always 1 because colStartIndex is fixed at 2; topStyle is the
                // number of column-header rows, or 1 when there are none.
                int leftStyle = (colStartIndex - 1) <= 0 ? 1 : (colStartIndex - 1);
                int topStyle = (rowStartIndex - 1) <= 0 ? 1 : (rowStartIndex - 1);
                // Example: 2 column-header levels, 4 data rows and 6 data columns give 7 rows
                // (hidden 0, headers 1-2, data 3-6) and 8 columns (hidden 0, labels 1, data 2-7),
                // before offsets and repeats.
                ResetGridStyleEx(rowDimCount + colLevelCount + 1, colDimCount + 2, leftStyle, topStyle);

                #region 2: Fill Col Dim

                // Each ColRepeat copy is drawn colDimCount columns further right, matching the
                // columns ResetGridStyleEx added; the row loop below does the same with
                // rowDimCount.
                for (int r = 0; r < _gridOffset.ColRepeat; r++)
                {
                    foreach (DimExtImpl colDim in colDimExtList)
                    {
                        if (colDim.RootItems.Count == 0)
                        {
                            continue;
                        }
                        FillColDim2Grid(colDim, r * colDimCount);
                    }
                }

                #endregion

                #region 3: Fill Row Dim

                for (int r = 0; r < _gridOffset.RowRepeat; r++)
                {
                    foreach (DimExtImpl rowDim in rowDimExtList)
                    {
                        if (rowDim.RootItems.Count == 0)
                        {
                            continue;
                        }
                        FillRowDim2Grid(rowDim, r * rowDimCount);
                    }
                }

                #endregion
                // The label column widens by 30 for each row-dimension level beyond the first: 3
                // levels give 210, and no row dimensions gives 150.
                if (rowDimExtList.Count > 0)
                {
                    _gridData.setColWidths(1, (rowLevelCount - 1) * 30 + 150);
                }
                else
                {
                    _gridData.setColWidths(1, 150);
                }
            }
            catch
            {
                // On any exception the out counts are set to -1 and the original exception is
                // rethrown; _gridData may then hold a partly filled grid.
                colDimCount = rowDimCount = rowLevelCount = colLevelCount = -1;
                throw;
            }
        }

        /// <summary>
        /// Draws one column dimension across its region, once per combination of the earlier
        /// dimensions' items, shifted by colOffsetEx for ColRepeat copies.
        /// </summary>
        private void FillColDim2Grid(DimExtImpl colDim, int colOffsetEx)
        {
            // colRepeat equals the product of the earlier dimensions' item counts. Example: with
            // counts 3 then 2 and width 6, the first dimension is drawn 6 / 3 / 2 = 1 time and the
            // second 6 / 2 / 1 = 3 times.
            int colRepeat = (colDim.RegionRight - colDim.RegionLeft + 1) / colDim.ItemCount / colDim.ItemSpan;
            int allChildCount;
            if (colDim.IsElmDim)
            {
                int gapRows = 0;
                for (int r = 0; r < colRepeat; r++)
                {
                    // ElmDim passes are anchored at the right edge and step left. allChildCount
                    // returns the number of items placed, so each pass moves ItemCount * ItemSpan
                    // columns.
                    FillColDim2GridSub(colDim, colDim.RootItems, 0,
                        colDim.RegionTop + _gridOffset.RowOffset,
                        colDim.RegionRight - gapRows * colDim.ItemSpan + colOffsetEx + _gridOffset.ColOffset,
                        out allChildCount);
                    gapRows += allChildCount;
                }
            }
            else
            {
                // Other dimensions start each pass at the left edge and step right by the same
                // amount.
                int gapRows = 0;
                for (int r = 0; r < colRepeat; r++)
                {
                    int tmpRowIndex = 0;
                    FillColDim2GridSub(colDim, colDim.RootItems, 0,
                        colDim.RegionTop + _gridOffset.RowOffset,
                        colDim.RegionLeft + gapRows * colDim.ItemSpan + colOffsetEx + _gridOffset.ColOffset,
                        out tmpRowIndex);
                    gapRows += tmpRowIndex;
                }
            }
        }

        /// <summary>
        /// Recursively draws a list of sibling items on header row rowOffset and their children on
        /// the rows below. allChildCount returns how many items, descendants included, were placed.
        /// At the start of each iteration gapCols equals allChildCount * ItemSpan, the columns used
        /// by earlier siblings. Each parent gets its own ItemSpan-wide column down to the region
        /// bottom, and its label spans its descendants' columns on its own row.
        /// </summary>
        private int FillColDim2GridSub(
            DimExtImpl colDim, List<IDimItemBase> dimItemList, int level,
            int rowOffset, int colOffset, out int allChildCount)
        {
            allChildCount = 0;
            if (colDim.IsElmDim)
            {
                int maxChildLevel = 0;
                int gapCols = 0;
                // ElmDim: siblings are taken last to first and colOffset is the right edge, so
                // blocks fill from right to left and a parent's own column lies left of its
                // children.
                for (int i = dimItemList.Count - 1; i >= 0; i = i - 1)
                {
                    IDimItemBase dimItem = dimItemList[i];
                    bool hasChild = dimItem.ChildItems.Count > 0;
                    int tmpChildCount = 0;
                    if (hasChild)
                    {
                        int childLevel = FillColDim2GridSub(
                            colDim, dimItem.ChildItems, level + 1,
                            rowOffset + 1, colOffset - gapCols, out tmpChildCount);
                        allChildCount = allChildCount + tmpChildCount;
                        if (maxChildLevel < childLevel)
                        {
                            maxChildLevel = childLevel;
                        }
                    }
                    else
                    {
                        maxChildLevel = 1;
                    }
                    bool canMerge = false;
                    // coll is the left edge of this item's block and colr its right edge. Example
                    // with ItemSpan 1 and colOffset 10: an item with two leaf children puts them
                    // at columns 10 and 9, then coll = 10 - 3 + 1 = 8, so the parent's column is 8
                    // and its label spans 9-10.
                    int coll = colOffset - (allChildCount + 1) * colDim.ItemSpan + 1;
                    int row = rowOffset;
                    int colr = colOffset - gapCols;
                    // rowr is always the region's bottom row plus RowOffset: rowOffset grows by
                    // one per level, so subtracting level cancels that growth.
                    int rowr = rowOffset + colDim.RegionBottom - colDim.RegionTop - level;
                    if (!canMerge && hasChild)
                    {
                        MergeCell(0, coll, row, coll + colDim.ItemSpan - 1, rowr, -1, colDim.BackColor, null);//边框
                    }
                    // A leaf is merged from its header row down to the region bottom and keeps all
                    // its edges. A parent's label stays on one row, and edge set 0 removes its
                    // left edges so it joins the parent's own column.
                    MergeCell(0, coll + (hasChild ? colDim.ItemSpan : 0), row, colr, hasChild ? row : rowr,
                        (canMerge || !hasChild) ? -1 : 0, colDim.BackColor, dimItem.Key);
                    gapCols += (tmpChildCount + (canMerge ? 0 : 1)) * colDim.ItemSpan;
                    if (!canMerge)
                    {
                        allChildCount = allChildCount + 1;
                    }
                }
                return maxChildLevel;
            }
            else
            {
                int maxChildLevel = 0;
                int gapCols = 0;
                // Other dimensions: siblings run left to right from colOffset, and each parent's
                // own column comes after its children.
                for (int i = 0; i < dimItemList.Count; i++)
                {
                    IDimItemBase dimItem = dimItemList[i];
                    bool hasChild = dimItem.ChildItems.Count > 0;
                    int tmpChildCount = 0;
                    if (hasChild)
                    {
                        int childLevel = FillColDim2GridSub(
                            colDim, dimItem.ChildItems, level + 1,
                            rowOffset + 1, colOffset + gapCols, out tmpChildCount);
                        allChildCount = allChildCount + tmpChildCount;
                        if (maxChildLevel < childLevel)
                        {
                            maxChildLevel = childLevel;
                        }
                    }
                    else
                    {
                        maxChildLevel = 1;
                    }
                    int coll = colOffset + gapCols;
                    int row = rowOffset;
                    // colr closes this item's block, which is (tmpChildCount + 1) * ItemSpan
                    // columns wide. Example with ItemSpan 1 and colOffset 2: leaf children land at
                    // 2 and 3, then colr = 2 + 3 - 1 = 4, so the parent's column is 4 and its
                    // label spans 2-3.
                    int colr = colOffset + (allChildCount + 1) * colDim.ItemSpan - 1;
                    int rowr = rowOffset + colDim.RegionBottom - colDim.RegionTop - level;
                    if (hasChild)
                    {
                        MergeCell(0, colr - colDim.ItemSpan + 1, row, colr,
                            rowr, -1, colDim.BackColor, null);//边框
                    }
                    // Edge set 2 removes the label's right edges so it joins the parent's column
                    // on its right.
                    MergeCell(0, coll, row, colr - (hasChild ? colDim.ItemSpan : 0),
                        hasChild ? row : rowr, hasChild ? 2 : -1, colDim.BackColor, dimItem.Key);
                    gapCols = gapCols + (tmpChildCount + 1) * colDim.ItemSpan;
                    allChildCount = allChildCount + 1;
                }
                return maxChildLevel;
            }
        }

        /// <summary>
        /// Row-direction counterpart of FillColDim2Grid: rowOffset is the shift for RowRepeat
        /// copies, and each pass moves ItemCount * ItemSpan rows.
        /// </summary>
        private void FillRowDim2Grid(DimExtImpl rowDim, int rowOffset)
        {
            int colRepeat = (rowDim.RegionBottom - rowDim.RegionTop + 1) / rowDim.ItemCount / rowDim.ItemSpan;
            int allChildCount;
            if (rowDim.IsElmDim)
            {
                int gapRows = 0;
                for (int r = 0; r < colRepeat; r++)
                {
                    FillRowDim2GridSub(rowDim, rowDim.RootItems, 0,
                        rowDim.RegionLeft + _gridOffset.ColOffset,
                        rowDim.RegionBottom - gapRows * rowDim.ItemSpan + rowOffset + _gridOffset.RowOffset,
                        out allChildCount);
                    gapRows += allChildCount;
                }
            }
            else
            {
                int gapRows = 0;
                for (int r = 0; r < colRepeat; r++)
                {
                    int tmpRowIndex = 0;
                    FillRowDim2GridSub(rowDim, rowDim.RootItems, 0,
                        rowDim.RegionLeft + _gridOffset.ColOffset,
                        rowDim.RegionTop + gapRows * rowDim.ItemSpan + rowOffset + _gridOffset.RowOffset,
                        out tmpRowIndex);
                    gapRows += tmpRowIndex;
                }
            }
        }

        /// <summary>
        /// Recursive row-label fill. colOffset is a logical column, one more per level, used only
        /// for MergeCell's indent and width estimate, because every label lands in column 1. Here
        /// rowOffset and gapCols count rows.
        /// </summary>
        private int FillRowDim2GridSub(
            DimExtImpl rowDim, List<IDimItemBase> dimItemList, int level,
            int colOffset, int rowOffset, out int allChildCount)
        {
            allChildCount = 0;
            if (rowDim.IsElmDim)
            {
                int maxChildLevel = 0;
                int gapCols = 0;
                // ElmDim: siblings are taken last to first, upward from the bottom row, and a
                // parent's label takes the first ItemSpan rows of its block, above its children.
                for (int i = dimItemList.Count - 1; i >= 0; i = i - 1)
                {
                    IDimItemBase dimItem = dimItemList[i];
                    bool hasChild = dimItem.ChildItems.Count > 0;
                    int tmpChildCount = 0;
                    if (hasChild)
                    {
                        int childLevel = FillRowDim2GridSub(
                            rowDim, dimItem.ChildItems, level + 1,
                            colOffset + 1, rowOffset - gapCols, out tmpChildCount);
                        allChildCount = allChildCount + tmpChildCount;
                        if (maxChildLevel < childLevel)
                        {
                            maxChildLevel = childLevel;
                        }
                    }
                    else
                    {
                        maxChildLevel = 1;
                    }
                    bool canMerge = false;
                    int coll = colOffset;
                    // row is the top of this item's block and rowr its bottom. Example with
                    // ItemSpan 1 and rowOffset 20: two leaf children land on rows 20 and 19, then
                    // row = 20 - 3 + 1 = 18 holds the parent's label.
                    int row = rowOffset - (allChildCount + 1) * rowDim.ItemSpan + 1;
                    int colr = colOffset + rowDim.RegionRight - rowDim.RegionLeft - level;
                    int rowr = rowOffset - gapCols;
                    if (!canMerge && hasChild)
                    {
                        MergeCell(1, coll, row, colr, row + rowDim.ItemSpan - 1, -1, rowDim.BackColor, dimItem.Key);//边框
                    }
                    // For a parent this covers its children's rows in one logical column.
                    // MergeCell returns at once for a one-column, multi-row range, so the call
                    // only colours a cell when a single row is involved.
                    MergeCell(1, coll, row + (hasChild ? rowDim.ItemSpan : 0), hasChild ? coll : colr, rowr,
                        (canMerge || !hasChild) ? -1 : 1, rowDim.BackColor, hasChild ? null : dimItem.Key);
                    gapCols += (tmpChildCount + (canMerge ? 0 : 1)) * rowDim.ItemSpan;
                    if (!canMerge)
                    {
                        allChildCount = allChildCount + 1;
                    }
                }
                return maxChildLevel;
            }
            else
            {
                int maxChildLevel = 0;
                int gapCols = 0;
                for (int i = 0; i < dimItemList.Count; i++)
                {
                    IDimItemBase dimItem = dimItemList[i];
                    bool hasChild = dimItem.ChildItems.Count > 0;
                    int tmpChildCount = 0;
                    if (hasChild)
                    {
                        int childLevel = FillRowDim2GridSub(
                            rowDim, dimItem.ChildItems, level + 1,
                            colOffset + 1, rowOffset + gapCols, out tmpChildCount);
                        allChildCount = allChildCount + tmpChildCount;
                        if (maxChildLevel < childLevel)
                        {
                            maxChildLevel = childLevel;
                        }
                    }
                    else
                    {
                        maxChildLevel = 1;
                    }
                    // Parents and leaves are both drawn here. The parent's own row comes after
                    // its children.
                    int coll = rowDim.RegionLeft;
                    // row is the last row of this item's block, so a parent's label follows its
                    // children's rows. Example with ItemSpan 1 and rowOffset 5: leaf children at
                    // rows 5 and 6, then the parent at row 7.
                    int row = rowOffset + (allChildCount + 1) * rowDim.ItemSpan - 1;
                    int colr = colOffset;
                    if (hasChild)
                    {
                        // A parent's label is indented from the dimension's RegionLeft; a leaf's
                        // is indented from its own level's logical column, and its right edge
                        // works out to RegionRight plus ColOffset.
                        MergeCell(1, coll, row - rowDim.ItemSpan + 1, colr, row,
                            -1, rowDim.BackColor, dimItem.Key);
                    }
                    else
                    {
                        MergeCell(1, colOffset, row - rowDim.ItemSpan + 1,
                            colOffset + rowDim.RegionRight - rowDim.RegionLeft - level, row,
                            -1, rowDim.BackColor, dimItem.Key);
                    }
                    gapCols = gapCols + (tmpChildCount + 1) * rowDim.ItemSpan;
                    allChildCount = allChildCount + 1;
                }
                return maxChildLevel;
            }
        }

        /// <summary>
        /// Wraps each dimension in a DimExtImpl holding its item count and depth. allLevelCount
        /// sums the depths, and allDimItemCount multiplies the item counts, treating an empty
        /// dimension as 1, so an empty list gives 1. Example: counts 3 and 2 give 6.
        /// </summary>
        private List<DimExtImpl> InitDim(List<IDimBase> colDimList, out int allLevelCount, out int allDimItemCount)
        {
            allLevelCount = 0;
            allDimItemCount = 1;
            List<DimExtImpl> retList = new List<DimExtImpl>();
            uint backColor = DefDimBackColor;
            for (int i = 0; i < colDimList.Count; i++)
            {
                IDimBase colDim = colDimList[i];
                DimExtImpl colDimExt = new DimExtImpl(colDim);
                int dimItemCount = 0;
                int levelDimCount = CalcDimCountSub(colDimExt.RootItems, ref dimItemCount);
                colDimExt.ItemCount = dimItemCount;
                colDimExt.LevelCount = levelDimCount;

                colDimExt.BackColor = backColor;
                // The next dimension gets DefDimBackColor2 only after a non-empty dimension
                // coloured DefDimBackColor; in every other case it gets DefDimBackColor.
                backColor = (dimItemCount > 0 && backColor == DefDimBackColor) ? DefDimBackColor2 : DefDimBackColor;

                allLevelCount = allLevelCount + levelDimCount;
                allDimItemCount = allDimItemCount * (dimItemCount == 0 ? 1 : dimItemCount);
                retList.Add(colDimExt);
            }
            return retList;
        }

        /// <summary>
        /// td_TopLeftRight lists a parent before its children (pre-order), and td_LeftRightTop
        /// lists it after them (post-order).
        /// </summary>
        private enum TraverDir
        {
            td_TopLeftRight,
            td_LeftRightTop
        }

        /// <summary>
        /// Writes one item into the grid. Type 0 is a column-header block merged as given. Type 1
        /// is a row label, always written to column 1 at row top: left sets only the indent and
        /// right - left only the width estimate. backColorSet 0-3 removes the left, top, right or
        /// bottom edges along the block, for type 0 only, and -1 keeps them. A null or empty
        /// cellScipt colours the cell without text.
        /// </summary>
        private void MergeCell(int type, int left, int top, int right, int bottom,
                int backColorSet, uint backColor, string cellScipt)
        {
            // A row-label range one logical column wide but several rows tall is skipped entirely.
            if (type == 1 && left == right && top != bottom)
            {
                return;
            }
            GridCell cell = _gridData.getCell((type == 0 ? left : 1), top);
            cell.BackStyle = 1;
            cell.BackColor = (Int32)backColor;
            if (!string.IsNullOrEmpty(cellScipt))
            {
                cell.WrapLine = true;
                // The text returned here is what gets padded and measured below.
                cell.CellData = DelegateGetDimItemShowText(cellScipt, _roleName, _curLan);
                if (type == 0)
                {
                    if (left != right || top != bottom)
                    {
                        _gridData.mergeCells(left, top, right, bottom);
                    }
                    _gridData.setRowAutoSize(top, true);
                }
                else
                {
                    // The indent is two per logical column after the first: left 3 gives 4, so
                    // with _useSpace the text gets four leading spaces.
                    if (!this._useSpace)
                    {
                        cell.Indent = (left - 1) * 2;
                    }
                    else
                    {
                        cell.CellData = cell.CellData.PadLeft((left - 1) * 2 + cell.CellData.Length, ' ');
                    }
                    if (top != bottom)
                    {
                        _gridData.mergeCells(1, top, 1, bottom);
                    }
                    cell.WrapLine = true;
                    // Row-height estimate: size grows by 4.5 per extra logical column and is
                    // multiplied by the rows spanned. The padded text's byte count under
                    // Encoding.Default is divided by it, one is added unless the character count
                    // divides evenly, and the result is truncated. Example: right - left 2 on one
                    // row gives 35; 80 bytes give 2.29 + 1, so the height is 3 * cell.Height.
                    double size = (26 + (right - left) * 4.5) * (bottom - top + 1);
                    double count = (System.Text.Encoding.Default.GetByteCount(cell.CellData) / size);
                    int n = cell.CellData.Length % size == 0 ? 0 : 1;
                    int rowCount = (int)(count + n);
                    _gridData.setRowHeights(top, rowCount * cell.Height);
                }
            }
            else if (type == 0)
            {
                if (left != right || top != bottom)
                {
                    _gridData.mergeCells(left, top, right, bottom);
                }
                _gridData.setRowAutoSize(top, true);
            }
            _gridData.setCell(cell);
            // Only column-header blocks lose edges; row labels ignore backColorSet.
            if (backColorSet > -1 && type == 0)
            {
                switch (backColorSet)
                {
                    case 0:
                        for (int i = top; i <= bottom; i++)
                        {
                            cell = _gridData.getCell(left, i);
                            cell.setLEdgeStyle(EdgeStyles.None);
                            _gridData.setCell(cell);
                        }
                        break;
                    case 1:
                        for (int i = left; i <= right; i++)
                        {
                            cell = _gridData.getCell(i, top);
                            cell.setTEdgeStyle(EdgeStyles.None);
                            _gridData.setCell(cell);
                        }
                        break;
                    case 2:
                        for (int i = top; i <= bottom; i++)
                        {
                            cell = _gridData.getCell(right, i);
                            cell.REdgeStyle = EdgeStyles.None;
                            _gridData.setCell(cell);
                        }
                        break;
                    case 3:
                        for (int i = left; i <= right; i++)
                        {
                            cell = _gridData.getCell(i, bottom);
                            cell.BEdgeStyle = EdgeStyles.None;
                            _gridData.setCell(cell);
                        }
                        break;
                }
            }
        }

        #endregion

        #region Static member fun

        /// <summary>
        /// Same as the overload below with useSpace true, so row labels are indented with spaces.
        /// </summary>
        public static DimGridInfo GenerateGridInfo(string roleName, List<IDimBase> rowList, List<IDimBase> colList,
                DelegateGetDimItemShowText delGetShowText,
                string[] lans)
        {
            return GenerateGridInfo(roleName, rowList, colList,delGetShowText, lans,true);
        }
        /// <summary>
        /// Uses a new viewer with a default GridOffset (no offsets, one repeat), so the layout
        /// values copied below are the same for every language. For each language the grid is
        /// rebuilt and stored base64-encoded. An empty lans array leaves no grid data, and TopLeft,
        /// TopTop and the counts stay 0.
        /// </summary>
        public static DimGridInfo GenerateGridInfo(string roleName, List<IDimBase> rowList, List<IDimBase> colList,
                DelegateGetDimItemShowText delGetShowText,
                string[] lans,bool useSpace)
        {
            DimGridInfo dimGridInfo = new DimGridInfo();
            DimensionGridViewer dimensionEditor = new DimensionGridViewer();
            // _useSpace is set before Init because Init does not reset it, while the dimension
            // lists must be assigned after Init, which empties them.
            dimensionEditor._useSpace = useSpace;
            dimensionEditor.Init(roleName);
            dimensionEditor.ColDimList = colList;
            dimensionEditor.RowDimList = rowList;
            dimensionEditor.DelegateGetDimItemShowText = delGetShowText;

            #region Header Contents (dimension traversal)
            // Key lists follow the on-screen order: pre-order for ElmDim dimensions and post-order
            // otherwise, matching where the fill methods place parents.
            dimGridInfo.ColInfos = new List<List<string>>();
            foreach (IDimBase colDim in colList)
            {
                dimGridInfo.ColInfos.Add(TraversalDim(colDim));
            }
            dimGridInfo.RowInfos = new List<List<string>>();
            foreach (IDimBase rowDim in rowList)
            {
                dimGridInfo.RowInfos.Add(TraversalDim(rowDim));
            }
            #endregion

            int rl, cl, enl, chl;
            foreach (string lan in lans)
            {
                dimensionEditor._curLan = lan;

                #region Grid Content

                // DoRefreshGrid's out order is colDimCount, rowDimCount, rowLevelCount,
                // colLevelCount. chl is therefore the number of column-header rows, TopTop the
                // first data row below them and hidden row 0, and TopLeft 2 the first data column.
                dimensionEditor.DoRefreshGrid(out rl, out cl, out enl, out chl);
                dimGridInfo.SetGridData(lan, GridData.gridToBase64(dimensionEditor._gridData));
                dimGridInfo.TopLeft = 2;
                dimGridInfo.TopTop = chl + 1 + dimensionEditor.GridOffset.ColOffset;
                dimGridInfo.RowCount = dimensionEditor._gridData.RowCount;
                dimGridInfo.ColCount = dimensionEditor._gridData.ColCount;

                #endregion
            }
            return dimGridInfo;
        }
        #endregion

        #region Helper

        /// <summary>
        /// Returns one dimension's item keys in the order the grid shows them.
        /// </summary>
        private static List<string> TraversalDim(IDimBase dimBase)
        {
            List<string> result = new List<string>();

            // 先保证所有维度顺序一致 保证显示效果 
            TraversalDimSub(dimBase.RootItems, ref result,
                dimBase is ElmDim ? TraverDir.td_TopLeftRight : TraverDir.td_LeftRightTop);
            return result;
        }

        /// <summary>
        /// Recursive walk; an empty child list adds nothing.
        /// </summary>
        private static void TraversalDimSub(List<IDimItemBase> itemList, ref List<string> result, TraverDir traverDir)
        {
            if (traverDir == TraverDir.td_TopLeftRight)
            {
                foreach (IDimItemBase item in itemList)
                {
                    result.Add(item.Key);
                    TraversalDimSub(item.ChildItems, ref result, traverDir);
                }
            }
            else if (traverDir == TraverDir.td_LeftRightTop)
            {
                foreach (IDimItemBase item in itemList)
                {
                    TraversalDimSub(item.ChildItems, ref result, traverDir);
                    result.Add(item.Key);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Layout shift and tiling settings. The setters clamp offsets to 0 or more and repeats to 1 or
    /// more, so assigning -3 gives 0 for an offset and 1 for a repeat.
    /// </summary>
    public class GridOffset
    {
        public GridOffset()
        {
        }

        private int _rowOffset;
        public int RowOffset
        {
            get
            {
                return _rowOffset;
            }
            set
            {
                _rowOffset = value < 0 ? 0 : value;
            }
        }

        private int _colOffset;
        public int ColOffset
        {
            get
            {
                return _colOffset;
            }
            set
            {
                _colOffset = value < 0 ? 0 : value;
            }
        }

        private int _rowRepeat = 1;
        public int RowRepeat
        {
            get
            {
                return _rowRepeat;
            }
            set
            {
                _rowRepeat = value < 1 ? 1 : value;
            }
        }

        private int _colRepeat = 1;
        public int ColRepeat
        {
            get
            {
                return _colRepeat;
            }
            set
            {
                _colRepeat = value < 1 ? 1 : value;
            }
        }
    }

    /// <summary>
    /// Result of GenerateGridInfo: the base64 grid for each language, the first data cell (TopLeft
    /// column, TopTop row), the grid size, and each dimension's key list.
    /// </summary>
    public class DimGridInfo
    {
        public int TopLeft;
        public int TopTop;
        public int RowCount;
        public int ColCount;
        /// <summary>
        /// Language keys are compared in upper case, so "en" and "EN" match; an unknown language
        /// falls back to the GridData property instead of failing.
        /// </summary>
        public string GetGridData(string lan)
        {
            string retGridData;
            if (_gridDataFinderByLan.TryGetValue(lan.ToUpper(), out retGridData))
            {
                return retGridData;
            }
            return GridData;
        }
        /// <summary>
        /// Stores the grid for a language under its upper-cased name, replacing any earlier grid
        /// for it.
        /// </summary>
        internal void SetGridData(string lan, string gridData)
        {
            if (_gridDataFinderByLan.ContainsKey(lan.ToUpper()))
            {
                _gridDataFinderByLan[lan.ToUpper()] = gridData;
            }
            else
            {
                _gridDataFinderByLan.Add(lan.ToUpper(), gridData);
            }
        }

        /// <summary>
        /// Fallback order: the language from CommonConst.GetLangEn, then the one from
        /// CommonConst.GetLangZh, then whichever entry the dictionary enumerates first, and null
        /// when nothing is stored.
        /// </summary>
        private string GridData
        {
            get
            {
                string retGridData;
                if (_gridDataFinderByLan.TryGetValue(CommonConst.GetLangEn().ToUpper(), out retGridData))
                {
                    return retGridData;
                }
                if (_gridDataFinderByLan.TryGetValue(CommonConst.GetLangZh().ToUpper(), out retGridData))
                {
                    return retGridData;
                }
                if (_gridDataFinderByLan.Count > 0)
                {
                    var enumerator = _gridDataFinderByLan.Values.GetEnumerator();
                    enumerator.MoveNext();
                    return enumerator.Current;
                }
                return null;
            }
        }

        private Dictionary<string, string> _gridDataFinderByLan
            = new Dictionary<string, string>();
        public List<List<string>> RowInfos;
        public List<List<string>> ColInfos;

    }

    /// <summary>
    /// Plain dimension whose root item list starts empty. The viewer reads only RootItems and
    /// whether the object is an ElmDim.
    /// </summary>
    public class DimImpl : IDimBase
    {
        public DimImpl()
        {
            RootItems = new List<IDimItemBase>();
        }
        #region IDimBase 成员
        public List<IDimItemBase> RootItems { get; set; }
        public int LevelCount { get; set; }
        public int AllDimItemCount { get; set; }
        public string Key { get; set; }
        public object Tag { get; set; }
        #endregion
    }

    /// <summary>
    /// Marker subclass: the viewer tests for this type to choose the parent-first layout and the
    /// pre-order key listing.
    /// </summary>
    public class ElmDim : DimImpl, IElementDim
    {
        public ElmDim()
        {
            
        }
    }
}
