using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using CaltaFen.ROL.UI.Controls.Grid;
using com.miletra.grid;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using CaltaFen.JavaLib.src.grid.convertor;
using JQGridViewControl;
using com.miletra.text.chinese;
using AxJQGridViewControl;
using System.IO;

namespace CaltaFen.ROL.Client.GridEditor
{
    /// <summary>
    /// 录入控件的编辑器
    /// </summary>
    public class InputGridEditor : IInputGridEditor
    {
        /// <summary>
        /// gridview本身
        /// </summary>
        protected readonly AxJQGridView _gridView;

        /// <summary>
        /// 对浮动表数据中的内存数据进行映射
        /// </summary>
        protected readonly Dictionary<string, FormDataFloadRegionData> _floadDataFinder = new Dictionary<string, FormDataFloadRegionData>();

        /// <summary>
        /// 主要对所有单元格进行映射
        /// </summary>
        private readonly Dictionary<string, RecInfoImpl> _recInfoFinder = new Dictionary<string, RecInfoImpl>();

        /// <summary>
        /// 区域管理对象
        /// </summary>
        private readonly RegionMgr _regionMgr;

        /// <summary>
        /// 表格数据
        /// </summary>
        private FormData _formData;

        /// <summary>
        /// 格式存储的颜色,用于清空颜色操作
        /// </summary>
        private readonly Dictionary<string, string> _colorCache = new Dictionary<string, string>();

        /// <summary>
        /// 后台加载优先级的区域与页号
        /// </summary>
        private Dictionary<string, List<int>> _backLoadHelper = new Dictionary<string, List<int>>();

        /// <summary>
        /// 是否有浮动区域
        /// </summary>
        private bool _hasFloatData;

        /// <summary>
        /// 加载状态
        /// </summary>
        private LoadStatus _loadStatus;

        /// <summary>
        /// 数据是否可写
        /// </summary>
        private bool _dataWritable;

        /// <summary>
        /// 格式的行坐标偏移
        /// </summary>
        private int _offsetRow;

        /// <summary>
        /// 格式的列坐标偏移
        /// </summary>
        private int _offsetCol;

        /// <summary>
        /// 是否为列方向浮动
        /// </summary>
        private bool _isColDir;

        /// <summary>
        /// 后台加载任务ID
        /// </summary>
        private string _curBackLoadTaskId;

        /// <summary>
        /// gridview的开始刷新的次数
        /// </summary>
        private int _gridUpdateCount;

        #region 事件
        /// <summary>
        /// 当加载格式后
        /// </summary>
        private AfterLoadFormStyle _afterLoadFormStyle;
    
        /// <summary>
        /// 当开始加载数据
        /// </summary>
        private BeforeLoadFormData _beforeLoadFormData;

        /// <summary>
        /// 当结束加载数据
        /// </summary>
        private AfterLoadFormStyle _afterLoadFormData;

        /// <summary>
        /// 在后台程序加载数据发生错误时触发
        /// </summary>
        private OnBackLoadError _onBackLoadError;
        
        /// <summary>
        /// 数据发生变化后触发
        /// </summary>
        private AfterDataChange _afterDataChange;
        
        /// <summary>
        /// 选择单元格前触发
        /// </summary>
        private BeforeSelectCell _beforeSelectCell;

        /// <summary>
        /// 选择单元格后触发
        /// </summary>
        private AfterSelectCell _afterSelectCell;

        /// <summary>
        /// 绑定表格事件次数
        /// </summary>
        private int _bindCount;
        #endregion

        /// <summary>
        /// 标识复制操作
        /// </summary>
        private bool _isCoping ;

        /// <summary>
        /// 标识粘贴操作
        /// </summary>
        private bool _isPasting;

        /// <summary>
        /// 设置加载超前次数,加载第二次时超前
        /// </summary>
        private int setProirCount;

        /// <summary>
        /// 上一次的记录信息
        /// </summary>
        private IRecInfo _oldRecInfo;

        /// <summary>
        /// 最后选中的单元格位置
        /// </summary>
        private CellPos _lastCellPos;

        /// <summary>
        /// 表格控件
        /// </summary>
        public AxJQGridView GridView
        {
            get
            {
                return _gridView;
            }
        }

        /// <summary>
        /// 表格数据
        /// </summary>
        public FormData FormData
        {
            get
            {
                return _formData;
            }
        }

        /// <summary>
        /// 是否含浮动区域
        /// </summary>
        public bool HasFloatData
        {
            get
            {
                return _hasFloatData;
            }
        }
        
        /// <summary>
        /// 当前单元格
        /// </summary>
        public JQGridCell CurCell
        {
            get
            {
                // Returns null when the control reports no current cell. Note that
                // GridData.GetCell takes (column, row), while this class's own GetRecInfo,
                // SetCurPos and similar methods take (row, column); mixing them up silently reads
                // the wrong cell.
                if (_gridView == null || !_gridView.HasCurrent())
                {
                    return null;
                }
                return _gridView.GridData.GetCell(_gridView.CurCol, _gridView.CurRow);
            }
        }

        /// <summary>
        /// 记录加载状态
        /// </summary>
        public LoadStatus LoadStatus
        {
            get
            {
                return _loadStatus;
            }
        }
        
        /// <summary>
        /// 回车键方向
        /// </summary>
        public EnterDirection EnterDirection
        {
            get
            {
                // Any direction not listed here reads as ed_Up.
                switch (_gridView.NextDirection)
                {
                    case TxNextDirection.dtNext: return EnterDirection.ed_Right;
                    case TxNextDirection.dtPrior: return EnterDirection.ed_Left;
                    case TxNextDirection.dtDown: return EnterDirection.ed_Down;
                    case TxNextDirection.dtUp: return EnterDirection.ed_Up;
                }
                return EnterDirection.ed_Up;
            }
            set
            {
                // Only the four known directions are mapped onto the control; any other value
                // leaves NextDirection as it was, so a round trip through this property is not
                // guaranteed for unknown values.
                switch (value)
                {
                    case EnterDirection.ed_Left: _gridView.NextDirection = TxNextDirection.dtPrior; break;
                    case EnterDirection.ed_Right: _gridView.NextDirection = TxNextDirection.dtNext; break;
                    case EnterDirection.ed_Down: _gridView.NextDirection = TxNextDirection.dtDown; break;
                    case EnterDirection.ed_Up: _gridView.NextDirection = TxNextDirection.dtUp; break;
                }
            }
        }

        /// <summary>
        /// gridview是否进入编辑模式
        /// </summary>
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
        /// 数据是否可写
        /// </summary>
        public bool DataWritable
        {
            get
            {
                return _dataWritable;
            }
            set
            {
                // Both the control's ActOptions bit 256 and the _dataWritable field are updated
                // together; _gridView_OnSetCellData checks the field, so changing only the control
                // flag elsewhere would not stop this class from writing data. DelSelectRec and
                // DelRec set this to false when a delete fails part way.
                if (value)
                {
                    _gridView.ActOptions |= 256;
                }
                else
                {
                    _gridView.ActOptions &= ~256;
                }
                _dataWritable = value;
            }
        }

        /// <summary>
        /// 属性是否可写
        /// </summary>
        public bool PropWritable
        {
            get;
            set;
        }

        /// <summary>
        /// 数据是否被修改
        /// </summary>
        public bool DataModified
        {
            get;
            set;
        }

        /// <summary>
        /// 单元格所属区域
        /// </summary>
        public string CurrRegionId
        {
            get;
            set;
        }

        /// <summary>
        /// 单元格对应的连接ID
        /// </summary>
        public string CurrLinkId
        {
            get;
            set;
        }

        /// <summary>
        /// 浮动区域是否为列方向的
        /// </summary>
        public bool IsColFloat
        {
            get { return _isColDir; }
        }

        protected InputGridEditor(AxJQGridView gridView)
        {
            // Sets the same three ActOptions bits that ReInit sets, so a freshly constructed
            // editor and a reinitialised one start with identical control options.
            _gridView = gridView;
            _gridView.ActOptions |= 2048;
            _gridView.ActOptions |= 4096;
            _gridView.ActOptions |= 2;
            // The region manager is given LoadData as its loader callback; every background page
            // request it issues comes back through LoadData, which stores results in
            // _floadDataFinder keyed by region and record index.
            _regionMgr = new RegionMgr(LoadData);
            // This is the first BindGridEvent call, so _bindCount becomes 1 and the grid events
            // are subscribed here; later BindGridEvent calls only increment the counter until
            // UnBindGridEvent balances them.
            BindGridEvent();
        }

        #region 重新初始化操作
        /// <summary>
        /// 设置格式的偏移量
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void SetOffset(int row, int col)
        {
            // Only stores the two offsets; ReInit sets them back to zero.
            _offsetRow = row;
            _offsetCol = col;
        }

        /// <summary>
        /// 重新初始化
        /// </summary>
        public void ReInit()
        {
            // Reapplies the constructor's option bits and zeroes the offsets, but does not clear
            // the record caches or the region manager; that happens in Load through
            // _regionMgr.ReInit and ClearCache.
            _gridView.ActOptions |= 2048;
            _gridView.ActOptions |= 4096;
            _gridView.ActOptions |= 2;
            _offsetRow = 0;
            _offsetCol = 0;
        }

        /// <summary>
        /// 清空缓存
        /// </summary>
        private void ClearCache()
        {
            // Empties the three lookup tables that depend on the current format: record infos by
            // CellScript key, saved cell colours, and background-loaded floating records.
            // _backLoadHelper is rebuilt on each scroll and is not cleared here.
            _recInfoFinder.Clear();
            _colorCache.Clear();
            _floadDataFinder.Clear();
        }
        #endregion

        #region 加载操作
        /// <summary>
        /// 加载编辑器,加载格式与数据
        /// </summary>
        /// <param name="formData">表格数据</param>
        /// <param name="formGridData">表格格式（base64编码）</param>
        public virtual void Load(FormData formData, string formGridData)
        {
            // LoadStatus is ls_Loading for the whole sequence and is set to ls_LoadFinished in the
            // finally block even when a step throws, so event handlers that skip work only while
            // the status is ls_null will run against a partly loaded grid after a failed load.
            _loadStatus = LoadStatus.ls_Loading;
            try
            {
                // The order matters: the region manager and caches must be reset before
                // LoadFormStyle registers regions and writes record keys, and the format must be
                // loaded before LoadFormData, because data binding finds its RecInfoImpl objects
                // through the CellScript keys written by the format step.
                _regionMgr.ReInit();
                ClearCache();
                LoadFormStyle(formGridData);
                LoadFormData(formData);
                // CurFormSetting is taken from the same Tags object that LoadFormData reads record
                // counts from, and must be set before BackLoad starts requesting pages.
                _regionMgr.CurFormSetting = (FormDataFixed)formData.Tags;
                // The returned task id is kept so that LoadData can drop page results that arrive
                // for an earlier task after a newer Load has started.
                _curBackLoadTaskId = _regionMgr.BackLoad();
            }
            finally
            {
                _loadStatus = LoadStatus.ls_LoadFinished;
            }
        }
        #endregion

        #region 加载格式操作
        /// <summary>
        /// 加载格式
        /// </summary>
        /// <param name="formGridData"></param>
        private void LoadFormStyle(string formGridData)
        {
            // Reset before regions are read, because a single floating region with RecDir
            // TO_BOTTOM switches the whole editor to column direction. _hasFloatData is only ever
            // set to true here, never reset.
            _isColDir = false;
            #region 加载GridData
            // After the format string is applied, every CellScript is cleared so that no script
            // carried in the format is later mistaken for a record key by GetRecInfo. Without a
            // format the grid is reset to a blank 10 by 10 grid.
            if (!string.IsNullOrEmpty(formGridData))
            {
                _gridView.SetWebGrid(formGridData);
                for (int row = 0; row < _gridView.RowCount; row++)
                {
                    for (int col = 0; col < _gridView.ColCount; col++)
                    {
                        JQGridCell aCell = _gridView.GridData.GetCell(col, row);
                        //清空单元格脚本
                        aCell.CellScript = null;
                    }
                }
            }
            else
            {
                _gridView.GridData.Reset(10, 10);
            }
            // Row 0 and column 0 are hidden because they carry the record keys of floating records
            // (column 0 cells for row-direction regions, row 0 cells for column-direction ones)
            // rather than user content.
            _gridView.set_RowVisible(0, false);
            _gridView.set_ColVisible(0, false);
            #endregion
            #region 加载区域
            // sortRegions ends up with all fixed regions first, in arrival order, then all
            // floating regions in arrival order: a fixed region is inserted just before the first
            // floating entry. Example: arrival F1, X1, F2, X2 gives [X1, X2, F1, F2].
            List<IRegionInfo> sortRegions = new List<IRegionInfo>();
            foreach (IRegionInfo aR in GetRegionInfos())
            {
                _regionMgr.AddRegion(new RegionExtInfo(aR));
                //浮动区域一定能添加进去而固定区域不一定
                if (aR.IsFloat)
                {
                    sortRegions.Add(aR);
                    _hasFloatData = true;
                    if (aR.RecDir == (int)RecDir.TO_BOTTOM)
                    {
                        // Any floating region that grows to the bottom sets column direction for
                        // all regions; there is a single direction flag for the whole editor.
                        _isColDir = true;
                    }
                }
                else
                {
                    // Counts the leading non-floating entries so the fixed region is inserted
                    // after the fixed regions already present and before the first floating one.
                    int tmpIndex = 0;
                    for (int i = 0; i < sortRegions.Count; i++)
                    {
                        if (sortRegions[i].IsFloat)
                        {
                            break;
                        }
                        tmpIndex++;
                    }
                    sortRegions.Insert(tmpIndex, aR);
                }
            }
            // Walking the list backwards processes floating regions first (last to first), then
            // fixed regions (last to first). With the example above the order is F2, F1, X2, X1,
            // so floating header keys exist before fixed cells are checked, and a fixed cell that
            // already resolves to a record is left alone.
            for (int i = sortRegions.Count - 1; i >= 0; i--)
            {
                IRegionInfo aR = sortRegions[i];
                if (!aR.IsFloat)
                {
                    for (int col = aR.Left; col <= aR.Right; col++)
                    {
                        for (int row = aR.Top; row <= aR.Bottom; row++)
                        {
                            // Header row and column and positions outside the current grid are
                            // skipped; the header cells are reserved for floating record keys.
                            if (col == 0 || row == 0 || col >= _gridView.ColCount || row >= _gridView.RowCount)
                            {
                                continue;
                            }
                            JQGridCell aCell = _gridView.GridData.GetCell(col, row);
                            //将固定区域的连接进行保存
                            if (GetRecInfo(row, col) == null)
                            {
                                // A derived class may return the real owning region for a link
                                // position; the base GetRegionIdByLinkPos returns null, in which
                                // case the region being walked is used.
                                string regionId = GetRegionIdByLinkPos(new LinkPos {Col = col, Row = row});
                                string realRegionId;
                                if (!string.IsNullOrEmpty(regionId))
                                {
                                    realRegionId = regionId;
                                }
                                else
                                {
                                    realRegionId = aR.Id;
                                }
                                RecInfoImpl aInfoImpl = new RecInfoImpl
                                {
                                    IsFixed = !aR.IsFloat,
                                    RegionId = realRegionId,
                                    LinkCol = col,
                                    LinkRow = row,
                                    IsLoading = false,
                                };
                                SetRecInfo(aCell, aInfoImpl);
                            }
                        }
                    }
                }
                else
                {
                    //列方向
                    if (_isColDir)
                    {
                        // Column-direction floating regions get one record info per column, stored
                        // on that column's row 0 cell with LinkCol set to the template column;
                        // LinkRow stays at its default because the grid row is used directly
                        // later.
                        for (int col = aR.Right; col >= aR.Left; col--)
                        {
                            //浮动区域确保一定添加进去
                            if (col >= _gridView.ColCount)
                            {
                                // Columns beyond the grid are skipped, but every in-range column
                                // of a floating region receives a key without the ownership check
                                // used for fixed regions.
                                continue;
                            }
                            JQGridCell aCell = _gridView.GridData.GetCell(col, 0);
                            RecInfoImpl aInfoImpl = new RecInfoImpl
                            {
                                IsFixed = !aR.IsFloat,
                                RegionId = aR.Id,
                                LinkCol = col,
                                IsLoading = false,
                            };
                            SetRecInfo(aCell, aInfoImpl);
                        }
                    }
                    else
                    {
                        //行方向
                        for (int row = aR.Bottom; row >= aR.Top; row--)
                        {
                            if (row >= _gridView.RowCount)
                            {
                                continue;
                            }
                            JQGridCell aCell = _gridView.GridData.GetCell(0, row);
                            RecInfoImpl aInfoImpl = new RecInfoImpl
                            {
                                IsFixed = !aR.IsFloat,
                                RegionId = aR.Id,
                                LinkRow = row,
                                IsLoading = false,
                            };
                            SetRecInfo(aCell, aInfoImpl);
                        }
                    }
                }
            }
            #endregion
            #region 设置格式
            // SetCellStyle is offered every cell, header row and column included, from the
            // bottom-right corner backwards, with null region and link ids; the base
            // implementation does nothing, so styling comes only from an override.
            for (int row = _gridView.RowCount - 1; row >= 0; row--)
            {
                for (int col = _gridView.ColCount - 1; col >= 0; col--)
                {
                    SetCellStyle(null, null, row, col);                    
                }
            }
            #endregion

            #region 锁定表头
            // The format string is parsed again to read its scroll-lock position. Both zero locks
            // one row and one column (the hidden header plus nothing else visible), both positive
            // locks that many; if only one of the two is positive no lock is applied. LockHead on
            // the control takes the column first.
            GridData styleGridData = GridData.base64ToGrid(formGridData);
            if (styleGridData.ScrollTopRow == 0 && styleGridData.ScrollTopCol == 0)
            {
                _gridView.LockHead(1,1);
            }
            else if (styleGridData.ScrollTopCol > 0 && styleGridData.ScrollTopRow > 0)
            {
                _gridView.LockHead(styleGridData.ScrollTopCol, styleGridData.ScrollTopRow);
            }
            #endregion

            // AfterLoadFormStyle is raised only after keys, region registration and styling are
            // complete, so handlers can already resolve cells through GetRecInfo.
            if (_afterLoadFormStyle != null)
            {
                _afterLoadFormStyle(_gridView);
            }
        }

