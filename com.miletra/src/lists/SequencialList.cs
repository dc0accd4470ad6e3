/*
 * An append-mostly list that stores elements in a chain of fixed 1024-slot arrays. Each array is
 * allocated with one extra slot that links to the next array, so growth never copies existing
 * elements. The indexer and RemoveAt remember the last array they reached and its page number,
 * which lets in-order access step forward instead of walking from the first array every time.
 * RemoveAt shifts later elements one slot left across array boundaries and unlinks a trailing
 * array once it holds nothing. Test1, run from Main, times the same operations against ArrayList
 * and prints the results.
 */
using System;

namespace com.miletra.lists
{
    public class SequencialList
    {
        /// <summary>
        /// index &gt;&gt; NodeShift gives the page (array) holding an index, NodeSize is both the
        /// element capacity of a page and the slot where the link to the next page lives, and index
        /// &amp; NodeOffset gives the slot within the page; the three must stay consistent (1024 =
        /// 1 &lt;&lt; 10, 1023 = 1024 - 1).
        /// </summary>
        private const int NodeShift = 10;
        private const int NodeSize = 1024;
        private const int NodeOffset = 1023;

        /// <summary>
        /// Number of stored elements; indexes 0 to _count - 1 are valid, and the last page holds
        /// the elements past the last multiple of 1024.
        /// </summary>
        private int _count;
        private Object[] _firstNode;
        private Object[] _lastNode;
        /// <summary>
        /// Lookup cursor shared by the indexer and RemoveAt: _cacheNode is the page last reached
        /// and _cachePage its page number, and a null _cacheNode means the next lookup restarts
        /// from _firstNode.
        /// </summary>
        private Object[] _cacheNode;
        private int _cachePage;

        public SequencialList()
        {
            // Clear also sets up the empty state: no pages and a null cursor.
            Clear();
        }

        /// <summary>移除所有数据。
        /// 	<p>移除所有数据，方便垃圾回收。
        /// </summary>
        public void Clear()
        {
            _count = 0;

            // Unlinks the chain one page at a time, cutting each link so no page keeps the next
            // one reachable; _lastNode serves as the walking variable here.
            while (_firstNode != null)
            {
                _lastNode = (System.Object[])_firstNode[NodeSize];
                _firstNode[NodeSize] = null;
                _firstNode = _lastNode;
            }
            _lastNode = null;
            _cacheNode = null;
        }

        public void Add(System.Object value)
        {
            // Slot of the new element within its page; 0 means the previous page is full or there
            // is none yet, so a fresh page with its extra link slot is chained on. Example: at
            // _count = 1024 the offset is 0, a second page is linked after the first and the value
            // goes into its slot 0.
            int offset = _count & NodeOffset;
            if (offset == 0)
            {
                Object[] newNode = new Object[NodeSize + 1];
                if (_lastNode != null)
                {
                    _lastNode[NodeSize] = newNode;// 更新最尾节点指针
                    _lastNode = newNode;
                }
                else
                {
                    _firstNode = newNode;
                    _lastNode = newNode;
                }
            }
            _lastNode[offset] = value;
            // 增加记录数
            _count++;
        }

        public int Count
        {
            get
            {
                return _count;
            }
        }

        public Object this[int index]
        {
            get
            {
                // Out-of-range reads return null instead of throwing, so a null result cannot tell
                // a bad index from a stored null.
                if (index < 0 || index >= _count)
                {
                    return null;
                }
                int page;
                if (_cacheNode != null)
                {
                    // Three cases against the cached page: the same page is read directly; a later
                    // page is reached by walking forward from the cached one after making the
                    // index relative to its start; an earlier page forces a restart from the first
                    // page with the absolute index. Example: cached page 2, index 3500 gives page
                    // 3, the index becomes 3500 - 2048 = 1452, and the loop below moves one page
                    // on and reads slot 428.
                    page = index >> NodeShift;
                    if (page == _cachePage)
                    {
                        index &= NodeOffset;
                        return _cacheNode[index];
                    }
                    else if (page > _cachePage)
                    {
                        index = index - (_cachePage << NodeShift);
                    }
                    else
                    {
                        _cachePage = 0;
                        _cacheNode = _firstNode;
                    }
                }
                else
                {
                    _cachePage = 0;
                    _cacheNode = _firstNode;
                }
                // Walks whole pages, advancing the cursor, and leaves it on the target page for
                // the next access.
                while (index >= NodeSize)
                {
                    index -= NodeSize;
                    _cacheNode = (Object[])_cacheNode[NodeSize];
                    _cachePage++;
                }
                return _cacheNode[index];
            }
            set
            {
                // Out-of-range writes are ignored; the setter never grows the list, only Add does.
                if (index < 0 || index >= _count)
                {
                    return ;
                }
                int page;
                if (_cacheNode != null)
                {
                    // Same page lookup and cursor update as the getter.
                    page = index >> NodeShift;
                    if (page == _cachePage)
                    {
                        index &= NodeOffset;
                        _cacheNode[index] = value;
                        return ;
                    }
                    else if (page > _cachePage)
                    {
                        index = index - (_cachePage << NodeShift);
                    }
                    else
                    {
                        _cachePage = 0;
                        _cacheNode = _firstNode;
                    }
                }
                else
                {
                    _cachePage = 0;
                    _cacheNode = _firstNode;
                }
                while (index >= NodeSize)
                {
                    index -= NodeSize;
                    _cacheNode = (Object[])_cacheNode[NodeSize];
                    _cachePage++;
                }
                _cacheNode[index] = value;
            }
        }

