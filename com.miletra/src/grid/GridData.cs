/*
 * Holds a complete grid in memory and converts it to and from a tagged record stream. The grid has
 * per-cell text, style indexes into a shared list of property byte arrays, optional per-cell class
 * and script strings, and per-cell objects. It also holds merged ranges, per-column and per-row
 * sizes and flags, palettes, and scroll-lock and paging settings. Resizing, inserting and deleting
 * apply the same index change to the width or height list, the visibility and auto-size bit lists,
 * the value, style and object matrices, the class and script matrices when they exist, and the
 * merge list, so these stay in step. saveToStream and loadFromStream form the persistence pair;
 * makeCopy, Clone and the byte and Base64 helpers all round-trip through them. Paging cuts the
 * area between the scroll-lock bounds into pages and builds each page as a new grid through
 * copyFrom.
 */
namespace com.miletra.grid {
using System;
using System.Text;
using System.IO;
using System.Collections;
using com.miletra.io;

/// <summary>
/// 网格数据类，用于保存一个网格的全部信息
/// GridData(网格数据)
/// </summary>

[Serializable]
public class GridData: ICloneable {
	/// <summary>
	/// Text encoding used by loadFromFile, saveToFile, makeCopy and the byte and Base64 helpers
	/// that take no charset argument.
	/// </summary>
	public const string GridDataCharset = "GBK";
	/// <summary>
	/// Shared scratch cell: getCell re-initialises and returns this same instance on every call,
	/// and insertCol and insertRow also reuse it, so a reference from getCell changes on the next
	/// such call.
	/// </summary>
	private GridCell cell;
	private Int_List _cellColors;
	/// <summary>
	/// Per-cell class strings; stays null until createCellCssMatrix runs, so every structural edit
	/// checks it for null before shifting it.
	/// </summary>
	private Matrix cellCSS;
	/// <summary>
	/// Per-cell index into propList; a null element means the cell uses the default bytes that
	/// getCellPropData picks by position.
	/// </summary>
	private Matrix cells;
	/// <summary>
	/// Per-cell script strings, created lazily like cellCSS and likewise null-checked by every
	/// structural edit.
	/// </summary>
	private Matrix cellScript;
	private BitList colAutoSize;
	/// <summary>
	/// Columns per page for paging; zero or less means the paged columns form one page.
	/// </summary>
	private int colCountPerPage;
	private BitList colVisible;
	private Int_List colWidths;
	private Int_List _edgeColors;
	private ExtendedDatas extDatas;
	private Int_List _fontColors;
	private GridFontNames _fontNames;
	private Int_List _fontSizes;
	private string gridDataClass;
	/// <summary>
	/// Column-indexed flags read by HideDataCols and copied by copyFrom and the paging code.
	/// </summary>
	private BitList hideDataCol;
	private BitList hideDataRow;
	private bool horzCenter;
	private int horzOffset;
	private Matrix objects;
	private PropList propList;
	/// <summary>
	/// Merged rectangles; structural edits keep them aligned through insertCols, delCols,
	/// insertRows and delRows.
	/// </summary>
	private GridFieldList rects;
	private string referenceBase;
	private BitList rowAutoSize;
	/// <summary>
	/// Rows per page for paging; zero or less means the paged rows form one page.
	/// </summary>
	private int rowCountPerPage;
	private Int_List rowHeights;
	private BitList rowVisible;
	private bool useFontSize;
	/// <summary>
	/// Per-cell text; null and empty text are both dropped by saveToStream.
	/// </summary>
	private Matrix values;
	private bool vertCenter;
	private int vertOffset;
	/// <summary>
	/// Current cell position, -1 when unset; clear resets both coordinates.
	/// </summary>
	private int _curCol = -1;
	private int _curRow = -1;
	private LabelItems labels = new LabelItems ();
	/// <summary>
	/// Chooses how a single page number is split into column and row page numbers in
	/// getPagedGridData.
	/// </summary>
	private bool rowPagingFirst = true;
	/// <summary>
	/// Scroll-lock bounds, -1 when unset; the Lock setters and lock methods read and write these
	/// same four fields.
	/// </summary>
	private int scrollBottomCol = -1;
	private int scrollBottomRow = -1;
	private int scrollTopCol = -1;
	private int scrollTopRow = -1;
	//
	// Constructors
	//
	public GridData ()
	{
		// Palettes, one font name, one font size and a one-entry propList holding DEF_CELL_PROP
		// are created before ColCount and RowCount run, because those setters already call getCell
		// and setCell, which read propList.
		_cellColors = GridConsts.create64ColorsPallette ();
		_fontColors = GridConsts.create64ColorsPallette_ForTxt ();
		_edgeColors = GridConsts.create16ColorsPallette ();
		_fontNames = new GridFontNames (64);
		_fontNames.addFont ("宋体");
		_fontSizes = new Int_List ();
		_fontSizes.add (9);
		colVisible = new BitList (true);
		rowVisible = new BitList (true);
		colAutoSize = new BitList (false);
		rowAutoSize = new BitList (false);
		hideDataRow = new BitList (false);
		hideDataCol = new BitList (false);
		colWidths = new Int_List ();
		rowHeights = new Int_List ();
		values = new Matrix ();
		cells = new Matrix ();
		objects = new Matrix ();
		rects = new GridFieldList ();
		cell = new GridCell ();
		propList = new PropList (20);
		// propList entry 0 is the plain data-cell default.
		propList.Count = 1;
		propList.set_Renamed(0, GridConsts.DEF_CELL_PROP);
		extDatas = new ExtendedDatas ();
		// ColCount is set while there are still no rows, so its header-styling loop is skipped;
		// RowCount then styles column 0 of each new row.
		ColCount = 5;
		RowCount = 5;
		int i;
		// Reading each header cell in row 0 and column 0 and writing it back through setCell
		// stores an explicit style index for it in cells.
		for (i = 0; i < 5; i++) {
			GridCell gridStyle = getCell (i, 0);
			setCell (i, 0, gridStyle);
		}
		for (i = 0; i < 5; i++) {
			GridCell gridStyle2 = getCell (0, i);
			setCell (0, i, gridStyle2);
		}
	}
	/// <summary>
	/// Builds the default 5x5 grid first and then resizes it. Because of the two setters, colCount
	/// 0 leaves the 5 columns in place, while rowCount 0 deletes all 5 rows.
	/// </summary>
	public GridData (int colCount, int rowCount) : this ()
	{
		ColCount = colCount;
		RowCount = rowCount;
	}
	public bool ReverseColorWhenGet {
		get;
		set;
	}
	public string DataClass {
		get {
			return gridDataClass;
		}
		set {
			gridDataClass = value;
		}
	}
	public string ReferenceBase {
		get {
			return referenceBase;
		}
		set {
			referenceBase = value;
		}
	}
	/// <summary>
	/// Becomes true in loadFromStream only when a record with identifier 18 is read; saveToStream
	/// always writes that record.
	/// </summary>
	public bool UseFontSize {
		get {
			return useFontSize;
		}
	}
	/// <summary>
	/// Write-only setter for the same field that UseFontSize reads.
	/// </summary>
	public bool UserFontSize {
		set {
			useFontSize = value;
		}
	}
	/// <summary>
	/// Builds a new GridCell for each propList entry, initialised at position 0,0 from that entry's
	/// bytes, so array index i matches propList index i. Returns an empty array when propList is
	/// empty.
	/// </summary>
	public GridCell[] CellSytles {
		get {
			if (propList.count () > 0) {
				GridCell[] array = new GridCell[propList.count ()];
				for (int i = 0; i < array.Length; i++) {
					array [i] = new GridCell ();
					array [i].init (this, 0, 0, propList.get_Renamed (i));
				}
				return array;
			}
			return new GridCell[0];
		}
	}
	public int ColCount {
		get {
			// The column count is defined by the width list; every other column-indexed structure
			// is resized together with it.
			return colWidths.count ();
		}
		set {
			// A value from 1 up to one less than the current count trims trailing columns from
			// every parallel structure. A larger value appends columns. Zero, negative or equal
			// values change nothing.
			int i = this.ColCount;
			if (value > 0 && value < i) {
				int count = i - value;
				this.colVisible.delete (value, count);
				this.colAutoSize.delete (value, count);
				this.colWidths.delete (value, count);
				this.values.xDelete (value, count);
				this.cells.xDelete (value, count);
				this.objects.xDelete (value, count);
				if (this.cellCSS != null) {
					this.cellCSS.xDelete (value, count);
				}
				if (this.cellScript != null) {
					this.cellScript.xDelete (value, count);
				}
				this.rects.delCols (value, count);
				return;
			}
			if (value > i) {
				int count = value - i;
				this.colVisible.insert (i, count);
				this.colAutoSize.insert (i, count);
				// New columns copy the width of the last existing column. For example, growing
				// from 3 to 5 columns with a last width of 80 adds two columns of width 80.
				// Starting from an empty grid, all new widths are 100 and column 0 is then set to
				// 50.
				this.colWidths.insert (i, count, (i == 0) ? 100 : this.colWidths.get_Renamed (i - 1));

				if (i == 0) {
					this.colWidths.set_Renamed(0, 50);
				}
				this.values.xInsert (i, count);
				this.cells.xInsert (i, count);
				this.objects.xInsert (i, count);
				if (this.cellCSS != null) {
					this.cellCSS.xInsert (i, count);
				}
				if (this.cellScript != null) {
					this.cellScript.xInsert (i, count);
				}
				this.rects.insertCols (i, count);
				// Gives each new column an explicit header style in row 0 through a getCell and
				// setCell round trip; this is skipped when the grid has no rows.
				if (this.RowCount > 0) {
					for (int j = i; j < i + count; j++) {
						GridCell gridStyle = this.getCell (j, 0);
						this.setCell (j, 0, gridStyle);
					}
				}
				
			}
		}
	}
	/// <summary>
	/// Returns null when no data column from 1 onward is flagged. Otherwise it returns two arrays
	/// of equal length: element 0 holds the first column and element 1 the last column of each run
	/// of consecutive flagged columns. A first pass counts the runs and a second pass fills them
	/// in. Example: flags on columns 2, 3 and 6 with ColCount 8 give starts {2,6} and ends {3,6}.
	/// </summary>
	public int[][] HideDataCols {
		get {
			int[][] ranges = null;
			int rangeCount = 0;
			bool inHiddenRun = false;
			// Starts at 1 because column 0 is the header column and is never reported.
			for (int i = 1; i < this.ColCount; i++) {
				if (!inHiddenRun && this.getHideDataCol (i)) {
					rangeCount++;
					inHiddenRun = true;
				} else {
					if (inHiddenRun && !this.getHideDataCol (i)) {
						inHiddenRun = false;
					}
				}
			}
			if (rangeCount > 0) {
				ranges = new int[2][];
				for (int i = 0; i < 2; i++) {
					ranges [i] = new int[rangeCount];
				}
				inHiddenRun = false;
				int rangeIndex = 0;
				for (int j = 1; j < this.ColCount; j++) {
					if (!inHiddenRun && this.getHideDataCol (j)) {
						ranges [0] [rangeIndex] = j;
						inHiddenRun = true;
					} else {
						if (inHiddenRun && !this.getHideDataCol (j)) {
							inHiddenRun = false;
							ranges [1] [rangeIndex] = j - 1;
							rangeIndex++;
						}
					}
				}
				// A run that reaches the last column has no unflagged column after it, so it is
				// closed here with ColCount - 1.
				if (inHiddenRun) {
					ranges [1] [rangeCount - 1] = this.ColCount - 1;
				}
			}
			return ranges;
		}
	}
	/// <summary>
	/// The same two-pass run detection as HideDataCols, applied to data rows from 1 onward: null
	/// when none are flagged, otherwise run starts in element 0 and run ends in element 1.
	/// </summary>
	public int[][] HideDataRows {
		get {
			int[][] ranges = null;
			int rangeCount = 0;
			bool inHiddenRun = false;
			for (int i = 1; i < this.RowCount; i++) {
				if (!inHiddenRun && this.getHideDataRow (i)) {
					rangeCount++;
					inHiddenRun = true;
				} else {
					if (inHiddenRun && !this.getHideDataRow (i)) {
						inHiddenRun = false;
					}
				}
			}
			if (rangeCount > 0) {
				ranges = new int[2][];
				for (int i = 0; i < 2; i++) {
					ranges [i] = new int[rangeCount];
				}
				inHiddenRun = false;
				int rangeIndex = 0;
				for (int j = 1; j < this.RowCount; j++) {
					if (!inHiddenRun && this.getHideDataRow (j)) {
						ranges [0] [rangeIndex] = j;
						inHiddenRun = true;
					} else {
						if (inHiddenRun && !this.getHideDataRow (j)) {
							inHiddenRun = false;
							ranges [1] [rangeIndex] = j - 1;
							rangeIndex++;
						}
					}
				}
				if (inHiddenRun) {
					ranges [1] [rangeCount - 1] = this.RowCount - 1;
				}
			}
			return ranges;
		}
	}
	public int RowCount {
		get {
			// The row count is defined by the height list, just as the column count is defined by
			// the width list.
			return rowHeights.count ();
		}
		set {
			// Unlike the ColCount setter, any smaller value, including 0, deletes trailing rows
			// from every parallel structure.
			int i = this.RowCount;
			if (value < i) {
				int count = i - value;
				this.rowVisible.delete (value, count);
				this.rowAutoSize.delete (value, count);
				this.rowHeights.delete (value, count);
				this.values.yDelete (value, count);
				this.cells.yDelete (value, count);
				this.objects.yDelete (value, count);
				if (this.cellCSS != null) {
					this.cellCSS.yDelete (value, count);
				}
				if (this.cellScript != null) {
					this.cellScript.yDelete (value, count);
				}
				this.rects.delRows (value, count);
				return;
			}
			if (value > this.RowCount) {
				int count = value - i;
				this.rowVisible.insert (i, count);
				this.rowAutoSize.insert (i, count);
				// New rows copy the last existing height, or get 20 when the grid had no rows. No
				// header-row height is set here the way column 0 is widened in ColCount.
				this.rowHeights.insert (i, count, (i == 0) ? 20 : this.rowHeights.get_Renamed (i - 1));
				this.values.yInsert (i, count);
				this.objects.yInsert (i, count);
				this.cells.yInsert (i, count);
				if (this.cellCSS != null) {
					this.cellCSS.yInsert (i, count);
				}
				if (this.cellScript != null) {
					this.cellScript.yInsert (i, count);
				}
				this.rects.insertRows (i, count);
				// Gives each new row an explicit header style in column 0, skipped when there are
				// no columns.
				if (this.ColCount > 0) {
					for (int j = i; j < i + count; j++) {
						GridCell gridStyle = this.getCell (0, j);
						this.setCell (0, j, gridStyle);
					}
				}
				
			}
		}
	}
	public int ScrollTopCol {
		get {
			return scrollTopCol;
		}
		set {
			scrollTopCol = value;
		}
	}
	public int ScrollTopRow {
		get {
			return scrollTopRow;
		}
		set {
			scrollTopRow = value;
		}
	}
	public int ScrollBottomCol {
		get {
			return scrollBottomCol;
		}
		set {
			scrollBottomCol = value;
		}
	}
	public int ScrollBottomRow {
		get {
			return scrollBottomRow;
		}
		set {
			scrollBottomRow = value;
		}
	}
	/// <summary>
	/// Write-only aliases for the scroll bounds; lockTopCol and the other lock methods read the
	/// same fields.
	/// </summary>
	public int LockTopCol {
		set {
			scrollTopCol = value;
		}
	}
	public int LockTopRow {
		set {
			scrollTopRow = value;
		}
	}
	public int LockBottomCol {
		set {
			scrollBottomCol = value;
		}
	}
	public int LockBottomRow {
		set {
			scrollBottomRow = value;
		}
	}
	/// <summary>
	/// Write-only; curCol and curRow read the value back, and loadFromStream and clear also set it.
	/// </summary>
	public int CurCol {
		set {
			_curCol = value;
		}
	}

