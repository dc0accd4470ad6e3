using System;
using System.Text;

namespace com.miletra.expression.common {
    /// <summary>
    /// 维度集
    /// </summary>
    public sealed class DimensionSetOld : ICloneable, IComparable<DimensionSetOld> {
        /// <summary>
        /// The first _count slots are kept sorted by DimensionCompare: shorter strings first, then
        /// by last character, then ordinally on the rest. Slots past _count may hold stale entries.
        /// </summary>
        private int _count;  // 维度数量
        private string[] _dimensions; // 维度集合
        private bool _locked;    // 锁定状态

        /// <summary>
        /// 维度集的新实例
        /// </summary>
        public DimensionSetOld()
            : this(2) {
        }

        /// <summary>
        /// 具有指定容量的维度集
        /// </summary>
        /// <param name="capacity">集中允许包含的最大维度</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <para><c>capacity</c> 不能为负值。</para>
        /// </exception>
        public DimensionSetOld(int capacity) {
            _count = 0;
            // A negative capacity makes the array allocation throw ArgumentOutOfRangeException.
            _dimensions = new string[capacity];
        }

        /// <summary>
        /// 具有指定锁定状态的新实例
        /// </summary>
        /// <param name="template">用于初始化实例的集</param>
        /// <param name="locked">是否要锁定集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>template</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public DimensionSetOld(DimensionSetOld template, bool locked)
            : this(template.Count) {
            AddAll(template);
            _locked = locked;
        }

        /// <summary>
        /// 获得集中元素的数量
        /// </summary>
        public int Count {
            get { return _count; }
        }

        /// <summary>
        /// 获得指定索引处的维度
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <para><c>index</c> 不是集内有效的索引。</para>
        /// </exception>
        public string this[int index] {
            get { return _dimensions[index]; }
        }

        /// <summary>
        /// 比较两个维度的大小
        /// </summary>
        /// <param name="dimension1">要比较的第一个维度</param>
        /// <param name="dimension2">要比较的第二个维度</param>
        /// <returns>小于零，<c>dimension1</c> 小于 <c>demension2</c>；
        /// 大于零， <c>dimension1</c> 大于 <c>demension2</c>；
        /// 零，         <c>dimension1</c> 等于 <c>demension2</c></returns>
        private static int DimensionCompare(string dimension1, string dimension2) {
            // Length is compared first, so "b" sorts before "aa". This is not alphabetical order.
            // An empty string would make index -1, which is why Add rejects empty strings.
            var result = dimension1.Length - dimension2.Length;
            if (result != 0)
                return result;
            var index = dimension1.Length - 1;
            // The last character is compared before the prefix. For "ab" and "ba", 'b' - 'a' = 1,
            // so "ab" sorts after "ba".
            result = dimension1[index] - dimension2[index];
            if (result != 0)
                return result;
            return string.CompareOrdinal(dimension1, 0, dimension2, 0, index);
        }

        /// <summary>
        /// 清除集中的全部内容
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <para>集处于锁定状态。</para>
        /// </exception>
        public void Clear() {
            if (_locked) LockedError();
            // Only the count is reset; old references remain in the array until they are
            // overwritten.
            _count = 0;
        }

        /// <summary>
        /// 向集中设置内容
        /// </summary>
        /// <param name="source">用于初始化集的实例</param>
        /// <exception cref="InvalidOperationException">
        /// <para>集处于锁定状态。</para>
        /// </exception>
        public void Assign(DimensionSetOld source) {
            if (_locked) LockedError();
            if (source == null || ReferenceEquals(source, this))
                return;

            // The array only grows. Copying _count entries keeps the source's sort order.
            if (_dimensions.Length < source._count)
                Array.Resize(ref _dimensions, source._count);
            _count = source._count;
            Array.Copy(source._dimensions, 0, _dimensions, 0, _count);
        }

        /// <summary>
        /// 创建实例的副本
        /// </summary>
        public object Clone() {
            var result = (DimensionSetOld)MemberwiseClone();
            result._locked = false;
            // The clone's array is sized exactly to _count, so its first Add resizes it by 4.
            result._dimensions = new string[_count];
            Array.Copy(_dimensions, 0, result._dimensions, 0, _count);
            return result;
        }

