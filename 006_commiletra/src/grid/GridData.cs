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
	public const string GridDataCharset = "GBK";
	private GridCell cell;
	private Int_List _cellColors;
	private Matrix cellCSS;
	private Matrix cells;
	private Matrix cellScript;
	private BitList colAutoSize;
	private int colCountPerPage;
	private BitList colVisible;
	private Int_List colWidths;
	private Int_List _edgeColors;
	private ExtendedDatas extDatas;
	private Int_List _fontColors;
	private GridFontNames _fontNames;
	private Int_List _fontSizes;
	private string gridDataClass;
	private BitList hideDataCol;
	private BitList hideDataRow;
	private bool horzCenter;
	private int horzOffset;
	private Matrix objects;
	private PropList propList;
	private GridFieldList rects;
	private string referenceBase;
	private BitList rowAutoSize;
	private int rowCountPerPage;
	private Int_List rowHeights;
	private BitList rowVisible;
	private bool useFontSize;
	private Matrix values;
	private bool vertCenter;
	private int vertOffset;
	private int _curCol = -1;
	private int _curRow = -1;
	private LabelItems labels = new LabelItems ();
	private bool rowPagingFirst = true;
	private int scrollBottomCol = -1;
	private int scrollBottomRow = -1;
	private int scrollTopCol = -1;
	private int scrollTopRow = -1;
	//
	// Constructors
	//
	public GridData ()
	{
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
		propList.Count = 1;
		propList.set_Renamed(0, GridConsts.DEF_CELL_PROP);
		extDatas = new ExtendedDatas ();
		ColCount = 5;
		RowCount = 5;
		int i;
		for (i = 0; i < 5; i++) {
			GridCell gridStyle = getCell (i, 0);
			setCell (i, 0, gridStyle);
		}
		for (i = 0; i < 5; i++) {
			GridCell gridStyle2 = getCell (0, i);
			setCell (0, i, gridStyle2);
		}
	}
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
	public bool UseFontSize {
		get {
			return useFontSize;
		}
	}
	public bool UserFontSize {
		set {
			useFontSize = value;
		}
	}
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
			return colWidths.count ();
		}
		set {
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
				int num = value - i;
				this.colVisible.insert (i, num);
				this.colAutoSize.insert (i, num);
				this.colWidths.insert (i, num, (i == 0) ? 100 : this.colWidths.get_Renamed (i - 1));

				if (i == 0) {
					this.colWidths.set_Renamed(0, 50);
				}
				this.values.xInsert (i, num);
				this.cells.xInsert (i, num);
				this.objects.xInsert (i, num);
				if (this.cellCSS != null) {
					this.cellCSS.xInsert (i, num);
				}
				if (this.cellScript != null) {
					this.cellScript.xInsert (i, num);
				}
				this.rects.insertCols (i, num);
				if (this.RowCount > 0) {
					for (int j = i; j < i + num; j++) {
						GridCell gridStyle = this.getCell (j, 0);
						this.setCell (j, 0, gridStyle);
					}
				}
				
			}
		}
	}
	public int[][] HideDataCols {
		get {
			int[][] array = null;
			int num = 0;
			bool flag = false;
			for (int i = 1; i < this.ColCount; i++) {
				if (!flag && this.getHideDataCol (i)) {
					num++;
					flag = true;
				} else {
					if (flag && !this.getHideDataCol (i)) {
						flag = false;
					}
				}
			}
			if (num > 0) {
				int[][] array2 = new int[2][];
				for (int i = 0; i < 2; i++) {
					array2 [i] = new int[num];
				}
				array = array2;
				flag = false;
				int num2 = 0;
				for (int j = 1; j < this.ColCount; j++) {
					if (!flag && this.getHideDataCol (j)) {
						array [0] [num2] = j;
						flag = true;
					} else {
						if (flag && !this.getHideDataCol (j)) {
							flag = false;
							array [1] [num2] = j - 1;
							num2++;
						}
					}
				}
				if (flag) {
					array [1] [num - 1] = this.ColCount - 1;
				}
			}
			return array;
		}
	}
	public int[][] HideDataRows {
		get {
			int[][] array = null;
			int num = 0;
			bool flag = false;
			for (int i = 1; i < this.RowCount; i++) {
				if (!flag && this.getHideDataRow (i)) {
					num++;
					flag = true;
				} else {
					if (flag && !this.getHideDataRow (i)) {
						flag = false;
					}
				}
			}
			if (num > 0) {
				int[][] array2 = new int[2][];
				for (int i = 0; i < 2; i++) {
					array2 [i] = new int[num];
				}
				array = array2;
				flag = false;
				int num2 = 0;
				for (int j = 1; j < this.RowCount; j++) {
					if (!flag && this.getHideDataRow (j)) {
						array [0] [num2] = j;
						flag = true;
					} else {
						if (flag && !this.getHideDataRow (j)) {
							flag = false;
							array [1] [num2] = j - 1;
							num2++;
						}
					}
				}
				if (flag) {
					array [1] [num - 1] = this.RowCount - 1;
				}
			}
			return array;
		}
	}
	public int RowCount {
		get {
			return rowHeights.count ();
		}
		set {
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
				int num = value - i;
				this.rowVisible.insert (i, num);
				this.rowAutoSize.insert (i, num);
				this.rowHeights.insert (i, num, (i == 0) ? 20 : this.rowHeights.get_Renamed (i - 1));
				this.values.yInsert (i, num);
				this.objects.yInsert (i, num);
				this.cells.yInsert (i, num);
				if (this.cellCSS != null) {
					this.cellCSS.yInsert (i, num);
				}
				if (this.cellScript != null) {
					this.cellScript.yInsert (i, num);
				}
				this.rects.insertRows (i, num);
				if (this.ColCount > 0) {
					for (int j = i; j < i + num; j++) {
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
	public int ColPageCount {
		get {
			if (this.colCountPerPage <= 0) {
				return 1;
			}
			int num = this.ColCount - 1;
			if (this.scrollBottomCol > 0 && this.scrollBottomCol > this.scrollTopCol) {
				num = this.scrollBottomCol;
			}
			if (this.scrollTopCol > 0) {
				num -= this.scrollTopCol - 1;
			}
			return (num - 1) / this.colCountPerPage + 1;
		}
	}
	public int RowPageCount {
		get {
			if (this.rowCountPerPage <= 0) {
				return 1;
			}
			int num = this.RowCount - 1;
			if (this.scrollBottomRow > 0 && this.scrollBottomRow > this.scrollTopRow) {
				num = this.scrollBottomRow;
			}
			if (this.scrollTopRow > 0) {
				num -= this.scrollTopRow - 1;
			}
			return (num - 1) / this.rowCountPerPage + 1;
		}
	}
	public int PageCount {
		get {
			return this.ColPageCount * this.RowPageCount;
		}
	}
	public int DataRowCount {
		get {
			int num = (this.scrollTopRow > 0) ? this.scrollTopRow : 1;
			int num2 = (this.scrollBottomRow > 0) ? this.scrollBottomRow : (this.RowCount - 1);
			int num3 = 0;
			for (int i = num; i <= num2; i++) {
				if (this.getRowVisible (i)) {
					num3++;
				}
			}
			return num3;

		}
	}
	public int DataColCount {
		get {
			int num = (this.scrollTopCol > 0) ? this.scrollTopCol : 1;
			int num2 = (this.scrollBottomCol > 0) ? this.scrollBottomCol : (this.ColCount - 1);
			int num3 = 0;
			for (int i = num; i <= num2; i++) {
				if (this.getColVisible (i)) {
					num3++;
				}
			}
			return num3;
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
		try {
			result = this.makeCopy ();
			return result;
		} catch (StreamException) {
			result = null;
			return result;
		}
	}
	private void createCellCssMatrix ()
	{
	        if (cellCSS != null)
	        {
		          return;
	        }
	        cellCSS = new Matrix();
	        cellCSS.setSize(ColCount, RowCount);
	}
	private void createCellScriptMatrix ()
	{
		if (cellScript != null) {
			return;
		}
		cellScript = new Matrix ();
		cellScript.setSize (this.ColCount, this.RowCount);
	}
	private bool checkCol (int col, bool isInsert)
	{
		if (isInsert) {
			return col > 0 && col <= this.ColCount;
		}
		return col >= 0 && col < this.ColCount;
	}
	private bool checkRow (int row, bool isInsert)
	{
		if (isInsert) {
			return row > 0 && row <= this.RowCount;
		}
		return row >= 0 && row < this.RowCount;
	}
	private void rebuildPropIndex (int col, int row, int oldIndex)
	{
		if (oldIndex >= 0 && !this.cells.hasElement (oldIndex)) {
			for (int i = 0; i < this.cells.XCount; i++) {
				for (int j = 0; j < this.cells.YCount; j++) {
					object element = this.cells.getElement (i, j);
					if (element != null) {
						int num = (int) element;
						if (num > oldIndex) {
							num--;
							this.cells.setElement (i, j, num);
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
		if (this.cellCSS == null && (value == null || value.Length == 0)) {
			return;
		}
		this.createCellCssMatrix ();
		this.cellCSS.setElement (col, row, value);
	}
	public string getCellScript (int col, int row)
	{
		if (this.cellScript != null) {
			return (string) this.cellScript.getElement (col, row);
		}
		return null;
	}
	public void setCellScript (int col, int row, string value)
	{
		if (this.cellScript == null && (value == null || value.Length == 0)) {
			return;
		}
		this.createCellScriptMatrix ();
		this.cellScript.setElement (col, row, value);
	}
	public int getCellStyleIndex (int col, int row)
	{
		object element = this.cells.getElement (col, row);
		if (element != null) {
			return (int) element;
		}
		return -1;
	}
	public GridCell[] getCellStyles (int left, int top, int right, int bottom, bool fullMode)
	{
		if (this.propList.count () == 0) {
			return new GridCell[0];
		}
		GridCell[] array = new GridCell[propList.count ()];
		for (int i = left; i <= right; i++) {
			for (int j = top; j <= bottom; j++) {
				if (com.miletra.util.StringUtils.isEmpty(getCellClass (i, j))) {
					int num = getCellStyleIndex (i, j);
					if (num < 0) {
						num = propList.indexOf (getCellPropData (i, j));
					}
					if (num >= 0 && array [num] == null) {
						array [num] = new GridCell ();
						if (fullMode) {
							array [num].init (this, i, j);
						} else {
							array [num].init (this, 0, 0, getCellPropData (i, j));
						}
					}
				}
			}
		}
		return array;
	}
	/// <summary>
	/// 返回对象的字符格式,字符格式代表更多的含义
	/// 一:占用内存少
	/// 二:如果读入的源总表没有此格式,会保留表中格式
	/// </summary>
	public byte[] getCellPropData (int col, int row)
	{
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
		if (!this.checkCol (col, false) || !this.checkRow (row, false)) {
			return;
		}
		byte[] propData = value.PropData;
		int num = this.propList.indexOf (propData);
		object element = this.cells.getElement (col, row);
		int num2 = (element == null) ? -1 : ((int) element);
		if (num < 0) {
			num = this.propList.count ();
			this.propList.Count = num + 1;
			this.propList.set_Renamed (num, propData);
		}
		this.cells.setElement (col, row, num);
		if (num2 >= 0 && num2 != num) {
			this.rebuildPropIndex (col, row, num2);
		}
	}
	public void setCell (GridCell value)
	{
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
		return this.colVisible.count () <= 0 || this.colVisible.get_Renamed (col);
	}
	public void setColVisible (int col, bool value)
	{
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
		return this.rowVisible.count () <= 0 || this.rowVisible.get_Renamed (row);
	}
	public void setRowVisible (int row, bool value)
	{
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
		if (!value || col < this.ColCount) {
			this.hideDataCol.set_Renamed (col, value);
		}
	}
	public void insertCol (int index, int count)
	{
		if (!this.checkCol (index, true)) {
			return;
		}
		this.colVisible.insert (index, count);
		if (index > 0) {
			this.colAutoSize.insert (index, count, this.colAutoSize.get_Renamed (index - 1));
		} else {
			this.colAutoSize.insert (index, count);
		}
	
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
		if (this.scrollTopCol >= index) {
			this.scrollTopCol += count;
		}
		if (this.scrollBottomCol + 1 >= index) {
			this.scrollBottomCol += count;
		}
	}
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
		int num = (toIndex - fromIndex + 1) * duplicateCount;
		insertCol (insertIndex, num);
		if (insertIndex <= fromIndex) {
			fromIndex += num;
			toIndex += num;
		}
		IList arrayList = (fromIndex > toIndex) ? null : rects.findFieldsInCols (fromIndex, toIndex);
		for (int i = 0; i < duplicateCount; i++) {
			int num2 = insertIndex + (toIndex - fromIndex + 1) * i - fromIndex;
			for (int j = fromIndex; j <= toIndex; j++) {
				colWidths.set_Renamed (num2 + j, colWidths.get_Renamed (j));
				values.xCopy (j, num2 + j);
				if (cellCSS != null) {
					cellCSS.xCopy (j, num2 + j);
				}
				if (cellScript != null) {
					cellScript.xCopy (j, num2 + j);
				}
				cells.xCopy (j, num2 + j);
			}
			if (arrayList != null && arrayList.Count != 0) {
				for (int k = 0; k < arrayList.Count; k++) {
					CellField cellField = (CellField) arrayList [k];
					mergeCells (cellField.left + num2, cellField.top, cellField.right + num2, cellField.bottom);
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
		int num = (toIndex - fromIndex + 1) * duplicateCount;
		insertRow (insertIndex, num);
		if (insertIndex <= fromIndex) {
			fromIndex += num;
			toIndex += num;
		}
		IList arrayList = (fromIndex > toIndex) ? null : rects.findFieldsInRows (fromIndex, toIndex);
		for (int i = 0; i < duplicateCount; i++) {
			int num2 = insertIndex + (toIndex - fromIndex + 1) * i - fromIndex;
			for (int j = fromIndex; j <= toIndex; j++) {
				rowHeights.set_Renamed (num2 + j, rowHeights.get_Renamed (j));
				values.yCopy (j, num2 + j);
				if (cellCSS != null) {
					cellCSS.yCopy (j, num2 + j);
				}
				if (cellScript != null) {
					cellScript.yCopy (j, num2 + j);
				}
				cells.yCopy (j, num2 + j);
			}
			if (arrayList != null && arrayList.Count != 0) {
				for (int k = 0; k < arrayList.Count; k++) {
					CellField cellField = (CellField) arrayList [k];
					mergeCells (cellField.left, cellField.top + num2, cellField.right, cellField.bottom + num2);
				}
			}
		}
		return true;
	}
	public void deleteRow (int index, int count)
	{
		if (!this.checkRow (index, false)) {
			return;
		}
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
		CellField r = new CellField (left, top, right, bottom);
		return this.rects.addMergeRect (r);
	}
	public void unMergeCells (int left, int top, int right, int bottom)
	{
		this.rects.removeMergeRect (new CellField (left, top, right, bottom));
	}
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
		BIFF bIFF = new BIFF ();
		bIFF.TextEncoding = reader.TextEncoding;
		long position = reader.BaseStream.Position;
		BIFF.readBIFF (1, bIFF, reader);
		string value = bIFF.Reader.ReadStringData (4);
		int num = bIFF.Reader.ReadInt32 ();
		if (!"BIFF".Equals (value)) {
			reader.BaseStream.Position = position;
			BIFF.readBIFF (2, bIFF, reader);
			value = bIFF.Reader.ReadStringData (4);
			num = bIFF.Reader.ReadInt32 ();
			if (!"BIFF".Equals (value)) {
				throw new StreamException ("错误的文件格式");
			}
		}
		this.clear ();
		this.useFontSize = false;
		ValueList valueList = new ValueList ();
		ValueList valueList2 = new ValueList ();
		ValueList valueList3 = new ValueList ();
		WordList wordList = new WordList ();
		KeyValues keyValues = new KeyValues ();
		while (bIFF.Ident != 127) {
			BIFF.readBIFF (num, bIFF, reader);
			int ident = bIFF.Ident;
			switch (ident) {
			case 25:
				keyValues.loadFromStream (bIFF.Reader);
				break;
			case 26:
				valueList3.loadFromStream (bIFF.Reader);
				break;
			case 18:
				this.useFontSize = true;
				break;
			case 19:
				this.propList.loadFromStreamEx (bIFF.Reader, 12, 8);
				break;
			case 1:
				wordList.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 2:
				this.colWidths.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 3:
				this.rowHeights.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 4:
				valueList.loadFromStream (bIFF.Reader);
				break;
			case 5:
				this.rects.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 6:
				this._fontNames.loadFromStream (bIFF.Reader);
				break;
			case 7:
				this._fontColors.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 8:
				this._fontSizes.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 9:
				this._edgeColors.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 10:
				this._cellColors.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 11:
				this.propList.loadFromStreamEx (bIFF.Reader, 0, 12);
				break;
			case 12:
				this.colVisible.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 13:
				this.colAutoSize.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 14:
				this.rowVisible.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 15:
				this.rowAutoSize.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 16:
				this.scrollTopCol = bIFF.Reader.ReadInt32 ();
				this.scrollTopRow = bIFF.Reader.ReadInt32 ();
				this.scrollBottomCol = bIFF.Reader.ReadInt32 ();
				this.scrollBottomRow = bIFF.Reader.ReadInt32 ();
				break;
			case 17:
				this._curCol = bIFF.Reader.ReadInt32 ();
				this._curRow = bIFF.Reader.ReadInt32 ();
				break;
			case 20:
				if (bIFF.Size > 0) {
					this.labels.loadFromStream (bIFF.DataStream);
				}
				break;
			case 21:
				this.hideDataCol.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 22:
				this.hideDataRow.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			case 23:
				this.colCountPerPage = bIFF.Reader.ReadInt32 ();
				this.rowCountPerPage = bIFF.Reader.ReadInt32 ();
				this.rowPagingFirst = bIFF.Reader.ReadBool ();
				break;
			case 24:
				valueList2.loadFromStream (bIFF.Reader);
				break;
			case 27:
				this.extDatas.loadFromStream (bIFF.Reader, bIFF.Size);
				break;
			}
		}
		this.gridDataClass = keyValues.getValue ("gridclass");
		this.referenceBase = keyValues.getValue ("gridrefbase");
		this.horzOffset = keyValues.getAsInt ("horzoffset");
		this.vertOffset = keyValues.getAsInt ("vertoffset");
		this.horzCenter = keyValues.getAsBoolean ("horzcenter");
		this.vertCenter = keyValues.getAsBoolean ("vertcenter");
		this.ColCount = this.colWidths.count ();
		this.RowCount = this.rowHeights.count ();
		this.cells.resetSize (this.colWidths.count (), this.rowHeights.count ());
		this.objects.resetSize (this.colWidths.count (), this.rowHeights.count ());
		this.values.resetSize (this.colWidths.count (), this.rowHeights.count ());
		int i = 0;
		for (int j = 0; j < this.colWidths.count (); j++) {
			for (int k = 0; k < this.rowHeights.count (); k++) {
				this.cells.setElement (j, k, wordList.get_Renamed (i));
				i++;
			}
		}
		i = 0;
		while (i < valueList.count ()) {
			if (this.checkCol (valueList.col (i), false) && this.checkRow (valueList.row (i), false)) {
				this.values.setElement (valueList.col (i), valueList.row (i), valueList.get_Renamed (i));
			}
			i++;
		}
		i = 0;
		while (i < valueList2.count ()) {
			if (this.checkCol (valueList2.col (i), false) && this.checkRow (valueList2.row (i), false)) {
				this.setCellClass (valueList2.col (i), valueList2.row (i), valueList2.get_Renamed (i));
			}
			i++;
		}
		i = 0;
		while (i < valueList3.count ()) {
			if (this.checkCol (valueList3.col (i), false) && this.checkRow (valueList3.row (i), false)) {
				this.setCellScript (valueList3.col (i), valueList3.row (i), valueList3.get_Renamed (i));
			}
			i++;
		}
	}
	public void saveToStream (JavaWriter writer)
	{
		BIFF bIFF = null;
		try {
			ValueList valueList = new ValueList ();
			ValueList valueList2 = new ValueList ();
			ValueList valueList3 = new ValueList ();
			WordList wordList = new WordList ();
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
						valueList.add (cellValue);
					}
					object obj = this.cells.getElement (i, j);
					if (obj == null) {
						int num = this.propList.indexOf ((i == 0 || j == 0) ? GridConsts.DEF_HEADCELL_PROP : GridConsts.DEF_CELL_PROP);
						if (num < 0) {
							num = 0;
						}
						obj = num;
					}
					wordList.add ((int) obj);
					text = this.getCellClass (i, j);
					if (text != null && text.Length > 0) {
						CellValue cellValue2 = new CellValue ();
						cellValue2.col = i;
						cellValue2.row = j;
						cellValue2.Value = text;
						valueList2.add (cellValue2);
					}
					text = this.getCellScript (i, j);
					if (text != null && text.Length != 0) {
						CellValue cellValue3 = new CellValue ();
						cellValue3.col = i;
						cellValue3.row = j;
						cellValue3.Value = text;
						valueList3.add (cellValue3);
					}
				}
			}
			bIFF = new BIFF ();
			bIFF.TextEncoding = writer.TextEncoding;
			bIFF.Ident = 0;
			bIFF.Writer.WriteStringData ("BIFF");
			bIFF.Writer.Write (2);
			BIFF.writeBIFF (1, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 25;
			keyValues.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (25, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 18;
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 6;
			this._fontNames.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 8;
			this._fontSizes.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 7;
			this._fontColors.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 10;
			this._cellColors.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 9;
			this._edgeColors.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 2;
			this.colWidths.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 13;
			this.colAutoSize.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 12;
			this.colVisible.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 21;
			this.hideDataCol.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (21, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 3;
			this.rowHeights.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 15;
			this.rowAutoSize.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 14;
			this.rowVisible.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 22;
			this.hideDataRow.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (22, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 4;
			valueList.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 11;
			this.propList.saveToStreamEx (bIFF.Writer, 0, 12);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 19;
			this.propList.saveToStreamEx (bIFF.Writer, 12, 8);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 1;
			wordList.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 5;
			this.rects.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 16;
			bIFF.Writer.Write (this.scrollTopCol);
			bIFF.Writer.Write (this.scrollTopRow);
			bIFF.Writer.Write (this.scrollBottomCol);
			bIFF.Writer.Write (this.scrollBottomRow);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 17;
			bIFF.Writer.Write (this._curCol);
			bIFF.Writer.Write (this._curRow);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 20;
			this.labels.saveToStream (bIFF.DataStream);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 23;
			bIFF.Writer.Write (this.colCountPerPage);
			bIFF.Writer.Write (this.rowCountPerPage);
			bIFF.Writer.WriteBool (this.rowPagingFirst);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 24;
			valueList2.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 26;
			valueList3.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 27;
			this.extDatas.saveToStream (bIFF.Writer);
			BIFF.writeBIFF (2, bIFF, writer);
			bIFF.Reset ();
			bIFF.Ident = 127;
			BIFF.writeBIFF (2, bIFF, writer);
		} finally {
			if (bIFF != null) {
				bIFF.Reset ();
			}
		}
	}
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
	public void printGrid ()
	{
		System.Console.Out.WriteLine ("表格分类：" + this.gridDataClass);
		System.Console.Out.WriteLine ("表格引用地址：" + this.referenceBase);
		System.Console.Out.WriteLine ("属性个数：" + System.Convert.ToString (CellSytles.Length));
		System.Console.Out.WriteLine ("行数:" + System.Convert.ToString (RowCount));
		System.Console.Out.WriteLine ("栏数:" + System.Convert.ToString (ColCount));
		for (int i = 0; i < this.RowCount; i++) {
			for (int j = 0; j < this.ColCount; j++) {
				GridCell gridStyle = this.getCell (j, i);
				System.Console.Out.WriteLine (gridStyle.ToString ());
			}
		}
		this.labels.print ();
	}
	public bool copyFrom (GridData srcData, int fromLeft, int fromTop, int fromRight, int fromBottom, int toLeft, int toTop)
	{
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
		if (!this.rects.checkCanMerge (cellField)) {
			this.rects.removeMergeRect (cellField);
		}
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
		for (int n = fromLeft; n <= fromRight; n++) {
			for (int num = fromTop; num <= fromBottom; num++) {
				CellField cellField2 = srcData.expandCell (n, num);
				string cellData = srcData.getCellData (cellField2.left, cellField2.top);
				GridCell cellEx = srcData.getCellEx (cellField2.left, cellField2.top);
				if (cellField2.left < fromLeft) {
					cellField2.left = fromLeft;
				}
				if (cellField2.right > fromRight) {
					cellField2.right = fromRight;
				}
				if (cellField2.top < fromTop) {
					cellField2.top = fromTop;
				}
				if (cellField2.bottom > fromBottom) {
					cellField2.bottom = fromBottom;
				}
				if (cellField2.left >= n && cellField2.top >= num) {
					int num2 = toLeft + n - fromLeft;
					int num3 = toTop + num - fromTop;
					this.setCell (num2, num3, cellEx);
					this.setCellData (num2, num3, cellData);
					this.setObj (num2, num3, srcData.getObj (cellField2.left, cellField2.top));
					this.setCellClass (num2, num3, srcData.getCellClass (cellField2.left, cellField2.top));
					this.mergeCells (num2, num3, toLeft + cellField2.right - fromLeft, toTop + cellField2.bottom - fromTop);
				}
			}
		}
		if (cellField.top == 1 && cellField.bottom == this.RowCount - 1) {
			for (int num4 = fromLeft; num4 <= fromRight; num4++) {
				int num5 = toLeft + num4 - fromLeft;
				this.setHideDataCol (num5, srcData.getHideDataCol (num4));
				this.setColAutoSize (num5, srcData.getColAutoSize (num4));
				this.setColWidths (num5, srcData.getColWidths (num4));
				this.setColVisible (num5, srcData.getColVisible (num4));
			}
		}
		if (cellField.left == 1 && cellField.right == this.ColCount - 1) {
			for (int num6 = fromTop; num6 <= fromBottom; num6++) {
				int num7 = toTop + num6 - fromTop;
				this.setHideDataRow (num7, srcData.getHideDataRow (num6));
				this.setRowAutoSize (num7, srcData.getRowAutoSize (num6));
				this.setRowHeights (num7, srcData.getRowHeights (num6));
				this.setRowVisible (num7, srcData.getRowVisible (num6));
			}
		}
		return true;
	}
	public GridData getPagedGridData (int pageIndex)
	{
		int num = 0;
		int num2 = 0;
		if (this.rowPagingFirst) {
			int rowPageCount = this.RowPageCount;
			num = pageIndex / rowPageCount;
			num2 = pageIndex % rowPageCount;
		} else {
			int colPageCount = this.ColPageCount;
			num = pageIndex % colPageCount;
			num2 = pageIndex / colPageCount;
		}
		return this.getPagedGridData (num, num2);
	}
	public GridData getPagedGridData (int colPageIndex, int rowPageIndex)
	{
		if (colPageIndex < 0 || rowPageIndex < 0) {
			return null;
		}
		int num = this.scrollTopCol - 1;
		int num2 = this.scrollBottomCol + 1;
		int num3 = this.scrollTopRow - 1;
		int num4 = this.scrollBottomRow + 1;
		if (num < 0) {
			num = 0;
		}
		if (num2 <= num) {
			num2 = this.ColCount;
		}
		if (num3 < 0) {
			num3 = 0;
		}
		if (num4 <= num3) {
			num4 = this.RowCount;
		}
		int num5 = this.colCountPerPage;
		if (num5 <= 0) {
			num5 = num2 - num - 1;
		}
		int num6 = this.rowCountPerPage;
		if (num6 <= 0) {
			num6 = num4 - num3 - 1;
		}
		int num7 = System.Math.Min (num5, num2 - colPageIndex * num5 - num - 1);
		if (num7 <= 0 && colPageIndex != 0) {
			return null;
		}
		int num8 = num + 1 + colPageIndex * num5;
		int num9 = System.Math.Min (num6, num4 - rowPageIndex * num6 - num3 - 1);
		if (num9 <= 0 && rowPageIndex != 0) {
			return null;
		}
		int num10 = num3 + 1 + rowPageIndex * num6;
		if (1 + num + num7 == num2 && 1 + num3 + num9 == num4) {
			return this;
		}
		GridData gridData = new GridData ();
		gridData._cellColors = (Int_List) this._cellColors.Clone ();
		gridData._edgeColors = (Int_List) this._edgeColors.Clone ();
		gridData._fontNames = (GridFontNames) this._fontNames.Clone ();
		gridData._fontColors = (Int_List) this._fontColors.Clone ();
		gridData._fontSizes = (Int_List) this._fontSizes.Clone ();
		gridData.DataClass = this.DataClass;
		gridData.ColCount = 1 + num + num7 + this.ColCount - num2;
		gridData.RowCount = 1 + num3 + num9 + this.RowCount - num4;
		gridData.LockTopCol = num + 1;
		gridData.LockTopRow = num3 + 1;
		gridData.LockBottomCol = num + num7;
		gridData.LockBottomRow = num3 + num9;
		for (int i = 1; i <= num; i++) {
			gridData.setColWidths (i, this.getColWidths (i));
			gridData.setColAutoSize (i, this.getColAutoSize (i));
			gridData.setColVisible (i, this.getColVisible (i));
			gridData.setHideDataCol (i, this.getHideDataCol (i));
		}
		for (int i = 0; i < num7; i++) {
			gridData.setColWidths (num + 1 + i, this.getColWidths (num8 + i));
			gridData.setColAutoSize (num + 1 + i, this.getColAutoSize (num8 + i));
			gridData.setColVisible (num + 1 + i, this.getColVisible (num8 + i));
			gridData.setHideDataCol (num + 1 + i, this.getHideDataCol (num8 + i));
		}
		for (int i = num2; i < this.ColCount; i++) {
			gridData.setColWidths (num + 1 + num7 + i - num2, this.getColWidths (i));
			gridData.setColAutoSize (num + 1 + num7 + i - num2, this.getColAutoSize (i));
			gridData.setColVisible (num + 1 + num7 + i - num2, this.getColVisible (i));
			gridData.setHideDataCol (num + 1 + num7 + i - num2, this.getHideDataCol (i));
		}
		for (int i = 1; i <= num3; i++) {
			gridData.setRowHeights (i, this.getRowHeights (i));
			gridData.setRowAutoSize (i, this.getRowAutoSize (i));
			gridData.setRowVisible (i, this.getRowVisible (i));
			gridData.setHideDataRow (i, this.getHideDataRow (i));
		}
		for (int i = 0; i < num9; i++) {
			gridData.setRowHeights (num3 + 1 + i, this.getRowHeights (num10 + i));
			gridData.setRowAutoSize (num3 + 1 + i, this.getRowAutoSize (num10 + i));
			gridData.setRowVisible (num3 + 1 + i, this.getRowVisible (num10 + i));
			gridData.setHideDataRow (num3 + 1 + i, this.getHideDataRow (num10 + i));
		}
		for (int i = num4; i < this.RowCount; i++) {
			gridData.setRowHeights (num3 + 1 + num9 + i - num4, this.getRowHeights (i));
			gridData.setRowAutoSize (num3 + 1 + num9 + i - num4, this.getRowAutoSize (i));
			gridData.setRowVisible (num3 + 1 + num9 + i - num4, this.getRowVisible (i));
			gridData.setHideDataRow (num3 + 1 + num9 + i - num4, this.getHideDataRow (i));
		}
		if (num > 0 && num3 > 0) {
			gridData.copyFrom (this, 1, 1, num, num3, 1, 1);
		}
		if (num7 > 0 && num3 > 0) {
			gridData.copyFrom (this, num8, 1, num8 + num7 - 1, num3, num + 1, 1);
		}
		if (num2 < this.ColCount && num3 > 0) {
			gridData.copyFrom (this, num2, 1, this.ColCount - 1, num3, num + 1 + num7, 1);
		}
		if (num > 0 && num9 > 0) {
			gridData.copyFrom (this, 1, num10, num, num10 + num9 - 1, 1, num3 + 1);
		}
		if (num7 > 0 && num9 > 0) {
			gridData.copyFrom (this, num8, num10, num8 + num7 - 1, num10 + num9 - 1, num + 1, num3 + 1);
		}
		if (num2 < this.ColCount && num9 > 0) {
			gridData.copyFrom (this, num2, num10, this.ColCount - 1, num10 + num9 - 1, num + 1 + num7, num3 + 1);
		}
		if (num > 0 && num4 < this.RowCount) {
			gridData.copyFrom (this, 1, num4, num, this.RowCount - 1, 1, num3 + 1 + num9);
		}
		if (num7 > 0 && num4 < this.RowCount) {
			gridData.copyFrom (this, num8, num4, num8 + num7 - 1, this.RowCount - 1, num + 1, num3 + 1 + num9);
		}
		if (num2 < this.ColCount && num4 < this.RowCount) {
			gridData.copyFrom (this, num2, num4, this.ColCount - 1, this.RowCount - 1, num + 1 + num7, num3 + 1 + num9);
		}
		return gridData;
	}
	public static GridData bytesToGrid (byte[] data)
	{
		return bytesToGrid (data, GridData.GridDataCharset);
	}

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
		byte[] data = GridData.gridToBytes (grid);
		return com.miletra.text.Base64.byteArrayToBase64 (data);
	}

	public static string gridToBase64 (GridData grid, string encodeCharset)
	{
		byte[] data = GridData.gridToBytes (grid, encodeCharset);
		return com.miletra.text.Base64.byteArrayToBase64 (data);
	}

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