	public int CurRow {
		set {
			_curRow = value;
		}
	}
	public LabelItems Labels {
		get {
			return labels;
		}
		set {
			labels = value;
		}
	}
	public int ColCountPerPage {
		get {
			return colCountPerPage;
		}
		set {
			colCountPerPage = value;
		}
	}
	public int RowCountPerPage {
		get {
			return rowCountPerPage;
		}
		set {
			rowCountPerPage = value;
		}
	}
	public bool RowPagingFirst {
		get {
			return rowPagingFirst;
		}
		set {
			rowPagingFirst = value;
		}
	}
	/// <summary>
	/// Returns the number of column pages by ceiling division of the paged column count by
	/// colCountPerPage. The count starts as all data columns (ColCount - 1), is cut to
	/// scrollBottomCol when that bound is set and above scrollTopCol, and then loses the columns
	/// before scrollTopCol. Example: ColCount 21, no locks, 6 per page gives 20 columns and 19 / 6
	/// + 1 = 4 pages; with scrollTopCol 3 and scrollBottomCol 14 it gives 12 columns and 2 pages.
	/// </summary>
	public int ColPageCount {
		get {
			if (this.colCountPerPage <= 0) {
				return 1;
			}
			int pagedColCount = this.ColCount - 1;
			if (this.scrollBottomCol > 0 && this.scrollBottomCol > this.scrollTopCol) {
				pagedColCount = this.scrollBottomCol;
			}
			if (this.scrollTopCol > 0) {
				pagedColCount -= this.scrollTopCol - 1;
			}
			return (pagedColCount - 1) / this.colCountPerPage + 1;
		}
	}
	/// <summary>
	/// Same calculation as ColPageCount for rows, with rowCountPerPage and the row scroll bounds.
	/// </summary>
	public int RowPageCount {
		get {
			if (this.rowCountPerPage <= 0) {
				return 1;
			}
			int pagedRowCount = this.RowCount - 1;
			if (this.scrollBottomRow > 0 && this.scrollBottomRow > this.scrollTopRow) {
				pagedRowCount = this.scrollBottomRow;
			}
			if (this.scrollTopRow > 0) {
				pagedRowCount -= this.scrollTopRow - 1;
			}
			return (pagedRowCount - 1) / this.rowCountPerPage + 1;
		}
	}
	/// <summary>
	/// Total pages of the grid, one for each combination of column page and row page.
	/// </summary>
	public int PageCount {
		get {
			return this.ColPageCount * this.RowPageCount;
		}
	}
	public int DataRowCount {
		get {
			// Counts visible rows from the top scroll bound to the bottom one, both inclusive,
			// using 1 and RowCount - 1 when a bound is unset (zero or less).
			int firstRow = (this.scrollTopRow > 0) ? this.scrollTopRow : 1;
			int lastRow = (this.scrollBottomRow > 0) ? this.scrollBottomRow : (this.RowCount - 1);
			int visibleCount = 0;
			for (int i = firstRow; i <= lastRow; i++) {
				if (this.getRowVisible (i)) {
					visibleCount++;
				}
			}
			return visibleCount;

		}
	}
	public int DataColCount {
		get {
			// Counts visible columns between the column scroll bounds, inclusive, falling back to
			// 1 and ColCount - 1 like DataRowCount.
			int firstCol = (this.scrollTopCol > 0) ? this.scrollTopCol : 1;
			int lastCol = (this.scrollBottomCol > 0) ? this.scrollBottomCol : (this.ColCount - 1);
			int visibleCount = 0;
			for (int i = firstCol; i <= lastCol; i++) {
				if (this.getColVisible (i)) {
					visibleCount++;
				}
			}
			return visibleCount;
		}
	}
	public ExtendedDatas ExtDatas {
		get {
			return extDatas;
		}
	}
	public int HorzOffset {
		get {
			return horzOffset;
		}
		set {
			horzOffset = value;
		}
	}
	public int VertOffset {
		get {
			return vertOffset;
		}
		set {
			vertOffset = value;
		}
	}
	public bool HorzCenter {
		get {
			return horzCenter;
		}
		set {
			horzCenter = value;
		}
	}
	public bool VertCenter {
		get {
			return vertCenter;
		}
		set {
			vertCenter = value;
		}
	}
	/// <summary>
	/// 复制
	/// </summary>
	public object Clone ()
	{
		//
		// Implementation of ICloneable
		//
		object result;
		// Deep copy by serialising; a StreamException from the round trip gives null, while other
		// exceptions propagate.
		try {
			result = this.makeCopy ();
			return result;
		} catch (StreamException) {
			result = null;
			return result;
		}
	}
	/// <summary>
	/// Sizes the class matrix to the current grid so that later xInsert and yInsert calls keep it
	/// aligned; it does nothing when the matrix already exists.
	/// </summary>
	private void createCellCssMatrix ()
	{
	        if (cellCSS != null)
	        {
		          return;
	        }
	        cellCSS = new Matrix();
	        cellCSS.setSize(ColCount, RowCount);
	}
	/// <summary>
	/// Same lazy creation as createCellCssMatrix, for the script matrix.
	/// </summary>
	private void createCellScriptMatrix ()
	{
		if (cellScript != null) {
			return;
		}
		cellScript = new Matrix ();
		cellScript.setSize (this.ColCount, this.RowCount);
	}
	/// <summary>
	/// In insert mode the valid positions are 1 to ColCount, where ColCount means appending and 0
	/// is excluded so nothing can go before the header column; otherwise 0 to ColCount - 1 are the
	/// existing columns. Example: with 5 columns, inserts accept 1 to 5 and reads accept 0 to 4.
	/// </summary>
	private bool checkCol (int col, bool isInsert)
	{
		if (isInsert) {
			return col > 0 && col <= this.ColCount;
		}
		return col >= 0 && col < this.ColCount;
	}
	/// <summary>
	/// Same ranges as checkCol, applied to rows.
	/// </summary>
	private bool checkRow (int row, bool isInsert)
	{
		if (isInsert) {
			return row > 0 && row <= this.RowCount;
		}
		return row >= 0 && row < this.RowCount;
	}
	/// <summary>
	/// Called by setCell after a cell has moved off oldIndex. If no cell still refers to oldIndex,
	/// that propList entry is removed and every stored index above it is decreased by one to match
	/// the removal. Example: entries 0 to 3, and the last cell using 2 switches to 3; entry 2 is
	/// removed and every 3 becomes 2, including the cell that just switched.
	/// </summary>
	private void rebuildPropIndex (int col, int row, int oldIndex)
	{
		if (oldIndex >= 0 && !this.cells.hasElement (oldIndex)) {
			for (int i = 0; i < this.cells.XCount; i++) {
				for (int j = 0; j < this.cells.YCount; j++) {
					object element = this.cells.getElement (i, j);
					if (element != null) {
						int styleIndex = (int) element;
						if (styleIndex > oldIndex) {
							styleIndex--;
							this.cells.setElement (i, j, styleIndex);
						}
					}
				}
			}
			this.propList.remove (oldIndex);
		}
	}
	//
	// Methods
	//
	/// <summary>
	/// 获取单元格数据
	/// </summary>
	/// <param name="col">
	/// 单元格的列
	/// </param>
	/// <param name="row">
	/// 单元格的行
	/// </param>
	/// <returns>
	/// 返回值，获取到的单元格数据
	/// </returns>
	public string getCellData (int col, int row)
	{
		//
		// Get Data At Col,Row
		//
		return (string) this.values.getElement (col, row);
	}
	/// <summary>
	/// 获取单元格数据
	/// </summary>
	/// <param name="pos">单元格的坐标</param>
	/// <returns>返回的单元格数据</returns>
	public string getCellData (string pos)
	{
		//
		// Get Data At pos,such As "A1"
		//
		CellPostion cellPostion = new CellPostion (pos);
		// Column and row come from CellPostion parsing the position text.
		return this.getCellData (cellPostion.Col, cellPostion.Row);
	}
	/// <summary>
	/// 设置单元格数据
	/// </summary>
	/// <param name="col">单元格的列</param>
	/// <param name="row">单元格的行</param>
	/// <param name="value">输入的值</param>
	public void setCellData (int col, int row, string value)
	{
		if (value != null) {
			//
			// Replace non-breaking space by normal space
			//
			value = value.Replace ('\u00A0', ' ');
		}
		// Null is stored as is and clears the cell. saveToStream skips null and empty text, so an
		// empty string reads back as null after a round trip.
		this.values.setElement (col, row, value);
	}
	/// <summary>
	/// 设置单元格数据
	/// </summary>
	/// <param name="pos">单元格坐标</param>
	/// <param name="value">输入的值</param>
	public void setCellData (string pos, string value)
	{
		CellPostion cellPostion = new CellPostion (pos);
		this.setCellData (cellPostion.Col, cellPostion.Row, value);
	}
	/// <summary>
	/// 获取单元格样式类
	/// </summary>
	/// <param name="col">单元格所在列</param>
	/// <param name="row">单元格所在行</param>
	/// <returns>获取到的单元格数据</returns>
	public string getCellClass (int col, int row)
	{
		// With no class matrix yet, every cell reports null.
		if (this.cellCSS != null) {
			return (string) this.cellCSS.getElement (col, row);
		}
		return null;
	}
	/// <summary>
	/// 设置单元格样式类
	/// </summary>
	/// <param name="col">单元格所在列</param>
	/// <param name="row">单元格所在行</param>
	/// <param name="value">输入的值</param>
	public void setCellClass (int col, int row, string value)
	{
		// Null or empty values do nothing while the matrix is absent, so it is created only when a
		// real class is set; once it exists, empty values are written through.
		if (this.cellCSS == null && (value == null || value.Length == 0)) {
			return;
		}
		this.createCellCssMatrix ();
		this.cellCSS.setElement (col, row, value);
	}
	/// <summary>
	/// Returns null for every cell until a script has been set somewhere.
	/// </summary>
	public string getCellScript (int col, int row)
	{
		if (this.cellScript != null) {
			return (string) this.cellScript.getElement (col, row);
		}
		return null;
	}
	public void setCellScript (int col, int row, string value)
	{
		// Same lazy rule as setCellClass: the script matrix is created only for the first
		// non-empty script.
		if (this.cellScript == null && (value == null || value.Length == 0)) {
			return;
		}
		this.createCellScriptMatrix ();
		this.cellScript.setElement (col, row, value);
	}
	/// <summary>
	/// Returns -1 when the cell has no explicit style index and so relies on its positional
	/// default.
	/// </summary>
	public int getCellStyleIndex (int col, int row)
	{
		object element = this.cells.getElement (col, row);
		if (element != null) {
			return (int) element;
		}
		return -1;
	}
	/// <summary>
	/// Returns an array indexed by propList index, holding one GridCell for each style used in the
	/// inclusive rectangle; slots of unused styles stay null. Cells that carry a class are skipped.
	/// A cell without an explicit index is matched by looking up its default bytes in propList, and
	/// it is skipped when they are not there. The first cell found for a style fills its slot:
	/// fullMode initialises from that cell's position, otherwise only from its bytes at 0,0.
	/// </summary>
	public GridCell[] getCellStyles (int left, int top, int right, int bottom, bool fullMode)
	{
		if (this.propList.count () == 0) {
			return new GridCell[0];
		}
		GridCell[] styles = new GridCell[propList.count ()];
		for (int i = left; i <= right; i++) {
			for (int j = top; j <= bottom; j++) {
				if (com.miletra.util.StringUtils.isEmpty(getCellClass (i, j))) {
					int styleIndex = getCellStyleIndex (i, j);
					if (styleIndex < 0) {
						styleIndex = propList.indexOf (getCellPropData (i, j));
					}
					if (styleIndex >= 0 && styles [styleIndex] == null) {
						styles [styleIndex] = new GridCell ();
						if (fullMode) {
							styles [styleIndex].init (this, i, j);
						} else {
							styles [styleIndex].init (this, 0, 0, getCellPropData (i, j));
						}
					}
				}
			}
		}
		return styles;
	}
	/// <summary>
	/// 返回对象的字符格式,字符格式代表更多的含义
	/// 一:占用内存少
	/// 二:如果读入的源总表没有此格式,会保留表中格式
	/// </summary>
	public byte[] getCellPropData (int col, int row)
	{
		// An explicit index wins. Otherwise row 0 and column 0 get the header default and all
		// other cells get the data-cell default, so unstyled cells still have property bytes.
		object element = this.cells.getElement (col, row);
		if (element != null) {
			return this.propList.get_Renamed ((int) element);
		}
		if (col == 0 || row == 0) {
			return GridConsts.DEF_HEADCELL_PROP;
		}
		return GridConsts.DEF_CELL_PROP;
	}
	/// <summary>
	/// 返回对象的内存格式
	/// </summary>
	public GridCell getCell (int col, int row)
	{
		// Returns null outside the grid. Otherwise it returns the shared scratch cell, so the next
		// getCell overwrites it; use getCellEx to keep an independent GridCell.
		if (!this.checkCol (col, false) || !this.checkRow (row, false)) {
			return null;
		}
		this.cell.init (this, col, row);
		return this.cell;
	}
	public GridCell getCell (string pos)
	{
		CellPostion cellPostion = new CellPostion (pos);
		return this.getCell (cellPostion.Col, cellPostion.Row);
	}
	/// <summary>
	/// Like getCell, but returns a new GridCell on each call, which copyFrom and convertData rely
	/// on.
	/// </summary>
	public GridCell getCellEx (int col, int row)
	{
		if (!this.checkCol (col, false) || !this.checkRow (row, false)) {
			return null;
		}
		GridCell gridStyle = new GridCell ();
		gridStyle.init (this, col, row);
		return gridStyle;
	}
	public GridCell getCellEx (string pos)
	{
		CellPostion cellPostion = new CellPostion (pos);
		return this.getCellEx (cellPostion.Col, cellPostion.Row);
	}
	/// <summary>
	/// Returns a new GridCellProperty for the cell, or null outside the grid.
	/// </summary>
	public GridCellProperty getCellForChange (int col, int row)
	{
		if (!this.checkCol (col, false) || !this.checkRow (row, false)) {
			return null;
		}
		GridCellProperty gridCellProperty = new GridCellProperty ();
		gridCellProperty.init (this, col, row);
		return gridCellProperty;
	}
	public GridCellProperty getCellForChange (string pos)
	{
		CellPostion cellPostion = new CellPostion (pos);
		return this.getCellForChange (cellPostion.Col, cellPostion.Row);
	}
	public void setCell (int col, int row, GridCell value)
	{
		// Positions outside the grid are ignored silently.
		if (!this.checkCol (col, false) || !this.checkRow (row, false)) {
			return;
		}
		// Equal bytes reuse an existing propList entry; new bytes are appended. Example: with 2
		// entries, unseen bytes become index 2 and propList grows to 3.
		byte[] propData = value.PropData;
		int styleIndex = this.propList.indexOf (propData);
		object element = this.cells.getElement (col, row);
		int oldIndex = (element == null) ? -1 : ((int) element);
		if (styleIndex < 0) {
			styleIndex = this.propList.count ();
			this.propList.Count = styleIndex + 1;
			this.propList.set_Renamed (styleIndex, propData);
		}
		this.cells.setElement (col, row, styleIndex);
		// Only a change away from an earlier explicit index can leave an entry unused. If the
		// removed entry is below the new index, the decrement pass in rebuildPropIndex also
		// corrects this cell's index.
		if (oldIndex >= 0 && oldIndex != styleIndex) {
			this.rebuildPropIndex (col, row, oldIndex);
		}
	}
	public void setCell (GridCell value)
	{
		// The target position comes from the GridCell itself.
		this.setCell (value.ColNum, value.RowNum, value);
	}
	public object getObj (int col, int row)
	{
		return this.objects.getElement (col, row);
	}
	public void setObj (int col, int row, object obj)
	{
		this.objects.setElement (col, row, obj);
	}
	public bool getColAutoSize (int col)
	{
		return this.colAutoSize.get_Renamed (col);
	}
	public void setColAutoSize (int col, bool value)
	{
		this.colAutoSize.set_Renamed (col, value);
	}
	public bool getColVisible (int col)
	{
		// An empty list counts as all columns visible.
		return this.colVisible.count () <= 0 || this.colVisible.get_Renamed (col);
	}
	public void setColVisible (int col, bool value)
	{
		// False is always written. True is written only for an index inside the list; beyond it
		// the call is ignored.
		if (!value || col < this.colVisible.count ()) {
			this.colVisible.set_Renamed (col, value);
		}
	}
	public int getColWidths (int col)
	{
		return this.colWidths.get_Renamed (col);
	}
	public void setColWidths (int col, int value)
	{
		this.colWidths.set_Renamed (col, value);
	}
	public bool getRowAutoSize (int row)
	{
		return this.rowAutoSize.get_Renamed (row);
	}
	public void setRowAutoSize (int row, bool value)
	{
		this.rowAutoSize.set_Renamed (row, value);
	}
	public bool getRowVisible (int row)
	{
		// An empty list counts as all rows visible.
		return this.rowVisible.count () <= 0 || this.rowVisible.get_Renamed (row);
	}
	public void setRowVisible (int row, bool value)
	{
		// Like setColVisible, but the bound is RowCount rather than the list length.
		if (!value || row < this.RowCount) {
			this.rowVisible.set_Renamed (row, value);
		}
	}
	public bool getHideDataRow (int row)
	{
		return this.hideDataRow.get_Renamed (row);
	}
	public void setHideDataRow (int row, bool value)
	{
		// False is always written; true only for an existing row.
		if (!value || row < this.RowCount) {
			this.hideDataRow.set_Renamed (row, value);
		}
	}
	public bool getHideDataCol (int col)
	{
		return this.hideDataCol.get_Renamed (col);
	}
	public void setHideDataCol (int col, bool value)
	{
		// False is always written; true only for an existing column.
		if (!value || col < this.ColCount) {
			this.hideDataCol.set_Renamed (col, value);
		}
	}
	/// <summary>
	/// Inserts count columns before index, which must be 1 to ColCount. All parallel structures
	/// shift, new data cells get styles, and the scroll bounds follow the insertion.
	/// </summary>
	public void insertCol (int index, int count)
	{
		if (!this.checkCol (index, true)) {
			return;
		}
		this.colVisible.insert (index, count);
		if (index > 0) {
			// New auto-size flags copy the column to the left of the insertion point.
			this.colAutoSize.insert (index, count, this.colAutoSize.get_Renamed (index - 1));
		} else {
			this.colAutoSize.insert (index, count);
		}
	
		// ColCount is still the old count here because the width list is grown in this same call.
		// Inserting at 1, or into an empty grid, gives width 100; otherwise the left neighbour's
		// width is copied.
		this.colWidths.insert (index, count, (this.ColCount == 0 || index == 1) ? 100 : this.colWidths.get_Renamed (index - 1));
		this.values.xInsert (index, count);
		this.cells.xInsert (index, count);
		this.objects.xInsert (index, count);
		if (this.cellCSS != null) {
			this.cellCSS.xInsert (index, count);
		}
		if (this.cellScript != null) {
			this.cellScript.xInsert (index, count);
		}
		this.rects.insertCols (index, count);
		// Only data rows from 1 onward are styled; row 0 of the new columns gets no explicit
		// style. Inserting after column 1 copies the style of the left neighbour in each row,
		// while inserting at 1 uses DEF_CELL_PROP through the scratch cell, so styles of header
		// column 0 never spread into data columns.
		if (this.RowCount > 0) {
			for (int i = 1; i < this.RowCount; i++) {
				GridCell gridStyle;
				if (index > 1) {
					gridStyle = this.getCell (index - 1, i);
				} else {
					gridStyle = this.cell;
					gridStyle.init (this, -1, -1, GridConsts.DEF_CELL_PROP);
				}
				for (int j = index; j < index + count; j++) {
					this.setCell (j, i, gridStyle);
				}
			}
		}
		// A bound at or to the right of index shifts by count. The bottom bound also shifts when
		// index is just past it, so inserting directly after a locked range widens that range.
		// Example: scrollBottomCol 5, inserting 2 columns at 6 makes it 7. An unset -1 bottom
		// never matches, because index is at least 1.
		if (this.scrollTopCol >= index) {
			this.scrollTopCol += count;
		}
		if (this.scrollBottomCol + 1 >= index) {
			this.scrollBottomCol += count;
		}
	}
	/// <summary>
	/// Index may be any existing column, including 0, and count is clamped so the range ends at the
	/// last column.
	/// </summary>
	public void deleteCol (int index, int count)
	{
		if (!this.checkCol (index, false)) {
			return;
		}
		if (index + count > this.ColCount) {
			count = this.ColCount - index;
		}
		this.colVisible.delete (index, count);
		this.colAutoSize.delete (index, count);
		this.colWidths.delete (index, count);
		this.values.xDelete (index, count);
		this.cells.xDelete (index, count);
		this.objects.xDelete (index, count);
		if (this.cellCSS != null) {
			this.cellCSS.xDelete (index, count);
		}
		if (this.cellScript != null) {
			this.cellScript.xDelete (index, count);
		}
		this.rects.delCols (index, count);
		// Bounds at or beyond index move left by count but never below index - 1. Example:
		// scrollTopCol 3 and scrollBottomCol 10, deleting 3 columns at 2, gives top max(1, 0) = 1
		// and bottom 7.
		if (this.scrollTopCol >= index) {
			this.scrollTopCol = System.Math.Max (index - 1, this.scrollTopCol - count);
		}
		if (this.scrollBottomCol >= index) {
			this.scrollBottomCol = System.Math.Max (index - 1, this.scrollBottomCol - count);
		}
	}
	public void insertRow (int index, int count)
	{
		if (!this.checkRow (index, true)) {
			return;
		}
		this.rowVisible.insert (index, count);
		if (index > 0) {
			this.rowAutoSize.insert (index, count, this.rowAutoSize.get_Renamed (index - 1));
		} else {
			this.rowAutoSize.insert (index, count);
		}
	
		this.rowHeights.insert (index, count, (this.RowCount == 0 || index == 1) ? 20 : this.rowHeights.get_Renamed (index - 1));
		this.values.yInsert (index, count);
		this.cells.yInsert (index, count);
		this.objects.yInsert (index, count);
		if (this.cellCSS != null) {
			this.cellCSS.yInsert (index, count);
		}
		if (this.cellScript != null) {
			this.cellScript.yInsert (index, count);
		}
		this.rects.insertRows (index, count);
		if (this.ColCount > 0) {
			for (int i = 1; i < this.ColCount; i++) {
				GridCell gridStyle;
				if (index > 1) {
					gridStyle = this.getCell (i, index - 1);
				} else {
					gridStyle = this.cell;
					gridStyle.init (this, -1, -1, GridConsts.DEF_CELL_PROP);
				}
				for (int j = index; j < index + count; j++) {
					this.setCell (i, j, gridStyle);
				}
			}
		}
		if (this.scrollTopRow >= index) {
			this.scrollTopRow += count;
		}
		if (this.scrollBottomRow + 1 >= index) {
			this.scrollBottomRow += count;
		}
	}
	/// <summary>
	/// 把指定区域的列拷贝到指定位置，并支持多次拷贝。
	/// 指定区域左右不能有合并单元格与其相交。
	/// 拷贝区域及目标插入区域不能相互重迭。
	/// </summary>
	/// <param name="fromIndex">被复制区左边列</param>
	/// <param name="toIndex">被复制区右边列</param>
	/// <param name="duplicateCount">复制次数</param>
	/// <param name="insertIndex">目标插入列</param>
	public bool duplicateCols (int fromIndex, int toIndex, int duplicateCount, int insertIndex)
	{
		// The source columns must exist, insertIndex must be a valid insert position, and
		// insertIndex may not fall strictly inside the source block. Returns false without changes
		// when any of these checks fail.
		if (!this.checkCol (fromIndex, false)) {
			return false;
		}
		if (!this.checkCol (toIndex, false)) {
			return false;
		}
		if (!this.checkCol (insertIndex, true)) {
			return false;
		}
		if (toIndex < fromIndex || duplicateCount <= 0 || (insertIndex > fromIndex && insertIndex <= toIndex)) {
			return false;
		}
		// Every copy has the width of the source block. Example: columns 2 to 3 copied twice
		// insert 4 columns.
		int insertCount = (toIndex - fromIndex + 1) * duplicateCount;
		insertCol (insertIndex, insertCount);
		// Inserting at or before the source block pushes it right, so the source indexes are moved
		// by the same amount.
		if (insertIndex <= fromIndex) {
			fromIndex += insertCount;
			toIndex += insertCount;
		}
		IList mergedFields = (fromIndex > toIndex) ? null : rects.findFieldsInCols (fromIndex, toIndex);
		for (int i = 0; i < duplicateCount; i++) {
			// Offset maps source column j to its place in copy i. Example: source 2 to 3,
			// insertIndex 6, gives offsets 4 and 6, so the copies land on columns 6 and 7, then 8
			// and 9. Widths, text, classes, scripts and style indexes are copied; objects,
			// visibility and hidden flags are not, and auto-size keeps what insertCol gave it.
			int offset = insertIndex + (toIndex - fromIndex + 1) * i - fromIndex;
			for (int j = fromIndex; j <= toIndex; j++) {
				colWidths.set_Renamed (offset + j, colWidths.get_Renamed (j));
				values.xCopy (j, offset + j);
				if (cellCSS != null) {
					cellCSS.xCopy (j, offset + j);
				}
				if (cellScript != null) {
					cellScript.xCopy (j, offset + j);
				}
				cells.xCopy (j, offset + j);
			}
			// Each merge reported for the source columns is re-created at the same offset in every
			// copy.
			if (mergedFields != null && mergedFields.Count != 0) {
				for (int k = 0; k < mergedFields.Count; k++) {
					CellField cellField = (CellField) mergedFields [k];
					mergeCells (cellField.left + offset, cellField.top, cellField.right + offset, cellField.bottom);
				}
			}
		}
		return true;
	}