        /// <summary>
        /// 向集内添加指定的维度
        /// </summary>
        /// <param name="dimension">需要添加的维度</param>
        /// <returns>如果添加成功，为该结果是维度在集中的位置索引（大于等于 0）；
        /// 如果指定的维度已存在于集中，为该结果是该维度的负索引（小于等于 0）。</returns>
        /// <exception cref="ArgumentNullException">
        /// <para><c>dimension</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)或空引用。</para>
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <para>集处于锁定状态。</para>
        /// </exception>
        public int Add(string dimension) {
            if (_locked) LockedError();
            if (string.IsNullOrEmpty(dimension))
                throw new ArgumentNullException("dimension");

            var index = _count;
            for (var i = 0; i < _count; i++) {
                var comp = DimensionCompare(dimension, _dimensions[i]);
                // A duplicate at index 0 also returns 0, the same value as a successful insert at
                // 0. A negative return therefore marks a duplicate only when i > 0.
                if (comp == 0) // 已经存在，返回非合法的索引
                    return -i;
                else if (comp < 0) {
                    index = i;
                    break;
                }
            }

            // Grows by 4 slots when full. Entries from index to the end are then shifted right by
            // one to keep the order.
            if (_dimensions.Length <= _count)
                Array.Resize(ref _dimensions, _dimensions.Length + 4);
            for (var i = _count; i > index; i--) {
                _dimensions[i] = _dimensions[i - 1];
            }
            _dimensions[index] = dimension;
            _count++;
            return index;
        }