        public int IndexOf(System.Object data)
        {
            int index = 0;
            if (data != null)
            {
                // Pages are scanned in order, and each pass checks only the filled slots of the
                // page, min(1024, _count - index), so the link slot and unused slots are never
                // compared. Example: with 1500 elements the first page checks 1024 slots and the
                // second 476.
                for (Object[] node = _firstNode; index < _count; )
                {
                    int count = (_count - index) >= NodeSize ? NodeSize : (_count - index);
                    for (int i = 0; i < count; i++)
                    {
                        // Non-null values are matched with Equals called on the searched value,
                        // and the first match wins.
                        if (data.Equals(node[i]))
                            return index + i;
                    }
                    index += NodeSize;
                    node = (Object[])node[NodeSize];
                }
            }
            else
            {
                // A null search value matches the first slot holding null.
                for (Object[] node = _firstNode; index < _count; )
                {
                    int count = (_count - index) >= NodeSize ? NodeSize : (_count - index);
                    for (int i = 0; i < count; i++)
                    {
                        if (node[i] == null) return index + i;
                    }
                    index += NodeSize;
                    node = (Object[])node[NodeSize];
                }
            }

            return - 1;
        }
		
		public int Remove(System.Object data)
		{
			// Removes only the first element matching data and returns its former index, or -1
			// when nothing matched and the list is unchanged.
			int index = IndexOf(data);
			if (index >= 0)
			{
				RemoveAt(index);
			}
			return index;
		}

        public void RemoveAt(int index)
        {
            if (index < 0 || index >= _count)
            {
                return ;
            }
            // Count of elements after index, each of which must move one slot left.
            int move = _count - index - 1;
            Object[] node, next;
            int page;
            // Same cursor logic as the indexer: _cacheNode ends on the page holding index, and
            // index becomes the slot within that page.
            if (_cacheNode != null)
            {
                page = index >> NodeShift;
                if (page == _cachePage)
                {
                    index &= NodeOffset;
                }
                else if (page > _cachePage)
                {
                    index = index - (_cachePage << NodeShift);
                }
                else
                {
                    _cachePage = 0;
                    _cacheNode = _firstNode;
                }
            }
            else
            {
                _cachePage = 0;
                _cacheNode = _firstNode;
            }
            while (index >= NodeSize)
            {
                index -= NodeSize;
                _cacheNode = (Object[])_cacheNode[NodeSize];
                _cachePage++;
            }
            node = _cacheNode;
            // Each pass shifts elements left within one page up to slot 1023; then, if elements
            // remain, slot 0 of the next page is copied into slot 1023 and shifting continues from
            // slot 0 of that page. Example: 1030 elements, removing index 1020 gives move = 9:
            // three shifts in the first page (move 6), one carry into slot 1023 (move 5), then
            // five shifts in the second page.
            while (move > 0)
            {
                int end = index + move;
                if (end > NodeOffset) end = NodeOffset;
                for (int i = index; i < end; i++)
                {
                    node[i] = node[i + 1];
                }
                move = move - end + index;
                if (move > 0)
                {
                    index = 0;
                    next = (Object[])node[NodeSize];
                    node[NodeOffset] = next[0];
                    node = next;
                    move--;
                }
            }
            _count--;
            // 更新 _lastNode，避免空的链表结点
            if ((_count & NodeOffset) == 0)
            {
                if (_count == 0)
                {
                    // At zero elements the whole chain is released.
                    Clear();
                }
                else
                {
                    // Walks to the page holding element _count - 1; for _count = 2048 the loop
                    // advances once, to the second page. The cursor is dropped because it may
                    // point at the page just cut off.
                    node = _firstNode;
                    for (int p = NodeSize; p < _count; p += NodeSize)
                        node = (Object[])node[NodeSize];
                    _lastNode = node;
                    node[NodeSize] = null;
                    _cacheNode = null;
                }
            }
        }
        /// <summary>将链表内容复制到数组中
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList ToArrayList()
        {
            // Copies in index order through the indexer, so the cursor advances one page at a time
            // instead of walking from the first page for each element.
            System.Collections.ArrayList list = new System.Collections.ArrayList(_count);
            for (int i = 0; i < _count; i++)
                list.Add(this[i]);
            return list;
        }
        
