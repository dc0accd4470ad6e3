/*
 * Reads and writes totaling settings as string entries of a shared string-keyed dictionary, under
 * the keys TotalField, Level and OnlySum. Both implicit conversions reuse that dictionary rather
 * than copying it.
 */
using System.Collections.Generic;

namespace com.miletra.grid
{
    public class TotalingInfo
    {
        /// <summary>
        /// The Total property reads and writes the TotalField key, not a key named Total.
        /// </summary>
        public const string TotalName = "TotalField";
        public const string LevelName = "Level";
        public const string OnlySumName = "OnlySum";

        public string Total
        {
            get
            {
                object rpObj;
                if (_jsonData.TryGetValue(TotalName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                _jsonData[TotalName] = value;
            }
        }

        public string Level
        {
            get
            {
                object rpObj;
                // Level is returned as stored text: a numeric 2 from parsed JSON reads as null,
                // while the string "2" reads as "2".
                if (_jsonData.TryGetValue(LevelName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                _jsonData[LevelName] = value;
            }
        }

        public string OnlySum
        {
            get
            {
                object rpObj;
                if (_jsonData.TryGetValue(OnlySumName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                _jsonData[OnlySumName] = value;
            }
        }

        public ICollection<string> TotalSet
        {
            get
            {
                // This is a live view of the keys present, and keys set to null are included.
                return _jsonData.Keys;
            }
        }

        public static implicit operator Dictionary<string, object>(TotalingInfo totalingInfo)
        {
            return totalingInfo._jsonData;
        }

        public static implicit operator TotalingInfo(Dictionary<string, object> jsonData)
        {
            return new TotalingInfo(jsonData);
        }

        private readonly Dictionary<string, object> _jsonData;

        public TotalingInfo()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public TotalingInfo(Dictionary<string, object> jsonData)
        {
            // A null argument is stored as given, so the first property access then throws
            // NullReferenceException.
            _jsonData = jsonData;
        }
    }
}
