/*
 * Holds a mutable set of unique names in an array kept in ascending String.CompareOrdinal order,
 * with _count marking how many leading slots are in use. Add inserts by shifting larger entries
 * right, and grows the array by four slots when it is full. Remove and RemoveAt shift entries
 * left, and Clear only resets the count, so capacity never shrinks. Comparison orders by size
 * first and then name by name. The hash is the length XORed with each name's hash, the same scheme
 * DimensionSet uses, so a NameSet can serve as a lookup key for DimensionSet.ValueOf.
 */
using System;
using System.Text;

namespace com.miletra.expression.common
{
    /// <summary>
    /// 名字集合
    /// </summary>
    /// <remarks>本名字集合专门用于保存和进行各种判断，本集合采取自动排序，
    /// 对集合的各种Get操作的序号均为排序后的序数。
    /// 考虑到效率，目前数组并不收缩（只在空间不足时扩大），
    /// 如果用户需要考虑空间紧凑的集合，可以调用ToSortedArray方法，用另外的
    /// 集合来包装，以兼容其他的实现
    /// </remarks>
    [Serializable]
    public class NameSet : ICloneable, IComparable<NameSet>, INameCollection, IComparable<INameCollection>
    {

        public NameSet()
        {
            _count = 0;
            // The default capacity is two; the third Add grows the array to six slots.
            _names = new string[2];
        }

        public NameSet(int capacity)
        {
            _count = 0;
            // A capacity of zero is allowed: the first Add sees Length <= _count and resizes to
            // four slots.
            _names = new string[capacity];
        }

        public NameSet(DimensionCollection dimensions)
        {
            // The sorted array becomes the backing store with no spare slots, so the next Add
            // resizes.
            _names = dimensions.ToSortedArray();
            _count = _names.Length;
        }

        /// <summary>
        /// 名字的数量
        /// </summary>
        public int Count { get { return _count; } }

        /// <summary>
        /// 获取指定索引位置上的名字
        /// </summary>
        /// <param name="index">名字的序数</param>
        /// <returns>集合中从小到大排序的第index个名字</returns>
        public string this[int index] { get { return _names[index]; } }

        /// <summary>
        /// 清除集合中的内容
        /// </summary>
        public void Clear()
        {
            // Only the count is reset. Old references stay in the array until overwritten, and
            // capacity is kept.
            _count = 0;
        }

        /// <summary>
        /// 从指定的集合内容覆盖写到当前集合
        /// </summary>
        /// <param name="source">新的集合内容</param>
        public void Assign(NameSet source)
        {
            // A null source or self-assignment leaves the set unchanged.
            if (source == null || ReferenceEquals(source, this))
                return;
            if (_names.Length < source._count)
            {
                // The array grows only when the source does not fit; a larger existing array keeps
                // its extra slots.
                Array.Resize(ref _names, source._count);
            }
            _count = source._count;
            // The source is already sorted, so a plain prefix copy keeps this set in order.
            Array.Copy(source._names, 0, _names, 0, _count);
        }

        #region ICloneable 成员

        /// <summary>
        /// 创建当前集合的副本
        /// </summary>
        /// <returns>拷贝后的集合</returns>
        public object Clone()
        {
            NameSet clone = (NameSet)MemberwiseClone();
            // The clone gets its own array of exactly _count slots, so later changes to either set
            // do not reach the other. MemberwiseClone alone would leave both sharing one array.
            clone._names = new string[_count];
            Array.Copy(_names, 0, clone._names, 0, _count);
            return clone;
        }

        #endregion

