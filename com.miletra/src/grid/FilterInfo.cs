/*
 * Views a shared string-keyed dictionary as filter settings, reading and writing the Condition and
 * OlnyTotal entries as strings. Conversions in both directions wrap or unwrap the same dictionary
 * without copying, so a FilterInfo can be passed around as plain JSON data.
 */
using System.Collections.Generic;

namespace com.miletra.grid
{
    public class FilterInfo
    {
        public const string ConditionName = "Condition";
        public const string OlnyTotalName = "OlnyTotal";

        public string Condition
        {
            get
            {
                object rpObj;
                if (_jsonData.TryGetValue(ConditionName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                _jsonData[ConditionName] = value;
            }
        }
        // 是否只添加合计行
        public string OlnyTotal
        {
            get
            {
                object rpObj;
                // A missing key and a non-string value, for example a boolean true from parsed
                // JSON, both give null.
                if (_jsonData.TryGetValue(OlnyTotalName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                // Setting null still stores the key, so the key stays in FilterSet.
                _jsonData[OlnyTotalName] = value;
            }
        }

        public ICollection<string> FilterSet
        {
            get
            {
                return _jsonData.Keys;
            }
        }

        public static implicit operator Dictionary<string, object>(FilterInfo filterInfo)
        {
            // Converting a null FilterInfo throws NullReferenceException, unlike FormSetting's
            // conversion, which maps null to null.
            return filterInfo._jsonData;
        }

        public static implicit operator FilterInfo(Dictionary<string, object> jsonData)
        {
            return new FilterInfo(jsonData);
        }

        private readonly Dictionary<string, object> _jsonData;

        public FilterInfo()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public FilterInfo(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }
    }
}
