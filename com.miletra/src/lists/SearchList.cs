/*
 * Keeps keys in ascending order in one ArrayList, with each value at the same index in a parallel
 * ArrayList, and finds entries by binary search. Keys that are object arrays compare field by
 * field through the static compare. A true first entry in descfields negates the element
 * comparisons. lastFound caches the index of the last entry found or inserted, and search tries it
 * first, so the methods that insert or remove keys keep it valid or reset it. Variants locate the
 * first or last of several equal keys, or the range of keys sharing a leading-field prefix.
 */
using System;
using search = com.miletra.lists.SearchList;

namespace com.miletra.lists
{
	// SearchList.
	public class SearchList
	{
		#region 公共属性
		/// <summary>
		/// Sorted keys. Each index pairs with the same index in values, so the two lists are always
		/// changed together.
		/// </summary>
		public System.Collections.ArrayList keys = new System.Collections.ArrayList(128);
		public System.Collections.ArrayList values = new System.Collections.ArrayList(128);
		/// <summary>
		/// Index of a recently found or inserted entry, or -1. search returns it without searching
		/// when the key compares equal to the key stored there.
		/// </summary>
		public int lastFound = -1;
		/// <summary>
		/// Only element 0 is read by the comparisons here; null means ascending.
		/// </summary>
		public bool[] descfields;
		#endregion

		#region 公共属性
		public bool[] DescFields
		{
			set{descfields = value;}
		}

		/// <summary>
		/// Reserves room in both lists together through SupportClass.IListSupport.EnsureCapacity.
		/// </summary>
		public int Capacity
		{
			set
			{
				SupportClass.IListSupport.EnsureCapacity(keys, value);
				SupportClass.IListSupport.EnsureCapacity(values, value);
			}
		}

		#endregion
        #region 静态方法
        /// <summary>
        /// Compares the first min(keys1.Length, keys2.Length, length) fields. When all of them
        /// match, it returns 0 if that covered length fields and otherwise the difference in array
        /// lengths. Example: {1,2} against {1,2,3} gives -1 with length 3 and 0 with length 2.
        /// </summary>
        public static int lengthCompare(object[] keys1, object[] keys2, int length)
        {
            int count = keys1.Length;
            if (count > keys2.Length)
                count = keys2.Length;
            if (count > length)
                count = length;
            for (int i = 0; i < count; i++)
            {
                int r = SearchList.compare(keys1[i], keys2[i]);
                if (r != 0)
                    return r;
            }
            if (count >= length)
                return 0;
            return keys1.Length - keys2.Length;
        }

        /// <summary>
        /// Object arrays, including arrays such as string[], compare field by field recursively,
        /// and a shorter array that is a prefix sorts first. Otherwise, Equals gives 0, and the
        /// IComparable of either argument decides. Example: {"a"} against {"a","b"} returns 1 - 2 =
        /// -1.
        /// </summary>
        public static int compare(object rec1, object rec2)
        {
            if (rec1 is object[] && rec2 is object[])
            {
                System.Array a1 = (System.Array)rec1, a2 = (System.Array)rec2;
                int i, n = a1.Length;
                if (n > a2.Length)
                    n = a2.Length;
                for (i = 0; i < n; i++)
                {
                    int r;
                    r = SearchList.compare(a1.GetValue(i), a2.GetValue(i));
                    if (r != 0)
                        return r;
                }
                return a1.Length - a2.Length;
            }
            if (rec1 == null || rec2 == null)
                return ((rec1 == null) ? 0 : 1) - ((rec2 == null) ? 0 : 1);
            if (rec1.Equals(rec2))
                return 0;
            if (rec1 is System.IComparable)
                return ((System.IComparable)rec1).CompareTo(rec2);
            if (rec2 is System.IComparable)
                return ((System.IComparable)rec2).CompareTo(rec1);
            return (((bool)rec1) ? 1 : 0) - (((bool)rec2) ? 1 : 0);
        }

