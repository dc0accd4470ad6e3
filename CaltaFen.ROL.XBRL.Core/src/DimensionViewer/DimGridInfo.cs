/*
 * Stores one serialized grid string per language, keyed by the upper-cased language code, together
 * with the layout numbers and per-dimension key lists that GenerateGridInfo fills.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.XBRL.Core.DimensionViewer
{
    public class DimGridInfo
    {
        /// <summary>
        /// Keys are upper-cased on both write and read, so lookups ignore case.
        /// </summary>
        private Dictionary<string, string> _gridDataFinderByLan = new Dictionary<string, string>();

        public string GetGridData(string lan)
        {
            string gridData;
            // Returns null when nothing was stored for the language; a null language throws from
            // ToUpper.
            if (_gridDataFinderByLan.TryGetValue(lan.ToUpper(), out gridData))
                return gridData;
            return null;
        }

        internal void SetGridData(string lan, string gridData)
        {
            // A second set for the same language replaces the earlier string.
            if (_gridDataFinderByLan.ContainsKey(lan.ToUpper()))
            {
                _gridDataFinderByLan[lan.ToUpper()] = gridData;
            }
            else
                _gridDataFinderByLan.Add(lan.ToUpper(), gridData);
        }

        /// <summary>
        /// 为了兼容性，返回中文版本的gridData；如果中文索引不存在，则返回列表中的第一个。
        /// </summary>
        public string GridData
        {
            get
            {
                string res;
                // If there is no ZH entry, falls back to the first value the dictionary
                // enumerates, or null when it is empty.
                if(_gridDataFinderByLan.TryGetValue("ZH", out res))
                    return res;
                if (_gridDataFinderByLan.Count > 0)
                    foreach (string s in _gridDataFinderByLan.Values)
                    {
                        return s;
                    }
                return null;
            }
        }

        #region 网格中的绝对位置坐标

        /// <summary>
        /// Set by GenerateGridInfo: TopLeft is the first body column and TopTop the first body row.
        /// </summary>
        public int TopLeft;
        public int TopTop;
        public int RowCount;
        public int ColCount;
        public List<List<string>> RowInfos;
        public List<List<string>> ColInfos;
        #endregion
    }
}
