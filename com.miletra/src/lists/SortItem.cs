/*
 * Record that SortList sorts: a key plus either an integer identy or a Value. CompareTo orders by
 * key through SearchList.compare, breaks ties by identy, then by Value, so records with equal keys
 * still get a fixed order.
 */
using System;

namespace com.miletra.lists
{
    /// <summary>
    /// 排序算法内部元素对象
    /// </summary>
    public class SortItem : System.IComparable
    {
        public int identy;
        public object key;
        public System.Object Value;
        public SortItem(System.Object key, int identy)
        {
            this.key = key;
            this.identy = identy;
        }

        public SortItem(System.Object key, System.Object value)
        {
            this.key = key;
            this.Value = value;
        }

        public int CompareTo(System.Object o)
        {
            // Both casts assume o is a SortItem.
            int compare = SearchList.compare(key, ((SortItem) o).key);
            if (compare == 0)
            {
                compare = (identy - ((SortItem) o).identy);
            }
            if (compare == 0)
            {
                compare = SearchList.compare(Value, ((SortItem) o).Value);
            }
            return compare;
        }
    }
}
