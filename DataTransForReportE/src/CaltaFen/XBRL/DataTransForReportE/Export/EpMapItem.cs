/*
 * Parses one mapping string into an element key, optional decimals, unit and period settings, a
 * sorted list of dimension conditions and a list of tuple conditions. It then derives the string
 * keys that the export code uses to group cells and deduplicate them. FromStr fills the item, and
 * GetMapKey, GetKey and GetDimKey read the parsed lists afterwards. GetMapKey and GetKey cache
 * their first non-empty result, so they should be called only after parsing is done.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaltaFen.XBRL.MappingOcx;
using System;

namespace CaltaFen.XBRL.DataTransForReportE.Export
{
    internal class EpMapItem
    {
        public EpMapItem()
        {
            // Both lists start empty, so FromStr, GetMaxDimCount and the key builders can iterate
            // them right after construction.
            Dims = new List<DimCondition>();
            TupleCondtions = new List<TupleConditionEx>();
        }

        public EpMapItem(string elmKey):this()
        {
            ElmKey = elmKey;
        }
        public string ElmKey { get; private set; }
        public List<DimCondition> Dims { get; private set; }
        public List<TupleConditionEx> TupleCondtions { get; private set; }
        /// <summary>
        /// 期初时点
        /// </summary>
        public string PeriodStart { get; internal set; }
        /// <summary>
        /// 期末时点
        /// </summary>
        public string PeriodEnd { get; internal set; }

        /// <summary>
        /// 时点字符串，比如P[2016]  ,P[2017]-2 , P[2018]-3
        /// </summary>
        public string PeriodStr { get; private set; }


        public string Unit { get; private set; }

        public string DotLen { get; set; }

        public string MapStr { get; private set; }

        private string _tupleKey ;
        /// <summary>
        /// Joins the text of each tuple condition with '-' and caches the result. With no
        /// conditions it returns "def", the marker XbrlDbTable treats as a fact outside any tuple.
        /// Because FromStr reverses the list, the condition parsed from the last brace group of the
        /// map string comes first in the key.
        /// </summary>
        public string GetMapKey()
        {
            if(!string.IsNullOrEmpty(_tupleKey))
            {
                return _tupleKey;
            }
            if(TupleCondtions == null || TupleCondtions.Count == 0)
            {
                return "def";
            }
            StringBuilder buffer = new StringBuilder();
            buffer.Clear();
            foreach (TupleConditionEx tCon in TupleCondtions)
            {
                buffer.Append(tCon).Append('-');
            }
            _tupleKey = buffer.ToString().TrimEnd('-');
            return _tupleKey;
        }

        /// <summary>
        /// Returns the largest MemberCount among the dimensions, or 0 when there are none.
        /// </summary>
        public int GetMaxDimCount()
        {
            int max = 0;
            foreach(DimCondition dim in Dims)
            {
                if(max < dim.MemberCount)
                {
                    max = dim.MemberCount;
                }
            }
            return max;
        }

        private string _key ;
        /// <summary>
        /// Builds the element key (when includeElm is set) followed by each dimension key, every
        /// part ending in '-', for example "elm-d1-d2-". TupleRow uses this to tell cells apart.
        /// </summary>
        public string GetKey(bool includeElm)
        {
            if(!string.IsNullOrEmpty(_key))
            {
                return _key;
            }
            StringBuilder builder = new StringBuilder();
            if (includeElm)
            {
                builder.Append(ElmKey).Append("-");
            }

            foreach (DimCondition dim in Dims)
            {
                builder.Append(dim.Key).Append("-");

            }
            _key = builder.ToString();
            return _key;
        }

        /// <summary>
        /// Expects text like "[elm,D_2,U_u,P_p,d1;d2]{t1}{t2}". Everything before the first ']' is
        /// a comma list whose first entry is the element key. Text after the ']' holds the tuple
        /// conditions. A null, empty or ']'-less string sets only MapStr.
        /// </summary>
        public void FromStr(string mapValue)
        {
            try
            {
                MapStr = mapValue;
                if(string.IsNullOrEmpty(mapValue))
                {
                    return;
                }
                int idx= mapValue.IndexOf(']');
                if (idx < 0)
                {
                    return;
                }
                string[] strSplit = mapValue.Substring(0, idx).Trim('[').Split(',');
                string tupleStr = mapValue.Substring(idx + 1);
                // A tail shorter than two characters cannot hold a braced condition, so it is
                // treated as having no tuple.
                if (tupleStr.Length < 2)
                {
                    tupleStr = null;
                }

                ElmKey = strSplit[0];
                for (int i = 1; i < strSplit.Length; i++)
                {
                    
                    String conStr = strSplit[i];
                    // D_, U_ and P_ entries set the decimals, unit and period text. Any other
                    // entry is a ';'-separated group of dimension conditions.
                    if(conStr.StartsWith("D_"))
                    {
                        DotLen = conStr.Substring(2);
                    }
                    else if(conStr.StartsWith("U_"))
                    {
                        Unit = conStr.Substring(2);
                    }
                    else if(conStr.StartsWith("P_"))
                    {
                        PeriodStr = conStr.Substring(2);
                    }
                    else
                    {
                        String[] dimStrList = conStr.Split(';');                       
                        foreach (string s in dimStrList)
                        {
                            if (!string.IsNullOrEmpty(s))
                            {
                                DimCondition dim = new DimCondition();
                                dim.Form(s);
                                Dims.Add(dim);
                            }
                        }
                        // Re-sorting after each group keeps Dims in comparer order, which fixes
                        // the order of parts in GetKey, GetDimKey and the context ids built from
                        // Dims.
                        Dims.Sort(DimCondition.Comparer);
                    }                    
                }
                if(string.IsNullOrEmpty(tupleStr))
                {
                    return;
                }
                // Splitting on both braces leaves empty strings at the ends and between "}{"; the
                // emptiness check skips them.
                strSplit = tupleStr.Split(new char[]{'{','}' });
                foreach (string s in strSplit)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        TupleConditionEx tCon = new TupleConditionEx();
                        tCon.Form(s);

                        TupleCondtions.Add(tCon);
                    }
                }
                // Reversing leaves the conditions in the opposite order to the string, which also
                // fixes the order of parts in GetMapKey.
                TupleCondtions.Reverse();
            }
            catch
            {
                // Any parse error, such as one thrown by a condition's Form, surfaces as an
                // exception carrying the whole map string.
                throw new Exception("映射解析有误："+mapValue);
            }
        }

        public bool IsFloat { get; set; }

        /// <summary>
        /// Joins each dimension's key for the given flow index, each followed by ';'.
        /// </summary>
        public string GetDimKey(int flowIdx)
        {
            StringBuilder builder = new StringBuilder();
            foreach (DimCondition dim in Dims)
            {
                builder.Append(dim.GetKey(flowIdx)).Append(";");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Like GetDimKey(int), but skips dimensions whose key is in dicDefMember, so a dimension
        /// set to its default member adds nothing. With every dimension at its default, or with no
        /// dimensions, the result is an empty string.
        /// </summary>
        public string GetDimKey(int flowIdx,HashSet<string> dicDefMember)
        {
            StringBuilder builder = new StringBuilder();
            foreach (DimCondition dim in Dims)
            {                
                var val = dim.GetKey(flowIdx);
                if (!dicDefMember.Contains(val))
                {
                    builder.Append(val).Append(";");
                }
            }
            return builder.ToString();
        }
    }
}
