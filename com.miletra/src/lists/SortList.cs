/*
 * Collects SortItem records, sorts them in place with a quicksort and answers lookups by sorted
 * position, so callers can find which identy or Value sits at each rank. Records come from
 * cacheItems, a pool that reset refills with the current records before clearing them, so records
 * are reused across sequences. findAsc binary-searches ascending order, so it relies on sort
 * having run and gives wrong positions after sort(true) has reversed the list. The static helpers
 * work on any IList: binary search with insertion points, sorted insert, reversal, moving one
 * element and intersection.
 */
using System;
using System.Collections;

namespace com.miletra.lists
{
    /// <summary>
    /// 快速排序算法
    /// </summary>
    public class SortList
    {
        /// <summary>
        /// Pool of reusable SortItem records; addItem and findAsc pop from it, while reset and
        /// findAsc push into it.
        /// </summary>
        private System.Collections.ArrayList cacheItems = new System.Collections.ArrayList();

        /// <summary>
        /// Current records, kept in insertion order until sort runs and in sorted order afterwards;
        /// this is the index space of getKey, getIdenty and getValue.
        /// </summary>
        private System.Collections.IList sortItems = new System.Collections.ArrayList();

        public void reset()
        {
            // Records move into the pool rather than being dropped, so the next round of addItem
            // calls reuses them.
            cacheItems.AddRange(sortItems);
            sortItems.Clear();
        }

        /// <summary> 增加一个排序元素
        /// </summary>
        /// <param name="key">排序数据
        /// </param>
        /// <param name="identy">后面可以通过这个识别到对应数据
        /// </param>
        public void addItem(System.Object key, int identy)
        {
            SortItem item = null;
            // A pooled record is reused by overwriting key and identy; a new one is made only when
            // the pool is empty.
            if (cacheItems.Count == 0)
            {
                item = new SortItem(key, identy);
            }
            else
            {
                item = (SortItem)SupportClass.StackSupport.Pop(cacheItems);
                item.key = key;
                item.identy = identy;
            }
            sortItems.Add(item);
        }

        /// <summary> 增加一个排序元素
        /// </summary>
        /// <param name="key">排序数据
        /// </param>
        /// <param name="value">该排序数据对应的值
        /// </param>
        public void addItem(System.Object key, System.Object value)
        {
            SortItem item = null;
            // Same pooling as the identy overload, overwriting key and Value instead.
            if (cacheItems.Count == 0)
            {
                item = new SortItem(key, value);
            }
            else
            {
                item = (SortItem)SupportClass.StackSupport.Pop(cacheItems);
                item.key = key;
                item.Value = value;
            }
            sortItems.Add(item);
        }


        /// <summary>
        /// 调用当前算法进行排序
        /// </summary>
        /// <param name="desc">是否进行反序</param>
        public void sort(bool desc)
        {
            // Descending order is the ascending result reversed, so records with equal keys also
            // come out in reversed identy order.
            listSort(sortItems);
            if (desc)
            {
                listRevert(sortItems);
            }
        }

        /// <summary>
        /// 当前排序结果值中一共包括多少元素
        /// </summary>
        /// <returns></returns>
        public int size()
        {
            return sortItems.Count;
        }

        /// <summary> 得到指定索引位置元素的排序键
        /// </summary>
        /// <param name="index">为排序完成后得到的排序索引
        /// </param>
        /// <returns>该排序索引对应的排序键值
        ///
        /// </returns>
        public System.Object getKey(int index)
        {
            return ((SortItem)sortItems[index]).key;
        }

        /// <summary> 得到指定排序索引对应的识别值
        /// </summary>
        /// <param name="index">为排序完成后得到的排序索引
        /// </param>
        /// <returns>该排序索引对应的识别值
        ///
        /// </returns>
        public int getIdenty(int index)
        {
            return ((SortItem)sortItems[index]).identy;
        }

        /// <summary> 得到指定排序索引对应的值
        /// </summary>
        /// <param name="index">为排序完成后得到的排序索引
        /// </param>
        /// <returns>该排序索引对应的值
        ///
        /// </returns>
        public System.Object getValue(int index)
        {
            return ((SortItem)sortItems[index]).Value;
        }