	/// <summary>
	/// 把指定区域的行拷贝到指定位置，并支持多次拷贝。
	/// 指定区域上下不能有合并单元格与其相交。
	/// 拷贝区域及目标插入区域不能相互重迭。
	/// </summary>
	/// <param name="fromIndex">被复制区上边行</param>
	/// <param name="toIndex">被复制区下边行</param>
	/// <param name="duplicateCount">复制次数</param>
	/// <param name="insertIndex">目标插入行</param>
	public bool duplicateRows (int fromIndex, int toIndex, int duplicateCount, int insertIndex)
	{
		// Row version of duplicateCols: the same checks and the same false result.
		if (!this.checkRow (fromIndex, false)) {
			return false;
		}
		if (!this.checkRow (toIndex, false)) {
			return false;
		}
		if (!this.checkRow (insertIndex, true)) {
			return false;
		}
		if (toIndex < fromIndex || duplicateCount <= 0 || (insertIndex > fromIndex && insertIndex <= toIndex)) {
			return false;
		}
		// Row count of all copies together; the same shift and offset rules as duplicateCols
		// apply.
		int insertCount = (toIndex - fromIndex + 1) * duplicateCount;
		insertRow (insertIndex, insertCount);
		if (insertIndex <= fromIndex) {
			fromIndex += insertCount;
			toIndex += insertCount;
		}
		IList mergedFields = (fromIndex > toIndex) ? null : rects.findFieldsInRows (fromIndex, toIndex);
		for (int i = 0; i < duplicateCount; i++) {
			// Offset maps source row j to its place in copy i. Heights, text, classes, scripts and
			// style indexes are copied, and merges are re-created with the same row offset.
			int offset = insertIndex + (toIndex - fromIndex + 1) * i - fromIndex;
			for (int j = fromIndex; j <= toIndex; j++) {
				rowHeights.set_Renamed (offset + j, rowHeights.get_Renamed (j));
				values.yCopy (j, offset + j);
				if (cellCSS != null) {
					cellCSS.yCopy (j, offset + j);
				}
				if (cellScript != null) {
					cellScript.yCopy (j, offset + j);
				}
				cells.yCopy (j, offset + j);
			}
			if (mergedFields != null && mergedFields.Count != 0) {
				for (int k = 0; k < mergedFields.Count; k++) {
					CellField cellField = (CellField) mergedFields [k];
					mergeCells (cellField.left, cellField.top + offset, cellField.right, cellField.bottom + offset);
				}
			}
		}
		return true;
	}
	public void deleteRow (int index, int count)
	{
		// Row version of deleteCol: index 0 is accepted, count is clamped, and the scroll bounds
		// shift by the same max rule.
		if (!this.checkRow (index, false)) {
			return;
		}
		// Clamps count so the deleted range ends at the last row.
		if (index + count > this.RowCount) {
			count = this.RowCount - index;
		}
		this.rowVisible.delete (index, count);
		this.rowAutoSize.delete (index, count);
		this.rowHeights.delete (index, count);
		this.values.yDelete (index, count);
		this.cells.yDelete (index, count);
		if (this.cellCSS != null) {
			this.cellCSS.yDelete (index, count);
		}
		if (this.cellScript != null) {
			this.cellScript.yDelete (index, count);
		}
		this.objects.yDelete (index, count);
		this.rects.delRows (index, count);
		// Example: scrollBottomRow 8, deleting 2 rows at 4, gives 6; a bound inside the deleted
		// range moves to index - 1.
		if (this.scrollTopRow >= index) {
			this.scrollTopRow = System.Math.Max (index - 1, this.scrollTopRow - count);
		}
		if (this.scrollBottomRow >= index) {
			this.scrollBottomRow = System.Math.Max (index - 1, this.scrollBottomRow - count);
		}
	}
	public int getRowHeights (int row)
	{
		return rowHeights.get_Renamed (row);
	}
	public void setRowHeights (int row, int value)
	{
		rowHeights.set_Renamed (row, value);
	}
	public int lockTopCol ()
	{
		return this.scrollTopCol;
	}
	public int lockTopRow ()
	{
		return this.scrollTopRow;
	}
	public int lockBottomCol ()
	{
		return this.scrollBottomCol;
	}
	public int lockBottomRow ()
	{
		return this.scrollBottomRow;
	}
	public int curCol ()
	{
		return this._curCol;
	}
	public int curRow ()
	{
		return this._curRow;
	}
	/// <summary>
	/// Returns the live merge list, not a copy.
	/// </summary>
	public GridFieldList merges ()
	{
		return this.rects;
	}
	public Int_List cellColors ()
	{
		return this._cellColors;
	}
	public Int_List fontColors ()
	{
		return this._fontColors;
	}
	public Int_List edgeColors ()
	{
		return this._edgeColors;
	}
	public GridFontNames fontNames ()
	{
		return this._fontNames;
	}
	public Int_List fontSizes ()
	{
		return this._fontSizes;
	}
	public bool cellMerged (int col, int row)
	{
		return this.rects.getMergeRect (col, row) != null;
	}
	/// <summary>
	/// Returns a clone of the merge covering the cell, so callers such as copyFrom can clamp it
	/// without changing the stored merge. An unmerged cell gives a one-cell field.
	/// </summary>
	public CellField expandCell (int col, int row)
	{
		CellField mergeRect = this.rects.getMergeRect (col, row);
		if (mergeRect != null) {
			return (CellField) mergeRect.Clone ();
		}
		return new CellField (col, row, col, row);
	}
	public bool mergeCells (int left, int top, int right, int bottom)
	{
		// Returns the result of addMergeRect for the rectangle.
		CellField r = new CellField (left, top, right, bottom);
		return this.rects.addMergeRect (r);
	}
	public void unMergeCells (int left, int top, int right, int bottom)
	{
		this.rects.removeMergeRect (new CellField (left, top, right, bottom));
	}
	/// <summary>
	/// Resets only the scroll bounds, the current cell, labels and extended data, and drops the
	/// class and script matrices; sizes, palettes and propList are not touched here.
	/// </summary>
	private void clear ()
	{
		this.scrollTopCol = -1;
		this.scrollTopRow = -1;
		this.scrollBottomCol = -1;
		this.scrollBottomRow = -1;
		this._curCol = -1;
		this._curRow = -1;
		this.labels.clear ();
		this.extDatas.clear ();
		this.cellCSS = null;
		this.cellScript = null;
	}
	public void loadFromStream (JavaReader reader)
	{
		// The first record is read with version 1. If its payload does not start with "BIFF", the
		// stream is rewound and the first record is read again with version 2. A second mismatch
		// throws StreamException.
		BIFF biff = new BIFF ();
		biff.TextEncoding = reader.TextEncoding;
		long position = reader.BaseStream.Position;
		BIFF.readBIFF (1, biff, reader);
		string signature = biff.Reader.ReadStringData (4);
		// The integer after the signature becomes the version passed to readBIFF for every later
		// record.
		int ver = biff.Reader.ReadInt32 ();
		if (!"BIFF".Equals (signature)) {
			reader.BaseStream.Position = position;
			BIFF.readBIFF (2, biff, reader);
			signature = biff.Reader.ReadStringData (4);
			ver = biff.Reader.ReadInt32 ();
			if (!"BIFF".Equals (signature)) {
				throw new StreamException ("错误的文件格式");
			}
		}
		this.clear ();
		this.useFontSize = false;
		ValueList cellValues = new ValueList ();
		ValueList cellClasses = new ValueList ();
		ValueList cellScripts = new ValueList ();
		WordList styleIndexes = new WordList ();
		KeyValues keyValues = new KeyValues ();
		// Reads records until identifier 127, which saveToStream writes last. Identifiers with no
		// case here are ignored.
		while (biff.Ident != 127) {
			BIFF.readBIFF (ver, biff, reader);
			int ident = biff.Ident;
			switch (ident) {
			case 25:
				keyValues.loadFromStream (biff.Reader);
				break;
			case 26:
				cellScripts.loadFromStream (biff.Reader);
				break;
			case 18:
				this.useFontSize = true;
				break;
			case 19:
				// The property bytes are split over two records, each loaded into propList with
				// the same argument pair that saveToStream used for it.
				this.propList.loadFromStreamEx (biff.Reader, 12, 8);
				break;
			case 1:
				// Collected for now and applied to cells after the loop, once the grid size is
				// known.
				styleIndexes.loadFromStream (biff.Reader, biff.Size);
				break;
			case 2:
				this.colWidths.loadFromStream (biff.Reader, biff.Size);
				break;
			case 3:
				this.rowHeights.loadFromStream (biff.Reader, biff.Size);
				break;
			case 4:
				cellValues.loadFromStream (biff.Reader);
				break;
			case 5:
				this.rects.loadFromStream (biff.Reader, biff.Size);
				break;
			case 6:
				this._fontNames.loadFromStream (biff.Reader);
				break;
			case 7:
				this._fontColors.loadFromStream (biff.Reader, biff.Size);
				break;
			case 8:
				this._fontSizes.loadFromStream (biff.Reader, biff.Size);
				break;
			case 9:
				this._edgeColors.loadFromStream (biff.Reader, biff.Size);
				break;
			case 10:
				this._cellColors.loadFromStream (biff.Reader, biff.Size);
				break;
			case 11:
				this.propList.loadFromStreamEx (biff.Reader, 0, 12);
				break;
			case 12:
				this.colVisible.loadFromStream (biff.Reader, biff.Size);
				break;
			case 13:
				this.colAutoSize.loadFromStream (biff.Reader, biff.Size);
				break;
			case 14:
				this.rowVisible.loadFromStream (biff.Reader, biff.Size);
				break;
			case 15:
				this.rowAutoSize.loadFromStream (biff.Reader, biff.Size);
				break;
			case 16:
				this.scrollTopCol = biff.Reader.ReadInt32 ();
				this.scrollTopRow = biff.Reader.ReadInt32 ();
				this.scrollBottomCol = biff.Reader.ReadInt32 ();
				this.scrollBottomRow = biff.Reader.ReadInt32 ();
				break;
			case 17:
				this._curCol = biff.Reader.ReadInt32 ();
				this._curRow = biff.Reader.ReadInt32 ();
				break;
			case 20:
				if (biff.Size > 0) {
					this.labels.loadFromStream (biff.DataStream);
				}
				break;
			case 21:
				this.hideDataCol.loadFromStream (biff.Reader, biff.Size);
				break;
			case 22:
				this.hideDataRow.loadFromStream (biff.Reader, biff.Size);
				break;
			case 23:
				this.colCountPerPage = biff.Reader.ReadInt32 ();
				this.rowCountPerPage = biff.Reader.ReadInt32 ();
				this.rowPagingFirst = biff.Reader.ReadBool ();
				break;
			case 24:
				cellClasses.loadFromStream (biff.Reader);
				break;
			case 27:
				this.extDatas.loadFromStream (biff.Reader, biff.Size);
				break;
			}
		}
		// The key-value record holds class, reference base, offsets and centering, under the same
		// keys saveToStream uses.
		this.gridDataClass = keyValues.getValue ("gridclass");
		this.referenceBase = keyValues.getValue ("gridrefbase");
		this.horzOffset = keyValues.getAsInt ("horzoffset");
		this.vertOffset = keyValues.getAsInt ("vertoffset");
		this.horzCenter = keyValues.getAsBoolean ("horzcenter");
		this.vertCenter = keyValues.getAsBoolean ("vertcenter");
		this.ColCount = this.colWidths.count ();
		this.RowCount = this.rowHeights.count ();
		// The matrices are resized to the loaded width and height counts before the per-cell lists
		// are applied.
		this.cells.resetSize (this.colWidths.count (), this.rowHeights.count ());
		this.objects.resetSize (this.colWidths.count (), this.rowHeights.count ());
		this.values.resetSize (this.colWidths.count (), this.rowHeights.count ());
		// Style indexes are stored column by column, so entry i belongs to column i / RowCount and
		// row i % RowCount. Example: with 3 rows, cell (2,1) is entry 7. This matches the loop
		// order in saveToStream.
		int i = 0;
		for (int j = 0; j < this.colWidths.count (); j++) {
			for (int k = 0; k < this.rowHeights.count (); k++) {
				this.cells.setElement (j, k, styleIndexes.get_Renamed (i));
				i++;
			}
		}
		i = 0;
		// Entries whose position falls outside the loaded grid are skipped.
		while (i < cellValues.count ()) {
			if (this.checkCol (cellValues.col (i), false) && this.checkRow (cellValues.row (i), false)) {
				this.values.setElement (cellValues.col (i), cellValues.row (i), cellValues.get_Renamed (i));
			}
			i++;
		}
		i = 0;
		// Classes go through setCellClass, so the class matrix is created only if some class is
		// non-empty.
		while (i < cellClasses.count ()) {
			if (this.checkCol (cellClasses.col (i), false) && this.checkRow (cellClasses.row (i), false)) {
				this.setCellClass (cellClasses.col (i), cellClasses.row (i), cellClasses.get_Renamed (i));
			}
			i++;
		}
		i = 0;
		// Scripts use setCellScript for the same lazy creation.
		while (i < cellScripts.count ()) {
			if (this.checkCol (cellScripts.col (i), false) && this.checkRow (cellScripts.row (i), false)) {
				this.setCellScript (cellScripts.col (i), cellScripts.row (i), cellScripts.get_Renamed (i));
			}
			i++;
		}
	}
	public void saveToStream (JavaWriter writer)
	{
		BIFF biff = null;
		try {
			// The first pass gathers sparse lists of non-empty text, classes and scripts, plus one
			// style index for every cell in column-then-row order.
			ValueList cellValues = new ValueList ();
			ValueList cellClasses = new ValueList ();
			ValueList cellScripts = new ValueList ();
			WordList styleIndexes = new WordList ();
			KeyValues keyValues = new KeyValues ();
			keyValues.setValue ("gridclass", this.gridDataClass);
			keyValues.setValue ("gridrefbase", this.referenceBase);
			keyValues.setAsInt ("horzoffset", this.horzOffset);
			keyValues.setAsInt ("vertoffset", this.vertOffset);
			keyValues.setAsBoolean ("horzcenter", this.horzCenter);
			keyValues.setAsBoolean ("vertcenter", this.vertCenter);

			for (int i = 0; i < this.colWidths.count (); i++) {
				for (int j = 0; j < this.rowHeights.count (); j++) {
					string text = (string) this.values.getElement (i, j);
					if (text != null && text.Length > 0) {
						CellValue cellValue = new CellValue ();
						cellValue.col = i;
						cellValue.row = j;
						cellValue.Value = text;
						cellValues.add (cellValue);
					}
					object element = this.cells.getElement (i, j);
					// A cell with no explicit index is saved with the index of its positional
					// default, or 0 when that default is not in propList, so loading gives every
					// cell an explicit index.
					if (element == null) {
						int defaultIndex = this.propList.indexOf ((i == 0 || j == 0) ? GridConsts.DEF_HEADCELL_PROP : GridConsts.DEF_CELL_PROP);
						if (defaultIndex < 0) {
							defaultIndex = 0;
						}
						element = defaultIndex;
					}
					styleIndexes.add ((int) element);
					text = this.getCellClass (i, j);
					if (text != null && text.Length > 0) {
						CellValue classValue = new CellValue ();
						classValue.col = i;
						classValue.row = j;
						classValue.Value = text;
						cellClasses.add (classValue);
					}
					text = this.getCellScript (i, j);
					if (text != null && text.Length != 0) {
						CellValue scriptValue = new CellValue ();
						scriptValue.col = i;
						scriptValue.row = j;
						scriptValue.Value = text;
						cellScripts.add (scriptValue);
					}
				}
			}
			// Header record: the "BIFF" signature and version 2, written with version 1, which is
			// the first format loadFromStream tries.
			biff = new BIFF ();
			biff.TextEncoding = writer.TextEncoding;
			biff.Ident = 0;
			biff.Writer.WriteStringData ("BIFF");
			biff.Writer.Write (2);
			BIFF.writeBIFF (1, biff, writer);
			biff.Reset ();
			biff.Ident = 25;
			keyValues.saveToStream (biff.Writer);
			BIFF.writeBIFF (25, biff, writer);
			biff.Reset ();
			// Empty record; its presence alone makes loadFromStream set useFontSize.
			biff.Ident = 18;
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 6;
			this._fontNames.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 8;
			this._fontSizes.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 7;
			this._fontColors.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 10;
			this._cellColors.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 9;
			this._edgeColors.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 2;
			this.colWidths.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 13;
			this.colAutoSize.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 12;
			this.colVisible.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 21;
			this.hideDataCol.saveToStream (biff.Writer);
			BIFF.writeBIFF (21, biff, writer);
			biff.Reset ();
			biff.Ident = 3;
			this.rowHeights.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 15;
			this.rowAutoSize.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 14;
			this.rowVisible.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 22;
			this.hideDataRow.saveToStream (biff.Writer);
			BIFF.writeBIFF (22, biff, writer);
			biff.Reset ();
			biff.Ident = 4;
			cellValues.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 11;
			// The two propList records must use the same argument pairs as the two
			// loadFromStreamEx calls.
			this.propList.saveToStreamEx (biff.Writer, 0, 12);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 19;
			this.propList.saveToStreamEx (biff.Writer, 12, 8);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 1;
			styleIndexes.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 5;
			this.rects.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 16;
			biff.Writer.Write (this.scrollTopCol);
			biff.Writer.Write (this.scrollTopRow);
			biff.Writer.Write (this.scrollBottomCol);
			biff.Writer.Write (this.scrollBottomRow);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 17;
			biff.Writer.Write (this._curCol);
			biff.Writer.Write (this._curRow);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 20;
			this.labels.saveToStream (biff.DataStream);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 23;
			biff.Writer.Write (this.colCountPerPage);
			biff.Writer.Write (this.rowCountPerPage);
			biff.Writer.WriteBool (this.rowPagingFirst);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 24;
			cellClasses.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 26;
			cellScripts.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			biff.Ident = 27;
			this.extDatas.saveToStream (biff.Writer);
			BIFF.writeBIFF (2, biff, writer);
			biff.Reset ();
			// Terminating record that ends the read loop in loadFromStream.
			biff.Ident = 127;
			BIFF.writeBIFF (2, biff, writer);
		} finally {
			// Resets the record buffer on every exit path, including when an exception is thrown.
			if (biff != null) {
				biff.Reset ();
			}
		}
	}
	/// <summary>
	/// Reads the file with the GBK encoding; the reader is closed before the file stream, even when
	/// loading throws.
	/// </summary>
	public void loadFromFile (string fileName)
	{
		Encoding textEncoding = Encoding.GetEncoding (GridData.GridDataCharset);
		FileStream stream = new FileStream (fileName, FileMode.Open, FileAccess.Read);
		try {
			JavaReader reader = new JavaReader (stream, textEncoding);
			try {
				this.loadFromStream (reader);
			} finally {
				reader.Close ();
			}
		} finally {
			stream.Close ();
		}
	}
	/// <summary>
	/// FileMode.Create replaces any existing file.
	/// </summary>
	public void saveToFile (string fileName)
	{
		Encoding textEncoding = Encoding.GetEncoding (GridData.GridDataCharset);
		FileStream stream = new FileStream (fileName, FileMode.Create, FileAccess.Write);
		try {
			JavaWriter writer = new JavaWriter (stream, textEncoding);
			try {
				this.saveToStream (writer);
			} finally {
				writer.Close ();
			}
		} finally {
			stream.Close ();
		}
	}
	/// <summary>
	/// Makes a deep copy by saving into memory and loading the bytes into a new GridData. Anything
	/// saveToStream does not write, such as the objects matrix and ReverseColorWhenGet, is not
	/// carried over.
	/// </summary>
	public GridData makeCopy ()
	{
		Encoding textEncoding = Encoding.GetEncoding (GridData.GridDataCharset);
		MemoryStream memoryStream = new MemoryStream ();
		GridData result;
		try {
			JavaWriter javaWriter = new JavaWriter (memoryStream, textEncoding);
			try {
				this.saveToStream (javaWriter);
			} finally {
				javaWriter.Close ();
			}
			// Rewinds to the start so that the reader sees the bytes just written.
			memoryStream.Position = 0L;
			JavaReader javaReader = new JavaReader (memoryStream, textEncoding);
			try {
				GridData gridData = new GridData ();
				gridData.loadFromStream (javaReader);
				result = gridData;
			} finally {
				javaReader.Close ();
			}
		} finally {
			memoryStream.Close ();
		}
		return result;
	}
	/// <summary>
	/// Prints summary lines and then every cell row by row to the console, followed by the labels.
	/// </summary>
	public void printGrid ()
	{
		System.Console.Out.WriteLine ("表格分类：" + this.gridDataClass);
		System.Console.Out.WriteLine ("表格引用地址：" + this.referenceBase);
		System.Console.Out.WriteLine ("属性个数：" + System.Convert.ToString (CellSytles.Length));
		System.Console.Out.WriteLine ("行数:" + System.Convert.ToString (RowCount));
		System.Console.Out.WriteLine ("栏数:" + System.Convert.ToString (ColCount));
		for (int i = 0; i < this.RowCount; i++) {
			for (int j = 0; j < this.ColCount; j++) {
				// getCell returns the shared scratch cell, so each cell is printed before the next
				// call overwrites it.
				GridCell gridStyle = this.getCell (j, i);
				System.Console.Out.WriteLine (gridStyle.ToString ());
			}
		}
		this.labels.print ();
	}
	public bool copyFrom (GridData srcData, int fromLeft, int fromTop, int fromRight, int fromBottom, int toLeft, int toTop)
	{
		// Destination rectangle with the same size as the source rectangle, anchored at
		// toLeft,toTop. Returns false if any corner of either rectangle lies outside its grid.
		CellField cellField = new CellField (toLeft, toTop, toLeft + fromRight - fromLeft, toTop + fromBottom - fromTop);
		if (!this.checkCol (cellField.left, false)) {
			return false;
		}
		if (!this.checkCol (cellField.right, false)) {
			return false;
		}
		if (!this.checkRow (cellField.top, false)) {
			return false;
		}
		if (!this.checkRow (cellField.bottom, false)) {
			return false;
		}
		if (!srcData.checkCol (fromLeft, false)) {
			return false;
		}
		if (!srcData.checkCol (fromRight, false)) {
			return false;
		}
		if (!srcData.checkRow (fromTop, false)) {
			return false;
		}
		if (!srcData.checkRow (fromBottom, false)) {
			return false;
		}
		// When checkCanMerge rejects the destination rectangle, removeMergeRect is called with it
		// before copying.
		if (!this.rects.checkCanMerge (cellField)) {
			this.rects.removeMergeRect (cellField);
		}
		// Each palette gets only the source entries beyond this grid's own count; existing entries
		// keep their values even if they differ from the source.
		if (this != srcData) {
			for (int i = this._fontNames.count (); i < srcData._fontNames.count (); i++) {
				this._fontNames.addFont (srcData._fontNames.getFont (i));
			}
			for (int j = this._fontSizes.count (); j < srcData._fontSizes.count (); j++) {
				this._fontSizes.add (srcData._fontSizes.get_Renamed (j));
			}
			for (int k = this._fontColors.count (); k < srcData._fontColors.count (); k++) {
				this._fontColors.add (srcData._fontColors.get_Renamed (k));
			}
			for (int l = this._cellColors.count (); l < srcData._cellColors.count (); l++) {
				this._cellColors.add (srcData._cellColors.get_Renamed (l));
			}
			for (int m = this._edgeColors.count (); m < srcData._edgeColors.count (); m++) {
				this._edgeColors.add (srcData._edgeColors.get_Renamed (m));
			}
		}
		for (int srcCol = fromLeft; srcCol <= fromRight; srcCol++) {
			for (int srcRow = fromTop; srcRow <= fromBottom; srcRow++) {
				// Each source cell is expanded to its merge and clamped to the source rectangle.
				// It is copied only if it is the top-left of that clamped area, so every merge is
				// copied once. Data, style, object and class come from the merge's unclamped
				// top-left. Example: merge (2,2)-(4,3) with fromLeft 3 is copied at column 3 using
				// cell (2,2). Scripts are not copied.
				CellField srcField = srcData.expandCell (srcCol, srcRow);
				string cellData = srcData.getCellData (srcField.left, srcField.top);
				GridCell cellEx = srcData.getCellEx (srcField.left, srcField.top);
				if (srcField.left < fromLeft) {
					srcField.left = fromLeft;
				}
				if (srcField.right > fromRight) {
					srcField.right = fromRight;
				}
				if (srcField.top < fromTop) {
					srcField.top = fromTop;
				}
				if (srcField.bottom > fromBottom) {
					srcField.bottom = fromBottom;
				}
				if (srcField.left >= srcCol && srcField.top >= srcRow) {
					int destCol = toLeft + srcCol - fromLeft;
					int destRow = toTop + srcRow - fromTop;
					this.setCell (destCol, destRow, cellEx);
					this.setCellData (destCol, destRow, cellData);
					this.setObj (destCol, destRow, srcData.getObj (srcField.left, srcField.top));
					this.setCellClass (destCol, destRow, srcData.getCellClass (srcField.left, srcField.top));
					// The destination merge covers the clamped extent, so a one-cell field adds a
					// one-cell merge.
					this.mergeCells (destCol, destRow, toLeft + srcField.right - fromLeft, toTop + srcField.bottom - fromTop);
				}
			}
		}
		// When the destination spans all data rows, the column attributes are copied as well.
		if (cellField.top == 1 && cellField.bottom == this.RowCount - 1) {
			for (int srcCol = fromLeft; srcCol <= fromRight; srcCol++) {
				int destCol = toLeft + srcCol - fromLeft;
				this.setHideDataCol (destCol, srcData.getHideDataCol (srcCol));
				this.setColAutoSize (destCol, srcData.getColAutoSize (srcCol));
				this.setColWidths (destCol, srcData.getColWidths (srcCol));
				this.setColVisible (destCol, srcData.getColVisible (srcCol));
			}
		}
		// When the destination spans all data columns, the row attributes are copied as well.
		if (cellField.left == 1 && cellField.right == this.ColCount - 1) {
			for (int srcRow = fromTop; srcRow <= fromBottom; srcRow++) {
				int destRow = toTop + srcRow - fromTop;
				this.setHideDataRow (destRow, srcData.getHideDataRow (srcRow));
				this.setRowAutoSize (destRow, srcData.getRowAutoSize (srcRow));
				this.setRowHeights (destRow, srcData.getRowHeights (srcRow));
				this.setRowVisible (destRow, srcData.getRowVisible (srcRow));
			}
		}
		return true;
	}
	public GridData getPagedGridData (int pageIndex)
	{
		int colPageIndex = 0;
		int rowPageIndex = 0;
		// Row-first paging runs down the row pages before moving to the next column page. Example:
		// 3 row pages and pageIndex 5 give column page 1 and row page 2; column-first with 3
		// column pages gives column page 2 and row page 1.
		if (this.rowPagingFirst) {
			int rowPageCount = this.RowPageCount;
			colPageIndex = pageIndex / rowPageCount;
			rowPageIndex = pageIndex % rowPageCount;
		} else {
			int colPageCount = this.ColPageCount;
			colPageIndex = pageIndex % colPageCount;
			rowPageIndex = pageIndex / colPageCount;
		}
		return this.getPagedGridData (colPageIndex, rowPageIndex);
	}
	public GridData getPagedGridData (int colPageIndex, int rowPageIndex)
	{
		// Negative page numbers return null.
		if (colPageIndex < 0 || rowPageIndex < 0) {
			return null;
		}
		// before is the last fixed column ahead of the paged range (0 when unset) and after is the
		// first fixed column behind it. An unset or inverted bottom bound makes after equal
		// ColCount, so the paged range is before + 1 to after - 1. Rows use the same rule.
		int beforeScrollCol = this.scrollTopCol - 1;
		int afterScrollCol = this.scrollBottomCol + 1;
		int beforeScrollRow = this.scrollTopRow - 1;
		int afterScrollRow = this.scrollBottomRow + 1;
		if (beforeScrollCol < 0) {
			beforeScrollCol = 0;
		}
		if (afterScrollCol <= beforeScrollCol) {
			afterScrollCol = this.ColCount;
		}
		if (beforeScrollRow < 0) {
			beforeScrollRow = 0;
		}
		if (afterScrollRow <= beforeScrollRow) {
			afterScrollRow = this.RowCount;
		}
		// Without a per-page size, the whole paged range forms a single page.
		int colsPerPage = this.colCountPerPage;
		if (colsPerPage <= 0) {
			colsPerPage = afterScrollCol - beforeScrollCol - 1;
		}
		int rowsPerPage = this.rowCountPerPage;
		if (rowsPerPage <= 0) {
			rowsPerPage = afterScrollRow - beforeScrollRow - 1;
		}
		// The page width is the per-page size, capped by the columns left. Example: before 2,
		// after 15 and 5 per page: page 2 starts at column 13 with min(5, 2) = 2 columns. A page
		// past the end returns null, except page 0.
		int pageColCount = System.Math.Min (colsPerPage, afterScrollCol - colPageIndex * colsPerPage - beforeScrollCol - 1);
		if (pageColCount <= 0 && colPageIndex != 0) {
			return null;
		}
		int pageFirstCol = beforeScrollCol + 1 + colPageIndex * colsPerPage;
		int pageRowCount = System.Math.Min (rowsPerPage, afterScrollRow - rowPageIndex * rowsPerPage - beforeScrollRow - 1);
		if (pageRowCount <= 0 && rowPageIndex != 0) {
			return null;
		}
		int pageFirstRow = beforeScrollRow + 1 + rowPageIndex * rowsPerPage;
		// When one page covers the whole range on both axes, the grid itself is returned, not a
		// copy, so changes to the result change this grid.
		if (1 + beforeScrollCol + pageColCount == afterScrollCol && 1 + beforeScrollRow + pageRowCount == afterScrollRow) {
			return this;
		}
		// The new grid gets cloned palettes, then header plus fixed-before plus page plus
		// fixed-after columns and rows. Example: ColCount 20, before 2, after 15 and 5 page
		// columns give 1 + 2 + 5 + 5 = 13. Its lock bounds enclose the page band.
		GridData gridData = new GridData ();
		gridData._cellColors = (Int_List) this._cellColors.Clone ();
		gridData._edgeColors = (Int_List) this._edgeColors.Clone ();
		gridData._fontNames = (GridFontNames) this._fontNames.Clone ();
		gridData._fontColors = (Int_List) this._fontColors.Clone ();
		gridData._fontSizes = (Int_List) this._fontSizes.Clone ();
		gridData.DataClass = this.DataClass;
		gridData.ColCount = 1 + beforeScrollCol + pageColCount + this.ColCount - afterScrollCol;
		gridData.RowCount = 1 + beforeScrollRow + pageRowCount + this.RowCount - afterScrollRow;
		gridData.LockTopCol = beforeScrollCol + 1;
		gridData.LockTopRow = beforeScrollRow + 1;
		gridData.LockBottomCol = beforeScrollCol + pageColCount;
		gridData.LockBottomRow = beforeScrollRow + pageRowCount;
		// Column attributes are copied for each of the three bands; header column 0 keeps the new
		// grid's defaults.
		for (int i = 1; i <= beforeScrollCol; i++) {
			gridData.setColWidths (i, this.getColWidths (i));
			gridData.setColAutoSize (i, this.getColAutoSize (i));
			gridData.setColVisible (i, this.getColVisible (i));
			gridData.setHideDataCol (i, this.getHideDataCol (i));
		}
		for (int i = 0; i < pageColCount; i++) {
			gridData.setColWidths (beforeScrollCol + 1 + i, this.getColWidths (pageFirstCol + i));
			gridData.setColAutoSize (beforeScrollCol + 1 + i, this.getColAutoSize (pageFirstCol + i));
			gridData.setColVisible (beforeScrollCol + 1 + i, this.getColVisible (pageFirstCol + i));
			gridData.setHideDataCol (beforeScrollCol + 1 + i, this.getHideDataCol (pageFirstCol + i));
		}
		for (int i = afterScrollCol; i < this.ColCount; i++) {
			gridData.setColWidths (beforeScrollCol + 1 + pageColCount + i - afterScrollCol, this.getColWidths (i));
			gridData.setColAutoSize (beforeScrollCol + 1 + pageColCount + i - afterScrollCol, this.getColAutoSize (i));
			gridData.setColVisible (beforeScrollCol + 1 + pageColCount + i - afterScrollCol, this.getColVisible (i));
			gridData.setHideDataCol (beforeScrollCol + 1 + pageColCount + i - afterScrollCol, this.getHideDataCol (i));
		}
		// Row attributes are copied band by band, like the columns above.
		for (int i = 1; i <= beforeScrollRow; i++) {
			gridData.setRowHeights (i, this.getRowHeights (i));
			gridData.setRowAutoSize (i, this.getRowAutoSize (i));
			gridData.setRowVisible (i, this.getRowVisible (i));
			gridData.setHideDataRow (i, this.getHideDataRow (i));
		}
		for (int i = 0; i < pageRowCount; i++) {
			gridData.setRowHeights (beforeScrollRow + 1 + i, this.getRowHeights (pageFirstRow + i));
			gridData.setRowAutoSize (beforeScrollRow + 1 + i, this.getRowAutoSize (pageFirstRow + i));
			gridData.setRowVisible (beforeScrollRow + 1 + i, this.getRowVisible (pageFirstRow + i));
			gridData.setHideDataRow (beforeScrollRow + 1 + i, this.getHideDataRow (pageFirstRow + i));
		}
		for (int i = afterScrollRow; i < this.RowCount; i++) {
			gridData.setRowHeights (beforeScrollRow + 1 + pageRowCount + i - afterScrollRow, this.getRowHeights (i));
			gridData.setRowAutoSize (beforeScrollRow + 1 + pageRowCount + i - afterScrollRow, this.getRowAutoSize (i));
			gridData.setRowVisible (beforeScrollRow + 1 + pageRowCount + i - afterScrollRow, this.getRowVisible (i));
			gridData.setHideDataRow (beforeScrollRow + 1 + pageRowCount + i - afterScrollRow, this.getHideDataRow (i));
		}
		// Nine copies, one for each pair of column band (fixed before, page, fixed after) and row
		// band, each skipped when either band is empty. Row 0 and column 0 are never copied into
		// the page grid.
		if (beforeScrollCol > 0 && beforeScrollRow > 0) {
			gridData.copyFrom (this, 1, 1, beforeScrollCol, beforeScrollRow, 1, 1);
		}
		if (pageColCount > 0 && beforeScrollRow > 0) {
			gridData.copyFrom (this, pageFirstCol, 1, pageFirstCol + pageColCount - 1, beforeScrollRow, beforeScrollCol + 1, 1);
		}
		if (afterScrollCol < this.ColCount && beforeScrollRow > 0) {
			gridData.copyFrom (this, afterScrollCol, 1, this.ColCount - 1, beforeScrollRow, beforeScrollCol + 1 + pageColCount, 1);
		}
		if (beforeScrollCol > 0 && pageRowCount > 0) {
			gridData.copyFrom (this, 1, pageFirstRow, beforeScrollCol, pageFirstRow + pageRowCount - 1, 1, beforeScrollRow + 1);
		}
		if (pageColCount > 0 && pageRowCount > 0) {
			gridData.copyFrom (this, pageFirstCol, pageFirstRow, pageFirstCol + pageColCount - 1, pageFirstRow + pageRowCount - 1, beforeScrollCol + 1, beforeScrollRow + 1);
		}
		if (afterScrollCol < this.ColCount && pageRowCount > 0) {
			gridData.copyFrom (this, afterScrollCol, pageFirstRow, this.ColCount - 1, pageFirstRow + pageRowCount - 1, beforeScrollCol + 1 + pageColCount, beforeScrollRow + 1);
		}
		if (beforeScrollCol > 0 && afterScrollRow < this.RowCount) {
			gridData.copyFrom (this, 1, afterScrollRow, beforeScrollCol, this.RowCount - 1, 1, beforeScrollRow + 1 + pageRowCount);
		}
		if (pageColCount > 0 && afterScrollRow < this.RowCount) {
			gridData.copyFrom (this, pageFirstCol, afterScrollRow, pageFirstCol + pageColCount - 1, this.RowCount - 1, beforeScrollCol + 1, beforeScrollRow + 1 + pageRowCount);
		}
		if (afterScrollCol < this.ColCount && afterScrollRow < this.RowCount) {
			gridData.copyFrom (this, afterScrollCol, afterScrollRow, this.ColCount - 1, this.RowCount - 1, beforeScrollCol + 1 + pageColCount, beforeScrollRow + 1 + pageRowCount);
		}
		return gridData;
	}
	public static GridData bytesToGrid (byte[] data)
	{
		return bytesToGrid (data, GridData.GridDataCharset);
	}