        /// <summary>
        /// A null pattern matches anything, and a null key matches no non-null pattern. An array
        /// pattern must have the key's length, and its null fields act as wildcards: {"a", null}
        /// matches {"a", 5} but not {"b", 5}.
        /// </summary>
        public static bool matchKey(object pattern, object key)
        {
            if (pattern == null)
                return true;
            if (key == null)
                return false;
            if (pattern.Equals(key))
                return true;
            if (pattern is object[] && key is object[])
            {
                System.Array pattern_array = (System.Array)pattern, key_array = (System.Array)key;
                int i, n = pattern_array.Length;
                if (n != key_array.Length)
                    return false;
                for (i = 0; i < n; i++)
                    if (pattern_array.GetValue(i) != null && 
						!pattern_array.GetValue(i).Equals(key_array.GetValue(i)))
                        return false;
                return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// Like compare, but when descfields is set, a difference found in an array field or
        /// between scalar keys is negated if descfields[0] is true. When two arrays agree on their
        /// common fields, the longer one sorts after, and this length rule is not reversed.
        /// </summary>
        public int compareKey(object rec1, object rec2)
		{
            if (descfields == null)
                return compare(rec1, rec2);
            if (rec1 is object[] && rec2 is object[])
            {
                System.Array a1 = (System.Array)rec1, a2 = (System.Array)rec2;
                int i, n = a1.Length;
                if (n > a2.Length)
                    n = a2.Length;
                for (i = 0; i < n; i++)
                {
                    int r;
                    r = SearchList.compare(a1.GetValue(i), a2.GetValue(i));
                    if (r != 0)
                    {
                        if (descfields[0])
                            r = -r;
                        return r;
                    }
                }
                if (a1.Length > n)
                    return 1;
                if (a2.Length <= n)
                    return 0;
                return -1;
            }
            int result = SearchList.compare(rec1, rec2);
            if (descfields[0])
                result = -result;
            return result;
		}

		// lengthCompare over the partKey fields, with the descending flag applied to differing fields.
		private int partCompare(object[] partKey, object[] key)
		{
			// A key that starts with partKey's fields returns 0, so every key extending the prefix
			// counts as a match. A key shorter than partKey whose fields all match returns the
			// positive length difference.
			int count = partKey.Length;
			if (count > key.Length)
				count = key.Length;
			for (int i = 0; i < count; i++)
			{
				int r = SearchList.compare(partKey[i], key[i]);
				if (r != 0)
					return (descfields != null && descfields[0]) ? -r : r;
			}
			if (count >= partKey.Length)
				return 0;
			return partKey.Length - key.Length;
		}

		#region 插入、查找、删除
		/// <summary>
		/// Also resets lastFound, because any cached index would be out of range.
		/// </summary>
		public void  clear()
		{
			keys.Clear();
			values.Clear();
			lastFound = -1;
		}

		public int size()
		{
			return keys.Count;
		}

		public object getKey(int index)
		{
			return keys[index];
		}

		public System.Object getValue(int index)
		{
			return values[index];
		}

        public void setValue(int index, object value)
        {
            values[index] = value;
        }

        #region 搜索
		/// <summary>
		/// Binary search that returns the index of an equal key or -(insertion point) - 1; with
		/// duplicate keys, any one of them may be returned. Example: keys 10, 20, 30 and key 25 end
		/// with low 2, giving -3. An empty list returns -1 because ret starts at -1.
		/// </summary>
		public int search(System.Object key)
			// 二分查找, return index or -insertpos - 1
		{
			if (lastFound >= 0 && compareKey(@key, keys[lastFound]) == 0)
				return lastFound; // 刚才找过的
			int low = 0, high = keys.Count - 1, middle = -1, ret = -1;
			while (low <= high)
			{
				middle = (low + high)>>1;
				ret = compareKey(@key, keys[middle]);
				if (ret > 0)
					low = middle + 1;
				else if (ret < 0)
					high = middle - 1;
				else
				{
					low = middle;
					break;
				}
			}
			if (ret != 0)
				return -low - 1;
			return low;
		}

		/// <summary>
		/// On a match, high is pulled down to middle and the search continues until low meets it,
		/// so the result is the first equal key. Example: keys 7, 7, 9 and key 7 compare at index
		/// 1, then at 0, and return 0.
		/// </summary>
		public int searchfirst(object key)
			// 二分查找首条记录
		{
			int low = 0, high = keys.Count - 1, middle = -1, ret = -1;
			while (low <= high)
			{
				middle = (low + high)>>1;
				ret = compareKey(key, keys[middle]);
				if (ret > 0)
					low = middle + 1;
				else if (ret < 0)
					high = middle - 1;
				else
				{
					high = middle;
					if (low == middle)
						break;
				}
			}
			if (ret != 0)
				return -low - 1;
			return low;
		}

		/// <summary>
		/// Mirror of searchfirst: a match lifts low to middle. The midpoint rounds up so that low
		/// always moves; rounding down, low = middle would stall when high is low + 1.
		/// </summary>
		public int searchlast(object key)
			// 二分查找最后一条记录
		{
			int low = 0, high = keys.Count - 1, middle = -1, ret = -1;
			while (low <= high)
			{
				middle = (low + high + 1)>>1;
				ret = compareKey(key, keys[middle]);
				if (ret > 0)
					low = middle + 1;
				else if (ret < 0)
					high = middle - 1;
				else
				{
					low = middle;
					if (high == middle)
						break;
				}
			}
			if (ret != 0)
				return -low - 1;
			return low;
		}

		/// <summary>
		/// Finds the block of keys sharing partKey's fields, which sits together because keys are
		/// sorted. A first pass like searchfirst finds the first match and records in highsave the
		/// tightest upper bound set by a greater key. A second pass like searchlast runs from the
		/// first match to that bound to find the last match. Every key must be an object array.
		/// </summary>
		public int partlySearch(object[] partKey, com.miletra.types.IntValue count)
			// 部分键查找, 返回最小匹配下标，并将个数存回count
		{
			int low = 0, high = keys.Count - 1, highsave = high, middle = -1, ret = -1;
			int firstMatch = -1, lastMatch = -1;
			while (low <= high)
			{
				middle = (low + high)>>1;
				ret = partCompare(partKey, (object[])keys[middle]);
				if (ret > 0)
					low = middle + 1;
				else if (ret < 0)
				{
					high = middle - 1;
					highsave = high;
				}
				else
				{
					firstMatch = middle;
					high = middle;
					if (low == middle)
						break;
				}
			}
			if (ret != 0)
			{
				count.Value = 0;
				return -low - 1;
			}
			high = highsave;
			// Here low equals firstMatch, because a match ends the first pass only through the
			// break; highsave now holds the start index.
			highsave = low;
			low = firstMatch;
			while (low <= high)
			{
				middle = (low + high + 1) >> 1;
				ret = partCompare(partKey, (object[])keys[middle]);
				if (ret > 0)
					low = middle + 1;
				else if (ret < 0)
					high = middle - 1;
				else
				{
					low = middle;
					if (high == middle)
						break;
				}
			}
			lastMatch = low;
			count.Value = (lastMatch - highsave + 1);
			return highsave;
		}

        public bool haskey(object key)
		{
			return search(key) >= 0;
		}

		/// <summary>
		/// Like search, but turns every miss into -1.
		/// </summary>
		public int indexOf(object key)
		{
			int table_index = search(key);
			if (table_index >= 0)
				return table_index;
			return -1;
		}

		/// <summary>
		/// Returns null both for a missing key and for a key stored with a null value. A hit also
		/// updates lastFound.
		/// </summary>
		public object findkey(object key)
		{
			int table_index = search(key);
			if (table_index < 0)
				return null;
			lastFound = table_index;
			return values[table_index];
		}

		public int findfirstkey(object key)
		{
			int table_index = searchfirst(key);
			if (table_index < 0)
				return - 1;
			return table_index;
		}

		public int findlastkey(object key)
		{
			int table_index = searchlast(key);
			if (table_index < 0)
				return -1;
			return table_index;
		}
        #endregion

        #region 插入和替换
        /// <summary>
        /// A key that already exists is accepted only when the stored value is the same reference,
        /// which changes nothing. Because == on object compares references, an equal but distinct
        /// value, including a separately boxed number, throws SearchListDuplicationException.
        /// </summary>
        public void  add(object key, object value)
		{
			int table_index = search(key);
			if (table_index >= 0)
			{
				// check for replacement
				if (values[table_index] == value)
					return;
				throw new SearchListDuplicationException("键值重复：" + (key == null ? null : key.ToString()));
			}
            // Turns search's negative result back into the insertion point, for example -3 into 2.
            table_index = -table_index - 1;
			keys.Insert(table_index, key);
			values.Insert(table_index, value);
			lastFound = table_index;
		}

		/// <summary>
		/// Inserts only when the key is absent and returns the key's index either way, leaving an
		/// existing value unchanged. lastFound is updated only on insertion.
		/// </summary>
		public int addNew(System.Object key, System.Object value)
		{
			int table_index = search(key);
			if (table_index < 0)
			{
				table_index = -table_index - 1;
				keys.Insert(table_index, key);
				values.Insert(table_index, value);
				lastFound = table_index;
				return table_index;
			}
			return table_index;
		}

		/// <summary>
		/// lastFound is adjusted before removing: with lastFound 5, removing index 3 makes it 4,
		/// and removing index 5 makes it -1.
		/// </summary>
		public void  remove(int index)
		{
			if (index < lastFound)
				lastFound--;
			if (index == lastFound)
				lastFound = -1;
			keys.RemoveAt(index);
			values.RemoveAt(index);
		}

		public bool remove(object key)
		{
			int table_index = search(key);
			if (table_index >= 0)
			{
				keys.RemoveAt(table_index);
				values.RemoveAt(table_index);
				if (table_index < lastFound)
					lastFound--;
				if (table_index == lastFound)
					lastFound = -1;
			}
			return table_index >= 0;
		}

        /// <summary>
        /// Unlike add, an existing key has its value overwritten; the index is returned in both
        /// cases.
        /// </summary>
        public int addOrReplace(object key, object value)
		{
			int table_index = search(key);
			if (table_index < 0)
			{
				table_index = -table_index - 1;
				keys.Insert(table_index, key);
				values.Insert(table_index, value);
				lastFound = table_index;
			}
			else
			{
				// replace
				values[table_index] = value;
			}
			return table_index;
		}

		/// <summary>
		/// Duplicates are allowed: a new key goes to its insertion point, and a repeated key goes
		/// before all equal keys.
		/// </summary>
		public int addfirst(object key, object value)
			// 允许键值重复，输入时插入到重复键值的第一个记录位置
		{
			int table_index = searchfirst(key);
			if (table_index < 0)
				table_index = -table_index - 1;
			keys.Insert(table_index, key);
			values.Insert(table_index, value);
			lastFound = table_index;
			return table_index;
		}

		/// <summary>
		/// Removes the first entry equal to key, with the same lastFound adjustment as remove.
		/// </summary>
		public bool removefirst(System.Object key)
		{
			int table_index = searchfirst(key);
			if (table_index >= 0)
			{
				keys.RemoveAt(table_index);
				values.RemoveAt(table_index);
				if (table_index < lastFound)
					lastFound--;
				if (table_index == lastFound)
					lastFound = -1;
			}
			return table_index >= 0;
		}
		
		/// <summary>
		/// Duplicates are allowed: a repeated key goes right after the last equal key, so equal
		/// keys keep their insertion order.
		/// </summary>
		public int addlast(object key, object value)
			// 允许键值重复，输入时按照大小顺序插入到重复键值的最后一个记录后面
		{
			int table_index = searchlast(key);
			if (table_index >= 0)
				++table_index;
			else
				table_index = - table_index - 1;
			keys.Insert(table_index, key);
			values.Insert(table_index, value);
			lastFound = table_index;
			return table_index;
		}
		
		/// <summary>
		/// Removes the last entry equal to key, with the same lastFound adjustment as remove.
		/// </summary>
		public bool removelast(object key)
		{
			int table_index = searchlast(key);
			if (table_index >= 0)
			{
				keys.RemoveAt(table_index);
				values.RemoveAt(table_index);
				if (table_index < lastFound)
					lastFound--;
				if (table_index == lastFound)
					lastFound = -1;
			}
			return table_index >= 0;
		}
		#endregion
		#endregion

		/// <summary>
		/// Linear scan of values using Equals, independent of key order.
		/// </summary>
		public int indexOfValue(object value)
		{
			return this.values.IndexOf(value);
		}

		#region test
		
        /// <summary>
        /// Compares a string[] with an object[] holding the same strings. A string[] counts as an
        /// object[], so compare walks both arrays element by element and prints 0.
        /// </summary>
        [STAThread]
		public static void  Main(System.String[] args)
		{
            string[] t1 = new string[2];
            object[] t2 = new object[2];
            t1[0] = "123";
            t2[0] = "123";
            t1[1] = "456";
            t2[1] = "456";
            System.Console.Out.Write(SearchList.compare(@t1,@t2));
        }
		#endregion
	}
}