        /// <summary>
        /// Benchmarks ArrayList against SequencialList for one million integer appends, ten full
        /// passes of indexed reads, IndexOf on every 3000th element and RemoveAt at indexes 0,
        /// 1000, 2000 and so on; it prints elapsed milliseconds (DateTime ticks divided by 10000)
        /// and "Error" when a read value does not match.
        /// </summary>
        public static void  Test1()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            SequencialList sequencialList = new SequencialList();
            long ms;
            {
                System.DateTime stared = DateTime.Now;
                ms = stared.Ticks / 10000;
            }
            {
                for (int i = 0; i < 1000000; i++)
                    list.Add(i);
            }
            System.Console.Write("ArrayList Create: ");
            System.Console.WriteLine(DateTime.Now.Ticks / 10000 - ms);
            {
                System.DateTime stared = DateTime.Now;
                ms = stared.Ticks / 10000;
            }
            {
                for (int i = 0; i < 1000000; i++)
                    sequencialList.Add(i);
            }
            System.Console.Write("SequencialList Create: ");
            System.Console.WriteLine(DateTime.Now.Ticks / 10000 - ms);
            // test get
            {
                System.DateTime stared = DateTime.Now;
                ms = stared.Ticks / 10000;
                for (int m = 0; m < 10; m++)
                    for (int i = 0; i < 1000000; i++)
                    {
                        if ((int)list[i] != i)
                        {
                            System.Console.Out.WriteLine("Error");
                        }
                    }
            }
            System.Console.Write("ArrayList Get: ");
            System.Console.WriteLine(DateTime.Now.Ticks / 10000 - ms);
            {
                System.DateTime stared = DateTime.Now;
                ms = stared.Ticks / 10000;
                for (int m = 0; m < 10; m++)
                    for (int i = 0; i < 1000000; i++)
                    {
                        if ((int)sequencialList[i] != i)
                        {
                            System.Console.Out.WriteLine("Error");
                        }
                    }
            }
            System.Console.Write("SequencialList Get: ");
            System.Console.WriteLine(DateTime.Now.Ticks / 10000 - ms);
            // test indexOf
            {
                System.DateTime stared = DateTime.Now;
                ms = stared.Ticks / 10000;
                for (int i = 0; i < 1000000; i += 3000)
                {
                    if (list.IndexOf(list[i]) != i)
                    {
                        System.Console.Out.WriteLine("Error");
                    }
                }
            }
            System.Console.Write("ArrayList indexOf: ");
            System.Console.WriteLine(DateTime.Now.Ticks / 10000 - ms);
            {
                System.DateTime stared = DateTime.Now;
                ms = stared.Ticks / 10000;
                for (int i = 0; i < 1000000; i += 3000)
                {
                    if (sequencialList.IndexOf(sequencialList[i]) != i)
                    {
                        System.Console.Out.WriteLine("Error");
                    }
                }
            }
            System.Console.Write("SequencialList indexOf: ");
            System.Console.WriteLine(DateTime.Now.Ticks / 10000 - ms);
            // test Remove
            {
                System.DateTime stared = DateTime.Now;
                ms = stared.Ticks / 10000;
                for (int i = 0; i < 1000000; i += 1000)
                {
                    list.RemoveAt(i);
                }
            }
            System.Console.Write("ArrayList remove: ");
            System.Console.WriteLine(DateTime.Now.Ticks / 10000 - ms);
            {
                System.DateTime stared = DateTime.Now;
                ms = stared.Ticks / 10000;
                for (int i = 0; i < 1000000; i += 1000)
                {
                    sequencialList.RemoveAt(i);
                }
            }
            System.Console.Write("SequencialList remove: ");
            System.Console.WriteLine(DateTime.Now.Ticks / 10000 - ms);
        }

        /// <summary>
        /// Entry point that only runs the benchmark.
        /// </summary>
        [STAThread]
        public static void  Main(System.String[] args)
        {
            Test1();
        }
    }
}