	/// <summary>
	/// Null data returns null. Otherwise the bytes are loaded through a read-only memory stream,
	/// and load errors such as StreamException propagate.
	/// </summary>
	public static GridData bytesToGrid (byte[] data, string encodeCharset)
	{
		if (data == null) {
			return null;
		}
		GridData gridData = new GridData ();
		MemoryStream memoryStream = new MemoryStream (data, false);
		try {
			JavaReader javaReader = new JavaReader (memoryStream, Encoding.GetEncoding (encodeCharset));
			try {
				gridData.loadFromStream (javaReader);
			} finally {
				javaReader.Close ();
			}
		} finally {
			memoryStream.Close ();
		}
		return gridData;
	}

	public static byte[] gridToBytes (GridData grid)
	{
		return GridData.gridToBytes (grid, GridData.GridDataCharset);
	}

	/// <summary>
	/// A null grid returns null; otherwise it returns the bytes that saveToStream produces with the
	/// given charset.
	/// </summary>
	public static byte[] gridToBytes (GridData grid, string encodeCharset)
	{
		if (grid == null) {
			return null;
		}
		byte[] result;
		MemoryStream memoryStream = new MemoryStream ();
		try {
			JavaWriter javaWriter = new JavaWriter (memoryStream, Encoding.GetEncoding (encodeCharset));
			try {
				grid.saveToStream (javaWriter);
			} finally {
				javaWriter.Close ();
			}
			result = memoryStream.ToArray ();
		} finally {
			memoryStream.Close ();
		}
		return result;
	}

