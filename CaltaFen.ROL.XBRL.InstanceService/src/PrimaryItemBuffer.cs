/*
 * Lays out and stores a Chinese and an English fact table for one primary item, in an ini section
 * named after the item. The four-argument Load expands the item's template grid into one block of
 * columns per distinct context and one block of rows per distinct unit. It adds merged header
 * cells when there is more than one of either, fills cells from the instance data table, and
 * writes grids, footnotes, contexts, units and block geometry. The two-argument Load reads those
 * entries back, and WriteCurGridInfo then deletes chosen blocks and writes the result as the
 * current grid and footnotes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CaltaFen.JavaLib.text;
using CaltaFen.ROL.XBRL.Common;
using GridHelper = CaltaFen.ROL.XBRL.Common.GridHelper;
using CaltaFen.ROL.XBRL.Core.DimensionViewer;
using CaltaFen.ROL.XBRL.Instance;
using CaltaFen.ROL.XBRL.Service;
using CaltaFen.XBRL.InstanceViewer;


namespace CaltaFen.ROL.XBRL.InstanceService
{
   
    class PrimaryItemBuffer
    {
        private IniFiles _iniRole;
        /// <summary>
        /// Matches from the first '[' to the end of the line, so "Assets[x]" becomes "Assets" when
        /// used as the ini section name.
        /// </summary>
        private Regex _regexSectionFilter = new Regex(@"\[.*");
        private readonly InsDataTable _insDataTable;
        /// <summary>
        /// Full grids decoded by the two-argument Load; WriteCurGridInfo deletes blocks from them
        /// in place, so a second call without reloading works on the already reduced grids.
        /// </summary>
        private com.miletra.grid.GridData _gridEnFull;
        private com.miletra.grid.GridData _gridCnFull;
        /// <summary>
        /// Block geometry: the start row and column of the repeated data block, the template size,
        /// and a header offset of 1 when a header row or column was inserted.
        /// </summary>
        public GridInfoBuffer GridBuffer;
        /// <summary>
        /// Filled from the UNIT and CONTEXT entries; they turn the given names into block indices
        /// for WriteCurGridInfo.
        /// </summary>
        private UnitBuffer _unitBuffer;
        private ContextBuffer _contextBuffer;
        /// <summary>
        /// The data table supplies the facts and the footnote buffer for both Load paths.
        /// </summary>
        public PrimaryItemBuffer(IniFiles iniRole, InsDataTable insDataTable)
        {
            _iniRole = iniRole;
            _insDataTable = insDataTable;
        }

        /// <summary>
        /// Returns false without changing any state when the item has no English grid stored;
        /// otherwise decodes both grids and the three buffers that the four-argument Load wrote.
        /// </summary>
        public bool Load(IniFiles iniRole,string primaryItem)
        {
            string base64EnCopy = iniRole.ReadString(primaryItem, "FORMDATA_EN", null);
            if (string.IsNullOrEmpty(base64EnCopy)) return false;
            _gridEnFull = com.miletra.grid.GridData.base64ToGrid(base64EnCopy);
            _gridCnFull = com.miletra.grid.GridData.base64ToGrid(iniRole.ReadString(primaryItem, "FORMDATA_CN", null));

            _unitBuffer = new UnitBuffer();
            _unitBuffer.Deserialize(iniRole.ReadString(primaryItem, "UNIT", null));
            _contextBuffer = new ContextBuffer();
            _contextBuffer.Deserialize(iniRole.ReadString(primaryItem, "CONTEXT", null));
            GridBuffer = new GridInfoBuffer();
            GridBuffer.Deserialize(iniRole.ReadString(primaryItem, "GRIDINFO", null));

            return true;
        }

        /// <summary>
        /// Works on the state set up by the two-argument Load. Replaces empty unit names in the
        /// caller's array, looks up the block index of each given context and unit, deletes those
        /// column and row blocks from both grids, and writes the reduced grids and their footnotes
        /// as the current entries; the full FORMDATA entries are left as they are.
        /// </summary>
        public void WriteCurGridInfo(string primaryItemStr,IniFiles iniRole,string[] contexts,string[] units)
        {
            {
                for (int m = 0; m < units.Length; m++)
                {
                    // ";" is what Unit2Str writes for a unit whose key and value are both empty.
                    if (string.IsNullOrEmpty(units[m])) units[m] = ";";
                }
            }

            var sortedUnitIndexList = _unitBuffer.GetSortedIndexList(units);
            var sortedContextList = _contextBuffer.GetSortedIndexList(contexts);

            //{列的重复次数 = 主业数据的列坐标数 - 主键数据的列坐标数};
            //{开始列 = 偏移量 + 主键数据的列数}
            int onceCol = GridBuffer.ColCount - GridBuffer.ColStart;
            // Example: ColStart 2, ColCount 5 and ColOffset 1 give a block width of 3 starting at
            // column 3, so context index 1 deletes columns 6 to 8.
            int beginCol = GridBuffer.ColOffset + GridBuffer.ColStart;

            // Deletes from the last index back, so with ascending indices each deletion leaves the
            // positions of earlier blocks unchanged.
            for (int m = sortedContextList.Length - 1; m >= 0; m--)
            {
                int posIdx = beginCol + sortedContextList[m] * onceCol;
                _gridCnFull.deleteCol(posIdx, onceCol);
                _gridEnFull.deleteCol(posIdx, onceCol);
            }

            int onceRow = GridBuffer.RowCount - GridBuffer.RowStart;
            int beginRow = GridBuffer.RowOffset + GridBuffer.RowStart;
            // Rows repeat per unit, so unit indices delete row blocks the same way, also from the
            // end.
            for (int m = sortedUnitIndexList.Length - 1; m >= 0; m--)
            {
                int posIdx = beginRow + sortedUnitIndexList[m] * onceRow;
                _gridCnFull.deleteRow(posIdx, onceRow);
                _gridEnFull.deleteRow(posIdx, onceRow);
            }

            string cnMatrixCopy = com.miletra.grid.GridData.gridToBase64(_gridCnFull);
            string enMatrixCopy = com.miletra.grid.GridData.gridToBase64(_gridEnFull);

            // Footnotes are computed from the reduced English grid; element 0 is stored as the
            // Chinese entry and element 1 as the English one.
            string[] curFootNotes = _insDataTable.FootBuffer.GetCurFootNode(_gridEnFull);
            iniRole.WriteString(primaryItemStr, "CURFORMDATA_CN", cnMatrixCopy);
            iniRole.WriteString(primaryItemStr, "CURFORMDATA_EN", enMatrixCopy);
            iniRole.WriteString(primaryItemStr, "CURFOOTNOTE_CN", curFootNotes[0]);
            iniRole.WriteString(primaryItemStr, "CURFOOTNOTE_EN", curFootNotes[1]);
        }

        /// <summary>
        /// Rebuilds everything for primaryElm from the instance data and writes it to the ini
        /// section named by the element text before any '['. It sets the global default label
        /// language to "en" first. Returns false, writing nothing, when no fact matches the row
        /// elements and column domains.
        /// </summary>
        public bool Load(IniFiles iniRole,LinkRefItem linkRefItem, TreeItem primaryElm, Dictionary<string, TreeItem> primaryElmDic)
        {
            //一、初始化

            LabelSetting.DefaultLang = "en";
            string primaryItemStr = _regexSectionFilter.Replace(primaryElm.Element.Text, "");
           //1.1 转换成二维表
            GridHelper.TableParas cells = new GridHelper.TableParas(linkRefItem, primaryElm, primaryElmDic,true);
            //二、动态计算

            //2.1 从合并窗口获取需要显示的节点

            //{1、行维度}
          
            //记录行维度
            List<string> rowDimList = new List<string>();

            //2、列维度
           
            //{记录列维度}
            List<List<string>> colList = new List<List<string>>();
            

            // The members of all row dimensions go into one flat list of element names used to
            // select facts.
            foreach (IDimBase dim in cells.RowDimList)
            {
                //{继续深入 获取明细成员节点}
                RecursiveElm(dim.RootItems, ref rowDimList);
            }

            // Each column dimension, in the order SortDimList gives, becomes one axis list;
            // GetDomainFilter combines one member from each.
            foreach (IDimBase dim in GridHelper.TableParas.SortDimList(cells.ColDimList))
            {
                List<string> partList = new List<string>();
                RecursiveElm(dim.RootItems, ref partList);
                colList.Add(partList);
            }

            #region 过滤出type满足条件的            
            // Empty when there is no combination at all, in which case the filter below uses 1=1.
            string filterStr = GetDomainFilter(colList);
            #endregion

            //2.2获取满足以上临时表中的数据
            string filter = string.Format("{0} in ('{1}') and {2} ", InsDataTable.FieldElmName, string.Join("','", rowDimList.Select(s => EscapeFilterValue(s)).ToArray()), string.IsNullOrEmpty(filterStr) ? "1=1" : filterStr.ToUpper());
            // Selected rows are sorted by end time, which decides which row first introduces each
            // context and unit.
            var selectRows = _insDataTable.InsTable.Select(filter, InsDataTable.FieldEndTime);
            //查不到数据 
            if (selectRows.Length == 0)
            {
               return false;                
            }
            //2.3 创建entityId TH 用于桥接问题
            Dictionary<string, XbrlContextWrapper> bridgeTheadDic = new Dictionary<string, XbrlContextWrapper>();
            // Maps each unit reference to the unit value of the first row that uses it; its count
            // sets the number of row repeats.
            Dictionary<string, string> unitsDic = new Dictionary<string, string>();
            foreach (DataRow row in selectRows)
            {
                string unitKey;
                string entityRef;
                
                // Null start or end times come out of ToString as empty strings, so a context
                // without an end date is treated as an instant.
                var contextKey = GetContextKeyAndUnitKey(row, out entityRef, out unitKey);
                XbrlContextWrapper tempDuringPeriod;
                // A context key that is already stored keeps its first wrapper, whose end time is
                // moved to the later one.
                if (bridgeTheadDic.TryGetValue(contextKey.Key, out tempDuringPeriod))
                {
                    if (string.IsNullOrEmpty(tempDuringPeriod.EndTime)
                        || string.Compare(tempDuringPeriod.EndTime, contextKey.EndTime) == -1)
                    {
                        tempDuringPeriod.EndTime = contextKey.EndTime;
                    }
                }
                else
                {
                    //有截止日期的特定日期为截止日期为准
                    if (!string.IsNullOrEmpty(contextKey.EndTime))
                    {
                        // A dated context is always added when its key is new. An undated one is
                        // added only when its start falls outside some stored period, or when
                        // nothing is stored yet, since CheckPeriodExists then returns true and the
                        // count check adds it.
                        bridgeTheadDic.Add(contextKey.Key, contextKey);
                    }
                    else
                    {
                        //没截止日期 只需要保证不与已有日期重叠
                        if (!CheckPeriodExists(contextKey.BeginTime, bridgeTheadDic.Values))
                            bridgeTheadDic.Add(contextKey.Key, contextKey);
                        else
                        {
                            //初始化
                            if (bridgeTheadDic.Count == 0) bridgeTheadDic.Add(contextKey.Key, contextKey);
                        }
                    }
                }

                // Units are keyed by unit reference; later rows with the same reference keep the
                // first value.
                if (!unitsDic.ContainsKey(unitKey))
                    unitsDic.Add(unitKey, row[InsDataTable.IdxFieldUnit].ToString());
            }
            
            // Columns repeat once per context and rows once per unit; the Chinese grid uses the ZH
            // layout.
            com.miletra.grid.GridData gridData = CalcGirdData(cells.GridInfo, "ZH", unitsDic.Count, bridgeTheadDic.Count);
            com.miletra.grid.GridData enGridData = CalcGirdData(cells.GridInfo, "EN", unitsDic.Count, bridgeTheadDic.Count);
            string gridDataBase64 = com.miletra.grid.GridData.gridToBase64(gridData);
            // Offsets are 1 when a header column (units) or header row (contexts) is inserted
            // below; start and size come from the template.
            GridBuffer = new GridInfoBuffer()
            {
                ColOffset = unitsDic.Count > 1 ? 1 : 0,
                RowOffset = bridgeTheadDic.Count > 1 ? 1 : 0,
                RowStart = cells.GridInfo.TopTop,
                ColStart = cells.GridInfo.TopLeft,
                RowCount = cells.GridInfo.RowCount,
                ColCount = cells.GridInfo.ColCount
            };

            #region bridge环境
            // With more than one context, a header row is inserted and each context's column block
            // gets a merged cell holding its entity id.
            if (bridgeTheadDic.Count > 1)
            {
                com.miletra.grid.GridData[] gridDataList = new com.miletra.grid.GridData[] {
                gridData, enGridData };
                for (int m = 0; m < gridDataList.Length; m++)
                {
                    var curMatrixData = gridDataList[m];
                    curMatrixData.insertRow(1, 1);
                    //插入归并到上一行的那行中主要涉及到每一个桥接的环境数 
                    int onceCol = GridBuffer.ColCount - GridBuffer.ColStart;
                    int ind = 0;

                    foreach (KeyValuePair<string,XbrlContextWrapper> bridgeTheadInfo in bridgeTheadDic)
                    {
                        // No column offset is added here, because the unit header column is
                        // inserted afterwards at column 1 and shifts these cells with the rest.
                        // Example: ColStart 2 and width 3 make the second context merge columns 5
                        // to 7.
                        int beginIdx = GridBuffer.ColStart + ind * onceCol;//坐标+桥接模块数
                        curMatrixData.mergeCells(beginIdx, 1, beginIdx + onceCol - 1, 1);
                        var curCell = curMatrixData.getCell(beginIdx, 1);
                        curCell.CellData = bridgeTheadInfo.Value.EntityId;

                        curCell.HorzAlign = com.miletra.grid.GridCell.GridHorzAlignEnum.CENTER;
                        curMatrixData.setCell(curCell);
                        ind++;
                    }
                }
            }
            #endregion

            #region p维度
            // Runs after the context header, so the row positions below add RowOffset for the
            // inserted header row; each unit's row block gets a merged cell in the new first
            // column holding the unit value.
            if (unitsDic.Count > 1)
            {
                com.miletra.grid.GridData[] gridDataList = new com.miletra.grid.GridData[] {
                gridData, enGridData };

                for           (int m = 0; m < gridDataList.Length; m++)
                {
                    var curMatrixData = gridDataList[m];
                    //1行1列固定为p+桥接环境数据
                   
                    curMatrixData.insertCol(1, 1);
                    // Height of one unit's row block.
                    int onceCol = GridBuffer.RowCount - GridBuffer.RowStart;
                    int ind = 0;
                    //这里只是取key值而已 无其他含义
                    foreach (var pDimKey in unitsDic)
                    {                        
                        int begin1Idx = GridBuffer.RowStart + GridBuffer.RowOffset + ind * onceCol;
                        // The merge spans the onceCol rows of this unit's block, as the column
                        // merge above spans its block's columns.
                        curMatrixData.mergeCells(1, begin1Idx, 1, begin1Idx + onceCol - 1);
                        var curCell1 = curMatrixData.getCell(1, begin1Idx);
                        // The text is the stored unit value, not the unit reference key.
                        curCell1.CellData = pDimKey.Value;
                        curCell1.HorzAlign = com.miletra.grid.GridCell.GridHorzAlignEnum.CENTER;
                        curMatrixData.setCell(curCell1);
                        ind++;
                    }

                }
            }
            #endregion
            
            // bridgeIdx picks the column block and pIdx the row block for each context and unit
            // pair.
            int bridgeIdx = 0;
            //如果t 维度使用了两个 应该遍历第一个什么02 是执行整体向右偏移一位 还是两个桥接前后
            //目前采取第一个偏移量一个 其实应该是第一个的偏移量*最后一个列数
            foreach (var bridgeThead in bridgeTheadDic)
            {
                string entityId = bridgeThead.Value.EntityId;
                string startTime = bridgeThead.Value.BeginTime;
                string endTime = bridgeThead.Value.EndTime;
                int pIdx = 0;
                foreach (string pDimKey in unitsDic.Keys)
                {
                    // Each template cell is looked up once per context and unit; only the first
                    // matching fact is placed.
                    foreach (var cellInfo in cells.CellFinder.Values)
                    {
                        // Matches the fact by element, entity, unit and a period that lies inside
                        // the context. A null start or end time matches any bound. Column
                        // dimensions must match the joined domain key when the cell has any.
                        // An instant context (no end time) takes the fact of that very date: the
                        // period test would also let every earlier instant in.
                        string sqlWhere = string.Format(string.IsNullOrEmpty(endTime)
                            ? "{0}='{1}' and {2}='{3}' and {4}='{5}' and {8}='{9}' {10}"
                            : "{0}='{1}' and {2}='{3}' and ({4} is null or {4}<='{5}') and ({6} is null or {6} >='{7}') and {8}='{9}' {10}",
                            InsDataTable.FieldElmName, EscapeFilterValue(cellInfo.RowDimItems[0].Key), InsDataTable.FieldEntityId, EscapeFilterValue(entityId),
                            InsDataTable.FieldStartTime, EscapeFilterValue(startTime), InsDataTable.FieldEndTime, EscapeFilterValue(endTime),
                            InsDataTable.FieldUnitRef, EscapeFilterValue(pDimKey), cellInfo.ColDimItems == null ? "" :string.Format( "and {0}='{1}'" ,InsDataTable.FieldDimInfo,EscapeFilterValue(GetDomainKey(cellInfo.ColDimItems))));
                        var insRows = _insDataTable.InsTable.Select(sqlWhere);
                        if (insRows.Length > 0)
                        {
                            DataRow curInsRow = insRows[0];
                            // Moves the template position into this context's column block and
                            // this unit's row block.
                            int fixCol = FixCol(cells.GridInfo, cellInfo.Col, bridgeIdx);
                            int fixRow = FixRow(cells.GridInfo, cellInfo.Row, pIdx);
                            var cell1 = gridData.getCell(fixCol, fixRow);
                            // The fact value and fact id go into both languages' grids at the same
                            // position.
                            cell1.CellData = curInsRow[InsDataTable.IdxFieldFactValue].ToString();
                            cell1.Script = curInsRow[InsDataTable.IdxFieldFactId].ToString();
                            var cell2 = enGridData.getCell(fixCol, fixRow);
                            cell2.CellData = curInsRow[InsDataTable.IdxFieldFactValue].ToString();
                            cell2.Script = curInsRow[InsDataTable.IdxFieldFactId].ToString();

                        }


                    }
                pIdx++;
                }
                bridgeIdx++;
            }
            string cnMatrix = com.miletra.grid.GridData.gridToBase64(gridData);
            string enMatrix = com.miletra.grid.GridData.gridToBase64(enGridData);
            //仿制FORMDATA是为了 在取注释时使用的
            iniRole.WriteString(primaryItemStr, "FORMDATA_CN", cnMatrix);
            iniRole.WriteString(primaryItemStr, "FORMDATA_EN", enMatrix);
            var footNotes = _insDataTable.FootBuffer.GetCurFootNode(enGridData);
            iniRole.WriteString(primaryItemStr, "FOOTNOTE_CN", footNotes[0]);
            iniRole.WriteString(primaryItemStr, "FOOTNOTE_EN", footNotes[1]);
            // The current entries start out equal to the full ones; WriteCurGridInfo later
            // overwrites only these.
            iniRole.WriteString(primaryItemStr, "CURFORMDATA_CN", cnMatrix);
            iniRole.WriteString(primaryItemStr, "CURFORMDATA_EN", enMatrix);
            iniRole.WriteString(primaryItemStr, "CURFOOTNOTE_CN", footNotes[0]);
            iniRole.WriteString(primaryItemStr, "CURFOOTNOTE_EN", footNotes[1]);

            // These three entries are what the two-argument Load reads back into its buffers.
            iniRole.WriteString(primaryItemStr,"CONTEXT",Context2Str(bridgeTheadDic.Values));
            iniRole.WriteString(primaryItemStr, "UNIT", Unit2Str(unitsDic));
            iniRole.WriteString(primaryItemStr,"GRIDINFO",GridBuffer.Serialize());
            return true;
        }

        /// <summary>
        /// Doubles single quotes so values can sit inside quoted DataTable filter literals; null
        /// stays null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            if (value == null) return null;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the joined key for a cell's column members: default domain members are left out
        /// and the rest are sorted, so ["b","a"] gives "a|b".
        /// </summary>
        private string GetDomainKey(List<IDimItemBase> dimItemList)
        {
            List<string> itemKeyList = new List<string>();
            foreach (IDimItemBase item in dimItemList)
            {
                //判断默认维度
                if (item is DomainDimItemImpl && (item as DomainDimItemImpl).IsDefault) continue;
                itemKeyList.Add(item.Key);
            }
            itemKeyList.Sort();
            return string.Join("|", itemKeyList.ToArray());
        }

        /// <summary>
        /// Produces "&lt;dim field&gt; in ('k1','k2',...)" over every combination of one member per
        /// axis. The trailing comma is cut. If nothing was appended, the cut removes "(" instead,
        /// and the length test, which needs more than " in )", returns an empty string.
        /// </summary>
        private string GetDomainFilter(List<List<string>> axisList)
        {
            StringBuilder strBuilder = new StringBuilder(InsDataTable.FieldDimInfo);
            strBuilder.Append(" in (");
            RecursiveAxis(0, axisList, ref strBuilder, "");
            strBuilder.Length -= 1;
            strBuilder.Append(")");
            if (strBuilder.Length > InsDataTable.FieldDimInfo.Length + 7) return strBuilder.ToString();
            else return "";
        }
        /// <summary>
        /// Only the last axis appends. Example: axes [["a",""],["x","y"]] append
        /// 'a|x','a|y','x','y', because an empty member adds nothing to the key.
        /// </summary>
        private void RecursiveAxis(int idx, List<List<string>> axisList, ref StringBuilder result, string prefix)
        {
            if (idx >= axisList.Count) return;
            foreach (string domain in axisList[idx])
            {
                // Each member starts from the prefix of the axes before it ("'" at the first axis),
                // so siblings at deeper axes don't carry each other's keys.
                string domainPrefix = idx == 0 ? "'" : prefix;
                if (!string.IsNullOrEmpty(domain))
                {
                    domainPrefix += EscapeFilterValue(domain) + "|";
                }
                RecursiveAxis(idx + 1, axisList, ref result, domainPrefix);
                if (idx == axisList.Count - 1)
                {
                    result.Append(domainPrefix.TrimEnd('|')).Append("',");
                }
            }
        }

        /// <summary>
        /// Writes "entity;begin-end" for each context, joined with "|"; an instant context ends in
        /// "-".
        /// </summary>
        private string Context2Str(IEnumerable<XbrlContextWrapper> contextWrappers)
        {
            StringBuilder strBuilder = new StringBuilder();
            int ind = 0;
            foreach (XbrlContextWrapper contextWrapper in contextWrappers)
            {
                if (ind++ > 0) strBuilder.Append("|");
                strBuilder.Append(contextWrapper.EntityId).Append(";");
                strBuilder.Append(contextWrapper.BeginTime).Append("-");
                strBuilder.Append(contextWrapper.EndTime);
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Writes "reference;value" for each unit, joined with "|".
        /// </summary>
        private string Unit2Str(IEnumerable<KeyValuePair<string,string>> units)
        {
            StringBuilder strBuilder = new StringBuilder();
            int ind = 0;
            foreach (KeyValuePair<string, string> kvUnit in units)
            {
                if (ind++ > 0) strBuilder.Append("|");
                strBuilder.Append(kvUnit.Key).Append(";");
                strBuilder.Append(kvUnit.Value);
            }
            return strBuilder.ToString();
        }
        
        /// <summary>
        /// Shifts a template column into the block of context posLeft, then adds the header offset.
        /// The block step is ColCount-TopLeft.
        /// </summary>
        private int FixCol(DimGridInfo dimGridInfo, int col, int posLeft)
        {
            // Example: col 3, TopLeft 2, ColCount 5, posLeft 2 and ColOffset 1 give 3 + 2*3 + 1 =
            // 10; posLeft 0 adds only the offset.
            if (posLeft == 0) return col + GridBuffer.ColOffset;
            else return col + posLeft * (dimGridInfo.ColCount-dimGridInfo.TopLeft) + GridBuffer.ColOffset;
        }

        /// <summary>
        /// Shifts a template row into the block of unit posTop, then adds the header offset. The
        /// block step is RowCount-TopTop.
        /// </summary>
        private int FixRow(DimGridInfo dimGridInfo, int row, int posTop)
        {
            // Example: row 4, TopTop 3, RowCount 6, posTop 1 and RowOffset 1 give 4 + 1*3 + 1 = 8.
            if (posTop == 0) return row + GridBuffer.RowOffset;
            else return row + posTop * (dimGridInfo.RowCount-dimGridInfo.TopTop) + GridBuffer.RowOffset;
        }
        /// <summary>
        /// The calc gird data.
        /// </summary>
        /// <param name="dimGridInfo">
        /// The dim grid info.
        /// </param>
        /// <param name="lan">
        /// The lan.
        /// </param>
        /// <param name="rowRepeat">
        /// The row repeat.
        /// </param>
        /// <param name="colRepeat">
        /// The col repeat.
        /// </param>
        /// <returns>
        /// The grid data.
        /// </returns>
        /// <remarks>
        /// 获得一个底表的复制因子
        /// 0-09 [开始坐标范围]
        /// 9-21 [复制因子]
        /// 9-10 gWidth := dimGridInfo.ColCount - dimGridInfo.TopLeft; 最大行数
        /// 9-14 gWidth*cntWith        获取复制因子
        /// 
        /// </remarks>
        private com.miletra.grid.GridData CalcGirdData(DimGridInfo dimGridInfo, string lan, int rowRepeat, int colRepeat)
        {
            // Uses the grid stored for the language, falling back to the default grid when there
            // is none. It then has RepeatGrid repeat the block starting at TopLeft and TopTop by
            // colRepeat and rowRepeat.
            com.miletra.grid.GridData gridData = com.miletra.grid.GridData.base64ToGrid(dimGridInfo.GetGridData(lan) ?? dimGridInfo.GridData);
            DimensionGridViewer.RepeatGrid(gridData, dimGridInfo.TopLeft, dimGridInfo.TopTop, colRepeat, rowRepeat);
            return gridData;
        }
        /// <summary>
        /// Adds keys depth-first, each parent before its children; a default domain member adds an
        /// empty string, which becomes an empty key in GetDomainFilter.
        /// </summary>
        private void RecursiveElm(IEnumerable<IDimItemBase> dimItemList, ref List<string> elmList)
        {
            foreach (IDimItemBase item in dimItemList)
            {
                //判断默认维度
                if (item is DomainDimItemImpl && (item as DomainDimItemImpl).IsDefault) elmList.Add(string.Empty);
                else elmList.Add(item.Key);
                RecursiveElm(item.ChildItems, ref elmList);
            }
        }

        /// <summary>
        /// Copies the entity, start time and end time into a new wrapper and returns the unit and
        /// context references through the out parameters.
        /// </summary>
        private XbrlContextWrapper GetContextKeyAndUnitKey(DataRow row, out string entityRef, out string unitKey)
        {
            XbrlContextWrapper step = new XbrlContextWrapper();
            step.EntityId = row[InsDataTable.IdxFieldEntityId].ToString();
            step.BeginTime = row[InsDataTable.IdxFieldStartTime].ToString();
            step.EndTime = row[InsDataTable.IdxFieldEndTime].ToString();

            unitKey= row[InsDataTable.IdxFieldUnitRef].ToString();
            entityRef = row[InsDataTable.IdxFieldContextRef].ToString();
            return step;
        }
        /// <summary>
        /// The check period exists.新的时间是否与老的日期冲突 使用simple方式 实际还有min(old,new) max(old,new)
        /// </summary>
        /// <param name="startTime">
        /// The start time.
        /// </param>
        /// <param name="duringPeriods">
        /// The during periods.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        private bool CheckPeriodExists(string startTime, IEnumerable<XbrlContextWrapper> duringPeriods)
        {
            // Returns true only when startTime lies inside every period by string order, and also
            // when there are none; a single period not containing it returns false. Example: with
            // 2020-01-01 to 2020-12-31 stored, 2021-06-30 gives false and 2020-06-30 gives true.
            foreach (XbrlContextWrapper period in duringPeriods)
            {
                if (!((string.Compare(startTime, period.BeginTime) != -1) && (string.Compare(startTime, period.EndTime) != 1)))
                    return false;

            }
            return true;
        }
    }
}
