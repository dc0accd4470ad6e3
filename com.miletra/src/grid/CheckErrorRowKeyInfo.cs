/*
 * Wraps a string-keyed dictionary, such as parsed JSON, and exposes its RowKeys entry as a string.
 * The wrapper and the dictionary share one instance, so writes through either side are seen by the
 * other.
 */
using System.Collections.Generic;

namespace com.miletra.grid
{
    /// <summary>
    /// 验证错误行列表GridData.CheckErrorRowKeyData 对应类
    /// </summary>
    public class CheckErrorRowKeyInfo
    {
        // 错误行rowkey列表
        public const string RowKeysName = "RowKeys";
        public string RowKeys
        {
            get
            {
                object rpObj;
                // Returns null both when the key is absent and when the stored value is not a
                // string, so a list or number stored under RowKeys reads as null.
                if (_jsonData.TryGetValue(RowKeysName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                _jsonData[RowKeysName] = value;
            }
        }

        public ICollection<string> SortingSet
        {
            get
            {
                return _jsonData.Keys;
            }
        }

        public static implicit operator Dictionary<string, object>(CheckErrorRowKeyInfo sortingInfo)
        {
            return sortingInfo._jsonData;
        }

        public static implicit operator CheckErrorRowKeyInfo(Dictionary<string, object> jsonData)
        {
            return new CheckErrorRowKeyInfo(jsonData);
        }

        private readonly Dictionary<string, object> _jsonData;

        public CheckErrorRowKeyInfo()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public CheckErrorRowKeyInfo(Dictionary<string, object> jsonData)
        {
            // A null dictionary is kept as it is, so any later access throws
            // NullReferenceException.
            _jsonData = jsonData;
        }
    }
}
