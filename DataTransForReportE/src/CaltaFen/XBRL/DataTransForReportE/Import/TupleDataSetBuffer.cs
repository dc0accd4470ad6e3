/*
 * Collects the values read for one tuple instance during import and links instances into a tree
 * through AddTuple, which also sets Parent so callers can walk from an inner tuple out to its
 * enclosing ones. Each value is stored as a full record and also in a first-value-per-element
 * lookup used for condition matching.
 */
using System.Collections.Generic;

namespace CaltaFen.XBRL.DataTransForReportE.Import
{
    /// <summary>
    /// 临时用对象,缓存当前集合的值对象
    /// </summary>
    internal class TupleDataSetBuffer
    {

        List<TupleDataSetBuffer> _childDatas;


        public TupleDataSetBuffer(string tupleKey)
        {
            TupleKey = tupleKey;
            _liElmValues = new List<string[]>();
            _childDatas = new List<TupleDataSetBuffer>();
            _dicElmCdValue = new Dictionary<string, string>();
        }

        public string TupleKey { get; private set; }

        public TupleDataSetBuffer Parent { get; private set; }

        /// <summary>
        /// Every call appends a record, but only the first value for an element key enters the
        /// lookup, so a repeated element keeps its earliest value for GetElmCdValue.
        /// </summary>
        public void AddData(string elmKey, string dim, string period, string value)
        {
            _liElmValues.Add(new string[] { elmKey, dim, period, value });
            if (!_dicElmCdValue.ContainsKey(elmKey))
            {
                _dicElmCdValue.Add(elmKey, value);
            }
        }

        /// <summary>
        /// Returns the value records (element key, dimension, period, value); nested tuples are in
        /// ChildTupleDatas.
        /// </summary>
        public List<string[]> ChildDatas
        {
            get { return _liElmValues; }
        }
        public List<TupleDataSetBuffer> ChildTupleDatas
        {
            get { return _childDatas; }
        }
        private int _depth = -1;
        Dictionary<string, string> _dicElmCdValue;
        List<string[]> _liElmValues;

        /// <summary>
        /// With no children the depth is 1; otherwise it is 1 plus the deepest child's, e.g. one
        /// child that has one child gives 3. It is cached on first read, so children added later do
        /// not change it.
        /// </summary>
        public int Depth
        {
            get
            {
                if (_depth == -1)
                {
                    _depth = 1;
                    int subDepth = 0;
                    foreach (TupleDataSetBuffer tupleDataSet in _childDatas)
                    {

                        if (subDepth < tupleDataSet.Depth)
                        {
                            subDepth = tupleDataSet.Depth;
                        }
                    }
                    _depth += subDepth;
                }

                return _depth;
            }
        }

        public bool GetElmCdValue(string elmKey, out string elmValue)
        {
            return _dicElmCdValue.TryGetValue(elmKey, out elmValue);
        }

        public void AddTuple(TupleDataSetBuffer tupleData)
        {
            tupleData.Parent = this;
            _childDatas.Add(tupleData);
        }

    }
}
