/*
 * Turns the facts of one primary item into a CN and an EN grid, saved as base64 files in a working
 * directory, with file names and layout kept in an INI section named after the item's label. The
 * long Load selects rows from InsDataTable, repeats the template grid once per unit across and
 * once per period down, fills each block with fact values and ids, and writes a full (FORMDATA_*)
 * and a current (CURFORMDATA_*) pair plus CONTEXT, UNIT and GRIDINFO. The short Load reads these
 * back and must succeed before WriteCurGridInfo, which drops unchosen blocks and rewrites only the
 * current pair.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;

using CaltaFen.JavaLib.text;
using CaltaFen.XBRL.Core.CellModel;
using CaltaFen.XBRL.Core.DimensionViewer;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using com.miletra.grid;
using com.miletra.util;

namespace CaltaFen.XBRL.InstanceViewer
{
    /// <summary>
    /// 主项数据序列化反序列化类
    /// </summary>
    class PrimaryItemBuffer
    {
        /// <summary>
        ///ini文件
        /// </summary>
        private IniFiles _iniRole;

        /// <summary>
        /// 事实的数据集
        /// </summary>
        private readonly InsDataTable _insDataTable;

        /// <summary>
        /// 过滤字不掉过滤的正则表达式
        /// </summary>
        private readonly Regex _regexSectionFilter = new Regex(@"\[.*");

        /// <summary>
        /// Full CN and EN grids read back by the short Load; WriteCurGridInfo deletes blocks from
        /// them in place, so a second call without reloading works on grids already trimmed.
        /// </summary>
        private GridData _gridEnFull;
        private GridData _gridCnFull;
        private string _workDir;

        /// <summary>
        /// gridinfo缓存
        /// </summary>
        public GridInfoBuffer GridBuffer;

        /// <summary>
        /// 缓存单位组装数据
        /// </summary>
        private UnitBuffer _unitBuffer;

        /// <summary>
        /// 缓存实体数据
        /// </summary>
        private ContextBuffer _contextBuffer;

        public PrimaryItemBuffer(string workDir, IniFiles iniRole, InsDataTable insDataTable)
        {
            _workDir = workDir;
            _iniRole = iniRole;
            _insDataTable = insDataTable;
        }

        /// <summary>
        /// 加载primaryitem 内容
        /// </summary>
        /// <param name="iniRole"></param>
        /// <param name="primaryItem"></param>
        /// <param name="isGrid"></param>
        /// <returns></returns>
        public bool Load(IniFiles iniRole, string primaryItem, out bool isGrid)
        {
            // The out value must be set before the early return; when false comes back it carries
            // no meaning.
            isGrid = true;
            string gridDataStr = GetDataFromFile(_workDir, iniRole.ReadString(primaryItem, "FORMDATA_EN", null));
            // A missing or empty full EN file means nothing was saved for this item, and no other
            // field is replaced.
            if (string.IsNullOrEmpty(gridDataStr))
                return false;
            _gridEnFull = GridData.base64ToGrid(gridDataStr);
            _gridCnFull = GridData.base64ToGrid(GetDataFromFile(_workDir, iniRole.ReadString(primaryItem, "FORMDATA_CN", null)));
            isGrid = iniRole.ReadString(primaryItem, "ISGRID", "true").Equals("TRUE", StringComparison.OrdinalIgnoreCase);
            _unitBuffer = new UnitBuffer();
            _unitBuffer.Deserialize(iniRole.ReadString(primaryItem, "UNIT", null));
            _contextBuffer = new ContextBuffer();
            _contextBuffer.Deserialize(iniRole.ReadString(primaryItem, "CONTEXT", null));
            GridBuffer = new GridInfoBuffer();
            GridBuffer.Deserialize(iniRole.ReadString(primaryItem, "GRIDINFO", null));
            return true;
        }

        public void WriteCurGridInfo(string primaryItemStr, IniFiles iniRole, string[] contexts, string[] units, bool isGrid)
        {
            // Both lists hold the indexes that were not chosen, in ascending order: units map to
            // column blocks, contexts (periods) to row blocks.
            int[] unitsIdxs = _unitBuffer.GetSortedIndexList(units);
            int[] colIdxs = _contextBuffer.GetSortedIndexList(contexts);

            // Block size and start mirror CalcGirdData: ColStart 2, ColCount 5 and ColOffset 1
            // give blocks 3 wide from column 3, so unit index 2 removes columns 9 to 11.
            int colCount = GridBuffer.ColCount - GridBuffer.ColStart;
            int colOffset = GridBuffer.ColOffset + GridBuffer.ColStart;
            // Deleting from the highest index down keeps lower block offsets valid; going upward
            // would shift them after the first deletion.
            for (int i = unitsIdxs.Length - 1; i >= 0; i--)
            {
                int curOffset = colOffset + unitsIdxs[i] * colCount;
                _gridCnFull.deleteCol(curOffset, colCount);
                _gridEnFull.deleteCol(curOffset, colCount);
            }

            int rowCount = GridBuffer.RowCount - GridBuffer.RowStart;
            int rowOffset = GridBuffer.RowOffset + GridBuffer.RowStart;
            for (int i = colIdxs.Length - 1; i >= 0; i--)
            {
                int curOffset = rowOffset + colIdxs[i] * rowCount;
                _gridCnFull.deleteRow(curOffset, rowCount);
                _gridEnFull.deleteRow(curOffset, rowCount);
            }

            //gridData转换
            string cnstr = null;
            string enstr = null;
            if (!isGrid)
            {
                // In non-grid mode only the first data cell of the first block is kept,
                // base64-encoded, for both languages; if it is empty both strings stay null and
                // empty files are written.
                string noGridValue = _gridCnFull.getCellData(GridBuffer.ColOffset + GridBuffer.ColStart, GridBuffer.RowOffset + GridBuffer.RowStart);
                if (!string.IsNullOrEmpty(noGridValue))
                {
                    string noGridValueBase = ConvertBase64.EncodeBase64(noGridValue);
                    cnstr = enstr = noGridValueBase;
                }
            }
            else
            {
                // When exactly one unit remains, the unit header row inserted by CalcGirdData is
                // dropped from both grids, and when one context remains, the period header column.
                if (unitsIdxs.Length == _unitBuffer.Count - 1 && GridBuffer.RowOffset > 0)
                {
                    _gridCnFull.deleteRow(1, 1);
                    _gridEnFull.deleteRow(1, 1);
                }
                if (colIdxs.Length == _contextBuffer.Count - 1 && GridBuffer.ColOffset > 0)
                {
                    _gridCnFull.deleteCol(1, 1);
                    _gridEnFull.deleteCol(1, 1);
                }
                cnstr = GridData.gridToBase64(_gridCnFull);
                enstr = GridData.gridToBase64(_gridEnFull);
            }


            // Footnote keys come from the trimmed EN grid; entry 0 is stored as the CN key and
            // entry 1 as the EN key.
            string[] footNodes = _insDataTable.FootBuffer.GetCurFootNode(_gridEnFull);

            // Reuses the file name saved earlier so the same file is overwritten; an absent key
            // gives a new GUID, and a value longer than a 32-character "N" GUID is replaced too.
            string nodeStr = iniRole.ReadString(primaryItemStr, "CURFORMDATA_CN", Guid.NewGuid().ToString("N"));
            if (nodeStr.Length > 32)
                nodeStr = Guid.NewGuid().ToString("N");
            WriteData2File(_workDir, nodeStr, cnstr);
            iniRole.WriteString(primaryItemStr, "CURFORMDATA_CN", nodeStr);


            nodeStr = iniRole.ReadString(primaryItemStr, "CURFORMDATA_EN", Guid.NewGuid().ToString("N"));
            if (nodeStr.Length > 32)
                nodeStr = Guid.NewGuid().ToString("N");
            WriteData2File(_workDir, nodeStr, enstr);
            iniRole.WriteString(primaryItemStr, "CURFORMDATA_EN", nodeStr);
            iniRole.WriteString(primaryItemStr, "CURFOOTNOTE_CN", footNodes[0]);
            iniRole.WriteString(primaryItemStr, "CURFOOTNOTE_EN", footNodes[1]);
        }

        public bool Load(IniFiles iniRole, IRoleLink linkRefItem, Loc primaryElm,
                Dictionary<string, InsViewLocWrapper> primaryElmDic, Instance curInstance)
        {
            return Load(iniRole, linkRefItem, primaryElm, primaryElmDic, curInstance, false);
        }

        /// <summary>
        /// 加载primaryitem 内容
        /// </summary>
        /// <param name="iniRole"></param>
        /// <param name="linkRefItem"></param>
        /// <param name="primaryElm"></param>
        /// <param name="primaryElmDic"></param>
        /// <param name="curInstance"></param>
        /// <param name="isGrid"></param>
        /// <returns></returns>
        public bool Load(IniFiles iniRole, IRoleLink linkRefItem, Loc primaryElm,
                Dictionary<string, InsViewLocWrapper> primaryElmDic, Instance curInstance, bool isGrid)
        {
            // Changes the DTS language on the passed instance before the label is read; it stays
            // "en" after the call returns.
            curInstance.DTS.Config.Lang = "en";
            // The INI section is the label with everything from the first '[' removed, e.g.
            // "Revenue [Abstract]" becomes "Revenue " with its trailing space.
            string primaryItemStr = _regexSectionFilter.Replace(primaryElm.Element.LabelText, "");
            TableParas tablePars = new TableParas(linkRefItem, primaryElm,
                primaryElmDic, curInstance);

            //组装数据过滤条件
            List<string> rowDimDataList = new List<string>();
            // Row dimension keys, children included, become the element names to match; keys are
            // cut at the first backslash and default domain members add an empty entry.
            foreach (IDimBase rowDimItem in tablePars.RowDimList)
            {
                RecursiveElm(rowDimItem.RootItems, ref rowDimDataList);
            }

            List<List<string>> colDimDataList = new List<List<string>>();
            // Each column axis, in SortDimList order, yields one list; GetDomainFilter takes their
            // cross product, so axis order fixes the key order inside each combination.
            foreach (IDimBase colDimItem in TableParas.SortDimList(tablePars.ColDimList))
            {
                List<string> elmStrList = new List<string>();
                RecursiveElm(colDimItem.RootItems, ref elmStrList);
                colDimDataList.Add(elmStrList);
            }
            string dimFilter = GetDomainFilter(colDimDataList);
            // E.g. row keys A and B with one axis {X,Y} give "<elm> in ('A','B') and <DIMINFO> IN
            // ('X','Y')"; with no combination the dimension part is "1=1". That clause is
            // upper-cased whole.
            string filter = string.Format("{0} in ('{1}') and {2} ", InsDataTable.FieldElmName, string.Join("','", rowDimDataList.ToArray())
                , string.IsNullOrEmpty(dimFilter) ? "1=1" : dimFilter.ToUpper());

            // Rows come back sorted by the end-time field, so durations sharing a key are met in
            // rising end order and periods enter durings in that order.
            DataRow[] insDataRows = _insDataTable.InsTable.Select(filter, InsDataTable.FieldEndTime);
            if (insDataRows.Length == 0)
                return false;

            //进行实体的筛选
            //相同实体的数据 时间段相同 继续（放弃数据）不相同 看是否包含已经存在的时间段
            //包含 不要数据 不包含 添加数据
            //实体id  开始时间 结束时间 key=实体id/开始时间;其中值存放开始时间/结束时间
            Dictionary<string, XbrlContextWrapper> durings = new Dictionary<string, XbrlContextWrapper>();
            //单位 key 单位  value=实体id/开始时间
            Dictionary<string, string> unitsUKey = new Dictionary<string, string>();
            // Periods and units are collected independently, so each period later gets a row block
            // spanning every unit block, even where some units have no fact.
            foreach (DataRow insRow in insDataRows)
            {
                string entityRef;
                string unitkey;
                XbrlContextWrapper curContextWrapper = GetContextKeyAndUnitKey(insRow, out entityRef, out unitkey);
                XbrlContextWrapper duringtime;
                if (durings.TryGetValue(curContextWrapper.Key, out duringtime))
                {
                    // A repeated key (same entity and begin time) extends the stored period to the
                    // later end time.
                    if (string.IsNullOrEmpty(duringtime.EndTime) || string.Compare(curContextWrapper.EndTime, duringtime.EndTime) != -1)
                        duringtime.EndTime = curContextWrapper.EndTime;
                }
                else
                {
                    if (!string.IsNullOrEmpty(curContextWrapper.EndTime))
                    {
                        durings.Add(curContextWrapper.Key, curContextWrapper);
                    }
                    else
                    {
                        // An instant is kept only if it falls before the begin or after the end of
                        // at least one stored period; one inside every stored period is dropped.
                        // E.g. stored T1..T3: instant T2 is dropped, T4 kept. The first instant
                        // into an empty set is kept by the inner branch.
                        if (!CheckPeriodExists(curContextWrapper.BeginTime, durings.Values))
                            durings.Add(curContextWrapper.Key, curContextWrapper);
                        else
                        {
                            if (durings.Count == 0)
                                durings.Add(curContextWrapper.Key, curContextWrapper);
                        }
                    }
                }
                // Reads as (new and non-empty) or (nothing stored yet): the first key is taken
                // even when empty, later empty ones are skipped. E.g. keys "", "U1", "" give
                // entries "" and "U1".
                if (!unitsUKey.ContainsKey(unitkey) && !string.IsNullOrEmpty(unitkey) || unitsUKey.Count == 0)
                    unitsUKey.Add(unitkey, insRow[InsDataTable.IdxFieldUnit].ToString());
            }
            //排序
            if (unitsUKey.Count > 1)
            {
                var lstKeyValuePairs = new List<KeyValuePair<string, string>>();
                lstKeyValuePairs.AddRange(unitsUKey);
                lstKeyValuePairs.Sort(new ComparisonKeyValuePair<KeyValuePair<string, string>>());
                unitsUKey.Clear();
                foreach (var keyValuePair in lstKeyValuePairs)
                {
                    unitsUKey.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }
            GridData gridDataCn = CalcGirdData(tablePars.GridInfo, "ZH", unitsUKey.Count, durings.Count);
            GridData gridDataEn = CalcGirdData(tablePars.GridInfo, "EN", unitsUKey.Count, durings.Count);

            // Offsets are 1 exactly when CalcGirdData inserted a header column (several periods)
            // or header row (several units); WriteCurGridInfo gets these values back from
            // GRIDINFO.
            GridBuffer = new GridInfoBuffer
            {
                ColOffset = durings.Count > 1 ? 1 : 0,
                RowOffset = unitsUKey.Count > 1 ? 1 : 0,
                RowStart = tablePars.GridInfo.TopTop,
                ColStart = tablePars.GridInfo.TopLeft,
                RowCount = tablePars.GridInfo.RowCount,
                ColCount = tablePars.GridInfo.ColCount
            };

            int col = 0;
            int row = 0;
            foreach (KeyValuePair<string, XbrlContextWrapper> keyWrapperPair in durings)
            {
                string entityid = keyWrapperPair.Value.EntityId;
                string timesBegin = keyWrapperPair.Value.BeginTime;
                string timeEnd = keyWrapperPair.Value.EndTime;
                // Period header goes in column 1 at the block's first row, e.g. RowStart 3,
                // RowCount 8, RowOffset 1 and row 2 give 3 + 2*5 + 1 = 14; text is entity id, line
                // break, [begin] or [begin-end].
                if (durings.Count > 1)
                {
                    int curCol = 1;
                    int curRow = FixRow(tablePars.GridInfo, GridBuffer.RowStart, row);
                    GridCell c = gridDataCn.getCell(curCol, curRow);
                    c.CellData = string.Format("{0}\r\n[{1}]", entityid, timesBegin + (string.IsNullOrEmpty(timeEnd) ? "" : ("-" + timeEnd)));
                }
                col = 0;
                foreach (string unitKey in unitsUKey.Keys)
                {
                    if (unitsUKey.Count > 1 && row == 0)
                    {
                        int curCol = FixCol(tablePars.GridInfo, GridBuffer.ColStart, col);
                        int curRow = 1;
                        GridCell c = gridDataCn.getCell(curCol, curRow);
                        c.CellData = unitKey;
                    }
                    foreach (CellParaInfo cellPara in tablePars.CellFinder.Values)
                    {
                        int index = cellPara.RowDimItems[0].Key.IndexOf('\\');
                        //查找实例数据 年则rowdim
                        // The unit of this block is matched too, so each unit block holds its own facts;
                        // a fact without a unit (unitRef '') fills its cell in every unit block.
                        // An instant block (no end time) takes the fact of that very date: the
                        // period test below would also let every earlier instant in.
                        string stepFilter = string.Format(string.IsNullOrEmpty(timeEnd)
                            ? "{0}='{1}' and {2}='{3}' and {4}='{5}' and {9} in ('{10}','') {8}"
                            : "{0}='{1}' and {2}='{3}' and ({4} is null or {4}<='{5}') and ({6} is null or {6} >='{7}') and {9} in ('{10}','') {8}"
                            , InsDataTable.FieldElmName, index >= 0 ? cellPara.RowDimItems[0].Key.Remove(index) : cellPara.RowDimItems[0].Key
                            , InsDataTable.FieldEntityId, entityid,
                            InsDataTable.FieldStartTime, timesBegin,
                            InsDataTable.FieldEndTime, timeEnd,
                            cellPara.ColDimItems == null ? "" : string.Format("and {0}='{1}'", InsDataTable.FieldDimInfo, GetDomainKey(cellPara.ColDimItems)),
                            InsDataTable.FieldUnitRef, unitKey
                            );
                        // A duration block accepts facts starting no later than its begin and
                        // ending no earlier than its end (null bounds pass), so a wider fact fills
                        // it; with column dimensions DimInfo must equal the GetDomainKey string.
                        DataRow[] rows = _insDataTable.InsTable.Select(stepFilter);
                        if (rows.Length <= 0) continue;
                        // When several facts match, only the first row returned is used; no match
                        // leaves the template cell unchanged.
                        DataRow dataRow = rows[0];
                        // The template cell is shifted by unit block and period block, e.g. column
                        // 4 in unit block 1 with TopLeft 2, ColCount 5, ColOffset 0 lands at 7.
                        int cellCol = FixCol(tablePars.GridInfo, cellPara.Col, col);
                        int cellRow = FixRow(tablePars.GridInfo, cellPara.Row, row);
                        GridCell cellCn = gridDataCn.getCell(cellCol, cellRow);
                        cellCn.CellData = dataRow[InsDataTable.IdxFieldFactValue].ToString();
                        cellCn.Script = dataRow[InsDataTable.IdxFieldFactId].ToString();

                        GridCell cellEn = gridDataEn.getCell(cellCol, cellRow);
                        cellEn.CellData = dataRow[InsDataTable.IdxFieldFactValue].ToString();
                        cellEn.Script = dataRow[InsDataTable.IdxFieldFactId].ToString();
                    }
                    col++;
                }
                row++;
            }
            string normalCn = null;
            string wordCn = null;
            if (!isGrid)
            {
                // Same single-cell rule as in WriteCurGridInfo.
                string noGridValue = gridDataCn.getCellData(GridBuffer.ColOffset + GridBuffer.ColStart, GridBuffer.RowOffset + GridBuffer.RowStart);
                if (!string.IsNullOrEmpty(noGridValue))
                {
                    string noGridValueBase = ConvertBase64.EncodeBase64(noGridValue);
                    normalCn = wordCn = noGridValueBase;
                }
            }
            else
            {
                normalCn = GridData.gridToBase64(gridDataCn);
                wordCn = GridData.gridToBase64(gridDataEn);
            }
            // Each WriteData2File call makes a new GUID file, so FORMDATA and CURFORMDATA point at
            // separate files with equal content; WriteCurGridInfo later overwrites only the
            // CURFORMDATA ones, leaving the full grid for the short Load.
            iniRole.WriteString(primaryItemStr, "FORMDATA_CN", WriteData2File(_workDir, normalCn));
            iniRole.WriteString(primaryItemStr, "FORMDATA_EN", WriteData2File(_workDir, wordCn));
            string[] footNodes = _insDataTable.FootBuffer.GetCurFootNode(gridDataEn);
            iniRole.WriteString(primaryItemStr, "FOOTNOTE_CN", footNodes[0]);
            iniRole.WriteString(primaryItemStr, "FOOTNOTE_EN", footNodes[1]);
            iniRole.WriteString(primaryItemStr, "CURFORMDATA_CN", WriteData2File(_workDir, normalCn));
            iniRole.WriteString(primaryItemStr, "CURFORMDATA_EN", WriteData2File(_workDir, wordCn));
            iniRole.WriteString(primaryItemStr, "CURFOOTNOTE_CN", footNodes[0]);
            iniRole.WriteString(primaryItemStr, "CURFOOTNOTE_EN", footNodes[1]);
            // CONTEXT and UNIT keep periods and units in block order as '|'-separated entries, so
            // the indexes ContextBuffer derives match the row blocks.
            iniRole.WriteString(primaryItemStr, "CONTEXT", Context2Str(durings.Values));
            iniRole.WriteString(primaryItemStr, "UNIT", Unit2Str(unitsUKey));
            iniRole.WriteString(primaryItemStr, "GRIDINFO", GridBuffer.Serialize());
            iniRole.WriteString(primaryItemStr, "ISGRID", isGrid ? "true" : "false");
            return true;
        }

        /// <summary>
        /// 将大数据写入文件
        /// </summary>
        /// <param name="dir">目录</param>
        /// <param name="dataStr">文件内容</param>
        private string WriteData2File(string dir, string dataStr)
        {
            string fileName = Guid.NewGuid().ToString("N");
            WriteData2File(dir, fileName, dataStr);
            return fileName;
        }

        private void WriteData2File(string dir, string fileName, string dataStr)
        {
            // The old file is deleted first because OpenOrCreate does not truncate, so shorter
            // content would otherwise leave old bytes at the end.
            string gridPath = System.IO.Path.Combine(dir, fileName);
            if (System.IO.File.Exists(gridPath))
                System.IO.File.Delete(gridPath);
            using (FileStream fileStream = new FileStream(gridPath, FileMode.OpenOrCreate))
            using (StreamWriter writer = new StreamWriter(fileStream, Encoding.UTF8))
            {
                writer.Write(dataStr);
            }
        }

        private string GetDataFromFile(string dir, string fileName)
        {
            string gridPath = Path.Combine(dir, fileName);
            if (!File.Exists(gridPath))
                return null;
            using (FileStream fileStream = new FileStream(gridPath, FileMode.OpenOrCreate))
            using (StreamReader reader = new StreamReader(fileStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }


        /// <summary>
        /// Builds a cell's DimInfo value: default domain members are skipped, keys cut at the first
        /// backslash, then sorted and joined with '|', e.g. "B\x" and "A" give "A|B".
        /// </summary>
        private string GetDomainKey(List<IDimItemBase> dimItemList)
        {
            List<string> domainKeyList = new List<string>();
            foreach (IDimItemBase item in dimItemList)
            {
                if( item is DomainDimItemImpl  && (item as DomainDimItemImpl).IsDefault)
                {
                    continue;
                }
                int index = item.Key.IndexOf("\\");
                domainKeyList.Add(index >= 0 ? item.Key.Remove(index) : item.Key);
            }
            domainKeyList.Sort();
            return string.Join("|", domainKeyList.ToArray());
        }

        /// <summary>
        /// 构建过滤字符串
        /// </summary> 
        private string GetDomainFilter(List<List<string>> axisList)
        {
            StringBuilder sbFilter = new StringBuilder(InsDataTable.FieldDimInfo);
            sbFilter.Append(" in (");
            RecursiveAxis(0, axisList, ref sbFilter, "");
            sbFilter.Length -= 1;
            sbFilter.Append(")");
            if (sbFilter.Length > InsDataTable.FieldDimInfo.Length + 7)
                return sbFilter.ToString();
            return "";
        }
        /// <summary>
        /// 枚举维度的所有子项
        /// </summary> 
        private void RecursiveAxis(int idx, List<List<string>> axisList, ref StringBuilder result, string prefix)
        {
            if (idx >= axisList.Count)
                return;
            string nodeId;
            foreach (string item in axisList[idx])
            {
                //生成过滤语句 前置
                // Each item starts from the prefix of the axes before it, so siblings at deeper
                // levels don't carry each other's keys.
                string itemPrefix = idx == 0 ? "'" : prefix;
                nodeId = item;
                if (!string.IsNullOrEmpty(nodeId))
                {
                    itemPrefix = itemPrefix + nodeId + "|";
                }
                RecursiveAxis(idx + 1, axisList, ref result, itemPrefix);
                if (idx == axisList.Count - 1)
                    result.Append(itemPrefix.TrimEnd('|')).Append("',");
            }
        }

        /// <summary>
        /// Entries are "entity;begin-end" joined by '|'; an instant ends in a bare '-'.
        /// </summary>
        private string Context2Str(IEnumerable<XbrlContextWrapper> contextWrappers)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            foreach (XbrlContextWrapper keyValuePair in contextWrappers)
            {
                if (i++ > 0) sb.Append("|");
                sb.Append(keyValuePair.EntityId).Append(";");
                sb.Append(keyValuePair.BeginTime).Append("-");
                sb.Append(keyValuePair.EndTime);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Entries are "key;value" joined by '|', in the order of the passed sequence.
        /// </summary>
        private string Unit2Str(IEnumerable<KeyValuePair<string, string>> units)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            foreach (KeyValuePair<string, string> keyValuePair in units)
            {
                if (i++ > 0) sb.Append("|");
                sb.Append(keyValuePair.Key).Append(";");
                sb.Append(keyValuePair.Value);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Moves a template row into period block posTop: block height is RowCount - TopTop, plus
        /// the header row offset; e.g. row 5, block 1, RowCount 8, TopTop 3, RowOffset 1 gives 11.
        /// </summary>
        private int FixRow(DimGridInfo dimGridInfo, int row, int posTop)
        {
            if (posTop == 0)
                return row + GridBuffer.RowOffset;
            return row + posTop * (dimGridInfo.RowCount - dimGridInfo.TopTop) + GridBuffer.RowOffset;
        }

        private int FixCol(DimGridInfo dimGridInfo, int col, int posLeft)
        {
            if (posLeft == 0)
                return col + GridBuffer.ColOffset;
            return col + posLeft * (dimGridInfo.ColCount - dimGridInfo.TopLeft) + GridBuffer.ColOffset;
        }


        /// <summary>
        /// colRepeat is the unit count and rowRepeat the period count; a header row goes in at row
        /// 1 only for several units and a header column at column 1 only for several periods.
        /// </summary>
        private GridData CalcGirdData(DimGridInfo dimGridInfo, string lan, int colRepeat, int rowRepeat)
        {
            var orginGrid = GridData.base64ToGrid(dimGridInfo.GetGridData(lan));
            DimensionGridViewer.RepeatGrid(orginGrid, dimGridInfo.TopLeft, dimGridInfo.TopTop, colRepeat, rowRepeat);
            //横向合并
            if (colRepeat > 1)
            {
                orginGrid.insertRow(1, 1);
                int colCount = dimGridInfo.ColCount - dimGridInfo.TopLeft;
                for (int i = 0; i < colRepeat; i++)
                {
                    // Merges row 1 across each unit block, e.g. TopLeft 2 and ColCount 5 give
                    // spans 2-4, 5-7 and so on.
                    orginGrid.mergeCells(dimGridInfo.TopLeft + colCount * i, 1, dimGridInfo.TopLeft + colCount * i + colCount - 1, 1);
                }
            }
            //纵向合并
            if (rowRepeat > 1)
            {
                orginGrid.insertCol(1, 1);
                int rowCount = dimGridInfo.RowCount - dimGridInfo.TopTop;
                int offset = colRepeat > 1 ? 1 : 0;
                // Merges column 1 over the heading rows above the data, shifted by one when a unit
                // header row was inserted, then over each period block.
                orginGrid.mergeCells(1, 1 + offset, 1, dimGridInfo.TopTop - 1 + offset);
                for (int i = 0; i < rowRepeat; i++)
                {
                    orginGrid.mergeCells(1, dimGridInfo.TopTop + offset + rowCount * i, 1, dimGridInfo.TopTop + offset + rowCount * i + rowCount - 1);
                }
            }
            return orginGrid;
        }

        /// <summary>
        /// Pre-order walk: each item's key, cut at the first backslash, precedes its children's;
        /// default domain members add an empty entry, which RecursiveAxis leaves out of the
        /// combined key.
        /// </summary>
        private void RecursiveElm(IEnumerable<IDimItemBase> dimItemList, ref List<string> elmList)
        {
            foreach (var item in dimItemList)
            {
                if(item is DomainDimItemImpl && (item as DomainDimItemImpl).IsDefault)
                {
                    elmList.Add(String.Empty);
                }
                else
                {
                    int index = item.Key.IndexOf('\\');
                    elmList.Add(index >= 0 ? item.Key.Remove(index) : item.Key);
                }
                RecursiveElm(item.ChildItems, ref elmList);
            }
        }


        /// <summary>
        /// 获取contextref unitref
        /// </summary>
        /// <param name="row"></param>
        /// <param name="entityRef"></param>
        /// <param name="unitKey"></param>
        private XbrlContextWrapper GetContextKeyAndUnitKey(DataRow row, out string entityRef, out string unitKey)
        {
            // Null fields read as "" because DBNull.ToString() is empty, so a fact without an end
            // time gets an empty EndTime.
            XbrlContextWrapper w = new XbrlContextWrapper();
            w.EntityId = row[InsDataTable.IdxFieldEntityId].ToString();
            w.BeginTime = row[InsDataTable.IdxFieldStartTime].ToString();
            w.EndTime = row[InsDataTable.IdxFieldEndTime].ToString();
            unitKey = row[InsDataTable.IdxFieldUnitRef].ToString();
            entityRef = row[InsDataTable.IdxFieldContextRef].ToString();
            return w;
        }

        /// <summary>
        /// True only when startTime lies within begin..end of every stored period, and true for an
        /// empty set; a stored instant's empty EndTime makes any non-empty start compare greater,
        /// giving false.
        /// </summary>
        private bool CheckPeriodExists(string startTime, IEnumerable<XbrlContextWrapper> duringPeriods)
        {
            foreach (XbrlContextWrapper curTime in duringPeriods)
            {
                if (string.Compare(startTime, curTime.BeginTime) == -1 ||
                    string.Compare(startTime, curTime.EndTime) == 1)
                    return false;
            }
            return true;
        }

        #region Comparison

        private class ComparisonKeyValuePair<T> : IComparer<KeyValuePair<string, string>>
        {
            #region IComparer Members

            public int Compare(KeyValuePair<string, string> x, KeyValuePair<string, string> y)
            {
                return string.Compare(x.Key, y.Key);
            }
            #endregion
        }

        #endregion
    }
}