	public static GridData base64ToGrid (string base64Str)
	{
		// Decodes the Base64 text and loads the grid with the default charset.
		byte[] data = com.miletra.text.Base64.base64ToByteArray (base64Str);
		return GridData.bytesToGrid (data);
	}

	public static GridData base64ToGrid (string base64Str, string encodeCharset)
	{
		byte[] data = com.miletra.text.Base64.base64ToByteArray (base64Str);
		return GridData.bytesToGrid (data, encodeCharset);
	}

	public static string gridToBase64 (GridData grid)
	{
		// A null grid makes gridToBytes return null, which is then passed on to byteArrayToBase64.
		byte[] data = GridData.gridToBytes (grid);
		return com.miletra.text.Base64.byteArrayToBase64 (data);
	}

	public static string gridToBase64 (GridData grid, string encodeCharset)
	{
		byte[] data = GridData.gridToBytes (grid, encodeCharset);
		return com.miletra.text.Base64.byteArrayToBase64 (data);
	}

	/// <summary>
	/// Visits each unmerged cell and each merge's top-left cell, column by column, and passes the
	/// convertor a separate GridCell. The cell is written back through setCell only when convert
	/// returns true, which can add or remove propList entries while the loop runs.
	/// </summary>
	public void convertData (CellConvertor convertor)
	{
		for (int i = 0; i < this.ColCount; i++) {
			for (int j = 0; j < this.RowCount; j++) {
				CellField cellField = this.expandCell (i, j);
				if (cellField.left == i && cellField.top == j) {
					GridCell cellEx = this.getCellEx (i, j);
					if (convertor.convert (this, cellEx)) {
						this.setCell (i, j, cellEx);
					}
				}
			}
		}
	}
}
}
