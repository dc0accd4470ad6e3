using System;
using System.Collections;
using System.Collections.Generic;

namespace com.miletra.expression.common {
    /// <summary>
    /// 维度集合
    /// </summary>
    public class DimensionCollection : IEnumerable<string> {
        /// <summary>
        /// A HashSet backs the collection: there is no order, duplicates are ignored silently, and
        /// membership uses ordinal string equality.
        /// </summary>
        private readonly HashSet<string> _dimensions;

        /// <summary>
        /// 创建实例
        /// </summary>
        public DimensionCollection() {
            _dimensions = new HashSet<string>();
        }

        /// <summary>
        /// 获得集中包含的维度数
        /// </summary>
        public int Count {
            get { return _dimensions.Count; }
        }

        /// <summary>
        /// 清除集内的全部内容
        /// </summary>
        public void Clear() {
            _dimensions.Clear();
        }

        /// <summary>
        /// 添加一个维度
        /// </summary>
        /// <param name="dimension">要添加的维度</param>
        public void Add(string dimension) {
            // A duplicate add is a no-op; null is accepted as an element.
            _dimensions.Add(dimension);
        }

        /// <summary>
        /// 移除一个维度
        /// </summary>
        /// <param name="dimension">要移除的维度</param>
        public void Remove(string dimension) {
            _dimensions.Remove(dimension);
        }

        /// <summary>
        /// 向集内添加另一个集的全部内容
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public void AddAll(DimensionCollection another) {
            _dimensions.UnionWith(another._dimensions);
        }

        /// <summary>
        /// 向集内添加另一个集的全部内容
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public void AddAll(DimensionSet another) {
            for (int i = 0, count = another.Count; i < count; i++) {
                _dimensions.Add(another[i]);
            }
        }

        /// <summary>
        /// 向集内添加另一个集的全部内容
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public void AddAll(NameSet another) {
            for (int i = 0, count = another.Count; i < count; i++) {
                _dimensions.Add(another[i]);
            }
        }

        /// <summary>
        /// 从集内移除另一个集的全部内容（差集）
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public void RemoveAll(DimensionCollection another) {
            _dimensions.ExceptWith(another._dimensions);
        }

        /// <summary>
        /// 从集内移除另一个集的全部内容（差集）
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public void RemoveAll(DimensionSet another) {
            for (int i = 0, count = another.Count; i < count; i++) {
                _dimensions.Remove(another[i]);
            }
        }

        /// <summary>
        /// 从集内移除另一个集的全部内容（差集）
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public void RemoveAll(NameSet another) {
            for (int i = 0, count = another.Count; i < count; i++) {
                _dimensions.Remove(another[i]);
            }
        }

        /// <summary>
        /// 向集内添加另一个集的全部内容（并集）
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public void UnionWith(DimensionCollection another) {
            _dimensions.UnionWith(another._dimensions);
        }

        /// <summary>
        /// 移除集内在另一个集中不存于的维度（交集）
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public void UnionWith(DimensionSet another) {
            // Despite the name, this keeps only the dimensions that another also contains, which
            // is an intersection. Removals are gathered first because a HashSet cannot be changed
            // while it is being enumerated.
            var list = new List<string>(Count);
            foreach (var dim in _dimensions) {
                if (!another.Contains(dim))
                    list.Add(dim);
            }
            _dimensions.ExceptWith(list);
        }

        /// <summary>
        /// 移除集内在另一个集中不存于的维度（交集）
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public void UnionWith(NameSet another) {
            var list = new List<string>(Count);
            foreach (var dim in _dimensions) {
                if (!another.Contains(dim))
                    list.Add(dim);
            }
            _dimensions.ExceptWith(list);
        }

        /// <summary>
        /// 获得按名称排序的集内元素数组
        /// </summary>
        public string[] ToSortedArray() {
            var index = 0;
            var result = new string[_dimensions.Count];
            foreach (var dim in _dimensions) {
                result[index++] = dim;
            }
            // Sorts ordinally, so the order follows char codes and ignores culture. This differs
            // from the length-first order of DimensionSetOld.
            Array.Sort(result, string.CompareOrdinal);
            return result;
        }

        /// <summary>
        /// 获得集内是否包含指定的维度
        /// </summary>
        /// <param name="dimension">要检查的维度</param>
        public bool Contains(string dimension) {
            return _dimensions.Contains(dimension);
        }

        /// <summary>
        /// 判断集内是否包含另一个集的全部维度
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public bool ContainsAll(DimensionCollection another) {
            return _dimensions.IsSupersetOf(another._dimensions);
        }

        /// <summary>
        /// 判断集内是否等于另一个集
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public bool SetEquals(DimensionCollection another) {
            return _dimensions.SetEquals(another._dimensions);
        }

        /// <summary>
        /// 判断集内是否等于另一个集
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public bool SetEquals(DimensionSet another) {
            // With equal counts and no duplicates in another, checking that every element of
            // another is present proves the sets are equal.
            if (_dimensions.Count != another.Count) {
                return false;
            }
            for (int i = 0, count = _dimensions.Count; i < count; i++) {
                if (!_dimensions.Contains(another[i])) {
                    return false;
                }
            }
            return true;
        }
        #region IEnumerable<string> 成员

        /// <summary>
        /// 返回一个循环访问集合的枚举数。
        /// </summary>
        /// <returns>可用于循环访问集合的 <see cref="T:System.Collections.Generic.IEnumerator`1"/>。</returns>
        public IEnumerator<string> GetEnumerator() {
            return _dimensions.GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        /// <summary>
        /// 返回一个循环访问集合的枚举数。
        /// </summary>
        /// <returns>可用于循环访问集合的 <see cref="T:System.Collections.IEnumerator"/>。</returns>
        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// 判断当前对象与另一个实例是否相等
        /// </summary>
        /// <param name="obj">要进行比较的另一个实例</param>
        /// <returns>如果相等，为该结果是 <c>true</c>；否则为 <c>false</c>。</returns>
        public override bool Equals(object obj) {
            if (obj is DimensionCollection)
                return SetEquals((DimensionCollection)obj);
            // Equals accepts a DimensionSet as well. That DimensionSet's own Equals may not report
            // equality back.
            return obj is DimensionSet
                && SetEquals((DimensionSet)obj);
        }

        /// <summary>
        /// 获得哈希码
        /// </summary>
        /// <returns>与该实例关联的哈希码。</returns>
        public override int GetHashCode() {
            // XOR of the element hashes does not depend on enumeration order, so equal sets hash
            // alike.
            var result = _dimensions.Count;
            foreach (var dim in _dimensions) {
                result ^= dim.GetHashCode();
            }
            return result;
        }
    }
}
