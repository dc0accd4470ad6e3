// Rest of the tlbimp interop of the JQGridView ActiveX grid: the cell, range, grid data, selection
// and editor interfaces and the Tx* enums, with only the members the callers use. The OCX is not
// here; stubs/AxJQGridViewControl implements these interfaces over com.miletra.grid.GridData.
// Enum values follow the grid format of com.miletra.grid (EdgeStyles, BackStyles, CellDataTypes,
// EditModes); where two caller versions use two names for one value, both are listed.
namespace JQGridViewControl
{
	/// <summary>
	/// A cell as BeforeDrawCell hands it out: its place and its colours.
	/// </summary>
	public interface IJQGridCell
	{
		int ColNum { get; }
		int RowNum { get; }
		TxCellBGStyle BackStyle { get; set; }
		/// <summary>Colour as 0x00BBGGRR.</summary>
		uint BackColor { get; set; }
		/// <summary>Colour as 0x00BBGGRR.</summary>
		uint FontColor { get; set; }
	}

	/// <summary>
	/// A cell of the grid. Reads and writes go straight to the grid's data.
	/// </summary>
	public interface JQGridCell : IJQGridCell
	{
		string CellData { get; set; }
		/// <summary>Text shown for CellData under the cell's data type; null when CellData is null.</summary>
		string ShowText { get; }
		string CellScript { get; set; }
		bool CanInput { get; set; }
		bool CanModify { get; set; }
		bool CanSelect { get; set; }
		bool WrapLine { get; set; }
		bool EmptyCell { get; }
		int Indent { get; set; }
		TxCellDataType DataType { get; set; }
		/// <summary>Left column of the merged area holding the cell, or its own column.</summary>
		int CellLeft { get; }
		/// <summary>Top row of the merged area holding the cell, or its own row.</summary>
		int CellTop { get; }
		TxCellEdgeStyle LEdgeStyle { get; set; }
		TxCellEdgeStyle TEdgeStyle { get; set; }
		TxCellEdgeStyle REdgeStyle { get; set; }
		TxCellEdgeStyle BEdgeStyle { get; set; }
	}

	/// <summary>
	/// A rectangle of cells; each setter writes every cell in it. L/T/R/B edges are the outer
	/// borders of the rectangle, H and V the inner horizontal and vertical lines.
	/// </summary>
	public interface JQGridCells
	{
		bool CanModify { set; }
		uint BackColor { set; }
		TxCellEdgeStyle LEdgeStyle { set; }
		TxCellEdgeStyle TEdgeStyle { set; }
		TxCellEdgeStyle REdgeStyle { set; }
		TxCellEdgeStyle BEdgeStyle { set; }
		TxCellEdgeStyle HEdgeStyle { set; }
		TxCellEdgeStyle VEdgeStyle { set; }
	}

	/// <summary>
	/// The grid's layout and data. Row 0 and column 0 are the header row and column.
	/// </summary>
	public interface JQGridData
	{
		int RowCount { get; }
		JQGridCell GetCell(int col, int row);
		JQGridCells GetCells(int left, int top, int right, int bottom);
		/// <summary>Empties the grid and gives it colCount columns and rowCount rows.</summary>
		void Reset(int colCount, int rowCount);
		void InsertMultiRow(int index, int count);
		void InsertMultiCol(int index, int count);
		void DeleteMultiRow(int index, int count);
		void DeleteMultiCol(int index, int count);
		/// <summary>
		/// Copies rows fromIndex..fromIndex+span-1 count times to insertIndex. Throws
		/// COMException "有合并连接的区域不能复制" when a merged area crosses the copied rows.
		/// </summary>
		void DuplicateRow(int fromIndex, int span, int count, int insertIndex);
		/// <summary>As DuplicateRow, for columns.</summary>
		void DuplicateCol(int fromIndex, int span, int count, int insertIndex);
		void set_RowAutoSize(int row, bool value);
		void set_RowHeights(int row, int value);
		void set_ColWidths(int col, int value);
	}

	/// <summary>
	/// One selected rectangle, bounds inclusive.
	/// </summary>
	public interface GridField
	{
		int Left { get; }
		int Top { get; }
		int Right { get; }
		int Bottom { get; }
	}

	/// <summary>
	/// The drop-down tree of a cell editor. Items are numbered from 1 in the order added; parent 0
	/// is the root.
	/// </summary>
	public interface ITreeEditor
	{
		/// <summary>Adds text under the item parent and returns the new item's number.</summary>
		int Add(int parent, string text);
		int TotalCount { get; }
		/// <summary>Width of the drop-down list in characters.</summary>
		int ListCharCount { get; set; }
		/// <summary>Lines the drop-down list shows before it scrolls.</summary>
		int ShowLineCount { get; set; }
	}

	public interface TreeEditor : ITreeEditor
	{
	}

	public enum TxCellEdgeStyle
	{
		/// <summary>No line (EdgeStyles.None).</summary>
		csNone = 1,
		edge_Undefined = csNone,
	}

	public enum TxCellBGStyle
	{
		/// <summary>Filled with BackColor (BackStyles.Solid).</summary>
		cbsSolid = 1,
		cbs_solid = cbsSolid,
		tx_BG_Color = cbsSolid,
	}

	public enum TxCellDataType
	{
		cdtInt = 2,
		tx_Number = cdtInt,
		cdtDate = 5,
		tx_Date = cdtDate,
	}

	public enum TxEditMode
	{
		/// <summary>Drop-down tree editor (EditModes.DropDownTree).</summary>
		edtTreePopup = 4,
		TxCombo = edtTreePopup,
	}

	/// <summary>
	/// Where Enter moves the current cell after an edit.
	/// </summary>
	public enum TxNextDirection
	{
		dtNext = 0,
		tx_Right = dtNext,
		dtDown = 1,
		tx_Down = dtDown,
		dtPrior = 2,
		tx_Left = dtPrior,
		dtUp = 3,
		tx_Up = dtUp,
	}

	/// <summary>
	/// Bits of ActOptions.
	/// </summary>
	[System.Flags]
	public enum TxActionOption : long
	{
		/// <summary>Enter ends the edit and moves by NextDirection.</summary>
		opt_EnterMoveEnable = 2,
		/// <summary>Cells may be edited.</summary>
		opt_CellEdit = 256,
		/// <summary>Column widths may be dragged.</summary>
		opt_AllowColAdjust = 2048,
		/// <summary>Row heights may be dragged.</summary>
		opt_AllowRowAdjust = 4096,
	}
}