        /// <summary>
        /// 设置单元格的记录信息
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="recInfo"></param>
        private void SetRecInfo(JQGridCell cell, RecInfoImpl recInfo)
        {
            // The cell always receives the key, but the map keeps the first RecInfoImpl registered
            // under a key; a later object with an equal Key is not stored, and the cell then
            // resolves to the earlier object.
            cell.CellScript = recInfo.Key;

            if (!_recInfoFinder.ContainsKey(recInfo.Key))
            {
                _recInfoFinder.Add(recInfo.Key, recInfo);
            }
        }

        /// <summary>
        /// 根据表格坐标获取单元格的记录信息
        /// </summary>
        /// <param name="pos">表格坐标</param>
        /// <returns></returns>
        private IRecInfo GetRecInfo(CellPos pos)
        {
            return GetRecInfo(pos.Row, pos.Col);
        }

        /// <summary>
        /// 单元格对应的记录信息
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public IRecInfo GetRecInfo(int row, int col)
        {
            // The merged-cell top-left position is computed first so that any cell covered by a
            // merge resolves to the same record as its anchor cell.
            CellPos cellPos = FixedCellPos(row, col);
            //去除左上角
            if (row == 0 && col == 0)
            {
                return null;
            }
            //去除表头
            JQGridCell aCell;
            // For body cells the cell's own key wins; if it has none the header cell of the record
            // is used: column 0 of the row in row direction, row 0 of the column in column
            // direction. Example in row direction: cell (row 5, col 3) with no key reads the key
            // stored at (row 5, col 0).
            if (row != 0 && col != 0)
            {
                aCell = _gridView.GridData.GetCell(col, row);
                if (string.IsNullOrEmpty(aCell.CellScript))
                {
                    aCell = _gridView.GridData.GetCell(_isColDir ? cellPos.Col : 0, _isColDir ? 0 : cellPos.Row);
                }
            }
            else
            {
                // Header cells other than the corner go straight to the header lookup.
                aCell = _gridView.GridData.GetCell(_isColDir ? cellPos.Col : 0, _isColDir ? 0 : cellPos.Row); ;
            }
            if (string.IsNullOrEmpty(aCell.CellScript))
            {
                return null;
            }
            RecInfoImpl recInfo;
            _recInfoFinder.TryGetValue(aCell.CellScript, out recInfo);
            // Record infos created for records still loading in the background are bound lazily
            // here: once the page holding (RegionId, RecIndex) is in _floadDataFinder, the data
            // object is attached and IsLoading cleared, so this getter can change the record it
            // returns.
            if (recInfo != null && recInfo.IsLoading)
            {
                FormDataFloadRegionData tmp;
                if (_floadDataFinder.TryGetValue(GetFloadDataKey(recInfo.RegionId,  recInfo.RecIndex), out tmp))
                {
                    recInfo.RegionData = tmp;
                    recInfo.IsLoading = false;
                }
            }
            return recInfo;
        }

        /// <summary>
        /// 根据记录信息和攻略行列（绝对行列）获取坐标
        /// </summary>
        /// <param name="recInfo"></param>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="isRowColFixed">是否行列方向固定的</param>
        /// <returns></returns>
        public LinkPos GetLinkPos(IRecInfo recInfo, int col, int row, bool isRowColFixed)
        {
            // Translates a grid position into a position in the format template. With
            // isRowColFixed the grid coordinate along the fixed axis is used as is and the
            // template coordinate along the floating axis comes from the record. Example, row
            // direction: a record at grid row 12 copied from template row 5 has LinkRow 5, so
            // column 3 gives link position (col 3, row 5).
            if (isRowColFixed)
            {
                if (_isColDir)
                {
                    return new LinkPos {Col = recInfo.LinkCol, Row = row};
                }
                else
                {
                    return new LinkPos {Col = col, Row = recInfo.LinkRow};
                }
            }
            else
            {
                // Without isRowColFixed the fixed-axis coordinate is taken from the merged cell's
                // top-left, so all cells of a merge share one link position.
                JQGridCell aCell = _gridView.GridData.GetCell(col, row);
                if (_isColDir)
                {
                    return new LinkPos { Col = recInfo.LinkCol, Row = aCell.CellTop};
                }
                else
                {
                    return new LinkPos { Col = aCell.CellLeft, Row = recInfo.LinkRow };
                }
            }
        }

        /// <summary>
        /// 根据区域ID获取区域格式信息
        /// </summary>
        /// <param name="regionId">区域ID</param>
        /// <returns></returns>
        public RegionExtInfo GetRegionInfo(string regionId)
        {
            return _regionMgr.FindRegion(regionId);
        }

        /// <summary>
        /// 获取区域中的数据项
        /// </summary>
        /// <param name="recInfo"></param>
        /// <param name="linkId"></param>
        /// <returns></returns>
        protected FormDataCell InternalGetFormDataCell(IRecInfo recInfo, string linkId)
        {
            // An empty link id yields null before the record is checked; a null record with a
            // non-empty link id throws, which callers treat as 'not a data cell'.
            if (string.IsNullOrEmpty(linkId))
            {
                return null;
            }
            if (recInfo == null)
            {
                throw new Exception("不是数据单元格");
            }
            if (recInfo.IsFixed)
            {
                // Fixed data is looked up only if the region object exists and contains the link
                // id; otherwise null rather than an exception.
                FormDataFixedRegion tmpFixedRegion = recInfo.RegionData as FormDataFixedRegion;
                if (tmpFixedRegion == null || !tmpFixedRegion.Has(linkId))
                {
                    return null;
                }
                else
                {
                    return tmpFixedRegion[linkId];
                }
            }
            // Floating records read from their own record object; an unbound record (RegionData
            // null) yields null.
            FormDataFloadRegionData tmpRegionData = (FormDataFloadRegionData)recInfo.RegionData;
            if (tmpRegionData == null)
            {
                return null;
            }
            return tmpRegionData[linkId];
        }

        /// <summary>
        /// 获取用于现实的单元格数据
        /// </summary>
        /// <param name="recInfo"></param>
        /// <param name="linkId"></param>
        /// <returns></returns>
        private string InternalGetCellData(IRecInfo recInfo, string linkId)
        {
            // Returns the raw Value of the data cell, or null when there is no data cell for the
            // link.
            FormDataCell cell = InternalGetFormDataCell(recInfo, linkId);
            if (cell == null)
            {
                return null;
            }
            return cell.Value;
        }
        #endregion

        #region 加载数据
        /// <summary>
        /// 加载表格数据
        /// </summary>
        /// <param name="formData">基于json的表格数据</param>
        private void LoadFormData(FormData formData)
        {
            // BeforeLoadFormData is raised while _formData still holds the previous form data.
            if (_beforeLoadFormData != null)
            {
                _beforeLoadFormData(_gridView);
            }
            _formData = formData;
            // Fixed record infos are created in LoadFormStyle without data; here each link id of
            // each fixed region is mapped to its template position by the derived GetLinkPos, and
            // the record found at that position gets the region's data object. Link ids with no
            // position are skipped.
            FormDataFixed fixedData = (FormDataFixed)_formData.Fixed;
            foreach (string tmpRegionId in _formData.Fixed.Keys)
            {
                FormDataFixedRegion aRegionData = (FormDataFixedRegion)fixedData[tmpRegionId];
                ICollection<string> keys = aRegionData.DataLinks;
                foreach (string linkId in keys)
                {
                    CellPos aPos = GetLinkPos(linkId);
                    if (aPos == null)
                    {
                        continue;
                    }
                    IRecInfo aRec = GetRecInfo(aPos.Row, aPos.Col);
                    if (aRec != null)
                    {
                        aRec.RegionData = aRegionData;
                    }
                }
            }

            #region 加载浮动区域
            // Floating regions are expanded in ascending order from RegionComparer. regionStart
            // accumulates the rows (or columns) added by earlier regions, so each later region's
            // template Top or Left is shifted by that amount before use.
            if (_formData.HasFload)
            {
                FormDataFixed tmpTag = (FormDataFixed)_formData.Tags;
                IRegionInfo[] floatRegions = SortRegions(_formData.Fload);
                int regionStart = 0;
                for (int r = 0; r < floatRegions.Length; r++)
                {
                    RegionExtInfo aRegion = (RegionExtInfo)(floatRegions[r]);
                    int tmpRecStart = regionStart + (_isColDir ? aRegion.Left : aRegion.Top);
                    //从格式的角度修补数据
                    FormDataFload floatData = (FormDataFload)_formData.Fload;
                    FormDataFloadRegion floatLoadRegionData = (FormDataFloadRegion)floatData[aRegion.Id];
                    //去除掉data有格式没有记录中多余的空记录
                    for (int k = floatLoadRegionData.Count - 1; k >= 0; k--)
                    {
                        FormDataFloadRegionData tmpData = (FormDataFloadRegionData)floatLoadRegionData[k];
                        if (tmpData.State == (int)FormDataFloadRegionData.StateCode.None && string.IsNullOrEmpty(tmpData.Key))
                        {
                            floatLoadRegionData.RemoveAt(k);
                        }
                    }
                    //添加正常的记录
                    PageCountTag tmpRecCountInfo = (PageCountTag)tmpTag[aRegion.Id];
                    // The record count comes from the region's PageCountTag in Tags; int.Parse
                    // throws if the tag holds a non-numeric value, which aborts Load.
                    int recCount = int.Parse(tmpRecCountInfo.RecCount);
                    //记录开始位置修补
                    aRegion.LastRecIdx = tmpRecStart;
                    aRegion.RecStart = tmpRecStart;
                    //防止浮动区含返回记录是0时,其他区域被覆盖的情况
                    if (aRegion.RecLeastCount > 0)
                    {
                        recCount = recCount < aRegion.RecLeastCount ? aRegion.RecLeastCount : recCount;
                    }
                    else
                    {
                        recCount = recCount < 1 ? 1 : recCount;
                    }
                    aRegion.RecCount = recCount;
                    // Inserts recCount - 1 copies after the template record with recIsLoading
                    // true: the new records are marked loading, numbered 1 to recCount - 1, and
                    // the region manager is not shifted for them.
                    InternalInsertRec(aRegion, _isColDir ? 0 : tmpRecStart, _isColDir ? tmpRecStart : 0, recCount - 1, false, true);
                    // Loaded records are bound by position. Each of the RecSpan header cells of
                    // record v gets the same data object. Example: tmpRecStart 10, RecSpan 2, v =
                    // 1 binds rows 12 and 13.
                    for (int v = 0; v < recCount; v++)
                    {
                        ///绑定记录信息和内存数据
                        if (v < floatLoadRegionData.Count)
                        {
                            for (int i = 0; i < aRegion.RecSpan; i++)
                            {
                                IRecInfo recordColInRow = GetRecInfo(_isColDir ? 0 : tmpRecStart + v * aRegion.RecSpan + i, _isColDir ? tmpRecStart + v * aRegion.RecSpan + i : 0);
                                //加载浮动状态及浮动数据
                                recordColInRow.IsLoading = false;
                                recordColInRow.RegionData = (FormDataFloadRegionData)floatLoadRegionData[v];
                            }
                        }
                        //本来是正常行,但内存数据中没有数据的行需要绑定一个空记录以防出现浮动行的连接固定行而不能进行跳转的问题
                        else if (v < (aRegion.RecLeastCount == 0 ? 1 : aRegion.RecLeastCount))
                        {
                            FormDataFloadRegionData tmpCell = new FormDataFloadRegionData();
                            for (int i = 0; i < aRegion.RecSpan; i++)
                            {
                                IRecInfo recordColInRow = GetRecInfo(_isColDir ? 0 : tmpRecStart + v * aRegion.RecSpan + i, _isColDir ? tmpRecStart + v * aRegion.RecSpan + i : 0);
                                //加载浮动状态及浮动数据
                                recordColInRow.IsLoading = false;
                                recordColInRow.RegionData = tmpCell;
                            }
                        }
                    }
                    //恢复初始设置
                    aRegion.RecStart = tmpRecStart;
                    // Grows the running offset by the records added beyond the template. Example:
                    // 5 records of span 2 add 8 rows, so the next region's Top is shifted by 8.
                    regionStart += (recCount - 1) * aRegion.RecSpan;
                    // LastRecIdx points just past the records actually received.
                    aRegion.LastRecIdx = tmpRecStart + floatLoadRegionData.Count * aRegion.RecSpan;
                    // After binding, the region's list in the form data is emptied; from here on
                    // it holds only changed records, which OnSetCellData, DelSelectRec and DelRec
                    // add with Update, Append or Delete states.
                    floatLoadRegionData.Clear();
                }
            }
            #endregion
            // AfterLoadFormData is raised after all regions are expanded and bound.
            if (_afterLoadFormData != null)
            {
                _afterLoadFormData(_gridView);
            }
        }

