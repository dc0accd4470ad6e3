/*
 * Collects mapped cell values into tables keyed by tuple path, links those tables into a
 * parent/child tree, and writes them out as XBRL contexts and facts on two separate writers.
 * AddFixValue and AddFlowValue fill TupleDb tables made of TupleRow cells. WriteToIns then calls
 * BuildDbTree and walks the tree: it opens tuple elements, creates each context once, and writes
 * facts indented by the shared _level counter. The caches passed to SetCache are read while
 * writing, so SetCache must run before WriteToIns; they let contexts and non-tuple facts that were
 * already recorded be skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CaltaFen.XBRL.MappingOcx;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using DataTransForReportE;

namespace CaltaFen.XBRL.DataTransForReportE.Export
{
    /// <summary>
    /// XBRL数据库表
    /// </summary>
    class XbrlDbTable
    {
        private readonly TransSetting _transSetting;
        /// <summary>
        /// Maps a context key (dimension key, start, end) to the id already written. It is shared
        /// through SetCache.
        /// </summary>
        private Dictionary<string, string> _dicContext;
        private readonly Dictionary<string, TupleDb> _table;
        /// <summary>
        /// One builder reused for context ids and fact text. Each use resets it before appending,
        /// so uses must not overlap.
        /// </summary>
        private StringBuilder _stringBuffer;
        /// <summary>
        /// Current tuple nesting depth. WriteTupleFactStart raises it, WriteTupleFactEnd lowers it,
        /// and WriteSpace indents facts one step deeper.
        /// </summary>
        private int _level;
        /// <summary>
        /// Holds context id plus element key for each non-tuple fact already written, so repeats
        /// are skipped.
        /// </summary>
        private HashSet<string> _dicfact;
        private HashSet<string> _dicUnit;
        private readonly string _scheme;
        private readonly string _entityId;
        /// <summary>
        /// Element info by element key, taken from the TransSetting. No context or fact is written
        /// for a key missing here.
        /// </summary>
        private readonly Dictionary<string, ElmInfo> _dicElmInfo;

        public XbrlDbTable(string scheme, string entityId, TransSetting transSetting)
        {
            _scheme = scheme;
            _entityId = entityId;
            _table = new Dictionary<string, TupleDb>();
            _transSetting = transSetting;
            _dicElmInfo = transSetting.ElmInfoDic;
            _stringBuffer = new StringBuilder();
        }

        /// <summary>
        /// 设置上下文、fact、unit信息，用于减少写入文件个数
        /// </summary>
        public void SetCache(Dictionary<string, string> dicContext, HashSet<string> dicFact, HashSet<string> dicUnit)
        {
            // The sets are kept by reference and filled during writing. Sharing them between
            // tables therefore writes each context and non-tuple fact only once across all of
            // them.
            _dicContext = dicContext;
            _dicfact = dicFact;
            _dicUnit = dicUnit;
        }
        public void Clear()
        {
            // Drops only the collected tables; the caches set by SetCache stay.
            _table.Clear();
        }

        public void AddFixValue(string sq, EpMapItem epMap,string value)
        {
            // Fixed values all go into row 0 of the table for the item's tuple key. That table is
            // created with this single row on first use.
            String key = epMap.GetMapKey();
            TupleDb tb;
            if(!_table.TryGetValue(key,out tb))
            {
                tb = new TupleDb(key);
                tb.AddRow(new TupleRow(key));
                _table.Add(key, tb);
            }
            tb.GetRow(0).Add(epMap, sq, value);
        }

        /// <summary>
        /// Flow values go to row idx, after padding the table with empty rows. For example, idx 2
        /// on a new table adds three rows and fills the third. The row index later becomes the flow
        /// index passed to the dimension keys.
        /// </summary>
        public void AddFlowValue(int idx, string sq, EpMapItem epMap , string value)
        {
            String key = epMap.GetMapKey();
            TupleDb tb;
            if (!_table.TryGetValue(key, out tb))
            {
                tb = new TupleDb(key);
                _table.Add(key, tb);
            }
            while (tb.ChildTupleCount < idx + 1)
            {
                tb.AddRow(new TupleRow(key));
            }
            tb.GetRow(idx).Add(epMap, sq, value);
        }

        /// <summary>
        /// Makes each table whose key equals another key plus "-segment" a child of that key, and
        /// returns the tables left as roots. Each pass walks the sorted keys from the end and
        /// attaches a key to its predecessor when the key is that predecessor followed by '-'.
        /// Attached keys drop out and the rest go to the next pass, until a pass attaches nothing.
        /// An empty table gives an empty list.
        /// </summary>
        private List<TupleDb> BuildDbTree()
        {
            List<TupleDb> lstDb = new List<TupleDb>();
            List<string> keys = _table.Keys.ToList();
            keys.Sort();
            List<string> rKeys = new List<string>();
            while (true)
            {
                int cnt = 0;
                for (int i = keys.Count - 1; i >= 0; i--)
                {
                    // The first key has no predecessor and always stays for the next pass.
                    if (i == 0)
                    {
                        rKeys.Add(keys[0]);
                        break;
                    }
                    else
                    {
                        string pKey = keys[i - 1];
                        string sKey = keys[i];
                        //若当前key是以前面的key开头，则为子元素
                        // A key whose own children are still unattached waits for a later pass.
                        bool hasOpenChild = rKeys.Count > 0 && rKeys[rKeys.Count - 1].StartsWith(sKey + "-");
                        // The '-' check stops "A-BC" from counting as a child of "A-B". Example:
                        // with A, A-B, A-B-C and A-B-D, the first pass attaches A-B-C to A-B but
                        // keeps A-B-D, and then keeps A-B as well. The next pass attaches A-B-D to
                        // A-B and A-B to A.
                        if (!hasOpenChild && sKey.StartsWith(pKey) && sKey.Length > pKey.Length && sKey[pKey.Length] == '-')
                        {
                            _table[pKey].AddTupleDb(_table[sKey]);
                            cnt++;
                        }
                        else
                        {
                            rKeys.Add(sKey);
                        }
                    }
                }
                // A pass with no attachment leaves every root in rKeys.
                if (cnt == 0)
                {
                    break;
                }
                keys = rKeys;
                // rKeys was filled from the end, so reversing restores ascending order for the
                // next pass. The roots returned at the end come in descending key order.
                keys.Reverse();
                rKeys = new List<string>();
            }
            foreach (string sKey in rKeys)
            {
                lstDb.Add(_table[sKey]);
            }
            return lstDb;
        }


        public void WriteToIns(StreamWriter swContext, StreamWriter swFact)
        {
            // Builds the tree fresh on each call from the current tables.
            List<TupleDb> lstDb = BuildDbTree();
            WriteToInsSub(swContext, swFact, lstDb);
        }

        /// <summary>
        /// Each row of a table is written as one tuple instance. Its wrapper elements open, and
        /// each cell gets a context and fact with the row number as flow index. All child tables
        /// are then written inside it recursively, and the wrappers close. A table with no rows
        /// writes nothing, not even its children.
        /// </summary>
        public void WriteToInsSub(StreamWriter swContext, StreamWriter swFact,List<TupleDb> tupleDbList)
        {
            foreach (TupleDb tuple in tupleDbList)
            {
                for (int c = 0; c < tuple.ChildRowCount; c++)
                {
                    // The result is true when wrappers were opened, which tells GenFactStr to skip
                    // the duplicate-fact check for facts inside a tuple.
                    bool result = WriteTupleFactStart(swContext, swFact, tuple.GetSubKey());

                    TupleRow row = tuple.GetRow(c);
                    for (int i = 0; i < row.Count; i++)
                    {
                        String contextId;
                        String unitId;
                        // A cell whose element is unknown, or whose dimension key throws
                        // FloatMappingException, gets no fact.
                        if (GetOrCreateContext(swContext, row.GetSq(i), c, row.GetEpMapItem(i), out contextId, out unitId))
                        {
                            WriteFact(swFact, row.GetEpMapItem(i), row.GetValue(i), contextId, unitId, result);
                        }
                    }

                    WriteToInsSub(swContext, swFact, tuple.GetTupleDbList());

                    WriteTupleFactEnd(swFact, tuple.GetSubKey());
                }
            }
        }

        /// <summary>
        /// 写入上下文
        /// </summary>
        private bool GetOrCreateContext(StreamWriter swContext,String sq, int flowIdx, EpMapItem mapInfo , out string contextId, out string unitId)
        {
            contextId = null;
            unitId = null;
            if (string.IsNullOrEmpty(mapInfo.ElmKey))
            {
                return false;
            }
            ElmInfo elmInfo;
            if (!_dicElmInfo.TryGetValue(mapInfo.ElmKey, out elmInfo))
            {

                return false;
            }
            string dimKey = null;
            try
            {
                dimKey = mapInfo.GetDimKey(flowIdx, _transSetting.DefMembers);
            }
            catch(FloatMappingException ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }

            // Default members are left out of dimKey, so a member set to its default shares a
            // context with the no-dimension case. The key holds the worked-out dates, so period
            // strings naming the same period (none, "0", "-1", "-1N") share one context.
            string key = string.Format("{0}-{1}-{2}", dimKey, mapInfo.PeriodStart, mapInfo.PeriodEnd);
            Console.WriteLine(key);

            if (!_dicContext.TryGetValue(key, out contextId))
            {

                // The id is Context_ plus the end date without dashes for an instant, or
                // Context_From_start_To_end for a duration, then an axis and member per dimension,
                // with ':' turned into '_'. For example, end "2017-12-31" with one dimension ns:A
                // / ns:M gives "Context_20171231_ns_Ans_M".
                if (string.IsNullOrEmpty(mapInfo.PeriodStart))
                {
                    _stringBuffer.Length = 0;
                    _stringBuffer.Append("Context_").Append(mapInfo.PeriodEnd.Replace("-", ""));
                    foreach (DimCondition dim in mapInfo.Dims)
                    {
                        _stringBuffer.Append("_").Append(dim.AxisKey).Append(dim.GetMemberKey(flowIdx));
                    }
                }
                else
                {
                    _stringBuffer.Length = 0;
                    _stringBuffer.Append("Context_From_").Append(mapInfo.PeriodStart.Replace("-", ""));
                    _stringBuffer.Append("_To_").Append(mapInfo.PeriodEnd.Replace("-", ""));
                    foreach (DimCondition dim in mapInfo.Dims)
                    {
                        _stringBuffer.Append("_").Append(dim.AxisKey).Append(dim.GetMemberKey(flowIdx));
                    }
                }
                contextId = _stringBuffer.ToString().Replace(":", "_");

                swContext.Write("  <xbrli:context id=\"");
                swContext.Write(contextId);
                swContext.Write("\">\r\n");
                swContext.Write("    <xbrli:entity>\r\n");
                swContext.Write("      <xbrli:identifier scheme=\"");
                swContext.Write(_scheme);
                swContext.Write("\">");
                swContext.Write(_entityId);
                swContext.Write("</xbrli:identifier>\r\n");
                swContext.Write("    </xbrli:entity>\r\n");
                swContext.Write("    <xbrli:period>\r\n");
                // An empty PeriodStart marks an instant context; otherwise start and end dates are
                // written.
                if (string.IsNullOrEmpty(mapInfo.PeriodStart))
                {
                    swContext.Write("      <xbrli:instant>");
                    swContext.Write(mapInfo.PeriodEnd);
                    swContext.Write("</xbrli:instant>\r\n");
                }
                else
                {
                    swContext.Write("      <xbrli:startDate>");
                    swContext.Write(mapInfo.PeriodStart);
                    swContext.Write("</xbrli:startDate>\r\n");
                    swContext.Write("      <xbrli:endDate>");
                    swContext.Write(mapInfo.PeriodEnd);
                    swContext.Write("</xbrli:endDate>\r\n");
                }
                swContext.Write("    </xbrli:period>\r\n");
                // Only dimensions not set to a default member are written. The scenario element is
                // opened at the first such dimension, so a context whose dimensions are all
                // default has no scenario.
                if (mapInfo.Dims.Count > 0)
                {
                    bool started = false;

                    foreach (DimCondition dim in mapInfo.Dims)
                    {
                        if (!_transSetting.DefMembers.Contains(dim.GetKey(flowIdx)))
                        {
                            if (!started)
                            {
                                swContext.Write("    <xbrli:scenario>\r\n");
                                started = true;
                            }
                            swContext.Write("      <xbrldi:explicitMember dimension=\"");
                            swContext.Write(dim.AxisKey);
                            swContext.Write("\">");
                            swContext.Write(dim.GetMemberKey(flowIdx));
                            swContext.Write("</xbrldi:explicitMember>\r\n");
                        }

                    }
                    if (started)
                    {
                        swContext.Write("    </xbrli:scenario>\r\n");
                    }
                }
                swContext.Write("  </xbrli:context>\r\n");
                // Recorded after writing, so later cells with the same key reuse this id.
                _dicContext.Add(key, contextId);
            }
            // The unit id is looked up on every successful call, even for facts later written as
            // text without unitRef.
            unitId = GetUnitId(mapInfo.Unit);
            return true;
        }

        private string GetUnitId(string unit)
        {
            return _transSetting.GetUnit(unit);
        }


        /// <summary>
        /// Writes the fact text at the current indent. Null or empty text, from a repeated fact or
        /// a blank text value, writes nothing.
        /// </summary>
        private void WriteFact(StreamWriter swFact, EpMapItem mapItem, string value, string contextId, string unitId , bool isTuple)
        {
            string factXml = GenFactStr(mapItem,  value, contextId, unitId, isTuple);            
            if (!string.IsNullOrEmpty(factXml))
            {
                WriteSpace(swFact);
                swFact.Write(factXml);
            }
        }

        private void WriteFactTupleCd(StreamWriter swContext, StreamWriter swFact, string elmKey, string elmValue)
        {
            WriteSpace(swFact);
            swFact.Write(GenTupeConditionFactStr(swContext, elmKey, elmValue));
        }


        /// <summary>
        /// Outside a tuple, a fact whose context id plus element key was already written returns
        /// null. Inside tuples the check is skipped, so each repeated instance keeps its fact.
        /// </summary>
        private string GenFactStr(EpMapItem mapItem,  string value, string contextId, string unitId, bool isTuple)
        {
            if (!isTuple)
            {
                if (_dicfact.Contains(contextId + mapItem.ElmKey))
                {
                    return null;
                }
                _dicfact.Add(contextId + mapItem.ElmKey);
            }
            _stringBuffer.Clear();
            var elmInfo = _dicElmInfo[mapItem.ElmKey];
            // DecimalLen holds SYS_ELM's format: 0 marks a numeric element, which needs unitRef and
            // decimals. Dates (2) and other elements (-1) are written as text.
            if (elmInfo.DecimalLen == 0)
            {
                // Decimals come from the item's DotLen, or else from the element's DecimalLen,
                // which is 0 on this branch. Text that does not parse gives 0. With 0 decimals,
                // "12.7" is cut to "12" before FixFactNumValue formats it.
                string strDecimal = mapItem.DotLen ?? elmInfo.DecimalLen.ToString();
                int decimals;
                if(!int.TryParse(strDecimal,out decimals))
                {
                    decimals = 0;
                }
                if (decimals == 0 && value.Contains("."))
                {
                    value = value.Split('.')[0];
                }

                _stringBuffer.Append("<");
                _stringBuffer.Append(mapItem.ElmKey);
                _stringBuffer.Append(" contextRef=\"");
                _stringBuffer.Append(contextId);
                _stringBuffer.Append("\" unitRef=\"");
                _stringBuffer.Append(unitId);
                _stringBuffer.Append("\" decimals=\"");
                _stringBuffer.Append(decimals);                
                _stringBuffer.Append("\">");
                _stringBuffer.Append(_transSetting.FixFactNumValue(elmInfo.Type, value, decimals));
                _stringBuffer.Append("</");
                _stringBuffer.Append(mapItem.ElmKey);
                _stringBuffer.Append(">\r\n");
                // Records each unit id used by a numeric fact in the shared set.
                if (!_dicUnit.Contains(unitId))
                {
                    _dicUnit.Add(unitId);
                }
                
            }
            else if (!string.IsNullOrEmpty(value))
            {
                // A text fact is written only when both the raw value and the value returned by
                // FixFactStrValue are non-empty. Otherwise the emptied buffer is returned.
                string strValue = _transSetting.FixFactStrValue(_dicElmInfo[mapItem.ElmKey].Type, value);
                if (!string.IsNullOrEmpty(strValue))
                {
                    _stringBuffer.Append("<");
                    _stringBuffer.Append(mapItem.ElmKey);
                    _stringBuffer.Append(" contextRef=\"");
                    _stringBuffer.Append(contextId);
                    _stringBuffer.Append("\">");
                    _stringBuffer.Append(strValue);
                    _stringBuffer.Append("</");
                    _stringBuffer.Append(mapItem.ElmKey);
                    _stringBuffer.Append(">\r\n");
                }
            }
            return _stringBuffer.ToString();
        }


        /// <summary>
        /// Writes a tuple condition as a plain text fact in a context built from the report period
        /// alone, and creates that context on first use. It returns the fact text, or null for an
        /// empty or unknown element key.
        /// </summary>
        private string GenTupeConditionFactStr(StreamWriter swContext, string elmKey, string elmValue)
        {
            if (string.IsNullOrEmpty(elmKey))
            {
                return null;
            }
            ElmInfo elmInfo;
            if (!_dicElmInfo.TryGetValue(elmKey, out elmInfo))
            {

                return null;
            }
            string periodStart, periodEnd;
            // The period comes from FormMapItem.GetPeriod with the first task type and the report
            // date. The flag passed is true when the element's PeriodType is 2.
            FormMapItem.GetPeriod(elmInfo.PeriodType == 2, null, _transSetting.TaskType[0], _transSetting.DateTime, out periodStart, out periodEnd);
            // Tuple condition facts use a context with no dimensions in the report period, so
            // they share a key with dimensionless mapped facts of the same period.
            string key = string.Format("{0}-{1}-{2}", null, periodStart, periodEnd);
            Console.WriteLine(key);
            String contextId;
            if (!_dicContext.TryGetValue(key, out contextId))
            {

                // The id follows the same scheme as GetOrCreateContext, without any dimension
                // part.
                if (string.IsNullOrEmpty(periodStart))
                {
                    _stringBuffer.Length = 0;
                    _stringBuffer.Append("Context_").Append(periodEnd.Replace("-", ""));
                }
                else
                {
                    _stringBuffer.Length = 0;
                    _stringBuffer.Append("Context_From_").Append(periodStart.Replace("-", ""));
                    _stringBuffer.Append("_To_").Append(periodEnd.Replace("-", ""));
                }
                contextId = _stringBuffer.ToString().Replace(":", "_");

                swContext.Write("  <xbrli:context id=\"");
                swContext.Write(contextId);
                swContext.Write("\">\r\n");
                swContext.Write("    <xbrli:entity>\r\n");
                swContext.Write("      <xbrli:identifier scheme=\"");
                swContext.Write(_scheme);
                swContext.Write("\">");
                swContext.Write(_entityId);
                swContext.Write("</xbrli:identifier>\r\n");
                swContext.Write("    </xbrli:entity>\r\n");
                swContext.Write("    <xbrli:period>\r\n");
                if (string.IsNullOrEmpty(periodStart))
                {
                    swContext.Write("      <xbrli:instant>");
                    swContext.Write(periodEnd);
                    swContext.Write("</xbrli:instant>\r\n");
                }
                else
                {
                    swContext.Write("      <xbrli:startDate>");
                    swContext.Write(periodStart);
                    swContext.Write("</xbrli:startDate>\r\n");
                    swContext.Write("      <xbrli:endDate>");
                    swContext.Write(periodEnd);
                    swContext.Write("</xbrli:endDate>\r\n");
                }
                swContext.Write("    </xbrli:period>\r\n");
                swContext.Write("  </xbrli:context>\r\n");
                _dicContext.Add(key, contextId);
            }


            _stringBuffer.Clear();
            _stringBuffer.Append("<");
            _stringBuffer.Append(elmKey);
            _stringBuffer.Append(" contextRef=\"");
            _stringBuffer.Append(contextId);
            _stringBuffer.Append("\">");
            _stringBuffer.Append(_transSetting.FixFactStrValue(elmInfo.Type, elmValue));
            _stringBuffer.Append("</");
            _stringBuffer.Append(elmKey);
            _stringBuffer.Append(">\r\n");
            return _stringBuffer.ToString();
        }
  
        /// <summary>
        /// Indents one step deeper than the open tuple level, so facts sit inside the innermost
        /// wrapper.
        /// </summary>
        private void WriteSpace(StreamWriter swFact)
        {
            int level = _level + 1;
            while (level-- > 0)
            {
                swFact.Write("  ");
            }
        }

        /// <summary>
        /// Each '-'-separated segment of the key opens one nested element, named by the part before
        /// the first '`'. The remaining '`'-separated parts are element/value pairs, written as
        /// condition facts just inside it. For example, "T`c`1-S" opens T, writes fact c with value
        /// 1, then opens S. Returns false for "def", so no wrapper is written and duplicate checks
        /// stay on.
        /// </summary>
        private bool WriteTupleFactStart(StreamWriter swContext, StreamWriter swFact, String tupleKey)
        {
            if (tupleKey == "def")
            {
                return false;
            }
            string[] keys = tupleKey.Split('-');

            foreach (string key in keys)
            {
                string[] subkeys = key.Split('`');
                _level++;
                int level = _level;
                while (level-- > 0)
                {
                    swFact.Write("  ");
                }
                swFact.Write("<");
                swFact.Write(subkeys[0]);
                swFact.Write(">\r\n");
                if (subkeys.Length > 1)
                {
                    for (int i = 1; i < subkeys.Length; i+=2)
                    {
                        WriteFactTupleCd(swContext, swFact, subkeys[i], subkeys[i+1]);
                    }                    
                }
            }
            return true;
        }

        /// <summary>
        /// Closes the segments in reverse order. After lowering _level it writes _level + 1 indent
        /// steps, matching the indent of the start tag.
        /// </summary>
        private void WriteTupleFactEnd(StreamWriter swFact, String tupleKey)
        {
            if (tupleKey == "def")
            {
                return;
            }
            String[] keys = tupleKey.Split('-');
            for (int i = keys.Length - 1; i >= 0; i--)
            {
                _level--;
                int level = _level;
                while (level-- >= 0)
                {
                    swFact.Write("  ");
                }
                swFact.Write("</");
                swFact.Write(keys[i].Split('`')[0]);
                swFact.Write(">\r\n");
            }
        }

        /// <summary>
        /// 写入特例报备及修改计划
        /// </summary>
        public void WriteBlob(StreamWriter swContext, StreamWriter swFact, string sq, EpMapItem mapInfo, string strValue)
        {
            // Writes one fact outside any tuple, with flow index 0 for dimension members and the
            // usual duplicate check.
            string contextId,unitId;
            if(! GetOrCreateContext(swContext, sq,0, mapInfo, out contextId, out unitId))
            {
                return;
            }
            WriteFact(swFact, mapInfo, strValue, contextId, unitId,false);
        }
    }

    /// <summary>
    /// Tuple表
    /// </summary>
    class TupleDb {

        /// <summary>
        /// A table holds the rows for one tuple key plus the child tables that BuildDbTree
        /// attaches.
        /// </summary>
        public TupleDb(String mapKey)
        {
            MapKey = mapKey;
            _childTupleDbList = new List<TupleDb>();
            _childList = new List<TupleRow>();
        }

        public String MapKey { get; private set; }

        private string _subKey;
        /// <summary>
        /// For a child table, strips the parent's key and the joining '-', so nested writing opens
        /// only the new segments. For example, parent "T`c`1" and child "T`c`1-S" give "S". Root
        /// tables use the whole key, and the result is cached.
        /// </summary>
        public string GetSubKey()
        {
            if (string.IsNullOrEmpty(_subKey))
            {
                if(Parent == null)
                {
                    _subKey = MapKey;
                }
                else
                {
                    _subKey = MapKey.Substring(Parent.MapKey.Length + 1);
                }
            }
            return _subKey;
        }

        public TupleDb Parent { get; private set; }
        private readonly List<TupleRow> _childList;
        private readonly List<TupleDb> _childTupleDbList;

        public int ChildTupleCount
        {
            get
            {
                return _childList.Count;
            }
        }

        public int ChildRowCount
        {
            get
            {
                return _childList.Count;
            }
        }

        public void AddRow(TupleRow tupleRow)
        {
            _childList.Add(tupleRow);
        }

        /// <summary>
        /// Also sets the child's Parent, which GetSubKey reads. Attaching has to happen before
        /// GetSubKey is first called, since its result is cached.
        /// </summary>
        public void AddTupleDb(TupleDb tupleDb)
        {
            _childTupleDbList.Add(tupleDb);
            tupleDb.Parent = this;
        }

        public TupleRow GetRow(int idx)
        {
            return _childList[idx];
        }

        public TupleDb GetTupleDb(int idx)
        {
            return _childTupleDbList[idx];
        }

        public List<TupleDb> GetTupleDbList()
        {
            return _childTupleDbList;
        }
    }

    /// <summary>
    /// 每行记录，比如 锁定--是-否-合计，则是根据行否决
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    class TupleRow : List<TupleRow>
    {
        public TupleRow(String key)
        {
            Key = key;
            _dic = new Dictionary<string, int>();
            _epMapItems = new List<EpMapItem>();
            _sqList = new List<string>();
            _valueList = new List<string>();
        }
        public String Key { get; private set; }//当前的mapKey

        /// <summary>
        /// Maps a cell key to its index in the three parallel lists below, which grow together.
        /// </summary>
        private readonly Dictionary<string, int> _dic;
        private readonly List<EpMapItem> _epMapItems;
        private readonly List<String> _sqList;
        private readonly List<String> _valueList;

        /// <summary>
        /// Cells are keyed by element and dimension key plus PeriodEnd. A repeat keeps the first sq
        /// and map item but replaces the value, so the last value wins.
        /// </summary>
        public void Add(EpMapItem epMap, string sq, string value)
        {
            string key = epMap.GetKey(true) + epMap.PeriodEnd;

            int idx;
            if(_dic.TryGetValue(key,out idx))
            {
                _valueList[idx] = value;
            }
            else
            {
                _sqList.Add(sq);
                _valueList.Add(value);
                _epMapItems.Add(epMap);
                _dic.Add(key, _valueList.Count - 1);
            }
        }
        /// <summary>
        /// Number of cells in the row, hiding the base list's Count.
        /// </summary>
        public new int Count
        {
            get
            {
                return _valueList.Count;
            }
        }

        public EpMapItem GetEpMapItem(int idx)
        {
            return _epMapItems[idx];
        }

        public string GetValue(int idx)
        {
            return _valueList[idx];
        }

        public string GetSq(int idx)
        {
            return _sqList[idx];
        }
    }

    /// <summary>
    /// 单元格值
    /// </summary>
    class CellValue
    {
        public EpMapItem EpMapInfo { get; set; }
        public int FlowIdx { get; set; }
        public String Value { get; set; }
    }
}