        ///<summary>
        ///向名字集合添加一个名字
        ///</summary>
        ///<param name="name">要添加的名字，不能重复出现</param>
        ///<returns>返回0或正数，表示添加成功，新名字应该排在集合中的names[返回值]
        ///        返回负数，表示添加失败，因为那个名字已经存在于集合中，它的位置即是
        ///        -1*返回值
        /// </returns>
        public int Add(string name)
        {
            if (name == null)
                throw new ArgumentNullException("name");

            // index starts at _count, so a name larger than all entries is appended at the end.
            int index = _count;
            // This is a linear scan: the first entry greater than name gives the insertion point,
            // and an equal entry returns -i at once with no change.
            for (int i = 0; i < _count; ++i)
            {
                int cmp = String.CompareOrdinal(name, _names[i]);
                if (cmp == 0)
                    return -i; //原来的数组已经有这个名字
                else if (cmp < 0) //找到插入的位置
                {
                    index = i;
                    break;
                }
            }

            //发现插入的位置了
            if (_names.Length <= _count) //需要扩大空间
                Array.Resize(ref _names, _names.Length + 4);
            // Shifting runs from the end toward index, so each entry moves into the slot just
            // vacated to its right. Example: {"a","c"} adding "b" finds index 1, moves "c" to slot
            // 2, writes "b" at slot 1 and returns 1.
            for (int i = _count; i > index; --i)
                _names[i] = _names[i - 1];
            _names[index] = name;
            ++_count;
            return index;
        }

