/*
 * Binds a form's fixed and floating (repeating) regions to a grid control, and routes every cell
 * read, write, display and selection through record-info objects found by the key each cell
 * carries in its CellScript. Load runs in a fixed order: reset the region manager and caches,
 * build the layout and record markers, attach the form data, then start background loading. Pages
 * from that loading arrive through LoadData and are attached lazily by GetRecInfo. Floating
 * records are marked in hidden column 0, or in hidden row 0 when any region runs by column.
 * Inserts and deletes copy or remove whole lines while keeping region offsets in step, and a
 * derived class must supply the layout lookups through virtual hooks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using AxJQGridViewControl;
using JQGridViewControl;
using CaltaFen.ROL.UI.Controls.Grid;
using System.Windows.Forms;
using CaltaFen.JavaLib.src.exportTool.writer;
using CaltaFen.JavaLib.src.grid;
using com.miletra.grid;
using CaltaFen.JavaLib.src.grid.convertor;
using System.IO;
using CaltaFen.ROL.Client.GridEditor.backgroundLoader;
using CaltaFen.ROL.Client.Public;
using com.miletra.text.chinese;

namespace CaltaFen.ROL.Client.GridEditor
{
    /// <summary>
    /// Grid editor for one form at a time. The constructor is protected and the layout lookups
    /// throw NotSupportedException here, so it works only through a derived class that supplies
    /// region infos, link positions and link ids. Most methods branch on _isColDir: the same logic
    /// runs either on rows with markers in column 0, or on columns with markers in row 0.
    /// </summary>
    public class InputGridEditor : IInputGridEditor
    {
        /// <summary>
        /// The grid control. Its GetCell, GetCells, SetCurrent and LockHead take the column before
        /// the row, which is why many calls here pass (col, row) while the public methods of this
        /// class take (row, col).
        /// </summary>
        protected readonly AxJQGridView _gridView;
        /// <summary>
        /// Floating-record data delivered by background loading, keyed by GetFloadDataKey as region
        /// id, a dash and the record index. Entries are only added, never replaced, and ClearCache
        /// empties it on each Load. A record marked as loading picks up its entry the next time
        /// GetRecInfo, show-text conversion or deletion looks at it.
        /// </summary>
        protected readonly Dictionary<string, FormDataFloadRegionData> _floadDataFinder;
        /// <summary>
        /// Holds the extended region infos and shifts their extents when lines are added or removed
        /// (FixAddRows, FixDelRows). It is built with LoadData as its loader, so background pages
        /// come back through that method.
        /// </summary>
        private readonly RegionMgr _regionMgr;
        /// <summary>
        /// The form passed to the last Load. After loading, each floating region collection in its
        /// Fload part holds only changed records, which the edit and delete handlers add with an
        /// Update, Append or Delete state.
        /// </summary>
        private FormData _formData;
        private bool _hasFloatData;
        /// <summary>
        /// ls_Loading while Load runs. The cell-data and show-text callbacks return early in that
        /// state, so the grid doesn't read records that are still being built.
        /// </summary>
        private LoadStatus _loadStatus;
        private bool _dataWritable;
        private int _offsetRow;
        private int _offsetCol;
        /// <summary>
        /// True once any floating region has RecDir 2. Records then run across columns, each
        /// column's marker sits in hidden row 0, and record lines are counted by column index
        /// instead of row index.
        /// </summary>
        private bool _isColDir;

        /// <summary>
        /// Record infos by key. A cell's CellScript holds the key, so clearing or moving a
        /// CellScript detaches or moves the cell's record.
        /// </summary>
        private readonly Dictionary<string, RecInfoImpl> _recInfoFinder;
        /// <summary>
        /// Original colors of highlighted cells, keyed "row-col" with the value
        /// "fontColor-backColor" as decimal numbers, so ClearColor can restore them. Only the first
        /// save for a cell is kept, so repeated highlights still restore the colors from before any
        /// highlight.
        /// </summary>
        private readonly Dictionary<string, string> _colorCache;
        /// <summary>
        /// Id returned by the region manager's BackLoad for the current load. LoadData stops
        /// storing a page as soon as its task id differs, so pages from a load started before a
        /// newer Load are dropped.
        /// </summary>
        private string _curBackLoadTaskId;
        /// <summary>
        /// Nesting depth of BeginGridUpdate and EndGridUpdate calls.
        /// </summary>
        private int _gridUpdateCount;
        public event AfterLoadFormStyle AfterLoadFormStyle;
        public event BeforeLoadFormData BeforeLoadFormData;
        public event AfterLoadFormStyle AfterLoadFormData;
        public event OnBackLoadError OnBackLoadError;
        public event AfterDataChange AfterDataChange;
        public event BeforeSelectCell BeforeSelectCell;
        public event AfterSelectCell AfterSelectCell;

        #region 公共属性
        public AxJQGridView GridView { get { return this._gridView; } }
        public FormData FormData { get { return this._formData; } }
        public bool HasFloatData { get { return this._hasFloatData; } }
        /// <summary>
        /// Null when there is no grid or no current cell; otherwise the cell at the grid's current
        /// column and row, without resolving merges.
        /// </summary>
        public JQGridCell CurCell
        {
            get
            {
                if (_gridView == null || !_gridView.HasCurrent())
                {
                    return null;
                }
                return _gridView.GridData.GetCell(_gridView.CurCol, _gridView.CurRow);
            }
        }
        public LoadStatus LoadStatus { get { return _loadStatus; } }
        /// <summary>
        /// Maps the grid's Enter-key direction to the editor's enum and back. Reading an unmapped
        /// grid value gives ed_Right, and setting a value outside the four cases leaves the grid
        /// unchanged.
        /// </summary>
        public EnterDirection EnterDirection
        {
            get
            {
                switch (_gridView.NextDirection)
                {
                    case TxNextDirection.tx_Left:
                        return EnterDirection.ed_Left;
                    case TxNextDirection.tx_Up:
                        return EnterDirection.ed_Up;
                    case TxNextDirection.tx_Right:
                        return EnterDirection.ed_Right;
                    case TxNextDirection.tx_Down:
                        return EnterDirection.ed_Down;
                    default:
                        return EnterDirection.ed_Right;
                }
            }
            set
            {
                switch (value)
                {
                    case EnterDirection.ed_Right:
                        _gridView.NextDirection = TxNextDirection.tx_Right;
                        break;

                    case EnterDirection.ed_Down:
                        _gridView.NextDirection = TxNextDirection.tx_Down;
                        break;

                    case EnterDirection.ed_Left:
                        _gridView.NextDirection = TxNextDirection.tx_Left;
                        break;

                    case EnterDirection.ed_Up:
                        _gridView.NextDirection = TxNextDirection.tx_Up;
                        break;
                }
            }
        }

        public bool Editing
        {
            get
            {
                return _gridView.Editing;
            }
            set
            {
                _gridView.Editing = value;
            }
        }
        /// <summary>
        /// Toggling the opt_CellEdit bit keeps the grid's in-place editing in step with the flag.
        /// OnSetCellData also refuses every write while it is false, and a failed delete sets it to
        /// false to stop further edits.
        /// </summary>
        public bool DataWritable
        {
            get
            {
                return _dataWritable;
            }
            set
            {
                if (value)
                {
                    _gridView.ActOptions |= (long)TxActionOption.opt_CellEdit;
                }
                else
                {
                    _gridView.ActOptions &= (~(long)TxActionOption.opt_CellEdit);
                }
                _dataWritable = value;
            }
        }
        /// <summary>
        /// Only matters for cells whose link id is empty: there OnSetCellData leaves handled as the
        /// inverse of this flag, so the grid stores the typed value itself only when this is true.
        /// </summary>
        public bool PropWritable { get; set; }
        /// <summary>
        /// Set true after any accepted edit, insert or delete; nothing in this class clears it.
        /// </summary>
        public bool DataModified { get; set; }
        /// <summary>
        /// Set by AfterSelectCell to the selected cell's region and link; both are empty strings
        /// when the cell isn't a data cell.
        /// </summary>
        public string CurrRegionId { get; set; }
        public string CurrLinkId { get; set; }

        public bool IsColFloat
        {
            get
            {
                return this._isColDir;
            }
        }
        #endregion

        /// <summary>
        /// The caches are created before BindGridEvent subscribes the handlers, since the handlers
        /// read them. Enter-moves and row and column resizing are switched on here, and again by
        /// ReInit.
        /// </summary>
        protected InputGridEditor(AxJQGridView gridView)
        {
            _floadDataFinder = new Dictionary<string, FormDataFloadRegionData>();
            _recInfoFinder = new Dictionary<string, RecInfoImpl>();
            _colorCache = new Dictionary<string, string>();
            _backLoadHelper = new Dictionary<string, List<int>>();
            _gridView = gridView;
            _gridView.ActOptions |= (long)TxActionOption.opt_EnterMoveEnable;
            _gridView.ActOptions |= (long)TxActionOption.opt_AllowColAdjust;
            _gridView.ActOptions |= (long)TxActionOption.opt_AllowRowAdjust;
            _regionMgr = new RegionMgr(LoadData);
            BindGridEvent();
        }

        /// <summary>
        /// Stores the offsets only; ReInit sets them back to zero.
        /// </summary>
        public void SetOffset(int row, int col)
        {
            _offsetRow = row;
            _offsetCol = col;
        }
        /// <summary>
        /// Restores the grid options and zeroes the offsets. Caches, records and the region manager
        /// are left alone; Load resets those itself.
        /// </summary>
        public void ReInit()
        {
            _gridView.ActOptions |= (long)TxActionOption.opt_EnterMoveEnable;
            _gridView.ActOptions |= (long)TxActionOption.opt_AllowColAdjust;
            _gridView.ActOptions |= (long)TxActionOption.opt_AllowRowAdjust;
            _offsetRow = 0;
            _offsetCol = 0;
        }

        private void ClearCache()
        {
            _recInfoFinder.Clear();
            this._colorCache.Clear();
            this._floadDataFinder.Clear();
        }
        /// <summary>
        /// The steps depend on each other. LoadFormStyle registers the regions and writes the
        /// record markers that LoadFormData looks up. The region manager needs CurFormSetting, the
        /// tags that carry page counts, before BackLoad starts. The finally block sets
        /// ls_LoadFinished even when a step throws, so the grid callbacks don't stay blocked.
        /// </summary>
        public virtual void Load(FormData formData, string formGridData)
        {
            this._loadStatus = LoadStatus.ls_Loading;
            try
            {
                _regionMgr.ReInit();
                this.ClearCache();
                LoadFormStyle(formGridData);
                LoadFormData(formData);
                _regionMgr.CurFormSetting = (FormDataFixed)(formData.Tags);
                this._curBackLoadTaskId = this._regionMgr.BackLoad();
            }
            finally
            {
                this._loadStatus = LoadStatus.ls_LoadFinished;
            }
        }
        /// <summary>
        /// Builds the grid layout and the record markers. Fixed regions get one record per cell,
        /// and floating regions get one record per line, held on the hidden marker row or column.
        /// It ends by calling SetCellStyle on every cell, setting the frozen area and raising
        /// AfterLoadFormStyle.
        /// </summary>
        private void LoadFormStyle(string formGridData)
        {
            this._isColDir = false;
            if (!string.IsNullOrEmpty(formGridData))
            {
                this._gridView.SetWebGrid(formGridData);
                // Every CellScript from the layout is cleared, because in this class CellScript
                // holds record keys, and a leftover script would be read as a key.
                for (int i = 0; i < this._gridView.RowCount; i++)
                {
                    for (int j = 0; j < this._gridView.ColCount; j++)
                    {
                        var cell = _gridView.GridData.GetCell(j, i);
                        cell.CellScript = null;
                    }
                }
            }
            else
            {
                // With no layout, an empty 10 by 10 grid is used.
                _gridView.GridData.Reset(10, 10);
            }
            // Row 0 and column 0 hold the floating markers, so they are hidden.
            _gridView.set_RowVisible(0, false);
            _gridView.set_ColVisible(0, false);
            // extRegions keeps fixed regions ahead of floating ones: each fixed region is inserted
            // before the first floating entry. Example: regions F1 (floating), X (fixed) and F2
            // (floating) give [X, F1, F2].
            List<IRegionInfo> extRegions = new List<IRegionInfo>();
            IRegionInfo[] regions = this.GetRegionInfos();
            foreach (IRegionInfo regionInfo in regions)
            {
                _regionMgr.AddRegion(new RegionExtInfo(regionInfo));

                if (regionInfo.IsFloat)
                {
                    extRegions.Add(regionInfo);
                    _hasFloatData = true;
                    // A single region with RecDir 2 switches the whole grid to column direction.
                    if (regionInfo.RecDir == 2)
                    {
                        this._isColDir = true;
                    }
                }
                else
                {
                    int i = 0;
                    for (int j = 0; j < extRegions.Count; j++)
                    {
                        if (extRegions[j].IsFloat) { break; }
                        i++;
                    }
                    extRegions.Insert(i, regionInfo);
                }
            }
            // The list is walked backwards, so floating regions are marked before any fixed
            // region. A fixed cell is marked only when GetRecInfo finds no record for it, and
            // GetRecInfo falls back to the line's marker. A floating line therefore wins over a
            // fixed region that overlaps it, and among fixed regions the later one in the list
            // wins.
            for (int i = (extRegions.Count - 1); i >= 0; i--)
            {
                IRegionInfo region = extRegions[i];
                if (!region.IsFloat)
                {
                    for (int col = region.Left; col <= region.Right; col++)
                    {
                        for (int row = region.Top; row <= region.Bottom; row++)
                        {
                            // Skips the marker row and column, and anything past the grid's edge.
                            if (col == 0 || row == 0) { continue; }
                            if ((col >= _gridView.ColCount) || (row >= _gridView.RowCount)) { continue; }
                            JQGridCell cell = _gridView.GridData.GetCell(col, row);
                            if (this.GetRecInfo(row, col) == null)
                            {
                                // GetRegionIdByLinkPos returns null in this class, so the region's
                                // own id is used unless a derived class maps the link to another
                                // region.
                                string regionId = this.GetRegionIdByLinkPos(new LinkPos() { Col = col, Row = row });
                                string recRegionId = (string.IsNullOrEmpty(regionId) ? region.Id : regionId);
                                RecInfoImpl recInfo = (new RecInfoImpl()
                                                     {
                                                        IsFixed = !region.IsFloat,
                                                        RegionId = recRegionId,
                                                        LinkCol = col,
                                                        LinkRow = row,
                                                        IsLoading = false
                                                    });
                                SetRecInfo(cell, recInfo);
                            }
                        }
                    }
                }
                else if (_isColDir)
                {
                    // Column direction: one marker per region column in row 0, storing the column
                    // as LinkCol; RecIndex keeps the default from RecInfoImpl.
                    for (int col = region.Right; col >= region.Left; col--)
                    {
                        if ((col) >= _gridView.ColCount) { continue; }
                        JQGridCell cell = _gridView.GridData.GetCell(col, 0);
                        RecInfoImpl recInfo = (new RecInfoImpl()
                        {
                            IsFixed = !region.IsFloat,
                            RegionId = region.Id,
                            LinkCol = col,
                            IsLoading = false
                        });
                        SetRecInfo(cell, recInfo);
                    }
                }
                else
                {
                    // Row direction: one marker per region row in column 0, storing the row as
                    // LinkRow.
                    for (int row = region.Bottom; row >= region.Top; row--)
                    {
                        if ((row) >= _gridView.RowCount) { continue; }
                        JQGridCell cell = _gridView.GridData.GetCell(0, row);
                        RecInfoImpl recInfo = (new RecInfoImpl()
                        {
                            IsFixed = !region.IsFloat,
                            RegionId = region.Id,
                            LinkRow = row,
                            IsLoading = false
                        });
                        SetRecInfo(cell, recInfo);
                    }
                }

            }
            // Calls the SetCellStyle hook for every cell, from the bottom-right corner back to (0,
            // 0), with null region and link ids.
            for (int row = (_gridView.RowCount - 1); row >= 0; row--)
            {
                for (int col = (_gridView.ColCount - 1); col >= 0; col--)
                {
                    SetCellStyle(null, null, row, col);
                }
            }
            // The layout is decoded again to read its saved scroll position. When both values are
            // 0, the hidden marker row and column are frozen; when both are positive, the head is
            // frozen there. A mix of zero and positive leaves the grid's lock as it was.
            GridData gridData = GridData.base64ToGrid(formGridData);
            if (gridData.ScrollTopRow == 0 && gridData.ScrollTopCol == 0)
            {
                _gridView.LockHead(1, 1);
            }
            else if (gridData.ScrollTopCol > 0 && gridData.ScrollTopRow > 0)
            {
                _gridView.LockHead(gridData.ScrollTopCol, gridData.ScrollTopRow);
            }

            if (this.AfterLoadFormStyle != null)
            {
                this.AfterLoadFormStyle(this._gridView);
            }
        }
        /// <summary>
        /// The key is always written to the cell, but the dictionary keeps the first record stored
        /// under a key; a later record with the same key only relinks the cell.
        /// </summary>
        private void SetRecInfo(JQGridCell cell, RecInfoImpl recInfo)
        {
            cell.CellScript = recInfo.Key;
            if (!_recInfoFinder.ContainsKey(recInfo.Key))
            {
                _recInfoFinder.Add(recInfo.Key, recInfo);
            }
        }
        private IRecInfo GetRecInfo(CellPos pos)
        {
            return GetRecInfo(pos.Row,pos.Col);
        }
        /// <summary>
        /// Resolves a grid position to its record. The position is first moved to its merged-cell
        /// origin (FixedCellPos). A data cell uses its own CellScript and falls back to the line's
        /// marker when it has none: column 0 of the origin row, or row 0 of the origin column in
        /// column direction. Positions on row 0 or column 0 read the marker directly, and (0, 0)
        /// has no record. Example in row direction: an unscripted cell at row 7, column 3 returns
        /// the record from row 7, column 0.
        /// </summary>
        public IRecInfo GetRecInfo(int row, int col)
        {
            CellPos pos = this.FixedCellPos(row, col);

            if (row == 0 && col == 0) { return null; }
            JQGridCell cell;
            if (row != 0 && col != 0)
            {
                cell = _gridView.GridData.GetCell(col, row);
                if (string.IsNullOrEmpty(cell.CellScript))
                {
                    cell = _gridView.GridData.GetCell(_isColDir ? pos.Col : 0, _isColDir ? 0 : pos.Row);
                }
            }
            else
            {
                cell = _gridView.GridData.GetCell(_isColDir ? pos.Col : 0, _isColDir ? 0 : pos.Row);
            }
            if (string.IsNullOrEmpty(cell.CellScript))
            {
                return null;
            }
            RecInfoImpl recInfo = null;
            this._recInfoFinder.TryGetValue(cell.CellScript, out recInfo);
            // A record still waiting for background data picks it up here when its key is in
            // _floadDataFinder, and stops being marked as loading.
            if (recInfo != null && recInfo.IsLoading)
            {
                FormDataFloadRegionData regionData = null;
                if (_floadDataFinder.TryGetValue(GetFloadDataKey(recInfo.RegionId, recInfo.RecIndex), out regionData))
                {
                    recInfo.RegionData = regionData;
                    recInfo.IsLoading = false;
                }
            }
            return recInfo;
        }
        /// <summary>
        /// Maps a grid cell to a layout link position. The record's line (LinkRow, or LinkCol in
        /// column direction) replaces the cell's own line, so every copy of a floating record maps
        /// to its template line. Example: a copy at row 9 whose record has LinkRow 5 gives (col 3,
        /// row 5) for column 3. With isRowColFixed false, the other axis comes from the merged
        /// cell's origin instead of the given position.
        /// </summary>
        public LinkPos GetLinkPos(IRecInfo recInfo, int col, int row, bool isRowColFixed)
        {
            if (isRowColFixed)
            {
                if (_isColDir)
                {
                    return new LinkPos() { Col = recInfo.LinkCol, Row = row };
                }
                else
                {
                    return new LinkPos() { Col = col, Row = recInfo.LinkRow };
                }
            }
            JQGridCell cell = _gridView.GridData.GetCell(col, row);
            if (_isColDir)
            {
                return new LinkPos() { Col = recInfo.LinkCol, Row = cell.CellTop };
            }
            else
            {
                return new LinkPos() { Col = cell.CellLeft, Row = recInfo.LinkRow };
            }
        }
        public RegionExtInfo GetRegionInfo(string regionId)
        {
            return _regionMgr.FindRegion(regionId);
        }
        /// <summary>
        /// An empty link id gives null before the record is checked, and a null record throws.
        /// Fixed records look the link up in their fixed region and give null when it is missing.
        /// Floating records give null while they have no data, and otherwise index the record data
        /// by link id.
        /// </summary>
        protected FormDataCell InternalGetFormDataCell(IRecInfo recInfo, string linkId)
        {
            if (string.IsNullOrEmpty(linkId))
            {
                return null;
            }
            if (recInfo == null) { throw new Exception("不是数据单元格"); }
            if (recInfo.IsFixed)
            {
                FormDataFixedRegion fixedData = recInfo.RegionData as FormDataFixedRegion;
                if ((fixedData == null) || !fixedData.Has(linkId))
                {
                    return null;
                }
                return fixedData[linkId];
            }
            else
            {
                FormDataFloadRegionData floatData = ((FormDataFloadRegionData)recInfo.RegionData);
                if (floatData == null)
                {
                    return null;
                }
                return floatData[linkId];
            }
        }
        /// <summary>
        /// Value of the form data cell, or null when there is none.
        /// </summary>
        private string InternalGetCellData(IRecInfo recInfo, string linkId)
        {
            FormDataCell cell = InternalGetFormDataCell(recInfo, linkId);
            if (cell == null)
            {
                return null;
            }
            return cell.Value;

        }

        /// <summary>
        /// Attaches form data to the records that LoadFormStyle created. For fixed regions, the
        /// position of each data link comes from the GetLinkPos(linkId) hook, and the record found
        /// there gets the whole region's data; links without a position or a record are skipped.
        /// </summary>
        private void LoadFormData(FormData formData)
        {
            this._formData = formData;
            FormDataFixed fixedData = (FormDataFixed)this._formData.Fixed;
            foreach (string regionId in this._formData.Fixed.Keys)
            {
                FormDataFixedRegion regionData = (FormDataFixedRegion)(fixedData[regionId]);
                ICollection<string> dataLinks = regionData.DataLinks;
                foreach (string linkId in dataLinks)
                {
                    CellPos pos = GetLinkPos(linkId);
                    if (pos != null)
                    {
                        IRecInfo recInfo = this.GetRecInfo(pos.Row, pos.Col);
                        if (recInfo != null)
                        {
                            recInfo.RegionData = regionData;
                        }
                    }
                }
            }
            // Floating regions are handled in sorted order. insertedOffset adds the lines created
            // by earlier regions, so a later region's template line is found at its shifted place.
            // Example: region A at row 5 with span 1 and 4 records adds 3 rows, so region B at row
            // 8 starts at order 11.
            if (_formData.HasFload)
            {
                FormDataFixed tags = (FormDataFixed)_formData.Tags;
                int insertedOffset = 0;
                foreach (RegionExtInfo regionInfo in SortRegions(this._formData.Fload))
                {
                    int order = insertedOffset + (_isColDir ? regionInfo.Left : regionInfo.Top);
                    FormDataFloadRegion floatRegionData = (FormDataFloadRegion)((FormDataFload)_formData.Fload)[regionInfo.Id];
                    // Drops placeholder entries, which have state None and no key. The loop runs
                    // backwards so RemoveAt doesn't shift entries still to be checked.
                    for (int i = (floatRegionData.Count - 1); i >= 0; i--)
                    {
                        FormDataFloadRegionData floatData = (FormDataFloadRegionData)floatRegionData[i];
                        if ((floatData.State == (int)FormDataFloadRegionData.StateCode.None) && string.IsNullOrEmpty(floatData.Key))
                        {
                            floatRegionData.RemoveAt(i);
                        }
                    }
                    // The page count tag for the region gives the total record count as text;
                    // int.Parse throws when it isn't a whole number.
                    PageCountTag pageCountTag = (PageCountTag)tags[regionInfo.Id];
                    int recLeastCount = int.Parse(pageCountTag.RecCount);
                    regionInfo.LastRecIdx = order;
                    regionInfo.RecStart = order;
                    // The record count is raised to RecLeastCount, or to 1 when no minimum is set.
                    // Example: a count of "0" with RecLeastCount 3 gives 3 records.
                    if (regionInfo.RecLeastCount > 0)
                    {
                        recLeastCount = (recLeastCount >= regionInfo.RecLeastCount ? recLeastCount : regionInfo.RecLeastCount);
                    }
                    else
                    {
                        recLeastCount = (recLeastCount >= 1 ? recLeastCount : 1);
                    }
                    regionInfo.RecCount = recLeastCount;
                    // Creates recLeastCount - 1 copies of the template line behind it as loading
                    // records, with RecIndex 1, 2 and so on, matching the keys LoadData uses.
                    // InternalInsertRec skips FixAddRows when recIsLoading is true, so other
                    // regions' extents aren't shifted here; insertedOffset accounts for them
                    // instead.
                    InternalInsertRec(regionInfo, (_isColDir ? 0 : order), (_isColDir ? order : 0), recLeastCount - 1, false, true);//先创建原始行
                    // Records that arrived with the form get their data, and every line of a
                    // record gets the same data object. Records past those but under the minimum
                    // (or the first one when no minimum is set) get a fresh empty data object. The
                    // rest stay loading until background pages arrive.
                    for (int i = 0; i < recLeastCount; i++)
                    {
                        if (i < floatRegionData.Count)
                        {
                            for (int j = 0; j < regionInfo.RecSpan; j++)
                            {
                                IRecInfo recInfo = this.GetRecInfo((_isColDir ? 0 : order + (i * regionInfo.RecSpan + j)), (_isColDir ? order + (i * regionInfo.RecSpan + j) : 0));
                                recInfo.IsLoading = false;
                                recInfo.RegionData = (FormDataFloadRegionData)floatRegionData[i];
                            }
                        }
                        else if (i < (regionInfo.RecLeastCount != 0 ? regionInfo.RecLeastCount : 1))
                        {
                            FormDataFloadRegionData floatDataOfRecLeastCount = new FormDataFloadRegionData();
                            for (int j = 0; j < regionInfo.RecSpan; j++)
                            {
                                IRecInfo recInfo = this.GetRecInfo((_isColDir ? 0 : order + (i * regionInfo.RecSpan + j)), (_isColDir ? order + (i * regionInfo.RecSpan + j) : 0));
                                recInfo.IsLoading = false;
                                recInfo.RegionData = floatDataOfRecLeastCount;
                            }
                        }
                    }

                    regionInfo.RecStart = order;
                    // Only the lines added beyond the template count toward the next region's
                    // shift: (recLeastCount - 1) * RecSpan.
                    insertedOffset += ((recLeastCount - 1) * regionInfo.RecSpan);
                    // LastRecIdx points just past the records that came with data. Example: order
                    // 11, 4 data records and span 2 give 19.
                    regionInfo.LastRecIdx = order + floatRegionData.Count * regionInfo.RecSpan;
                    // The region collection is emptied after binding, so from here on it lists
                    // only records changed by edits and deletes.
                    floatRegionData.Clear();
                }
            }
        }
        /// <summary>
        /// Builds region infos for the keys of a floating-data dictionary and sorts them with
        /// RegionComparer. A null or empty dictionary gives an empty array.
        /// </summary>
        private IRegionInfo[] SortRegions(Dictionary<string, object> floatRegions)
        {
            List<IRegionInfo> list = new List<IRegionInfo>();
            if ((floatRegions != null) && (floatRegions.Count > 0))
            {
                foreach (string regionId in floatRegions.Keys)
                {
                    RegionExtInfo region = GetRegionInfo(regionId);
                    list.Add(region);
                }
            }
            list.Sort(new RegionComparer());
            return list.ToArray();
        }
        /// <summary>
        /// True only inside the data area: row and column at least 1, and inside the grid.
        /// </summary>
        private bool CheckPosValid(int row, int col)
        {
            return ((col > 0) && (col < this._gridView.ColCount) && (row > 0) && (row < this._gridView.RowCount));
        }

        /// <summary>
        /// Takes (row, col) and passes them on in the grid's (col, row) order.
        /// </summary>
        public void LockHead(int row, int col)
        {
            _gridView.LockHead(col, row);
        }
        /// <summary>
        /// Optionally moves the current cell first. The cell's colors are saved under "row-col"
        /// only on its first highlight, so after highlighting (4, 2) twice, ClearColor still
        /// restores the colors from before the first highlight.
        /// </summary>
        public void SetCellColor(IJQGridCell cell, string frontColor, string backColor, bool focus)
        {
            if (focus)
            {
                GridView.SetCurrent(cell.ColNum, cell.RowNum);
            }
            if (!_colorCache.ContainsKey(string.Format("{0}-{1}", cell.RowNum, cell.ColNum)))
            {
                _colorCache.Add(string.Format("{0}-{1}", cell.RowNum, cell.ColNum), cell.FontColor + "-" + cell.BackColor);
            }
            SetCellColor(cell, frontColor, backColor);
        }
        /// <summary>
        /// An empty color string leaves that color as it is. Setting a back color also switches the
        /// back style to a solid color.
        /// </summary>
        internal void SetCellColor(IJQGridCell cell, string frontColor, string backColor)
        {
            if (!string.IsNullOrEmpty(frontColor))
            {
                cell.FontColor = GridColorConverter.HtmlColorToUint(frontColor);
            }
            if (!string.IsNullOrEmpty(backColor))
            {
                cell.BackStyle = TxCellBGStyle.tx_BG_Color;
                cell.BackColor = GridColorConverter.HtmlColorToUint(backColor);
            }
        }
        /// <summary>
        /// Finds the cell through the floating-key overload of DataPos2GridPos. The out arguments
        /// are passed crossed: posY receives the column and posX the row, so GetCell gets the
        /// column and then the row. Returns false when the region or the record isn't found.
        /// </summary>
        public bool SetColorCommon(string dataRegionId, string dataLinkId, string rowKey, string frontColor, string backColor, bool focus)
        {
            int posX;
            int posY;
            if (this.DataPos2GridPos(dataRegionId, dataLinkId, rowKey, out posY, out posX))
            {
                if (posY != -1 && posX != -1)
                {
                    JQGridCell cell = _gridView.GridData.GetCell(posY, posX);
                    this.SetCellColor(cell, frontColor, backColor, focus);
                    return true;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Restores the saved colors and empties the cache. If restoring any cell throws, the cache
        /// is cleared and the remaining cells keep their highlight. The grid is repainted in the
        /// finally block only when there was something to restore.
        /// </summary>
        public void ClearColor()
        {
            bool refresh = _colorCache.Count > 0;
            try
            {
                foreach (KeyValuePair<string, string> keyValue in _colorCache)
                {
                    int row = int.Parse(keyValue.Key.Split('-')[0]);
                    int col = int.Parse(keyValue.Key.Split('-')[1]);
                    try
                    {
                        var cell = _gridView.GridData.GetCell(col, row);
                        cell.FontColor = Convert.ToUInt32(keyValue.Value.Split('-')[0]);
                        cell.BackColor = Convert.ToUInt32(keyValue.Value.Split('-')[1]);
                    }
                    catch
                    {
                        _colorCache.Clear();
                        return;
                    }
                }
                _colorCache.Clear();
            }
            finally
            {
                if (refresh)
                {
                    ((Control)_gridView).Refresh();
                }
            }
        }

        /// <summary>
        /// Unless a sheet is being appended, an existing file is deleted first, so the export
        /// starts a new workbook.
        /// </summary>
        public void CallExport2Excel(bool withBackColor, string sheetTitle, string fileName, bool appendSheet)
        {
            if (!appendSheet && File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            if (withBackColor)
            {
                _gridView.CallExportToExcelEx(fileName, sheetTitle);
            }
            else
            {
                // Without back colours, a separate grid is built from the same layout and its back
                // colour is set to the system window colour before exporting. The visible
                // grid is left as it is.
                JQGridView view = new JQGridViewClass();
                view.SetWebGrid(_gridView.GetWebGrid());
                var cells = view.GridData.GetCells(0, 0, view.ColCount - 1, view.RowCount - 1);
                cells.BackColor = GridColorConverter.ColorToUint(SystemColors.Window);
                view.CallExportToExcelEx(fileName, sheetTitle);
            }
        }
        /// <summary>
        /// Reselects the merged-cell origin recorded by the last AfterSelectCell; does nothing
        /// before any selection.
        /// </summary>
        public void SetLastFocusedPos()
        {
            if (_lastCellPos != null)
            {
                SetCurPos(_lastCellPos.Row, _lastCellPos.Col);
            }
        }
        /// <summary>
        /// Positions beyond the last row or column are ignored.
        /// </summary>
        public void SetCurPos(int row, int col)
        {
            if (row < _gridView.RowCount && col < _gridView.ColCount)
            {
                _gridView.SetCurrent(col, row);
            }
        }
        /// <summary>
        /// Only the outermost pair reaches the grid. Example: Begin, Begin, End, End calls
        /// BeginUpdate once on the first call and EndUpdate once on the last.
        /// </summary>
        public void BeginGridUpdate()
        {
            _gridUpdateCount = _gridUpdateCount + 1;
            if (_gridUpdateCount == 1)
            {
                _gridView.BeginUpdate();
            }
        }
        public void EndGridUpdate()
        {
            _gridUpdateCount = _gridUpdateCount - 1;
            if (_gridUpdateCount == 0)
            {
                _gridView.EndUpdate();
            }
        }
        /// <summary>
        /// Walks every selected rectangle and keeps only cells at their merged-cell origin, so a
        /// merged block is returned once per rectangle, and only if its origin lies inside that
        /// rectangle.
        /// </summary>
        public JQGridCell[] GetSelectCells()
        {
            List<JQGridCell> cells = new List<JQGridCell>() ;
            int rectCount = _gridView.GetSelectedFieldCount();
            if (rectCount == 0)
            {
                return cells.ToArray();
            }
            for (int rectIdx = 0; rectIdx< rectCount; rectIdx++ )
            {
                GridField rect = _gridView.GetSelectedField(rectIdx);
                for (int row=rect.Top; row<=rect.Bottom; row++)
                {
                    for (int col=rect.Left; col<=rect.Right; col++)
                    {
                        var cell = _gridView.GridData.GetCell(col, row);
                        if (cell.CellTop == row && cell.CellLeft == col)
                        {
                            cells.Add(cell);
                        }
                    }
                }
            }
            return cells.ToArray();
        }
        /// <summary>
        /// The number as Chinese numeral text, from ChineseInt with both flags false.
        /// </summary>
        private string IntToCN(int inputValue)
        {
            return ChineseInt.parseToChinese(inputValue.ToString(),false,false);
        }
        /// <summary>
        /// 获取左侧标题
        /// </summary>
        /// <returns></returns>
        public string[] GetSelectedRowTitles(){
           
            // Works only on a single selected rectangle; anything else gives an empty array. For
            // each row, it scans left from the selection's left column down to column 0 and takes
            // the first text that isn't empty, isn't only dashes, and isn't a number once commas
            // are removed. Example: scanning "1,200" and then "Cash" gives "Cash". A row with no
            // such text, or any row when the selection starts at column 0, gets the row number as
            // a numeral with a fixed suffix.
            if (_gridView.GetSelectedFieldCount() != 1)
            {
                return new string[]{};
            }
            List<string> titles = new List<string>();
            GridField rectRange = _gridView.GetSelectedField(0);
            for (var row = rectRange.Top; row <= rectRange.Bottom; row++)
            {
                if (rectRange.Left == 0)
                {
                    titles.Add(IntToCN(row) + "行");
                    continue;
                }
                bool hasTitle = false;
                for (var col = rectRange.Left; col >= 0; col--)
                {
                    var cell = _gridView.GridData.GetCell(col, row);
                    // The displayed text is used when there is one, otherwise the stored data.
                    string text = (cell.ShowText == null ? cell.CellData : cell.ShowText);
                    if (string.IsNullOrEmpty(text))
                    {
                        continue;
                    }
                    double db;
                    text = text.Replace(",", "");
                    if (text.Replace("-", "").Length == 0)
                    {
                        continue;
                    }
                    if (double.TryParse(text,out db))
                    {
                        continue;
                    }
                    titles.Add(text);
                    hasTitle = true;
                    break;
                }
                if (!hasTitle)
                {
                    titles.Add(IntToCN(row) + "行");
                }
            }
            return titles.ToArray();
        }
        /// <summary>
        /// 获取上方标题
        /// </summary>
        /// <returns></returns>
        public string[] GetSelectedColTitles()
        {
            // Same rule as the row titles, scanning upward from the selection's top row to row 0
            // and falling back to the column number as a numeral with a fixed suffix.
            if (_gridView.GetSelectedFieldCount() != 1)
            {
                return new string[] { };
            }
            List<string> titles = new List<string>();
            GridField rectRange = _gridView.GetSelectedField(0);
            for (var col = rectRange.Left; col <= rectRange.Right; col++)
            {
                if (rectRange.Top == 0)
                {
                    titles.Add(IntToCN(col) + "列");
                    continue;
                }
                bool hasTitle = false;
                for (var row = rectRange.Top; row >= 0; row--)
                {
                    var cell = _gridView.GridData.GetCell(col, row);
                    string text = (cell.ShowText == null ? cell.CellData : cell.ShowText);
                    if (string.IsNullOrEmpty(text))
                    {
                        continue;
                    }
                    double db;
                    text = text.Replace(",", "");
                    if (text.Replace("-","").Length == 0)
                    {
                        continue;
                    }
                    if (double.TryParse(text, out db))
                    {
                        continue;
                    }
                    titles.Add(text);
                    hasTitle = true;
                    break;
                }
                if (!hasTitle)
                {
                    titles.Add(IntToCN(col) + "列");
                }
            }
            return titles.ToArray();
        }
        /// <summary>
        /// 获取选择的数据
        /// </summary>
        /// <returns></returns>
        public string[] GetSelectedData()
        {
            // Single rectangle only. Each row becomes one string: the texts of origin cells with
            // commas removed, joined by a line break between columns. The separator is added after
            // every column except the last, including empty or merge-covered ones, so columns stay
            // aligned. Example: "1,000", "x" and an empty cell give "1000", a break, "x" and a
            // break.
            if (_gridView.GetSelectedFieldCount() != 1)
            {
                return new string[] { };
            }
            List<string> selData = new List<string>();
            GridField rectRange = _gridView.GetSelectedField(0);
            var rowBuilder = new StringBuilder();
            for (var row = rectRange.Top; row <= rectRange.Bottom; row++)
            {
                rowBuilder.Length = 0;
                for (var col = rectRange.Left; col <= rectRange.Right; col++)
                {
                    var cell = _gridView.GridData.GetCell(col, row);
                    if (cell.CellTop == row && cell.CellLeft == col)
                    {
                         string text = (cell.ShowText == null ? cell.CellData : cell.ShowText);
                         if (!string.IsNullOrEmpty(text)) 
                         {
                                text = text.Replace(",", "");
                                rowBuilder.Append(text);
                         }
                    }
                    if (col != rectRange.Right)
                    {
                        rowBuilder.Append("\n");
                    }
                }
                selData.Add(rowBuilder.ToString());
            }
            return selData.ToArray();
        }
        /// <summary>
        /// Returns each floating record in the selection once, in selection order. A line is
        /// aligned to its record's first line with line - ((line - RecStart) % RecSpan). Example:
        /// RecStart 10, RecSpan 2 and row 13 give 12, and rows 12 and 13 are marked as taken. The
        /// loop then skips the rest of the span, and fixed or unmarked lines are skipped. The
        /// region of the first floating record found supplies RecStart and RecSpan for all
        /// rectangles.
        /// </summary>
        public FormDataFloadRegionData[] GetSelectedFloadDatas()
        {
            List<FormDataFloadRegionData> floadDatas = new List<FormDataFloadRegionData>() ;
            int rectCount = _gridView.GetSelectedFieldCount();
            if (rectCount == 0)
            {
                return floadDatas.ToArray();
            }
            Dictionary<int, int> resultPoses = new Dictionary<int, int>();
            RegionExtInfo curRegionInfo = null;
            for (int rectIdx = 0; rectIdx < rectCount; rectIdx++)
            {
                GridField rectRange = _gridView.GetSelectedField(rectIdx);
                if (_isColDir)
                {
                    for (int col =rectRange.Left; col <= rectRange.Right;col++ )
                    {
                        IRecInfo recInfo = this.GetRecInfo(0, col);
                        if (recInfo == null)
                        {
                            continue;
                        }
                        if (recInfo.IsFixed)
                        {
                            continue;
                        }
                        if (curRegionInfo == null)
                        {
                            curRegionInfo = this.GetRegionInfo(recInfo.RegionId);
                        }
                        int rowBegin = col - ((col - curRegionInfo.RecStart) % curRegionInfo.RecSpan);
                        if (!resultPoses.ContainsKey(rowBegin))
                        {
                            for (int j = 0; j < curRegionInfo.RecSpan; j++)
                            {
                                resultPoses.Add(rowBegin + j, 0);
                            }
                            FormDataFloadRegionData floadData = (FormDataFloadRegionData)recInfo.RegionData;
                            floadDatas.Add(floadData);
                        }
                        col = col + curRegionInfo.RecSpan - 1;
                    }
                }
                else
                {
                    for (int row = rectRange.Top; row <= rectRange.Bottom; row++)
                    {
                        IRecInfo recInfo = this.GetRecInfo(row, 0);
                        if (recInfo == null)
                        {
                            continue;
                        }
                        if (recInfo.IsFixed)
                        {
                            continue;
                        }
                        if (curRegionInfo == null)
                        {
                            curRegionInfo = this.GetRegionInfo(recInfo.RegionId);
                        }
                        int rowBegin = row - ((row - curRegionInfo.RecStart) % curRegionInfo.RecSpan);
                        if (!resultPoses.ContainsKey(rowBegin))
                        {
                            for (int j = 0; j < curRegionInfo.RecSpan; j++)
                            {
                                resultPoses.Add(rowBegin + j, 0);
                            }
                            FormDataFloadRegionData floadData = (FormDataFloadRegionData)recInfo.RegionData;
                            floadDatas.Add(floadData);
                        }
                        row = row + curRegionInfo.RecSpan - 1;
                    }
                }

            }
            return floadDatas.ToArray();
        }
        /// <summary>
        /// posX is the column and posY the row. Fails for unmarked cells and for records still
        /// loading. A fixed cell's link comes from its own link position and has no float key. A
        /// floating cell gives its record's key (null without data) and the link at the template
        /// line, keeping the cell's own column (or row in column direction).
        /// </summary>
        public bool GridPos2DataPos(int posX, int posY, out string regionId, out string linkId, out string floatKey)
        {
            IRecInfo recInfo = GetRecInfo(posY, posX);
            if (recInfo == null || recInfo.IsLoading)
            {
                regionId = null;
                linkId = null;
                floatKey = null;
                return false;
            }
            if (recInfo.IsFixed)
            {
                regionId = recInfo.RegionId;
                floatKey = null;
                linkId = this.GetLinkId(new LinkPos() { Col = recInfo.LinkCol, Row = recInfo.LinkRow });
                return true;
            }
            floatKey = recInfo.RegionData == null ? null : ((FormDataFloadRegionData)recInfo.RegionData).Key;
            regionId = recInfo.RegionId;
            linkId = this.GetLinkId(new LinkPos() { Col = (_isColDir ? recInfo.LinkCol : posX), Row = (_isColDir ? posY : recInfo.LinkRow) });
            return true;

        }
        /// <summary>
        /// Same as the key overload, but gives the record's position within its region: (line -
        /// RecStart) / RecSpan. Example: RecStart 10, RecSpan 2 and row 15 give 2. A floating
        /// record without data, and every fixed cell, gives -1.
        /// </summary>
        public bool GridPos2DataPos(int posX, int posY, out string regionId, out string linkId, out int floatIndex)
        {
            IRecInfo recInfo = GetRecInfo(posY, posX);
            if (recInfo == null || recInfo.IsLoading)
            {
                regionId = null;
                linkId = null;
                floatIndex = -1;
                return false;
            }
            if (recInfo.IsFixed)
            {
                regionId = recInfo.RegionId;
                floatIndex = -1;
                linkId = this.GetLinkId(new LinkPos() { Col = recInfo.LinkCol, Row = recInfo.LinkRow });
                return true;
            }
            if ((recInfo.RegionData == null) || recInfo.IsFixed)
            {
                floatIndex = -1;
            }
            else
            {
                RegionExtInfo region = this.GetRegionInfo(recInfo.RegionId);
                floatIndex = ((_isColDir ? posX : posY) - region.RecStart) / region.RecSpan;
            }
            regionId = recInfo.RegionId;
            linkId = this.GetLinkId(new LinkPos() { Col = (_isColDir ? recInfo.LinkCol : posX), Row = (_isColDir ? posY : recInfo.LinkRow) });
            return true;

        }
        /// <summary>
        /// Reverse of GridPos2DataPos, with posX the column and posY the row, both -1 when nothing
        /// is found. For fixed regions, the GetLinkPos(regionId, linkId) hook gives the layout
        /// position, and the grid is searched for the record whose link position matches. The scan
        /// of a row (of a column in column direction) stops at its first floating record.
        /// </summary>
        public bool DataPos2GridPos(string regionId, string linkId, int floatIndex, out int posX, out int posY)
        {
            posX = -1;
            posY = -1;
            RegionExtInfo region = this.GetRegionInfo(regionId);
            if (region == null)
            {
                return false;
            }
            if (!region.IsFloat)
            {
                CellPos cPos = this.GetLinkPos(regionId, linkId);
                if (_isColDir)
                {
                    for (int col = 1; col < _gridView.ColCount; col++)
                    {
                        for (int row = 1; row < _gridView.RowCount; row++)
                        {
                            var recInfo = GetRecInfo(row, col);
                            // A cell without a record returns null here and is skipped.
                            if (recInfo == null)
                            {
                                continue;
                            }
                            if (!recInfo.IsFixed)
                            {
                                break;
                            }
                            if (cPos.Row == recInfo.LinkRow && cPos.Col == recInfo.LinkCol)
                            {
                                posX = col;
                                posY = row;
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    for (int row = 1; row < _gridView.RowCount; row++)
                    {
                        for (int col = 1; col < _gridView.ColCount; col++)
                        {
                            var recInfo = GetRecInfo(row, col);
                            if (recInfo == null) { continue; }
                            if (!recInfo.IsFixed)
                            {
                                break;
                            }
                            if (cPos.Row == recInfo.LinkRow && cPos.Col == recInfo.LinkCol)
                            {
                                posX = col;
                                posY = row;
                                return true;
                            }
                        }
                    }
                }
            }
            else
            {
                // For floating regions, the record's first line is RecStart + floatIndex *
                // RecSpan, and the cell sits at the link's offset from the region's top (or left).
                // The marker there must belong to the same region. Example: RecStart 12, RecSpan
                // 1, index 3, region top 8, and a link at row 9, column 4 give row 15 + 1 = 16,
                // column 4.
                int order = region.RecStart + (floatIndex * region.RecSpan);
                IRecInfo recInfo = this.GetRecInfo((_isColDir ? 0 : order), (_isColDir ? order : 0));
                if (recInfo.RegionId.Equals(regionId))
                {
                    CellPos cPos = this.GetLinkPos(regionId, linkId);
                    posX = (_isColDir ? (order + cPos.Col - region.Left) : cPos.Col);
                    posY = (_isColDir ? cPos.Row : (order + cPos.Row - region.Top));
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Key overload. For floating regions, it walks the records from RecStart and returns the
        /// first loaded record whose key ends with floatKey, ignoring case. An empty key finds
        /// nothing. Fixed regions are searched as in the index overload.
        /// </summary>
        public bool DataPos2GridPos(string regionId, string linkId, string floatKey, out int posX, out int posY)
        {
            posX = -1;
            posY = -1;
            RegionExtInfo region = this.GetRegionInfo(regionId);
            if (region == null)
            {
                return false;
            }
            bool rowFind = false;
            if (region.IsFloat)
            {
                int initRow = region.RecStart;
                int idx = initRow;
                IRecInfo recInfo = this.GetRecInfo((_isColDir ? 0 : initRow), (_isColDir ? initRow : 0));
                if (!string.IsNullOrEmpty(floatKey))
                {
                    // i counts records up to RecCount, while idx advances by i * RecSpan.
                    for (int i = 1; i <= region.RecCount; i++)
                    {
                        // Loading records are passed over, so a record whose page hasn't arrived
                        // can't be found by key.
                        if (!recInfo.IsLoading && ((FormDataFloadRegionData)recInfo.RegionData).Key.EndsWith(floatKey, StringComparison.OrdinalIgnoreCase))
                        {
                            rowFind = true;
                            CellPos cPos = this.GetLinkPos(regionId, linkId);
                            posX = (_isColDir ? (idx + cPos.Col - region.Left) : cPos.Col);
                            posY = (_isColDir ? cPos.Row : (idx + cPos.Row - region.Top));
                            break;
                        }
                        idx = initRow + (i * region.RecSpan);
                        recInfo = this.GetRecInfo((_isColDir ? 0 : idx), (_isColDir ? idx : 0));
                    }
                }
            }
            else
            {
                CellPos cPos = this.GetLinkPos(regionId, linkId);
                if (_isColDir)
                {
                    for (int col = 1; col < _gridView.ColCount; col++)
                    {
                        for (int row = 1; row < this._gridView.RowCount; row++)
                        {
                            var recInfo = GetRecInfo(row, col);
                            if (recInfo == null) { continue; }
                            if (!recInfo.IsFixed)
                            {
                                break;
                            }
                            if (cPos.Row == recInfo.LinkRow && cPos.Col == recInfo.LinkCol)
                            {
                                posX = col;
                                posY = row;
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    for (int row = 1; row < this._gridView.RowCount; row++)
                    {
                        for (int col = 1; col < this._gridView.ColCount; col++)
                        {
                            var recInfo = GetRecInfo(row, col);
                            if (recInfo == null) { continue; }
                            if (!recInfo.IsFixed)
                            {
                                break;
                            }
                            if (cPos.Row == recInfo.LinkRow && cPos.Col == recInfo.LinkCol)
                            {
                                posX = col;
                                posY = row;
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            return rowFind;
        }
        /// <summary>
        /// Moves a position to the origin of the merged block that covers it. Example: (row 5, col
        /// 3) inside a block starting at (row 4, col 2) gives (4, 2). Between BeforeCopy and
        /// AfterCopy, the position is returned as it is.
        /// </summary>
        private CellPos FixedCellPos(int row, int col) {
            if (_isCoping)
            {
                return new CellPos() { Col = col, Row = row };
            }
            var cell = _gridView.GridData.GetCell(col, row);
            if (cell.CellLeft != col || cell.CellTop != row)
            {
                return new CellPos() {
                    Col = cell.CellLeft, 
                    Row = cell.CellTop 
                };
            }
            else
            {
                return new CellPos() { Col = col, Row = row };
            }
        }

        /// <summary>
        /// "0" marks that no region has been seen yet, and it is what regionId still holds when the
        /// selection touches no record. Returns false on an empty selection, or as soon as a record
        /// from a second region appears. On a floating record the rest of that line is skipped,
        /// since all its cells share the record; fixed records keep the scan going.
        /// </summary>
        public bool IsOnlySelectedOneRegion(out string regionId)
        {
            regionId = "0";
            int rectCount = _gridView.GetSelectedFieldCount();
            if (rectCount == 0)
            {
                return false;
            }
            for (int rectidx = 0; rectidx < rectCount; rectidx++)
            {
                GridField rectRange = _gridView.GetSelectedField(rectidx);
                if (_isColDir)
                {
                    for (int col = rectRange.Left; col <= rectRange.Right; col++)
                    {
                        for (int row = rectRange.Top; row <= rectRange.Bottom; row++)
                        {
                            var recInfo = this.GetRecInfo(row, col);
                            if (recInfo != null)
                            {
                                if (regionId.Equals("0"))
                                {
                                    regionId = recInfo.RegionId;
                                    if (recInfo.IsFixed)
                                    {
                                        continue;
                                    }
                                    break;
                                }
                                else if (regionId.Equals(recInfo.RegionId))
                                {
                                    if (recInfo.IsFixed)
                                    {
                                        continue;
                                    }
                                    break;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int row = rectRange.Top; row <= rectRange.Bottom; row++)
                    {
                        for (int col = rectRange.Left; col <= rectRange.Right; col++)
                        {
                            var recInfo = this.GetRecInfo(row, col);
                            if (recInfo != null)
                            {
                                if (regionId.Equals("0"))
                                {
                                    regionId = recInfo.RegionId;
                                    if (recInfo.IsFixed)
                                    {
                                        continue;
                                    }
                                    break;
                                }
                                else if (regionId.Equals(recInfo.RegionId))
                                {
                                    if (recInfo.IsFixed)
                                    {
                                        continue;
                                    }
                                    break;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
            
        }
        /// <summary>
        /// Inserts at the grid's current cell. When records were added, it marks the data as
        /// modified and raises AfterDataChange.
        /// </summary>
        public int InsertRec(int recCount, bool before)
        {
            int insertCount = InsertRec(_gridView.CurRow, _gridView.CurCol, recCount, before);
            if (insertCount > 0)
            {
                DataModified = true;
                if (this.AfterDataChange != null)
                {
                    this.AfterDataChange(_gridView, new EventArgs());
                }
            }
            return insertCount;
        }
        /// <summary>
        /// Works only on floating records and returns 0 otherwise. The return value is recCount as
        /// requested, and a positive count marks the data as modified and raises AfterDataChange.
        /// </summary>
        public int InsertRec(int row, int col, int recCount, bool before)
        {
            IRecInfo recInfo = GetRecInfo(row, col);
            if ((recInfo == null) || string.IsNullOrEmpty(recInfo.RegionId) || recInfo.IsFixed)
            {
                return 0;
            }
            InternalInsertRec(this.GetRegionInfo(recInfo.RegionId), row, col, recCount, before, false);
            if (recCount > 0)
            {
                DataModified = true;
                if (this.AfterDataChange != null)
                {
                    this.AfterDataChange(_gridView, new EventArgs());
                }
            }
            return recCount;
        }
        /// <summary>
        /// Counts records only when the whole selection lies in one floating region. Example: rows
        /// 10 to 13 selected with span 2, where rows 10 and 11 share record A and rows 12 and 13
        /// share record B, give 2.
        /// </summary>
        public int GetSelectRecCount()
        {
            int result = 0;
            int rectCount = _gridView.GetSelectedFieldCount();
            if (rectCount == 0)
            {
                return 0;
            }
            string regionId;
            if(!this.IsOnlySelectedOneRegion(out regionId)){
                return 0;
            }
            RegionExtInfo region = this.GetRegionInfo(regionId);
            if (region == null || !region.IsFloat)
            {
                return 0;
            }
            for (int rectIdx = 0; rectIdx < rectCount; rectIdx++)
            {
                GridField field = _gridView.GetSelectedField(rectIdx);
                FormDataFloadRegionData lastFloadData = null;
                if (_isColDir)
                {
                    for (int col = field.Left; col <= field.Right; col++)
                    {
                        IRecInfo floatInfo = this.GetRecInfo(0,col);
                        if (floatInfo == null || floatInfo.IsFixed)
                        {
                            continue;
                        }
                        // Only consecutive lines are compared. A record is counted when its data
                        // object differs from the one on the previous line in that rectangle.
                        if (lastFloadData==null)
                        {
                            result = result + 1;
                            lastFloadData = (FormDataFloadRegionData)floatInfo.RegionData;
                        }
                        else if(!lastFloadData.Equals( (FormDataFloadRegionData)floatInfo.RegionData))
                        {
                            result = result + 1;
                            lastFloadData = (FormDataFloadRegionData)floatInfo.RegionData;
                        }
                    }
                }
                else
                {
                    for (int row = field.Top; row <= field.Bottom; row++)
                    {
                        IRecInfo floatInfo = this.GetRecInfo(row,0);
                        if (floatInfo == null || floatInfo.IsFixed)
                        {
                            continue;
                        }
                        if (lastFloadData==null)
                        {
                            result = result + 1;
                            lastFloadData = (FormDataFloadRegionData)floatInfo.RegionData;
                        }
                        else if(!lastFloadData.Equals( (FormDataFloadRegionData)floatInfo.RegionData))
                        {
                            result = result + 1;
                            lastFloadData = (FormDataFloadRegionData)floatInfo.RegionData;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Deletes every floating record touched by the selection. The lines to delete are
        /// collected as in GetSelectedFloadDatas, with each record's data taken once. In column
        /// direction, a loading record throws before the grid is changed; in row direction, it
        /// first tries to attach its cached data.
        /// </summary>
        public int DelSelectRec()
        {
            int deleteCount = 0;
            int rectCount = _gridView.GetSelectedFieldCount();
            if (rectCount == 0)
            {
                return deleteCount;
            }
            Dictionary<int, int> resultPoses = new Dictionary<int, int>();
            List<FormDataFloadRegionData> deleteRegions = new List<FormDataFloadRegionData>();
            RegionExtInfo curRegionInfo = null;
            
            for (int rectIdx = 0; rectIdx < rectCount; rectIdx++)
            {
                GridField rectRange = _gridView.GetSelectedField(rectIdx);
                if (_isColDir)
                {
                    for (int col = rectRange.Left; col <= rectRange.Right; col++)
                    {
                        IRecInfo recInfo = this.GetRecInfo(0, col);
                        if (recInfo == null) { continue; }
                        if (recInfo.IsLoading)
                        {
                            throw new Exception("当前所选范围内，存在未加载完成的记录，不允许删除");
                        }
                        if (!recInfo.IsFixed)
                        {
                            if (curRegionInfo == null)
                            {
                                curRegionInfo = this.GetRegionInfo(recInfo.RegionId);
                            }
                            int rowBegin = col - ((col - curRegionInfo.RecStart) % curRegionInfo.RecSpan);
                            if (!resultPoses.ContainsKey(rowBegin))
                            {
                                for (int j = 0; j < curRegionInfo.RecSpan; j++)
                                {
                                    resultPoses.Add(rowBegin + j, 0);
                                }
                                FormDataFloadRegionData floadData = (FormDataFloadRegionData)recInfo.RegionData;
                                deleteRegions.Add(floadData);
                            }
                            col = col + curRegionInfo.RecSpan - 1;
                        }
                    }
                }
                else
                {
                    for (int row = rectRange.Top; row <= rectRange.Bottom; row++)
                    {
                        IRecInfo recInfo = this.GetRecInfo(row, 0);
                        if (recInfo == null) { continue; }
                        if (recInfo.IsLoading)
                        {
                            string key=this.GetFloadDataKey(recInfo.RegionId, ((RecInfoImpl)recInfo).RecIndex);
                            FormDataFloadRegionData floatData;
                            if (this._floadDataFinder.TryGetValue(key, out floatData))
                            { 
                                recInfo.IsLoading = false;
                                recInfo.RegionData = floatData;
                            }
                            else
                            {
                                throw new Exception("当前所选范围内，存在未加载完成的记录，不允许删除");
                            }
                        }
                        if (!recInfo.IsFixed)
                        {
                            if (curRegionInfo == null)
                            {
                                curRegionInfo = this.GetRegionInfo(recInfo.RegionId);
                            }
                            int rowBegin = row - ((row - curRegionInfo.RecStart) % curRegionInfo.RecSpan);
                            if (!resultPoses.ContainsKey(rowBegin))
                            {
                                for (int j = 0; j < curRegionInfo.RecSpan; j++)
                                {
                                    resultPoses.Add(rowBegin + j, 0);
                                }
                                FormDataFloadRegionData floadData = (FormDataFloadRegionData)recInfo.RegionData;
                                deleteRegions.Add(floadData);
                            }
                            row = row + curRegionInfo.RecSpan - 1;
                        }
                    }
                }

            }
            // Line indexes sorted in ascending order; an empty list means there is nothing to
            // delete.
            List<int> delRows = new List<int>(resultPoses.Count);
            delRows.AddRange(resultPoses.Keys);
            delRows.Sort();
            if (delRows.Count == 0)
            {
                return deleteCount;
            }
            try
            {
                // The current cell moves to the first deleted line and is clamped to the grid
                // afterwards.
                int curRow = _isColDir ? _gridView.CurRow : delRows[0];
                int curCol = _isColDir ? delRows[0] : _gridView.CurCol;
                // Pads the region first when too few records would remain, then shifts the region
                // manager for the removed lines.
                FixedFloatRows(curRow, curCol, delRows.Count, delRows[delRows.Count - 1], curRegionInfo);
                _regionMgr.FixDelRows(delRows.ToArray());
                int prior = delRows[delRows.Count - 1];
                int length = 1;
                for (int i = delRows.Count - 2; i >= 0; i--)
                {
                    int delIndex = delRows[i];
                    if (delIndex == (prior - 1))
                    {
                        length++;
                        prior = delIndex;
                        continue;
                    }
                    if (this._isColDir)
                    {
                        _gridView.GridData.DeleteMultiCol(prior, length);
                    }
                    else
                    {
                        _gridView.GridData.DeleteMultiRow(prior, length);
                    }
                    prior = delIndex;
                    length = 1;
                }
                if (this._isColDir)
                {
                    _gridView.GridData.DeleteMultiCol(prior, length);
                }
                else
                {
                    _gridView.GridData.DeleteMultiRow(prior, length);
                }
                if (curRow >= _gridView.RowCount)
                {
                    curRow = _gridView.RowCount - 1;
                }
                if(curCol >= _gridView.ColCount){
                    curCol = _gridView.ColCount - 1;
                }
                _gridView.SetCurrent(curCol, curRow);
                // deleteCount is set only after the grid changes succeed, so the finally block
                // raises AfterDataChange only for a completed delete.
                deleteCount = deleteRegions.Count;
                FormDataFloadRegion regionData = (FormDataFloadRegion)(((FormDataFload)_formData.Fload)[curRegionInfo.Id]);
                // Updates the change list. A saved record (state None with a key) becomes Delete
                // and is added. A record appended but never saved goes back to None. An updated
                // record, already listed, becomes Delete.
                foreach (FormDataFloadRegionData floatData in deleteRegions)
                {
                    switch ((FormDataFloadRegionData.StateCode)floatData.State)
                    {
                        case FormDataFloadRegionData.StateCode.None:
                            if (!string.IsNullOrEmpty(floatData.Key))
                            {
                                floatData.State = (int)FormDataFloadRegionData.StateCode.Delete;
                                regionData.Add(floatData);
                            }
                            break;
                        case FormDataFloadRegionData.StateCode.Append:
                            floatData.State = (int)FormDataFloadRegionData.StateCode.None;
                            break;
                        case FormDataFloadRegionData.StateCode.Update:
                            floatData.State = (int)FormDataFloadRegionData.StateCode.Delete;
                            break;
                    }
                }
                // Removes entries with no key and state None, which now include appended records
                // that were deleted, so they leave the change list.
                for (int i = regionData.Count - 1; i >= 0; i--)
                {
                    FormDataFloadRegionData floatData = (FormDataFloadRegionData)regionData[i];
                    if ((string.IsNullOrEmpty(floatData.Key)) && (floatData.State == (int)FormDataFloadRegionData.StateCode.None))
                    {
                        regionData.RemoveAt(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the grid may be partly changed, so editing is switched off and the
                // error is rethrown, wrapped with a fixed message prefix.
                this.DataWritable = false;
                throw new Exception("删除数据出错，请刷新数据后重试：" + ex.Message,ex);
            }
            finally
            {
                if (deleteCount > 0)
                {
                    DataModified = true;
                    if (this.AfterDataChange != null)
                    {
                        this.AfterDataChange(_gridView, new EventArgs());
                    }
                }
            }
            return deleteCount;
        }

        /// <summary>
        /// Keeps a region at its minimum record count. Example: RecCount 3 and RecLeastCount 2,
        /// with 2 records of span 1 being deleted, leave 1, so 1 record is inserted after the
        /// current last record. The insert lands behind every line being deleted, so the deleted
        /// line numbers stay valid.
        /// </summary>
        private void FixedFloatRows(int row,int col, int delCount, int lastDelIndex, RegionExtInfo regionInfo)
        {
            int delRecCount = delCount / regionInfo.RecSpan;
            int leastRecCount = regionInfo.RecLeastCount <= 0 ? 1 : regionInfo.RecLeastCount;
            int remainRecCount = regionInfo.RecCount - delRecCount;
            if (remainRecCount < leastRecCount)
            {
                int lastRecStart = regionInfo.RecStart + (regionInfo.RecCount - 1) * regionInfo.RecSpan;
                InternalInsertRec(regionInfo, _isColDir ? row : lastRecStart, _isColDir ? lastRecStart : col, leastRecCount - remainRecCount, false, false);
            }
        }    
        /// <summary>
        /// Removes lines only; the region manager and the form data aren't updated here.
        /// </summary>
        protected void InternalDelRows(int rowStart, int count)
        {
            if (this._isColDir)
            {
                _gridView.GridData.DeleteMultiCol(rowStart, count);
            }
            else
            {
                _gridView.GridData.DeleteMultiRow(rowStart, count);
            }

        }
        /// <summary>
        /// Deletes the single floating record at the position. Returns 0 for positions outside the
        /// data area, for fixed cells and for records without data; a loading record throws.
        /// </summary>
        public int DelRec(int row, int col)
        {
            if (!this.CheckPosValid(row, col))
            {
                return 0;
            }
            IRecInfo recInfo = this.GetRecInfo(row, col);
            if ((recInfo == null) || recInfo.IsFixed || (recInfo.RegionData == null))
            {
                return 0;
            }
            if (recInfo.IsLoading)
            {
                throw new Exception("当前所选范围内，存在未加载完成的记录，不允许删除");
            }
            RegionExtInfo region = this.GetRegionInfo(recInfo.RegionId);
            try
            {
                // Aligns to the record's first line. Example: RecStart 10, RecSpan 3 and row 14
                // give 14 - (4 % 3) = 13.
                int delIndex = (_isColDir ? (col - ((col - region.RecStart) % region.RecSpan)) : (row - ((row - region.RecStart) % region.RecSpan)));
                FixedFloatRows(row, col, region.RecSpan, delIndex, region);
                List<int> numSet = new List<int>(region.RecSpan);
                for (int j = 0; j < region.RecSpan; j++)
                {
                    numSet.Add(delIndex + j);
                }
                this._regionMgr.FixDelRows(numSet.ToArray());
                if (_isColDir)
                {
                    this._gridView.GridData.DeleteMultiCol(delIndex, region.RecSpan);
                }
                else
                {
                    this._gridView.GridData.DeleteMultiRow(delIndex, region.RecSpan);
                }
                // x and y stay 0 unless the old position lies past the new last row or column, in
                // which case that axis moves to the last one.
                int x = 0;
                int y = 0;
                if (row > _gridView.RowCount - 1)
                {
                    y = _gridView.RowCount - 1;
                }
                if (col > _gridView.ColCount - 1)
                {
                    x = _gridView.ColCount - 1;
                }
                _gridView.SetCurrent(x, y);
                FormDataFloadRegion regionData = (FormDataFloadRegion)(((FormDataFload)this._formData.Fload)[region.Id]);
                FormDataFloadRegionData floadData = (FormDataFloadRegionData)recInfo.RegionData;
                // Same state changes as DelSelectRec; afterwards the record leaves the change list
                // if it ended with no key and state None.
                switch ((FormDataFloadRegionData.StateCode)floadData.State)
                {
                    case FormDataFloadRegionData.StateCode.None:
                        if (!string.IsNullOrEmpty(floadData.Key))
                        {
                            floadData.State = (int)FormDataFloadRegionData.StateCode.Delete;
                            regionData.Add(floadData);
                        }
                        break;
                    case FormDataFloadRegionData.StateCode.Append:
                        floadData.State = (int)FormDataFloadRegionData.StateCode.None;
                        break;
                    case FormDataFloadRegionData.StateCode.Update:
                        floadData.State = (int)FormDataFloadRegionData.StateCode.Delete;
                        break;
                }
                if ((string.IsNullOrEmpty(floadData.Key)) && (floadData.State == (int)FormDataFloadRegionData.StateCode.None))
                {
                    regionData.Remove(floadData);
                }
                DataModified = true;
                if (this.AfterDataChange != null)
                {
                    this.AfterDataChange(_gridView, new EventArgs());
                }
                return 1;
            }
            catch (Exception ex)
            {

                DataWritable = false;
                    throw new Exception("删除数据出错，请刷新数据后重试：" + ex.Message, ex);

            }

        }
        public void MoveSelectRec(bool frontDir)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Copies a floating record count times. The given position is first aligned to its
        /// record's first line (modelIndex), and the copies go at that line (before) or just after
        /// the record (after). Example: RecStart 10, RecSpan 2, row 13 and after give modelIndex 12
        /// and insertIndex 14. Unless the copies are loading placeholders from LoadFormData, the
        /// region manager is shifted by RecSpan * count lines at insertIndex.
        /// </summary>
        private void InternalInsertRec(RegionExtInfo regionInfo, int row, int col, int count, bool before, bool recIsLoading)
        {
            int spanOffset = ((_isColDir ? col : row) - regionInfo.RecStart) % regionInfo.RecSpan;
            int modelIndex = (_isColDir ? col : row) - spanOffset;
            int insertIndex = modelIndex + (before ? 0 : regionInfo.RecSpan);
            IRecInfo recInfo = this.GetRecInfo((_isColDir ? row : modelIndex), (_isColDir ? modelIndex : col));
            if (!recIsLoading)
            {
                this._regionMgr.FixAddRows(insertIndex, regionInfo.RecSpan * count);
            }

            if (_isColDir)
            {
                try
                {
                    // The grid copies the lines together with their layout. If it refuses with one
                    // specific COM error message, a simpler insert is used instead; any other COM
                    // error is caught and nothing else is tried.
                    _gridView.GridData.DuplicateCol(modelIndex, regionInfo.RecSpan, count, insertIndex);
                }
                catch (COMException e)
                {
                    if (e.Message.Equals("有合并连接的区域不能复制"))
                    {
                        this.DuplicateCol(modelIndex, regionInfo.RecSpan, count, insertIndex);
                    }
                }
                // If the model line has a left border, it is cleared on the new columns. If it has
                // a right border, the inner and right borders are cleared from the model column
                // over count * RecSpan columns.
                var cell = _gridView.GridData.GetCell(modelIndex, 1);
                if (count > 0 && cell.LEdgeStyle != TxCellEdgeStyle.edge_Undefined)
                {
                    int firstIndex = (insertIndex <= modelIndex) ? modelIndex : insertIndex;
                    int lastIndex = (firstIndex + count) - 1;
                    JQGridCells cells = _gridView.GridData.GetCells(firstIndex, 0, lastIndex, _gridView.RowCount - 1);
                    cells.LEdgeStyle = TxCellEdgeStyle.edge_Undefined;
                }
                if ((count > 0) && (cell.REdgeStyle != TxCellEdgeStyle.edge_Undefined))
                {
                    int firstIndex = modelIndex;
                    int lastIndex = (firstIndex + (count * regionInfo.RecSpan)) - 1;
                    JQGridCells cells = _gridView.GridData.GetCells(firstIndex, 0, lastIndex, _gridView.RowCount - 1);
                    cells.VEdgeStyle = TxCellEdgeStyle.edge_Undefined;
                    cells.REdgeStyle = TxCellEdgeStyle.edge_Undefined;
                }
                for (int i = 0; i < count; i++)
                {
                    RecInfoImpl recInfoOfIdx = new RecInfoImpl(recInfo)
                    {
                        RegionData = (recIsLoading ? null : new FormDataFloadRegionData()),
                        IsLoading = recIsLoading,
                        RecIndex = (recIsLoading ? i + 1 : -1),
                    };//建新
                    FormDataFloadRegionData rowDataOfIdx = (recIsLoading ? null : new FormDataFloadRegionData());
                    for (int j = regionInfo.RecSpan - 1; j >= 0; j--)
                    {

                        cell = _gridView.GridData.GetCell(insertIndex + (regionInfo.RecSpan * i) + j, 0);
                        this.SetRecInfo(cell, new RecInfoImpl(recInfoOfIdx)
                        {
                            RecIndex = (recIsLoading ? i + 1 : -1),
                            RegionData = rowDataOfIdx,
                            LinkCol = recInfoOfIdx.LinkCol + j
                        });
                    }
                }
            }
            else
            {
                // Row direction: the same copy, border and marking steps as the column branch, on
                // rows, with markers in column 0 and link rows offset by j.
                try
                {
                    _gridView.GridData.DuplicateRow(modelIndex, regionInfo.RecSpan, count, insertIndex);
                }
                catch (COMException e)
                {
                    if (e.Message.Equals("有合并连接的区域不能复制"))
                    {
                        this.DuplicateRow(modelIndex, regionInfo.RecSpan, count, insertIndex);
                    }
                }
                var cell = _gridView.GridData.GetCell(1, modelIndex);
                if ((count > 0) && (cell.TEdgeStyle != TxCellEdgeStyle.edge_Undefined))
                {
                    int firstIndex = (insertIndex <= modelIndex) ? modelIndex : insertIndex;
                    int lastIndex = (firstIndex + count) - 1;
                    JQGridCells cells = _gridView.GridData.GetCells(0, firstIndex, _gridView.ColCount - 1, lastIndex);
                    cells.TEdgeStyle = TxCellEdgeStyle.edge_Undefined;
                }
                if ((count > 0) && (cell.BEdgeStyle != TxCellEdgeStyle.edge_Undefined))
                {
                    int firstIndex = modelIndex;
                    int lastIndex = (firstIndex + (count * regionInfo.RecSpan)) - 1;
                    JQGridCells cells = _gridView.GridData.GetCells(0, firstIndex, _gridView.ColCount - 1, lastIndex);
                    cells.HEdgeStyle = TxCellEdgeStyle.edge_Undefined;
                    cells.BEdgeStyle = TxCellEdgeStyle.edge_Undefined;
                }
                for (int i = 0; i < count; i++)
                {
                    RecInfoImpl recInfoOfIdx = new RecInfoImpl(recInfo)
                    {
                        RegionData = (recIsLoading ? null : new FormDataFloadRegionData()),
                        IsLoading = recIsLoading,
                        RecIndex = (recIsLoading ? i + 1 : -1),
                    };
                    FormDataFloadRegionData rowDataOfIdx = (recIsLoading ? null : new FormDataFloadRegionData());
                    for (int j = regionInfo.RecSpan - 1; j >= 0; j--)
                    {

                        cell = _gridView.GridData.GetCell(0, insertIndex + (regionInfo.RecSpan * i) + j);
                        this.SetRecInfo(cell, new RecInfoImpl(recInfoOfIdx)
                        {
                            RecIndex = (recIsLoading ? i + 1 : -1),
                            RegionData = rowDataOfIdx,
                            LinkRow = recInfoOfIdx.LinkRow + j
                        });
                    }
                }
            }
        }
        /// <summary>
        /// Fallback that supports only one-line records; longer ones throw. Blank rows are inserted
        /// after the model. When inserting before, the model's marker is moved down onto the last
        /// new row, leaving the upper rows, starting at insertIndex, for the caller to mark as the
        /// new records. Example: model 12 and count 2 insert rows 13 and 14 and move the marker
        /// from 12 to 14.
        /// </summary>
        private void DuplicateRow(int modelIndex, int recSpan, int count, int insertIndex)
        {
            this.BeginGridUpdate();
            try
            {
                if (recSpan == 1)
                {
                    _gridView.GridData.InsertMultiRow(modelIndex + 1, count);
                }
                else
                {
                    throw new Exception("含合并区域插入多行暂时不支持");
                }
                if (insertIndex <= modelIndex)
                {
                    for (int idx = 0; idx < recSpan; idx++)
                    {
                        var cell = _gridView.GridData.GetCell(0, modelIndex + idx);
                        string script = cell.CellScript;
                        cell.CellScript = null;
                        cell = _gridView.GridData.GetCell(0, insertIndex + idx + count);
                        cell.CellScript = script;
                    }
                }
            }
            finally
            {
                this.EndGridUpdate();
            }

        }
        /// <summary>
        /// Column version of DuplicateRow with the same rules, working on the markers in row 0.
        /// </summary>
        private void DuplicateCol(int modelIndex, int recSpan, int count, int insertIndex)
        {
            this.BeginGridUpdate();
            try
            {
                if (recSpan == 1)
                {
                    _gridView.GridData.InsertMultiCol(modelIndex + 1, count);
                }
                else
                {
                    throw new Exception("含合并区域插入多列暂时不支持");
                }
                if (insertIndex <= modelIndex)
                {
                    for (int idx = 0; idx < recSpan; idx++)
                    {
                        var cell = _gridView.GridData.GetCell(modelIndex + idx, 0);
                        string script = cell.CellScript;
                        cell.CellScript = null;
                        cell = _gridView.GridData.GetCell(insertIndex + idx + count, 0);
                        cell.CellScript = script;
                    }
                }
            }
            finally
            {
                this.EndGridUpdate();
            }

        }
        /// <summary>
        /// Supplies pages of floating data to LoadData; while it is null, background loading stores
        /// nothing.
        /// </summary>
        public DelegateBackGroundDataProvider BackGroundDataProvder { get; set; }

        /// <summary>
        /// Loader callback given to the region manager. The provider's second argument is true only
        /// on the call that raises setProirCount to 2; SetBackLoadProir resets the counter before
        /// requesting priority pages. Cancelled or empty results return false. Each record's index
        /// is numOfRM + CurPageIdx * NewPageSize + i, where the RecRemain offset applies only to
        /// the starting page. Example: PageStart 0, CurPageIdx 0, RecRemain 3 and i 4 give 7;
        /// CurPageIdx 2 with page size 50 gives 104.
        /// </summary>
        private bool LoadData(string taskId, RegionDataLoadInfo dataLoadInfo, out bool canceled)
        {
            canceled = false;
            
            if (this.BackGroundDataProvder != null)
            {
                try
                {
                    FormDataFloadRegion region = this.BackGroundDataProvder(dataLoadInfo,++this.setProirCount == 2,out canceled);
                    if (canceled)
                    {
                        return false;
                    }
                    if (region == null)
                    {
                        return false;
                    }
                    int numOfRM = (dataLoadInfo.CurPageIdx == dataLoadInfo.PageStart ? dataLoadInfo.RecRemain : 0);
                    for (int i = 0; i < region.Count; i++)
                    {

                        // A newer Load has replaced the task id, so the rest of this page is
                        // dropped.
                        if (!taskId.Equals(_curBackLoadTaskId))
                        {
                            return false;
                        }
                        string key = this.GetFloadDataKey(dataLoadInfo.RegionId.ToString(), numOfRM + (((dataLoadInfo.CurPageIdx) * dataLoadInfo.NewPageSize) + i));
                        if (!_floadDataFinder.ContainsKey(key))
                        {
                            _floadDataFinder.Add(key, ((FormDataFloadRegionData)region[i]));
                        }
                    }
                    BindData2Grid();
                    return true;
                }
                catch (Exception e)
                {
                    // Listeners get the error through OnBackLoadError, and then it is rethrown to
                    // the caller.
                    SendBackError(e);
                    throw;

                }

            }
            return false;
        }
        /// <summary>
        /// Cache key for a floating record. Example: region "R1" and index 7 give "R1-7".
        /// </summary>
        private string GetFloadDataKey(string regionId, int recIndex)
        {
            return regionId + "-" + recIndex;
        }
        private void BindData2Grid()
        {

        }
        private void SendBackError(Exception e)
        {
            if (this.OnBackLoadError != null)
            {
                this.OnBackLoadError(e);
            }
        }
        /// <summary>
        /// Reference count for handler binding. Only the first BindGridEvent subscribes and only
        /// the matching last UnBindGridEvent unsubscribes, so a second bind doesn't attach handlers
        /// twice.
        /// </summary>
        private int _bindCount = 0;
        /// <summary>
        /// True between BeforeCopy and AfterCopy; FixedCellPos then skips merge resolution.
        /// </summary>
        private bool _isCoping = false;
        /// <summary>
        /// True between BeforePaste and AfterPaste; OnSetCellData then ignores writes aimed at the
        /// covered cells of a merged block.
        /// </summary>
        private bool _isPasting = false;
        /// <summary>
        /// Counts LoadData calls since the last SetBackLoadProir.
        /// </summary>
        private int setProirCount;
        /// <summary>
        /// Region id to the page indexes that should load first, rebuilt on each scroll.
        /// </summary>
        private Dictionary<string, List<int>> _backLoadHelper;
        protected void BindGridEvent()
        {
            _bindCount++;
            if (_bindCount != 1) { return; }
            _gridView.BeforeSelectCell += axJQGridView1_BeforeSelectCell;
            _gridView.AfterSelectCell += axJQGridView1_AfterSelectCell;
            _gridView.OnConvertShowText += axJQGridView1_OnConvertShowText;
            _gridView.AfterRowScroll += axJQGridView1_AfterRowScroll;
            _gridView.AfterColScroll += _gridView_AfterColScroll;
            _gridView.OnSetCellData += _gridView_OnSetCellData;
            _gridView.OnGetCellData += axJQGridView1_OnGetCellData;
            _gridView.OnGetEditData += axJQGridView1_OnGetEditData;
            _gridView.BeforePaste += _gridView_BeforePaste;
            _gridView.AfterPaste += _gridView_AfterPaste;
            _gridView.BeforeCopy += _gridView_BeforeCopy;
            _gridView.AfterCopy += _gridView_AfterCopy;
        }
        protected void UnBindGridEvent()
        {
            _bindCount--;
            if (_bindCount != 0) { return; }
            _gridView.BeforeSelectCell -= axJQGridView1_BeforeSelectCell;
            _gridView.AfterSelectCell -= axJQGridView1_AfterSelectCell;
            _gridView.OnConvertShowText -= axJQGridView1_OnConvertShowText;
            _gridView.AfterRowScroll -= axJQGridView1_AfterRowScroll;
            _gridView.OnSetCellData -= _gridView_OnSetCellData;
            _gridView.OnGetCellData -= axJQGridView1_OnGetCellData;
            _gridView.OnGetEditData -= axJQGridView1_OnGetEditData;
            _gridView.BeforePaste -= _gridView_BeforePaste;
            _gridView.AfterPaste -= _gridView_AfterPaste;
            _gridView.BeforeCopy -= _gridView_BeforeCopy;
            _gridView.AfterCopy -= _gridView_AfterCopy;
        }

        void _gridView_AfterCopy(object sender, IJQGridViewEvents_AfterCopyEvent e)
        {
            _isCoping = false;
        }

        void _gridView_BeforeCopy(object sender, IJQGridViewEvents_BeforeCopyEvent e)
        {
            _isCoping = true;
        }

        void _gridView_AfterPaste(object sender, IJQGridViewEvents_AfterPasteEvent e)
        {
            _isPasting = false;
        }

        void _gridView_BeforePaste(object sender, IJQGridViewEvents_BeforePasteEvent e)
        {
            _isPasting = true;
        }

        /// <summary>
        /// Supplies cell values from the form data, so the grid shows what FormData holds rather
        /// than its own storage. Setting handled claims the value; for links in Custom edit mode
        /// handled stays false and the grid uses its own value. Unmarked, empty, loading or
        /// unlinked cells give null, and any exception is swallowed and null returned.
        /// </summary>
        private string axJQGridView1_OnGetCellData(object sender, IJQGridViewEvents_OnGetCellDataEvent e)
        {
            if (this.LoadStatus == LoadStatus.ls_Loading)
            {
                return null;
            }
            try
            {
                CellPos cellPos = this.FixedCellPos(e.rowNum, e.colNum);
                JQGridCell cell = _gridView.GridData.GetCell(cellPos.Col, cellPos.Row);
                if (cell.EmptyCell)
                {
                    return null;
                }
                IRecInfo recInfo = this.GetRecInfo(cellPos);
                if (recInfo == null || recInfo.IsLoading)
                {
                    return null;
                }
                string linkId = this.GetLinkId(this.GetLinkPos(recInfo, cellPos.Col, cellPos.Row, true));
                if (string.IsNullOrEmpty(linkId))
                {
                    return null;
                }
                EditMode editMode = this.GetEditModeByLinkId(linkId);
                if (editMode == EditMode.Custom)
                {
                    e.handled = false;
                    return null;
                }
                e.handled = true;
                return this.InternalGetCellData(recInfo, linkId);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Routes a typed or pasted value into the form data. Writes are refused while loading or
        /// while not writable, and for the covered cells of merged blocks during a paste. The value
        /// passes through FixedInputValue and then the SetCellData hook, which decides whether it
        /// is taken.
        /// </summary>
        private void _gridView_OnSetCellData(object sender, IJQGridViewEvents_OnSetCellDataEvent e)
        {
            if (this.LoadStatus == LoadStatus.ls_Loading || !this.DataWritable)
            {
                e.handled = true;
                return;
            }
            try
            {
                e.handled = !this.PropWritable;
                CellPos cellPos = this.FixedCellPos(e.rowNum, e.colNum);
                if (_isPasting && (cellPos.Row != e.rowNum || cellPos.Col != e.colNum))
                {
                    e.handled = true;
                    return;
                }
                IRecInfo recInfo = this.GetRecInfo(cellPos);
                if (recInfo == null || recInfo.IsLoading)
                {
                    e.handled = true;
                    return;
                }
                string linkId = this.GetLinkId(this.GetLinkPos(recInfo, cellPos.Col, cellPos.Row, true));
                if (string.IsNullOrEmpty(linkId))
                {
                    return;
                }
                JQGridCell cell = _gridView.GridData.GetCell(cellPos.Col, cellPos.Row);
                e.data = this.FixedInputValue(cell, e.data);
                FormDataCell formDataCell = this.InternalGetFormDataCell(recInfo, linkId);
                if (this.SetCellData(recInfo.RegionId, linkId, formDataCell, e.data))
                {
                    formDataCell.Modified = true;
                    // The first change to a floating record enters it in the region's change list:
                    // as Update when it has a key, as Append when it doesn't. Records already in
                    // another state aren't added again.
                    if (!recInfo.IsFixed)
                    {
                        FormDataFloadRegionData floadData = recInfo.RegionData as FormDataFloadRegionData;
                        FormDataFloadRegion regionData = (FormDataFloadRegion)((FormDataFload)_formData.Fload)[recInfo.RegionId];
                        if (floadData.State == (int)FormDataFloadRegionData.StateCode.None)
                        {
                            if (!string.IsNullOrEmpty(floadData.Key))
                            {
                                floadData.State = (int)FormDataFloadRegionData.StateCode.Update;
                                regionData.Add(floadData);
                            }
                            else
                            {
                                floadData.State = (int)FormDataFloadRegionData.StateCode.Append;
                                regionData.Add(floadData);
                            }
                        }
                    }
                    DataModified = true;
                    if (this.AfterDataChange != null)
                    {
                        this.AfterDataChange(_gridView, new EventArgs());
                    }
                }
                e.handled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Number and date cells accept only values that parse with the current culture; anything
        /// else is stored as an empty string. Example: "12a" in a number cell gives "". Other types
        /// pass through unchanged.
        /// </summary>
        protected virtual string FixedInputValue(JQGridCell cell, string inputValue)
        {
            string emptyValue = "";
            switch (cell.DataType)
            {
                case TxCellDataType.tx_Number:
                    double number;
                    if (double.TryParse(inputValue, out number))
                    {
                        return inputValue;
                    }
                    return emptyValue;
                case TxCellDataType.tx_Date:
                    DateTime date;
                    if (DateTime.TryParse(inputValue, out date))
                    {
                        return inputValue;
                    }
                    return emptyValue;
                default:
                    return inputValue;
            }
        }

        /// <summary>
        /// Row-direction scroll handler that asks for the pages of records still loading near the
        /// top of the view. Nothing is done before any background page has arrived. Pages are
        /// collected per region for the top row and the next 49 rows, adding a page when it differs
        /// from the previous one, and then SetBackLoadProir requests them.
        /// </summary>
        private void axJQGridView1_AfterRowScroll(object sender, IJQGridViewEvents_AfterRowScrollEvent e)
        {
            _gridView.Editing = false;
            if (_floadDataFinder.Count == 0)
            {
                return;
            }
            if (_isColDir)
            {
                return;
            }
            this._backLoadHelper.Clear();
            var recInfo = GetRecInfoByRow(_gridView.TopRow, 0, _gridView.ColCount - 1);
            if (recInfo == null)
            {
                return;
            }
            RegionExtInfo regionInfo = this.GetRegionInfo(recInfo.RegionId);
            int pageSize =regionInfo.PageSize;
            List<int> pageRs =null ;
            int lastPageIndex = -1;
            if (recInfo.IsLoading)
            {
                pageRs = new List<int>();
                this._backLoadHelper.Add(regionInfo.Id, pageRs);
                // Page index is RecIndex / PageSize; see GetPageIndex.
                pageRs.Add(this.GetPageIndex(recInfo.RecIndex, pageSize));
            }
            for (int i = 1; i < 50 && i < (_gridView.RowCount - _gridView.TopRow); i++)
            {
                recInfo = GetRecInfoByRow(_gridView.TopRow + i, 0, _gridView.ColCount - 1);
                if (recInfo != null && recInfo.IsLoading)
                {
                    if (!recInfo.RegionId.Equals(regionInfo.Id))
                    {
                        regionInfo =this.GetRegionInfo(recInfo.RegionId);
                        pageRs = new List<int>();
                        this._backLoadHelper.Add(regionInfo.Id, pageRs);
                        lastPageIndex = this.GetPageIndex(recInfo.RecIndex, pageSize);
                        pageRs.Add(lastPageIndex);
                        continue;
                    }
                    else
                    {
                        int pageIndex = this.GetPageIndex(recInfo.RecIndex, pageSize);
                        if (pageRs == null)
                        {
                            pageRs = new List<int>();
                            this._backLoadHelper.Add(regionInfo.Id, pageRs);
                            lastPageIndex = pageIndex;
                            pageRs.Add(pageIndex);
                            continue;
                        }
                        if (pageIndex != lastPageIndex)
                        {
                            lastPageIndex = pageIndex;
                            pageRs.Add(pageIndex);
                        }
                    }
                }
            }
            this.SetBackLoadProir();
        }

        /// <summary>
        /// Horizontal counterpart of the row-scroll handler, used only in column direction. It
        /// returns when the left column has no record.
        /// </summary>
        private void _gridView_AfterColScroll(object sender, IJQGridViewEvents_AfterColScrollEvent e)
        {
            _gridView.Editing = false;
            if (_floadDataFinder.Count == 0)
            {
                return;
            }
            if (!_isColDir)
            {
                return;
            }
            this._backLoadHelper.Clear();
            var recInfo = GetRecInfoByCol(_gridView.LeftCol, 0, _gridView.RowCount - 1);
            if (recInfo == null)
            {
                return;
            }
            RegionExtInfo regionInfo = this.GetRegionInfo(recInfo.RegionId);
            int pageSize = regionInfo.PageSize;
            List<int> pageRs = null;
            int lastPageIndex = -1;
            if (recInfo.IsLoading)
            {
                pageRs = new List<int>();
                this._backLoadHelper.Add(regionInfo.Id, pageRs);
                pageRs.Add(this.GetPageIndex(recInfo.RecIndex, pageSize));
            }
            // The window is capped at 50 columns and at the columns left in the grid.
            for (int i = 1; i < 50 && i < (_gridView.ColCount - _gridView.LeftCol); i++)
            {
                recInfo =GetRecInfoByCol(_gridView.LeftCol + i, 0, _gridView.RowCount - 1);
                if (recInfo != null && recInfo.IsLoading)
                {
                    if (!recInfo.RegionId.Equals(regionInfo.Id))
                    {
                        regionInfo =this.GetRegionInfo(recInfo.RegionId);
                        pageRs = new List<int>();
                        this._backLoadHelper.Add(regionInfo.Id, pageRs);
                        lastPageIndex = this.GetPageIndex(recInfo.RecIndex, pageSize);
                        pageRs.Add(lastPageIndex);
                        continue;
                    }
                    else
                    {
                        int pageIndex = this.GetPageIndex(recInfo.RecIndex, pageSize);
                        if (pageRs == null)
                        {
                            pageRs = new List<int>();
                            this._backLoadHelper.Add(regionInfo.Id, pageRs);
                            lastPageIndex = pageIndex;
                            pageRs.Add(pageIndex);
                            continue;
                        }
                        if (pageIndex != lastPageIndex)
                        {
                            lastPageIndex = pageIndex;
                            pageRs.Add(pageIndex);
                        }
                    }
                }
            }
            this.SetBackLoadProir();
        }
        /// <summary>
        /// Integer division: RecIndex 120 with page size 50 is page 2. The page size must not be 0.
        /// </summary>
        private int GetPageIndex(int recIndex, int pageSize)
        {
            return recIndex / pageSize;
        }
        /// <summary>
        /// Resets the LoadData call counter, then asks the region manager for every collected page
        /// in dictionary order.
        /// </summary>
        private void SetBackLoadProir()
        {
            this.setProirCount = 0;
            foreach (var rowPair in this._backLoadHelper)
            {
                foreach (int index in rowPair.Value)
                {
                    _regionMgr.LoadByRow( rowPair.Key, index);
                }
            }
        }
        /// <summary>
        /// First record found scanning the row from colStart. In row direction, with colStart 0,
        /// that is the row's marker whenever there is one.
        /// </summary>
        private RecInfoImpl GetRecInfoByRow(int row, int colStart, int colEnd)
        {
            for (int col = colStart; col <= colEnd; col++)
            {
                IRecInfo recInfo = this.GetRecInfo(row, col);
                if (recInfo != null)
                {
                    return recInfo as RecInfoImpl;
                }
            }
            return null;
        }
        /// <summary>
        /// Column counterpart of GetRecInfoByRow, used in column direction.
        /// </summary>
        private RecInfoImpl GetRecInfoByCol(int col, int rowStart, int rowEnd)
        {
            for (int row = rowStart; row <= rowEnd; row++)
            {
                IRecInfo recInfo = this.GetRecInfo(row, col);
                if (recInfo != null)
                {
                    return recInfo as RecInfoImpl;
                }
            }
            return null;
        }
        /// <summary>
        /// Makes a cell read-only if it has no region or link, or if it belongs to a floating
        /// record whose state is Virtual (9). The selection can then be cancelled by the BeforeSelectCell
        /// event.
        /// </summary>
        private void axJQGridView1_BeforeSelectCell(object sender, IJQGridViewEvents_BeforeSelectCellEvent e)
        {
            CellPos cellPos = this.FixedCellPos(e.rowNum, e.colNum);
            JQGridCell cell = _gridView.GridData.GetCell(cellPos.Col, cellPos.Row);
            IRecInfo recInfo = this.GetRecInfo(cellPos);
            // This handler only ever clears CanModify; it never sets it back to true.
            if (cell.CanModify && ((recInfo == null) || string.IsNullOrEmpty(recInfo.RegionId) || string.IsNullOrEmpty(this.GetLinkId(this.GetLinkPos(recInfo, cellPos.Col, cellPos.Row, true)))))
            {
                cell.CanModify = false;
            }
            else if (recInfo != null && !recInfo.IsFixed && !recInfo.IsLoading && recInfo.RegionData != null)
            {
                if (((FormDataFloadRegionData)(recInfo.RegionData)).State == (int)FormDataFloadRegionData.StateCode.Virtual)
                {
                    cell.CanModify = false;
                }
            }
            if (this.BeforeSelectCell != null)
            {
                // The event argument carries the raw position, not the merged origin.
                BeforeSelectCellEventArg arg = new BeforeSelectCellEventArg() { Col = e.colNum, Row = e.rowNum };
                this.BeforeSelectCell(_gridView, arg);
                if (arg.Cancel)
                {
                    e.canSelect = false;
                }
            }
        }

        /// <summary>
        /// Fills the displayed text for data cells. A loading record takes its cached page data
        /// here if present; without it, the grid's own text stays. Cells with no form data cell
        /// also keep the grid's text.
        /// </summary>
        private void axJQGridView1_OnConvertShowText(object sender, IJQGridViewEvents_OnConvertShowTextEvent e)
        {
            if (this.LoadStatus == LoadStatus.ls_Loading)
            {
                return;
            }
            try
            {
                CellPos cellPos = this.FixedCellPos(e.row, e.col);
                IRecInfo recInfo = this.GetRecInfo(cellPos);
                if (recInfo == null || string.IsNullOrEmpty(recInfo.RegionId))
                {
                    return;
                }
                if (recInfo.IsLoading)
                {
                    FormDataFloadRegionData regionData = null;
                    string key = GetFloadDataKey(recInfo.RegionId, ((RecInfoImpl)recInfo).RecIndex);
                    if (_floadDataFinder.TryGetValue(key, out regionData))
                    {
                        recInfo.RegionData = regionData;
                        recInfo.IsLoading = false;
                    }
                    else
                    {
                        return;
                    }
                }

                string linkId = this.GetLinkId(this.GetLinkPos(recInfo, cellPos.Col, cellPos.Row, true));
                if (string.IsNullOrEmpty(linkId))
                {
                    return;
                }
                FormDataCell cell = this.InternalGetFormDataCell(recInfo, linkId);
                if (cell != null)
                {
                    JQGridCell jqcell = _gridView.GridData.GetCell(cellPos.Col, cellPos.Row);
                    if (jqcell.EmptyCell)
                    {
                        e.show = null;
                        return;
                    }
                    string indent;
                    // An "intent" attribute, when present, must be a whole number and sets the
                    // cell's indent.
                    if (cell.Attributes.TryGetValue("intent", out indent))
                    {
                        jqcell.Indent = int.Parse(indent);
                    }
                    // Cells that don't take input show the raw value, or nothing when it is empty.
                    if (jqcell.CanInput == false)
                    {
                        if (!string.IsNullOrEmpty(cell.Value))
                        {
                            e.show = cell.Value;
                        }
                        else
                        {
                            e.show = null;
                        }
                        return;
                    }
                    // For number input cells, the commas are stripped from the stored value
                    // itself, so FormData is changed just by being displayed.
                    if (jqcell.DataType == TxCellDataType.tx_Number && !string.IsNullOrEmpty(cell.Value) && jqcell.CanInput)
                    {
                        cell.Value = (cell.Value as string).Replace(",", "");
                    }
                    
                    // A non-empty title replaces the shown text.
                    if (!string.IsNullOrEmpty(cell.Title))
                    {
                        e.show = cell.Title;
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Hooks for the derived class. GetRegionInfos and GetLinkPos(linkId) are needed by Load,
        /// GetLinkId by almost every grid event, and GetLinkPos(regionId, linkId) by the
        /// DataPos2GridPos methods; their base versions throw NotSupportedException.
        /// </summary>
        protected virtual IRegionInfo[] GetRegionInfos()
        {
            throw new NotSupportedException();
        }
        protected virtual CellPos GetLinkPos(string linkId)
        {
            throw new NotSupportedException();
        }
        protected virtual CellPos GetLinkPos(string regionId,string linkId)
        {
            throw new NotSupportedException();
        }
        public virtual string GetLinkId(LinkPos linkPos)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Lets a derived class assign a fixed cell to a region other than the one whose extent
        /// holds it; null keeps the extent's region.
        /// </summary>
        protected virtual string GetRegionIdByLinkPos(LinkPos linkPos)
        {
            return null;
        }


        /// <summary>
        /// Merged-cell origin of the last selected cell, set even when it isn't a data cell.
        /// </summary>
        private CellPos _lastCellPos;

        /// <summary>
        /// Clears the current region and link, then sets them from the selected cell's record. When
        /// GetCellEditor returns an editor, it is installed unless the cell already has a tree
        /// editor with items. Exceptions are swallowed, and AfterSelectCell is raised from the
        /// finally block in every case, with the raw, unresolved position.
        /// </summary>
        void axJQGridView1_AfterSelectCell(object sender, IJQGridViewEvents_AfterSelectCellEvent e)
        {
            try
            {
                CurrRegionId = CurrLinkId= string.Empty;
                CellPos cellPos = this.FixedCellPos(e.rowNum, e.colNum);
                _lastCellPos = cellPos;
                IRecInfo recInfo = this.GetRecInfo(cellPos);
                if ((recInfo == null) || string.IsNullOrEmpty(recInfo.RegionId))
                {
                    return;
                }
                this.CurrRegionId = recInfo.RegionId;
                string linkId = this.GetLinkId(this.GetLinkPos(recInfo, cellPos.Col, cellPos.Row, true));
                if (string.IsNullOrEmpty(linkId))
                {
                    return;
                }
                this.CurrLinkId = linkId;
                object editor = GetCellEditor(recInfo.RegionId, linkId, null, cellPos);
                if (editor != null)
                {
                    var oldEditor = _gridView.GetEitor(cellPos.Col,cellPos.Row);
                    if (oldEditor == null || !(oldEditor is JQGridViewControl.ITreeEditor) || (oldEditor as ITreeEditor).TotalCount == 0)
                    {
                        _gridView.SetEditor(cellPos.Col, cellPos.Row, cellPos.Col, cellPos.Row, editor);
                    }
                }
                ((Control)_gridView).Select();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (this.AfterSelectCell != null)
                {
                    SelectCellEventArg arg = new SelectCellEventArg() { Col = e.colNum, Row = e.rowNum };
                    this.AfterSelectCell(_gridView, arg);
                }
            }
        }
        /// <summary>
        /// Called with a null form data cell; a non-null result becomes the cell's editor.
        /// </summary>
        protected virtual object GetCellEditor(string regionId, string linkId, FormDataCell formDataCell, CellPos cellPos)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns true when the value is accepted; OnSetCellData then marks the cell modified and
        /// updates the change list.
        /// </summary>
        protected virtual bool SetCellData(string regionId, string linkId, FormDataCell formDataCell, string cellData)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Custom tells OnGetCellData to leave the value to the grid.
        /// </summary>
        public virtual EditMode GetEditModeByLinkId(string linkId)
        {
            return EditMode.Normal;
        }
        /// <summary>
        /// When the hook returns true, the editor starts with the text it supplies instead of the
        /// stored value.
        /// </summary>
        private void axJQGridView1_OnGetEditData(object sender, IJQGridViewEvents_OnGetEditDataEvent e)
        {
            CellPos cellPos = this.FixedCellPos(e.rowNum, e.colNum);
            IRecInfo recInfo = this.GetRecInfo(cellPos);
            if ((recInfo == null) || string.IsNullOrEmpty(recInfo.RegionId))
            {
                return;
            }
            string linkId = this.GetLinkId(this.GetLinkPos(recInfo, cellPos.Col, cellPos.Row, true));
            if (string.IsNullOrEmpty(linkId))
            {
                return;
            }
            FormDataCell cell = this.InternalGetFormDataCell(recInfo, linkId);
            if (cell != null)
            {
                string cellString = cell.Value;
                string newData;
                if (this.GetMutlSelEdtorText(recInfo.RegionId, linkId, cellString, out newData))
                {
                    e.data = newData;
                }
            }
        }
        /// <summary>
        /// The base version supplies no text.
        /// </summary>
        protected virtual bool GetMutlSelEdtorText(string regionId, string linkId, string cellData, out string newCellData)
        {
            newCellData = null;
            return false;
        }
        /// <summary>
        /// Called for every cell once the layout is loaded, with null ids; empty in this class.
        /// </summary>
        protected virtual void SetCellStyle(string regionId, string linkId, int row, int col)
        {
        }

        /// <summary>
        /// When RecStart is above 1, scrolls so the line before the region's first record is at the
        /// top (or left). It then makes the first visible cell on that first line current, passing
        /// over the hidden marker row or column. Example: RecStart 12 in row direction sets TopRow
        /// to 11 and selects row 12.
        /// </summary>
        public void GoToRegion(string regionId)
        {
            this.BeginGridUpdate();
            try
            {
                RegionExtInfo region = this.GetRegionInfo(regionId);
                if (region == null)
                {
                    return;
                }
                if (_isColDir)
                {
                    if (region.RecStart > 1)
                    {
                        _gridView.LeftCol = region.RecStart - 1;
                    }
                    int row = 0;
                    while (!_gridView.get_RowVisible(row) && row < _gridView.RowCount)
                    {
                        row++;
                    }
                    _gridView.SetCurrent(region.RecStart, row);
                }
                else
                {
                    if (region.RecStart > 1)
                    {
                        _gridView.TopRow = region.RecStart - 1;
                    }
                    int col = 0;
                    while (!_gridView.get_ColVisible(col) && col < _gridView.ColCount)
                    {
                        col++;
                    }
                    _gridView.SetCurrent(col, region.RecStart);
                }
            }
            finally
            {
                this.EndGridUpdate();
            }
        }
        /// <summary>
        /// Null before any Load; otherwise the sorted floating regions, since the keys come from
        /// the Fload part.
        /// </summary>
        protected IRegionInfo[] InternalGetAllRegions()
        {
            if (this._formData == null)
            {
                return null;
            }
            return SortRegions(this._formData.Fload);
        }
        /// <summary>
        /// Freezes only when both indexes are below the last row and column; LockHead doesn't
        /// check.
        /// </summary>
        public void Lock(int row, int col)
        {
            if (row < _gridView.RowCount - 1 && col < _gridView.ColCount - 1)
            {
                _gridView.LockHead(col, row);
            }
        }
        /// <summary>
        /// Raw grid position, not resolved to the merged origin.
        /// </summary>
        public int CurRow
        {
            get
            {
                return _gridView.CurRow;
            }
        }
        public int CurCol
        {
            get
            {
                return _gridView.CurCol;
            }
        }
    }
}
