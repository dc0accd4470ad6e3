// Stand-in for the cell, range, grid data, selection and tree editor objects of the JQGridView
// ActiveX grid (the OCX is not available here). They keep the layout in a com.miletra.grid.GridData,
// the same grid format the callers store as base64, and read and write it directly.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using com.miletra.grid;
using JQGridViewControl;

namespace AxJQGridViewControl
{
    /// <summary>
    /// The grid data of one view. Changed is raised after every write so the view can repaint.
    /// </summary>
    internal sealed class GridModel : JQGridData
    {
        private GridData _data = new GridData(2, 2);

        internal event EventHandler Changed;

        internal GridData Data
        {
            get { return _data; }
            set
            {
                _data = value;
                OnChanged();
            }
        }

        internal void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        internal int ColCount
        {
            get { return _data.ColCount; }
        }

        public int RowCount
        {
            get { return _data.RowCount; }
        }

        internal void CheckCell(int col, int row)
        {
            if (col < 0 || col >= _data.ColCount || row < 0 || row >= _data.RowCount)
            {
                throw new ArgumentOutOfRangeException(string.Format("cell {0},{1} is outside the {2} x {3} grid", col, row, _data.ColCount, _data.RowCount));
            }
        }

        public JQGridCell GetCell(int col, int row)
        {
            CheckCell(col, row);
            return new Cell(this, col, row);
        }

        public JQGridCells GetCells(int left, int top, int right, int bottom)
        {
            CheckCell(left, top);
            CheckCell(right, bottom);
            return new Cells(this, left, top, right, bottom);
        }

        public void Reset(int colCount, int rowCount)
        {
            GridData data = new GridData();
            data.ColCount = colCount;
            data.RowCount = rowCount;
            Data = data;
        }

        public void InsertMultiRow(int index, int count)
        {
            _data.insertRow(index, count);
            OnChanged();
        }

        public void InsertMultiCol(int index, int count)
        {
            _data.insertCol(index, count);
            OnChanged();
        }

        public void DeleteMultiRow(int index, int count)
        {
            _data.deleteRow(index, count);
            OnChanged();
        }

        public void DeleteMultiCol(int index, int count)
        {
            _data.deleteCol(index, count);
            OnChanged();
        }

        public void DuplicateRow(int fromIndex, int span, int count, int insertIndex)
        {
            int toIndex = fromIndex + span - 1;
            CheckMergeCross(fromIndex, toIndex, false);
            if (!_data.duplicateRows(fromIndex, toIndex, count, insertIndex))
            {
                throw new ArgumentException(string.Format("rows {0}-{1} cannot be copied {2} times to row {3}", fromIndex, toIndex, count, insertIndex));
            }
            OnChanged();
        }

        public void DuplicateCol(int fromIndex, int span, int count, int insertIndex)
        {
            int toIndex = fromIndex + span - 1;
            CheckMergeCross(fromIndex, toIndex, true);
            if (!_data.duplicateCols(fromIndex, toIndex, count, insertIndex))
            {
                throw new ArgumentException(string.Format("columns {0}-{1} cannot be copied {2} times to column {3}", fromIndex, toIndex, count, insertIndex));
            }
            OnChanged();
        }

        /// <summary>
        /// A merged area that reaches both inside and outside the copied lines cannot be copied.
        /// </summary>
        private void CheckMergeCross(int from, int to, bool cols)
        {
            GridFieldList merges = _data.merges();
            for (int i = 0; i < merges.count(); i++)
            {
                CellField f = merges.get_Renamed(i);
                int first = cols ? f.left : f.top;
                int last = cols ? f.right : f.bottom;
                if (first <= to && last >= from && (first < from || last > to))
                {
                    throw new COMException("有合并连接的区域不能复制");
                }
            }
        }

        public void set_RowAutoSize(int row, bool value)
        {
            _data.setRowAutoSize(row, value);
            OnChanged();
        }

        public void set_RowHeights(int row, int value)
        {
            _data.setRowHeights(row, value);
            OnChanged();
        }

