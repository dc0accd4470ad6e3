/*
 * Wraps a shared string-keyed dictionary and exposes its Sort entry as a string. It returns null
 * when the key is absent or the value is not a string.
 */
using System.Collections.Generic;

namespace com.miletra.grid
{
    public class SortingInfo
    {
        public const string SortName = "Sort";

        public string Sort
        {
            get
            {
                object rpObj;
                if (_jsonData.TryGetValue(SortName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                // Setting the value also adds the key, so SortingSet then contains Sort even when
                // the value is null.
                _jsonData[SortName] = value;
            }
        }

        public ICollection<string> SortingSet
        {
            get
            {
                return _jsonData.Keys;
            }
        }

        public static implicit operator Dictionary<string, object>(SortingInfo sortingInfo)
        {
            // Returns the wrapped instance itself, so changes made later through this wrapper show
            // up in the result.
            return sortingInfo._jsonData;
        }

        public static implicit operator SortingInfo(Dictionary<string, object> jsonData)
        {
            return new SortingInfo(jsonData);
        }

        private readonly Dictionary<string, object> _jsonData;

        public SortingInfo()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public SortingInfo(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }
    }
}
