using System;
using System.Collections.Generic;

namespace com.miletra.lists
{
    /// <summary>
    /// 按键排序的键值表，允许键重复（SearchList 的泛型形式）.
    /// </summary>
    public class KeyValueSearchList<TKey, TValue> where TKey : IComparable<TKey>
    {
        /// <summary>
        /// _keys and _values are parallel lists: entry i of one belongs to entry i of the other,
        /// and _keys stays in ascending order. Every insert and removal must touch both.
        /// </summary>
        private readonly List<TKey> _keys;
        private readonly List<TValue> _values;

        public KeyValueSearchList(int capacity)
        {
            _keys = new List<TKey>(capacity);
            _values = new List<TValue>(capacity);
        }

        public int Count
        {
            get { return _keys.Count; }
        }

        public TKey GetKey(int index)
        {
            return _keys[index];
        }

        public TValue GetValue(int index)
        {
            return _values[index];
        }

        /// <summary>
        /// 二分查找首条等于 key 的记录；找到时 index 为其下标，否则为插入位置（可能等于 Count）
        /// </summary>
        public bool FindFirst(TKey key, out int index)
        {
            int low = 0, high = _keys.Count - 1;
            bool found = false;
            while (low <= high)
            {
                int middle = (low + high) >> 1;
                int ret = key.CompareTo(_keys[middle]);
                if (ret > 0)
                    low = middle + 1;
                else
                {
                    // On an equal key the search keeps going left, so low ends on the first of the
                    // duplicates, and found remembers that an equal key was met. With keys
                    // [1,2,2,3] and key 2, index is 1.
                    found |= ret == 0;
                    high = middle - 1;
                }
            }
            index = low;
            return found;
        }

        /// <summary>
        /// 插入到重复键的最后一条记录之后
        /// </summary>
        public int AddLast(TKey key, TValue value)
        {
            int low = 0, high = _keys.Count - 1;
            while (low <= high)
            {
                int middle = (low + high) >> 1;
                // Using >= moves past equal keys, so a new entry goes after all of its duplicates.
                // With keys [1,2,2] and key 2, it is inserted at 2.
                if (key.CompareTo(_keys[middle]) >= 0)
                    low = middle + 1;
                else
                    high = middle - 1;
            }
            _keys.Insert(low, key);
            _values.Insert(low, value);
            return low;
        }

        public void RemoveAt(int index)
        {
            _keys.RemoveAt(index);
            _values.RemoveAt(index);
        }
    }
}
