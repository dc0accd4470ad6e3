/*
 * Drives a grid form page. It loads a grid layout and its data-link values through an optional
 * IGridDataSource, renders the layout into the provider's form style with a GridHtmlConvertor, and
 * saves form data or styles when the provider issues a command. A form id arrives once through the
 * user state on the first load, or through a MSGGridFormLoad message. LoadPrintGridData fills
 * fixed cells, copies floating row and column blocks once per data record, and hides the template
 * blocks. Subclasses supply loading and saving by overriding virtual hooks whose defaults return
 * null or false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Xml.Serialization;
using com.miletra.grid;
using CaltaFen.ROL.UI.Model;

namespace CaltaFen.ROL.UI.Controls.Grid
{
    /// <summary>
    /// T is the provider type that the base grid exposes as Provider. This class acts as its own
    /// data source and cell attribute adapter, and forwards each lookup to GridDataSource when one
    /// is set.
    /// </summary>
    public class GridForm<T> : Grid<T>, IGridDataSource, ITDAttributeAdapter where T : IGridProvider
    {
        private bool _isPermillage = false;
        public bool IsPermillage
        {
            get
            {
                return _isPermillage;
            }
            set
            {
                _isPermillage = value;
            }
        }
        /// <summary>
        /// Created once in the constructor and then reused. LoadForm and the save_style command
        /// each give it a new GridData before rendering or reading, so it holds one grid at a time.
        /// </summary>
        protected readonly GridHtmlConvertor _convertor;

        private IGridDataSource _gridDataSource;
        public IGridDataSource GridDataSource
        {
            get { return _gridDataSource; }
            // Setting a source registers each of the source's attribute names on the convertor,
            // with the source as the adapter. Nothing registered earlier is undone when the source
            // is replaced or set to null.
            set
            {
                _gridDataSource = value;
                if (_convertor != null && _gridDataSource != null && _gridDataSource.AttributeNames != null)
                {
                    foreach (string attrName in _gridDataSource.AttributeNames)
                    {
                        _convertor.AddTDAttributeAdapter(attrName, _gridDataSource);
                    }
                }
            }
        }
        protected int _formId;
        private FormSetting _loadDataSetting = null;

        public GridForm() : this(GridHtmlConvertor.ModeCode.Original) { }
        /// <summary>
        /// Collects attribute names and the adapter that answers each one, paired by position in
        /// two lists, then builds the convertor in the given mode. Each of this class's four names
        /// maps to this instance, whose GetAttrValue consults the data source at call time.
        /// </summary>
        public GridForm(GridHtmlConvertor.ModeCode mode) : base()
        {
            List<string> names = new List<string>();
            List<ITDAttributeAdapter> adapters = new List<ITDAttributeAdapter>();
            if (this.AttributeNames != null)
            {
                foreach (string attrName in this.AttributeNames)
                {
                    names.Add(attrName);
                    adapters.Add(this);
                }
            }
            if (_gridDataSource != null && _gridDataSource.AttributeNames != null)
            {
                foreach (string attrName in _gridDataSource.AttributeNames)
                {
                    names.Add(attrName);
                    adapters.Add(_gridDataSource);
                }
            }
            _convertor = new GridHtmlConvertor(mode, names.ToArray(), adapters.ToArray());
        }

        /// <summary>
        /// Runs the base load first. On a first, non-postback request, a form id left in the user
        /// state under FormId is loaded and then removed, so it is used only once. The message
        /// handler is registered on every load.
        /// </summary>
        public override void OnLoad(HttpContext context)
        {
            base.OnLoad(context);
            if (!this.IsPostBack)
            {
                if (Domain.UserState.ContainsKey("FormId"))
                {
                    LoadForm((int)Domain.UserState["FormId"]);
                    Domain.UserState.Remove("FormId");
                }
            }

            // 消息
            Register<MSGGridFormLoad>(OnMsgGridFormLoad);
        }

        public override void Command()
        {
            base.Command();

            // For save, the provider's form data is cast to FormData, which throws if it holds
            // another type. It is passed to SaveFormData, the boolean result goes to
            // CommandResult, and the data is cleared so it is not saved twice. A null FormData
            // saves nothing.
            if ("save".Equals(this.Provider.CommandName))
            {
                if (Provider.FormData != null)
                {
                    FormData formData = (FormData)Provider.FormData;
                    Provider.CommandResult = SaveFormData(formData);
                    Provider.FormData = null;
                }
            }
            else if ("save_style".Equals(this.Provider.CommandName))
            {
                // save_style acts only in Charles mode. The convertor reads the posted style into
                // a fresh GridData, SaveGridData receives that grid, and the style is cleared
                // afterwards.
                if (_convertor.Mode == GridHtmlConvertor.ModeCode.Charles)
                {
                    if (Provider.FormStyle != null)
                    {
                        GridData gridData = new GridData();
                        _convertor.GridData = gridData;
                        _convertor.Read(Provider.FormStyle);
                        Provider.CommandResult = SaveGridData(gridData);
                        Provider.FormStyle = null;
                    }
                }

            }
        }


        protected void OnMsgGridFormLoad(object sender, MSGGridFormLoad msg)
        {
            LoadForm(msg.FormId);
        }


        /// <summary>
        /// Records the form id for FormId, then loads the layout. If LoadGridData returns null, the
        /// provider's form style stays as it was. Both modes build the style the same way, keyed by
        /// domain id, a dot, the control name and the form id; for example, domain d1, name grid
        /// and form 7 give d1.grid7. Any other mode sets nothing.
        /// </summary>
        public virtual void LoadForm(int formId)
        {
            this._formId = formId;
            GridData gridData = LoadGridData();
            if (gridData != null)
            {
                _convertor.GridData = gridData;
                switch (_convertor.Mode)
                {
                    case GridHtmlConvertor.ModeCode.Original:
                        Provider.FormStyle = ResolveUrl(new FormStyle(Domain.Id + "." + this.Name + formId, _convertor.ToString(), false, DateTime.MinValue));
                        break;

                    case GridHtmlConvertor.ModeCode.Charles:
                        Provider.FormStyle = ResolveUrl(new FormStyle(Domain.Id + "." + this.Name + formId, _convertor.ToString(), false, DateTime.MinValue));
                        break;
                }
            }
        }


        /// <summary>
        /// Hands the provider whatever the LoadFormData hook returns, which is null when the hook
        /// is not overridden.
        /// </summary>
        public virtual void LoadData()
        {
            FormData formData = LoadFormData();
            Provider.FormData = formData;

        }
        /// <summary>
        /// 表单加载数据设定
        /// </summary>
        public FormSetting LoadDataSetting
        {
            // Never returns null. When nothing has been set, each read returns a new empty
            // FormSetting that is not stored, so changes made to it are lost.
            get
            {
                if (_loadDataSetting == null)
                    return new FormSetting();
                return _loadDataSetting;
            }
            set { _loadDataSetting = value; }
        }
        /// <summary>
        /// 表单加载数据
        /// </summary>
        /// <param name="loadDataSetting">加载条件</param>
        public virtual void LoadData(Dictionary<string, object> loadDataSetting)
        {
            // The setting is stored before LoadFormData runs, so an override can read the load
            // conditions through LoadDataSetting.
            LoadDataSetting = loadDataSetting;
            Provider.FormData = LoadFormData();
        }

        #region IGridDataAttrAdapter 成员

        /// <summary>
        /// 根据新传入行列获取新的区域id
        /// </summary>
        /// <param name="gridData">未过滤的表格</param>
        /// <param name="rowNum"></param>
        /// <param name="colNum"></param>
        /// <returns></returns>
        public virtual string GetRegionId(GridData gridData, int rowNum, int colNum)
        {
            // Like the other three region lookups below, this answers only through the data source
            // and returns null when there is none.
            if (_gridDataSource != null)
                return _gridDataSource.GetRegionId(gridData, rowNum, colNum);
            return null;
        }
        /// <summary>
        /// 根据新传入行列获取数据链接Id
        /// </summary>
        /// <param name="gridData">未过滤的表格</param>
        /// <param name="rowNum"></param>
        /// <param name="colNum"></param>
        /// <returns></returns>
        public virtual string GetDataLinkId(GridData gridData, int rowNum, int colNum)
        {
            if (_gridDataSource != null)
                return _gridDataSource.GetDataLinkId(gridData, rowNum, colNum);
            return null;
        }
        /// <summary>
        /// 根据新传入行列获取浮动区域id
        /// </summary>
        /// <param name="gridData">未过滤的表格</param>
        /// <param name="rowNum"></param>
        /// <param name="colNum"></param>
        /// <returns></returns>
        public virtual string GetFloadRegionId(GridData gridData, int rowNum, int colNum)
        {
            if (_gridDataSource != null)
                return _gridDataSource.GetFloadRegionId(gridData, rowNum, colNum);
            return null;
        }

        /// <summary>
        /// 根据新传入行列获取区域类型(横向"r"、纵向"c")
        /// </summary>
        /// <param name="gridData">未过滤的表格</param>
        /// <param name="rowNum"></param>
        /// <param name="colNum"></param>
        /// <returns></returns>
        public string GetRegionKind(GridData gridData, int rowNum, int colNum)
        {
            if (_gridDataSource != null)
                return _gridDataSource.GetRegionKind(gridData, rowNum, colNum);
            return null;
        }

        /// <summary>
        /// TD上属性名称（必须实现）
        /// </summary>
        public string[] AttributeNames
        {
            // Returns a new array on each read, in the order the constructor registers these names
            // with the convertor.
            get { return new string[] { "reg", "lid", "floatId", "rk" }; }
        }

        #endregion

        /// <summary>
        /// 加载表格数据（必须实现）
        /// </summary>
        public virtual GridData LoadGridData()
        {
            // Without a data source no layout is loaded, so LoadForm and LoadPrintGridData leave
            // everything untouched.
            if (_gridDataSource != null)
                return _gridDataSource.LoadGridData();
            return null;
        }

        

        /// <summary>
        /// Builds a print copy of the layout with values filled in. A null layout is returned as
        /// null, and null form data returns the layout unchanged. The cell scan records floating
        /// regions and their links before any row or column is inserted, so every recorded position
        /// is in original coordinates, with both offsets still zero.
        /// </summary>
        public virtual GridData LoadPrintGridData()
        {
            GridData gridData = LoadGridData();
            if (gridData != null)
            {
                FormData formData = LoadPrintFormData();

                if (formData != null)
                {
                    // Either part may be missing; a null part skips fixed cells or floating blocks
                    // respectively.
                    FormDataFixed formDataFixed = formData.HasFixed ? formData.Fixed : null;
                    FormDataFload formDataFload = formData.HasFload ? formData.Fload : null;

                    _BaseIndex baseIndex = new _BaseIndex();
                    _BaseIndex colBaseIndex = new _BaseIndex();

                    // Keyed by floating region id and holds both row and column regions.
                    Dictionary<string, _Region> regions = new Dictionary<string, _Region>();
                    
                    for (var rowIndex = 0; rowIndex < gridData.RowCount; rowIndex++)
                    {
                        for (var colIndex = 0; colIndex < gridData.ColCount; colIndex++)
                        {
                            String regId = GetRegionId(gridData, rowIndex, colIndex);
                            String lid = GetDataLinkId(gridData, rowIndex, colIndex);
                            String floatregionid = GetFloadRegionId(gridData, rowIndex, colIndex);

#region 处理固定表
                            // A cell is filled as a fixed cell only when its region id is not
                            // already recorded as a floating region, and only when the fixed data
                            // has both the region and the lid.
                            if (regId != null && lid != null && !regions.ContainsKey(regId) && formDataFixed != null && formDataFixed.Has(regId))
                            {
                                FormDataFixedRegion region = (FormDataFixedRegion)formDataFixed[regId];
                                if (region.Has(lid)) 
                                {
                                    GridCell showCell = gridData.getCellEx(colIndex, rowIndex);
                                    // Title wins over Value whenever Title is not null.
                                    showCell.ShowText = region[lid].Title ?? region[lid].Value;
                                    gridData.setCell(showCell);
                                }
                            }
#endregion

#region 处理浮动表
                            // Floating regions are marked only by floatId cells in column 0, which
                            // extend a row region, or in row 0, which extend a column region. The
                            // corner cell counts as a row marker, and floatId cells anywhere else
                            // are ignored.
                            if (floatregionid != null)
                            {
                                if (colIndex == 0)
                                {
                                    if (!regions.ContainsKey(floatregionid))
                                    {
                                        regions[floatregionid] = new _Region(baseIndex, _Region.TypeCode.Row);
                                    }
                                    regions[floatregionid].Put(rowIndex);
                                }
                                else if (rowIndex == 0)
                                {
                                    if (!regions.ContainsKey(floatregionid))
                                    {
                                        regions[floatregionid] = new _Region(colBaseIndex, _Region.TypeCode.Column);
                                    }
                                    regions[floatregionid].Put(colIndex);
                                }
                            }
                            else if (regId != null && regions.ContainsKey(regId))
                            {
                                // The scan goes row by row with column 0 first. A row region's
                                // marker is therefore seen before the other cells of its row, and
                                // all column markers in row 0 are seen before any later row, so a
                                // link cell finds its region already recorded. A repeated lid
                                // replaces the earlier link.
                                _Region _Region = regions[regId];
                                if (lid != null && _Region != null)
                                {
                                    // A row region shifts only the row of its links by baseIndex,
                                    // and a column region only the column by colBaseIndex, so each
                                    // shared offset moves the recorded positions on its own axis.
                                    _Region[lid] = _Region.Type == _Region.TypeCode.Row ? new _DataLink(rowIndex, colIndex, baseIndex, null) : new _DataLink(rowIndex, colIndex, null, colBaseIndex);
                                }
                            }
#endregion
                        }
                    }

                    // Read before any duplication, so the original bottom border can be put back
                    // on the final last row.
                    int bEdgeStyle = gridData.getCell(gridData.ColCount - 1, gridData.RowCount - 1).BEdgeStyle;

#region 处理表格数据

                    // Row regions share baseIndex and column regions share colBaseIndex, so the
                    // shift from each inserted block carries over to every region of the same kind
                    // handled after it.
                    foreach (String regionId in regions.Keys)
                    {
                        _Region region = regions[regionId];
                        if (region.Type == _Region.TypeCode.Row)
                        {
                            // len is the size of the template block. index and maxIndex are read
                            // once and include the offset left by regions handled earlier. They
                            // keep naming the template's position while this region's own records
                            // raise baseIndex.
                            int len = region.MaxIndex - region.Index + 1;
                            int index = region.Index;
                            int maxIndex = region.MaxIndex;
                            if (formDataFload != null && formDataFload.HasRegion(regionId))
                            {
                                // Tracks the last row that got grid lines, so a row is bordered
                                // once rather than once per link on it.
                                int linedRowIndex = 0;
                                FormDataFloadRegion dataRegion = (FormDataFloadRegion)formDataFload[regionId];
                                for (int j = 0; j < dataRegion.Count; j++)
                                {
                                    FormDataFloadRegionData data = (FormDataFloadRegionData)dataRegion[j];
                                    // baseIndex is raised before duplicating, so region.Index in
                                    // the call and every link's RowIndex already include this
                                    // record's shift. For template rows 5 to 6 (len 2), the first
                                    // record calls duplicateRows(5, 6, 1, 7) and a link on row 5
                                    // reads row 7; the second record calls duplicateRows(5, 6, 1,
                                    // 9).
                                    baseIndex.Index += len;
                                    gridData.duplicateRows(index, maxIndex, 1, region.Index);
                                    foreach (String lid in data.DataLinks)
                                    {
                                        // A lid the region never recorded comes back null and is
                                        // skipped.
                                        _DataLink _DataLink = region[lid];
                                        if (_DataLink != null)
                                        {
                                            GridCell showCell = gridData.getCellEx(_DataLink.ColIndex, _DataLink.RowIndex);

                                            if (linedRowIndex != _DataLink.RowIndex)
                                            {
                                                // Draws single lines around each cell of the link's
                                                // row from column 1 to the last column. Left edges
                                                // are drawn except on column 1, right edges except
                                                // on the last column, and top and bottom edges on
                                                // all; column 0 is not touched.
                                                int lastColNum = gridData.ColCount - 1;
                                                for (var lineCol = 1; lineCol < gridData.ColCount; lineCol++)
                                                {
                                                    GridCell lineCell = gridData.getCellEx(lineCol, _DataLink.RowIndex);
                                                    if (lineCol != 1)
                                                        lineCell.setLEdgeStyle(EdgeStyles.Single);
                                                    if (lineCol != lastColNum)
                                                        lineCell.REdgeStyle = EdgeStyles.Single;
                                                    lineCell.BEdgeStyle = EdgeStyles.Single;
                                                    lineCell.setTEdgeStyle(EdgeStyles.Single);
                                                    gridData.setCell(lineCell);
                                                }
                                                linedRowIndex = _DataLink.RowIndex;
                                            }

                                            showCell.ShowText = data[lid].Title ?? data[lid].Value;
                                            gridData.setCell(showCell);
                                        }
                                    }
                                }

                            }

                            // Hides the template rows at the positions read before the loop, after
                            // all copies are made.
                            for (int rowIndex = index; rowIndex <= maxIndex; rowIndex++)
                            {
                                gridData.setRowVisible(rowIndex, false);
                            }
                        }
                        else
                        {
                            // Follows the same steps as the row branch, but on columns with
                            // colBaseIndex and duplicateCols, and draws no grid lines.
                            int index = region.Index;
                            int maxIndex = region.MaxIndex;
                            int len = region.MaxIndex - region.Index + 1;
                            if (formDataFload != null && formDataFload.HasRegion(regionId))
                            {
                                FormDataFloadRegion dataRegion = (FormDataFloadRegion)formDataFload[regionId];
                                for (int j = 0; j < dataRegion.Count; j++)
                                {
                                    FormDataFloadRegionData data = (FormDataFloadRegionData)dataRegion[j];
                                    colBaseIndex.Index += len;
                                    gridData.duplicateCols(index, maxIndex, 1, region.Index);
                                    foreach (String lid in data.DataLinks)
                                    {
                                        _DataLink _DataLink = region[lid];
                                        if (_DataLink != null)
                                        {
                                            GridCell showCell = gridData.getCellEx(_DataLink.ColIndex, _DataLink.RowIndex);
                                            showCell.ShowText = data[lid].Title ?? data[lid].Value;
                                            gridData.setCell(showCell);
                                        }
                                    }
                                }
                            }

                            for (int colIndex = index; colIndex <= maxIndex; colIndex++)
                            {
                                gridData.setColVisible(colIndex, false);
                            }
                        }


                    }




                    // Row regions count here even when they had no data records.
                    bool hasRowRegion = false;
                    foreach (_Region region in regions.Values)
                    {
                        if (region.Type == _Region.TypeCode.Row)
                        {
                            hasRowRegion = true;
                            break;
                        }
                    }

                    if (hasRowRegion == true)
                    {
                        // Every column of the final last row gets the bottom border saved from the
                        // original bottom-right cell.
                        int lastRow = gridData.RowCount - 1;
                        for (var colIndex = 0; colIndex < gridData.ColCount; colIndex++)
                        {
                            GridCell lastCell = gridData.getCellEx(colIndex, lastRow);
                            lastCell.BEdgeStyle = bEdgeStyle;
                            gridData.setCell(lastCell);
                        }
                    }


#endregion
                }
            }
            return gridData;
        }
        /// <summary>
        /// 保存表格数据
        /// </summary>
        /// <param name="gridData"></param>
        protected virtual bool SaveGridData(GridData gridData)
        {
            // By default nothing is saved and false is returned; Command passes the result on as
            // CommandResult.
            return false;
        }
        /// <summary>
        /// 加载数据链接数据
        /// </summary>
        protected virtual FormData LoadFormData()
        {
            // By default there are no link values, so LoadData gives the provider null and
            // LoadPrintGridData returns the bare layout.
            return null;
        }
       /// <summary>
        /// 加载数据链接背景色
        /// </summary>
        /// <returns></returns>
        protected virtual Dictionary<string, object> LoadDataLinkBackgroundColor()
        {
            return null;
        }
       /// <summary>
        /// 加载数据链接可编辑属性
        /// </summary>
        /// <returns></returns>
        protected virtual Dictionary<string, object> LoadDataLinkEditAble()
        {
            return null;
        }

        /// <summary>
        /// 加载表单数据（打印调用）
        /// </summary>
        /// <returns></returns>
        protected virtual FormData LoadPrintFormData()
        {
            // Printing uses the same values as the form unless this is overridden.
            return LoadFormData();
        }

        /// <summary>
        /// 保存浮动表数据
        /// </summary>
        /// <param name="formData"></param>
        protected virtual bool SaveFormData(FormData formData)
        {
            // By default nothing is saved and false is returned, which Command reports as the save
            // result.
            return false;
        }

        public virtual int FormId
        {
            // Zero until LoadForm runs.
            get { return _formId; }
        }

        #region ITDAttributeAdapter 成员

        public string GetAttrValue(GridData gridData, int rowNum, int colNum, string attrName)
        {
            // The four names this class declares go through its own getters, which in turn ask the
            // data source. Any other name goes straight to the source, and null comes back when
            // there is no source.
            if (attrName == "reg")
                return this.GetRegionId(gridData, rowNum, colNum);
            else if (attrName == "lid")
                return this.GetDataLinkId(gridData, rowNum, colNum);
            else if (attrName == "floatId")
                return this.GetFloadRegionId(gridData, rowNum, colNum);
            else if (attrName == "rk")
                return this.GetRegionKind(gridData, rowNum, colNum);



            if (this._gridDataSource != null)
                return this._gridDataSource.GetAttrValue(gridData, rowNum, colNum, attrName);

            return null;
        }

        public void SetAttrValue(GridData gridData, int rowNum, int colNum, string attrName, string attrValue)
        {
            // Writes are only forwarded; without a data source the value is dropped.
            if (this._gridDataSource != null)
                this._gridDataSource.SetAttrValue(gridData, rowNum, colNum, attrName, attrValue);

        }

        #endregion


        #region 私有类

        /// <summary>
        /// Shared mutable offset. Every _Region and _DataLink given it in one LoadPrintGridData call
        /// reads it live, so raising it moves all of them at once.
        /// </summary>
        private class _BaseIndex
        {
            public int Index { get; set; }
        }

        /// <summary>
        /// One floating block: the span of rows or columns its markers cover, and the data links
        /// found inside it, keyed by lid.
        /// </summary>
        private class _Region
        {
            public enum TypeCode { Row, Column }

            private _BaseIndex _baseIndex;
            public TypeCode Type { get; internal set; }

            public int Index
            {
                get
                {
                    // -1 means no marker has been put yet. Otherwise the value is the stored
                    // relative start plus the current shared offset.
                    if (_index >= 0)
                        return _index + _baseIndex.Index;
                    return -1;
                }
            }
            public int MaxIndex
            {
                get
                {
                    if (_maxIndex >= 0)
                        return _maxIndex + _baseIndex.Index;
                    return -1;
                }
            }

            private readonly Dictionary<String, _DataLink> _dataLinks;

            private int _index = -1;
            private int _maxIndex = -1;

            public _Region(_BaseIndex baseIndex, _Region.TypeCode typeCode)
            {
                this._baseIndex = baseIndex;
                this.Type = typeCode;
                _dataLinks = new Dictionary<string, _DataLink>();
            }

            /// <summary>
            /// Stores positions relative to the offset at call time and widens the span. With
            /// offset 0, Put(5) then Put(3) gives Index 3 and MaxIndex 5; after the offset rises by
            /// 2, they read 5 and 7.
            /// </summary>
            public void Put(int index)
            {
                if (_index < 0)
                {
                    _index = index - _baseIndex.Index;
                }
                else if (index - _baseIndex.Index < _index)
                {
                    _index = index - _baseIndex.Index;
                }

                if (_maxIndex < 0)
                {
                    _maxIndex = index - _baseIndex.Index;
                }
                else
                {
                    if (index - _baseIndex.Index > _maxIndex)
                        _maxIndex = index - _baseIndex.Index;
                }
            }

            public _DataLink this[string lid]
            {
                get
                {
                    // An unknown lid gives null rather than an exception, and the setter
                    // overwrites an existing lid.
                    if (!_dataLinks.ContainsKey(lid))
                        return null;
                    return _dataLinks[lid];
                }
                set { _dataLinks[lid] = value; }
            }
        }

        /// <summary>
        /// The cell position of one data link. An axis given a base reads the live offset added to
        /// its stored index, and an axis given null stays fixed.
        /// </summary>
        private class _DataLink
        {
            private readonly _BaseIndex _rowBaseIndex;
            private readonly _BaseIndex _colBaesIndex;
            private readonly int _rowIndex;
            private readonly int _colIndex;

            public int RowIndex
            {
                get
                {
                    if (_rowBaseIndex == null)
                        return _rowIndex;
                    return _rowBaseIndex.Index + _rowIndex;
                }
            }
            public int ColIndex
            {
                get
                {
                    if (_colBaesIndex == null)
                        return _colIndex;
                    return _colBaesIndex.Index + _colIndex;
                }
            }

            public _DataLink(int rowIndex, int colIndex, _BaseIndex rowBaseIndex, _BaseIndex colBaseIndex)
            {
                this._rowIndex = rowIndex;
                this._colIndex = colIndex;
                this._rowBaseIndex = rowBaseIndex;
                this._colBaesIndex = colBaseIndex;
            }
        }
        #endregion


    }

    /// <summary>
    /// Non-generic form over the plain IGridProvider; its parameterless constructor uses Original
    /// mode.
    /// </summary>
    public class GridForm : GridForm<IGridProvider>
    {
        private static Cache _cache;
        public static Cache FromDataCache
        {
            get
            {
                // Stores HttpRuntime.Cache in a static field on first read, shared by every
                // instance, and returns it from then on.
                if (_cache == null)
                {
                    _cache = HttpRuntime.Cache;
                }
                return _cache;
            }
        }
        public GridForm() : base(GridHtmlConvertor.ModeCode.Original) { }
        public GridForm(GridHtmlConvertor.ModeCode mode) : base(mode) { }
    }
}
