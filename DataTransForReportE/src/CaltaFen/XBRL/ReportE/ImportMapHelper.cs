/*
 * Indexes mapping items by a key built from element, non-default dimension members, tuple
 * conditions and normalized period, so imported facts can be routed to forms and column positions.
 * AddMap must be called for every mapping before lookups, because FindCol rebuilds the same key
 * shape from an imported fact and reads the form codes and mapping items stored under it.
 * TupleCdFinder registers the tuple-condition chains seen in mappings and, during import, walks a
 * buffer's parent chain to find the registered chain it satisfies, recording each level's match in
 * a caller's list. It also hands out running indexes per chain, reset by ClearIdx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaltaFen.XBRL.DataTransForReportE.Export;
using CaltaFen.XBRL.DataTransForReportE;
using DataTransForReportE;
using CaltaFen.XBRL.MappingOcx;
using CaltaFen.XBRL.DataTransForReportE.Import;

namespace CaltaFen.XBRL.ReportE
{
    internal class ImportMapHelper
    {
        /// <summary>
        /// Mapping items per map key; _dicFormCode holds a form code for each of these items in the
        /// same order, as AddMap adds to both together.
        /// </summary>
        private readonly Dictionary<string, List<EpMapItem>> _dicMapInfo;
        /// <summary>
        /// First mapping index seen for each floating dimension-member combination.
        /// </summary>
        private readonly Dictionary<string, int> _dicFloatDimIdx;
        private readonly TransSetting _transSetting;
        readonly Dictionary<string, List<string>> _dicFormCode;
        readonly Dictionary<string, List<string>> _dicColList;
        readonly Dictionary<string, string> _dicBlob;
        /// <summary>
        /// Set once CreateBlobDic has run, so the blob lookup is built lazily on the first
        /// GetZipFileName call.
        /// </summary>
        bool _dicCreated;
        StringBuilder _strBuffer;


        readonly Dictionary<string, List<Dictionary<string, string>[]>> _dicTupleCd;
        TupleCdFinder _tupleCdFinder;
        public ImportMapHelper(TransSetting transSetting)
        {
            this._transSetting = transSetting;
            _dicFormCode = new Dictionary<string, List<string>>();
            _dicMapInfo = new Dictionary<string, List<EpMapItem>>();
            _dicBlob = new Dictionary<string, string>();
            _strBuffer = new StringBuilder();
            _dicTupleCd = new Dictionary<string, List<Dictionary<string, string>[]>>();
            _tupleCdFinder = new TupleCdFinder();
            _dicFloatDimIdx = new Dictionary<string, int>();
        }

        /// <summary>
        /// Maps the blob element of each blob form to its form code; two forms with the same blob
        /// element make Dictionary.Add throw.
        /// </summary>
        private void CreateBlobDic()
        {
            foreach (FormMapItem item in _transSetting.FormList)
            {
                if (item.IsBlobForm)
                {
                    _dicBlob.Add(item.BlobElm, item.FormCode);
                }
            }
            _dicCreated = true;
        }

        /// <summary>
        /// Returns "{dwzdm}-{formCode}.zip" for a blob element, e.g. dwzdm "A1" and form "F3" give
        /// "A1-F3.zip"; formCode stays null and null is returned for an empty or unknown element.
        /// </summary>
        public string GetZipFileName(string dwzdm, string elmKey, out string formCode)
        {
            if (!_dicCreated)
            {
                CreateBlobDic();
            }
            formCode = null;
            if (!string.IsNullOrEmpty(elmKey) && _dicBlob.TryGetValue(elmKey, out formCode))
            {
                return string.Format("{0}-{1}.zip", dwzdm, _dicBlob[elmKey]);
            }
            return null;
        }


        /// <summary>
        /// Keys the mapping as element, then ";"-joined dimension members, tuple conditions and
        /// period, each part only when present, and stores the mapping and its form code under that
        /// key. idx selects which member each dimension condition contributes.
        /// </summary>
        public void AddMap(string formCode, EpMapItem mapInfo, int idx)
        {
            #region 取得浮动表idx

            bool isFloatDim = false;
            _strBuffer.Clear();
            if (mapInfo.Dims.Count > 0)
            {
                foreach (DimCondition dimCondition in mapInfo.Dims)
                {
                    // A dimension with more than one member marks the mapping as a floating table.
                    if (dimCondition.MemberCount > 1)
                    {
                        isFloatDim = true;
                    }
                    string memberCd = dimCondition.GetKey(idx);
                    // Default members are left out of the key, so facts carrying only default
                    // members match the bare element key.
                    if (!_transSetting.DefMembers.Contains(memberCd))
                    {
                        _strBuffer.Append(";").Append(memberCd);
                    }
                }

            }
            string dimKey = _strBuffer.ToString();
            string dimCd = dimKey.Trim(';');
            // Only the first idx seen for a floating member combination is kept; later mappings
            // with the same combination do not replace it.
            if (isFloatDim && !(string.IsNullOrEmpty(dimCd) || _dicFloatDimIdx.ContainsKey(dimCd)))
            {
                _dicFloatDimIdx.Add(dimCd, idx);
            }
            #endregion

            _strBuffer.Clear();
            _strBuffer.Append(mapInfo.ElmKey);
            if (!string.IsNullOrEmpty(dimCd))
            {
                _strBuffer.Append(";").Append(dimCd);
            }
            if (mapInfo.TupleCondtions.Count > 0)
            {
                foreach (TupleConditionEx c in mapInfo.TupleCondtions)
                {
                    _strBuffer.Append(";").Append(c.ToStr());
                }
                // The conditions are also registered with the finder so imported tuple chains can
                // later be matched against them.
                _tupleCdFinder.Add(mapInfo.TupleCondtions);
            }
            // The period is keyed as the importer's context reader writes it: a signed offset in
            // the task's unit ("-1N"), none for the report period. The mapping may write "-1",
            // "-1N" or "0", as the exporter accepts all of them.
            string period = mapInfo.PeriodStr;
            int offset;
            if (!string.IsNullOrEmpty(period) &&
                int.TryParse(char.IsLetter(period[period.Length - 1]) ? period.Substring(0, period.Length - 1) : period, out offset))
            {
                // Non-numeric periods keep their text. For a numeric offset, e.g. "-1" with a task
                // type starting with "Y", the key part becomes "-1Y"; "0" becomes null and adds
                // nothing to the key.
                period = offset == 0 ? null : offset + _transSetting.TaskType.Substring(0, 1);
            }
            if (!string.IsNullOrEmpty(period))
            {
                _strBuffer.Append(";").Append(period);
            }
            string mapKey = _strBuffer.ToString();

            List<EpMapItem> foundList;
            if (!_dicMapInfo.TryGetValue(mapKey, out foundList))
            {
                foundList = new List<EpMapItem>();
                _dicMapInfo.Add(mapKey, foundList);
            }
            // Several mappings may share a key; they and their form codes accumulate in parallel
            // lists.
            foundList.Add(mapInfo);

            List<string> foundFormCodeList;
            if (!_dicFormCode.TryGetValue(mapKey, out foundFormCodeList))
            {
                foundFormCodeList = new List<string>();
                _dicFormCode.Add(mapKey, foundFormCodeList);
            }
            foundFormCodeList.Add(formCode);
        }



        /// <summary>
        /// 通过特征值,得到浮动表维的idx
        /// </summary>
        public int GetFloatIdxByDim(string dimStr)
        {
            int idx;
            // Returns 0 when the dimension string is empty or was never recorded as floating.
            if (!string.IsNullOrEmpty(dimStr) && _dicFloatDimIdx.TryGetValue(dimStr, out idx))
            {
                return idx;
            }
            return 0;
        }

        /// <summary>
        /// Returns the current running index for a registered condition chain and advances it; an
        /// unregistered chain makes the dictionary indexer throw.
        /// </summary>
        public int CreateIdx(string cdStr)
        {
            return _tupleCdFinder.CreateIdx(cdStr);
        }

        public void ClearIdx()
        {
            _tupleCdFinder.ClearIdx();
        }

        public bool FindCd(int tupleCount, ref List<string> tupleCdList, int idxValidCd, TupleDataSetBuffer tupleDataSetBuffer, out string cdStr)
        {
            return _tupleCdFinder.FindCd(tupleCount, ref tupleCdList, idxValidCd, tupleDataSetBuffer, out cdStr);
        }

        internal ElmInfo GetElmInfo(string elmId)
        {
            ElmInfo found;
            if (_transSetting.ElmInfoDic.TryGetValue(elmId, out found))
            {
                return found;
            }
            return null;
        }

        /// <summary>
        /// The key is assembled as AddMap does, so tupleCd, dimCd and sq must already be in the
        /// forms AddMap used; any difference in text or order finds nothing and returns false.
        /// </summary>
        public bool FindCol(string elmKey, string tupleCd, string dimCd, string sq, out bool isFloat, out List<string> formCodeList, out List<List<int>> colListList)
        {
            isFloat = false;
            _strBuffer.Clear();
            _strBuffer.Append(elmKey);
            if (!string.IsNullOrEmpty(dimCd))
            {
                _strBuffer.Append(";").Append(dimCd);
            }
            if (!string.IsNullOrEmpty(tupleCd))
            {
                _strBuffer.Append(";").Append(tupleCd);
            }
            if (!string.IsNullOrEmpty(sq))
            {
                _strBuffer.Append(";").Append(sq);
            }
            string mapKey = _strBuffer.ToString();

            List<EpMapItem> foundList;
            if (!_dicMapInfo.TryGetValue(mapKey, out foundList))
            {
                formCodeList = null;
                colListList = null;
                return false;
            }

            // Form codes for this key come in the order the mappings were added, and colListList
            // is filled in the same order.
            formCodeList = _dicFormCode[mapKey];
            colListList = new List<List<int>>();
            FormMapItem formMapItem;
            List<int> colList, subcolList;
            foreach (var item in formCodeList)
            {
                // The form is looked up by the part before "_", and the full code is passed as
                // well when it contains "_".
                formMapItem = _transSetting.GetForm(item.Split('_')[0], item.Contains("_") ? item : null);
                colList = new List<int>();
                // Each form collects column indexes for every mapping under the key that it can
                // resolve through GetColIdx; mappings it does not know yield null and are skipped.
                foreach (EpMapItem formMap in foundList)
                {
                    subcolList = formMapItem.GetColIdx(formMap.MapStr);
                    if (null != subcolList)
                    {
                        colList.AddRange(subcolList);
                    }
                }
                colListList.Add(colList);
                // The floating flag is taken from the first mapping stored under the key.
                isFloat = foundList[0].IsFloat;
            }
            return true;
        }

        /// <summary>
        /// Keeps the registered tuple-condition chains with a running index each, plus, per tuple
        /// key, the element/value pairs each condition requires.
        /// </summary>
        internal class TupleCdFinder
        {
            private Dictionary<string, int> _dicTupleCdStr;
            private Dictionary<string, Dictionary<string, string[]>> _dicTupleElmSet;
            private StringBuilder _strBuffer;


            public TupleCdFinder()
            {
                _strBuffer = new StringBuilder();
                _dicTupleCdStr = new Dictionary<string, int>();
                _dicTupleElmSet = new Dictionary<string, Dictionary<string, string[]>>();
            }


            /// <summary>
            /// Builds the chain string by joining each condition's ToStr with ";", e.g. two
            /// conditions give "c1;c2"; an empty set registers nothing.
            /// </summary>
            public void Add(IEnumerable<TupleConditionEx> tupleConditions)
            {
                string cdStr = string.Empty;
                int tupleCount = 0;
                foreach (TupleConditionEx tupleCondition in tupleConditions)
                {
                    if (!string.IsNullOrEmpty(cdStr))
                    {
                        cdStr += ";" + tupleCondition.ToStr();
                    }
                    else
                    {
                        cdStr += tupleCondition.ToStr();
                    }
                    tupleCount++;
                }
                if (tupleCount == 0)
                {
                    return;
                }
                // A chain already registered is skipped, so its running index is not reset.
                if (_dicTupleCdStr.ContainsKey(cdStr))
                {
                    return;
                }
                Dictionary<string, string[]> foundList;
                foreach (TupleConditionEx tupleCondition in tupleConditions)
                {
                    if (!_dicTupleElmSet.TryGetValue(tupleCondition.TupleKey, out foundList))
                    {
                        foundList = new Dictionary<string, string[]>();
                        _dicTupleElmSet.Add(tupleCondition.TupleKey, foundList);
                    }
                    // Per tuple key, each distinct condition text is stored once as a flat array
                    // of element, value, element, value.
                    if (!foundList.ContainsKey(tupleCondition.ToString()))
                    {
                        string[] strArray = new string[tupleCondition.ElmCount * 2];
                        for (int j = 0; j < tupleCondition.ElmCount; j++)
                        {
                            strArray[j * 2] = tupleCondition.GetElm(j)[0];
                            // The value kept is the last comma-separated part of the dimension
                            // text without its brackets, e.g. "[x, y]" gives "y".
                            string[] dimArray = tupleCondition.GetElm(j)[1].Trim(new char[] { '[', ']' }).Split(new char[] { ',' });
                            strArray[j * 2 + 1] = dimArray[dimArray.Length - 1].Trim();
                        }
                        foundList.Add(tupleCondition.ToString(), strArray);
                    }
                }
                // New chains start counting at 0 for CreateIdx.
                _dicTupleCdStr.Add(cdStr, 0);
            }


            /// <param name="idxValidCd">第一个有效的 tuple下标</param>
            public bool FindCdSub(
                string inPreKey,
                ref List<string> tupleCdList,
                int idxValidCd,
                List<TupleDataSetBuffer> bufferList,
                int inIdx,
                out string cdStr)
            {
                // Tries each stored condition for the current buffer's tuple key, depth-first: a
                // match at this level is appended to inPreKey with ";" and the next buffer is
                // tried, until the last buffer, where the full key must equal a chain registered
                // by Add. The first chain that completes wins.
                cdStr = null;
                TupleDataSetBuffer currBuffer = bufferList[inIdx];
                Dictionary<string, string[]> foundList;
                if (_dicTupleElmSet.TryGetValue(currBuffer.TupleKey, out foundList))
                {
                    foreach (string[] elmValuePairofList in foundList.Values)
                    {
                        String matchedStr = null;
                        // A condition with no element requirements matches on the tuple key alone.
                        if (elmValuePairofList.Length == 0)
                        {
                            matchedStr = currBuffer.TupleKey;
                        }
                        else
                        {
                            matchedStr = currBuffer.TupleKey;
                            for (int i = 0; i * 2 < elmValuePairofList.Length; i++)
                            {
                                string matchedValue;
                                // If the buffer lacks a required element, the loop stops and the
                                // string built so far is kept as the match.
                                if (!currBuffer.GetElmCdValue(elmValuePairofList[i * 2], out matchedValue))
                                {
                                    break;
                                }
                                if (matchedValue.Equals(elmValuePairofList[i * 2 + 1]))
                                {
                                    // Each satisfied pair extends the match as
                                    // "tupleKey`element`value".
                                    matchedStr += "`" + elmValuePairofList[i * 2] + "`" + elmValuePairofList[i * 2 + 1];
                                }
                                else
                                {
                                    matchedStr = null;
                                    break;
                                }
                            }
                        }

                        if (!string.IsNullOrEmpty(matchedStr))
                        {
                            string key;
                            if (!string.IsNullOrEmpty(inPreKey))
                            {
                                key = inPreKey + ";" + matchedStr;
                            }
                            else
                            {
                                key = matchedStr;
                            }
                            bool isSubFill;
                            if (inIdx == bufferList.Count - 1)
                            {
                                isSubFill = _dicTupleCdStr.ContainsKey(key);
                            }
                            else
                            {
                                // On success the deeper call has already set cdStr to the full
                                // chain, which the empty check below keeps.
                                isSubFill = FindCdSub(key, ref tupleCdList, idxValidCd, bufferList, inIdx + 1, out cdStr);
                            }
                            if (isSubFill)
                            {
                                if (string.IsNullOrEmpty(cdStr))
                                {
                                    cdStr = key;
                                }
                                // Each level's match is written at idxValidCd + level + 1, after
                                // the caller's valid prefix entries.
                                int currIdx = idxValidCd + inIdx + 1;
                                // Grows the list until index currIdx exists; e.g. with 2 entries
                                // and currIdx 2 it adds two nulls, giving 4.
                                for (int j = tupleCdList.Count - 1; j <= currIdx; j++)
                                {
                                    tupleCdList.Add(null);
                                }
                                tupleCdList[currIdx] = matchedStr;
                                return true;
                            }

                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Collects the buffer and its ancestors, outermost first, for the levels after the
            /// valid prefix, e.g. tupleCount 3 and idxValidCd 0 give two levels, filled in at list
            /// indexes 1 and 2. The buffer needs enough Parent links for that many levels.
            /// </summary>
            public bool FindCd(int tupleCount, ref List<string> tupleCdList, int idxValidCd, TupleDataSetBuffer tupleDataSetBuffer, out string cdStr)
            {
                // A negative idxValidCd means no valid prefix, so every level is matched.
                int listCount = idxValidCd < 0 ? tupleCount : tupleCount - idxValidCd - 1;
                List<TupleDataSetBuffer> dataSetBufferList = new List<TupleDataSetBuffer>();
                TupleDataSetBuffer dataSetBuffer = tupleDataSetBuffer;
                int i;
                for (i = 0; i < listCount; i++)
                {
                    dataSetBufferList.Add(dataSetBuffer);
                    dataSetBuffer = dataSetBuffer.Parent;
                }
                dataSetBufferList.Reverse();
                string preKey = null;
                for (int j = 0; j <= idxValidCd; j++)
                {
                    // The prefix entries are joined with ';', as the chain keys are.
                    preKey = j == 0 ? tupleCdList[j] : preKey + ";" + tupleCdList[j];
                }
                return FindCdSub(preKey, ref tupleCdList, idxValidCd, dataSetBufferList, 0, out cdStr);
            }

            public int CreateIdx(string cdStr)
            {
                int idx = _dicTupleCdStr[cdStr];
                _dicTupleCdStr[cdStr] = idx + 1;
                return idx;
            }

            /// <summary>
            /// Resets every registered chain's running index to 0 while keeping the chains.
            /// </summary>
            public void ClearIdx()
            {
                Dictionary<string, int> dicTupleCdStr = new Dictionary<string, int>();
                foreach (var item in _dicTupleCdStr)
                {
                    dicTupleCdStr.Add(item.Key, 0);
                }
                _dicTupleCdStr = dicTupleCdStr;
            }

            /// <summary>
            /// A node with a key and child nodes grouped by key; Add appends a child to the list
            /// for its key.
            /// </summary>
            internal class TupleCdTree
            {
                Dictionary<string, List<TupleCdTree>> _dicChilds;
                string _key;

                public TupleCdTree(string key)
                {
                    _key = key;
                    _dicChilds = new Dictionary<string, List<TupleCdTree>>();
                }

                public void Add(string key, TupleCdTree tupleCdTree)
                {
                    List<TupleCdTree> foundList;
                    if (!_dicChilds.TryGetValue(key, out foundList))
                    {
                        foundList = new List<TupleCdTree>();
                        _dicChilds.Add(key, foundList);
                    }
                    foundList.Add(tupleCdTree);
                }
            }
        }
    }
}
