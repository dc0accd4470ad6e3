/*
 * Lays out row and column dimension trees as merged header cells in a GridData table. Each
 * dimension is wrapped in a DimExtImpl and measured by InitDim and CalcDimCountSub, then
 * positioned in DoRefreshGrid. The FillColDim2Grid and FillRowDim2Grid recursions then draw it
 * through MergeCell, which gets each label's text from DelegateGetDimItemShowText using _roleName
 * and _curLan. Init must come before RowDimList and ColDimList are set, because it replaces them.
 * Refresh rebuilds only when forced or invalidated. GenerateGridInfo instead builds once per
 * language and stores each serialized grid, with the item key orders, in a DimGridInfo.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using com.miletra.grid;

namespace CaltaFen.ROL.XBRL.Core.DimensionViewer
{
	/// <summary>
	///带分隔行的维度视图
	/// </summary>
	public class DimensionGridViewer : IDimensionGridViewer
	{
		/// <summary>
		/// MergeCell calls this with an item key, the role name and the current language to get a
		/// cell's text. It is invoked without a null check, so it must be assigned before any grid
		/// that has items is built.
		/// </summary>
		public DelegateGetDimItemShowText DelegateGetDimItemShowText;

		#region 私有字段

		/// <summary>
		/// 存放维度显示数据的表格数据
		/// </summary>
		private GridData _gridData;
		/// <summary>
		/// 网格数据是否无效
		/// </summary>
		private bool _invalidated = false;

		/// <summary>
		/// 报表名，用于确定加载哪个报表结构中的特性值
		/// </summary>
		private string _roleName;

		#region 网格偏移与重复设置

		/// <summary>
		/// 网格偏移与重复设置
		/// </summary>
		private GridOffset _gridOffset = new GridOffset();

		#endregion

		/// <summary>
		/// 保存维度项，用于加快查找维度项
		/// </summary>
		private readonly Dictionary<string, IDimItemBase> _dimItemFinder = new Dictionary<string, IDimItemBase>();
		/// <summary>
		/// Language passed to the text delegate; set by Refresh, and by GenerateGridInfo before
		/// each per-language build.
		/// </summary>
		private string _curLan;

		#endregion

		#region 构造函数
		/// <summary>
		/// 构造函数，初始化行列维度列表
		/// </summary>
		public DimensionGridViewer()
		{
			RowDimList = new List<IDimBase>();
			ColDimList = new List<IDimBase>();
		}
		#endregion

		/// <summary>
		/// 初始化网格数据
		/// </summary>
		/// <param name="roleName"></param>
		public void Init(string roleName)
		{
			_roleName = roleName;
			ClearCache();
			// Makes the next Refresh rebuild even when it is not forced.
			_invalidated = true;

			// Replacing both lists means dimensions assigned before Init are dropped; callers set
			// RowDimList and ColDimList afterwards, as GenerateGridInfo does.
			RowDimList = new List<IDimBase>();
			ColDimList = new List<IDimBase>();
		}

		/// <summary>
		/// 刷新数据，产生网格数据
		/// </summary>
		/// <param name="force"></param>
		/// <param name="lan"></param>
		public void Refresh(bool force, string lan)
		{
			_curLan = lan;
			int colDimCount;
			int rowLevelCount;
			int rowDimCount;
			int colLevelCount;
			// A forced rebuild clears the flag, so the second check does not build the grid again;
			// the count outputs are discarded.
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

		#region 公共方法
		/// <summary>
		/// Tiles an existing grid's body. Rows from topStart to the end are duplicated yRepeat-1
		/// times below, then columns from leftStart to the end are copied xRepeat-1 times to the
		/// right; a repeat below 2 leaves that direction unchanged.
		/// </summary>
		public static void RepeatGrid(GridData gridData, int leftStart, int topStart, int xRepeat, int yRepeat)
		{
			int rowCount = gridData.RowCount - topStart;
			if (yRepeat > 1)
			{
				gridData.duplicateRows(topStart, gridData.RowCount - 1, yRepeat - 1, gridData.RowCount);
				for (int row = topStart; row < topStart + rowCount; ++row)
				{
					for (int count = 1; count < yRepeat; ++count)
					{
						// Copy k of source row r sits at r + k*rowCount, so its auto-size flag and
						// height are taken from r.
						gridData.setRowAutoSize(row + count * rowCount, gridData.getRowAutoSize(row));
						gridData.setRowHeights(row + count * rowCount, gridData.getRowHeights(row));
					}
				}
			}
			if (xRepeat > 1)
			{
				int colCount = gridData.ColCount - leftStart;
				// The grid is widened first so every copy target exists. Example: ColCount 5,
				// leftStart 2, xRepeat 3 gives colCount 3 and a new ColCount of 11, and the loop
				// writes copies at column 8 (count 0) and column 5 (count 1).
				gridData.ColCount += colCount * ( xRepeat - 1);
				
					for (int count = xRepeat - 1; count-- > 0; )
					{
						gridData.copyFrom(gridData, leftStart, 0, leftStart + colCount - 1, gridData.RowCount - 1, gridData.ColCount - colCount * (count + 1), 0);
					}
			}
		}

		/// <summary>
		/// 重置无效状态
		/// </summary>
		/// <param name="value"></param>
		public void SetInvalidated(bool value)
		{
			// Setting true makes the next Refresh rebuild.
			_invalidated = value;
		}

		#region 属性

		/// <summary>
		/// 行维度列表
		/// </summary>
		public List<IDimBase> RowDimList { get; set; }

		/// <summary>
		/// 列维度列表
		/// </summary>
		public List<IDimBase> ColDimList { get; set; }

		/// <summary>
		/// 网格偏移设置
		/// </summary>
		public GridOffset GridOffset
		{
			get { return _gridOffset; }
			set { _gridOffset = value; }
		}

		/// <summary>
		/// 获取表格内容
		/// </summary>
		public GridData GridData
		{
			get { return _gridData; }
		}

		#endregion
		#endregion

		#region 私有方法

		/// <summary>
		/// 清空缓存
		/// </summary>
		private void ClearCache()
		{
			_dimItemFinder.Clear();
		}

		#region 生成表格布局
		private void ResetGridStyleEx(int rowCount, int colCount, int pLeft, int pTop)
		{
			// Each extra repeat adds only body rows, excluding the pTop header rows and hidden row
			// 0, and the offset is added in front. Example: rowCount 10, pTop 2, RowRepeat 2,
			// RowOffset 0 gives 0 + 1*7 + 10 = 17 rows.
			rowCount = _gridOffset.RowOffset + (_gridOffset.RowRepeat-1) * (rowCount - pTop - 1) + rowCount;
			colCount = _gridOffset.ColOffset + (_gridOffset.ColRepeat-1) * (colCount - pLeft - 1) + colCount;
			// The table is constructed with the column count first, and getCell and mergeCells
			// take the column before the row throughout this class.
			_gridData = new GridData(colCount, rowCount);

			for (int j = 0; j < rowCount; j++)
			{
				for (int i = 0; i < colCount; i++)
				{
					GridCell cell = _gridData.getCell(i, j);
					// All cells are read-only. Cells right of the corner and within the header
					// rows are left-aligned, and right and bottom borders are cleared so MergeCell
					// can add borders selectively.
					cell.CanModify = false;
					if (i >= pLeft + _gridOffset.ColOffset +1 && j < pTop + _gridOffset.RowOffset + 1)
						cell.HorzAlign = (int)RGDEnum.THorzAlign.haLeft;
					cell.BEdgeStyle = cell.REdgeStyle = (int)RGDEnum.TBorderStyle.bsNone;
					cell.REdgeColor = cell.BEdgeColor = 0;
					_gridData.setCell(cell);
				}
			}
			// Row 0 and column 0 are hidden spacers, which is why dimension regions start at index
			// 1 or later.
			_gridData.setColVisible(0, false);
			_gridData.setRowVisible(0, false);

			//如果维度集左上角占用超过一行一列，则冻结之
			if (pLeft > 1 || pTop > 1)
			{
				// Since DoRefreshGrid always passes pLeft 1, this merges and grays the top-left
				// corner only when there is more than one column header level.
				_gridData.mergeCells(1 + _gridOffset.ColOffset, 1 + _gridOffset.RowOffset, pLeft + _gridOffset.ColOffset, pTop + _gridOffset.RowOffset);
				GridCell cell = _gridData.getCell(1 + _gridOffset.ColOffset, 1 + _gridOffset.RowOffset);
				cell.BackStyle = (int)RGDEnum.TBackType.btPureColor;
				cell.BackColor = (int)DefLeftTopColor;
				_gridData.setCell(cell);
			}
		}

		/// <summary>
		/// Walks an item tree, adding every item at every depth to dimCount, and returns the tree
		/// depth; a null or empty list returns 0 and adds nothing. Both branches count alike.
		/// Example: roots A (children a1, a2) and B add 4 and return 2.
		/// </summary>
		private int CalcDimCountSub(List<IDimItemBase> dimItemList, ref int dimCount)
		{
			if (dimItemList == null || dimItemList.Count == 0)
				return 0;

			int maxChildLevel = 0;
			foreach (IDimItemBase dimItem in dimItemList)
			{
				if (dimItem is IElmDimItem)
				{
					IElmDimItem elmDim = dimItem as IElmDimItem;
					dimCount++;
				}
				else
					dimCount++;
				int childLevel = CalcDimCountSub(dimItem.ChildItems, ref dimCount);
				if (maxChildLevel < childLevel)
					maxChildLevel = childLevel;
			}
			return maxChildLevel + 1;
		}

		/// <summary>
		/// 填充网格数据
		/// </summary>
		/// <param name="colDimCount"></param>
		/// <param name="rowDimCount"></param>
		/// <param name="rowLevelCount"></param>
		/// <param name="colLevelCount"></param>
		private void DoRefreshGrid(out int colDimCount, out int rowDimCount, out int rowLevelCount, out int colLevelCount)
		{
			try
			{
				// Column dimensions stack vertically and row dimensions horizontally. colDimCount
				// and rowDimCount are products of the per-dimension item counts, giving the number
				// of body columns and rows.
				List<DimExtImpl> colDimExtList = InitDim(ColDimList, out colLevelCount, out colDimCount);
				List<DimExtImpl> rowDimExtList = InitDim(RowDimList, out rowLevelCount, out rowDimCount);

				// Column 0 is hidden and column 1 holds the row labels, so column items begin at
				// 2; row items begin below hidden row 0 and the colLevelCount header rows.
				int leftStart = 2;
				int topStart = colLevelCount + 1;

				if (colDimExtList.Count > 0)
				{
					int colTop = 0;
					int itemBase = colDimCount;
					int preRegionRt = 0;
					foreach (DimExtImpl colDim in colDimExtList)
					{
						colDim.isColDir = true;
						// Skipping empty dimensions also avoids dividing by their ItemCount of 0.
						if (colDim.RootItems.Count == 0)
							continue;

						// ItemSpan is how many body columns one item covers: the product of the
						// counts of the dimensions after it. Example: dimensions with 3 and 4
						// items give colDimCount 12 and spans 4 and 1, and both share RegionRight
						// 2 + 3*4 - 1 = 13, taken from the first non-empty dimension.
						itemBase /= colDim.ItemCount;
						colDim.ItemSpan = itemBase;
						colDim.RegionLeft = leftStart;
						if (preRegionRt == 0)
							preRegionRt = colDim.RegionLeft + (colDim.ItemCount * colDim.ItemSpan) - 1;
						colDim.RegionRight = preRegionRt;
						// RegionTop starts at 1 in DimExtImpl, so dimensions stack downward. With
						// level counts 1 and 2, they occupy row 1 and rows 2-3.
						colDim.RegionTop += colTop;
						colDim.RegionBottom = colDim.RegionTop + colDim.LevelCount - 1;
						colTop += colDim.LevelCount;
					}
				}
				if (rowDimExtList.Count > 0)
				{
					int rowLeft = 0;
					int itemBase = rowDimCount;
					int preRegionBt = 0;
					foreach (DimExtImpl rowDim in rowDimExtList)
					{
						if (rowDim.RootItems.Count == 0)
							continue;

						// Rows follow the same scheme: every dimension shares the first one's
						// RegionBottom, and successive dimensions take successive column ranges
						// starting from RegionLeft 1.
						itemBase /= rowDim.ItemCount;
						rowDim.ItemSpan = itemBase;
						rowDim.RegionTop = topStart;
						if (preRegionBt == 0)
							preRegionBt = rowDim.RegionTop + (rowDim.ItemCount * rowDim.ItemSpan) - 1;
						rowDim.RegionBottom = preRegionBt;
						rowDim.RegionLeft += rowLeft;
						rowDim.RegionRight = rowDim.RegionLeft + rowDim.LevelCount - 1;
						rowLeft += rowDim.LevelCount;
					}
				}

				// pLeft is always 1 because leftStart is 2; pTop equals colLevelCount, raised to 1
				// when there are no column levels.
				int pLeft = leftStart - 1;
				pLeft = pLeft > 0 ? pLeft : 1;
				int pTop = topStart - 1;
				pTop = pTop > 0 ? pTop : 1;

				// Rows are the hidden row plus header rows plus body rows; columns are the hidden
				// column plus the label column plus body columns.
				ResetGridStyleEx(
					rowDimCount + colLevelCount + 1, colDimCount + 2, pLeft, pTop);

				// Each repeat redraws the column headers shifted right by one full set of body
				// columns.
				for (int i = 0; i < _gridOffset.ColRepeat; i++)
				{
					foreach (DimExtImpl colDim in colDimExtList)
					{
						if (colDim.RootItems.Count == 0)
							continue;

						FillColDim2Grid(colDim, i * colDimCount);
					}
				}

				for (int i = 0; i < _gridOffset.RowRepeat; i++)
				{
					foreach (DimExtImpl rowDim in rowDimExtList)
					{
						if (rowDim.RootItems.Count == 0)
							continue;

						FillRowDim2Grid(rowDim, i * rowDimCount);
					}
				}
				// The label column widens by 30 for each row level beyond the first.
				if (rowDimExtList.Count > 0)
					this._gridData.setColWidths(1, ((rowLevelCount - 1) * 30) + 150);
				else
					this._gridData.setColWidths(1, 150);
			}
			catch
			{
				// The outputs are set to -1 before the exception propagates.
				rowLevelCount = colLevelCount = rowDimCount = colDimCount = -1;
				throw;
			}
		}

		/// <summary>
		/// 填充列维度
		/// </summary>
		/// <param name="colDim"></param>
		/// <param name="colOffsetEx"></param>
		private void FillColDim2Grid(DimExtImpl colDim, int colOffsetEx)
		{
			// totalReg is how many times this dimension's items repeat across the shared region.
			// Continuing the 3-by-4 example, the first dimension gives 12/3/4 = 1 and the second
			// 12/4/1 = 3, so its four items are drawn under each of the three outer items.
			int totalReg = (colDim.RegionRight - colDim.RegionLeft + 1) / colDim.ItemCount / colDim.ItemSpan;
			// Element dimensions are laid out right to left from RegionRight, others left to right
			// from RegionLeft. colSpan counts the items already drawn, so each pass starts past
			// the previous block.
			if (colDim.IsElmDim)
			{
				int colSpan = 0;
				for (int i = 0; i < totalReg; ++i)
				{
					int allChildCount = 0;
					FillColDim2GridSub(colDim, colDim.RootItems, 0, colDim.RegionTop + _gridOffset.RowOffset, colDim.RegionRight - (colSpan * colDim.ItemSpan) + colOffsetEx + _gridOffset.ColOffset, out allChildCount);
					colSpan += allChildCount;
				}
			}
			else
			{
				int colSpan = 0;
				for (int i = 0; i < totalReg; ++i)
				{
					int allChildCount = 0;
					FillColDim2GridSub(colDim, colDim.RootItems, 0, colDim.RegionTop + _gridOffset.RowOffset, colDim.RegionLeft + (colSpan * colDim.ItemSpan) + colOffsetEx + _gridOffset.ColOffset, out allChildCount);
					colSpan += allChildCount;
				}
			}
		}

		private int FillColDim2GridSub(DimExtImpl colDim, List<IDimItemBase> dimItemList, int level, int rowOffset, int colOffset, out int allChildCount)
		{
			allChildCount = 0;
			// Draws one level of items and recurses one row down for children. allChildCount
			// returns how many items, descendants included, were placed; localChildCount tracks
			// the columns already used at this level.
			if (colDim.IsElmDim)
			{
				int maxChildLevel = 0;
				int localChildCount = 0;
				// Walking backwards from the right edge puts each parent's own block before its
				// children, matching TraversalDim's parent-first order. Example with ItemSpan 1,
				// colOffset 13, and one item A with children a1 and a2: a2 goes to 13, a1 to 12,
				// A's blank block is column 11 and its label spans 12-13 on the top row.
				for (int i = dimItemList.Count - 1; i >= 0; --i)
				{
					IDimItemBase di = dimItemList[i];
					IElmDimItem elmDim = dimItemList[i] as IElmDimItem;

					bool haveChild = di.ChildItems.Count > 0;
					int childCount = 0;
					if (haveChild)
					{
						int childLevel = FillColDim2GridSub(colDim, di.ChildItems, level + 1, rowOffset + 1, colOffset - localChildCount, out childCount);
						allChildCount += childCount; if (childLevel > maxChildLevel) maxChildLevel = childLevel;
					}
					else
					{
						maxChildLevel = 1;
					}
					bool onlyOneMember = false;

					int left = colOffset - (allChildCount + 1) * colDim.ItemSpan + 1;
					int top = rowOffset;
					int right = colOffset - localChildCount;
					// bottom reaches the dimension's last header row, one row less per level, so
					// leaves extend down through the levels they lack.
					int bottom = rowOffset + colDim.RegionBottom - colDim.RegionTop - level;

					// A parent gets a blank ItemSpan-wide block from its row down to bottom, then
					// its label on one row over the children with a left border (set 0).
					if (!onlyOneMember && haveChild)
					{
						this.MergeCell(0, left, top, left + colDim.ItemSpan - 1, bottom, -1, colDim.BackColor, null);
					}
					MergeCell(0, left + (haveChild ? colDim.ItemSpan : 0),
						top, right, haveChild ? top : bottom, (!onlyOneMember && haveChild) ? 0 : -1, colDim.BackColor, di.Key);

					localChildCount += (childCount + ((onlyOneMember) ? 0 : 1)) * colDim.ItemSpan; //前者指加上自身后的维度集跨度；后者是维度集跨度
					if (!onlyOneMember)
					{
						allChildCount++;
					}
				}
				return maxChildLevel;
			}
			else
			{
				int maxChildLevel = 0;
				int localChildCount = 0;
				// Non-element dimensions run left to right, with the parent's own block after its
				// children. Example with ItemSpan 1, colOffset 2, and A with a1 and a2: a1 is at 2
				// and a2 at 3, so right = 2 + 3 - 1 = 4. Column 4 is A's blank block, and A's
				// label spans 2-3 with a right border (set 2).
				for (int i = 0; i < dimItemList.Count; ++i)
				{
					IDimItemBase di = dimItemList[i];

					bool haveChild = di.ChildItems.Count > 0;
					int childCount = 0;
					if (haveChild)
					{
						int childLevel = FillColDim2GridSub(colDim, di.ChildItems, level + 1, rowOffset + 1, colOffset + localChildCount, out childCount);
						allChildCount += childCount; if (childLevel > maxChildLevel) maxChildLevel = childLevel;
					}
					else
					{
						maxChildLevel = 1;
					}

					int left = colOffset + localChildCount;
					int top = rowOffset;
					// allChildCount already includes earlier siblings and this item's descendants,
					// so right is this item's last column.
					int right = colOffset + (allChildCount + 1) * colDim.ItemSpan - 1;
					int bottom = rowOffset + colDim.RegionBottom - colDim.RegionTop - level;
					if (haveChild)
						MergeCell(0, right - colDim.ItemSpan + 1, top, right,
							bottom, -1, colDim.BackColor, null);

					MergeCell(0, left, top, right - (haveChild ? colDim.ItemSpan : 0),
						haveChild ? top : bottom, haveChild ? 2 : -1, colDim.BackColor, di.Key);

					localChildCount += (childCount + 1) * colDim.ItemSpan;
					allChildCount++;
				}
				return maxChildLevel;
			}
		}

		/// <summary>
		/// 填充行维度
		/// </summary>
		/// <param name="rowDim"></param>
		/// <param name="rowOffset"></param>
		private void FillRowDim2Grid(DimExtImpl rowDim, int rowOffset)
		{
			// Row counterpart of FillColDim2Grid: element dimensions fill upward from
			// RegionBottom, others downward from RegionTop, totalReg times.
			int totalReg = (rowDim.RegionBottom - rowDim.RegionTop + 1) / rowDim.ItemCount / rowDim.ItemSpan;
			if (rowDim.IsElmDim)
			{
				int bottomOffset = 0;
				for (int i = 0; i < totalReg; i++)
				{
					int allChildCount = 0;
					FillRowDim2GridSub(rowDim, rowDim.RootItems, 0, rowDim.RegionLeft + _gridOffset.ColOffset,
						rowDim.RegionBottom - bottomOffset * rowDim.ItemSpan + rowOffset + _gridOffset.RowOffset, out allChildCount);
					bottomOffset += allChildCount;
				}
			}
			else
			{
				int bottomOffset = 0;
				for (int i = 0; i < totalReg; ++i)
				{
					int allChildCount = 0;
					FillRowDim2GridSub(rowDim, rowDim.RootItems, 0, rowDim.RegionLeft + _gridOffset.ColOffset,
						rowDim.RegionTop + bottomOffset * rowDim.ItemSpan + rowOffset + _gridOffset.RowOffset, out allChildCount);
					bottomOffset += allChildCount;
				}
			}
		}
		private int FillRowDim2GridSub(DimExtImpl rowDim, List<IDimItemBase> dimItemList, int level, int colOffset, int rowOffset, out int allChildCount)
		{
			allChildCount = 0;
			// Same recursion as for columns, with axes swapped: rowOffset is the row edge and
			// colOffset this level's column. MergeCell type 1 writes every row label into column 1
			// and uses the column arguments only for indentation and its one-column check.
			if (rowDim.IsElmDim)
			{
				int maxChildLevel = 0;
				int localChildCount = 0;
				for (int i = dimItemList.Count - 1; i >= 0; i--)
				{
					IDimItemBase di = dimItemList[i];
					IElmDimItem elmDim = dimItemList[i] as IElmDimItem;

					bool haveChild = di.ChildItems.Count > 0;
					int childCount = 0;
					if (haveChild)
					{
						int childLevel = FillRowDim2GridSub(rowDim, di.ChildItems, level + 1, colOffset + 1, rowOffset - localChildCount, out childCount);
						allChildCount += childCount; if (childLevel > maxChildLevel) maxChildLevel = childLevel;
					}
					else
					{
						maxChildLevel = 1;
					}
					bool onlyOneMember = false;

					// Here left and right are rows. A parent's own ItemSpan rows come first and
					// carry its key; its label call passes null, so only the block gets text.
					int left = rowOffset - (allChildCount + 1) * rowDim.ItemSpan + 1;
					int top = colOffset;
					int right = rowOffset - localChildCount;
					int bottom = colOffset + rowDim.RegionRight - rowDim.RegionLeft - level;
					if (!onlyOneMember && haveChild)
						MergeCell(1, top, left, bottom, left + rowDim.ItemSpan - 1, -1, rowDim.BackColor, di.Key);
					MergeCell(1, top, left + (haveChild ? rowDim.ItemSpan : 0),
						haveChild ? top : bottom, right, (onlyOneMember != true && haveChild) ? 1 : -1, rowDim.BackColor, haveChild ? null : di.Key);
					localChildCount += (childCount + ((onlyOneMember) ? 0 : 1)) * rowDim.ItemSpan; //前者指加上自身后的维度集跨度；后者是维度集跨度
					if (!onlyOneMember)
					{
						allChildCount++;
					}
				}
				return maxChildLevel;
			}
			else
			{
				int maxChildLevel = 0;
				int localChildCount = 0;
				for (int i = 0; i < dimItemList.Count; ++i)
				{
					IDimItemBase di = dimItemList[i];

					bool haveChild = di.ChildItems.Count > 0;
					int childCount = 0;
					if (haveChild)
					{
						int childLevel = FillRowDim2GridSub(rowDim, di.ChildItems, level + 1, colOffset + 1, rowOffset + localChildCount, out childCount);
						allChildCount += childCount; if (childLevel > maxChildLevel) maxChildLevel = childLevel;
					}
					else
					{
						maxChildLevel = 1;
					}

					// In the non-element row layout parents and leaves both get a cell.
					int left = rowOffset + (localChildCount);
					// Parents use RegionLeft as their column and take their rows after their
					// children's rows; leaves use colOffset, one column deeper per level.
					int top = rowDim.RegionLeft;
					int right = rowOffset + (allChildCount + 1) * rowDim.ItemSpan - 1;
					int bottom = colOffset;
					if (haveChild)
						MergeCell(1, top, right - rowDim.ItemSpan + 1, bottom, right,
							-1, rowDim.BackColor, di.Key);
					else
						MergeCell(1, bottom, right - rowDim.ItemSpan + 1, bottom + rowDim.RegionRight - rowDim.RegionLeft - level, right,
							-1, rowDim.BackColor, di.Key);
					localChildCount += (childCount + 1) * rowDim.ItemSpan;
					allChildCount++;
				}
				return maxChildLevel;
			}
		}
		/// <summary>
		/// 初始化维度属性
		/// </summary>
		/// <param name="colDimList"></param>
		/// <param name="allLevelCount"></param>
		/// <param name="allDimItemCount"></param>
		/// <returns></returns>
		private List<DimExtImpl> InitDim(List<IDimBase> colDimList, out int allLevelCount, out int allDimItemCount)
		{
			allLevelCount = 0;
			// The product starts at 1, and dimensions with no items count as 1, so an empty list
			// gives one body column or row.
			allDimItemCount = 1;
			List<DimExtImpl> localList = new List<DimExtImpl>();

			uint backColor = DefDimBackColor;
			for (int j = 0; j < colDimList.Count; j++)
			{
				IDimBase dimBase = colDimList[j];
				DimExtImpl dimExt = new DimExtImpl(dimBase);
				int topLevelCount = 0;
				// topLevelCount receives the count of every item in the tree, not only roots, and
				// levelCount is the tree depth.
				int levelCount = CalcDimCountSub(dimExt.RootItems, ref topLevelCount);
				dimExt.ItemCount = topLevelCount;
				dimExt.LevelCount = levelCount;
				dimExt.BackColor = backColor;
				// A dimension following a non-empty one that had the default color gets
				// DefDimBackColor2; any other gets the default. Example: three non-empty
				// dimensions get default, 2, default.
				backColor = (topLevelCount > 0 && backColor == DefDimBackColor) ? DefDimBackColor2 : DefDimBackColor;
				allLevelCount += levelCount;
				allDimItemCount *= (topLevelCount == 0 ? 1 : topLevelCount);
				localList.Add(dimExt);
			}
			return localList;
		}

		/// <summary>
		/// 合并单元格，生成表格数据
		/// </summary>
		/// <param name="type"></param>
		/// <param name="left"></param>
		/// <param name="top"></param>
		/// <param name="right"></param>
		/// <param name="bottom"></param>
		/// <param name="backColorSet"></param>
		/// <param name="backColor"></param>
		/// <param name="cellScipt"></param>
		private void MergeCell(int type, int left, int top, int right, int bottom, int backColorSet, uint backColor, string cellScipt)
		{
			// Type 0 draws column headers at (left, top) and merges the whole rectangle. Type 1
			// draws row labels in column 1, merging rows top to bottom. A type 1 request one
			// column wide but several rows tall is dropped without drawing.
			if (type == 1 && left == right && top != bottom)
				return;

			GridCell cell = _gridData.getCell(type == 0 ? left : 1, top);

			cell.BackStyle = (int)RGDEnum.TBackType.btPureColor;
			cell.BackColor = (int)backColor;

			// Only calls with a key fetch text; keyless calls still color the cell and, for
			// columns, merge the region.
			if (!string.IsNullOrEmpty(cellScipt))
			{
				cell.WrapLine = true;
				cell.CellData = this.DelegateGetDimItemShowText(cellScipt, _roleName, _curLan);
				if (type == 0) //列维度
				{
					if (left != right || top != bottom) //占用多个区域
						_gridData.mergeCells(left, top, right, bottom);

					_gridData.setRowAutoSize(top, true);
				}
				else
				{
					// Indent grows by 2 per column index, so deeper levels are indented further
					// within column 1.
					cell.Indent = ((left - 1)) * 2;

					if (top != bottom) //占用多个区域
						_gridData.mergeCells(1, top, 1, bottom);

					//开始设置行高
					cell.WrapLine = true;
					// Row height is an estimate. A capacity grows with the column span and the row
					// count; the line count is the encoded byte length divided by it, plus one
					// when the character count is not an exact multiple. Example: one column and
					// one row give capacity 26, and 60 bytes in 60 characters give 60/26 ≈ 2.3,
					// plus 1, truncated to 3 lines.
					double charCount = (0x1A + (right - left) * 4.5) * (bottom - top + 1);
					
					int lineCount = (int)(Encoding.Default.GetByteCount(cell.CellData) / charCount + ((cell.CellData.Length % charCount == 0) ? 0 : 1));
					_gridData.setRowHeights(top, lineCount * cell.Height);
				}
			}
			else
			{
				if (type == 0) //列维度
				{
					if (left != right || top != bottom) //占用多个区域
						_gridData.mergeCells(left, top, right, bottom);

					_gridData.setRowAutoSize(top, true);
				}
			}
			_gridData.setCell(cell);

			// Border sets apply only to column headers. Set 0 draws the left edge down the first
			// column, 1 the top edge along the top row, 2 the right edge down the last column, and
			// 3 the bottom edge along the bottom row.
			if (backColorSet > -1 && type == 0)
			{
				switch (backColorSet)
				{
					case 0:
						for (int j = top; j <= bottom; j++)
						{
							cell = _gridData.getCell(left, j);
							cell.setLEdgeStyle((int)RGDEnum.TBorderStyle.bsSingle);
							_gridData.setCell(cell);
						}
						break;
					case 1:
						for (int j = left; j <= right; j++)
						{
							cell = _gridData.getCell(j, top);
							cell.setTEdgeStyle((int)RGDEnum.TBorderStyle.bsSingle);
							_gridData.setCell(cell);
						}
						break;
					case 2:
						for (int j = top; j <= bottom; j++)
						{
							cell = _gridData.getCell(right, j);
							cell.REdgeStyle = (int)RGDEnum.TBorderStyle.bsSingle;
							_gridData.setCell(cell);
						}
						break;
					case 3:
						for (int j = left; j <= right; j++)
						{
							cell = _gridData.getCell(j, bottom);
							cell.BEdgeStyle = (int)RGDEnum.TBorderStyle.bsSingle;
							_gridData.setCell(cell);
						}
						break;
				}
			}
		}
		#endregion
		#endregion

		#region 静态常量
		/// <summary>
		/// 缺省的背景色
		/// </summary>
		public static uint DefDimBackColor = 0xAAFFFF;
		/// <summary>
		/// 缺省的背景色2
		/// </summary>
		public static uint DefDimBackColor2 = 0xFFAAFF;
		/// <summary>
		/// 缺省的左上角背景色，灰色
		/// </summary>
		public static uint DefLeftTopColor = 0xC0C0C0;
		#endregion

		#region 辅助类
		/// <summary>
		/// Per-dimension layout state: region bounds before offsets are applied, ItemSpan cells per
		/// item, ItemCount of all items in the tree, and LevelCount as the tree depth. Regions
		/// start at 1 so DoRefreshGrid can add stacking offsets.
		/// </summary>
		private class DimExtImpl
		{
			public DimExtImpl(IDimBase dimBase)
			{
				RootItems = dimBase.RootItems;
				RegionLeft = RegionTop = 1;
				// Element dimensions are laid out in reverse, with parents before children.
				IsElmDim = dimBase is ElmDim;
			}

			public List<IDimItemBase>  RootItems { get; set; }
			public int RegionLeft;
			public int RegionRight;
			public int RegionTop;
			public int RegionBottom;
			public int ItemSpan;
			public int ItemCount;
			public int LevelCount;
			public bool IsElmDim { get; private set; }
			public bool isColDir;
			public uint BackColor;
		}

		/// <summary>
		/// Order used by TraversalDimSub: parent then children, or children then parent.
		/// </summary>
		private enum TraverDir
		{
			td_TopLeftRight,
			td_LeftRightTop
		}

		#endregion

		/// <summary>
		/// Builds a grid for each language with a fresh viewer whose GridOffset keeps its defaults
		/// (no offsets, one repeat) and stores each serialized grid under its language. The item
		/// key lists are built once, in the order the grid lays items out.
		/// </summary>
		public static DimGridInfo GenerateGridInfo(string roleName, List<IDimBase> rowList, List<IDimBase> colList, DelegateGetDimItemShowText delGetShowText, string[] lans)
		{
			DimGridInfo svrGridInfo = new DimGridInfo();
			DimensionGridViewer dimensionViewer = new DimensionGridViewer();
			

			dimensionViewer.Init(roleName);
			dimensionViewer.ColDimList = colList;
			dimensionViewer.RowDimList = rowList;

			dimensionViewer.DelegateGetDimItemShowText = delGetShowText;

			
			svrGridInfo.ColInfos = new List<List<string>>();
			foreach (IDimBase dimBase in colList)
			{
				svrGridInfo.ColInfos.Add(TraversalDim(dimBase));
			}

			

			svrGridInfo.RowInfos = new List<List<string>>();
			foreach (IDimBase dimBase in rowList)
			{
				svrGridInfo.RowInfos.Add(TraversalDim(dimBase));
			}
			foreach (string lan in lans)
			{
				//build girddata by lan.
				int colDimCount;
				int rowLevelCount;
				int rowDimCount;
				int colLevelCount;
				dimensionViewer._curLan = lan;
				// DoRefreshGrid is called directly, so the invalidated flag plays no part; each
				// build replaces _gridData.
				dimensionViewer.DoRefreshGrid(out colDimCount, out rowDimCount, out rowLevelCount, out colLevelCount);
				svrGridInfo.SetGridData(lan, GridData.gridToBase64(dimensionViewer._gridData));
                System.Diagnostics.Debug.WriteLine(GridData.gridToBase64(dimensionViewer._gridData));

				// These fields are overwritten on each pass and keep the last language's values.
				// With an empty lans array they stay 0 and no grid data is stored. TopTop is the
				// hidden row plus the header rows, since ColOffset is 0 here.
				svrGridInfo.TopLeft = 2;
				svrGridInfo.TopTop = colLevelCount + 1 + dimensionViewer.GridOffset.ColOffset;
				svrGridInfo.RowCount = dimensionViewer._gridData.RowCount;
				svrGridInfo.ColCount = dimensionViewer._gridData.ColCount;
			}

			return svrGridInfo;
		}

		private static List<string>  TraversalDim(IDimBase dimBase)
		{
			
			List<string> result = new List<string>();
			// Element dimensions list keys parent-first, others children-first. Example: A with a1
			// and a2 gives A, a1, a2, or a1, a2, A.
			TraversalDimSub(dimBase.RootItems, ref result, dimBase is ElmDim? TraverDir.td_TopLeftRight : TraverDir.td_LeftRightTop);
			return result;
		}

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
	}

	/// <summary>
	/// Offsets and repeat counts read by ResetGridStyleEx and the fill loops. The setters clamp
	/// offsets to at least 0 and repeats to at least 1, so a repeat of 0 still draws once.
	/// </summary>
	public class GridOffset
	{
		private int _rowOffset;
		private int _colOffset;

		/// <summary>
		/// 报表偏移行数字
		/// </summary>
		public int RowOffset
		{
			get { return _rowOffset; }
			set { _rowOffset = value < 0 ? 0 : value; }
		}

		/// <summary>
		/// 报表偏移列数字
		/// </summary>
		public int ColOffset
		{
			get { return _colOffset; }
			set { _colOffset = value < 0 ? 0 : value; }
		}

		private int _rowRepeat = 1;

		/// <summary>
		/// 行维度集重复次数
		/// </summary>
		public int RowRepeat
		{
			get { return _rowRepeat; }
			set { _rowRepeat = value < 1 ? 1 : value; }
		}

		private int _colRepeat = 1;

		/// <summary>
		/// 列维度集重复次数
		/// </summary>
		public int ColRepeat
		{
			get { return _colRepeat; }
			set { _colRepeat = value < 1 ? 1 : value; }
		}
	};
}
