/*
 * Wraps a shared string-keyed dictionary as outline settings, exposing IsTotal, IsSort and
 * IsFilter as string entries. The flags are strings, not booleans, and the conversions pass the
 * same dictionary instance in and out without copying.
 */
using System.Collections.Generic;

namespace com.miletra.grid
{
    public class SetingOutline
    {
        public const string IsTotalName = "IsTotal";
        public const string IsSortName = "IsSort";
        public const string IsFilterName = "IsFilter"; 
        public string IsTotal
        {
            get
            {
                object rpObj;
                if (_jsonData.TryGetValue(IsTotalName, out rpObj))
                {
                    // A boolean true from parsed JSON is not a string, so this returns null; only
                    // string values come back.
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                _jsonData[IsTotalName] = value;
            }
        }

        public string IsSort
        {
            get
            {
                object rpObj;
                if (_jsonData.TryGetValue(IsSortName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                // Assigning null keeps the key present, so IsSort still appears in
                // SetingOutlineSet.
                _jsonData[IsSortName] = value;
            }
        }

        public string IsFilter
        {
            get
            {
                object rpObj;
                if (_jsonData.TryGetValue(IsFilterName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                _jsonData[IsFilterName] = value;
            }
        }

        public ICollection<string> SetingOutlineSet
        {
            get
            {
                // Returns the dictionary's live key collection, so it reflects later sets made
                // through this wrapper or directly on the dictionary.
                return _jsonData.Keys;
            }
        }

        public static implicit operator Dictionary<string, object>(SetingOutline setingOutline)
        {
            return setingOutline._jsonData;
        }

        public static implicit operator SetingOutline(Dictionary<string, object> jsonData)
        {
            return new SetingOutline(jsonData);
        }

        private readonly Dictionary<string, object> _jsonData;

        public SetingOutline()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public SetingOutline(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }
    }
}
