// Stand-in for AxJQGridViewControl.AxJQGridView, the aximp wrapper of the JQGridView ActiveX grid.
// The OCX is not available here and mono has no COM, so this is a plain Windows Forms control with
// only the members the callers use. It keeps the layout the caller gives it (base64 GridData of
// com.miletra.grid), paints it, lets the user select and edit cells, and raises the grid's events:
// cell data and show text are asked through OnGetCellData and OnConvertShowText, edits go out
// through OnGetEditData and OnSetCellData, selection through BeforeSelectCell and AfterSelectCell.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using com.miletra.grid;
using JQGridViewControl;
using Font = System.Drawing.Font;

namespace AxJQGridViewControl
{
    public class AxJQGridView : Control, ISupportInitialize
    {
        /// <summary>
        /// The control object is made with the wrapper, so every member here works even before the
        /// window handle exists. An aximp wrapper instead throws
        /// AxHost.InvalidActiveXStateException when one of its members is used while its ActiveX
        /// control is not yet created.
        /// </summary>
        private readonly JQGridViewClass ocx = new JQGridViewClass();
        private readonly VScrollBar _vScroll = new VScrollBar();
        private readonly HScrollBar _hScroll = new HScrollBar();
        private readonly List<Field> _fields = new List<Field>();
        private readonly Dictionary<long, object> _editors = new Dictionary<long, object>();
        private readonly Dictionary<string, Font> _fonts = new Dictionary<string, Font>();
        private GridData _shownData;
        private long _actOptions = (long)TxActionOption.opt_CellEdit;
        private int _curCol = -1;
        private int _curRow = -1;
        private int _topRow = 1;
        private int _leftCol = 1;
        private int _updateCount;
        private int[] _rowHeights = new int[0];
        private bool _layoutDirty = true;
        private Control _editor;
        private int _editCol;
        private int _editRow;
        private string _editText;
        private bool _ending;
        private bool _selecting;
        private int _anchorCol;
        private int _anchorRow;
        private int _resizeCol = -1;
        private int _resizeRow = -1;

        public event IJQGridViewEvents_AfterColScrollEventHandler AfterColScroll;
        public event IJQGridViewEvents_AfterCopyEventHandler AfterCopy;
        public event IJQGridViewEvents_AfterPasteEventHandler AfterPaste;
        public event IJQGridViewEvents_AfterRowScrollEventHandler AfterRowScroll;
        public event IJQGridViewEvents_AfterSelectCellEventHandler AfterSelectCell;
        public event IJQGridViewEvents_BeforeCopyEventHandler BeforeCopy;
        public event IJQGridViewEvents_BeforeDrawCellEventHandler BeforeDrawCell;
        public event IJQGridViewEvents_BeforePasteEventHandler BeforePaste;
        public event IJQGridViewEvents_BeforeSelectCellEventHandler BeforeSelectCell;
        public event IJQGridViewEvents_OnConvertShowTextEventHandler OnConvertShowText;
        public event IJQGridViewEvents_OnGetCellDataEventHandler OnGetCellData;
        public event IJQGridViewEvents_OnGetEditDataEventHandler OnGetEditData;
        public new event IJQGridViewEvents_OnKeyDownEventHandler OnKeyDown;
        public event IJQGridViewEvents_OnSetCellDataEventHandler OnSetCellData;

        public AxJQGridView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            TabStop = true;
            BackColor = SystemColors.AppWorkspace;
            _vScroll.Dock = DockStyle.Right;
            _hScroll.Dock = DockStyle.Bottom;
            _vScroll.Scroll += delegate(object sender, ScrollEventArgs e) { TopRow = e.NewValue; };
            _hScroll.Scroll += delegate(object sender, ScrollEventArgs e) { LeftCol = e.NewValue; };
            Controls.Add(_vScroll);
            Controls.Add(_hScroll);
            ocx.Model.Changed += ModelChanged;
            KeyDown += GridKeyDown;
            KeyPress += GridKeyPress;
            ModelChanged(ocx.Model, EventArgs.Empty);
        }

        /// <summary>
        /// The persisted state of the ActiveX control. Kept as given; the layout itself comes
        /// through SetWebGrid.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        #region grid data
        public void SetWebGrid(string webGrid)
        {
            EndEdit(false);
            ocx.SetWebGrid(webGrid);
        }

        public string GetWebGrid()
        {
            EndEdit(true);
            return ocx.GetWebGrid();
        }

        [Browsable(false)]
        public JQGridData GridData
        {
            get { return ocx.GridData; }
        }

        [Browsable(false)]
        public int ColCount
        {
            get { return ocx.ColCount; }
        }

        [Browsable(false)]
        public int RowCount
        {
            get { return ocx.RowCount; }
        }

        /// <summary>
        /// Writes the grid, with the texts it shows, as sheet sheetTitle of an Excel file.
        /// </summary>
        public void CallExportToExcelEx(string fileName, string sheetTitle)
        {
            EndEdit(true);
            ExcelExport.Export(ocx.Model, (col, row) => ShowTextOf(col, row, Data.getCellEx(col, row)), fileName, sheetTitle);
        }

        private GridData Data
        {
            get { return ocx.Model.Data; }
        }