        /// <summary>
        /// 按升序排序，查找指定的键值在排序序列中的位置
        /// </summary>
        /// <param name="key">键值</param>
        /// <returns> 如果找到，则返回键值排序后的索引，如果没有找到，则返回的数值为-n-1,
        /// n表示应该插入的位置
        /// </returns>
        public int findAsc(System.Object key)
        {
            // The probe uses identy 0 and compares identy and Value too, so it can land beside
            // the items of an equal key; the item at the insertion point or before it is checked.
            SortItem item = null;
            if (cacheItems.Count == 0)
            {
                item = new SortItem(key, 0);
            }
            else
            {
                item = (SortItem)SupportClass.StackSupport.Pop(cacheItems);
                item.key = key;
                item.identy = 0;
            }
            // listFind returns the match index or -(insertion point) - 1, and index recovers the
            // insertion point for the checks below. Example: listFind returns -2, so index is 1;
            // if getKey(1) equals key under SearchList.compare, 1 is returned, otherwise getKey(0)
            // is tried.
            int retvalue = listFind(sortItems, item);
            int index = -retvalue - 1;
            if (retvalue < 0 && index < sortItems.Count && SearchList.compare(key, getKey(index)) == 0)
            {
                retvalue = index;
            }
            else if (retvalue < 0 && index > 0 && SearchList.compare(key, getKey(index - 1)) == 0)
            {
                retvalue = index - 1;
            }
            // The probe goes into the pool whether it was popped or newly created.
            cacheItems.Add(item);
            return retvalue;
        }

        /// <summary> 查找指定排序后的记录索引值的原序列的索引位置
        /// </summary>
        /// <param name="identy">为排序完成后得到的某个记录索引
        /// </param>
        /// <returns>该排序索引在原序列索引中对应的位置
        ///
        /// </returns>
        public int indexOfIdenty(int identy)
        {
            // Linear scan in sorted order; returns the rank of the first record with this identy,
            // or -1.
            int len = sortItems.Count;
            for (int i = 0; i < len; i++)
            {
                SortItem item = (SortItem)sortItems[i];
                if (item.identy == identy)
                {
                    return i;
                }
            }
            return -1;
        }