        public void set_ColWidths(int col, int value)
        {
            _data.setColWidths(col, value);
            OnChanged();
        }

        /// <summary>
        /// The merged area holding the cell, or the cell alone.
        /// </summary>
        internal CellField FieldOf(int col, int row)
        {
            CellField f = _data.merges().getMergeRect(col, row);
            return f ?? new CellField(col, row, col, row);
        }
    }

    /// <summary>
    /// One cell: each read takes the cell's current properties, each write goes to the grid at
    /// once.
    /// </summary>
    internal sealed class Cell : JQGridCell
    {
        private readonly GridModel _model;
        private readonly int _col;
        private readonly int _row;

        internal Cell(GridModel model, int col, int row)
        {
            _model = model;
            _col = col;
            _row = row;
        }

        private GridCell Read()
        {
            _model.CheckCell(_col, _row);
            return _model.Data.getCellEx(_col, _row);
        }

        private GridCellProperty Write()
        {
            _model.CheckCell(_col, _row);
            return _model.Data.getCellForChange(_col, _row);
        }

        public int ColNum
        {
            get { return _col; }
        }

        public int RowNum
        {
            get { return _row; }
        }

        public string CellData
        {
            get { return Read().CellData; }
            set
            {
                Read().CellData = value;
                _model.OnChanged();
            }
        }

        public string ShowText
        {
            get { return Read().ShowText; }
        }

        public string CellScript
        {
            get
            {
                _model.CheckCell(_col, _row);
                return _model.Data.getCellScript(_col, _row);
            }
            set
            {
                _model.CheckCell(_col, _row);
                _model.Data.setCellScript(_col, _row, value);
            }
        }

        public TxCellBGStyle BackStyle
        {
            get { return (TxCellBGStyle)Read().BackStyle; }
            set
            {
                Write().BackStyle = (int)value;
                _model.OnChanged();
            }
        }

        public uint BackColor
        {
            get { return (uint)Read().BackColor; }
            set
            {
                Write().BackColor = (int)value;
                _model.OnChanged();
            }
        }

        public uint FontColor
        {
            get { return (uint)Read().FontColor; }
            set
            {
                Write().FontColor = (int)value;
                _model.OnChanged();
            }
        }

        public bool CanInput
        {
            get { return Read().CanInput; }
            set { Write().CanInput = value; }
        }

        public bool CanModify
        {
            get { return Read().CanModify; }
            set { Write().CanModify = value; }
        }

        public bool CanSelect
        {
            get { return Read().CanSelect; }
            set { Write().CanSelect = value; }
        }

        public bool WrapLine
        {
            get { return Read().WrapLine; }
            set
            {
                Write().WrapLine = value;
                _model.OnChanged();
            }
        }

        public bool EmptyCell
        {
            get { return Read().EmptyCell; }
        }

        public int Indent
        {
            get { return Read().Indent; }
            set
            {
                Write().Indent = value;
                _model.OnChanged();
            }
        }

        public TxCellDataType DataType
        {
            get { return (TxCellDataType)Read().DataType; }
            set
            {
                Write().DataType = (int)value;
                _model.OnChanged();
            }
        }

        public int CellLeft
        {
            get { return Read().CellLeft; }
        }

        public int CellTop
        {
            get { return Read().CellTop; }
        }

        public TxCellEdgeStyle LEdgeStyle
        {
            get { return (TxCellEdgeStyle)Read().getLEdgeStyle(); }
            set
            {
                Write().setLEdgeStyle((int)value);
                _model.OnChanged();
            }
        }

        public TxCellEdgeStyle TEdgeStyle
        {
            get { return (TxCellEdgeStyle)Read().getTEdgeStyle(); }
            set
            {
                Write().setTEdgeStyle((int)value);
                _model.OnChanged();
            }
        }

        public TxCellEdgeStyle REdgeStyle
        {
            get { return (TxCellEdgeStyle)Read().REdgeStyle; }
            set
            {
                Write().REdgeStyle = (int)value;
                _model.OnChanged();
            }
        }

