/*
 * Keeps a shared pool of immutable, sorted dimension-name arrays, so that equal sets built from a
 * NameSet or a DimensionCollection resolve to one DimensionSet instance. ValueOf is the only way
 * to get an instance. It looks the source up in the pool and, on a miss, wraps the source's sorted
 * array in a new set and stores that set as its own key. Combine, Add and Remove never change a
 * set: they copy it into a DimensionCollection, change that copy and intern the result through
 * ValueOf. The search and containment methods assume the array is ascending under
 * String.CompareOrdinal, and use binary search or a single merge pass over both arrays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace com.miletra.expression.common
{
    /// <summary>
    /// 维度集合，只存放排序后的单值维度集合。
    /// </summary>
    /// <remarks>因为很多场合下需要比较维度集合，为了执行性能，统一管理已分配的维度集合，用户只能
    /// 创建新的集合和访问集合数据，不用了解任何集合本质。如果要为集合增加新操作，只能增加新方法来实现。</remarks>
    [Serializable]
    public sealed class DimensionSet : IComparable<DimensionSet>
    {
        /// <summary>内部记忆数组，存储已经分配的维度集合，避免无谓创建</summary>
        private static readonly Hashtable Allocated;

        /// <summary>表示一个空的维度集合，该集合没有任何内容</summary>
        public static readonly DimensionSet Empty;

        static DimensionSet()
        {
            // A load factor of 0.2 makes the table grow early and stay sparse, which trades memory
            // for fewer collisions on the lookups done by ValueOf.
            Allocated = new Hashtable(60, 0.2F);
            Allocated.Add(Allocated, Allocated);
            // Empty is created here with the private constructor and is not placed in the pool.
            Empty = new DimensionSet(new string[0]);
        }

        /// <summary>
        /// 根据名字集合取得对应的维度集合
        /// </summary>
        /// <param name="source">源维度集合</param>
        /// <returns>维度集合</returns>
        public static DimensionSet ValueOf(NameSet source)
        {
            // The NameSet itself is the lookup key. A hit depends on DimensionSet.Equals accepting
            // a NameSet, and on NameSet.GetHashCode using the same length-XOR-hashes formula as
            // GetHashCode here, so a stored set with the same sorted names matches.
            DimensionSet newSet = (DimensionSet)Allocated[source];
            if (newSet == null)
            {
                //如果本维度集合内没有记载，则重新分配1个，然后存储在记录集内
                newSet = new DimensionSet(source.ToSortedArray());
                // The new set is stored under itself, so later lookups with any source equal to it
                // return this same instance.
                Allocated[newSet] = newSet;
            }
            return newSet;
        }
        /// <summary>
        /// 根据维度集合取得对应的维度集合
        /// </summary>
        /// <param name="source">源维度集合</param>
        /// <returns>维度集合</returns>
        public static DimensionSet ValueOf(DimensionCollection source)
        {
            // This is the same lookup as the NameSet overload. Here a hit depends on
            // DimensionSet.Equals routing a DimensionCollection to its SetEquals, and on that
            // collection hashing like the stored set.
            DimensionSet newSet = (DimensionSet)Allocated[source];
            if (newSet == null)
            {
                //如果本维度集合内没有记载，则重新分配1个，然后存储在记录集内
                newSet = new DimensionSet(source.ToSortedArray());
                Allocated[newSet] = newSet;
            }
            return newSet;
        }

        /// <summary>
        /// 本维度集合之和另一个维度集合合并，产生一个新的维度集合
        /// </summary>
        /// <param name="source">另一个维度集合</param>
        /// <returns>合并后的新的维度集合</returns>
        public DimensionSet Combine(DimensionSet source)
        {
            // Neither this set nor source changes. The union is built in a scratch collection and
            // interned, so combining equal inputs again returns the same pooled instance.
            DimensionCollection source1 = new DimensionCollection();
            source1.AddAll(this);
            source1.AddAll(source);
            return ValueOf(source1);
        }

        /// <summary>构造1个包含指定维度集合的对象</summary>
        private DimensionSet(string[] dimensions)
        {
            // The array is kept by reference and this class never writes to it afterwards; callers
            // reach elements only through the indexer.
            _dimensions = dimensions;
        }

        /// <summary> 返回字段包含值的数量</summary>
        public int Count { get { return _dimensions.Length; } }
        /// <summary>
        /// 返回指定位置的字段
        /// </summary>
        /// <value>指定的位置</value>
        /// <returns>指定位置的字段</returns>
        public string this[int index] { get { return _dimensions[index]; } }

        /// <summary>
        /// 在集合中查找对应维度的位置
        /// </summary>
        /// <param name="dimension">维度</param>
        /// <returns>查询到的位置，找不到时返回-1</returns>
        public int IndexOf(string dimension)
        {
            int count = _dimensions.Length;
            // Below four entries a linear scan with Equals is used; from four on, a binary search
            // over the ordinal order. Example for {"a","b","c","d","e"} searching "d": start=0,
            // end=4 gives middle 2 ("c", cmp>0), so start=3; then middle 3 is "d" and 3 is
            // returned.
            if (count < 4)
            {
                //因为数组中元素较少，没有必要用折半查找
                for (int i = 0; i < count; ++i)
                {
                    // dimension must not be null here, since Equals is called on it.
                    if (dimension.Equals(_dimensions[i]))
                        return i;
                }
            }
            else  //否则执行折半查找
            {
                int start = 0;
                int end = count - 1;
                while (start <= end)
                {
                    int middle = (start + end) >> 1;
                    int cmp = String.CompareOrdinal(dimension, _dimensions[middle]);
                    if (cmp == 0)
                        return middle;

                    if (cmp > 0)
                        start = middle + 1;
                    else if (cmp < 0) end = middle - 1;
                }
            }
            // An empty set also ends here, because neither branch finds anything.
            return -1;
        }

        /// <summary>
        /// 判断数组是否有需要的维度
        /// </summary>
        /// <param name="dimension">维度的名字</param>
        /// <returns>true表示包含</returns>
        public bool Contains(string dimension)
        {
            return IndexOf(dimension) >= 0;
        }

        /// <summary>
        /// 判断数组是否包含另一个数组的所有维度
        /// </summary>
        /// <param name="another">另一个数组</param>
        /// <returns>true表示包含</returns>
        public bool ContainsAll(DimensionSet another)
        {
            // The same instance contains itself, so that case needs no scan.
            if (ReferenceEquals(this, another))
                return true;
            int ls = _dimensions.Length;
            int lt = another._dimensions.Length;
            // A smaller set cannot hold every name of a larger one.
            if (ls < lt)
                return false;
            // s only moves forward, so the whole check is one merge pass of at most ls + lt steps.
            // Example with this {"a","b","d"} and another {"b","d"}: "b" skips "a" and matches at
            // s=1, then "d" matches at s=2, so the result is true. With another {"c"}, "c" passes
            // "a" and "b" and meets "d" with cmp<0, so the result is false.
            int s = 0;
            for (int t = 0; t < lt; ++t)
            {
                String value = another._dimensions[t];
                while (s < ls)
                {
                    int cmp = String.CompareOrdinal(value, _dimensions[s]);
                    if (cmp == 0)
                        break;
                    // value sorts before the current entry, so it cannot appear later in the
                    // sorted array.
                    if (cmp < 0) return false;
                    ++s;
                }
                if (s >= ls)
                    return false;
                // Step past the matched entry so the next, larger value is searched after it.
                ++s;
            }
            // An empty another skips the loop and counts as contained.
            return true;
        }

        /// <summary>
        /// 判断数组是否包含另一个数组的任意的维度。
        /// 当另一个数组是空数组时此方法返回false，此时应调用ContainAll
        /// </summary>
        /// <param name="another">另一个数组</param>
        /// <returns>true表示包含</returns>
        public bool ContainsAny(DimensionSet another)
        {
            // The same instance returns true even when it is empty; otherwise an empty another
            // yields false below.
            if (ReferenceEquals(this, another))
                return true;
            int s = 0;
            int ls = _dimensions.Length;
            for (int t = 0, lt = another._dimensions.Length; t < lt; ++t)
            {
                String value = another._dimensions[t];
                while (s < ls)
                {
                    int cmp = String.CompareOrdinal(value, _dimensions[s]);
                    if (cmp == 0)
                        return true;
                    // The value is smaller than the current entry, so it is absent. The loop moves
                    // on to the next value of another without resetting s.
                    if (cmp < 0) break;
                    ++s;
                }
            }
            return false;
        }

        /// <summary>
        /// 以本数组为基准，比较其与另一个数组，判定两者的排列顺序。
        /// 两个数组如果不同，则必须有至少一个维度不同，便可以确定不同维度的码值，而如果
        /// 本数组的长度较小，问题更简单。
        /// </summary>
        /// <param name="another">要比较的另一个数组</param>
        /// <returns>如果数组的排序顺序值是0，则两个数组相等</returns>
        public int CompareTo(DimensionSet another)
        {
            // Any set sorts after null.
            if (another == null)
                return 1;
            int l = _dimensions.Length;
            // Length decides first, so a shorter set always sorts before a longer one: {"z"} comes
            // before {"a","b"}. Only sets of equal length are compared element by element in
            // ordinal order.
            int order = l - another._dimensions.Length;
            if (order == 0)
            {
                for (int i = 0; i < l; ++i)
                {
                    order = String.CompareOrdinal(_dimensions[i], another._dimensions[i]);
                    if (order != 0)
                        break;
                }
            }
            // The result is zero only when the lengths and every element match, and this is the
            // test Equals relies on.
            return order;
        }

        /// <summary>
        /// 返回一个表示当前对象的字符串
        /// </summary>
        /// <returns>一个表示当前对象的字符串</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('{');
            for (int i = 0, l = _dimensions.Length; i < l; ++i)
            {
                if (i > 0)
                    sb.Append(", ");
                sb.Append('"');
                sb.Append(_dimensions[i]);
                sb.Append('"');
            }
            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>
        /// 是否当前集合和另一个集合是相同的维度集合
        /// </summary>
        /// <param name="obj">另一个DimensionSet对象</param>
        /// <returns>如果指定对象等于当前对象，则为true；否则为false。</returns>
        public override bool Equals(Object obj)
        {
            // Equality is by content, not by instance. It spans three types so that the pool
            // lookups in ValueOf can match a NameSet or DimensionCollection key against a stored
            // DimensionSet.
            if (obj is DimensionSet)
            {
                return CompareTo((DimensionSet)obj) == 0;
            }
            else if (obj is NameSet)
            {
                // This uses NameSet's size-then-ordinal comparison, which orders the same way as
                // CompareTo here.
                return ((NameSet)obj).CompareTo(this) == 0;
            }
            else if (obj is DimensionCollection)
            {
                return ((DimensionCollection)obj).SetEquals(this);
            }
            return false;
        }

        /// <summary>
        /// 为对象产生哈希值
        /// </summary>
        /// <returns>哈希值</returns>
        public override int GetHashCode()
        {
            // XOR ignores order and the length seeds the hash, so for {"a","b"} the hash is 2 ^
            // hash("a") ^ hash("b"). NameSet uses the same formula, so equal contents in either
            // type hash alike.
            int l = _dimensions.Length;
            int hash = l;
            for (int i = 0; i < l; ++i)
            {
                hash ^= _dimensions[i].GetHashCode();
            }
            return hash;
        }

        /// <summary>
        /// 执行增加维度的操作
        /// </summary>
        /// <param name="dimensions">原有的维度集合</param>
        /// <param name="dimension">要增加的维度</param>
        /// <returns>增加后的维度集合</returns>
        public static DimensionSet Add(DimensionSet dimensions, string dimension)
        {
            // The input set is left unchanged. The result comes from the pool, so an equal set
            // already interned is returned as that same instance.
            DimensionCollection ns = new DimensionCollection();
            ns.AddAll(dimensions);
            ns.Add(dimension);
            return ValueOf(ns);
        }
        /// <summary>
        /// 执行减少维度的操作
        /// </summary>
        /// <param name="dimensions">原有的维度集合</param>
        /// <param name="dimension">要删除的维度</param>
        /// <returns>删除后的维度集合</returns>
        public static DimensionSet Remove(DimensionSet dimensions, string dimension)
        {
            // As with Add, the input is untouched and the result comes from the pool.
            DimensionCollection ns = new DimensionCollection();
            ns.AddAll(dimensions);
            ns.Remove(dimension);
            return ValueOf(ns);
        }

        /// <summary>已经从小到大排好序的维度集合</summary>
        private string[] _dimensions;
    }
}