        private void ModelChanged(object sender, EventArgs e)
        {
            if (!ReferenceEquals(_shownData, Data))
            {
                // A new layout: nothing of the old one's view state applies to it.
                _shownData = Data;
                EndEdit(false);
                _editors.Clear();
                _fields.Clear();
                _curCol = Math.Min(Data.curCol(), ColCount - 1);
                _curRow = Math.Min(Data.curRow(), RowCount - 1);
                if (_curCol < 1 || _curRow < 1)
                {
                    _curCol = _curRow = -1;
                }
                else
                {
                    _fields.Add(new Field(_curCol, _curRow, _curCol, _curRow));
                }
                _topRow = LockRow;
                _leftCol = LockCol;
            }
            else
            {
                if (_curCol >= ColCount || _curRow >= RowCount)
                {
                    _curCol = _curRow = -1;
                    _fields.Clear();
                }
                if (_editor != null && (_editCol >= ColCount || _editRow >= RowCount))
                {
                    EndEdit(false);
                }
                _fields.RemoveAll(f => f.Right >= ColCount || f.Bottom >= RowCount);
                _topRow = Math.Max(LockRow, Math.Min(_topRow, RowCount - 1));
                _leftCol = Math.Max(LockCol, Math.Min(_leftCol, ColCount - 1));
            }
            _layoutDirty = true;
            Repaint();
        }
        #endregion

        #region options, update and visibility
        /// <summary>
        /// TxActionOption bits. Cell editing is on until opt_CellEdit is cleared.
        /// </summary>
        [Browsable(false)]
        public long ActOptions
        {
            get { return _actOptions; }
            set { _actOptions = value; }
        }

        private bool HasOption(TxActionOption option)
        {
            return (_actOptions & (long)option) != 0;
        }