        /// <summary>
        /// 从集内移除指定的维度
        /// </summary>
        /// <param name="dimension">需要移除的维度</param>
        /// <returns>如果移除成功，为该结果是维度在集中的位置索引（大于等于 0）；
        /// 如果指定的维度不存在于集中，为该结果是 -1。</returns>
        /// <exception cref="InvalidOperationException">
        /// <para>集处于锁定状态。</para>
        /// </exception>
        public int Remove(string dimension) {
            if (_locked) LockedError();
            for (var i = 0; i < _count; i++) {
                // Uses a linear scan with Equals rather than the sorted search. A null dimension
                // throws NullReferenceException.
                if (dimension.Equals(_dimensions[i])) {
                    RemoveAt(i);
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 移除指定索引处的维度
        /// </summary>
        /// <param name="index">要移除的维度的索引</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <para><c>index</c> 的取值在集的有效索引以外。</para>
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <para>集处于锁定状态。</para>
        /// </exception>
        public void RemoveAt(int index) {
            if (_locked) LockedError();
            // The index is not range-checked. An index at or past _count still decrements _count,
            // which corrupts the set.
            for (var i = index + 1; i < _count; i++) {
                _dimensions[i - 1] = _dimensions[i];
            }
            _count--;
        }

        /// <summary>
        /// 向集内添加另一个集的全部内容
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <para>集处于锁定状态。</para>
        /// </exception>
        public void AddAll(DimensionSetOld another) {
            // An empty set copies the other set's array directly, skipping the per-item sorted
            // inserts. Assign returns early when another is null, so null does not throw on this
            // path.
            if (_count == 0) {
                Assign(another);
                return;
            }
            for (var i = 0; i < another._count; i++) {
                Add(another._dimensions[i]);
            }
        }

        /// <summary>
        /// 从集内移除另一个集的全部内容
        /// </summary>
        /// <param name="another">另一个集</param>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <para>集处于锁定状态。</para>
        /// </exception>
        public void RemoveAll(DimensionSetOld another) {
            for (var i = 0; i < another._count; i++) {
                Remove(another._dimensions[i]);
            }
        }

        /// <summary>
        /// 锁定集，锁定后集中的维度不可变
        /// </summary>
        public void Lock() {
            this._locked = true;
        }

        /// <summary>
        /// 获得集的锁定状态
        /// </summary>
        public bool IsLocked {
            get { return _locked; }
        }

        /// <summary>
        /// 报告说集处于锁定状态，禁止修改
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <para>集已锁定，禁止修改。</para>
        /// </exception>
        private void LockedError() {
            throw new InvalidOperationException("DimensionSetOld is Locked");
        }

        /// <summary>
        /// 获得集内指定维度的索引
        /// </summary>
        /// <param name="dimension">需要查找的维度</param>
        /// <returns>如果集内存在指定的维度，为该结果是维度在集中的位置索引（大于等于 0）；
        /// 如果指定的维度不存在于集中，为该结果是 -1。</returns>
        public int IndexOf(string dimension) {
            // 当集内包含的维度的数量小于等于 4 个的时候，
            // 通过线性检索目标维度的位置比折半检索更快
            if (_count <= 4) {
                for (var i = 0; i < _count; i++) {
                    if (dimension.Equals(_dimensions[i]))
                        return i;
                }
            } else {
                // 集内维度采用长度优先的排序方式，因此是一种有序集
                // 可以采用折半检索进行快速查找
                var low = 0;
                var high = _count - 1;
                while (low <= high) {
                    // Shifting by one halves the sum; the counts here are far too small for it to
                    // overflow.
                    var middle = (low + high) >> 1;
                    var comp = DimensionCompare(dimension, _dimensions[middle]);
                    if (comp == 0)
                        return middle;
                    else if (comp > 0)
                        low = middle + 1;
                    else if (comp < 0)
                        high = middle - 1;
                }
            }
            return -1;
        }

        /// <summary>
        /// 判断集内是否指定的维度
        /// </summary>
        /// <param name="dimension">需要查找的维度</param>
        /// <returns>如果集内存在指定的维度，为该结果是 <c>true</c>；否则为 <c>false</c>。</returns>
        public bool Contains(string dimension) {
            return IndexOf(dimension) >= 0;
        }

        /// <summary>
        /// 判断集中是否包含了指定集的全部维度
        /// </summary>
        /// <param name="another">要检查的集</param>
        /// <returns>如果集包含了指定集的全部维度，为该结果是 <c>true</c>；否则为 <c>false</c>。</returns>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public bool ContainsAll(DimensionSetOld another) {
            if (object.ReferenceEquals(this, another))
                return true;
            if (_count < another._count)
                return false;
            // Both arrays are sorted, so one forward pass over this set suffices: O(n + m) rather
            // than O(n × m).
            int thisIndex = 0;
            for (var anotherIndex = 0; anotherIndex < another._count; anotherIndex++) {
                var anotherDimension = another._dimensions[anotherIndex];
                for (; thisIndex < _count; thisIndex++) {
                    var comp = DimensionCompare(anotherDimension, this._dimensions[thisIndex]);
                    if (comp == 0)
                        break;
                    else if (comp < 0)
                        return false;
                }

                // 到此的时候
                // or break ==> thisIndex < _count 表示找到指定的维度
                // or exit  ==> thisIndex == _count 表示找到不到指定的维度
                if (thisIndex >= _count)
                    return false;
                // Moves past the matched entry. This is valid because another has no duplicates.
                thisIndex++;
            }
            return true;
        }

        /// <summary>
        /// 判断集中是否包含了指定集的任意维度
        /// </summary>
        /// <param name="another">要检查的集</param>
        /// <returns>如果集包含了指定集的任意维度，为该结果是 <c>true</c>；否则为 <c>false</c>。</returns>
        /// <exception cref="ArgumentNullException">
        /// <para><c>another</c> 为 null 引用(Microsoft Visual Basic 中为 Nothing)。</para>
        /// </exception>
        public bool ContainsAny(DimensionSetOld another) {
            // Note that on a match with comp < 0, thisIndex stays put for the next element of
            // another, so it is a merge walk.
            int thisIndex = 0;
            for (var anotherIndex = 0; anotherIndex < another._count; anotherIndex++) {
                var anotherDimension = another._dimensions[anotherIndex];
                for (; thisIndex < _count; thisIndex++) {
                    var comp = DimensionCompare(anotherDimension, this._dimensions[thisIndex]);
                    if (comp == 0)
                        return true;
                    else if (comp < 0)
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// 比较两个集的大小
        /// </summary>
        /// <param name="another">要比较的另一个集</param>
        /// <returns>小于零，表示该集小于另一个集；
        /// 大于零，表示该集大于另一个集；
        /// 零，    表示该集等于另一个集。</returns>
        public int CompareTo(DimensionSetOld another) {
            if (another == null)
                return 1;
            // Sets are ordered by count first, and only then element by element in dimension
            // order.
            var result = this._count - another._count;
            if (result == 0) { // 如果长度相同，比较内部的每一个元素
                for (var i = 0; i < this._count; i++) {
                    result = DimensionCompare(this._dimensions[i], another._dimensions[i]);
                    if (result != 0)
                        return result;
                }
            }
            return result;
        }

        /// <summary>
        /// 获得当前对象的字符串描述形式
        /// </summary>
        /// <returns>当前对象的字符串描述形式</returns>
        public override string ToString() {
            var builder = new StringBuilder();
            builder.Append('{');
            for (var i = 0; i < this._count; i++) {
                if (i > 0) builder.Append(", ");
                builder.Append('\"');
                builder.Append(this._dimensions[i]);
                builder.Append('\"');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// 判断当前对象与另一个实例是否相等
        /// </summary>
        /// <param name="obj">要进行比较的实例</param>
        /// <returns>如果相等，为该结果是 <c>true</c>；否则为 <c>false</c>。</returns>
        public override bool Equals(object obj) {
            if (object.ReferenceEquals(this, obj))
                return true;
            if (!(obj is DimensionSetOld))
                return false;
            return this.CompareTo((DimensionSetOld)obj) == 0;
        }

        /// <summary>
        /// 获得哈希码
        /// </summary>
        /// <returns>与该实例关联的哈希码。</returns>
        public override int GetHashCode() {
            // Sums the element hashes, so equal sets give equal hashes, which matches Equals using
            // CompareTo. Overflow wraps in the default unchecked context.
            var result = _count;
            for (var i = 0; i < _count; i++) {
                result += _dimensions[i].GetHashCode();
            }
            return result;
        }

        /// <summary>
        /// 表示一个不包含任何元素的集
        /// </summary>
        public static DimensionSetOld Empty = new DimensionSetOld(new DimensionSetOld(), true);
    }
}
