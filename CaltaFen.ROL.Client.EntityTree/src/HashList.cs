/*
 * HashList pairs a dictionary with a key list, so lookups go by key and enumeration follows
 * insertion order. DynamicTreeKey compares by view, period and operation, so equal values find the
 * same cache entry. CacheTree has no members.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CaltaFen.ROL.Client.EntityTree
{
    /// <summary>
    /// 按键查找、按加入顺序遍历的表（静态树的 代码 → 节点信息）
    /// </summary>
    public class HashList<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        private readonly Dictionary<TKey, TValue> _hash = new Dictionary<TKey, TValue>();
        private readonly List<TKey> _keys = new List<TKey>();

        public void Add(TKey key, TValue value)
        {
            // A duplicate key throws from Dictionary.Add before the key is appended, so the list
            // and the dictionary stay in step.
            _hash.Add(key, value);
            _keys.Add(key);
        }

        public bool ContainsKey(TKey key)
        {
            return _hash.ContainsKey(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return _hash.TryGetValue(key, out value);
        }

        public TValue this[TKey key]
        {
            get { return _hash[key]; }
            // Overwriting an existing key keeps its first position: setting "A", then "B", then
            // "A" again enumerates as A, B.
            set
            {
                if (!_hash.ContainsKey(key))
                {
                    _keys.Add(key);
                }
                _hash[key] = value;
            }
        }

        public int Count
        {
            // Equals the dictionary's count, since both only grow together and nothing removes
            // keys.
            get { return _keys.Count; }
        }

        /// <summary>
        /// 键，按加入顺序
        /// </summary>
        public IList<TKey> Keys
        {
            // A read-only view that reflects later additions.
            get { return _keys.AsReadOnly(); }
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // Adding a new key during enumeration changes the list and makes the enumerator throw.
            // Overwriting an existing key does not change the list.
            foreach (TKey key in _keys)
            {
                yield return new KeyValuePair<TKey, TValue>(key, _hash[key]);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 动态树缓存的键：实体视图、时期与操作
    /// </summary>
    public class DynamicTreeKey
    {
        public int EntityViewId { get; set; }

        public string CurPeriod { get; set; }

        public int Operation { get; set; }

        public override bool Equals(object obj)
        {
            DynamicTreeKey other = obj as DynamicTreeKey;
            // The period is compared with ordinal string equality, and two null periods are equal.
            return other != null && other.EntityViewId == EntityViewId && other.CurPeriod == CurPeriod && other.Operation == Operation;
        }

        public override int GetHashCode()
        {
            // A null period hashes like an empty one. The shift keeps small values from cancelling
            // out: a view of 3 and an operation of 3 would XOR to 0 without it.
            return EntityViewId ^ (CurPeriod ?? string.Empty).GetHashCode() ^ (Operation << 16);
        }
    }

    /// <summary>
    /// 缓存的实体树（StaticTreeClass.GetEntityTree 的结果，尚无内容）
    /// </summary>
    public class CacheTree
    {
    }
}