        /// <summary>
        /// 对浮动区域进行排序
        /// </summary>
        /// <param name="floatRegions"></param>
        /// <returns></returns>
        private IRegionInfo[] SortRegions(Dictionary<string, object> floatRegions)
        {
            // Builds the floating region list from the form data's keys, looking each one up in
            // the region manager; a null or empty dictionary gives an empty array.
            List<IRegionInfo> ret = new List<IRegionInfo>();
            if (floatRegions != null && floatRegions.Count > 0)
            {
                foreach (string tmpRegionId in floatRegions.Keys)
                {
                    RegionExtInfo tmp = GetRegionInfo(tmpRegionId);
                    ret.Add(tmp);
                }
            }
            ret.Sort(new RegionComparer());//按正序排列（由低到高）
            return ret.ToArray();
        }
        #endregion

        #region 颜色相关
        /// <summary>
        /// 检查表格位置是否合法
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private bool CheckPosValid(int row, int col)
        {
            // Valid positions exclude the header row and column and anything outside the grid.
            return col > 0 && col < _gridView.ColCount && row > 0 && row < _gridView.RowCount;
        }
        
        /// <summary>
        /// 锁定表头
        /// </summary>
        /// <param name="row">行锁定（0不锁）(1以上锁定)</param>
        /// <param name="col">列锁定（0不锁）(1以上锁定)</param>
        public void LockHead(int row, int col)
        {
            // The parameters are passed to the control swapped, because LockHead on the control
            // takes the column first.
            _gridView.LockHead(col, row);
        }

        /// <summary>
        /// 设置单个单元格颜色并进行焦点设置
        /// </summary>
        /// <param name="cell">单元格</param>
        /// <param name="frontColor">前景颜色</param>
        /// <param name="backColor">背景颜色</param>
        /// <param name="focus">是否设焦点</param>
        public void SetCellColor(IJQGridCell cell, string frontColor, string backColor, bool focus)
        {
            // When focus is requested the cell becomes current before its colour is changed.
            if (focus)
            {
                GridView.SetCurrent(cell.ColNum, cell.RowNum);
            }
            // The original colours are saved only the first time a cell is recoloured, so repeated
            // calls still restore the colour from before the first call. The key is "row-col" and
            // the value "font-back" as unsigned numbers; for row 4, column 7 the key is "4-7".
            if (!_colorCache.ContainsKey(string.Format("{0}-{1}", cell.RowNum, cell.ColNum)))
            {
                _colorCache.Add(string.Format("{0}-{1}", cell.RowNum, cell.ColNum), string.Format("{0}-{1}", cell.FontColor, cell.BackColor));
            }

            SetCellColor(cell, frontColor, backColor);
        }

        /// <summary>
        /// 设置单个单元格的颜色
        /// </summary>
        /// <param name="cell">单元格</param>
        /// <param name="frontColor">前景颜色,不包括“#”,形如 FF00FF,为空的话不设前景色</param>
        /// <param name="backColor">背景颜色,不包括“#”,形如 00FF00,为空的话不设背景色</param>
        internal void SetCellColor(IJQGridCell cell, string frontColor, string backColor)
        {
            // Colours are HTML-style hex without '#'; an empty string leaves that colour
            // unchanged. Setting a background also switches the cell to solid background style.
            if (!string.IsNullOrEmpty(frontColor))
            {
                cell.FontColor = GridColorConverter.HtmlColorToUint(frontColor);
            }
            if (!string.IsNullOrEmpty(backColor))
            {
                cell.BackStyle = TxCellBGStyle.cbsSolid;
                cell.BackColor = GridColorConverter.HtmlColorToUint(backColor);
            }
        }