        /// <summary>
        /// 向集合删除一个指定的名字
        /// </summary>
        /// <param name="name">要删除的名字</param>
        /// <returns>如果集合中有这个名字，则返回非负值表示删除成功，
        ///       返回负值表示删除失败（集合中没有这个名字）
        /// </returns>
        public int Remove(string name)
        {
            for (int i = 0; i < _count; ++i)
            {
                // The search is linear and calls Equals on name, so name must not be null. The
                // returned value is the position the name held before removal.
                if (name.Equals(_names[i]))
                {
                    RemoveAt(i);
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 集合中删除指定索引位置上的名字
        /// </summary>
        /// <param name="index">要删除的序号</param>
        public void RemoveAt(int index)
        {
            // Entries after index move one slot left. The last old slot keeps its reference but
            // lies beyond _count.
            for (int i = index + 1; i < _count; ++i)
                _names[i - 1] = _names[i];
            --_count;
        }


        /// <summary>
        /// 将目标集合中的所有名字添加到本集合中
        /// </summary>
        /// <param name="another">目标集合</param>
        public void AddAll(NameSet another)
        {
            // When this set is empty, the other set's sorted contents are copied wholesale through
            // Assign instead of inserted one by one.
            if (_count == 0)
            {
                Assign(another);
            }
            else
            {
                // Otherwise each name goes through Add, which skips duplicates at the cost of a
                // linear scan per name.
                for (int i = 0; i < another._count; ++i)
                {
                    Add(another._names[i]);
                }
            }
        }

        /// <summary>
        /// 将一个DimensionSet输入NameSet
        /// </summary>
        /// <param name="another">源DimensionSet</param>
        public void AddAll(DimensionSet another)
        {
            // DimensionSet exposes only Count and the indexer, so names are inserted one at a time
            // and Add ignores duplicates.
            for (int i = 0, l = another.Count; i < l; ++i)
                Add(another[i]);
        }

        /// <summary>
        /// 从本集合中删除目标集合中的所有名字
        /// </summary>
        /// <param name="another">目标集合</param>
        public void RemoveAll(NameSet another)
        {
            // Names absent from this set are ignored, since Remove then returns -1 without
            // changing anything.
            for (int i = 0; i < another._count; ++i)
            {
                Remove(another._names[i]);
            }
        }

        /// <summary>
        /// 将集合中的元素从小到大复制到一个字符串数组中
        /// </summary>
        /// <returns>集合中的所有排好序的的元素的数组</returns>
        public string[] ToSortedArray()
        {
            // The result has exactly _count elements and is independent of the internal buffer, so
            // callers may keep it. DimensionSet.ValueOf stores such an array.
            string[] result = new string[_count];
            Array.Copy(_names, result, _count);
            return result;
        }

        /// <summary>
        /// 返回给与指定名字在集合中匹配的位置，如果找到则返回表示位置，从0开始
        /// 如果没有找到则返回-1
        /// </summary>
        /// <param name="name">指定的名字</param>
        /// <returns>名在集合中的位置，从0开始的序号，-1表示没有找到</returns>
        public int IndexOf(string name)
        {
            // This is a binary search over the used prefix; an empty set gives end = -1 and
            // returns -1 at once. Example for {"a","b","c"} looking up "c": middle 1 ("b") moves
            // start to 2, then middle 2 matches.
            int start = 0;
            int end = _count - 1;
            while (start <= end)
            {
                int middle = (start + end) >> 1;
                int cmp = String.CompareOrdinal(name, _names[middle]);
                if (cmp == 0)
                    return middle;

                if (cmp > 0)
                    start = middle + 1;
                else if (cmp < 0)
                    end = middle - 1;
            }
            return -1;
        }

        public bool Contains(string name)
        {
            // This is a linear scan with string Equals, which gives the same answer as IndexOf for
            // non-null names.
            for (int i = 0; i < _count; ++i)
                if (_names[i].Equals(name))
                    return true;
            return false;
        }

        public bool ContainsAll(INameCollection another)
        {
            // The same instance contains itself.
            if (ReferenceEquals(this, another))
                return true;

            // With fewer names here than in another, something must be missing.
            if (_count < another.Count)
                return false;

            // This is a merge scan in which t only advances, so another must also be in ascending
            // ordinal order for the result to hold. A value smaller than the current entry proves
            // that value is missing.
            int t = 0;
            for (int s = 0; s < another.Count; ++s)
            {
                string value = another[s];
                while (t < _count)
                {
                    int cmp = String.CompareOrdinal(value, _names[t]);
                    if (cmp == 0)
                        break;

                    if (cmp < 0)
                        return false;

                    ++t;
                }
                // This set ran out before value was found.
                if (t >= _count)
                    return false;
                // Move past the match so the next value of another is searched after it.
                ++t;
            }
            return true;
        }

        public bool ContainsAny(INameCollection another)
        {
            // This is the same merge as ContainsAll, stopping at the first shared name. An empty
            // another, or an empty set here, returns false.
            int t = 0;
            for (int s = 0; s < another.Count; ++s)
            {
                string value = another[s];
                while (t < _count)
                {
                    int cmp = String.CompareOrdinal(value, _names[t]);
                    if (cmp == 0)
                        return true;

                    if (cmp < 0)
                        break;

                    ++t;
                }
            }
            return false;
        }

        public int CompareTo(NameSet another)
        {
            // The call goes through the interface overload, which reads the argument through its
            // Count and indexer.
            return CompareTo((INameCollection)another);
        }

        public int CompareTo(INameCollection another)
        {
            if (another == null)
                return 1;
            // Sizes are compared first, so a set of one name sorts before any set of two. Only
            // sets of equal size are compared name by name in ordinal order.
            int order = _count - another.Count;
            if (order == 0)
            {
                for (int i = 0; i < _count; ++i)
                {
                    order = String.CompareOrdinal(_names[i], another[i]);
                    if (order != 0)
                        return order;
                }
            }
            return order;
        }

        public int CompareTo(DimensionSet another)
        {
            if (another == null)
                return 1;
            // This is the same ordering as the interface overload, applied to a DimensionSet;
            // DimensionSet.Equals uses it when handed a NameSet.
            int order = _count - another.Count;
            if (order == 0)
            {
                for (int i = 0; i < _count; ++i)
                {
                    order = String.CompareOrdinal(_names[i], another[i]);
                    if (order != 0)
                        return order;
                }
            }
            return order;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('{');
            for (int i = 0; i < _count; ++i)
            {
                if (i > 0)
                    sb.Append(", ");
                sb.Append('"');
                sb.Append(_names[i]);
                sb.Append('"');
            }
            sb.Append('}');
            return sb.ToString();
        }

        public override bool Equals(Object obj) {
            // A NameSet equals a DimensionSet with the same names, which matches what
            // DimensionSet.Equals returns for the reverse pair.
            if (obj is NameSet) {
              return CompareTo((NameSet)obj)==0;
            } else if (obj is DimensionSet) {
              return CompareTo((DimensionSet)obj)==0;
            }
            return false;
        }

        public override int GetHashCode() {
            // Only the used prefix is hashed, so stale slots past _count do not affect the result.
            int l = _count;
            int hash = l;
            for (int i = 0; i < _count; ++i)
            {
                hash ^= _names[i].GetHashCode();
            }
            return hash;
        }


        /// <summary>已经从小到大排序的名字集合，排序算法执行插入排序</summary>
        private string[] _names;

        /// <summary>名字的数目</summary>
        private int _count;
    }
}
