/*
 * Turns a grid template and form data into a report grid that can be shown and saved. GridForm
 * registers itself and an optional IGridDataSource with a GridHtmlConvertor as cell-attribute
 * adapters, and answers the reg, lid and floatId lookups by delegating to that source. It routes
 * save and save-style commands read from the Provider to overridable persistence hooks.
 * LoadPrintGridData fills fixed regions in place and expands floating row or column regions by
 * copying their template span once per data record, tracking shifted positions through shared
 * offset objects. Loading starts from a FormId user value on first load or from a grid-form-load
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.UI.Controls;
using CaltaFen.ROL.UI.Controls.Grid.New;
using CaltaFen.ROL.UI.Core;
using com.miletra.grid;

namespace CaltaFen.ROL.UI.Controls.Grid.New
{
    public class GridForm<T> : Grid<T> , IGridDataSource, ITDAttributeAdapter where T : IGridProvider
    {
        private bool _isPermillage = false;

        public bool IsPermillage
        {
            get { return _isPermillage; }
            set { _isPermillage = value; }
        }

        /// <summary>
        /// Built once in the constructor from the mode and the name-to-adapter pairs; Command
        /// checks its Mode and reuses it to parse posted styles.
        /// </summary>
        protected readonly GridHtmlConvertor _convertor;
        #region 4.3.18之前
        /// <summary>
        /// Pairs each attribute name with the adapter that answers it: the names from
        /// AttributeNames map to this instance, and names of a data source already assigned map to
        /// that source. The two lists grow in step, so index i of both arrays belongs together.
        /// Names of a source assigned later are registered through the GridDataSource setter.
        /// </summary>
        public GridForm(GridHtmlConvertor.ModeCode mode)
            : base()
        {

            List<string> names = new List<string>();
            List<ITDAttributeAdapter> adapters = new List<ITDAttributeAdapter>();
            if (null != AttributeNames)
            {
                foreach (string name in AttributeNames)
                {
                    names.Add(name);
                    adapters.Add(this);
                }
            }
            if (null != _gridDataSource && null != _gridDataSource.AttributeNames)
            {
                foreach (string name in _gridDataSource.AttributeNames)
                {
                    names.Add(name);
                    adapters.Add(_gridDataSource);
                }
            }

            _convertor = new GridHtmlConvertor(mode, names.ToArray(), adapters.ToArray());
        }

        #endregion
        #region 4.3.19之后
        public GridForm()
            : this(GridHtmlConvertor.ModeCode.ModeValue)
        {
            
        }

        /// <summary>
        /// Null until assigned; while it is null, every IGridDataSource member here returns null or
        /// does nothing.
        /// </summary>
        private IGridDataSource _gridDataSource;

        public IGridDataSource GridDataSource
        {
            get { return _gridDataSource; }
            // Registers each of the new source's attribute names with the existing convertor; a
            // null source, or one without names, is stored without registering anything.
            set
            {
                _gridDataSource = value;
                if(_convertor != null && _gridDataSource != null && _gridDataSource.AttributeNames != null)
                {
                    foreach (string name in _gridDataSource.AttributeNames)
                    {
                        _convertor.AddTDAttributeAdapter(name, _gridDataSource);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// The base Load runs first. On a non-postback request, the form whose id is held in the
        /// FormId user data is then opened; that value must be a boxed int for the cast to succeed.
        /// The listener is registered on every Load, postbacks included.
        /// </summary>
        public override void Load()
        {
            base.Load();
            #region 自动加载报表
            if ((!IsPostBack) && (null != Domain.GetUserData("FormId")))
            {
                LoadForm((int)Domain.GetUserData("FormId"));
            }
            #endregion
            #region 监听报表加载切换信息
            RegMessageListener(MSGGridFormLoad.MsgTypeStr, new MessageListener(OnMsgGridFormLoad));
            #endregion
        }

        public override void Command()
        {
            base.Command();
            if (Provider["CommandName"].ToString() == Grid.CommandSave)
            {
                if (Provider["FormData"] != null)
                {
                    // The payload arrives as a dictionary and is converted to FormData.
                    // The save result, true or false, is always written back. FormData
                    // is cleared either way.
                    Provider["CommandResult"] = SaveFormData((FormData)(Dictionary<string, object>)Provider["FormData"]);
                    Provider["FormData"] = null;
                }

            }
            if (Provider["CommandName"].ToString() == Grid.CommandSaveStyle)
            {
                // Style saves are handled only when the convertor was built in style mode; in any
                // other mode CommandResult and FormStyle stay untouched.
                if(_convertor.Mode == GridHtmlConvertor.ModeCode.ModeStyle)
                {
                    if (Provider["FormStyle"] != null)
                    {
                        #region
                        // A fresh GridData is attached before Read, so the posted style text is
                        // read into it, and that grid is what SaveGridData receives; the convertor
                        // keeps referring to it afterwards.
                        GridData gridData = new GridData();
                        _convertor.GridData = gridData;
                        _convertor.Read(Provider["FormStyle"].ToString());
                        Provider["CommandResult"] = SaveGridData(gridData);
                        // With FormStyle cleared, a later Command call finds null and skips the
                        // style save.
                        Provider["FormStyle"] = null;
                        #endregion
                    }
                }

            }
        }

        #region 消息处理
        /// <summary>
        /// The payload must be an MSGGridFormLoad; any other object raises NullReferenceException
        /// instead of loading.
        /// </summary>
        protected void OnMsgGridFormLoad(string modelName, object msgFormLoad)
        {
            MSGGridFormLoad msg = msgFormLoad as MSGGridFormLoad;
            if(null == msg)
            {
                throw new NullReferenceException();
            }

            LoadForm(msg.FormId);
        }
        #endregion

        /// <summary>
        /// Stores the id before LoadGridData runs so overrides can read FormId; the returned grid
        /// is not kept here.
        /// </summary>
        public virtual void LoadForm(int formId)
        {
            _formId = formId;
            LoadGridData();
        }

        public virtual void LoadData()
        {
            Provider["FormData"] = LoadFormData();
        }

        private FormSetting _loadDataSetting;

        /// <summary>
        /// The getter never returns null: a missing or nulled setting is replaced by a new
        /// FormSetting on the next read.
        /// </summary>
        public FormSetting LoadDataSetting
        {
            get
            {
                return _loadDataSetting ?? (_loadDataSetting = new FormSetting());
            }
            set
            {
                _loadDataSetting = value;
            }
        }

        /// <summary>
        /// Assigns LoadDataSetting before calling LoadFormData so an override can read the
        /// requested setting while it loads.
        /// </summary>
        public virtual void LoadData(Dictionary<string, object> loadDataSetting)
        {
            LoadDataSetting = (FormSetting)loadDataSetting;
            Provider["FormData"] = LoadFormData();
        }

        #region IGridDataSource 成员
        /// <summary>
        /// These lookups forward to the data source and return null without one; LoadPrintGridData
        /// and GetAttrValue call them cell by cell.
        /// </summary>
        public virtual String GetRegionId(GridData gridData, int rowNum, int colNum)
        {
            if (null != _gridDataSource)
            { return _gridDataSource.GetRegionId(gridData, rowNum, colNum); }
            else
            {
                return null;
            }
        }

        public virtual String GetDataLinkId(GridData gridData, int rowNum, int colNum)
        {
            if (null != _gridDataSource)
            {
                return _gridDataSource.GetDataLinkId(gridData, rowNum, colNum);
            }
            else
            {
                return null;
            }
        }

        public virtual string GetFloadRegionId(GridData gridData, int rowNum, int colNum)
        {
            if (null != _gridDataSource)
            {
                return _gridDataSource.GetFloadRegionId(gridData, rowNum, colNum);
            }
            else
            {
                return null;
            }
        }

        public String GetRegionKind(GridData gridData, int rowNum, int colNum)
        {
            if (null != _gridDataSource)
            {
                return _gridDataSource.GetRegionKind(gridData, rowNum, colNum);
            }
            else
            {
                return null;
            }
        }

        public String[] AttributeNames
        {
            get
            {
                return new String[] { "reg", "lid", "floatId", "rk" };
            }
        }

        /// <summary>
        /// Shared, mutable offset, one per axis per print build. Every region and data link on that
        /// axis holds the same instance, so growing it shifts all their indexes at once.
        /// </summary>
        private class _BaseIndex
        {
            public int Index { get; set; }
        }

        /// <summary>
        /// A floating region: the span of rows or columns carrying one floatId, plus its data-link
        /// cells. Index and MaxIndex are stored relative to the shared base, so they move when
        /// copies are inserted; -1 means no marker has been recorded yet.
        /// </summary>
        private class _Region
        {
            public enum TypeCode
            {
                Row = 0,
                Column = 1
            }

            public TypeCode Type { get; internal set; }

            private _BaseIndex _baseIndex;

            private int _index = -1;
            private int _maxIndex = -1;

            public int Index
            {
                get { return _index >= 0 ? _index + _baseIndex.Index : -1; }
            }

            public int MaxIndex
            {
                get { return _maxIndex >= 0 ? _maxIndex + _baseIndex.Index : -1; }
            }

            private readonly Dictionary<String, _DataLink> _dataLinks;

            /// <summary>
            /// Widens the span to include an absolute index, converting it to base-relative first.
            /// With base 0, Put(5) and then Put(7) store 5..7; once the base grows to 2, Index
            /// reads 7 and MaxIndex reads 9.
            /// </summary>
            public void Put(int index)
            {
                if (_index < 0)
                {
                    _index = index - _baseIndex.Index;
                }
                else if((index - _baseIndex.Index) < _index)
                {
                    _index = index - _baseIndex.Index;
                }
                if (_maxIndex < 0)
                {
                    _maxIndex = index - _baseIndex.Index;
                    return ;
                }
                if ((index - _baseIndex.Index) > _maxIndex)
                {
                    _maxIndex = index - _baseIndex.Index;
                }
            }

            public _Region(_BaseIndex baseIndex, TypeCode typeCode)
            {
                _baseIndex = baseIndex;
                Type = typeCode;
                _dataLinks = new Dictionary<string, _DataLink>();
            }

            /// <summary>
            /// Returns null for an unknown lid; setting an existing lid replaces its link.
            /// </summary>
            public _DataLink this[string lid]
            {
                get { return _dataLinks.ContainsKey(lid) ? _dataLinks[lid] : null; }
                set { _dataLinks[lid] = value; }
            }
        }

        /// <summary>
        /// Cell position of one data link. An axis tied to a base index is relative to it and moves
        /// with inserted copies; an axis with a null base stays absolute.
        /// </summary>
        private class _DataLink
        {
            private readonly _BaseIndex _rowBaseIndex;
            private readonly _BaseIndex _colBaesIndex;
            private readonly int _rowIndex;
            private readonly int _colIndex;

            public int RowIndex
            {
                get { return _rowBaseIndex == null ? _rowIndex : _rowBaseIndex.Index + _rowIndex; }
            }

            public int ColIndex
            {
                get { return _colBaesIndex == null ? _colIndex : _colBaesIndex.Index + _colIndex; }
            }

            public _DataLink(int rowIndex, int colIndex, _BaseIndex rowBaseIndex, _BaseIndex colBaseIndex)
            {
                _rowIndex = rowIndex;
                _colIndex = colIndex;
                _rowBaseIndex = rowBaseIndex;
                _colBaesIndex = colBaseIndex;
            }
        }

        public virtual GridData LoadGridData()
        {
            if (null != _gridDataSource)
            {
                return _gridDataSource.LoadGridData();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the template unchanged when there is no print data; otherwise it fills and
        /// expands the same GridData instance and returns it.
        /// </summary>
        public virtual GridData LoadPrintGridData()
        {
            GridData gridData = LoadGridData();
            if (null != gridData)
            {
                FormData formData = LoadPrintFormData();
                if (null != formData)
                {
                    #region
                    // Either part may be absent; a null part just skips the fixed fill or the
                    // floating expansion.
                    FormDataFixed formDataFixed = (FormDataFixed)(formData.HasFixed ? formData.Fixed : null);
                    FormDataFload formDataFload = (FormDataFload)(formData.HasFload ? formData.Fload : null);

                    // One offset per axis, shared by every region and link on that axis, so copies
                    // inserted for one region move every position on it.
                    _BaseIndex baseIndex = new _BaseIndex();
                    _BaseIndex colBaseIndex = new _BaseIndex();

                    Dictionary<String, _Region> regions = new Dictionary<string, _Region>();

                    #region
                    for (int rowNum = 0; rowNum < gridData.RowCount; rowNum++)
                    {
                        for (int colNum = 0; colNum < gridData.ColCount; colNum++)
                        {
                            #region
                            {
                                String regionId = GetRegionId(gridData, rowNum, colNum);
                                String dataLinkId = GetDataLinkId(gridData, rowNum, colNum);
                                String floatId = GetFloadRegionId(gridData, rowNum, colNum);
                                #region
                                // A fixed cell is filled when it has a region id and a link id,
                                // the region id is not yet a floating region key, and the fixed
                                // data holds that region and link; it shows Title, or Value when
                                // Title is null.
                                if ((null != regionId) && (null != dataLinkId) && (!regions.ContainsKey(regionId))
                                    && (null != formDataFixed) && (formDataFixed.Has(regionId)))
                                {
                                    FormDataFixedRegion region = (FormDataFixedRegion)formDataFixed[regionId];
                                    if (region.Has(dataLinkId))
                                    {
                                        var showCell = gridData.getCellEx(colNum, rowNum);
                                        showCell.ShowText = region[dataLinkId].Title ?? region[dataLinkId].Value;
                                        gridData.setCell(showCell);
                                    }
                                }
                                #endregion
                                #region
                                // A floatId counts only in column 0, where it marks a row of a row
                                // region, or in row 0, where it marks a column of a column region.
                                // Cell (0,0) counts as a row marker; markers anywhere else are
                                // ignored.
                                if (null != floatId)
                                {
                                    #region
                                    if (colNum == 0)
                                    {
                                        if (!regions.ContainsKey(floatId))
                                        {
                                            regions.Add(floatId, new _Region(baseIndex, _Region.TypeCode.Row));
                                        }
                                        regions[floatId].Put(rowNum);
                                    }
                                    else if (rowNum == 0)
                                    {
                                        if (!regions.ContainsKey(floatId))
                                        {
                                            regions.Add(floatId, new _Region(colBaseIndex, _Region.TypeCode.Column));
                                        }
                                        regions[floatId].Put(colNum);
                                    }
                                    #endregion
                                }
                                else if ((null != regionId) && (regions.ContainsKey(regionId)))
                                {
                                    // Cells without a floatId become links of a floating region
                                    // whose id matches their region id. That region must already
                                    // be registered by an earlier marker in this row-major scan.
                                    // Row-region links follow the row offset and keep their column
                                    // absolute, and column-region links do the reverse; a repeated
                                    // lid keeps the later cell.
                                    _Region region = regions[regionId];
                                    if ((null != dataLinkId) && (null != region))
                                    {
                                        region[dataLinkId] = region.Type == _Region.TypeCode.Row
                                            ? new _DataLink(rowNum, colNum, baseIndex, null)
                                            : new _DataLink(rowNum, colNum, null, colBaseIndex);
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                    }
                    #endregion

                    #region
                    // Each recorded region is expanded once per data record, and its template span
                    // is hidden afterwards.
                    foreach (string regionId in regions.Keys)
                    {
                        _Region region = regions[regionId];
                        if (region.Type == _Region.TypeCode.Row)
                        {
                            #region 补充报表行
                            int rowCount = region.MaxIndex - region.Index + 1;
                            int srcRowIndex = region.Index, srcRowMaxIndex = region.MaxIndex;
                            if ((null != formDataFload) && (formDataFload.HasRegion(regionId)))
                            {
                                FormDataFloadRegion dataRegion = (FormDataFloadRegion)formDataFload[regionId];
                                for (int cnt = 0; cnt < dataRegion.Count; cnt++)
                                {
                                    FormDataFloadRegionData dataRegionData = (FormDataFloadRegionData)dataRegion[cnt];
                                    // The offset grows before each copy. Example: with template
                                    // rows 5..6 (rowCount 2) and two records, duplicateRows gets
                                    // target 7 for the first record, whose links resolve to their
                                    // row plus 2, and target 9 for the second, plus 4. The source
                                    // span stays 5..6 throughout.
                                    baseIndex.Index += rowCount;
                                    //复制模版行
                                    gridData.duplicateRows(srcRowIndex, srcRowMaxIndex, 1, region.Index);
                                    //设置模板行数据
                                    foreach (string dataLinkId in dataRegionData.DataLinks)
                                    {
                                        // Links named in the record but absent from the region are
                                        // skipped.
                                        _DataLink dataLink = region[dataLinkId];
                                        if (null != dataLink)
                                        {
                                            var gridCell = gridData.getCellEx(dataLink.ColIndex, dataLink.RowIndex);
                                            gridCell.ShowText = dataRegionData[dataLinkId].Title ?? dataRegionData[dataLinkId].Value;
                                            gridData.setCell(gridCell);
                                        }
                                    }
                                }
                            }
                            //隐藏模板行
                            for (int rowNum = srcRowIndex; rowNum <= srcRowMaxIndex; rowNum++)
                            {
                                // The template rows, at their pre-expansion indexes, are hidden
                                // even when no records exist, so an empty region shows no rows.
                                gridData.setRowVisible(rowNum, false);
                            }
                            #endregion
                        }
                        else
                        {
                            #region 补充报表列
                            // Mirrors the row branch on columns, using the column offset.
                            int srcColIndex = region.Index, srcColMaxIndex = region.MaxIndex;
                            int colCount = region.MaxIndex - region.Index + 1;
                            if ((null != formDataFload) && (formDataFload.HasRegion(regionId)))
                            {
                                FormDataFloadRegion dataRegion = (FormDataFloadRegion)formDataFload[regionId];
                                for (int cnt = 0; cnt < dataRegion.Count; cnt++)
                                {
                                    FormDataFloadRegionData dataRegionData = (FormDataFloadRegionData)dataRegion[cnt];
                                    colBaseIndex.Index += colCount;
                                    //复制模版列
                                    gridData.duplicateCols(srcColIndex, srcColMaxIndex, 1, region.Index);
                                    //设置模板列数据
                                    foreach (string dataLinkId in dataRegionData.DataLinks)
                                    {
                                        _DataLink dataLink = region[dataLinkId];
                                        if (null != dataLink)
                                        {
                                            var gridCell = gridData.getCellEx(dataLink.ColIndex, dataLink.RowIndex);
                                            gridCell.ShowText = dataRegionData[dataLinkId].Title ?? dataRegionData[dataLinkId].Value;
                                            gridData.setCell(gridCell);
                                        }
                                    }
                                }
                            }
                            //隐藏模板列
                            for (int colNum = srcColIndex; colNum <= srcColMaxIndex; colNum++)
                            {
                                gridData.setColVisible(colNum, false);
                            }
                            #endregion
                        }
                    }
                    #endregion
                    #endregion
                }
            }
            return gridData ;
        }
        #endregion

        #region 报表数据处理
        /// <summary>
        /// The base persistence hooks save nothing and return false, or load nothing and return
        /// null; subclasses override them.
        /// </summary>
        protected virtual bool SaveGridData(GridData gridData)
        {
            return false;
        }

        protected virtual FormData LoadFormData()
        {
            return null;
        }

        /// <summary>
        /// Printing uses the normal form data unless overridden.
        /// </summary>
        protected virtual FormData LoadPrintFormData()
        {
            return LoadFormData();
        }

        protected virtual bool SaveFormData(FormData formData)
        {
            return false;
        }
        #endregion

        #region 报表属性访问
        protected int _formId = 0;

        public virtual int FormId
        {
            get
            {
                return _formId;
            }
            set
            {
                _formId = value;
            }
        }
        #endregion

        #region ITDAttributeAdapter 成员
        /// <summary>
        /// reg, lid and floatId are answered by the lookups above; any other name, rk included,
        /// goes to the data source's GetAttrValue, or yields null without one.
        /// </summary>
        public String GetAttrValue(GridData gridData, int rowNum, int colNum, string attrName)
        {
            if (attrName == "reg")
            { return GetRegionId(gridData, rowNum, colNum); }
            else if (attrName == "lid")
            { return GetDataLinkId(gridData, rowNum, colNum); }
            else if (attrName == "floatId")
            { return GetFloadRegionId(gridData, rowNum, colNum); }
            else
            {
                if (null != _gridDataSource)
                { return _gridDataSource.GetAttrValue(gridData, rowNum, colNum, attrName); }
                else
                { return null; }
            }
        }

        /// <summary>
        /// Every write goes to the data source, including the names this instance answers; without
        /// a source it does nothing.
        /// </summary>
        public void SetAttrValue(GridData gridData, int rowNum, int colNum, string attrName, String attrValue)
        {
            if (null != _gridDataSource)
            { _gridDataSource.SetAttrValue(gridData, rowNum, colNum, attrName, attrValue); }
        }
        #endregion
    }

    public class GridForm : GridForm<IGridProvider>
    {
        public GridForm()
            : base(GridHtmlConvertor.ModeCode.ModeValue)
        {
        }

        public GridForm(GridHtmlConvertor.ModeCode mode)
            : base(mode)
        {
        }
    }
}