        /// <summary>
        /// 根据表格Y轴格式区域浮动记录数据主键与连接ID，判断表格位置，进行着色
        /// </summary>
        /// <param name="dataRegionId">区域ID</param>
        /// <param name="dataLinkId">连接ID</param>
        /// <param name="rowKey">数据主键，记录对象约定是FormDataFloadRegionData类型</param>
        /// <param name="frontColor">前景色</param>
        /// <param name="backColor">背景色</param>
        /// <param name="focus">是否设焦点</param>
        /// <returns>找到表格位置返回true，否则返回false</returns>
        public bool SetColorCommon(string dataRegionId, string dataLinkId, string rowKey, string frontColor, string backColor, bool focus)
        {
            int col;
            int row;

            // Resolves the data position through the string-key overload of DataPos2GridPos and
            // colours the cell it finds; returns false when the region, link or record key cannot
            // be located.
            if (DataPos2GridPos(dataRegionId, dataLinkId, rowKey, out col, out row))
            {
                if (col != -1 && row != -1)
                {
                    JQGridCell cell = _gridView.GridData.GetCell(col, row);
                    SetCellColor(cell, frontColor, backColor, focus);
                    return true;
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 清空表格中着色的单元格颜色
        /// </summary>
        public void ClearColor()
        {
            //有颜色设置
            bool refresh = _colorCache.Count > 0;

            // Each cached key and value is split on '-' and parsed back into position and colours.
            // If restoring any cell fails, the whole cache is cleared and the rest are left as
            // they are; the grid is refreshed in the finally block only if there was anything
            // cached at the start.
            try
            {
                int row;
                int col;
                foreach (KeyValuePair<string, string> kv in _colorCache)
                {
                    row = int.Parse(kv.Key.Split('-')[0]);
                    col = int.Parse(kv.Key.Split('-')[1]);
                    JQGridCell cell;
                    try
                    {
                        cell = _gridView.GridData.GetCell(col, row);
                        cell.FontColor = Convert.ToUInt32(kv.Value.Split('-')[0]);
                        cell.BackColor = Convert.ToUInt32(kv.Value.Split('-')[1]);
                    }
                    catch
                    {
                        _colorCache.Clear();
                        return;
                    }
                }
                //处理完清空缓存
                _colorCache.Clear();
            }
            finally
            {
                if (refresh)
                {
                    _gridView.Refresh();
                }
            }
        }
        #endregion

        #region 导出操作
        /// <summary>
        /// Excel导出
        /// </summary>
        /// <param name="withBackColor">包含颜色信息</param>
        /// <param name="sheetTitle">导出后,EXCEL显示的SHEET名</param>
        /// <param name="fileName">导出的Excel文件完整名称(在exe调用程序相同目录下即为相对路径名,导出后不打开Excel)</param>
        /// <param name="appendSheet">追加SHEET</param>
        public void CallExport2Excel(bool withBackColor, string sheetTitle, string fileName, bool appendSheet)
        {
            // Without appending, an existing file of that name is deleted first, so the export
            // starts a new workbook.
            if (!appendSheet)
            {
                //不追加文件则删除原文件
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            if (withBackColor)
            {
                // With colours, the live grid is exported as shown.
                _gridView.CallExportToExcelEx(fileName, sheetTitle);
            }
            else
            {

                // Without colours, the grid is copied into a new control through its web-grid
                // string, every cell of the copy gets the window background colour, and the copy
                // is exported, leaving the live grid's colours untouched.
                JQGridView tmpView = new JQGridView();
                tmpView.SetWebGrid(_gridView.GetWebGrid());
                JQGridCells cells = tmpView.GridData.GetCells(0, 0, tmpView.ColCount - 1, tmpView.RowCount - 1);
                cells.BackColor = GridColorConverter.ColorToUint(SystemColors.Window);
                tmpView.CallExportToExcelEx(fileName, sheetTitle);
            }
        }

        #endregion

        /// <summary>
        /// 设置最后焦点的位置
        /// </summary>
        public void SetLastFocusedPos()
        {
            // _lastCellPos is set by axJQGridView1_AfterSelectCell to the merged top-left of the
            // last selected cell; nothing happens before any selection.
            if (_lastCellPos != null)
            {
                SetCurPos(_lastCellPos.Row, _lastCellPos.Col);
            }
        }

        /// <summary>
        /// 设置当前选中的单元格
        /// </summary>
        public void SetCurPos(int row, int col)
        {
            // Only the upper bounds are checked; positions past the last row or column are
            // ignored.
            if (row < _gridView.RowCount && col < _gridView.ColCount)
            {
                _gridView.SetCurrent(col, row);
            }
        }

        #region 刷新控制
        /// <summary>
        /// 开始刷新
        /// </summary>
        public void BeginGridUpdate()
        {
            // Nested update counter: only the outermost Begin calls BeginUpdate and only the
            // matching final End calls EndUpdate, so every Begin must be paired with an End, as
            // GoToRegion, DuplicateRow and DuplicateCol do in try/finally.
            _gridUpdateCount++;
            if (_gridUpdateCount == 1)
            {
                _gridView.BeginUpdate();
            }
        }

        /// <summary>
        /// 结束刷新
        /// </summary>
        public void EndGridUpdate()
        {
            _gridUpdateCount--;
            if (_gridUpdateCount == 0)
            {
                _gridView.EndUpdate();
            }
        }
        #endregion

        #region 选择处理
        /// <summary>
        /// 获取全部选择的主单元(非合并项的那个子项)
        /// </summary>
        /// <returns></returns>
        public JQGridCell[] GetSelectCells()
        {
            // Returns the anchor cell of every merge touched by the selection: a covered cell
            // whose CellTop/CellLeft point elsewhere is skipped, so a merged block appears once
            // per selected field.
            List<JQGridCell> ret = new List<JQGridCell>();
            int selectedCount = _gridView.GetSelectedFieldCount();
            if (selectedCount == 0)
            {
                return ret.ToArray();
            }
            for (int i = 0; i < selectedCount; i++)
            {
                GridField aGridField = _gridView.GetSelectedField(i);
                for (int row = aGridField.Top; row <= aGridField.Bottom; row++)
                {
                    for (int col = aGridField.Left; col <= aGridField.Right; col++)
                    {
                        JQGridCell aCell = _gridView.GridData.GetCell(col, row);
                        if (aCell.CellTop == row && aCell.CellLeft == col)
                        {
                            ret.Add(aCell);
                        }
                    }
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// 数字转中文大写
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        private string IntToCN(int inputValue)
        {
            // Converts the number to Chinese numerals for the fallback titles below.
            return ChineseInt.parseToChinese(inputValue.ToString(), false, false);
        }

        /// <summary>
        /// 获取选择行的标题
        /// </summary>
        /// <returns></returns>
        public string[] GetSelectedRowTitles()
        {
            // Titles are produced only for a single selected field; any other count gives an empty
            // array.
            if (_gridView.GetSelectedFieldCount() != 1)
            {
                return new string[0];
            }
            List<string> ret = new List<string>();
            GridField selectedRegion = _gridView.GetSelectedField(0);
            
            for (int row = selectedRegion.Top; row <= selectedRegion.Bottom; row++)
            {
                // When the selection starts at column 0 the header column was clicked, and the
                // fallback label of Chinese numeral plus row character is used without looking for
                // text.
                if (selectedRegion.Left == 0)
                {
                    ret.Add(IntToCN(row) + "行");
                    continue;
                }
                bool rowTitled = false;
                // Scans leftwards from the selection's left edge to column 0 and takes the first
                // text, preferring ShowText over CellData, that after removing commas is neither a
                // number nor made only of hyphens. Example: a row reading "Total" in column 1 and
                // "1,234" in column 2, selected from column 2, skips "1234" and picks "Total".
                for (int col = selectedRegion.Left; col >= 0; col--)
                {
                    //去掉千分位符号
                    double value;
                    JQGridCell aCell = _gridView.GridData.GetCell(col, row);
                    string str = aCell.ShowText ?? aCell.CellData;
                    if (string.IsNullOrEmpty(str))
                    {
                        continue;
                    }
                    str = str.Replace(",", "");
                    //为空或为数字则继续,不为数字说明任意字符串则加到列表去
                    if (str.Replace("-", "").Length != 0 && !double.TryParse(str, out value))
                    {
                        ret.Add(str);
                        rowTitled = true;
                        break;
                    }
                }
                //未有标题文本时
                if (!rowTitled)
                {
                    ret.Add(IntToCN(row) + "行");
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// 获取选择列的标题
        /// </summary>
        /// <returns></returns>
        public string[] GetSelectedColTitles()
        {
            // Column counterpart of GetSelectedRowTitles: a selection starting at row 0 uses the
            // numeral fallback, otherwise the scan runs upwards from the top edge.
            if (_gridView.GetSelectedFieldCount() != 1)
            {
                return new string[0];
            }
            List<string> ret = new List<string>();
            GridField selectedRegion = _gridView.GetSelectedField(0);

            for (int col = selectedRegion.Left; col <= selectedRegion.Right; col++)
            {
                if (selectedRegion.Top == 0)
                {
                    ret.Add(IntToCN(col) + "列");
                    continue;
                }
                bool rowTitled = false;
                for (int row = selectedRegion.Top; row >= 0; row--)
                {
                    //去掉千分位符号
                    double value;
                    JQGridCell aCell = _gridView.GridData.GetCell(col, row);
                    string str = aCell.ShowText ?? aCell.CellData;
                    if (string.IsNullOrEmpty(str))
                    {
                        continue;
                    }
                    str = str.Replace(",", "");
                    //为空或为数字则继续,不为数字说明任意字符串则加到列表去
                    if (str.Replace("-", "").Length != 0 && !double.TryParse(str, out value))
                    {
                        ret.Add(str);
                        rowTitled = true;
                        break;
                    }
                }
                //未有标题文本时
                if (!rowTitled)
                {
                    ret.Add(IntToCN(col) + "列");
                }
            }
            return ret.ToArray();
        }
        
        /// <summary>
        /// 获取选择数据
        /// </summary>
        /// <returns></returns>
        public string[] GetSelectedData()
        {
            // Returns one string per selected row for a single selection. Cell values have commas
            // removed and are separated by "\n" between columns; covered cells of a merge
            // contribute nothing but still get a separator. Example: values "1,000", "x" and an
            // empty cell give "1000\nx\n".
            if (_gridView.GetSelectedFieldCount() != 1)
            {
                return new string[0];
            }
            List<string> ret = new List<string>();
            GridField selectedRegion = _gridView.GetSelectedField(0);
            StringBuilder oneRow = new StringBuilder();
            for (int row = selectedRegion.Top; row <= selectedRegion.Bottom; row++)
            {
                oneRow.Length = 0;
                for (int col = selectedRegion.Left; col <= selectedRegion.Right; col++)
                {
                    JQGridCell aCell = _gridView.GridData.GetCell(col, row);
                    if (aCell.CellTop != row || aCell.CellLeft != col)
                    {
                        //不处理非主子项
                    }
                    else
                    {
                        string str = aCell.ShowText ?? aCell.CellData;
                        if (!string.IsNullOrEmpty(str))
                        {
                            str = str.Replace(",", "");
                            oneRow.Append(str);
                        }
                    }
                    if (col != selectedRegion.Right)
                    {
                        oneRow.Append("\n");
                    }
                }
                ret.Add(oneRow.ToString());
            }
            return ret.ToArray();
        }

        /// <summary>
        /// 获取选择浮动记录的记录对象主数据模块，使用时强转为FormDataFloadRegionData
        /// </summary>
        /// <returns></returns>
        public FormDataFloadRegionData[] GetSelectedFloadDatas()
        {
            // Maps the selection onto floating records, one data object per record, in selection
            // order.
            List<FormDataFloadRegionData> ret = new List<FormDataFloadRegionData>();
            int  selectedCount = _gridView.GetSelectedFieldCount();
            if (selectedCount == 0)
            {
                return ret.ToArray();
            }
            //保证每个唯一区域
            Dictionary<int, int> usedRegion = new Dictionary<int, int>();
            //防止未选择区域时由于没有找到区域而抛出空引用异常
            RegionExtInfo regionExtInfo = null;
            for (int i = 0; i < selectedCount; i++)
            {
                GridField aGridField = _gridView.GetSelectedField(i);
                // Fixed and keyless columns are skipped; the start column of the record is found
                // from the region's RecStart and RecSpan, and every column of that record is
                // marked so the record is added once.
                if (_isColDir)
                {
                    for (int col = aGridField.Left; col <= aGridField.Right; col++)
                    {
                        IRecInfo info = GetRecInfo(0, col);
                        if (info == null || info.IsFixed)
                        {
                            continue;
                        }
                        // Start and span come from the first floating region found and are reused
                        // for every later column or row in the selection.
                        if (regionExtInfo == null)
                        {
                            regionExtInfo = GetRegionInfo(info.RegionId);
                        }
                        // Record start by offset within the record. Example: RecStart 10, RecSpan
                        // 3, column 13 gives (13 - 10) % 3 = 0, start 13, marking columns 13 to
                        // 15.
                        int startCol = col - (col - regionExtInfo.RecStart) % regionExtInfo.RecSpan;
                        if (!usedRegion.ContainsKey(startCol))
                        {
                            for (int r = 0; r < regionExtInfo.RecSpan; r++)
                            {
                                usedRegion.Add(startCol + r, 0);
                            }
                            FormDataFloadRegionData regionData = (FormDataFloadRegionData)info.RegionData;
                            ret.Add(regionData);
                            
                        }
                        // Jumps to the last column of the record so the loop's increment moves to
                        // the next record.
                        col += regionExtInfo.RecSpan - 1;
                    }
                }
                else
                {
                    // Row-direction counterpart, reading record infos from column 0 of each
                    // selected row.
                    for (int row = aGridField.Top; row <= aGridField.Bottom; row++)
                    {
                        IRecInfo info = GetRecInfo(row, 0);
                        if (info == null || info.IsFixed)
                        {
                            continue;
                        }
                        if (regionExtInfo == null)
                        {
                            regionExtInfo = GetRegionInfo(info.RegionId);
                        }
                        int startRow = row - (row - regionExtInfo.RecStart) % regionExtInfo.RecSpan;
                        if (!usedRegion.ContainsKey(startRow))
                        {
                            for (int r = 0; r < regionExtInfo.RecSpan; r++)
                            {
                                usedRegion.Add(startRow + r, 0);
                            }
                            FormDataFloadRegionData regionData = (FormDataFloadRegionData)info.RegionData;
                            ret.Add(regionData);

                        }
                        row += regionExtInfo.RecSpan - 1;
                    }
                }
            }
            return ret.ToArray();
        }
        #endregion
        #region 坐标转换

        /// <summary>
        /// 表格坐标转化为数据坐标,单元格为浮动区域的浮动行数据时如数据key值为空则返回false
        /// </summary>
        /// <param name="posX">表格列</param>
        /// <param name="posY">表格行</param>
        /// <param name="regionId">区域ID</param>
        /// <param name="linkId">连接ID</param>
        /// <param name="floatKey">记录主键</param>
        /// <returns></returns>
        public bool GridPos2DataPos(int posX, int posY, out string regionId, out string linkId, out string floatKey)
        {
            // Records still loading, and cells with no record, give false with all outputs null.
            IRecInfo info = GetRecInfo(posY, posX);
            if (info == null || info.IsLoading)
            {
                regionId = null;
                linkId = null;
                floatKey = null;
                return false;
            }
            // For fixed records the link id comes straight from the record's template position and
            // there is no record key.
            if (info.IsFixed)
            {
                regionId = info.RegionId;
                floatKey = null;
                linkId = GetLinkId(new LinkPos{Col = info.LinkCol, Row = info.LinkRow});
                return true;
            }

            // For floating records the key is the bound data object's Key (null when unbound), and
            // the link id combines the template row from the record with the actual grid column in
            // row direction, or the template column with the actual grid row in column direction.
            floatKey = info.RegionData == null || info.IsFixed ? null : ((FormDataFloadRegionData)info.RegionData).Key;
            regionId = info.RegionId;
            linkId = GetLinkId(new LinkPos {Col = _isColDir ? info.LinkCol : posX, Row = _isColDir ? posY : info.LinkRow });
            return true;
        }

        /// <summary>
        /// 表格坐标转化为数据坐标
        /// </summary>
        /// <param name="posX">表格列</param>
        /// <param name="posY">表格行</param>
        /// <param name="regionId">区域ID</param>
        /// <param name="linkId">连接ID</param>
        /// <param name="floatIndex">记录号</param>
        /// <returns></returns>
        public bool GridPos2DataPos(int posX, int posY, out string regionId, out string linkId, out int floatIndex)
        {
            // Same resolution as the string overload, but returns the zero-based record number
            // instead of the record key.
            IRecInfo info = GetRecInfo(posY, posX);
            if (info == null || info.IsLoading)
            {
                regionId = null;
                linkId = null;
                floatIndex = -1;
                return false;
            }
            if (info.IsFixed)
            {
                regionId = info.RegionId;
                floatIndex = -1;
                linkId = GetLinkId(new LinkPos { Col = info.LinkCol, Row = info.LinkRow });
                return true;
            }

            //防止type是固定区域的连接单元格（在行列方向浮动的区域中）进行拖动时报转型错误
            if (info.RegionData == null || info.IsFixed)
            {
                floatIndex = -1;
            }
            else
            {
                RegionExtInfo regionExt = GetRegionInfo(info.RegionId);
                floatIndex = ((_isColDir ? posX : posY) - regionExt.RecStart) / regionExt.RecSpan;
            }
            regionId = info.RegionId;
            linkId = GetLinkId(new LinkPos { Col = _isColDir ? info.LinkCol : posX, Row = _isColDir ? posY : info.LinkRow });
            return true;
        }

        /// <summary>
        /// 数据坐标转化为表格坐标
        /// </summary>
        /// <param name="regionId">区域ID</param>
        /// <param name="linkId">连接ID</param>
        /// <param name="floatIndex">记录号</param>
        /// <param name="posX">表格列</param>
        /// <param name="posY">表格行</param>
        public bool DataPos2GridPos(string regionId, string linkId, int floatIndex, out int posX, out int posY)
        {
            // Outputs start at -1 and stay so on every false return; an unknown region id returns
            // false immediately.
            posX = -1;
            posY = -1;
            RegionExtInfo aRegion = GetRegionInfo(regionId);
            if (aRegion == null)
            {
                return false;
            }
            // For fixed regions the grid is scanned for the record whose template position equals
            // the link's template position; the inner scan of a row (or column) stops at the first
            // floating record, and the first match is returned.
            if (!aRegion.IsFloat)
            {
                CellPos tmpPos = GetLinkPos(regionId, linkId);
                if (_isColDir)
                {
                    for (int col = 1; col < _gridView.ColCount; col++)
                    {
                        for (int row = 1; row < _gridView.RowCount; row++)
                        {
                            IRecInfo aRec = GetRecInfo(row, col);
                            if (aRec == null)
                            {
                                continue;
                            }
                            if (!aRec.IsFixed)
                            {
                                break;
                            }
                            if (tmpPos.Row == aRec.LinkRow && tmpPos.Col == aRec.LinkCol)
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
                            IRecInfo aRec = GetRecInfo(row, col);
                            if (aRec == null)
                            {
                                continue;
                            }
                            if (!aRec.IsFixed)
                            {
                                break;
                            }
                            if (tmpPos.Row == aRec.LinkRow && tmpPos.Col == aRec.LinkCol)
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

            // For floating regions the record's first row or column is RecStart + floatIndex *
            // RecSpan, and the link's offset inside the template region is added. Example, row
            // direction: RecStart 10, RecSpan 2, index 3 gives 16; a link at template row 6 in a
            // region with Top 5 gives posY 17.
            int tmpRowCol = aRegion.RecStart + floatIndex * aRegion.RecSpan;
            IRecInfo recordColInRow = GetRecInfo(_isColDir ? 0 : tmpRowCol, _isColDir ? tmpRowCol : 0);
            // The position is accepted only if the header record there belongs to the requested
            // region, which rejects indices that run past the region into a neighbour.
            if (recordColInRow.RegionId.Equals(regionId))
            {
                CellPos linkPos = GetLinkPos(regionId, linkId);
                posX = _isColDir ? tmpRowCol + linkPos.Col - aRegion.Left : linkPos.Col;
                posY = _isColDir ? linkPos.Row : tmpRowCol + linkPos.Row - aRegion.Top;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 数据坐标转化为表格坐标
        /// </summary>
        /// <param name="regionId">区域ID</param>
        /// <param name="linkId">连接ID</param>
        /// <param name="floatKey">记录主键，记录对象约定是FormDataFloadRegionData类型,不添加这个则表示查找这个区域上的非浮动模型</param>
        /// <param name="posX">表格列</param>
        /// <param name="posY">表格行</param>
        public bool DataPos2GridPos(string regionId, string linkId, string floatKey, out int posX, out int posY)
        {
            // Outputs start at -1; a floating region with an empty key returns false without
            // searching.
            posX = -1;
            posY = -1;
            RegionExtInfo aRegion = GetRegionInfo(regionId);
            if (aRegion == null)
            {
                return false;
            }
            bool found = false;
            if (aRegion.IsFloat)
            {                   
                // Walks the region's RecCount records from RecStart in steps of RecSpan; the
                // record at the current position is tested before the position advances, so
                // records 0 to RecCount - 1 are tested.
                int tmpRowCol = aRegion.RecStart;
                int colInRow = tmpRowCol;
                IRecInfo recordColInRow = GetRecInfo(_isColDir ? 0 : tmpRowCol, _isColDir ? tmpRowCol : 0);
                if (!string.IsNullOrEmpty(floatKey))
                {
                    for (int i = 1; i <= aRegion.RecCount; i++)
                    {
                        //按浮动区域解决冲突的问题,有可能定位到浮动区域以外的(如第一行冲突了)
                        //原因: 服务端会到内存去找高前端的值就再到数据库取了,当后台加载时最后一行冲突了但考虑覆盖了第一行
                        if (!recordColInRow.IsLoading && (((FormDataFloadRegionData)recordColInRow.RegionData).Key ?? "").EndsWith(floatKey, StringComparison.OrdinalIgnoreCase))
                        {
                            found = true;
                            CellPos aPos = GetLinkPos(regionId, linkId);
                            posX = _isColDir ? colInRow + aPos.Col - aRegion.Left : aPos.Col;
                            posY = _isColDir ? aPos.Row : colInRow + aPos.Row - aRegion.Top;
                            break;
                        }
                        colInRow = tmpRowCol + i * aRegion.RecSpan;
                        recordColInRow = GetRecInfo(_isColDir ? 0 : colInRow, _isColDir ? colInRow : 0);
                    }
                }
            }
            else
            {
                // Fixed regions use the same scan as the index overload and ignore floatKey.
                CellPos tmpPos = GetLinkPos(regionId, linkId);
                if (_isColDir)
                {
                    for (int col = 1; col < _gridView.ColCount; col++)
                    {
                        for (int row = 1; row < _gridView.RowCount; row++)
                        {
                            IRecInfo aRec = GetRecInfo(row, col);
                            if (aRec == null)
                            {
                                continue;
                            }
                            if (!aRec.IsFixed)
                            {
                                break;
                            }
                            if (tmpPos.Row == aRec.LinkRow && tmpPos.Col == aRec.LinkCol)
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
                            IRecInfo aRec = GetRecInfo(row, col);
                            if (aRec == null)
                            {
                                continue;
                            }
                            if (!aRec.IsFixed)
                            {
                                break;
                            }
                            if (tmpPos.Row == aRec.LinkRow && tmpPos.Col == aRec.LinkCol)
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
            return found;
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 修正最右边覆盖的格子
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private CellPos FixedCellPos(int row, int col)
        {
            //复制操作时原先的单元格脚本会丢失,这里进行特殊处理
            if (_isCoping)
            {
                // While copying, cell scripts may be missing, so the raw position is returned
                // without merge correction.
                return new CellPos() { Col = col, Row = row };
            }
            JQGridCell tmpCell = _gridView.GridData.GetCell(col, row);
            //修正最右边覆盖的格子
            if (tmpCell.CellLeft != col || tmpCell.CellTop != row)
            {
                return new CellPos() { Col = tmpCell.CellLeft, Row = tmpCell.CellTop };
            }
            else
            {
                return new CellPos() { Col = col, Row = row };
            }
        }

        /// <summary>
        /// 是否仅有一个选中区域并返回区域ID,不管是行方向还是列方向,其中如果含有固定区域则返回这个区域
        /// </summary>
        /// <param name="regionId"></param>
        /// <returns></returns>
        public bool IsOnlySelectedOneRegion(out string regionId)
        {
            // "0" marks that no region has been seen yet. If the selection touches no record at
            // all, the method still returns true with regionId left at "0".
            regionId = "0"; ;
            int selectedCount = _gridView.GetSelectedFieldCount();
            if (selectedCount == 0)
            {
                return false;
            }
            for (int i = 0; i < selectedCount; i++)
            {
                GridField aGridField = _gridView.GetSelectedField(i);
                if (_isColDir)
                {
                    for (int col = aGridField.Left; col <= aGridField.Right; col++)
                    {
                        for (int row = aGridField.Top; row <= aGridField.Bottom; row++)
                        {
                            // The first record seen sets the region. Fixed records keep the scan
                            // going; the first floating record of the region ends the scan of that
                            // column, since the rest of the column belongs to the same record; a
                            // record from a different region returns false.
                            IRecInfo info = GetRecInfo(row, col);
                            if (info != null)
                            {
                                if (regionId.Equals("0"))
                                {
                                    regionId = info.RegionId;
                                    //浮动区域内含固定区域则清空
                                    if (info.IsFixed)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else if (regionId.Equals(info.RegionId))
                                {
                                    if (info.IsFixed)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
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
                    for (int row = aGridField.Top; row <= aGridField.Bottom; row++)
                    {
                        for (int col = aGridField.Left; col <= aGridField.Right; col++)
                        {
                            IRecInfo info = GetRecInfo(row, col);
                            if (info != null)
                            {
                                if (regionId.Equals("0"))
                                {
                                    regionId = info.RegionId;
                                    //浮动区域内含固定区域则清空
                                    if (info.IsFixed)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else if (regionId.Equals(info.RegionId))
                                {
                                    if (info.IsFixed)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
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
        /// 插入记录
        /// </summary>
        /// <param name="recCount">插入记录数</param>
        /// <param name="before">是否是当前记录前插入</param>
        /// <returns></returns>
        public int InsertRec(int recCount, bool before)
        {
            // Inserts relative to the current cell through the positional overload and raises
            // AfterDataChange when records were added.
            int rowCount = InsertRec(_gridView.CurRow, _gridView.CurCol, recCount, before);

            if (rowCount > 0)
            {
                DataModified = true;
                if (_afterDataChange != null)
                {
                    _afterDataChange(_gridView, new EventArgs());
                }
            }
            return rowCount;
        }

        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="row">选择行</param>
        /// <param name="col">选择列</param>
        /// <param name="recCount">插入行数</param>
        /// <param name="before">是否当前记录前插入</param>
        /// <returns></returns>
        public int InsertRec(int row, int col, int recCount, bool before)
        {
            // Only floating records can be inserted; fixed cells, keyless cells and cells without
            // a region return 0.
            IRecInfo recInfo = GetRecInfo(row, col);
            if (recInfo == null || string.IsNullOrEmpty(recInfo.RegionId) || recInfo.IsFixed)
            {
                return 0;
            }
            RegionExtInfo regionExtInfo = this.GetRegionInfo(recInfo.RegionId);
            // recIsLoading is false, so the region manager is shifted through FixAddRows and each
            // new record gets a fresh empty data object.
            InternalInsertRec(regionExtInfo, row, col, recCount, before, false);
            // The return value is the requested count; a count of 0 inserts nothing and does not
            // mark data modified.
            if (recCount > 0)
            {
                DataModified = true;
                if (_afterDataChange != null)
                {
                    _afterDataChange(_gridView, new EventArgs());
                }
            }
            return recCount;
        }

        /// <summary>
        /// 获取可以被插入或删除的选择行数
        /// </summary>
        /// <returns></returns>
        public int GetSelectRecCount()
        {
            // Counts records that could be inserted or deleted for the selection: zero unless the
            // selection lies in one floating region.
            int ret = 0;
            int selectedCount = _gridView.GetSelectedFieldCount();
            if (selectedCount == 0)
            {
                return 0;
            }
            string regionId;
            if (!IsOnlySelectedOneRegion(out regionId))
            {
                return 0;
            }
            //选择区域为非浮动区域不允许删除
            RegionExtInfo info = GetRegionInfo(regionId);
            if (info == null || !info.IsFloat)
            {
                return 0;
            }
            // Counts changes of bound data object along the header, compared by Equals. Example in
            // row direction: RecSpan 2, rows 10 to 13 holding two records counts 2.
            for (int i = 0; i < selectedCount; i++)
            {
                GridField aGridField = _gridView.GetSelectedField(i);
                if (_isColDir)
                {
                    FormDataFloadRegionData lastRegionData = null;
                    for (int col = aGridField.Left; col <= aGridField.Right; col++)
                    {
                        IRecInfo recInfo = GetRecInfo(0, col);
                        if (recInfo != null && !recInfo.IsFixed)
                        {
                            if (lastRegionData == null)
                            {
                                ret++;
                                lastRegionData = (FormDataFloadRegionData)recInfo.RegionData;
                            }
                            else if (!lastRegionData.Equals((FormDataFloadRegionData)recInfo.RegionData))
                            {
                                ret++;
                                lastRegionData = (FormDataFloadRegionData)recInfo.RegionData;
                            }
                        }
                    }
                }
                else
                {
                    FormDataFloadRegionData lastRegionData = null;
                    for (int row = aGridField.Top; row <= aGridField.Bottom; row++)
                    {
                        IRecInfo recInfo = GetRecInfo(row, 0);
                        if (recInfo != null && !recInfo.IsFixed)
                        {
                            if (lastRegionData == null)
                            {
                                ret++;
                                lastRegionData = (FormDataFloadRegionData)recInfo.RegionData;
                            }
                            else if (!lastRegionData.Equals((FormDataFloadRegionData)recInfo.RegionData))
                            {
                                ret++;
                                lastRegionData = (FormDataFloadRegionData)recInfo.RegionData;
                            }
                        }
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <returns></returns>
        public int DelSelectRec()
        {
            // Collects the grid rows (or columns) of every selected floating record, removes them
            // from the grid, then updates the records' change states; returns the number of
            // records removed.
            int recCount = 0;
            int selectedCount = _gridView.GetSelectedFieldCount();
            if (selectedCount == 0)
            {
                return recCount;
            }
            Dictionary<int, int> rowNumsNeedDel = new Dictionary<int, int>();
            List<FormDataFloadRegionData> selects = new List<FormDataFloadRegionData>();
            RegionExtInfo aRegionExtInfo = null;
            for (int i = 0; i < selectedCount; i++)
            {
                GridField aGridField = _gridView.GetSelectedField(i);
                if (_isColDir)
                {
                    for (int col = aGridField.Left; col <= aGridField.Right; col++)
                    {
                        IRecInfo info = GetRecInfo(0, col);
                        if (info == null)
                        {
                            //防止超出浮动区域后抛转型错误
                            continue;
                        }
                        // In column direction a record still loading stops the whole delete with
                        // an exception before anything changes.
                        if (info.IsLoading)
                        {
                            throw new Exception("当前所选范围内，存在未加载完成的记录，不允许删除");
                        }
                        if (!info.IsFixed)
                        {
                            if (aRegionExtInfo == null)
                            {
                                aRegionExtInfo = GetRegionInfo(info.RegionId);
                            }
                            int tmpCol = col - (col - aRegionExtInfo.RecStart) % aRegionExtInfo.RecSpan;
                            if (!rowNumsNeedDel.ContainsKey(tmpCol))
                            {
                                for (int r = 0; r < aRegionExtInfo.RecSpan; r++)
                                {
                                    rowNumsNeedDel.Add(tmpCol + r, 0);
                                }
                                FormDataFloadRegionData regionData = (FormDataFloadRegionData)info.RegionData;
                                selects.Add(regionData);

                            }
                            col += aRegionExtInfo.RecSpan - 1;
                        }
                    }
                }
                else
                {
                    for (int row = aGridField.Top; row <= aGridField.Bottom; row++)
                    {
                        IRecInfo info = GetRecInfo(row, 0);
                        if (info == null)
                        {
                            continue;
                        }
                        // In row direction a loading record is first rebound from background data;
                        // only a record whose data has not arrived stops the delete.
                        if (info.IsLoading)
                        {
                            //说明是内存数据丢失了需要重新去内存确认一下是否存在否则提示出错
                            string key = GetFloadDataKey(info.RegionId, (info as RecInfoImpl).RecIndex);
                            FormDataFloadRegionData floadData;
                            if (_floadDataFinder.TryGetValue(key, out floadData))
                            {
                                info.IsLoading = false;
                                info.RegionData = floadData;
                            }
                            else
                            {
                                throw new Exception("当前所选范围内，存在未加载完成的记录，不允许删除");
                            }
                        }
                        if (!info.IsFixed)
                        {
                            if (aRegionExtInfo == null)
                            {
                                aRegionExtInfo = GetRegionInfo(info.RegionId);
                            }
                            // Same record-start arithmetic as GetSelectedFloadDatas, with every
                            // row of the record collected for deletion and the record's data
                            // object kept for state updates.
                            int tmpRow = row - (row - aRegionExtInfo.RecStart) % aRegionExtInfo.RecSpan;
                            if (!rowNumsNeedDel.ContainsKey(tmpRow))
                            {
                                for (int r = 0; r < aRegionExtInfo.RecSpan; r++)
                                {
                                    rowNumsNeedDel.Add(tmpRow + r, 0);
                                }
                                FormDataFloadRegionData regionData = (FormDataFloadRegionData)info.RegionData;
                                selects.Add(regionData);

                            }
                            row += aRegionExtInfo.RecSpan - 1;
                        }
                    }
                }
            }
            List<int> sortRowNums = new List<int>(rowNumsNeedDel.Count);
            sortRowNums.AddRange(rowNumsNeedDel.Keys);
            // Sorted ascending so deletion can run from the highest index down.
            sortRowNums.Sort();
            if (sortRowNums.Count == 0)
            {
                return recCount;
            }
            try
            {
                // The cursor target is the first deleted row (or column) with the current column
                // (or row) kept; it is clamped after deletion.
                int tmpRow = _isColDir ? _gridView.CurRow : sortRowNums[0];
                int tmpCol = _isColDir ? sortRowNums[0] : _gridView.CurCol;
                // Blank records are appended at the end of the region first if the deletion would
                // leave fewer than the minimum, and the region manager is told which indices
                // disappear before the grid changes.
                FixedFloatRows(tmpRow, tmpCol, sortRowNums.Count, sortRowNums[sortRowNums.Count - 1], aRegionExtInfo);
                _regionMgr.FixDelRows(sortRowNums.ToArray());
                //从后到前进行删除
                int from = sortRowNums[sortRowNums.Count - 1];
                int times = 1;
                for (int i = sortRowNums.Count - 2; i >= 0; i--)
                {
                    int now = sortRowNums[i];
                    if (now == from - 1)
                    {
                        times++;
                        from = now;
                    }
                    else
                    {
                        //使用DeleteRow导致只有PageSize数量的增加行后续行减少后,增加行将无记录
                        if (_isColDir)
                        {
                            _gridView.GridData.DeleteMultiCol(from, times);
                        }
                        else
                        {
                            _gridView.GridData.DeleteMultiRow(from, times);
                        }
                        from = now;
                        times = 1;
                    }
                }
                if (_isColDir)
                {
                    _gridView.GridData.DeleteMultiCol(from, times);
                }
                else
                {
                    _gridView.GridData.DeleteMultiRow(from, times);
                }
                
                //防止删除操作后跳跃到重置引起全局刷新的行
                if (tmpRow >= _gridView.RowCount)
                {
                    tmpRow = _gridView.RowCount - 1;
                }
                if (tmpCol >= _gridView.ColCount)
                {
                    tmpCol = _gridView.ColCount - 1;
                }
                _gridView.SetCurrent(tmpCol, tmpRow);
                // Set only after the grid deletion succeeded, so the finally block raises
                // AfterDataChange only when records were really removed.
                recCount = selects.Count;

                // State changes per removed record: an unchanged saved record (has a Key) becomes
                // Delete and joins the change list; an unchanged unsaved record needs nothing; an
                // appended record drops back to None; an updated record becomes Delete and is
                // already in the list.
                FormDataFloadRegion floatLoadRegionData = (FormDataFloadRegion)((FormDataFload)_formData.Fload)[aRegionExtInfo.Id];
                foreach (FormDataFloadRegionData data in selects)
                {
                    switch (data.State)
                    {
                        //加载完成
                        case (int)FormDataFloadRegionData.StateCode.None:
                            {
                                if (!string.IsNullOrEmpty(data.Key))
                                {
                                    data.State = (int)FormDataFloadRegionData.StateCode.Delete;
                                    floatLoadRegionData.Add(data);
                                }
                                break;
                            }
                        //新增
                        case (int)FormDataFloadRegionData.StateCode.Append:
                            {
                                data.State = (int)FormDataFloadRegionData.StateCode.None;
                                break;
                            }
                        //修改
                        case (int)FormDataFloadRegionData.StateCode.Update:
                            {
                                data.State = (int)FormDataFloadRegionData.StateCode.Delete;
                                break;
                            }
                    }
                }

                //把无主键的空记录清除掉
                for (int i = floatLoadRegionData.Count - 1; i >= 0; i--)
                {
                    FormDataFloadRegionData data = (FormDataFloadRegionData)((FormDataFloadRegion)((FormDataFload)_formData.Fload)[aRegionExtInfo.Id])[i];
                    if (string.IsNullOrEmpty(data.Key) && data.State == (int)FormDataFloadRegionData.StateCode.None)
                    {
                        floatLoadRegionData.RemoveAt(i);
                    }
                }
                return recCount;
            }
            catch (Exception ex)
            {
                //防止删除过程异常时数据对象与表格不一致
                DataWritable = false;
                // Writing is switched off so no further edits land on a grid that may no longer
                // match the data objects, and the error is rethrown with the original as inner
                // exception.
                throw new Exception("删除数据出错，请刷新数据后重试：" + ex.Message, ex);
            }
            finally
            {
                if (recCount > 0)
                {
                    DataModified = true;
                    if (_afterDataChange != null)
                    {
                        _afterDataChange(_gridView, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// 删除操作后,修补最后的空行
        /// </summary>
        /// <param name="delCount">真实删除的行列数</param>
        /// <param name="lastDelIndex">删除修补后的最后删除行列数</param>
        private void FixedFloatRows(int row, int col, int delCount, int lastDelIndex, RegionExtInfo regionInfo)
        {
            //当前删除的数据记录数
            int delRecNumber = delCount / regionInfo.RecSpan;
            //区域最少记录数
            int leastInsertCount = regionInfo.RecLeastCount > 0 ? regionInfo.RecLeastCount : 1;
            //最后显示行/列开始的前几行/列并拆开
            int leaveRecNumber = regionInfo.RecCount - delRecNumber;
            // delRecNumber = delCount / RecSpan; if the records left are below the minimum
            // (RecLeastCount, or 1 when unset), blank records are appended after the last record.
            // Example: RecCount 3, RecSpan 2, no minimum, deleting 6 rows leaves 0, so one record
            // is inserted after row RecStart + 4.
            if (leaveRecNumber < leastInsertCount)
            {
                int last = regionInfo.RecStart + (regionInfo.RecCount - 1) * regionInfo.RecSpan;
                InternalInsertRec(regionInfo, _isColDir ? row : last, _isColDir ? last : col, leastInsertCount - leaveRecNumber, false, false);
            }
        }

        #region 区域管理操作
        /// <summary>
        /// 删除指定的行列
        /// </summary>
        /// <param name="rowStart"></param>
        /// <param name="count"></param>
        protected void InternalDelRows(int rowStart, int count)
        {
            // Removes grid rows or columns only; it does not notify the region manager or touch
            // record states.
            if (_isColDir)
            {
                _gridView.GridData.DeleteMultiCol(rowStart, count);
            }
            else
            {
                _gridView.GridData.DeleteMultiRow(rowStart, count);
            }
        }

        /// <summary>
        /// 对[row,col]所在的记录进行记录删除
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public int DelRec(int row, int col)
        {
            // Header positions and positions outside the grid delete nothing.
            if (!CheckPosValid(row, col))
            {
                return 0;
            }
            IRecInfo recInfo = GetRecInfo(row, col);
            // Fixed cells, cells without a record and unbound floating records return 0; a loading
            // record throws.
            if (recInfo == null || recInfo.IsFixed || recInfo.RegionData == null)
            {
                return 0;
            }
            if (recInfo.IsLoading)
            {
                throw new Exception("当前所选范围内，存在未加载完成的记录，不允许删除");
            }
            RegionExtInfo aRegionExtInfo = GetRegionInfo(recInfo.RegionId);
            try
            {
                // Start of the record containing the position, by the same offset arithmetic used
                // elsewhere; the whole record of RecSpan rows or columns is removed.
                int from = _isColDir ? col - (col - aRegionExtInfo.RecStart) % aRegionExtInfo.RecSpan :
                                    row - (row - aRegionExtInfo.RecStart) % aRegionExtInfo.RecSpan;
                FixedFloatRows(row, col, aRegionExtInfo.RecSpan, from, aRegionExtInfo);
                List<int> sortRowNums = new List<int>(aRegionExtInfo.RecSpan);
                for (int i = 0; i < aRegionExtInfo.RecSpan; i++)
                {
                    sortRowNums.Add(from + i);
                }
                _regionMgr.FixDelRows(sortRowNums.ToArray());
                if (_isColDir)
                {
                    _gridView.GridData.DeleteMultiCol(from, aRegionExtInfo.RecSpan);
                }
                else
                {
                    _gridView.GridData.DeleteMultiRow(from, aRegionExtInfo.RecSpan);
                }
                //防止删除最后行后WEB-JQGrid重置整个表格:输入框属性丢失的问题
                //导致最后一行删除后跳跃到操作新的行,防止数组越界
                int nowCol = col;
                int nowRow = row;
                if (row > _gridView.RowCount - 1)
                {
                    nowRow = _gridView.RowCount - 1;
                }
                if (col > _gridView.ColCount - 1)
                {
                    nowCol = _gridView.ColCount - 1;
                }
                _gridView.SetCurrent(nowCol, nowRow);

                FormDataFloadRegion floatLoadRegionData = (FormDataFloadRegion)((FormDataFload)_formData.Fload)[aRegionExtInfo.Id];
                FormDataFloadRegionData data = (FormDataFloadRegionData)recInfo.RegionData;
                // Same state changes as DelSelectRec, applied to the single record.
                switch (data.State)
                {
                    //加载完成
                    case (int)FormDataFloadRegionData.StateCode.None:
                        {
                            if (!string.IsNullOrEmpty(data.Key))
                            {
                                data.State = (int)FormDataFloadRegionData.StateCode.Delete;
                                floatLoadRegionData.Add(data);
                            }
                            break;
                        }
                    //新增
                    case (int)FormDataFloadRegionData.StateCode.Append:
                        {
                            data.State = (int)FormDataFloadRegionData.StateCode.None;
                            break;
                        }
                    //修改
                    case (int)FormDataFloadRegionData.StateCode.Update:
                        {
                            data.State = (int)FormDataFloadRegionData.StateCode.Delete;
                            break;
                        }
                }
                // An appended record that was deleted has no key and state None; it is taken out
                // of the change list by reference.
                if (string.IsNullOrEmpty(data.Key) && data.State == (int)FormDataFloadRegionData.StateCode.None)
                {
                    floatLoadRegionData.Remove(data);
                }
                DataModified = true;
                if (_afterDataChange != null)
                {
                    _afterDataChange(_gridView, new EventArgs());
                }
                return 1;
            }
            catch (Exception ex)
            {
                //防止删除过程异常时数据对象与表格不一致
                DataWritable = false;
                throw new Exception("删除数据出错，请刷新数据后重试：" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 移动选择的数据行
        /// </summary>
        /// <param name="frontDir">向前还是向后移动</param>
        public void MoveSelectRec(bool frontDir)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 加载记录行
        /// </summary>
        /// <param name="regionInfo"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="count"></param>
        private void InternalInsertRec(RegionExtInfo regionInfo, int row, int col, int count, bool before, bool recIsLoading)
        {
            // Finds the record containing the given position and where new records go. Example,
            // row direction: RecStart 10, RecSpan 2, row 13 gives offset 1, model record at 12,
            // and insertion at 14 (after) or 12 (before).
            int addOffset = ((_isColDir ? col : row) - regionInfo.RecStart) % regionInfo.RecSpan;
            int modelIndex = (_isColDir ? col : row) - addOffset;
            int insertIndex = modelIndex + (before ? 0 : regionInfo.RecSpan);
            // The model record info is read from the model record's first row or column; new
            // record infos are copied from it.
            IRecInfo model = GetRecInfo(_isColDir ? row : modelIndex, _isColDir ? modelIndex : col);
            // The region manager is shifted by RecSpan * count only for user inserts; records
            // added during load are accounted for through RegionExtInfo.RecCount instead.
            if (!recIsLoading)
            {
                _regionMgr.FixAddRows(insertIndex, regionInfo.RecSpan * count);
            }
            if (_isColDir)
            {
                //复制的数据中含合并格中,报错,这种情况暂时没办法解决只能做显示处理
                //1.如果是横向的复制则第一行的单元格是否为合并最左边的
                //2.要复制的数据中最右边是不是合并行最右边的
                //3.要复制的数据中最左边是不是合并行最左边的
                //4.中间的是直接复制,由于没有横向合并和跨行合并那么就意味着边框一定存在，那么与它对应的记录也一定要求有
                try
                {
                    // If the control refuses to duplicate a range containing merges it throws a
                    // COMException with the message checked below, and the manual DuplicateCol is
                    // used instead; other COMExceptions are swallowed and the edge and key steps
                    // still run.
                    _gridView.GridData.DuplicateCol(modelIndex, regionInfo.RecSpan, count, insertIndex);
                }
                catch (COMException ex)
                {
                    if (ex.Message.Equals("有合并连接的区域不能复制"))
                    {
                        DuplicateCol(modelIndex, regionInfo.RecSpan, count, insertIndex);
                    }
                }
                // Edge styles are read from the model's row 1 cell. If it has a left edge, left
                // edges are cleared on count columns from the later of insertIndex and modelIndex;
                // if it has a right edge, vertical and right edges are cleared from modelIndex
                // across count * RecSpan columns.
                JQGridCell aModelCell = _gridView.GridData.GetCell(modelIndex, 1);
                //防止插入数据不含边框的列/行
                if (count > 0 && aModelCell.LEdgeStyle != TxCellEdgeStyle.csNone)
                {
                    int colLeft = insertIndex > modelIndex ? insertIndex : modelIndex;
                    int colRight = colLeft + count - 1;
                    JQGridCells cells = _gridView.GridData.GetCells(colLeft, 0, colRight, _gridView.RowCount - 1);
                    cells.LEdgeStyle = TxCellEdgeStyle.csNone;
                }
                //防止插入数据不含边框的列/行
                if (count > 0 && aModelCell.REdgeStyle != TxCellEdgeStyle.csNone)
                {
                    int colLeft = modelIndex;
                    int colRight = colLeft + count * regionInfo.RecSpan - 1;
                    JQGridCells cells = _gridView.GridData.GetCells(colLeft, 0, colRight, _gridView.RowCount - 1);
                    cells.VEdgeStyle = TxCellEdgeStyle.csNone;
                    cells.REdgeStyle = TxCellEdgeStyle.csNone;
                }
                //设置记录
                for(int j = 0; j < count; j++)
                {
                    RecInfoImpl tmpRecInfo = new RecInfoImpl(model);
                    tmpRecInfo.RegionData = recIsLoading ? null : new FormDataFloadRegionData();
                    tmpRecInfo.IsLoading = recIsLoading;
                    tmpRecInfo.RecIndex = recIsLoading ? j + 1: -1;
                    FormDataFloadRegionData empty = recIsLoading ? null : new FormDataFloadRegionData();
                    // Every column of the record gets its own record info with LinkCol advanced by
                    // i, so each column keeps its own template column.
                    for (int i = regionInfo.RecSpan - 1; i >= 0; i--)
                    {
                        aModelCell = _gridView.GridData.GetCell(insertIndex + regionInfo.RecSpan * j + i, 0);
                        SetRecInfo(aModelCell, new RecInfoImpl(tmpRecInfo) { RecIndex = tmpRecInfo.RecIndex, RegionData = empty, LinkCol = tmpRecInfo.LinkCol + i });
                    }

                }
            }
            else
            {
                // Row-direction counterpart: DuplicateRow, with the same fallback, edge clean-up
                // (top and bottom edges, model read at column 1) and record info setup, advancing
                // LinkRow per row.
                try
                {
                    _gridView.GridData.DuplicateRow(modelIndex, regionInfo.RecSpan, count, insertIndex);
                }
                catch (COMException ex)
                {
                    if (ex.Message.Equals("有合并连接的区域不能复制"))
                    {
                        DuplicateRow(modelIndex, regionInfo.RecSpan, count, insertIndex);
                    }
                }
                JQGridCell aModelCell = _gridView.GridData.GetCell(1, modelIndex);
                //防止插入数据不含边框时跨记录边框扩展了
                if (count > 0 && aModelCell.TEdgeStyle != TxCellEdgeStyle.csNone)
                {
                    int colTop = insertIndex > modelIndex ? insertIndex : modelIndex;
                    int colBottom = colTop + count - 1;
                    JQGridCells cells = _gridView.GridData.GetCells(0, colTop, _gridView.ColCount - 1, colBottom);
                    cells.TEdgeStyle = TxCellEdgeStyle.csNone;
                }
                //防止插入数据不含边框时跨记录边框扩展了
                if (count > 0 && aModelCell.BEdgeStyle != TxCellEdgeStyle.csNone)
                {
                    int colTop = modelIndex;
                    int colBottom = colTop + count * regionInfo.RecSpan - 1;
                    JQGridCells cells = _gridView.GridData.GetCells(0, colTop, _gridView.ColCount - 1, colBottom);
                    cells.HEdgeStyle = TxCellEdgeStyle.csNone;
                    cells.BEdgeStyle = TxCellEdgeStyle.csNone;
                }
                //设置记录
                for (int j = 0; j < count; j++)
                {
                    RecInfoImpl tmpRecInfo = new RecInfoImpl(model);
                    tmpRecInfo.RegionData = recIsLoading ? null : new FormDataFloadRegionData();
                    tmpRecInfo.IsLoading = recIsLoading;
                    tmpRecInfo.RecIndex = recIsLoading? j + 1 : -1;
                    FormDataFloadRegionData empty = recIsLoading ? null : new FormDataFloadRegionData();
                    for (int i = regionInfo.RecSpan - 1; i >= 0; i--)
                    {
                        aModelCell = _gridView.GridData.GetCell(0, insertIndex + regionInfo.RecSpan * j + i);
                        SetRecInfo(aModelCell, new RecInfoImpl(tmpRecInfo) { RecIndex = tmpRecInfo.RecIndex, RegionData = empty, LinkRow = tmpRecInfo.LinkRow + i });
                    }
                }

            }
        }

        /// <summary>
        /// 复制行
        /// </summary>
        /// <param name="modelIndex"></param>
        /// <param name="recSpan"></param>
        private void DuplicateRow(int modelIndex, int recSpan, int count, int insertIndex)
        {   
            // Manual duplication supports only single-row records; RecSpan above 1 throws. New
            // rows are inserted below the model row inside a grid update pair.
            BeginGridUpdate();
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
                // When inserting before, the new blank rows sit below the model, so the model's
                // record key is moved down past them to where the original record is expected
                // after a before-insert.
                if(insertIndex <= modelIndex)
                {
                    for (int i = 0; i < recSpan; i++)
                    {
                        JQGridCell data = _gridView.GridData.GetCell(0, modelIndex + i);
                        string tmpScript = data.CellScript;
                        data.CellScript = null;
                        data = _gridView.GridData.GetCell(0, insertIndex + i + count);
                        data.CellScript = tmpScript;
                    }
                }
            }
            finally
            {
                EndGridUpdate();
            }
        }

        /// <summary>
        /// 复制列
        /// </summary>
        /// <param name="modelIndex"></param>
        /// <param name="recSpan"></param>
        private void DuplicateCol(int modelIndex, int recSpan, int count, int insertIndex)
        {
            // Column-direction counterpart of DuplicateRow, with the same single-column limit and
            // key move.
            BeginGridUpdate();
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
                    for (int i = 0; i < recSpan; i++)
                    {
                        JQGridCell data = _gridView.GridData.GetCell(modelIndex + i, 0);
                        string tmpScript = data.CellScript;
                        data.CellScript = null;
                        data = _gridView.GridData.GetCell(insertIndex + i + count, 0);
                        data.CellScript = tmpScript;
                    }
                }
            }
            finally
            {
                EndGridUpdate();
            }
        }
        #endregion
        #endregion
        #region 内存数据操作
        /// <summary>
        /// 后台数据提供者委托
        /// </summary>
        public DelegateBackGroundDataProvider BackGroundDataProvder
        {
            get;
            set;
        }


        /// <summary>
        /// 从后台获取数据填充
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="dataLoadInfo"></param>
        /// <param name="canceled"></param>
        private bool LoadData(string taskId, RegionDataLoadInfo dataLoadInfo, out bool canceled)
        {
            // Called by the region manager for each page. The priority flag passed to the provider
            // is true only on the second call after SetBackLoadProir resets setProirCount to 0.
            canceled = false;
            if (BackGroundDataProvder != null)
            {
                try
                {
                    FormDataFloadRegion backData = BackGroundDataProvder(dataLoadInfo, (++setProirCount) == 2, out canceled);
                    // A cancelled request and a null result both return false without touching the
                    // cache.
                    if (canceled)
                    {
                        return false;
                    }
                    if (backData == null)
                    {
                        return false;
                    }
                    // The first page starts at RecRemain, later pages at 0, and the cache key's
                    // record number is start + CurPageIdx * NewPageSize + i. Example: NewPageSize
                    // 20, page 2 (not the start page), item 3 gives record 43.
                    int start = dataLoadInfo.CurPageIdx == dataLoadInfo.PageStart ? dataLoadInfo.RecRemain : 0;
                    //放入内存
                    for (int i = 0; i < backData.Count; i++)
                    {
                        // Checked for every item so results arriving for a superseded Load stop
                        // being stored as soon as a new task id is set.
                        if (!taskId.Equals(_curBackLoadTaskId))
                        {
                            return false;
                        }
                        string key = GetFloadDataKey(dataLoadInfo.RegionId.ToString(), start + dataLoadInfo.CurPageIdx * dataLoadInfo.NewPageSize + i);
                        // Records already cached are not replaced.
                        if (!_floadDataFinder.ContainsKey(key))
                        {
                            _floadDataFinder.Add(key,(FormDataFloadRegionData)backData[i]);
                        }
                    }
                    BindData2Grid();
                    return true;
                }
                catch (Exception ex)
                {
                    // Errors are reported to OnBackLoadError subscribers first and then rethrown
                    // to the region manager.
                    SendBackError(ex);
                    throw;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取内存中缓存数据的主键，区域ID＋记录号
        /// </summary>
        /// <param name="regionId"></param>
        /// <param name="recIndex">记录号</param>
        /// <returns></returns>
        private string GetFloadDataKey(string regionId, int recIndex)
        {
            // Cache key is region id, '-', record number; region "3" record 12 gives "3-12".
            return regionId + "-" + recIndex;
        }

        /// <summary>
        /// 用后台数据绑定表格
        /// </summary>
        private void BindData2Grid()
        {
            
        }

        /// <summary>
        /// 发送后台加载错误
        /// </summary>
        /// <param name="ex"></param>
        private void SendBackError(Exception ex)
        {
            if (_onBackLoadError != null)
            {
                _onBackLoadError(ex);
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 当加载格式后
        /// </summary>
        public event AfterLoadFormStyle AfterLoadFormStyle
        {
            add
            {
                // Each public event stores its handlers in the matching private delegate field,
                // which the class invokes directly after a null check.
                _afterLoadFormStyle += value;
            }
            remove
            {
                _afterLoadFormStyle -= value;
            }
        }
        
        /// <summary>
        /// 在加载数据之前产生
        /// </summary>
        public event BeforeLoadFormData BeforeLoadFormData
        {
            add
            {
                _beforeLoadFormData += value;
            }
            remove
            {
                _beforeLoadFormData -= value;
            }
        }

        /// <summary>
        /// 当加载数据后
        /// </summary>
        public event AfterLoadFormStyle AfterLoadFormData
        {
            add
            {
                _afterLoadFormData += value;
            }
            remove
            {
                _afterLoadFormData -= value;
            }
        }
        
        /// <summary>
        /// 当后台加载出错
        /// </summary>
        public event OnBackLoadError OnBackLoadError
        {
            add
            {
                _onBackLoadError += value;
            }
            remove
            {
                _onBackLoadError -= value;
            }
        }
        
        /// <summary>
        /// 当数据修改后
        /// </summary>
        public event AfterDataChange AfterDataChange
        {
            add
            {
                _afterDataChange += value;
            }
            remove
            {
                _afterDataChange -= value;
            }
        }
        
        /// <summary>
        /// 当选择单元格之前
        /// </summary>
        public event BeforeSelectCell BeforeSelectCell
        {
            add
            {
                _beforeSelectCell += value;
            }
            remove
            {
                _beforeSelectCell -= value;
            }
        }

        /// <summary>
        /// 当选择单元格之后
        /// </summary>
        public event AfterSelectCell AfterSelectCell
        {
            add
            {
                _afterSelectCell += value;
            }
            remove
            {
                _afterSelectCell -= value;
            }
        }
        #endregion

        #region 虚方法
        /// <summary>
        /// 获取所有区域格式信息
        /// </summary>
        /// <returns></returns>
        protected virtual IRegionInfo[] GetRegionInfos()
        {
            // GetRegionInfos, both GetLinkPos overloads, GetLinkId, GetCellEditor and SetCellData
            // throw here, so Load and the grid event handlers depend on a derived class overriding
            // them.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取连接ID的模型坐标
        /// </summary>
        /// <param name="linkId"></param>
        /// <returns></returns>
        protected virtual CellPos GetLinkPos(string linkId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 根据浮动区域ID和连接ID获取坐标
        /// </summary>
        /// <param name="regionId"></param>
        /// <param name="linkId"></param>
        /// <returns></returns>
        protected virtual CellPos GetLinkPos(string regionId, string linkId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 根据模型坐标获取连接ID
        /// </summary>
        /// <param name="linkPos"></param>
        /// <returns></returns>
        public virtual string GetLinkId(LinkPos linkPos)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 根据链接位置获得所属区域
        /// </summary>
        /// <param name="linkPos"></param>
        /// <returns></returns>
        protected virtual string GetRegionIdByLinkPos(LinkPos linkPos)
        {
            // Default: no override of the owning region, so fixed cells take the id of the region
            // being laid out.
            return null;
        }

        /// <summary>
        /// 获取各个连接的输入控件
        /// </summary>
        /// <param name="regionId"></param>
        /// <param name="linkId"></param>
        /// <param name="formDataCell"></param>
        /// <param name="cellPos"></param>
        /// <returns></returns>
        protected virtual object GetCellEditor(string regionId, string linkId, FormDataCell formDataCell, CellPos cellPos)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 设置单元格数据
        /// </summary>
        /// <param name="regionId"></param>
        /// <param name="linkId"></param>
        /// <param name="formDataCell"></param>
        /// <param name="cellData"></param>
        /// <returns></returns>
        protected virtual bool SetCellData(string regionId, string linkId, FormDataCell formDataCell, string cellData)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 根据连接ID获取单元格的编辑模式
        /// </summary>
        /// <param name="linkId"></param>
        /// <returns></returns>
        public virtual EditMode GetEditModeByLinkId(string linkId)
        {
            // Default edit mode; only SINGLE_MORE_TEXT changes how axJQGridView1_OnGetCellData
            // behaves.
            return EditMode.NULL;
        }

        /// <summary>
        /// 设置单元格样式
        /// </summary>
        /// <param name="regionId"></param>
        /// <param name="linkId"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        protected virtual void SetCellStyle(string regionId, string linkId, int row, int col)
        {
        }

        /// <summary>
        /// 获取多选编辑器文本写入内存中
        /// </summary>
        /// <param name="regionId"></param>
        /// <param name="linkId"></param>
        /// <param name="cellData"></param>
        /// <param name="newCellData"></param>
        /// <returns></returns>
        protected virtual bool GetMutlSelEdtorText(string regionId, string linkId, string cellData, out string newCellData)
        {
            // Default: the edit text is left as the control provides it.
            newCellData = null;
            return false;
        }

        /// <summary>
        /// 根据计次值绑定或解绑表格的事件
        /// </summary>
        protected void BindGridEvent()
        {
            // Reference-counted subscription: only the call that raises _bindCount to 1
            // subscribes, and UnBindGridEvent only unsubscribes when the count falls back to 0, so
            // calls must be paired.
            _bindCount++;
            if (_bindCount != 1)
            {
                return;
            }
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

        private void _gridView_AfterCopy(object sender, IJQGridViewEvents_AfterCopyEvent e)
        {
            // Ends the copy window during which FixedCellPos returns raw positions.
            _isCoping = false;
        }

        private void _gridView_BeforeCopy(object sender, IJQGridViewEvents_BeforeCopyEvent e)
        {
            // Set while the control copies, because cell scripts can be lost mid-copy and merge
            // correction would read the wrong cells.
            _isCoping = true;
        }

        /// <summary>
        /// 当行滚动时终止编辑输入状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _gridView_AfterRowScroll(object sender, IJQGridViewEvents_AfterRowScrollEvent e)
        {
            _gridView.Editing = false;
        }

        /// <summary>
        /// 根据计次值绑定或解绑表格的事件
        /// </summary>
        protected void UnBindGridEvent()
        {
            // Unsubscribes the same handlers BindGridEvent added, only when the last paired bind
            // is released.
            _bindCount--;
            if (_bindCount != 0)
            {
                return;
            }
            _gridView.BeforeSelectCell -= axJQGridView1_BeforeSelectCell;
            _gridView.AfterSelectCell -= axJQGridView1_AfterSelectCell;
            _gridView.OnConvertShowText -= axJQGridView1_OnConvertShowText;
            _gridView.AfterRowScroll -= axJQGridView1_AfterRowScroll;
            _gridView.AfterColScroll -= _gridView_AfterColScroll;
            _gridView.OnSetCellData -= _gridView_OnSetCellData;
            _gridView.OnGetCellData -= axJQGridView1_OnGetCellData;
            _gridView.OnGetEditData -= axJQGridView1_OnGetEditData;
            _gridView.BeforePaste -= _gridView_BeforePaste;
            _gridView.AfterPaste -= _gridView_AfterPaste;
            _gridView.BeforeCopy -= _gridView_BeforeCopy;
            _gridView.AfterCopy -= _gridView_AfterCopy;
        }

        private void _gridView_AfterPaste(object sender, IJQGridViewEvents_AfterPasteEvent e)
        {
            // Ends the paste window in which only merge anchors accept written data.
            _isPasting = false;
        }

        private void _gridView_BeforePaste(object sender, IJQGridViewEvents_BeforePasteEvent e)
        {
            // Marks a paste in progress; _gridView_OnSetCellData uses it to ignore writes to
            // covered cells of a merge.
            _isPasting = true;
        }

        /// <summary>
        /// 获取单元格真实数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private string axJQGridView1_OnGetCellData(object sender, IJQGridViewEvents_OnGetCellDataEvent e)
        {
            // Supplies cell values from the form data instead of the grid's own storage; nothing
            // is supplied before the first Load.
            if (this.LoadStatus == LoadStatus.ls_null)
            {
                return null;
            }
            try
            {
                CellPos tmpPos = FixedCellPos(e.rowNum, e.colNum);
                JQGridCell tmpCell = _gridView.GridData.GetCell(tmpPos.Col, tmpPos.Row);
                // Empty cells, cells without a record, records still loading and cells without a
                // link id all give null.
                if (tmpCell.EmptyCell)
                {
                    return null;
                }
                IRecInfo recInfo = GetRecInfo(tmpPos);
                if (recInfo == null || recInfo.IsLoading)
                {
                    return null;
                }
                LinkPos linkPos = GetLinkPos(recInfo, tmpPos.Col, tmpPos.Row, true);
                string linkId = GetLinkId(linkPos); ;
                if (string.IsNullOrEmpty(linkId))
                {
                    return null;
                }

                EditMode aEditMode = GetEditModeByLinkId(linkId);
                // For multi-line text edit mode handled stays false, so the control keeps its own
                // value for that cell.
                if (aEditMode == EditMode.SINGLE_MORE_TEXT)
                {
                    e.handled = false;
                    return null;
                }
                e.handled = true;
                // Any exception in this handler is swallowed and the cell reads as null.
                return InternalGetCellData(recInfo, linkId);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// 设置单元格数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _gridView_OnSetCellData(object sender, IJQGridViewEvents_OnSetCellDataEvent e)
        {
            // Before the first Load, or when DataWritable is off, the write is marked handled and
            // nothing is stored.
            if (this.LoadStatus == LoadStatus.ls_null || !DataWritable)
            {
                e.handled = true;
                return;
            }
            try
            {
                //如果属性不可写则拦截
                e.handled = !PropWritable;
                CellPos tmpPos = FixedCellPos(e.rowNum, e.colNum);
                //防止粘贴到合并格中两次(因为粘贴操作会对复合单元格写两次,会调整改变形状的问题)
                if(_isPasting)
                {
                    //只写左上角的单元格
                    if(tmpPos.Row != e.rowNum || tmpPos.Col != e.colNum)
                    {
                        e.handled = true;
                        return;
                    }
                }
                IRecInfo recInfo = GetRecInfo(tmpPos);
                if (recInfo == null || recInfo.IsLoading)
                {
                    e.handled = true;
                    return;
                }
                LinkPos linkPos = GetLinkPos(recInfo, tmpPos.Col, tmpPos.Row, true);
                string linkId = GetLinkId(linkPos);
                if (string.IsNullOrEmpty(linkId))
                {
                    return;
                }
                JQGridCell tmpCell = _gridView.GridData.GetCell(tmpPos.Col, tmpPos.Row);
                // Values that do not parse for numeric or date cells are replaced by an empty
                // string before reaching SetCellData.
                e.data = FixedInputValue(tmpCell, e.data);
                FormDataCell tmpData = InternalGetFormDataCell(recInfo, linkId);
                // The derived SetCellData decides whether the value is accepted; only then is the
                // data cell marked modified and the change raised.
                if (SetCellData(recInfo.RegionId, linkId, tmpData, e.data))
                {
                    tmpData.Modified = true;
                    //浮动区域修改数据主键,删除的还原为初始数据,新增的更改为新添数据
                    if (!recInfo.IsFixed)
                    {
                        FormDataFloadRegionData floatData = recInfo.RegionData as FormDataFloadRegionData;
                        FormDataFload floatLoadData = (FormDataFload)_formData.Fload;
                        FormDataFloadRegion floatLoadRegionData = (FormDataFloadRegion)floatLoadData[recInfo.RegionId];
                        // The first change to an unchanged floating record moves it to Update when
                        // it has a key or Append when it has none and adds it to the region's
                        // change list; records already Update or Append are not added again.
                        if (floatData.State == (int)FormDataFloadRegionData.StateCode.None)
                        {
                            if (!string.IsNullOrEmpty(floatData.Key))
                            {
                                floatData.State = (int)FormDataFloadRegionData.StateCode.Update;
                                floatLoadRegionData.Add(floatData);
                            }
                            else
                            {
                                floatData.State = (int)FormDataFloadRegionData.StateCode.Append;
                                floatLoadRegionData.Add(floatData);
                            }
                        }
                    }
                    DataModified = true;
                    if (_afterDataChange != null)
                    {
                        _afterDataChange(_gridView, new EventArgs());
                    }
                }
                e.handled = true;

            }
            catch
            {
            }
        }

        /// <summary>
        /// 修正输入值
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        private string FixedInputValue(JQGridCell cell, string inputValue)
        {
            // Int cells accept anything double.TryParse accepts, so "1.5" passes; date cells
            // accept anything DateTime.TryParse accepts; both use the current culture. Other types
            // pass through unchanged.
            string ret = "";
            switch (cell.DataType)
            {
                //数字类型的,只接受数字
                case TxCellDataType.cdtInt:
                    {
                        double d;
                        if (!Double.TryParse(inputValue, out d))
                        {
                            return ret;
                        }
                        else
                        {
                            return inputValue;
                        }
                    }
                //日期类型
                case TxCellDataType.cdtDate:
                    {
                        DateTime d;
                        if (!DateTime.TryParse(inputValue, out d))
                        {
                            return ret;
                        }
                        else
                        {
                            return inputValue;
                        }
                    }
                //其他类型
                default:
                    {
                        return inputValue;
                    }
            }
        }

        /// <summary>
        /// 设置后台加载优先级
        /// </summary>
        private void SetBackLoadProir()
        {
            //后台数据设为第一次加载,下一次加载时第一组要提前,第二组第二次向前
            setProirCount = 0;
            // Resets the priority counter, then asks the region manager to load each collected
            // page, region by region, in the order collected.
            foreach (KeyValuePair<string, List<int>> regionRowCol in _backLoadHelper)
            {
                foreach (int rowCol in regionRowCol.Value)
                {
                    _regionMgr.LoadByRow(regionRowCol.Key, rowCol);
                }
            }
        }

        /// <summary>
        /// 根据行获取表格的记录信息
        /// </summary>
        /// <param name="row"></param>
        /// <param name="colStart"></param>
        /// <param name="colEnd"></param>
        /// <returns></returns>
        private RecInfoImpl GetRecInfoByRow(int row, int colStart, int colEnd)
        {
            // Returns the first non-null record info along the row, reading columns from colStart;
            // GetRecInfoByCol does the same down a column.
            for (int col = colStart; col <= colEnd; col++)
            {
                IRecInfo ret = GetRecInfo(row, col);
                if (ret != null)
                {
                    return ret as RecInfoImpl;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据列获取表格的记录信息
        /// </summary>
        /// <param name="col"></param>
        /// <param name="rowStart"></param>
        /// <param name="rowEnd"></param>
        /// <returns></returns>
        private RecInfoImpl GetRecInfoByCol(int col, int rowStart, int rowEnd)
        {
            for (int row = rowStart; row <= rowEnd; row++)
            {
                IRecInfo ret = GetRecInfo(row, col);
                if (ret != null)
                {
                    return ret as RecInfoImpl;
                }
            }
            return null;
        }
        /// <summary>
        /// 基于区域优先进行后台回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axJQGridView1_AfterRowScroll(object sender, IJQGridViewEvents_AfterRowScrollEvent e)
        {
            // Scrolling ends editing; prioritisation starts only once some background data is
            // cached, and only for row-direction layouts.
            _gridView.Editing = false;
            if (_floadDataFinder.Count == 0)
            {
                return;
            }

            //如果为列方向浮动则不需要后台加载
            if (_isColDir)
            {
                return;
            }
            _backLoadHelper.Clear();
            // The region and page size are taken from the first record in the top visible row;
            // when that record is still loading its page is queued first.
            RecInfoImpl recInfo = GetRecInfoByRow(_gridView.TopRow, 0, _gridView.ColCount - 1);
            if (recInfo == null)
            {
                return;
            }
            RegionExtInfo regionExtInfo = GetRegionInfo(recInfo.RegionId);
            int pageSize = regionExtInfo.PageSize;
            List<int> xowNums = null;
            int lastRowCol = -1;
            if (recInfo.IsLoading)
            {
                xowNums = new List<int>();
                _backLoadHelper.Add(regionExtInfo.Id, xowNums);
                xowNums.Add(GetPageIndex(recInfo.RecIndex, pageSize));
            }
            // Looks at up to 49 rows below the top row, queuing the page of each loading record
            // per region and skipping repeats of the last page queued. Example: page size 20,
            // RecIndex 35 gives page 1.
            for (int i = 1, j = _gridView.TopRow; i < 50 && i < _gridView.RowCount - j; i++)
            {
                recInfo = GetRecInfoByRow(j + i, 0, _gridView.ColCount - 1);
                if (recInfo != null && recInfo.IsLoading)
                {
                    if (!recInfo.RegionId.Equals(regionExtInfo.Id))
                    {
                        regionExtInfo = GetRegionInfo(recInfo.RegionId);
                        xowNums = new List<int>();
                        _backLoadHelper.Add(regionExtInfo.Id, xowNums);
                        lastRowCol = GetPageIndex(recInfo.RecIndex, pageSize);
                        xowNums.Add(lastRowCol);
                    }
                    else
                    {
                        int nowRowCol = GetPageIndex(recInfo.RecIndex, pageSize);
                        if (xowNums == null)
                        {
                            xowNums = new List<int>();
                            _backLoadHelper.Add(regionExtInfo.Id, xowNums);
                            lastRowCol = nowRowCol;
                            xowNums.Add(nowRowCol);
                        }
                        else if (nowRowCol != lastRowCol)
                        {
                            lastRowCol = nowRowCol;
                            xowNums.Add(nowRowCol);
                        }
                    }
                }
            }
            SetBackLoadProir();
        }


        /// <summary>
        /// 基于区域优先进行后台回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _gridView_AfterColScroll(object sender, IJQGridViewEvents_AfterColScrollEvent e)
        {
            // Column-direction counterpart of the row scroll handler, starting from LeftCol and
            // scanning up to 49 columns to the right.
            _gridView.Editing = false;
            if (_floadDataFinder.Count == 0)
            {
                return;
            }
            //如果为行方向浮动则不需要后台加载
            if (!_isColDir)
            {
                return;
            }
            _backLoadHelper.Clear();
            RecInfoImpl recInfo = GetRecInfoByCol(_gridView.LeftCol, 0, _gridView.RowCount - 1);
            if (recInfo == null)
            {
                return;
            }
            RegionExtInfo regionExtInfo = GetRegionInfo(recInfo.RegionId);
            int pageSize = regionExtInfo.PageSize;
            List<int> xowNums = null;
            int lastRowCol = -1;
            if (recInfo.IsLoading)
            {
                xowNums = new List<int>();
                _backLoadHelper.Add(regionExtInfo.Id, xowNums);
                xowNums.Add(GetPageIndex(recInfo.RecIndex, pageSize));
            }
            for (int i = 1, j = _gridView.LeftCol; i < 50 && i < _gridView.ColCount - j; i++)
            {
                recInfo = GetRecInfoByCol(j + i, 0, _gridView.RowCount - 1);
                if (recInfo != null && recInfo.IsLoading)
                {
                    if (!recInfo.RegionId.Equals(regionExtInfo.Id))
                    {
                        regionExtInfo = GetRegionInfo(recInfo.RegionId);
                        xowNums = new List<int>();
                        _backLoadHelper.Add(regionExtInfo.Id, xowNums);
                        lastRowCol = GetPageIndex(recInfo.RecIndex, pageSize);
                        xowNums.Add(lastRowCol);
                    }
                    else
                    {
                        int nowRowCol = GetPageIndex(recInfo.RecIndex, pageSize);
                        if (xowNums == null)
                        {
                            xowNums = new List<int>();
                            _backLoadHelper.Add(regionExtInfo.Id, xowNums);
                            lastRowCol = nowRowCol;
                            xowNums.Add(nowRowCol);
                        }
                        else if (nowRowCol != lastRowCol)
                        {
                            lastRowCol = nowRowCol;
                            xowNums.Add(nowRowCol);
                        }
                    }
                }
            }
            SetBackLoadProir();
        }

        /// <summary>
        /// 根据记录号获取所在的页号
        /// </summary>
        /// <param name="recIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        private int GetPageIndex(int recIndex, int pageSize)
        {
            // Integer division; a page size of 0 throws DivideByZeroException.
            return recIndex / pageSize;
        }

        /// <summary>
        /// 选择前检查可编辑性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axJQGridView1_BeforeSelectCell(object sender, IJQGridViewEvents_BeforeSelectCellEvent e)
        {
            // Runs before the control moves the selection and works on the merge anchor of the
            // target cell.
            CellPos tmpPos = FixedCellPos(e.rowNum, e.colNum);
            JQGridCell aCell = _gridView.GridData.GetCell(tmpPos.Col, tmpPos.Row);
            //防止加载格式之前光标停留在表格中并且可写,此时直接有属性值返回
            IRecInfo recInfo = GetRecInfo(tmpPos);
            // A modifiable cell is made read-only when it has no record, no region or no link id,
            // and also when its floating record is in Virtual state; CanModify is only ever
            // switched off here.
            if (aCell.CanModify && (recInfo == null || string.IsNullOrEmpty(recInfo.RegionId) || string.IsNullOrEmpty(GetLinkId(GetLinkPos(recInfo, tmpPos.Col, tmpPos.Row, true)))))
            {
                aCell.CanModify = false;
            }
            //还是会有些问题,需要限制插入的数据和减少的数据后页面不同问题(原因是变动的值是在表格中,服务端到数据源也不知道多余的数据初值是有改变的)
            else if (recInfo != null && !recInfo.IsFixed && !recInfo.IsLoading && recInfo.RegionData != null && (recInfo.RegionData as FormDataFloadRegionData).State == (int)FormDataFloadRegionData.StateCode.Virtual)
            {
                aCell.CanModify = false;
            }
            // Subscribers can cancel the selection; the event reports the raw position, not the
            // merge anchor.
            if (_beforeSelectCell != null)
            {
                BeforeSelectCellEventArg args;
                _beforeSelectCell(_gridView, args = new BeforeSelectCellEventArg() { Col = e.colNum, Row = e.rowNum });
                if (args.Cancel)
                {
                    e.canSelect = false;
                }
            }
        }


        /// <summary>
        /// 单元格串转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axJQGridView1_OnConvertShowText(object sender, IJQGridViewEvents_OnConvertShowTextEvent e)
        {
            // Chooses the text the control shows for a cell; nothing is changed before the first
            // Load or for cells without a region.
            if (this.LoadStatus == LoadStatus.ls_null)
            {
                return;
            }
            try
            {
                CellPos tmpPos = FixedCellPos(e.row, e.col);
                IRecInfo recInfo = GetRecInfo(tmpPos);
                if (recInfo == null || string.IsNullOrEmpty(recInfo.RegionId))
                {
                    return;
                }
                //后台加载,如果内存有加载好的值则重新绑定,未有加载好的值的记录认为这个值不显示
                if (recInfo.IsLoading)
                {
                    string key = GetFloadDataKey(recInfo.RegionId, (recInfo as RecInfoImpl).RecIndex);
                    FormDataFloadRegionData floadData;
                    if (_floadDataFinder.TryGetValue(key, out floadData))
                    {
                        recInfo.RegionData = floadData;
                        recInfo.IsLoading = false;
                    }
                    else
                    {
                        return;
                    }
                }
                LinkPos linkPos = GetLinkPos(recInfo, tmpPos.Col, tmpPos.Row, true);
                string linkId = GetLinkId(linkPos);
                if (!string.IsNullOrEmpty(linkId))
                {
                    FormDataCell tmpData = InternalGetFormDataCell(recInfo, linkId);
                    if (tmpData != null)
                    {
                        JQGridCell tmpCell = _gridView.GridData.GetCell(tmpPos.Col, tmpPos.Row);
                        // Empty cells show nothing even when data exists.
                        if (tmpCell.EmptyCell)
                        {
                            e.show = null;
                            return;
                        }
                        //浮动区域特殊属性
                        string value;
                        // An "intent" attribute is parsed as an integer indent; a non-numeric
                        // value throws and is swallowed, skipping the rest.
                        if (tmpData.Attributes.TryGetValue("intent", out value))
                        {
                            tmpCell.Indent = Int32.Parse(value);
                        }
                        //固定区域属性显示
                        if (tmpCell.CanInput == false)
                        {
                            if (!string.IsNullOrEmpty(tmpData.Value))
                            {
                                e.show = tmpData.Value;
                            }
                            else
                            {
                                e.show = null;
                            }
                            return;
                        }
                        //取消显示千分位符
                        if (tmpCell.DataType == TxCellDataType.cdtInt && !string.IsNullOrEmpty(tmpData.Value) && tmpCell.CanInput)
                        {
                            tmpData.Value = tmpData.Value.Replace(",", "");
                        }
                        // A Title, when present, is shown in place of the value.
                        if (!string.IsNullOrEmpty(tmpData.Title))
                        {
                            e.show = tmpData.Title;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// 表格区域选择后,建立对应的输入时的编辑器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axJQGridView1_AfterSelectCell(object sender, IJQGridViewEvents_AfterSelectCellEvent e)
        {
            try
            {
                // Region and link ids are cleared first, so they stay empty when the selected cell
                // is not a data cell.
                CurrRegionId = CurrLinkId = string.Empty;
                // The merge anchor is remembered for SetLastFocusedPos.
                CellPos tmpPos = _lastCellPos = FixedCellPos(e.rowNum, e.colNum);
                IRecInfo recInfo = GetRecInfo(tmpPos);
                if (recInfo == null || string.IsNullOrEmpty(recInfo.RegionId))
                {
                    return;
                }
                CurrRegionId = recInfo.RegionId;
                string linkId = GetLinkId(GetLinkPos(recInfo, tmpPos.Col, tmpPos.Row, true));
                if (string.IsNullOrEmpty(linkId))
                {
                    return;
                }
                CurrLinkId = linkId;

                //添加编辑器,以当前单元格数据为基础
                object editor = GetCellEditor(recInfo.RegionId, linkId, null, tmpPos);
                //以树型编辑器为例,现实到第几级是基于incex进行的,它的切换与表格的scroll事件是分开的,这个地方会有问题,需要进行特殊处理
                if (editor != null)
                {
                    // An existing tree editor that already has items is kept instead of being
                    // replaced by the new editor.
                    object oldEditor = _gridView.GetEitor(tmpPos.Col, tmpPos.Row);
                    //表格有编辑器并且是树型编辑器而且数据不为空则不进行初始化,因为在实始化树型编辑器时进入了编辑模式会导致return false 从而关不掉树型编辑器
                    if (oldEditor == null || !(oldEditor is ITreeEditor) || (oldEditor as ITreeEditor).TotalCount == 0)
                    {
                        _gridView.SetEditor(tmpPos.Col, tmpPos.Row, tmpPos.Col, tmpPos.Row, editor);
                    }
                }
                //设焦点
                _gridView.Select();

            }
            catch (Exception)
            {
            }
            finally
            {
                // AfterSelectCell is raised in every case, including early returns and swallowed
                // errors, with the raw position.
                if (_afterSelectCell != null)
                {
                    _afterSelectCell(_gridView, new SelectCellEventArg { Col = e.colNum, Row = e.rowNum });
                }
            }
        }

        /// <summary>
        /// 创建编辑日期、下拉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axJQGridView1_OnGetEditData(object sender, IJQGridViewEvents_OnGetEditDataEvent e)
        {
            // Lets a derived class replace the edit text of multi-select editors with text built
            // from the stored value; data cells without stored data keep the control's edit text.
            CellPos tmpPos = FixedCellPos(e.rowNum, e.colNum);
            IRecInfo recInfo = GetRecInfo(tmpPos);
            if (recInfo == null || string.IsNullOrEmpty(recInfo.RegionId))
            {
                return;
            }
            string linkId = GetLinkId(GetLinkPos(recInfo, tmpPos.Col, tmpPos.Row, true));
            if (string.IsNullOrEmpty(linkId))
            {
                return;
            }
            FormDataCell data = InternalGetFormDataCell(recInfo, linkId);
            if (data != null)
            {
                string cellData = data.Value;
                string newCellData;
                if (GetMutlSelEdtorText(recInfo.RegionId, linkId, cellData, out newCellData))
                {
                    e.data = newCellData;
                }
            }
        }
        #endregion

        #region 表格对象坐标操作
        /// <summary>
        /// 跳转到某个区域
        /// </summary>
        /// <param name="regionId"></param>
        public void GoToRegion(string regionId)
        {
            // Wrapped in a grid update pair so the scroll and cursor move repaint once.
            BeginGridUpdate();
            try
            {
                RegionExtInfo regionExtInfo = GetRegionInfo(regionId);
                if (regionExtInfo == null)
                {
                    return;
                }
                if (_isColDir)
                {
                    // Scrolls so the column before the region's first record is leftmost (only
                    // when RecStart > 1), then moves to the region's first column in the first
                    // visible row. Example: RecStart 8 sets LeftCol to 7.
                    if (regionExtInfo.RecStart > 1)
                    {
                        _gridView.LeftCol = regionExtInfo.RecStart - 1;
                    }
                    int row = 0;
                    for (; row < _gridView.RowCount && !_gridView.get_RowVisible(row); row++)
                    {
                    }
                    _gridView.SetCurrent(regionExtInfo.RecStart, row);
                }
                else
                {
                    // Row-direction counterpart: TopRow is set to RecStart - 1 and the cursor goes
                    // to the first visible column of the region's first row.
                    if (regionExtInfo.RecStart > 1)
                    {
                        _gridView.TopRow = regionExtInfo.RecStart - 1;
                    }
                    int col = 0;
                    for (; col < _gridView.ColCount && !_gridView.get_ColVisible(col); col++)
                    {
                    }
                    _gridView.SetCurrent(col, regionExtInfo.RecStart);
                }
            }
            finally
            {
                EndGridUpdate();
            }
        }
        #endregion

        /// <summary>
        /// 内部获取区域
        /// </summary>
        /// <returns></returns>
        protected IRegionInfo[] InternalGetAllRegions()
        {
            // Returns null before any form data is loaded; otherwise only the floating regions
            // present in the form data, sorted as in LoadFormData.
            if (_formData == null)
            {
                return null;
            }
            return SortRegions(_formData.Fload);
        }

        #region 辅助检查功能
        /// <summary>
        /// 锁定指定行列
        /// </summary>
        /// <param name="row">指定行, 0表示不锁定</param>
        /// <param name="col">指定列, 0表示不锁定</param>
        public void Lock(int row, int col)
        {
            //不和表头冲突
            if (row < _gridView.RowCount - 1 && col < _gridView.ColCount - 1)
            {
                // Applied only when both values are below the last row and column index; LockHead
                // on the control takes the column first.
                _gridView.LockHead(col, row);
            }
        }
        #endregion

        /// <summary>
        /// 当前选中行
        /// </summary>
        public int CurRow
        {
            get
            {
                return _gridView.CurRow;
            }
        }

        /// <summary>
        /// 选中列
        /// </summary>
        public int CurCol
        {
            get
            {
                return _gridView.CurCol;
            }
        }
    }
}