        public int indexOfValue(System.Object value)
        {
            int len = sortItems.Count;
            for (int i = 0; i < len; i++)
            {
                SortItem item = (SortItem)sortItems[i];
                // == matches the same reference, including null against null; Equals covers
                // distinct but equal objects when value is not null.
                if (item.Value == value || (value != null && value.Equals(item.Value)))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary> 将排序序列翻转
        /// </summary>
        /// <param name="list"></param>
        public static void listRevert(System.Collections.IList list)
        {
            // Swaps from both ends toward the middle, leaving the middle element of an odd count
            // in place. Example: 5 elements swap 0 with 4 and 1 with 3.
            int lastIndex = list.Count - 1;
            for (int i = 0; i < (list.Count / 2); i++)
            {
                System.Object temp = list[i];
                list[i] = list[lastIndex - i];
                list[lastIndex - i] = temp;
            }
        }

        /// <summary> 调整排序序列
        /// </summary>
        /// <param name="list">待调整排序序列
        /// </param>
        /// <param name="index1">原来的位置
        /// </param>
        /// <param name="index2">想要达到的位置
        ///
        /// </param>
        public static void listMove(System.Collections.IList list, int index1, int index2)
        {
            // Shifts the elements between the two positions one step toward index1 and puts the
            // moved element at index2. Example: [A, B, C, D] with index1 = 3, index2 = 1 gives [A,
            // D, B, C]; index1 = 0, index2 = 2 gives [B, C, A, D]. Equal indexes leave the list
            // unchanged.
            if (index1 > index2)
            {
                System.Object moveValue = list[index1];
                for (int i = index1; i > index2; i--)
                {
                    list[i] = list[i - 1];
                }
                list[index2] = moveValue;
            }
            else if (index1 < index2)
            {
                System.Object moveValue = list[index1];
                for (int i = index1; i < index2; i++)
                {
                    list[i] = list[i + 1];
                }
                list[index2] = moveValue;
            }
        }

        public static System.Collections.IList ListIntersectWith(System.Collections.IList list1, System.Collections.IList list2)
        {
            // A null list acts as no restriction: the other list is returned as is, and null comes
            // back only when both are null.
            if (list1 == null)
            {
                return list2;
            }
            else if (list2 == null)
            {
                return list1;
            }
            // The smaller list goes into the hash set and the larger one is scanned, so the result
            // follows the larger list's order and keeps its duplicates; membership uses each
            // object's Equals and GetHashCode.
            if (list1.Count > list2.Count)
            {
                System.Collections.IList temp = list2;
                list2 = list1;
                list1 = temp;
            }
            System.Collections.Generic.HashSet<System.Object> list1Keys = new System.Collections.Generic.HashSet<System.Object>();
            { // 当两次访问都需要get时应用，复制也需要get，所以这里才复制到一个新list，如果只有一次需要get，只是比较只要一次迭代那么不要拷贝到新list，迭代次数是一样的
                for (int i = 0, len = list1.Count; i < len; i++)
                {
                    list1Keys.Add(list1[i]);
                }
            }
            System.Collections.ArrayList retList = new System.Collections.ArrayList(list1.Count);
            {
                for (int i = 0, len = list2.Count; i < len; i++)
                {
                    System.Object item = list2[i];
                    if (list1Keys.Contains(item))
                    {
                        retList.Add(item);
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// 使用二分查找算法在指定的可排序列表中进行查找
        /// </summary>
        /// <param name="items">数据，必须已排序可查找项</param>
        /// <param name="item">被查找对象</param>
        /// <returns> 如果找到，则返回其索引，如果没有找到，则返回的数值为-n-1,
        /// n表示应该插入的位置
        /// </returns>
        public static int listFind(System.Collections.IList items, System.IComparable item)
        {
            // A null item never reaches CompareTo: it is reported at 0 only when the first element
            // is null, otherwise as not found with insertion point 0.
            if (item == null)
            {
                if (items.Count > 0 && items[0] == null)
                    return 0;
                return -1;
            }
            int L = 0;                  //查找区间的左端点
            int R = items.Count - 1;    //查找区间的右端点
            int mid = 0;                //查找区间的中间位置
            //循环缩小查找区间，直到找到所查找的记录或者查找
            //区间为空为止
            int comparison = -1;
            // The list must be in ascending order. comparison starts at -1, so an empty list
            // returns -1 (insert at 0), and with equal items any one of them may be found.
            // Example: [1, 3, 5] searched for 4: mid 1 moves L to 2, mid 2 moves R to 1, the loop
            // ends and -3 is returned, meaning insertion at 2.
            while (L <= R)
            {
                mid = (L + R) >> 1;         //求查找区间的中间位置（L+R）/2
                comparison = item.CompareTo(items[mid]);
                if (comparison > 0)
                    L = mid + 1;            //所查值应在mid右侧查找
                else if (comparison < 0)
                    R = mid - 1;            //所查值应在mid左侧查找
                else
                {
                    L = mid;                //mid位置的记录正是所找记录
                    break;  //找到记录，此时L为记录在表中的位置
                }
            }
            if (comparison != 0)
            {
                return -L - 1;
            }
            return L;
        }

        public static int listSortAdd(System.Collections.IList items, System.Object item)
        {
            // An item for which CompareTo returns 0 is not inserted again; either way the returned
            // index is where an equal item sits. The item must implement IComparable or the cast
            // throws.
            int index = listFind(items, (System.IComparable)item);
            if (index < 0)
            {
                index = -index - 1;
                items.Insert(index, item);
            }
            return index;
        }

        /// <summary>
        /// 根据数据的可比较方法对给定的列表进行排序，排序结果保存在列表中.
        /// <p>
        /// 递增排序中，列表对应的程序段和值的下面关系成立：
        /// <pre>
        /// 1. items[k] &gt;= items[j], 当 0 &lt;= j &lt;= k &lt; TotalCount
        ///
        /// </pre>
        /// </p>
        /// </summary>
        /// <param name="items">需要排序的列表
        /// </param>
        public static void listSort(System.Collections.IList items)
        {

            // Lists of zero or one element are already sorted.
            if (items.Count <= 1)
            {
                return ;
            }
            listQuickSort(items, 0, items.Count - 1);
        }

        /// <summary>
        /// Hoare-style partition around the value at the middle index: mid moves right past smaller
        /// elements, swap moves left past larger ones, and out-of-place pairs are exchanged until
        /// the two cross. The left part [left, swap] is sorted by recursion and the right part
        /// [mid, right] by the next loop pass, so only one side recurses. The order of equal
        /// elements is not preserved.
        /// </summary>
        public static void listQuickSort(System.Collections.IList items, int left, int right)
        {
            int mid;
            do
            {
                mid = left;
                int swap = right;
                {
                    // The pivot is read once as a value, so swaps that move its element do not
                    // change what is compared.
                    System.IComparable privot = (System.IComparable)items[(left + right) >> 1];
                    while (true)
                    {
                        while (privot.CompareTo(items[mid]) > 0)
                            mid++;
                        while (privot.CompareTo(items[swap]) < 0)
                            swap--;
                        if (mid <= swap)
                        {
                            {
                                System.Object Temp = items[mid];
                                items[mid] = items[swap];
                                items[swap] = Temp;
                            }
                            mid++;
                            swap--;
                        }
                        if (mid > swap)
                        {
                            break;
                        }
                    }
                }
                if (left < swap)
                    listQuickSort(items, left, swap);
                left = mid;
            }
            while (mid < right);
        }
    }
}