        [Browsable(false)]
        public TxNextDirection NextDirection { get; set; } = TxNextDirection.dtDown;

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
            {
                _updateCount--;
            }
            if (_updateCount == 0)
            {
                _layoutDirty = true;
                Invalidate();
            }
        }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }

        public override void Refresh()
        {
            // Texts may come from OnGetCellData, so sizes are measured again.
            _layoutDirty = true;
            base.Refresh();
        }

        private void Repaint()
        {
            if (_updateCount == 0)
            {
                Invalidate();
            }
        }

        public bool get_RowVisible(int row)
        {
            return Data.getRowVisible(row);
        }

        public void set_RowVisible(int row, bool value)
        {
            Data.setRowVisible(row, value);
            ocx.Model.OnChanged();
        }

        public bool get_ColVisible(int col)
        {
            return Data.getColVisible(col);
        }

        public void set_ColVisible(int col, bool value)
        {
            Data.setColVisible(col, value);
            ocx.Model.OnChanged();
        }

        /// <summary>
        /// Fixes the columns left of col and the rows above row; the rest scrolls.
        /// </summary>
        public void LockHead(int col, int row)
        {
            Data.LockTopCol = col;
            Data.LockTopRow = row;
            _leftCol = LockCol;
            _topRow = LockRow;
            ocx.Model.OnChanged();
        }

        private int LockCol
        {
            get { return Math.Max(1, Math.Min(Data.ScrollTopCol, ColCount)); }
        }

        private int LockRow
        {
            get { return Math.Max(1, Math.Min(Data.ScrollTopRow, RowCount)); }
        }
        #endregion

        #region editors
        public void SetEditor(int left, int top, int right, int bottom, object editor)
        {
            for (int col = left; col <= right; col++)
            {
                for (int row = top; row <= bottom; row++)
                {
                    _editors[Key(col, row)] = editor;
                }
            }
        }

        public object GetEitor(int col, int row)
        {
            object editor;
            return _editors.TryGetValue(Key(col, row), out editor) ? editor : null;
        }

        /// <summary>
        /// Sets the edit mode of the cells. A tree mode gives them one new, empty tree editor,
        /// which GetEitor returns for each of them.
        /// </summary>
        public void SetEditorMode(int left, int top, int right, int bottom, TxEditMode mode)
        {
            for (int col = left; col <= right; col++)
            {
                for (int row = top; row <= bottom; row++)
                {
                    Data.getCellForChange(col, row).EditMode = (int)mode;
                }
            }
            if (mode == TxEditMode.edtTreePopup)
            {
                SetEditor(left, top, right, bottom, new TreeEditorItems());
            }
        }

        private static long Key(int col, int row)
        {
            return ((long)col << 32) | (uint)row;
        }
        #endregion

        #region current cell, selection and scrolling
        [Browsable(false)]
        public int CurCol
        {
            get { return _curCol; }
        }

        [Browsable(false)]
        public int CurRow
        {
            get { return _curRow; }
        }

        public bool HasCurrent()
        {
            return _curCol >= 0 && _curRow >= 0;
        }

        public void SetCurrent(int col, int row)
        {
            SelectCell(col, row, false);
        }

        public int GetSelectedFieldCount()
        {
            return _fields.Count;
        }

        public GridField GetSelectedField(int index)
        {
            return _fields[index];
        }

        /// <summary>
        /// Moves the current cell to the cell (the top-left of its merged area), asking
        /// BeforeSelectCell first. With addField the cell starts a new selected field beside the
        /// others; otherwise it becomes the only one.
        /// </summary>
        private bool SelectCell(int col, int row, bool addField)
        {
            if (col < 1 || row < 1 || col >= ColCount || row >= RowCount)
            {
                return false;
            }
            CellField f = ocx.Model.FieldOf(col, row);
            col = f.left;
            row = f.top;
            if (!Data.getCellEx(col, row).CanSelect)
            {
                return false;
            }
            if (BeforeSelectCell != null)
            {
                IJQGridViewEvents_BeforeSelectCellEvent before = new IJQGridViewEvents_BeforeSelectCellEvent(col, row, true);
                BeforeSelectCell(this, before);
                if (!before.canSelect)
                {
                    return false;
                }
            }
            EndEdit(true);
            _curCol = col;
            _curRow = row;
            if (!addField)
            {
                _fields.Clear();
            }
            _fields.Add(new Field(f.left, f.top, f.right, f.bottom));
            ScrollIntoView(col, row);
            if (AfterSelectCell != null)
            {
                AfterSelectCell(this, new IJQGridViewEvents_AfterSelectCellEvent(col, row));
            }
            Repaint();
            return true;
        }

        /// <summary>
        /// Steps from the current cell over hidden lines, merged parts and cells that cannot be
        /// selected, and selects the first cell found.
        /// </summary>
        private void Move(int dCol, int dRow)
        {
            if (!HasCurrent())
            {
                for (int row = 1; row < RowCount; row++)
                {
                    for (int col = 1; col < ColCount; col++)
                    {
                        if (RowH(row) > 0 && ColW(col) > 0 && SelectCell(col, row, false))
                        {
                            return;
                        }
                    }
                }
                return;
            }
            CellField f = ocx.Model.FieldOf(_curCol, _curRow);
            int c = dCol > 0 ? f.right : _curCol;
            int r = dRow > 0 ? f.bottom : _curRow;
            while (true)
            {
                c += dCol;
                r += dRow;
                if (c < 1 || r < 1 || c >= ColCount || r >= RowCount)
                {
                    return;
                }
                if (ColW(c) == 0 || RowH(r) == 0)
                {
                    continue;
                }
                CellField g = ocx.Model.FieldOf(c, r);
                if (g.left == _curCol && g.top == _curRow)
                {
                    continue;
                }
                if (SelectCell(c, r, false))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// First scrolling row shown below the locked rows.
        /// </summary>
        [Browsable(false)]
        public int TopRow
        {
            get { return _topRow; }
            set
            {
                int top = Math.Max(LockRow, Math.Min(value, RowCount - 1));
                if (top == _topRow)
                {
                    return;
                }
                EndEdit(true);
                _topRow = top;
                UpdateScrollBars();
                Repaint();
                if (AfterRowScroll != null)
                {
                    AfterRowScroll(this, new IJQGridViewEvents_AfterRowScrollEvent());
                }
            }
        }

        /// <summary>
        /// First scrolling column shown right of the locked columns.
        /// </summary>
        [Browsable(false)]
        public int LeftCol
        {
            get { return _leftCol; }
            set
            {
                int left = Math.Max(LockCol, Math.Min(value, ColCount - 1));
                if (left == _leftCol)
                {
                    return;
                }
                EndEdit(true);
                _leftCol = left;
                UpdateScrollBars();
                Repaint();
                if (AfterColScroll != null)
                {
                    AfterColScroll(this, new IJQGridViewEvents_AfterColScrollEvent());
                }
            }
        }

        private void ScrollIntoView(int col, int row)
        {
            EnsureLayout();
            if (row >= LockRow)
            {
                // The lowest top row that still shows the whole row, but never below the row.
                int top = row;
                int used = RowH(row);
                while (top - 1 >= Math.Min(_topRow, row) && top - 1 >= LockRow && used + RowH(top - 1) <= AreaHeight - FrozenHeight)
                {
                    top--;
                    used += RowH(top);
                }
                TopRow = row < _topRow ? row : Math.Max(_topRow, top);
            }
            if (col >= LockCol)
            {
                int left = col;
                int used = ColW(col);
                while (left - 1 >= Math.Min(_leftCol, col) && left - 1 >= LockCol && used + ColW(left - 1) <= AreaWidth - FrozenWidth)
                {
                    left--;
                    used += ColW(left);
                }
                LeftCol = col < _leftCol ? col : Math.Max(_leftCol, left);
            }
        }

        private void UpdateScrollBars()
        {
            _vScroll.Minimum = LockRow;
            _vScroll.Maximum = Math.Max(LockRow, RowCount - 1);
            _vScroll.LargeChange = 1;
            _vScroll.Value = Math.Max(_vScroll.Minimum, Math.Min(_topRow, _vScroll.Maximum));
            _hScroll.Minimum = LockCol;
            _hScroll.Maximum = Math.Max(LockCol, ColCount - 1);
            _hScroll.LargeChange = 1;
            _hScroll.Value = Math.Max(_hScroll.Minimum, Math.Min(_leftCol, _hScroll.Maximum));
        }
        #endregion

        #region geometry
        private int AreaWidth
        {
            get { return Math.Max(0, ClientSize.Width - _vScroll.Width); }
        }

        private int AreaHeight
        {
            get { return Math.Max(0, ClientSize.Height - _hScroll.Height); }
        }

        private int ColW(int col)
        {
            return Data.getColVisible(col) ? Math.Max(0, Data.getColWidths(col)) : 0;
        }

        private int RowH(int row)
        {
            EnsureLayout();
            return row < _rowHeights.Length ? _rowHeights[row] : 0;
        }

        private int FrozenWidth
        {
            get { return ColX(LockCol); }
        }

        private int FrozenHeight
        {
            get { return RowY(LockRow); }
        }

        /// <summary>
        /// Left of the column in client coordinates; scrolled-out columns lie under the locked ones.
        /// </summary>
        private int ColX(int col)
        {
            int lockCol = LockCol;
            int x = 0;
            for (int c = 0; c < Math.Min(col, lockCol); c++)
            {
                x += ColW(c);
            }
            if (col <= lockCol)
            {
                return x;
            }
            for (int c = _leftCol; c < col; c++)
            {
                x += ColW(c);
            }
            for (int c = col; c < _leftCol; c++)
            {
                x -= ColW(c);
            }
            return x;
        }

        private int RowY(int row)
        {
            int lockRow = LockRow;
            int y = 0;
            for (int r = 0; r < Math.Min(row, lockRow); r++)
            {
                y += RowH(r);
            }
            if (row <= lockRow)
            {
                return y;
            }
            for (int r = _topRow; r < row; r++)
            {
                y += RowH(r);
            }
            for (int r = row; r < _topRow; r++)
            {
                y -= RowH(r);
            }
            return y;
        }

        private Rectangle FieldRect(CellField f)
        {
            int width = 0;
            for (int c = f.left; c <= f.right; c++)
            {
                width += ColW(c);
            }
            int height = 0;
            for (int r = f.top; r <= f.bottom; r++)
            {
                height += RowH(r);
            }
            return new Rectangle(ColX(f.left), RowY(f.top), width, height);
        }

        /// <summary>
        /// The cell under a client point, merged parts not expanded.
        /// </summary>
        private bool HitCell(int x, int y, out int col, out int row)
        {
            col = HitLine(x, AreaWidth, FrozenWidth, LockCol, _leftCol, ColCount, ColW);
            row = HitLine(y, AreaHeight, FrozenHeight, LockRow, _topRow, RowCount, RowH);
            return col >= 0 && row >= 0;
        }

        private static int HitLine(int pos, int area, int frozen, int lockIndex, int first, int count, Func<int, int> size)
        {
            if (pos < 0 || pos >= area)
            {
                return -1;
            }
            int start = 0;
            int index = 0;
            if (pos >= frozen)
            {
                start = frozen;
                index = first;
            }
            for (; index < count && (pos >= frozen || index < lockIndex); index++)
            {
                int end = start + size(index);
                if (pos < end)
                {
                    return index;
                }
                start = end;
            }
            return -1;
        }

        /// <summary>
        /// Finds the cell under a client point, for drops and hit tests by the caller.
        /// </summary>
        public bool CalcHitInfo(int x, int y, ref int col, ref int row)
        {
            int c, r;
            if (!HitCell(x, y, out c, out r))
            {
                return false;
            }
            col = c;
            row = r;
            return true;
        }

        /// <summary>
        /// Row heights, auto-sized rows grown to their wrapped text.
        /// </summary>
        private void EnsureLayout()
        {
            if (!_layoutDirty)
            {
                return;
            }
            _layoutDirty = false;
            GridData data = Data;
            int[] heights = new int[data.RowCount];
            _rowHeights = heights;
            for (int row = 0; row < heights.Length; row++)
            {
                if (!data.getRowVisible(row))
                {
                    continue;
                }
                int height = Math.Max(0, data.getRowHeights(row));
                if (data.getRowAutoSize(row))
                {
                    for (int col = 0; col < data.ColCount; col++)
                    {
                        int width = ColW(col);
                        if (width == 0)
                        {
                            continue;
                        }
                        GridCell cell = data.getCellEx(col, row);
                        string text = ShowTextOf(col, row, cell);
                        if (string.IsNullOrEmpty(text))
                        {
                            continue;
                        }
                        TextFormatFlags flags = TextFormatFlags.NoPrefix | (cell.WrapLine ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
                        Size size = TextRenderer.MeasureText(text, FontOf(cell), new Size(Math.Max(1, width - 4), int.MaxValue), flags);
                        height = Math.Max(height, size.Height + 4);
                    }
                }
                heights[row] = height;
            }
            UpdateScrollBars();
        }
        #endregion

        #region texts
        /// <summary>
        /// The cell's data: what OnGetCellData hands back when a handler takes it, else the stored
        /// data.
        /// </summary>
        private string DataOf(int col, int row, out bool fromEvent)
        {
            fromEvent = false;
            if (OnGetCellData != null)
            {
                IJQGridViewEvents_OnGetCellDataEvent e = new IJQGridViewEvents_OnGetCellDataEvent(col, row, false);
                string data = OnGetCellData(this, e);
                if (e.handled)
                {
                    fromEvent = true;
                    return data;
                }
            }
            return Data.getCellData(col, row);
        }

        /// <summary>
        /// The text painted in the cell: its data under the cell's format, as OnConvertShowText
        /// leaves it.
        /// </summary>
        private string ShowTextOf(int col, int row, GridCell cell)
        {
            bool fromEvent;
            string data = DataOf(col, row, out fromEvent);
            string show = fromEvent ? data : cell.ShowText;
            if (OnConvertShowText != null)
            {
                IJQGridViewEvents_OnConvertShowTextEvent e = new IJQGridViewEvents_OnConvertShowTextEvent(col, row, data, show);
                OnConvertShowText(this, e);
                show = e.show;
            }
            return show;
        }

        private static string ColName(int col)
        {
            StringBuilder name = new StringBuilder();
            for (int n = col; n > 0; n = (n - 1) / 26)
            {
                name.Insert(0, (char)('A' + (n - 1) % 26));
            }
            return name.ToString();
        }

        private Font FontOf(GridCell cell)
        {
            FontStyle style = (cell.FontBold ? FontStyle.Bold : FontStyle.Regular) | (cell.FontItalic ? FontStyle.Italic : FontStyle.Regular)
                | (cell.FontUnderLine ? FontStyle.Underline : FontStyle.Regular) | (cell.FontStrikeOut ? FontStyle.Strikeout : FontStyle.Regular);
            string name = string.IsNullOrEmpty(cell.FontName) ? Font.FontFamily.Name : cell.FontName;
            float size = cell.FontSize > 0 ? cell.FontSize : Font.Size;
            string key = name + "/" + size + "/" + (int)style;
            Font font;
            if (!_fonts.TryGetValue(key, out font))
            {
                font = new Font(name, size, style);
                _fonts.Add(key, font);
            }
            return font;
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLayout();
            Graphics g = e.Graphics;
            int frozenWidth = FrozenWidth;
            int frozenHeight = FrozenHeight;
            int lockCol = LockCol;
            int lockRow = LockRow;
            // Four zones: locked corner, locked rows, locked columns and the scrolling part.
            for (int zr = 0; zr < 2; zr++)
            {
                for (int zc = 0; zc < 2; zc++)
                {
                    Rectangle zone = Rectangle.FromLTRB(zc == 0 ? 0 : frozenWidth, zr == 0 ? 0 : frozenHeight,
                        zc == 0 ? Math.Min(frozenWidth, AreaWidth) : AreaWidth, zr == 0 ? Math.Min(frozenHeight, AreaHeight) : AreaHeight);
                    if (zone.Width <= 0 || zone.Height <= 0)
                    {
                        continue;
                    }
                    g.SetClip(zone);
                    HashSet<long> painted = new HashSet<long>();
                    for (int row = zr == 0 ? 0 : _topRow; row < RowCount && (zr == 0 ? row < lockRow : RowY(row) < zone.Bottom); row++)
                    {
                        if (RowH(row) == 0)
                        {
                            continue;
                        }
                        for (int col = zc == 0 ? 0 : _leftCol; col < ColCount && (zc == 0 ? col < lockCol : ColX(col) < zone.Right); col++)
                        {
                            if (ColW(col) == 0)
                            {
                                continue;
                            }
                            CellField f = ocx.Model.FieldOf(col, row);
                            if (painted.Add(Key(f.left, f.top)))
                            {
                                PaintCell(g, f);
                            }
                        }
                    }
                    PaintSelection(g);
                }
            }
            g.ResetClip();
            base.OnPaint(e);
        }

        private void PaintCell(Graphics g, CellField f)
        {
            Rectangle rect = FieldRect(f);
            GridCell cell = Data.getCellEx(f.left, f.top);
            bool head = f.left == 0 || f.top == 0;
            DrawCell draw = new DrawCell(f.left, f.top, (TxCellBGStyle)cell.BackStyle, (uint)cell.BackColor, (uint)cell.FontColor);
            if (BeforeDrawCell != null)
            {
                BeforeDrawCell(this, new IJQGridViewEvents_BeforeDrawCellEvent(draw));
            }
            int backStyle = (int)draw.BackStyle;
            Color back = backStyle == BackStyles.Auto || backStyle == BackStyles.Clear
                ? (head ? SystemColors.Control : SystemColors.Window)
                : GridColors.ToColor((int)draw.BackColor, SystemColors.Window);
            using (SolidBrush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, rect);
            }

            string text = ShowTextOf(f.left, f.top, cell);
            if (string.IsNullOrEmpty(text) && head && !(f.left == 0 && f.top == 0))
            {
                text = f.top == 0 ? ColName(f.left) : f.top.ToString();
            }
            if (!string.IsNullOrEmpty(text))
            {
                double number;
                int horz = cell.HorzAlign;
                if (horz == TextAlignments.Auto)
                {
                    horz = head ? TextAlignments.Center : double.TryParse(text, out number) ? TextAlignments.Back : TextAlignments.Fore;
                }
                TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis
                    | (cell.WrapLine ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine)
                    | (horz == TextAlignments.Back ? TextFormatFlags.Right : horz == TextAlignments.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left)
                    | (cell.VertAlign == TextAlignments.Fore ? TextFormatFlags.Top : cell.VertAlign == TextAlignments.Back ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter);
                int indent = Math.Max(0, cell.Indent) * 8;
                Rectangle textRect = Rectangle.FromLTRB(rect.Left + 2 + indent, rect.Top + 1, rect.Right - 2, rect.Bottom - 1);
                TextRenderer.DrawText(g, text, FontOf(cell), textRect, GridColors.ToColor((int)draw.FontColor, SystemColors.WindowText), flags);
            }

            // Each cell draws its right and bottom edge; the left and top ones belong to its
            // neighbours.
            GridCell right = Data.getCellEx(f.right, f.top);
            GridCell bottom = Data.getCellEx(f.left, f.bottom);
            PaintEdge(g, right.REdgeStyle, right.REdgeColor, head, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            PaintEdge(g, bottom.BEdgeStyle, bottom.BEdgeColor, head, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
        }

        private static void PaintEdge(Graphics g, int style, int color, bool head, int x1, int y1, int x2, int y2)
        {
            if (style == EdgeStyles.None)
            {
                return;
            }
            if (style == EdgeStyles.Auto)
            {
                using (Pen pen = new Pen(head ? SystemColors.ControlDark : Color.LightGray))
                {
                    g.DrawLine(pen, x1, y1, x2, y2);
                }
                return;
            }
            int width = style >= EdgeStyles.Strong ? 3 : style >= EdgeStyles.Thick ? 2 : 1;
            using (Pen pen = new Pen(GridColors.ToColor(color, Color.Black), width))
            {
                if (style == EdgeStyles.SingleDash || style == EdgeStyles.ThickDash || style == EdgeStyles.DoubleDash || style == EdgeStyles.StrongDash)
                {
                    pen.DashStyle = DashStyle.Dash;
                }
                else if (style == EdgeStyles.SingleDot || style == EdgeStyles.ThickDot || style == EdgeStyles.DoubleDot || style == EdgeStyles.StrongDot)
                {
                    pen.DashStyle = DashStyle.Dot;
                }
                else if (style == EdgeStyles.SingleDashDot)
                {
                    pen.DashStyle = DashStyle.DashDot;
                }
                else if (style == EdgeStyles.SingleDashDotDot)
                {
                    pen.DashStyle = DashStyle.DashDotDot;
                }
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        private void PaintSelection(Graphics g)
        {
            using (SolidBrush shade = new SolidBrush(Color.FromArgb(48, SystemColors.Highlight)))
            {
                foreach (Field f in _fields)
                {
                    if (f.Left != f.Right || f.Top != f.Bottom)
                    {
                        g.FillRectangle(shade, FieldRect(new CellField(f.Left, f.Top, f.Right, f.Bottom)));
                    }
                }
            }
            if (HasCurrent())
            {
                Rectangle rect = FieldRect(ocx.Model.FieldOf(_curCol, _curRow));
                using (Pen pen = new Pen(SystemColors.Highlight, 2))
                {
                    g.DrawRectangle(pen, rect.Left + 1, rect.Top + 1, rect.Width - 2, rect.Height - 2);
                }
            }
        }
        #endregion

        #region editing
        /// <summary>
        /// Whether a cell editor is open. Setting false closes it and keeps what was typed.
        /// </summary>
        [Browsable(false)]
        public bool Editing
        {
            get { return _editor != null; }
            set
            {
                if (value)
                {
                    BeginEdit(null);
                }
                else
                {
                    EndEdit(true);
                }
            }
        }

        private bool CanEdit(int col, int row)
        {
            GridCell cell = Data.getCellEx(col, row);
            return HasOption(TxActionOption.opt_CellEdit) && cell.CanModify && cell.CanInput;
        }

        /// <summary>
        /// Opens an editor on the current cell, with the text OnGetEditData gives (the cell's
        /// data by default), or with typed when the edit starts by typing.
        /// </summary>
        private void BeginEdit(string typed)
        {
            if (_editor != null || !HasCurrent() || !CanEdit(_curCol, _curRow))
            {
                return;
            }
            int col = _curCol;
            int row = _curRow;
            bool fromEvent;
            IJQGridViewEvents_OnGetEditDataEvent e = new IJQGridViewEvents_OnGetEditDataEvent(col, row, DataOf(col, row, out fromEvent));
            if (OnGetEditData != null)
            {
                OnGetEditData(this, e);
            }
            ScrollIntoView(col, row);
            GridCell cell = Data.getCellEx(col, row);
            Rectangle rect = FieldRect(ocx.Model.FieldOf(col, row));
            TreeEditorItems tree = GetEitor(col, row) as TreeEditorItems;
            Control editor;
            if (tree != null && tree.TotalCount > 0)
            {
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                foreach (KeyValuePair<string, int> item in tree.Walk())
                {
                    combo.Items.Add(new TreeItem(item.Key, item.Value));
                    if (item.Key == e.data)
                    {
                        combo.SelectedIndex = combo.Items.Count - 1;
                    }
                }
                if (tree.ShowLineCount > 0)
                {
                    combo.MaxDropDownItems = tree.ShowLineCount;
                }
                if (tree.ListCharCount > 0)
                {
                    combo.DropDownWidth = Math.Max(rect.Width, tree.ListCharCount * TextRenderer.MeasureText("0", Font).Width);
                }
                combo.SelectionChangeCommitted += delegate { EndEdit(true); };
                editor = combo;
            }
            else
            {
                TextBox box = new TextBox();
                box.BorderStyle = BorderStyle.None;
                box.Multiline = cell.WrapLine;
                box.Text = typed ?? e.data;
                editor = box;
            }
            editor.Font = FontOf(cell);
            editor.Bounds = Rectangle.FromLTRB(rect.Left + 2, rect.Top + 2, Math.Max(rect.Left + 4, rect.Right - 2), Math.Max(rect.Top + 4, rect.Bottom - 2));
            editor.KeyDown += EditorKeyDown;
            editor.Leave += delegate { EndEdit(true); };
            _editCol = col;
            _editRow = row;
            _editText = e.data;
            _editor = editor;
            Controls.Add(editor);
            editor.Focus();
            TextBox text = editor as TextBox;
            if (text != null)
            {
                text.SelectionStart = text.TextLength;
            }
        }

        /// <summary>
        /// Closes the editor; with commit a changed text goes to the cell through OnSetCellData.
        /// </summary>
        private void EndEdit(bool commit)
        {
            if (_editor == null || _ending)
            {
                return;
            }
            _ending = true;
            try
            {
                Control editor = _editor;
                ComboBox combo = editor as ComboBox;
                string text = combo != null ? (combo.SelectedItem == null ? _editText : ((TreeItem)combo.SelectedItem).Text) : editor.Text;
                bool hadFocus = editor.ContainsFocus;
                _editor = null;
                if (hadFocus)
                {
                    Focus();
                }
                Controls.Remove(editor);
                editor.Dispose();
                if (commit && text != (_editText ?? string.Empty))
                {
                    SetCellText(_editCol, _editRow, text);
                }
            }
            finally
            {
                _ending = false;
            }
        }

        /// <summary>
        /// Offers the text to OnSetCellData, which may change it; unless a handler marks it
        /// handled, the cell stores it.
        /// </summary>
        private void SetCellText(int col, int row, string text)
        {
            IJQGridViewEvents_OnSetCellDataEvent e = new IJQGridViewEvents_OnSetCellDataEvent(col, row, text, false);
            if (OnSetCellData != null)
            {
                OnSetCellData(this, e);
            }
            if (!e.handled)
            {
                Data.setCellData(col, row, e.data);
            }
            _layoutDirty = true;
            Repaint();
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (RaiseKeyDown(e))
            {
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                EndEdit(false);
            }
            else if (e.KeyCode == Keys.Enter && !e.Alt && !(e.Control && sender is TextBox && ((TextBox)sender).Multiline))
            {
                e.SuppressKeyPress = true;
                EndEdit(true);
                if (HasOption(TxActionOption.opt_EnterMoveEnable))
                {
                    MoveNext();
                }
            }
        }

        private void MoveNext()
        {
            switch (NextDirection)
            {
                case TxNextDirection.dtNext: Move(1, 0); break;
                case TxNextDirection.dtPrior: Move(-1, 0); break;
                case TxNextDirection.dtUp: Move(0, -1); break;
                default: Move(0, 1); break;
            }
        }
        #endregion

        #region keyboard and mouse
        /// <summary>
        /// Raises OnKeyDown; a handler that sets key to 0 takes the key.
        /// </summary>
        private bool RaiseKeyDown(KeyEventArgs e)
        {
            if (OnKeyDown == null)
            {
                return false;
            }
            IJQGridViewEvents_OnKeyDownEvent key = new IJQGridViewEvents_OnKeyDownEvent((short)e.KeyValue);
            OnKeyDown(this, key);
            if (key.key == 0)
            {
                e.Handled = e.SuppressKeyPress = true;
                return true;
            }
            return false;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Enter:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            if (RaiseKeyDown(e))
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Left: Move(-1, 0); break;
                case Keys.Right: Move(1, 0); break;
                case Keys.Up: Move(0, -1); break;
                case Keys.Down: Move(0, 1); break;
                case Keys.Enter:
                case Keys.F2:
                    BeginEdit(null);
                    break;
                case Keys.C:
                    if (e.Control)
                    {
                        Copy();
                    }
                    return;
                case Keys.V:
                    if (e.Control)
                    {
                        Paste();
                    }
                    return;
                default:
                    return;
            }
            e.Handled = true;
        }

        private void GridKeyPress(object sender, KeyPressEventArgs e)
        {
            if (_editor == null && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                BeginEdit(e.KeyChar.ToString());
            }
        }

        /// <summary>
        /// Copies the data of the first selected field, tab and line separated.
        /// </summary>
        private void Copy()
        {
            if (_fields.Count == 0)
            {
                return;
            }
            if (BeforeCopy != null)
            {
                BeforeCopy(this, new IJQGridViewEvents_BeforeCopyEvent());
            }
            Field f = _fields[0];
            StringBuilder text = new StringBuilder();
            for (int row = f.Top; row <= f.Bottom; row++)
            {
                for (int col = f.Left; col <= f.Right; col++)
                {
                    bool fromEvent;
                    text.Append(DataOf(col, row, out fromEvent));
                    if (col < f.Right)
                    {
                        text.Append('\t');
                    }
                }
                text.Append("\r\n");
            }
            Clipboard.SetText(text.ToString());
            if (AfterCopy != null)
            {
                AfterCopy(this, new IJQGridViewEvents_AfterCopyEvent());
            }
        }

        /// <summary>
        /// Pastes tab and line separated text from the current cell on, into the cells that may
        /// be edited.
        /// </summary>
        private void Paste()
        {
            if (!HasCurrent() || !Clipboard.ContainsText())
            {
                return;
            }
            string[] lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            if (BeforePaste != null)
            {
                BeforePaste(this, new IJQGridViewEvents_BeforePasteEvent());
            }
            for (int i = 0; i < lines.Length && _curRow + i < RowCount; i++)
            {
                string[] values = lines[i].Split('\t');
                for (int j = 0; j < values.Length && _curCol + j < ColCount; j++)
                {
                    if (CanEdit(_curCol + j, _curRow + i))
                    {
                        SetCellText(_curCol + j, _curRow + i, values[j]);
                    }
                }
            }
            if (AfterPaste != null)
            {
                AfterPaste(this, new IJQGridViewEvents_AfterPasteEvent());
            }
        }

        /// <summary>
        /// The column whose right border in the header row, or the row whose bottom border in
        /// the header column, is within 3 pixels of the point, when resizing is allowed.
        /// </summary>
        private void HitBorder(int x, int y, out int col, out int row)
        {
            col = -1;
            row = -1;
            int c, r;
            if (!HitCell(x, y, out c, out r))
            {
                return;
            }
            if (r == 0 && HasOption(TxActionOption.opt_AllowColAdjust))
            {
                for (int i = Math.Max(1, c - 1); i <= c; i++)
                {
                    if (Math.Abs(ColX(i) + ColW(i) - x) <= 3)
                    {
                        col = i;
                    }
                }
            }
            if (c == 0 && HasOption(TxActionOption.opt_AllowRowAdjust))
            {
                for (int i = Math.Max(1, r - 1); i <= r; i++)
                {
                    if (Math.Abs(RowY(i) + RowH(i) - y) <= 3)
                    {
                        row = i;
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            HitBorder(e.X, e.Y, out _resizeCol, out _resizeRow);
            if (_resizeCol >= 0 || _resizeRow >= 0)
            {
                return;
            }
            int col, row;
            if (HitCell(e.X, e.Y, out col, out row) && SelectCell(col, row, (ModifierKeys & Keys.Control) != 0))
            {
                _selecting = true;
                _anchorCol = _curCol;
                _anchorRow = _curRow;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_resizeCol >= 0)
            {
                Data.setColWidths(_resizeCol, Math.Max(4, e.X - ColX(_resizeCol)));
                Repaint();
                return;
            }
            if (_resizeRow >= 0)
            {
                Data.setRowHeights(_resizeRow, Math.Max(4, e.Y - RowY(_resizeRow)));
                _layoutDirty = true;
                Repaint();
                return;
            }
            int col, row;
            if (_selecting && _fields.Count > 0 && HitCell(e.X, e.Y, out col, out row) && col > 0 && row > 0)
            {
                CellField end = ocx.Model.FieldOf(col, row);
                CellField start = ocx.Model.FieldOf(_anchorCol, _anchorRow);
                _fields[_fields.Count - 1] = new Field(Math.Min(start.left, end.left), Math.Min(start.top, end.top),
                    Math.Max(start.right, end.right), Math.Max(start.bottom, end.bottom));
                Repaint();
                return;
            }
            int borderCol, borderRow;
            HitBorder(e.X, e.Y, out borderCol, out borderRow);
            Cursor = borderCol >= 0 ? Cursors.VSplit : borderRow >= 0 ? Cursors.HSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_resizeCol >= 0 || _resizeRow >= 0)
            {
                _resizeCol = _resizeRow = -1;
                ocx.Model.OnChanged();
            }
            _selecting = false;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int col, row;
            if (HitCell(e.X, e.Y, out col, out row) && HasCurrent())
            {
                CellField f = ocx.Model.FieldOf(col, row);
                if (f.left == _curCol && f.top == _curRow)
                {
                    BeginEdit(null);
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            TopRow = _topRow - e.Delta / 120 * 3;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Font font in _fonts.Values)
                {
                    font.Dispose();
                }
                _fonts.Clear();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The cell BeforeDrawCell hands out: changes to it colour this painting only.
        /// </summary>
        private sealed class DrawCell : IJQGridCell
        {
            internal DrawCell(int col, int row, TxCellBGStyle backStyle, uint backColor, uint fontColor)
            {
                ColNum = col;
                RowNum = row;
                BackStyle = backStyle;
                BackColor = backColor;
                FontColor = fontColor;
            }

            public int ColNum { get; private set; }
            public int RowNum { get; private set; }
            public TxCellBGStyle BackStyle { get; set; }
            public uint BackColor { get; set; }
            public uint FontColor { get; set; }
        }

        private sealed class TreeItem
        {
            internal TreeItem(string text, int depth)
            {
                Text = text;
                Depth = depth;
            }

            internal string Text { get; private set; }
            internal int Depth { get; private set; }

            public override string ToString()
            {
                return new string(' ', Depth * 4) + Text;
            }
        }
    }

    /// <summary>
    /// Colours of the grid format: 0x00BBGGRR, or a system colour number with the top bit set.
    /// </summary>
    internal static class GridColors
    {
        private static readonly Color[] SystemColorTable =
        {
            SystemColors.ScrollBar, SystemColors.Desktop, SystemColors.ActiveCaption, SystemColors.InactiveCaption,
            SystemColors.Menu, SystemColors.Window, SystemColors.WindowFrame, SystemColors.MenuText,
            SystemColors.WindowText, SystemColors.ActiveCaptionText, SystemColors.ActiveBorder, SystemColors.InactiveBorder,
            SystemColors.AppWorkspace, SystemColors.Highlight, SystemColors.HighlightText, SystemColors.Control,
            SystemColors.ControlDark, SystemColors.GrayText, SystemColors.ControlText, SystemColors.InactiveCaptionText,
            SystemColors.ControlLightLight, SystemColors.ControlDarkDark, SystemColors.ControlLight, SystemColors.InfoText,
            SystemColors.Info,
        };

        internal static Color ToColor(int value, Color fallback)
        {
            if (value < 0)
            {
                int index = value & 0xFF;
                return index < SystemColorTable.Length ? SystemColorTable[index] : fallback;
            }
            return Color.FromArgb(value & 0xFF, (value >> 8) & 0xFF, (value >> 16) & 0xFF);
        }
    }
}
