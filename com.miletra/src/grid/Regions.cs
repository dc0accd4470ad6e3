/*
 * Maps area ids to per-area dictionaries inside one shared string-keyed dictionary. The indexer
 * hands out an existing area dictionary or creates an empty one on first access.
 */
using System.Collections.Generic;

namespace com.miletra.grid
{
    public class Regions
    {
        public Dictionary<string, object> this[string areaId]
        {
            get
            {
                object areaObj;
                if (_jsonData.TryGetValue(areaId, out areaObj))
                {
                    // An area whose stored value is not Dictionary<string, object>, including one
                    // set to null, reads as null and is left unchanged.
                    return areaObj as Dictionary<string, object>;
                }
                // The new dictionary is inserted before it is returned, so reading an unknown area
                // adds it to Areas and later edits to the returned dictionary persist.
                areaObj = new Dictionary<string, object>();
                _jsonData[areaId] = areaObj;
                return areaObj as Dictionary<string, object>;
            }
            set
            {
                _jsonData[areaId] = value;
            }
        }

        public ICollection<string> Areas
        {
            get
            {
                return _jsonData.Keys;
            }
        }

        public static implicit operator Dictionary<string, object>(Regions regionPaging)
        {
            return regionPaging._jsonData;
        }

        public static implicit operator Regions(Dictionary<string, object> jsonData)
        {
            return new Regions(jsonData);
        }

        private readonly Dictionary<string, object> _jsonData;

        public Regions()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public Regions(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }
    }
}
