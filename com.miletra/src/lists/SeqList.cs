/*
 * Keeps a growable list of T in pages of 4096 items held by a page table, and exposes it through
 * both the generic and the non-generic list interfaces. Add fills the last page and allocates a
 * new one whenever the count reaches a page boundary, doubling the table when it has no free slot.
 * The indexer, IndexOf and the enumerator turn an index into a page and offset with a shift and a
 * mask. Insert and RemoveAt keep items packed from index 0 by shifting within a page and carrying
 * one item across each later page boundary. The object-typed members cast to T and forward to the
 * generic ones, and a static timing routine run from Main compares the list with List<int>.
 */
using System;
using System.Collections;

namespace com.miletra.lists
{

    public partial class SeqList<T> : System.Collections.IList, System.Collections.Generic.IList<T>
    {
        /// <summary>
        /// Storage is a resizable array of 4096-item pages. Indexing is O(1) through a shift and a
        /// mask: index 5000 is page 1, offset 904.
        /// </summary>
        private const int PageShift = 12;
        /// <summary>
        /// PageSize must equal 1 &lt;&lt; PageShift and NodeOffset must equal PageSize - 1, since
        /// every index split takes the page from the shift and the offset from NodeOffset used as a
        /// mask.
        /// </summary>
        private const int PageSize = 4096;
        private const int NodeOffset = 4095;

        /// <summary>
        /// Number of items stored; pages 0 to (_count - 1) &gt;&gt; PageShift are allocated, and
        /// slots past _count in the last page are not part of the list.
        /// </summary>
        private int _count;
        /// <summary>
        /// Page table; Clear only nulls its entries, so its length never shrinks.
        /// </summary>
        private T[][] _pageStores;

        public SeqList() 
        {
            // Four page slots hold 16384 items before Add first has to double the table.
            _pageStores = new T[4][];
            Clear();
        }

        //
        // IList<T> Members
        //
        public int Count
        {
            get
            {
                return _count;
            }
        }

        /// <summary>
        /// Callers that share the list across threads can lock on this object, the list itself; no
        /// member of the class takes a lock.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                return (this);
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        bool System.Collections.Generic.ICollection<T>.IsReadOnly
        {
            get
            {
                return false;
            }
        }

