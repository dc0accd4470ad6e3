/*
 * Parses and rebuilds mapping strings of the form
 * "[elmKey,axis-member;axis-member,P_period,D_decimal,U_unit]{tuple}{tuple}". MapInfo splits the
 * bracketed part itself, hands each dimension piece to DimCondition.Form and each braced piece to
 * TupleConditionEx.Form, and joins them back through their ToString overrides. All three classes
 * cache their text in _strValue, guarded by a _valid flag that setters and mutators clear. FromStr
 * resets the whole object before parsing, so one instance can be reused for many mapping strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CaltaFen.XBRL.MappingOcx
{
    class MapInfo
    {
        /// <summary>
        /// True while _strValue matches the current fields; the property setters clear it only when
        /// the value actually changes.
        /// </summary>
        private bool _valid;
        private string _elmKey;
        private string _period;
        private string _dicimal;
        private string _unit;
        private string _strValue;
        private List<TupleConditionEx> _tupleCondtions;
        /// <summary>
        /// -1 means the count must be redone; after a recount it holds 0 or 1, which HasFloatDim
        /// treats as "no float dimension" or "at least one".
        /// </summary>
        private int _floatDimCount;
        private List<DimCondition> _dims;

        public MapInfo()
        {
            _tupleCondtions = new List<TupleConditionEx>();
            _dims  = new List<DimCondition>();
        }

        /// <summary>
        /// Like Period, Dicimal and Unit, an assignment of the same value leaves the cached text in
        /// place.
        /// </summary>
        public string ElmKey
        {
            get { return _elmKey; }
            set
            {
                if (_elmKey != value)
                {
                    _valid = false;
                    _elmKey = value;
                }
            }
        }

        public string Period
        {
            get { return _period; }
            set
            {
                if (_period != value)
                {
                    _valid = false;
                    _period = value;
                }
            }
        }

        public string Dicimal
        {
            get { return _dicimal; }
            set
            {
                if (_dicimal != value)
                {
                    _valid = false;
                    _dicimal = value;
                }
            }
        }

        public string Unit
        {
            get { return _unit; }
            set
            {
                if (_unit != value)
                {
                    _valid = false;
                    _unit = value;
                }
            }
        }

        public string ZbCode { get; set; }

            /// <summary>
            /// Returns null when there is no element key and the cached text when _valid is set.
            /// Only the setters, ClearDim, SetDim and FromStr clear the cache, so edits made
            /// directly on the lists returned by Dims or TupleCondtions are not seen until one of
            /// these runs. Example: element "E", one dimension "A-m", period "p", tuple "T`k`v"
            /// gives "[E,A-m,P_p]{T`k`v}".
            /// </summary>
            public string ToStr()
        {
            if (string.IsNullOrEmpty(_elmKey)) return null;
            if(_valid) return _strValue;
            StringBuilder sb = new StringBuilder();
            sb.Append("[").Append(_elmKey);
            if (_dims.Count > 0)
            {
                sb.Append(",");
                foreach (DimCondition s in _dims)
                {
                    sb.Append(s).Append(";");
                }
                // Drops the ";" written after the last dimension, so "A-m;B-n;" becomes "A-m;B-n".
                sb.Length -= 1;
            }
            if (!string.IsNullOrEmpty(_period)) sb.Append(",P_").Append(_period);
            if (!string.IsNullOrEmpty(_dicimal)) sb.Append(",D_").Append(_dicimal);
            if (!string.IsNullOrEmpty(_unit)) sb.Append(",U_").Append(_unit);
            sb.Append("]");
            foreach (TupleConditionEx tupleCondtion in _tupleCondtions)
            {
                sb.Append("{").Append(tupleCondtion).Append("}");
            }
            _strValue = sb.ToString();
            // Forces HasFloatDim to recount, since the dimensions may have changed since the last
            // build.
            _floatDimCount = -1;
            _valid = true;
            return _strValue;
        }

        /// <summary>
        /// Same format as ToStr, but skips any dimension whose "axis-member" text is in
        /// dicDefMember. The result is not cached.
        /// </summary>
        public string ToStrWithoutDefMember(HashSet<string> dicDefMember)
        {
            if (string.IsNullOrEmpty(_elmKey)) return null;
            StringBuilder sb = new StringBuilder();
            sb.Append("[").Append(_elmKey);
            if (_dims.Count > 0)
            {
               // Counts the dimensions kept, so the comma goes only before the first one. Example:
               // dimensions "A-x" and "B-y" with "A-x" in the set give "[E,B-y]".
               int no = 0;
                foreach (DimCondition s in _dims)
                {
                    //排除在表格中定义的默认维度
                    if(dicDefMember.Contains(s.ToString())) continue;
                    if (no == 0) sb.Append(",");
                    sb.Append(s).Append(";");
                    no++;
                }
                //如果全部都排除，就不添加逗号
                if(no > 0) sb.Length -= 1;
            }
            if (!string.IsNullOrEmpty(_period)) sb.Append(",P_").Append(_period);
            if (!string.IsNullOrEmpty(_dicimal)) sb.Append(",D_").Append(_dicimal);
            if (!string.IsNullOrEmpty(_unit)) sb.Append(",U_").Append(_unit);
            sb.Append("]");
            foreach (TupleConditionEx tupleCondtion in _tupleCondtions)
            {
                sb.Append("{").Append(tupleCondtion).Append("}");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Cuts a prefix from the mapping text: everything up to and including the first "@."
        /// ("abc@.[E]" gives "[E]"). If there is no "@.", it takes the text between the first and
        /// second "@" ("p@[E]" gives "[E]").
        /// </summary>
        private string TrimAt(string map)
        {
            if (string.IsNullOrEmpty(map)) return map;
            int idx = map.IndexOf("@.", StringComparison.Ordinal);
            if (idx < 0)
            {
                idx = map.IndexOf("@", StringComparison.Ordinal);
                if (idx < 0) return map;
                return map.Split('@')[1];
            }
            return map.Substring(idx+2);
        }

        public string MapStr { get; private set; }

        /// <summary>
        /// Resets every parsed field and then parses mapValue. If the text is empty or has no "]",
        /// or if validater rejects the element key, the object stays empty and ToStr returns null.
        /// Any exception during parsing is replaced by a plain Exception whose message carries the
        /// trimmed text.
        /// </summary>
        public void FromStr(string mapValue, Func<string,bool> validater)
        {
            try
            {
                mapValue = TrimAt(mapValue);
                // MapStr keeps the trimmed input even when parsing stops early.
                MapStr = mapValue;
                _elmKey = null;
                _period = null;
                _dicimal = null;
                _unit = null;

                _strValue = null;
                _valid = false;

                _dims.Clear();
                _tupleCondtions.Clear();
                if (string.IsNullOrEmpty(mapValue)) return;
                int idxElm = mapValue.IndexOf(']');

                if(idxElm<0)return;
                // Only the text before the first "]" is the element part; Trim('[') strips the
                // opening bracket.
                string elmMap = mapValue.Substring(0, idxElm).Trim('[');
                string tuples = mapValue.Substring(idxElm + 1);
                // Anything shorter than two characters cannot hold a "{...}" pair, so it is
                // treated as having no tuples.
                if (tuples.Length < 2) tuples = null;
                string[] parts = elmMap.Split(',');
                //防错处理
                if (validater != null && !string.IsNullOrEmpty(parts[0]))
                {
                    //没通过验证，认为没有映射
                    if (!validater.Invoke(parts[0])) return;
                }
                _elmKey = parts[0];
                int i;
                string part;
                // Parts after the element key are told apart by prefix, and a repeated D_, U_ or
                // P_ part overwrites the earlier one. Any other part is a dimension list split on
                // ";", so "A-x;B-y" adds two DimCondition entries.
                for (i = 1; i < parts.Length; i++)
                {
                    part = parts[i];
                    if (part.StartsWith("D_"))
                    {
                        _dicimal = part.Substring(2);
                    }
                    else if (part.StartsWith("U_"))
                    {
                        _unit = part.Substring(2);
                    }
                    else if (part.StartsWith("P_"))
                    {
                        _period = part.Substring(2);
                    }
                    else
                    {
                        string[] dimParts = part.Split(';');
                        foreach (string s in dimParts)
                        {
                            if (string.IsNullOrEmpty(s)) continue;
                            DimCondition dim = new DimCondition();
                            dim.Form(s);
                            _dims.Add(dim);
                        }
                    }
                }
                if(string.IsNullOrEmpty(tuples)) return;
                // Splitting on both braces turns "{T1}{T2}" into "", "T1", "", "T2", ""; the empty
                // pieces are skipped.
                parts = tuples.Split('{','}');
                foreach (string s in parts)
                {
                    if(string.IsNullOrEmpty(s)) continue;
                    TupleConditionEx tuple = new TupleConditionEx();
                    tuple.Form(s);
                    _tupleCondtions.Add(tuple);
                }
            }
            catch
            {
                throw new Exception("映射解析有误：" + mapValue);
            }

        }

        /// <summary>
        /// Replaces the lists with new instances instead of clearing them, so lists taken earlier
        /// from Dims or TupleCondtions keep their contents. MapStr, ZbCode, FlowCode and the cached
        /// _strValue are not touched.
        /// </summary>
        public void Clear()
        {
            _elmKey = null;
            _period = null;
            _dims = new List<DimCondition>();
            _dicimal = null;
            _unit = null;
            _tupleCondtions = new List<TupleConditionEx>();
            _valid = false;
        }

        public MapInfo FlowCode { get; set; }

        public List<TupleConditionEx> TupleCondtions
        {
            get { return _tupleCondtions; }
            set
            {
                _tupleCondtions = value;
                _valid = false;
            }
        }
        public List<DimCondition> Dims
        {
            get { return _dims; }
            set
            {
                _dims = value;
                _valid = false;
            }
        }

        /// <summary>
        /// Recounts when ToStr has just rebuilt the text or the cache is invalid; the count is set
        /// to 1 as soon as any dimension holds more than one member.
        /// </summary>
        public bool HasFloatDim
        {
            get
            {
                if (_floatDimCount == -1 || !_valid)
                {
                    _floatDimCount = 0;
                    foreach (DimCondition d in Dims)
                    {
                        if(d.IsFloat) _floatDimCount = 1;
                    }
                }
                return _floatDimCount > 0;
            }
        }

        public void ClearDim()
        {
            _dims.Clear();
            _valid = false;
        }

        /// <summary>
        /// Keeps the position of an existing dimension on the same axis and replaces it there; a
        /// new axis is appended at the end, which also sets its place in ToStr output.
        /// </summary>
        public void SetDim(string axisKey, string[] members)
        {

            DimCondition dim  = new DimCondition();
            dim.SetValue(axisKey,members);
            for (int i = 0; i < _dims.Count; i++)
            {
                if (_dims[i].AxisKey == axisKey)
                {
                    _dims[i] = dim;
                    _valid = false;
                    return;
                }
            }
            _valid = false;
            _dims.Add(dim);
        }
    }

    /// <summary>
    /// One tuple condition in text form: the tuple key followed by backtick-separated element
    /// key/value pairs, for example "T`k1`v1`k2`v2".
    /// </summary>
    public class TupleConditionEx
    {
        private string _tupleKey;
        private readonly List<string[]> _elmList;
        private string _strValue;
        private bool _valid;

        public TupleConditionEx()
        {
            _elmList = new List<string[]>();
        }

        /// <summary>
        /// While no key is set, a null or empty value is ignored; once a key exists, any different
        /// value, including null, replaces it.
        /// </summary>
        public string TupleKey
        {
            get { return _tupleKey; }
            set
            {
                if (string.IsNullOrEmpty(_tupleKey))
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        _valid = false;
                        _tupleKey = value;
                    }
                }
                else if (!_tupleKey.Equals(value))
                {
                    _valid = false;
                    _tupleKey = value;
                }
            }
        }

        public int ElmCount
        {
            get { return _elmList.Count; }
        }

        public void ClearElm()
        {
            _elmList.Clear();
            _valid = false;
        }
        public void SetElm(string elmKey, string elmValue)
        {
            _valid = false;
            _elmList.Add(new[] { elmKey, elmValue});
        }

        public string[] GetElm(int idx)
        {
            return _elmList[idx];
        }

        /// <summary>
        /// Builds "key`elm`value..." from the pairs and caches it until TupleKey, ClearElm or
        /// SetElm clears _valid.
        /// </summary>
        public override string ToString()
        {
            if (!_valid)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(TupleKey);
                if (_elmList.Count > 0)
                {
                    foreach (string[] elm in _elmList)
                    {
                        sb.Append("`").Append(elm[0]).Append("`").Append(elm[1]);
                    }
                }
                _strValue = sb.ToString();
                _valid = true;
            }
            return _strValue;
        }

        /// <summary>
        /// Splits on backticks and reads parts[1], parts[2] and so on as key/value pairs after the
        /// tuple key. The input string itself becomes the cached text, so ToString returns it
        /// unchanged. Empty input clears everything.
        /// </summary>
        public void Form(string strValue)
        {
            if (!string.IsNullOrEmpty(strValue))
            {
                _elmList.Clear();
                string[] parts = strValue.Split('`');
                _tupleKey = parts[0];
                for (int i = 1; i < parts.Length; i += 2)
                {
                    _elmList.Add(new []{parts[i], parts[i + 1]});
                }
                _strValue = strValue;
                _valid = true;
            }
            else
            {
                _tupleKey = null;
                _elmList.Clear();
                _strValue = null;
                _valid = false;
            }
        }

        /// <summary>
        /// Not cached. Each value loses its square brackets, and only the last comma-separated
        /// piece is kept. Example: pair ("k", "[E,P_x]") under key "T" gives "T`k`P_x".
        /// </summary>
        public string ToStr()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(TupleKey);
            if (_elmList.Count > 0)
            {
                foreach (string[] elm in _elmList)
                {
                    string[] valuePart = elm[1].Trim('[', ']').Split(',');
                    sb.Append("`").Append(elm[0]).Append("`").Append(valuePart[valuePart.Length - 1].Trim());
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// _values[0] is the axis key and the remaining entries are its members. The text form is
    /// "axis-member1`member2`...".
    /// </summary>
    public class DimCondition
    {
        private string _strValue;
        private bool _valid;
        private readonly List<string> _values;

        public DimCondition()
        {
            _values = new List<string>();
        }
        /// <summary>
        /// 如果是浮动维度
        /// </summary>
        public bool IsFloat
        {
            // A float dimension has two or more members.
            get { return _values.Count > 2; }
        }

        public string AxisKey
        {
            get
            {
                if (_values.Count <= 0) return null;
                return _values[0];
            }
        }

        public int MemberCount
        {
            get { return _values.Count - 1; }
        }

        /// <summary>
        /// A non-float dimension always returns its single member, whatever idx is. A float
        /// dimension returns member idx. Example: values [A, m1, m2] with idx 1 give "m2"; idx 2
        /// throws FloatMappingException, which reports that the axis has fewer mapped rows than
        /// data rows.
        /// </summary>
        public string GetMemberKey(int idx)
        {
            if (!IsFloat) idx = 0;
            if (_values.Count > idx + 1)
                return _values[idx + 1];
            throw new FloatMappingException(string.Format("轴{0}的映射行数少于实际数据行数", AxisKey));
        }

        public void SetValue(string axisName, params string[] member)
        {
            _values.Clear();
            _values.Add(axisName);
            _values.AddRange(member);
            _valid = false;
        }
        /// <summary>
        /// With fewer than two values there is no member, and the result is "" rather than null.
        /// The result is cached until SetValue or Form is called.
        /// </summary>
        public override string ToString()
        {
            if (!_valid)
            {
                StringBuilder sb = new StringBuilder();
                if (_values.Count < 2)
                {
                    _strValue = null;
                }
                else
                {
                    sb.Append(_values[0]);
                    sb.Append("-");
                    sb.Append(_values[1]);
                    for (int i = 2; i < _values.Count; i++)
                    {
                        sb.Append("`").Append(_values[i]);
                    }
                    _strValue = sb.ToString();
                }
                _valid = true;
            }
            return _strValue ?? "";
        }

        /// <summary>
        /// Splits on both "-" and "`", so "A-m1`m2" gives [A, m1, m2]. A hyphen or backtick inside
        /// an axis or member name would therefore create extra entries. Input that yields fewer
        /// than two parts leaves _values empty.
        /// </summary>
        public void Form(string strValue)
        {
            if (!string.IsNullOrEmpty(strValue))
            {
                _values.Clear();
                string[] parts = strValue.Split('-', '`');
                if (parts.Length < 2)
                {
                    _strValue = null;
                    _valid = true;
                }
                else
                {
                    _values.AddRange(parts);
                    _strValue = strValue;
                }
                _valid = true;
            }
            else
            {
                _values.Clear();
                _strValue = null;
                _valid = false;
            }
        }
        /// <summary>
        /// dimName-elementValue  暂用hashCode表示
        /// </summary>
        public string Key
        {
            // List<T> does not override GetHashCode, so this depends on the list instance and not
            // its contents. Two conditions with the same values normally get different keys.
            get { return _values.GetHashCode().ToString(System.Globalization.CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Both branches give "axis-member"; for a non-float dimension GetMemberKey ignores the
        /// index. Example: [A, m1, m2] with flowIdx 1 gives "A-m2".
        /// </summary>
        public string GetKey(int flowIdx)
        {
            if (IsFloat)
                return AxisKey + "-" + GetMemberKey(flowIdx);
            return AxisKey + "-" + GetMemberKey(0);
        }

        /// <summary>
        /// Orders by axis key, then by first member, using string.CompareTo, which is
        /// culture-sensitive. Suitable as a Comparison&lt;DimCondition&gt; for List.Sort.
        /// </summary>
        public static int Comparer(DimCondition d1, DimCondition d2)
        {
            int r = d1.AxisKey.CompareTo(d2.AxisKey);
            if (r == 0)
            {
                r = d1.GetMemberKey(0).CompareTo(d2.GetMemberKey(0));
            }
            return r;
        }
    }

    /// <summary>
    /// Thrown by DimCondition.GetMemberKey when a float dimension is asked for a row beyond its
    /// members.
    /// </summary>
    public class FloatMappingException : Exception
    {
        public FloatMappingException(string message) : base(message)
        {

        }
    }
}
