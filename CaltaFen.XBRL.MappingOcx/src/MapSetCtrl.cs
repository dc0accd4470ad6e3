/*
 * Lets a user link the cells of one report form, shown in the gdMap grid, to taxonomy elements,
 * with extra period, unit, decimal, dimension and tuple settings. Init stores the shared taxonomy,
 * ini path, callback interface and caches, and it has to run before LoadForm. LoadForm builds the
 * grid from the form layout returned by _intf, fills three dictionaries keyed by "col-row" strings
 * and indicator codes, and restores mappings from the ini section named after the form code. Grid
 * events and buttons read and change MapInfo objects through GetMapInfo. WriteCache writes them
 * back when another form is loaded and on Save, and Save also rebuilds the template archive. While
 * the _init counter is nonzero, every grid handler returns at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using com.miletra.util;
using CaltaFen.CommonControl;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;
namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// 报表映射设置控件
    /// </summary>
    [ToolboxItem(false)]
    public partial class MapSetCtrl : UserControl
    {
        /// <summary>
        /// Path of the ini file that mappings are read from and written to; WriteTmp also puts its
        /// ".dat" archive and the taxonomy cache next to it.
        /// </summary>
        private String _iniFile;
        /// <summary>
        /// Callback interface that returns a form's grid layout and the indicator code of each
        /// cell.
        /// </summary>
        private IDelMap _intf;
        /// <summary>
        /// Null until a LoadForm succeeds, and reset to null when one fails; GetMapInfo reads its
        /// Type without a null check, so grid events that arrive earlier throw and their handlers
        /// swallow the error.
        /// </summary>
        private FormWrapper _curForm;
        /// <summary>
        /// Keyed by "col-row", for example "3-7" for column 3, row 7, with the cell's indicator
        /// code as the value; only cells with a non-empty code are present.
        /// </summary>
        private Dictionary<String, String> _dicZbInfo;          //指标格子信息
        /// <summary>
        /// Reverse of _dicZbInfo, from indicator code to "col-row"; the ini keys of grid forms are
        /// matched against it, and WriteCache iterates it to decide which lines to write.
        /// </summary>
        private Dictionary<String, String> _dicPosInfo;         //指标格子位置
        /// <summary>
        /// Mapping for each cell, keyed by "col-row"; for attachment and text forms the only key
        /// used is "1-1".
        /// </summary>
        private Dictionary<String, MapInfo> _dicMapInfo;
        /// <summary>
        /// Taxonomy used for the dimension dialog, for the tuple element list, and for template
        /// generation.
        /// </summary>
        private DTS _dts;
        /// <summary>
        /// Element tree the owner must assign before grid events fire; it supplies the dragged
        /// selection, the display labels and the element-validity check.
        /// </summary>
        public XBRLElmListCtrl ElmTree;
        private XbrlTemplateSetting _xbrlTmp;
        /// <summary>
        /// Re-entry counter raised by InitGrid, so handlers ignore the events the grid raises while
        /// it is rebuilt.
        /// </summary>
        private int _init;
        /// <summary>
        /// Holds the unit list edited by btnSetUnit_Click; WriteTmp saves it and hands it to the
        /// template generator.
        /// </summary>
        private TaxMapCache _taxMapCache;
        /// <summary>
        /// Set only by the MapSetForm constructor; button1_Click and btnCheckRepeatMap_Click call
        /// into it.
        /// </summary>
        private MapSetForm _pForm;

        public bool Modified { get; set; }

        /// <summary>
        /// 报表映射设置控件构造函数
        /// </summary>
        public MapSetCtrl()
        {
            // gdMap is created in InitializeComponent, so BindEvent has to come after it.
            InitializeComponent();
            _dicZbInfo = new Dictionary<String, String>();
            _dicPosInfo = new Dictionary<String, String>();
            _dicMapInfo = new Dictionary<String, MapInfo>();
            BindEvent();

        }

        /// <summary>
        /// Parent form used by the report-rule and repeat-check buttons; with the parameterless
        /// constructor it stays null.
        /// </summary>
        public MapSetCtrl(MapSetForm pForm)
            : this()
        {
            _pForm = pForm;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindEvent()
        {
            // Each grid callback goes through GetMapInfo, so the grid shows and edits the
            // serialized MapInfo text in place of any cell value of its own.
            gdMap.OnConvertShowText += GdMapOnConvertShowText;
            gdMap.OnGetCellData += GdMapOnGetCellData;
            gdMap.OnSetCellData += GdMapOnSetCellData;
            gdMap.OnGetEditData += GdMapOnGetEditData;
            gdMap.AfterSelectCell += gdMap_AfterSelectCell;
            gdMap.BeforeDrawCell += gdMap_BeforeDrawCell;
            gdMap.DragDrop += new DragEventHandler(gdMap_DragDrop);
            gdMap.DragEnter += new DragEventHandler(gdMap_DragEnter);
            // Lets elements be dragged from the element tree onto the grid.
            gdMap.AllowDrop = true;
        }

        /// <summary>
        /// Paints cells that have tuple conditions or a floating dimension in a fixed solid
        /// background colour, so they stand apart from plain mappings.
        /// </summary>
        void gdMap_BeforeDrawCell(object sender, AxJQGridViewControl.IJQGridViewEvents_BeforeDrawCellEvent e)
        {
            if (_init != 0)
                return;
            try
            {
                // GetMapInfo takes the column first, then the row, which is the reverse of the
                // cell's RowNum/ColNum naming order.
                MapInfo map = GetMapInfo(e.cell.ColNum, e.cell.RowNum);
                if (map != null)
                {
                    if (map.TupleCondtions.Count > 0 || map.HasFloatDim)
                    {
                        e.cell.BackStyle = JQGridViewControl.TxCellBGStyle.cbs_solid;    //覆盖当前单元格颜色
                        e.cell.BackColor = 0xFFAAFF;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the selected cell's mapping in the read-only box, as "code &lt;=&gt; labelled
        /// text" when the cell has an indicator code and as raw serialized text otherwise.
        /// </summary>
        void gdMap_AfterSelectCell(object sender, AxJQGridViewControl.IJQGridViewEvents_AfterSelectCellEvent e)
        {
            if (_init != 0)
                return;
            try
            { 
                MapInfo map = GetMapInfo(e.colNum, e.rowNum);
                if (map != null)
                {
                    if (String.IsNullOrEmpty(map.ZbCode))
                        textBox1.Text = map.ToStr();
                    else
                        textBox1.Text = String.Format("{0} <=> {1}", map.ZbCode, GetShowTxt(map, (map.ToStr())));
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 网格拖拽进入时触发
        /// </summary>
        void gdMap_DragEnter(object sender, DragEventArgs e)
        {
            if (_init != 0)
                return;
            try
            {
                // Any drag is accepted as a move; what gets dropped comes from the tree selection,
                // not from the drag data.
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 网格拖拽执行放下函数时候触发
        /// </summary>
        void gdMap_DragDrop(object sender, DragEventArgs e)
        {
            if (_init != 0)
                return;
            try
            {
                // The dropped elements are the tree's current selection in sorted order, so the
                // drag payload is ignored.
                List<TreeViewItemWrapper> nodes = ElmTree.SelectedSortedNodes;
                if (nodes == null || nodes.Count < 1)
                    return;
                if (sender.GetType() != typeof(AxJQGridViewControl.AxJQGridView))
                    return;
                AxJQGridViewControl.AxJQGridView gdMap = (AxJQGridViewControl.AxJQGridView)sender;
                int col = -1;
                int row = -1;
                System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
                Control control = gdMap;
                // DragEventArgs carries screen coordinates; CalcHitInfo needs coordinates relative
                // to the grid.
                point = control.PointToClient(point);
                if (!gdMap.CalcHitInfo(point.X, point.Y, ref col, ref row))
                    return;         //不在表格上时返回
                // Row 0 and column 0 are headers, so only cells 1..Count-1 can be drop targets.
                if (1 <= col && col < gdMap.ColCount && 1 <= row && row < (gdMap.RowCount))
                {
                    Boolean mdHAlign = false;       //垂直扩展
                    // A single element goes to the hit cell; for several elements the user picks
                    // horizontal or vertical layout, and cancelling the dialog drops nothing.
                    if (nodes.Count != 1)
                    {
                        ZBMapDirSetForm dirDlg = new ZBMapDirSetForm();
                        if (FormUtil.ShowModalForm(this, dirDlg) != DialogResult.OK)
                            return;
                        mdHAlign = dirDlg.ZBMapDir == ZBMapDir.md_HAlign;
                    }
                    List<MapInfo> needSpreads = new List<MapInfo>();        //潜在需要扩充的格子
                    Element tuple = null;
                    foreach (TreeViewItemWrapper nodeData in nodes)
                    {
                        if (nodeData.Elm == null)
                            continue;
                        if (nodeData.Tuple == null && tuple == null)
                            tuple = nodeData.Tuple;
                        // Abstract elements are not mapped but still move the target forward; for
                        // example, dropping [abstract A, B] on row 5 in vertical mode leaves row 5
                        // alone and maps B to row 6, whereas a node with no element is skipped
                        // without moving.
                        if (nodeData.Elm.Abstract != true)     //非抽象
                        {
                            MapInfo mapInfo = GetMapInfo(col, row);
                            // Cells without an indicator code give null and are passed over,
                            // though the target still moves on.
                            if (mapInfo != null)
                            {
                                // Dropping replaces the whole mapping, so earlier period, unit,
                                // dimension and tuple settings of the cell are cleared.
                                mapInfo.Clear();
                                mapInfo.ElmKey = nodeData.Elm.Key;
                                needSpreads.Add(mapInfo);
                            }
                        }
                        if (mdHAlign)
                        {
                            col++;
                        }
                        else
                        {
                            row++;
                        }
                    }
                }
                // A drop that falls outside the data area maps nothing, and the grid is still
                // refreshed.
                gdMap.Refresh();
            }
            catch (Exception) { }
        }

        private void GdMapOnGetEditData(object sender, AxJQGridViewControl.IJQGridViewEvents_OnGetEditDataEvent e)
        {
            if (_init != 0)
                return;
            try
            {
                MapInfo map = GetMapInfo(e.colNum, e.rowNum);
                if (map == null)
                    return;
                // The cell editor opens with the serialized mapping text.
                e.data = map.ToStr();
            }
            catch (Exception) { }
        }

        private void GdMapOnSetCellData(object sender, AxJQGridViewControl.IJQGridViewEvents_OnSetCellDataEvent e)
        {
            if (_init != 0)
                return;
            try
            {
                Console.WriteLine(e.rowNum + "-" + e.colNum);
                MapInfo map = GetMapInfo(e.colNum, e.rowNum);
                if (map == null)
                    return;
                // Marked handled before parsing, so the grid does not store the typed text itself
                // even when the parse fails.
                e.handled = true;
                try
                {
                    MapInfo otherMap = new MapInfo();
                    // A throwaway MapInfo is parsed first; if the text is invalid or names an
                    // element missing from the tree, FromStr throws here and the real mapping is
                    // never touched.
                    otherMap.FromStr(e.data, CheckElmValid);
                    map.FromStr(e.data, CheckElmValid);
                }
                catch (Exception ee)
                {
                    // The parse error is shown to the user, and the grid is still refreshed
                    // afterwards.
                    CommonMsgDlg.ErrorDlg("错误", ee.Message);
                }
                gdMap.Refresh();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Returns null, leaving the event unhandled, for cells that have no mapping or while the
        /// grid is being rebuilt.
        /// </summary>
        private String GdMapOnGetCellData(object sender, AxJQGridViewControl.IJQGridViewEvents_OnGetCellDataEvent e)
        {
            if (_init != 0)
                return null;
            try
            {
                MapInfo map = GetMapInfo(e.colNum, e.rowNum);
                if (map == null)
                    return null;
                e.handled = true;
                return map.ToStr();
            }
            catch (Exception) { return null; }
        }
        private void GdMapOnConvertShowText(object sender, AxJQGridViewControl.IJQGridViewEvents_OnConvertShowTextEvent e)
        {
            if (_init != 0)
                return;
            try
            {
                // Empty cells keep their default display.
                if (String.IsNullOrEmpty(e.data))
                    return;
                MapInfo mapInfo = GetMapInfo(e.col, e.row);
                if (mapInfo == null)
                    return;
                e.show = GetShowTxt(mapInfo, e.data);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds display text by replacing element, axis, member and tuple keys in inputData with
        /// their tree labels. The main element uses the full label; the others use the label up to
        /// the first '[' with spaces trimmed, so "Assets [abc]" becomes "Assets". The result starts
        /// as null and gets a value only when the main element is found in the tree.
        /// </summary>
        private String GetShowTxt(MapInfo mapInfo, String inputData)
        {
            String resultData = null;
            TreeViewItemWrapper treeViewItem = ElmTree.FindElm(mapInfo.ElmKey);    //主要元素
            if (treeViewItem != null)
                resultData = inputData.Replace(mapInfo.ElmKey, treeViewItem.Text);
            if (mapInfo.Dims.Count > 0)
            {

                foreach (DimCondition dimInfo in mapInfo.Dims)
                {
                    treeViewItem = ElmTree.FindElm(dimInfo.AxisKey);
                    if (treeViewItem != null)
                        resultData = resultData.Replace(dimInfo.AxisKey, treeViewItem.Text.Split('[')[0].Trim());
                    for (int i = 0; i < dimInfo.MemberCount; i++)
                    {
                        treeViewItem = ElmTree.FindElm(dimInfo.GetMemberKey(i));
                        if (treeViewItem != null)
                            resultData = resultData.Replace(dimInfo.GetMemberKey(i), treeViewItem.Text.Split('[')[0].Trim());
                    }
                }
            }
            if (mapInfo.TupleCondtions.Count > 0)
            {
                foreach (TupleConditionEx tupleCondition in mapInfo.TupleCondtions)
                {
                    treeViewItem = ElmTree.FindElm(tupleCondition.TupleKey);
                    if (treeViewItem != null)
                        resultData = resultData.Replace(tupleCondition.TupleKey, treeViewItem.Text.Split('[')[0].Trim());
                    for (int i = 0; i < tupleCondition.ElmCount; i++)
                    {
                        // The first entry of each tuple element pair is the element code that gets
                        // replaced.
                        String elmCode = tupleCondition.GetElm(i)[0];
                        treeViewItem = ElmTree.FindElm(elmCode);
                        if (treeViewItem != null)
                            resultData = resultData.Replace(elmCode, treeViewItem.Text.Split('[')[0].Trim());
                    }
                }
            }
            return resultData;
        }


       

        /// <summary>
        /// Validator handed to MapInfo.FromStr, so only elements present in the current tree are
        /// accepted.
        /// </summary>
        private Boolean CheckElmValid(String elmCode)
        {
            return ElmTree.ContainsElm(elmCode);
        }

        /// <summary>
        /// Returns the mapping for a data cell, or null when the cell cannot be mapped. On
        /// attachment and text forms only "1-1" qualifies, and its MapInfo is created on first
        /// request. On other forms a MapInfo is created on first request, seeded with the cell's
        /// indicator code, and only for cells that have one.
        /// </summary>
        private MapInfo GetMapInfo(int col, int row)
        {
            String strPos = col + "-" + row;
            MapInfo mapInfo = null;
            if (_curForm.Type == FormType.ft_Attach || _curForm.Type == FormType.ft_TxtInfo)
            {
                if (!strPos.Equals("1-1"))
                    return mapInfo;
                if (!_dicMapInfo.TryGetValue(strPos, out mapInfo))
                {
                    mapInfo = new MapInfo();
                    _dicMapInfo.Add(strPos, mapInfo);
                    return mapInfo;
                }
            }
            else
            {
                if (_dicMapInfo.TryGetValue(strPos, out mapInfo))
                {
                    return mapInfo;
                }
                String zbCode;
                if (_dicZbInfo.TryGetValue(strPos, out zbCode))
                {
                    mapInfo = new MapInfo();
                    _dicMapInfo.Add(strPos, mapInfo);
                    mapInfo.ZbCode = zbCode;
                    return mapInfo;
                }
            }
            return mapInfo;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="dts"></param>
        /// <param name="iniFile"></param>
        /// <param name="intf"></param>
        /// <param name="tmpSetting"></param>
        /// <param name="taxMapCache"></param>
        public void Init(DTS dts, String iniFile, IDelMap intf, XbrlTemplateSetting tmpSetting, TaxMapCache taxMapCache)
        {
            // Only stores references; nothing is loaded until LoadForm.
            _dts = dts;
            _iniFile = iniFile;
            _intf = intf;
            _xbrlTmp = tmpSetting;
            _taxMapCache = taxMapCache;
        }
        /// <summary>
        /// 装载当前表单
        /// </summary>
        /// <param name="form"></param>
        public void LoadForm(FormWrapper form)
        {
            // Loading the form that is already shown does nothing, so its unsaved in-memory edits
            // survive; form must not be null.
            if (_curForm != null && _curForm.Code == form.Code)
                return;
            label1.Text = String.Format("当前表单：【{0}】{1}", form.Code, form.Title);
            // The cache is written while _curForm still names the previous form, so its mappings
            // go under its own section. It must stay ahead of the _curForm assignment below. On
            // the first load, and after a failed one, _curForm is null, and WriteCache returns
            // without writing.
            WriteCache();
            try
            {
                // _curForm is set first because InitGrid, LoadCacheInfo and GetMapInfo all read
                // it.
                _curForm = form;
                InitGrid();
                LoadCacheInfo();
                // InitGrdStyle has made every data cell read-only; this pass makes editable only
                // the cells that have a mapping.
                for (int col = 1; col < gdMap.ColCount; col++)
                {
                    for (int row = 1; row < gdMap.RowCount; row++)
                    {
                        try
                        {
                            JQGridViewControl.JQGridCell jQGridCell = gdMap.GridData.GetCell(col, row);
                            MapInfo mapInfo = GetMapInfo(col, row);
                            if (mapInfo != null)
                            {
                                jQGridCell.CanModify = true;
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception ee)
            {
                // The mappings held are not this form's, so none are written under its code.
                _curForm = null;
                CommonMsgDlg.ErrorDlg(this.ParentForm, "错误", ee.Message);
            }
        }

        /// <summary>
        /// 生成模板文件
        /// </summary>
        private void WriteTmp()
        {
            // Saves the taxonomy cache, generates template files into a fresh temporary folder,
            // then packs them into the archive beside the ini.
            XbrlTemplateGenertater generater = new XbrlTemplateGenertater();
            generater.Setting = _xbrlTmp;
            generater.TaxCache = _taxMapCache;
            generater.TaxCache.Save(_dts, _iniFile);
            // A new order string each call gives a separate folder per generation.
            String tmpDir = Path.Combine(Path.GetTempPath(), OrderGenerator.NewStringOrder());
            // The .dat sits beside the ini under its name, e.g. "map.ini" gives "map.dat".
            String zipFile = Path.ChangeExtension(_iniFile, ".dat");
            generater.Execute(_dts, tmpDir);
            generater.SaveToZip(zipFile);
        }

        /// <summary>
        /// 加载缓存信息
        /// </summary>
        private void LoadCacheInfo()
        {
            // All three tables are cleared so that nothing from the previous form remains.
            _dicZbInfo.Clear();
            _dicPosInfo.Clear();
            _dicMapInfo.Clear();
            for (int col = 1; col < gdMap.ColCount; col++)      //加载已设置的指标name
            {
                for (int row = 1; row < gdMap.RowCount; row++)
                {
                    // An empty code marks a cell that is not an indicator, and such a cell gets no
                    // mapping.
                    String zbCode = _intf.DelGetZBText(_curForm.Code, col, row);
                    if (!String.IsNullOrEmpty(zbCode))
                    {
                        String key = col + "-" + row;
                        _dicZbInfo.Add(key, zbCode);
                        // An indicator code appearing in two cells makes this Add throw, and
                        // LoadForm then reports the error and leaves _curForm null.
                        _dicPosInfo.Add(zbCode, key);
                        if (!_dicMapInfo.ContainsKey(key))
                        {
                            MapInfo mapInfo = new MapInfo();
                            mapInfo.ZbCode = zbCode;
                            _dicMapInfo.Add(key, mapInfo);
                        }
                    }
                }
            }
            using (IniFileReader reader = new IniFileReader(_iniFile))      //加载该表单的映射信息
            {
                Dictionary<String, MapInfo> dicMapInfo = new Dictionary<string, MapInfo>();
                // The section named after the form code holds one entry per indicator code for
                // grid forms, or a single fixed key for attachment and text forms.
                var infoList = reader.ReadSection(_curForm.Code);
                foreach (var kv in infoList)
                {
                    String key;
                    // Entries are kept only when their key is an indicator code of this form;
                    // unknown keys are dropped, except on forms with no indicator codes at all,
                    // where they are read as a single whole-form mapping.
                    if (_dicPosInfo.TryGetValue(kv.Key, out key))
                    {
                        MapInfo mapInfo;
                        if (_dicMapInfo.TryGetValue(key, out mapInfo))
                        {
                            mapInfo.FromStr(kv.Value, CheckElmValid);
                            if (!_dicMapInfo.ContainsKey(key))
                            {
                                _dicMapInfo.Add(key, mapInfo);
                            }
                        }
                    }
                    else if (_dicPosInfo.Count == 0)
                    {
                        ParseBlobMap(kv.Key, kv.Value);
                    }
                }
            }

        }

        /// <summary>
        /// Stores the entry value as the element key of the single cell "1-1"; a second such entry
        /// in the section makes the Add throw because the key already exists.
        /// </summary>
        private void ParseBlobMap(string key, string value)
        {
            MapInfo mapInfo = new MapInfo();
            _dicMapInfo.Add("1-1", mapInfo);
            if (_curForm.Type == FormType.ft_Attach)
            {
                mapInfo.ElmKey = value;
            }
            else
            {
                mapInfo.ElmKey = value;
            }
        }

        /// <summary>
        /// 写入缓存
        /// </summary>
        private void WriteCache()
        {
            // Nothing has been loaded yet, or the last load failed, so there is nothing to write.
            if (_curForm == null)
                return;
            using (IniFileWriter writer = new IniFileWriter(_iniFile))
            {
                // Text and attachment forms store only the element key of the first mapping, under
                // a fixed key, and their section is not erased first.
                if (_curForm.Type == FormType.ft_TxtInfo)
                {
                    foreach (var kv in _dicMapInfo)
                    {
                        writer.WriteString(_curForm.Code, "SYS_TXT", kv.Value.ElmKey);
                        break;          //只有一行
                    }
                }
                else if (_curForm.Type == FormType.ft_Attach)
                {
                    foreach (var kv in _dicMapInfo)
                    {
                        writer.WriteString(_curForm.Code, "SYS_ATT", kv.Value.ElmKey);
                        break;          //只有一行
                    }
                }
                else
                {
                    // Grid forms rewrite their section from scratch, one line per indicator code
                    // that has a MapInfo, so stale keys disappear; cleared mappings are still
                    // written in their cleared form.
                    writer.EraseSection(_curForm.Code);
                    foreach (var kv in _dicPosInfo)
                    {
                        MapInfo mapInfo;
                        if (_dicMapInfo.TryGetValue(kv.Value, out mapInfo))
                        {
                            // Each value is the form code, then '@', then the serialized mapping.
                            String content = String.Format("{0}@{1}", _curForm.Code, mapInfo.ToStr());
                            writer.WriteString(_curForm.Code, kv.Key, content);
                        }
                    }
                }
            }
        }

        private void InitGrid()
        {
            // Raised inside try/finally so the counter returns to zero even when loading the
            // layout throws.
            _init++;
            try
            {
                String content = _intf.DelGetFormData(_curForm.Code);
                if (String.IsNullOrEmpty(content))
                {
                    // Attachment and text forms may have no layout; they get a 2x2 grid whose only
                    // data cell is (1,1), which matches the "1-1" key that GetMapInfo accepts for
                    // them.
                    if (_curForm.Type == FormType.ft_Attach || _curForm.Type == FormType.ft_TxtInfo)
                        gdMap.GridData.Reset(2, 2);
                    else
                        throw new Exception("表样获取有误");
                    InitGrdStyle(1);
                }
                else
                {
                    gdMap.SetWebGrid(content);
                    InitGrdStyle(0);
                }
            }
            finally
            {
                _init--;
            }
        }

        private void InitGrdStyle(int type)
        {
            // The type argument is not used; each call sets the same two option bits and locks
            // every data cell, from 1,1 to ColCount-1,RowCount-1.
            gdMap.ActOptions |= 2048;
            gdMap.ActOptions |= 4096;
            JQGridViewControl.JQGridCells cells = gdMap.GridData.GetCells(1, 1, gdMap.ColCount - 1, gdMap.RowCount - 1);
            cells.CanModify = false;
        }

        #region 当前所选单元格
        /// <summary>
        /// Collects the mappings of every cell in every selected rectangle, with both bounds
        /// inclusive; overlapping rectangles list a cell more than once and unmappable cells are
        /// skipped.
        /// </summary>
        private IEnumerable<MapInfo> GetSelectMaps()
        {
            List<MapInfo> cells = new List<MapInfo>();
            for (int i = 0, count = gdMap.GetSelectedFieldCount(); i < count; i++)
            {
                JQGridViewControl.GridField f = gdMap.GetSelectedField(i);
                for (int col = f.Left; col <= f.Right; col++)
                {
                    for (int row = f.Top; row <= f.Bottom; row++)
                    {
                        MapInfo mapInfo = GetMapInfo(col, row);
                        if (mapInfo != null)
                            cells.Add(mapInfo);
                    }
                }
            }
            return cells;
        }
        #endregion

        #region 窗体动作
        private void btnSetPeriod_Click(object sender, EventArgs e)
        {
            try
            {
                // On OK the same period string is applied to every selected mapping; cancelling
                // changes nothing.
                PeriodSetForm dlg = new PeriodSetForm();
                if (FormUtil.ShowModalForm(this.ParentForm, dlg) == DialogResult.OK)
                {
                    IEnumerable<MapInfo> mapInfos = GetSelectMaps();
                    foreach (MapInfo mapInfo in mapInfos)
                    {
                        mapInfo.Period = dlg.PeriodStr;
                    }
                }
                gdMap.Refresh();
            }
            catch (Exception ee)
            {
                CommonMsgDlg.ErrorDlg(this, "错误", "操作失败：" + ee.Message);
            }
        }
        private void btnSetDimesion_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets the taxonomy and the current form title.
                DimSetForm dlg = new DimSetForm(_dts, _curForm.Title);
                if (FormUtil.ShowModalForm(this.ParentForm, dlg) == DialogResult.OK)
                {
                    IEnumerable<MapInfo> mapInfos = GetSelectMaps();
                    foreach (MapInfo mapInfo in mapInfos)
                    {
                        // In cover mode the existing dimensions are dropped before the chosen ones
                        // are added; otherwise the chosen ones go through SetDim on top of what is
                        // there.
                        if (dlg.IsCover)
                            mapInfo.ClearDim();
                        foreach (List<string> dim in dlg.SelMembers)
                        {
                            // Each selected list holds the axis key first and its members after
                            // it; for example ["ax","m1","m2"] gives SetDim("ax", ["m1","m2"]),
                            // and an empty list makes the array size negative, which throws.
                            String[] members = new string[dim.Count - 1];
                            dim.CopyTo(1, members, 0, members.Length);
                            mapInfo.SetDim(dim[0], members);
                        }
                    }
                }
                gdMap.Refresh();
            }
            catch (Exception ee)
            {
                CommonMsgDlg.ErrorDlg(this, "错误", "操作失败：" + ee.Message);
            }
        }
        private void btnSetFlowDim_Click(object sender, EventArgs e)
        {
            try
            {
                // Tuple settings apply only to forms that float by row or by column.
                if (_curForm.Type != FormType.ft_FloatCol && _curForm.Type != FormType.ft_FloatRow)
                {
                    CommonMsgDlg.MsgDlg(this, "当前表不是浮动表");
                    return;
                }
                bool isRowFloat = _curForm.Type == FormType.ft_FloatRow;
                // The current row is used on row-floating forms and the current column on
                // column-floating ones, and the mappings across that whole line are collected.
                int index = isRowFloat ? gdMap.CurRow : gdMap.CurCol;
                List<MapInfo> mapInfos = new List<MapInfo>();
                if (isRowFloat)
                {
                    for (int i = 1; i < gdMap.ColCount; i++)
                    {
                        MapInfo map = GetMapInfo(i, index);
                        if (map != null)
                            mapInfos.Add(map);
                    }
                }
                else
                {
                    for (int i = 1; i < gdMap.RowCount; i++)
                    {
                        MapInfo map = GetMapInfo(index, i);
                        if (map != null)
                            mapInfos.Add(map);
                    }
                }
                if (mapInfos.Count == 0)
                    return;
                if (CommonMsgDlg.YesNoDlg(this, "确认", String.Format("确认设置第{0}{1}的浮动维度吗？", index, isRowFloat ? "行" : "列")) != DialogResult.Yes)
                    return;

                List<Element> tuples = new List<Element>();
                foreach (Element element in _dts.ElementList)
                {
                    // Candidate tuples are the taxonomy elements whose substitution group is
                    // "xbrli:tuple".
                    if ("xbrli:tuple".Equals(element.SubstitutionGroup))
                        tuples.Add(element);
                }
                TupleSetForm dlg = new TupleSetForm();
                // The dialog starts from the first mapped cell's conditions, and on OK every cell
                // of the line receives the dialog's result.
                dlg.Init(mapInfos[0].TupleCondtions, tuples, _taxMapCache);
                if (FormUtil.ShowModalForm(this.ParentForm, dlg) == DialogResult.OK)
                {
                    foreach (MapInfo mapInfo in mapInfos)
                    {
                        mapInfo.TupleCondtions = dlg.GetTupleCondtions();
                    }
                }
                gdMap.Refresh();
            }
            catch (Exception ee)
            {
                CommonMsgDlg.ErrorDlg(this, "错误", "操作失败：" + ee.Message);
            }
        }
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Button2 is the default, so pressing Enter does not clear anything.
                if (CommonMsgDlg.YesNoDlg(this.ParentForm, "提示", "确认清除所选指标的映射关系？", MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    IEnumerable<MapInfo> mapInfos = GetSelectMaps();
                    foreach (MapInfo mapInfo in mapInfos)
                    {
                        // Clear keeps the MapInfo object in its dictionary, so the cell stays
                        // mappable.
                        mapInfo.Clear();
                    }
                }
                gdMap.Refresh();
            }
            catch (Exception ee)
            {
                CommonMsgDlg.ErrorDlg(this, "错误", "操作失败：" + ee.Message);
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (CommonMsgDlg.YesNoDlg(this.ParentForm, "提示", "确认清除所有映射关系？", MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Clears every mapping of the current form, including cells that were never
                    // shown as selected.
                    foreach (MapInfo mapInfo in _dicMapInfo.Values)
                    {
                        mapInfo.Clear();
                    }
                }
            }
            catch (Exception ee)
            {
                CommonMsgDlg.ErrorDlg(this, "错误", "操作失败：" + ee.Message);
            }
        }
        private void btnSetUnit_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog works on a copy of the cached units.
                List<Unit> units = new List<Unit>();
                foreach (Unit unit in _taxMapCache.Units.Values)
                {
                    units.Add(unit);
                }
                UnitSetForm dlg = new UnitSetForm(units);
                if (FormUtil.ShowModalForm(this.ParentForm, dlg) == DialogResult.OK)
                {
                    IEnumerable<MapInfo> mapInfos = GetSelectMaps();
                    foreach (MapInfo mapInfo in mapInfos)
                    {
                        mapInfo.Unit = dlg.UnitStr;
                    }
                    // The dialog's unit list replaces the cache; when two units share an Id, the
                    // first one is kept.
                    _taxMapCache.Units.Clear();
                    foreach (Unit unit in dlg.Units)
                    {
                        if (!_taxMapCache.Units.ContainsKey(unit.Id))
                            _taxMapCache.Units.Add(unit.Id, unit);
                    }
                }
                gdMap.Refresh();
            }
            catch (Exception ee)
            {
                CommonMsgDlg.ErrorDlg(this, "错误", "操作失败：" + ee.Message);
            }
        }
        private void btnSetDecimal_Click(object sender, EventArgs e)
        {
            try
            {
                DecimalSetForm dlg = new DecimalSetForm();
                if (FormUtil.ShowModalForm(this.ParentForm, dlg) == DialogResult.OK)
                {
                    IEnumerable<MapInfo> mapInfos = GetSelectMaps();
                    foreach (MapInfo mapInfo in mapInfos)
                    {
                        // The decimal setting is stored as the dialog's string on every selected
                        // mapping.
                        mapInfo.Dicimal = dlg.DecimalStr;
                    }
                }
                gdMap.Refresh();
            }
            catch (Exception ee)
            {
                CommonMsgDlg.ErrorDlg(this, "错误", "操作失败：" + ee.Message);
            }
        }
        #endregion
        /// <summary>
        /// 在此函数中写入缓存信息
        /// </summary>
        public void Save()
        {
            // The current form's mappings go to the ini before the cache is saved and the template
            // archive is generated.
            WriteCache();
            WriteTmp();
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
            int col = gdMap.CurCol;
            int row = gdMap.CurRow;
            // The header is locked only when at least one row and one column remain after the
            // current cell; with RowCount 10, row 8 passes (10 > 9) and row 9 does not (10 > 10 is
            // false).
            if (gdMap.RowCount > row + 1 && gdMap.ColCount > col + 1)
            {
                gdMap.LockHead(col, row);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Needs the control to have been built with the MapSetForm constructor; any exception
            // here is not caught in this handler.
            _pForm.ShowReportRuleSet();
        }

        private void btnCheckRepeatMap_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from the parent's check are shown as a message and do not propagate.
                _pForm.ShowRepeatMap();
            }
            catch (Exception ee)
            {
                CommonMsgDlg.MsgDlg("运行出错：" + ee.Message);
            }
        }
    }
}