        bool IList.IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Setting a value that is not a T makes the cast throw before the generic indexer runs.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (T)value;
            }
        }

        public T this[int index]
        {
            get
            {
                if (index < 0 || index >= _count)
                {
                    // Unlike SequencialList, out-of-range access throws here.
                    throw new System.IndexOutOfRangeException("index");
                }
                // Index 8191 gives page 1, offset 4095, and index 8192 gives page 2, offset 0.
                int page = index >> PageShift;
                index &= NodeOffset;
                T[] node = _pageStores[page];
                return node[index];
            }
            set
            {
                // The setter checks the same range, so it cannot append; Add or Insert must grow
                // the list first.
                if (index < 0 || index >= _count)
                {
                    throw new System.IndexOutOfRangeException("index");
                }
                int page = index >> PageShift;
                index &= NodeOffset;
                T[] node = _pageStores[page];
                node[index] = value;
            }
        }
        
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private class SeqListEnumerator : System.Collections.Generic.IEnumerator<T>
        {
            /// <summary>
            /// -1 places the enumerator before the first item, so the first MoveNext moves to index
            /// 0.
            /// </summary>
            private int _curIndex = -1;
            private SeqList<T> _ownerList;

            public SeqListEnumerator(SeqList<T> owner) 
            {
                _ownerList = owner;
            }

            public void Dispose()
            {
                // After Dispose the owner reference is null, so a later MoveNext or Current throws
                // NullReferenceException.
                _ownerList = null;
            }

            public bool MoveNext()
            {
                _curIndex++;
                // The count is read at each step, so adding or removing during enumeration is not
                // detected.
                return _curIndex < _ownerList._count;
            }
        
            public void Reset()
            {
                _curIndex = -1;
            }

            public T Current
            {
                get
                {
                    // Current reads through the checked indexer, so reading it before the first
                    // MoveNext, or after MoveNext returned false, throws IndexOutOfRangeException.
                    return _ownerList[_curIndex];
                }
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }
        }

        public System.Collections.Generic.IEnumerator<T> GetEnumerator()
        {
            // Each call makes a new enumerator with its own position, so several enumerations can
            // run at once.
            return new SeqListEnumerator(this);
        }

        public int Add(object value)
        {
            Add((T)value);
            // The new item's index is the count before the add, which is now _count - 1.
            return _count - 1;
        }

        public void Add(T value)
        {
            T[] node;
            // With _count 4096 this gives page 1, offset 0, so a new page is allocated before the
            // value goes into slot 0.
            int page = _count >> PageShift;
            int offset = _count & NodeOffset;
            if (offset == 0)
            {
                node = new T[PageSize];
                // The page table doubles when it is full, so only page references are copied and
                // the items stay in place.
                if (page >= _pageStores.Length)
                {
                    // A new page index is at most one past the last slot, so a single doubling
                    // always makes room for it.
                    Array.Resize(ref _pageStores, _pageStores.Length * 2);
                }
                _pageStores[page] = node;
            }
            else
            {
                node = _pageStores[page];
            }
            node[offset] = value;
            // 增加记录数
            _count++;
        }

        public void Clear()
        {
            // The pages are dropped for the garbage collector while the table keeps its length,
            // and the next Add allocates page 0 again.
            _count = 0;
            for (int i = 0, len = _pageStores.Length; i < len; i++)
                _pageStores[i] = null;
        }

        public bool Contains(object value)
        {
            return IndexOf((T)value) >= 0;
        }

        public bool Contains(T item)
        {
            return IndexOf(item) >= 0;
        }

        public void CopyTo(Array array, int index)
        {
            // Only pages up to endPage hold items. For an empty list endPage is -1 and the page
            // loop goes past the used pages.
            int endPage = (_count - 1) >> PageShift;
            for (int p = 0, len = _pageStores.Length; p < len; p++)
            {
                T[] node = _pageStores[p];
                // With count 5000, page 0 copies 4096 items and page 1 copies 904; for page 2, end
                // is 5000 - 8192, so the inner loop reads nothing, not even from a null page.
                int end = p < endPage ? PageSize : _count - (p << PageShift);
                for (int i = 0; i < end; i++)
                    array.SetValue(node[i], index++);
            }
        }
        /// <summary>
        /// Same page walk with direct writes; the target needs room for Count items from
        /// arrayIndex, or the write throws.
        /// </summary>
        public void CopyTo(T[] array, int arrayIndex)
        {
            int endPage = (_count - 1) >> PageShift;
            for (int p = 0, len = _pageStores.Length; p < len; p++)
            {
                T[] node = _pageStores[p];
                int end = p < endPage ? PageSize : _count - (p << PageShift);
                for (int i = 0; i < end; i++)
                    array[arrayIndex++] = node[i];
            }
        }

        public int IndexOf(object value)
        {
            return IndexOf((T)value);
        }

        public int IndexOf(T item)
        {
            // The default comparer handles null items and a null probe, so searching for null
            // works for reference types.
            System.Collections.Generic.EqualityComparer<T> comparer = System.Collections.Generic.EqualityComparer<T>.Default;
            for (int i = 0; i < _count; i++)
            {
                // Page and offset are recomputed at each step of this linear scan, and the first
                // match wins.
                if (comparer.Equals(_pageStores[i >> PageShift][i & NodeOffset], item))
                    return i;
            }
            return -1;
        }

        public void Insert(int index, object value)
        {
            Insert(index, (T)value);
        }
        public void Insert(int index, T item)
        {
            // Inserting at Count is an append.
            if (index == _count)
            {
                Add(item);
                return;
            }
            // endPage is the last page that held items before this insert.
            int endPage = (_count - 1) >> PageShift;
            int page = index >> PageShift;
            int offset = index & NodeOffset;
            T[] node = _pageStores[page];
            // The current page gains one slot unless it is full, in which case its last item is
            // carried to the next page as tail.
            int end = page < endPage ? PageSize : _count - (page << PageShift);
            if (end < PageSize)
                end++;

            // The tail is read before the shift overwrites slot 4095; when the page was not full
            // its value is never used, because only a full last page leads to appending it.
            T tail = node[NodeOffset];
            for (int i = end - 1; i > offset; i--)
                node[i] = node[i - 1];
            node[offset] = item;

            // Each later page shifts right by one, takes the carried item into slot 0, and passes
            // its own last item on.
            while (page < endPage)
            {
                page++;
                node = _pageStores[page];
                // save page tail
                T nextTail = node[NodeOffset];
                end = page < endPage ? PageSize : _count - (page << PageShift);
                if (end < PageSize)
                    end++;
                for (int i = end - 1; i > 0; i--)
                    node[i] = node[i - 1];
                node[0] = tail;
                tail = nextTail;
            }
            // need allocate new page
            if (page == endPage && (_count & NodeOffset) == 0)
                Add(tail);
            else
                _count++;
        }

        public void Remove(object value)
        {
            int index = IndexOf(value);
            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        public bool Remove(T data)
        {
            // Only the first match is removed.
            int index = IndexOf(data);
            if (index >= 0)
            {
                RemoveAt(index);
                return true;
            }
            return false;
        }

        public void RemoveAt(int index)
        {
            if (index < 0 || index >= _count)
            {
                throw new System.IndexOutOfRangeException("index");
            }
            int endPage = (_count - 1) >> PageShift;
            int page = index >> PageShift;
            int offset = index & NodeOffset;
            T[] node = _pageStores[page];
            // end is the number of items on this page before the removal.
            int end = page < endPage ? PageSize : _count - (page << PageShift);
            // Items after the offset shift left in this page, and each later page gives its first
            // item to the previous page's last slot.
            for (int i = offset; i < end - 1; i++)
            {
                node[i] = node[i + 1];
            }
            while (page < endPage)
            {
                // The current page's last slot takes the next page's first item before moving on.
                // Example: count 4097, remove index 0: page 0 shifts left and slot 4095 gets page
                // 1's item; page 1 had end 1, so nothing shifts and the page is nulled, and the
                // next Add allocates it again.
                node[NodeOffset] = _pageStores[page + 1][0];
                page++;
                node = _pageStores[page];
                end = page < endPage ? PageSize : _count - (page << PageShift);
                for (int i = 0; i < end - 1; i++)
                {
                    node[i] = node[i + 1];
                }
                // clear last page
                if (end == 1)
                    _pageStores[page] = null;
            }
            // The count drops only after all shifting, because endPage and each end were computed
            // from the old count.
            _count--;
        }
        /// <summary>
        /// This is a timing comparison against List&lt;int&gt; that then checks that both lists
        /// agree after matching removes and inserts.
        /// </summary>
        public static void Test1()
        {
            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
            SeqList<int> seqList = new SeqList<int>();
            long ms;
            {
                System.DateTime stared = System.DateTime.Now;
                // Ticks / 10000 turns 100-nanosecond ticks into milliseconds; each printed value
                // is the difference from this start.
                ms = stared.Ticks / 10000;
            }
            {
                // Both lists get the same 1,000,000 ascending ints, so index i holds i in each.
                for (int i = 0; i < 1000000; i++)
                    list.Add(i);
            }
            System.Console.Write("ArrayList Create: ");
            System.Console.WriteLine(System.DateTime.Now.Ticks / 10000 - ms);
            {
                System.DateTime stared = System.DateTime.Now;
                ms = stared.Ticks / 10000;
            }
            {
                for (int i = 0; i < 1000000; i++)
                    seqList.Add(i);
            }
            System.Console.Write("SeqList Create: ");
            System.Console.WriteLine(System.DateTime.Now.Ticks / 10000 - ms);
            // test get
            {
                System.DateTime stared = System.DateTime.Now;
                ms = stared.Ticks / 10000;
                // Each get test reads every index ten times and prints a line only on a mismatch.
                for (int m = 0; m < 10; m++)
                    for (int i = 0; i < 1000000; i++)
                    {
                        if (list[i] != i)
                        {
                            System.Console.Out.WriteLine("Error ArrayList");
                        }
                    }
            }
            System.Console.Write("ArrayList Get: ");
            System.Console.WriteLine(System.DateTime.Now.Ticks / 10000 - ms);
            {
                System.DateTime stared = System.DateTime.Now;
                ms = stared.Ticks / 10000;
                for (int m = 0; m < 10; m++)
                    for (int i = 0; i < 1000000; i++)
                    {
                        if (seqList[i] != i)
                        {
                            System.Console.Out.WriteLine("Error SeqList Get");
                        }
                    }
            }
            System.Console.Write("SeqList Get: ");
            System.Console.WriteLine(System.DateTime.Now.Ticks / 10000 - ms);
            // test indexOf
            {
                System.DateTime stared = System.DateTime.Now;
                ms = stared.Ticks / 10000;
                // Every 3000th index is probed; IndexOf scans from the start, so later probes take
                // longer.
                for (int i = 0; i < 1000000; i += 3000)
                {
                    if (list.IndexOf(list[i]) != i)
                    {
                        System.Console.Out.WriteLine("Error ArrayList IndexOf");
                    }
                }
            }
            System.Console.Write("ArrayList IndexOf: ");
            System.Console.WriteLine(System.DateTime.Now.Ticks / 10000 - ms);
            {
                System.DateTime stared = System.DateTime.Now;
                ms = stared.Ticks / 10000;
                for (int i = 0; i < 1000000; i += 3000)
                {
                    if (seqList.IndexOf(seqList[i]) != i)
                    {
                        System.Console.Out.WriteLine("Error SeqList IndexOf");
                    }
                }
            }
            System.Console.Write("SeqList IndexOf: ");
            System.Console.WriteLine(System.DateTime.Now.Ticks / 10000 - ms);
            // test Remove
            {
                System.DateTime stared = System.DateTime.Now;
                ms = stared.Ticks / 10000;
                // RemoveAt runs on a shrinking list, so later calls hit items that have shifted;
                // both lists get the same 1000 calls and stay equal.
                for (int i = 0; i < 1000000; i += 1000)
                {
                    list.RemoveAt(i);
                }
            }
            System.Console.Write("ArrayList remove: ");
            System.Console.WriteLine(System.DateTime.Now.Ticks / 10000 - ms);
            {
                System.DateTime stared = System.DateTime.Now;
                ms = stared.Ticks / 10000;
                for (int i = 0; i < 1000000; i += 1000)
                {
                    seqList.RemoveAt(i);
                }
            }
            System.Console.Write("SeqList remove: ");
            System.Console.WriteLine(System.DateTime.Now.Ticks / 10000 - ms);
            // test insert
            {
                System.DateTime stared = System.DateTime.Now;
                ms = stared.Ticks / 10000;
                // Inserting 500 values at every 2000th index leaves both lists with 999,500 items
                // for the final check.
                for (int i = 0; i < 1000000; i += 2000)
                {
                    list.Insert(i, i);
                }
            }
            System.Console.Write("ArrayList Insert: ");
            System.Console.WriteLine(System.DateTime.Now.Ticks / 10000 - ms);
            {
                System.DateTime stared = System.DateTime.Now;
                ms = stared.Ticks / 10000;
                for (int i = 0; i < 1000000; i += 2000)
                {
                    seqList.Insert(i, i);
                }
            }
            System.Console.Write("SeqList Insert: ");
            System.Console.WriteLine(System.DateTime.Now.Ticks / 10000 - ms);
            {
                // The loop is bounded by the SeqList count and prints each index where the two
                // lists differ, so equal lists print nothing.
                for (int i = 0; i < seqList.Count; i++)
                {
                    if (seqList[i] != list[i])
                    {
                        System.Console.Out.Write("Not Equal " + i + ": " + list[i] + "~" + seqList[i]);
                    }
                }
            }
        }
        /// <summary>
        ///Main(args)
        ///[类的主方法]
        /// </summary>
        [STAThread]
        public static void Main(System.String[] args)
        {
            // Main runs the comparison test with int items.
            SeqList<int>.Test1();
        }
    }
}