        public TxCellEdgeStyle BEdgeStyle
        {
            get { return (TxCellEdgeStyle)Read().BEdgeStyle; }
            set
            {
                Write().BEdgeStyle = (int)value;
                _model.OnChanged();
            }
        }
    }

    /// <summary>
    /// A rectangle of cells, bounds inclusive.
    /// </summary>
    internal sealed class Cells : JQGridCells
    {
        private readonly GridModel _model;
        private readonly int _left;
        private readonly int _top;
        private readonly int _right;
        private readonly int _bottom;

        internal Cells(GridModel model, int left, int top, int right, int bottom)
        {
            _model = model;
            _left = left;
            _top = top;
            _right = right;
            _bottom = bottom;
        }

        private void Apply(int left, int top, int right, int bottom, Action<GridCellProperty> change)
        {
            for (int row = top; row <= bottom; row++)
            {
                for (int col = left; col <= right; col++)
                {
                    change(_model.Data.getCellForChange(col, row));
                }
            }
            _model.OnChanged();
        }

        public bool CanModify
        {
            set { Apply(_left, _top, _right, _bottom, c => c.CanModify = value); }
        }

        public uint BackColor
        {
            set { Apply(_left, _top, _right, _bottom, c => c.BackColor = (int)value); }
        }

        public TxCellEdgeStyle LEdgeStyle
        {
            set { Apply(_left, _top, _left, _bottom, c => c.setLEdgeStyle((int)value)); }
        }

        public TxCellEdgeStyle TEdgeStyle
        {
            set { Apply(_left, _top, _right, _top, c => c.setTEdgeStyle((int)value)); }
        }

        public TxCellEdgeStyle REdgeStyle
        {
            set { Apply(_right, _top, _right, _bottom, c => c.REdgeStyle = (int)value); }
        }

        public TxCellEdgeStyle BEdgeStyle
        {
            set { Apply(_left, _bottom, _right, _bottom, c => c.BEdgeStyle = (int)value); }
        }

        public TxCellEdgeStyle HEdgeStyle
        {
            set { Apply(_left, _top, _right, _bottom - 1, c => c.BEdgeStyle = (int)value); }
        }

        public TxCellEdgeStyle VEdgeStyle
        {
            set { Apply(_left, _top, _right - 1, _bottom, c => c.REdgeStyle = (int)value); }
        }
    }

    internal sealed class Field : GridField
    {
        internal Field(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }

        internal bool Contains(int col, int row)
        {
            return col >= Left && col <= Right && row >= Top && row <= Bottom;
        }
    }

    /// <summary>
    /// The items of a drop-down tree editor. The view lists them depth first, each under its
    /// parent, and an edit picks one item's text.
    /// </summary>
    internal sealed class TreeEditorItems : TreeEditor
    {
        private readonly List<int> _parents = new List<int>();
        private readonly List<string> _texts = new List<string>();

        public int Add(int parent, string text)
        {
            if (parent < 0 || parent > _texts.Count)
            {
                throw new ArgumentOutOfRangeException("parent", parent, "no such tree item");
            }
            _parents.Add(parent);
            _texts.Add(text);
            return _texts.Count;
        }

        public int TotalCount
        {
            get { return _texts.Count; }
        }

        public int ListCharCount { get; set; }

        public int ShowLineCount { get; set; }

        /// <summary>
        /// Items in tree order with their depth, roots at depth 0.
        /// </summary>
        internal IEnumerable<KeyValuePair<string, int>> Walk()
        {
            return Walk(0, 0);
        }

        private IEnumerable<KeyValuePair<string, int>> Walk(int parent, int depth)
        {
            for (int i = 0; i < _texts.Count; i++)
            {
                if (_parents[i] == parent)
                {
                    yield return new KeyValuePair<string, int>(_texts[i], depth);
                    foreach (KeyValuePair<string, int> child in Walk(i + 1, depth + 1))
                    {
                        yield return child;
                    }
                }
            }
        }
    }
}
