/*
 * Holds one form's mapping from data-file columns to indicator codes, loaded from an xml node. A
 * "unitcat" node becomes form FMDM and maps its own children. Any other node maps its basetable
 * child and turns each subtable into a child FormMapItem with the same FormCode. LoadMaps fills
 * three views: column to code, code to its columns, and the ordered pairs, all with zero-based
 * columns. GetMapInfoAndValid parses a column's code into an EpMapItem on first use. It keeps the
 * item only if every referenced element is in the element dictionary, after GetPeriod has filled
 * its start and end. GetSubForm looks up a child by SubCode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CaltaFen.XBRL.DataTransForReportE.Export;
using CaltaFen.XBRL.MappingOcx;

namespace DataTransForReportE
{
    /// <summary>
    /// 报表定义对象
    /// </summary>
    internal class FormMapItem
    {
        /// <summary>
        /// 指标映射关系集合<列序号--指标代码>
        /// </summary>
        private Dictionary<int, string> _dicCol2Map;

        /// <summary>
        /// 反向指标映射关系集合<指标代码--布置列序号集合>
        /// </summary>
        private Dictionary<string, List<int>> _dicMap2Col;

        /// <summary>
        /// 指标映射对象缓存<列序号--对象>
        /// </summary>
        private Dictionary<int, EpMapItem> _dicMapInfo;

        /// <summary>
        /// 指标排序集合<列序号--指标代码>
        /// </summary>
        private List<KeyValuePair<int, string>> _maps;

        /// <summary>
        /// 子表集合
        /// </summary>
        private List<FormMapItem> _childForms;

        /// <summary>
        /// 子表对象构造
        /// </summary>
        public FormMapItem()
        {
            // Every collection is created here, so the properties and lookups never meet a null
            // collection.
            _dicCol2Map = new Dictionary<int, string>();
            _dicMap2Col = new Dictionary<string, List<int>>();
            _maps = new List<KeyValuePair<int, string>>();
            _dicMapInfo = new Dictionary<int, EpMapItem>();
            _childForms = new List<FormMapItem>();
        }

        /// <summary>
        /// 获取或设置子表代码
        /// </summary>
        public string SubCode { get; set; }

        /// <summary>
        /// 获取或设置数据文件名
        /// </summary>
        public string DataFileName { get; set; }

        /// <summary>
        /// 指标映射的列数量
        /// </summary>
        public int MapColCount
        {
            get
            {
                if (_dicCol2Map != null)
                {
                    return _dicCol2Map.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// 最大列号
        /// </summary>
        public int MaxColIdx { get; private set; }

        /// <summary>
        /// 映射的列集合
        /// </summary>
        public IEnumerable<int> Cols
        {
            get
            {
                return _dicCol2Map.Keys;
            }
        }

        #region Methods

        /// <summary>
        /// [xml]载入类型、代码、数据文件以及列映射关系
        /// </summary>
        /// <param name="formMapNode"></param>
        public void LoadFrom(XmlNode formMapNode, Dictionary<string, ElmInfo> elmInfoDic)
        {
            XmlNode mapNode;

            //明细表
            if (formMapNode.Name == "unitcat")
            {
                // A "unitcat" node carries its code, datafile and column maps on itself, under the
                // fixed form code FMDM.
                FormCode = "FMDM";
                SubCode = XmlUtil.ReadAttr(formMapNode, "code", null);
                DataFileName = XmlUtil.ReadAttr(formMapNode, "datafile", null);
                mapNode = formMapNode;
                
                LoadMaps(mapNode);
            }
            else//非明细表
            {
                FormCode = XmlUtil.ReadAttr(formMapNode, "code", null);
                // The basetable is optional; without it the base form keeps zero mapped columns,
                // so DoExport skips its data, while the subtables below still load.
                mapNode = formMapNode.SelectSingleNode("basetable");

                if (mapNode != null)
                {
                    SubCode = XmlUtil.ReadAttr(mapNode, "code", null);
                    DataFileName = XmlUtil.ReadAttr(mapNode, "datafile", null);

                    LoadMaps(mapNode);
                }
                XmlNodeList subTables = formMapNode.SelectNodes("subtable");
                foreach (XmlNode subMapNode in subTables)
                {
                    FormMapItem sub = new FormMapItem();
                    // A subtable shares the parent's FormCode and is told apart only by its own
                    // SubCode.
                    sub.FormCode = this.FormCode;
                    sub.SubCode = XmlUtil.ReadAttr(subMapNode, "code", null);
                    sub.DataFileName = XmlUtil.ReadAttr(subMapNode, "datafile", null);
                    sub.LoadMaps(subMapNode);
                    _childForms.Add(sub);
                }
            }
        }

        /// <summary>
        /// [xml]载入列映射关系
        /// </summary>
        /// <param name="pNode"></param>
        private void LoadMaps(XmlNode pNode)
        {
            List<int> colIdxList;
            foreach (XmlNode node in pNode.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    string colIdxStr = XmlUtil.ReadAttr(node, "index", null);
                    int colIdx;
                    // A missing or non-numeric index, or an empty code, leaves the element out of
                    // every map.
                    if (int.TryParse(colIdxStr, out colIdx))
                    {
                        // The xml index counts from 1, so index="3" is stored as column 2.
                        colIdx--;
                        string code = XmlUtil.ReadAttr(node, "code", null);
                        if(!string.IsNullOrEmpty(code))
                        {
                            // Dictionary.Add throws if two elements in one node give the same
                            // index; one code may still map to several columns through the reverse
                            // map.
                            _dicCol2Map.Add(colIdx, code);

                            if (!_dicMap2Col.TryGetValue(code, out colIdxList))
                            {
                                colIdxList = new List<int>();
                                _dicMap2Col.Add(code, colIdxList);
                            }
                            colIdxList.Add(colIdx);
                            // _maps keeps the xml order, which Maps exposes.
                            _maps.Add(new KeyValuePair<int, string>(colIdx, code));
                        }
                    }
                }
            }


            // The scan starts at 0, so an empty map and a map whose only column is 0 both give
            // MaxColIdx 0.
            int maxColIdx = 0;
            foreach (int key in _dicCol2Map.Keys)
            {
                if (maxColIdx < key)
                {
                    maxColIdx = key;
                }
            }
            MaxColIdx = maxColIdx;
        }
        #endregion
        #region Properties
        /// <summary>
        /// 明细表
        /// </summary>
        public bool IsBlobForm { get; set; }

        /// <summary>
        /// 报表代码
        /// </summary>
        public string FormCode { get; set; }

        /// <summary>
        /// 填报范围
        /// </summary>
        public string Unitcount { get; set; }

        /// <summary>
        /// 指标映射关系集合<列号--指标代码>(排序的)
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> Maps { get { return _maps; } }
        /// <summary>
        /// 子表集合
        /// </summary>
        public List<FormMapItem> SubForms { get { return _childForms; } }

        /// <summary>
        /// 明细表标签名
        /// </summary>
        public string BlobElm { get; set; }

        #endregion

        #region Public Method

        /// <summary>
        /// 获取列序号集合
        /// </summary>
        /// <param name="zbCode"></param>
        /// <returns></returns>
        public List<int> GetColIdx(string zbCode)
        {
            List<int> colList;
            // The returned list is the stored one, not a copy, and null comes back for an unknown
            // code, so callers must check it before indexing.
            if (_dicMap2Col.TryGetValue(zbCode, out colList))
            {
                return colList;
            }
            return null;
        }

        /// <summary>
        /// 获取指标信息
        /// </summary>
        /// <param name="colIdx"></param>
        /// <returns></returns>
        public EpMapItem GetMapInfoAndValid(int colIdx, Dictionary<string, ElmInfo> elmInfoDic, char tskPeriodType, DateTime dateTime)
        {
            EpMapItem epMap;
            // A cached item keeps the periods computed on the first successful call, so later
            // calls with another period type or date get the first result.
            if (_dicMapInfo.TryGetValue(colIdx, out epMap))
            {
                return epMap;
            }
            string mapStr;
            // A column with no mapping gives null without parsing anything.
            if (!_dicCol2Map.TryGetValue(colIdx, out mapStr))
            {
                return null;
            }

            epMap = new EpMapItem();
            epMap.FromStr(mapStr);

            // Only items that pass the check are cached, so an invalid column is parsed and
            // checked again on every call.
            if (CheckValid(epMap, elmInfoDic, tskPeriodType, dateTime))
            {
                _dicMapInfo.Add(colIdx, epMap);

                return epMap;
            }
            return null;
        }

        #endregion

        #region private method

        /// <summary>
        /// 校验指标关联的xbrl元素并计算时期信息
        /// </summary>
        /// <param name="epMap"></param>
        /// <returns></returns>
        private bool CheckValid(EpMapItem epMap, Dictionary<string, ElmInfo> elmInfoDic, char periodType, DateTime dateTime)
        {
            ElmInfo elmInfo = null;
            // The mapping fails when it names no element or an element missing from the
            // dictionary.
            if (string.IsNullOrEmpty(epMap.ElmKey) || !elmInfoDic.TryGetValue(epMap.ElmKey, out elmInfo))
            {
                return false;
            }
            if (epMap.TupleCondtions.Count > 0)
            {
                foreach (TupleConditionEx item in epMap.TupleCondtions)
                {
                    if (!elmInfoDic.ContainsKey(item.TupleKey))
                    {
                        return false;
                    }
                    // For each tuple condition, both the tuple key and the first entry of every
                    // listed element must be known.
                    for (int i = 0; i < item.ElmCount; i++)
                    {
                        if (!elmInfoDic.ContainsKey(item.GetElm(i)[0]))
                        {
                            return false;
                        }
                    }
                }
            }
            if (epMap.Dims.Count > 0)
            {
                foreach (DimCondition item in epMap.Dims)
                {
                    if (!elmInfoDic.ContainsKey(item.AxisKey))
                    {
                        return false;
                    }
                    // Members are checked from index 1 on; index 0 is not looked up here.
                    for (int i = 1; i < item.MemberCount; i++)
                    {
                        if (!elmInfoDic.ContainsKey(item.GetMemberKey(i)))
                        {
                            return false;
                        }
                    }
                }
            }
            if (elmInfo != null)
            {
                //计算时间段
                bool isInstant = elmInfo.PeriodType == 2;
                string startPeriod;
                string endPeriod;
                GetPeriod(isInstant, epMap.PeriodStr, periodType, dateTime, out startPeriod, out endPeriod);
                epMap.PeriodStart = startPeriod;
                epMap.PeriodEnd = endPeriod;
            }
            return true;
        }

        /// <summary>
        /// 计算相对时期信息
        /// </summary>
        /// <param name="isInstant"></param>
        /// <param name="period"></param>
        /// <param name="tskPeriodType"></param>
        /// <param name="dateTime"></param>
        /// <param name="startPeriod"></param>
        /// <param name="endPeriod"></param>
        public static void GetPeriod(bool isInstant, string period, char tskPeriodType, DateTime dateTime, out string startPeriod, out string endPeriod)
        {
            startPeriod = null;
            // The period is a signed number with an optional unit letter, e.g. "-1Y" gives offset 1
            // and sign -1.
            bool hasSunFix = !string.IsNullOrEmpty(period) && period.StartsWith("-");
            int sign = hasSunFix ? -1 : 1;
            int offset = 0;
            if (!string.IsNullOrEmpty(period))
            {
                //去除年月日单位
                string vStr = char.IsLetter(period[period.Length - 1]) ? period.Substring(0, period.Length - 1) : period;
                offset = int.Parse(hasSunFix ? vStr.Substring(1) : vStr);
            }
            // This initial value is overwritten in every case that returns.
            DateTime tempTime = DateTime.Now;
            #region 计算年度下的时点和时段
            switch (tskPeriodType)
            {
                // 'N' moves whole years; a duration then starts one day after the same day a year
                // earlier, so an end on 31 December gives a start on 1 January of that year.
                case 'N':
                    {
                        //计算偏移
                        tempTime = dateTime.AddYears(offset * sign);
                        // The "yyy" format prints at least three year digits, so four-digit years
                        // print in full.
                        endPeriod = tempTime.ToString("yyy-MM-dd");
                        if (!isInstant)
                        {
                            startPeriod = tempTime.AddYears(-1).AddDays(1).ToString("yyy-MM-dd");
                        }
                        break;
                    }
                // 'Y' moves by months, and a duration covers the one month ending at the end date.
                case 'Y':
                    {
                        //计算偏移
                        tempTime = dateTime.AddMonths(offset * sign);
                        endPeriod = tempTime.ToString("yyy-MM-dd");
                        if (!isInstant)
                        {
                            startPeriod = tempTime.AddMonths(-1).AddDays(1).ToString("yyy-MM-dd");
                        }
                        break;
                    }
                // 'J' moves by quarters of three months each, and a duration covers the three
                // months ending at the end date.
                case 'J':
                    {
                        //计算偏移
                        tempTime = dateTime.AddMonths(offset * 3 * sign);
                        endPeriod = tempTime.ToString("yyy-MM-dd");
                        if (!isInstant)
                        {
                            startPeriod = tempTime.AddMonths(-3).AddDays(1).ToString("yyy-MM-dd");
                        }
                        break;
                    }
                default:
                    // Any other period type throws, so no endPeriod is ever returned for it.
                    throw new NotImplementedException();
            }

            #endregion
        }
        #endregion

        #region 

        public FormMapItem GetSubForm(string subFormCode)
        {
            // The comparison is case-sensitive, the first matching child is returned, and null
            // comes back when none matches.
            foreach (FormMapItem item in SubForms)
            {
                if (item.SubCode.Equals(subFormCode))
                {
                    return item;
                }
            }
            return null;
        }
        #endregion
    }
}
