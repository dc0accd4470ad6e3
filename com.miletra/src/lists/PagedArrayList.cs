/*
 * Stores an object list as a table of fixed 256-slot pages, so an index splits into a page number
 * (index >> 8) and a slot (index & 255), and growing copies only the small page table, never the
 * elements. Add fills the last page and starts a new page when it is full. Insert and RemoveAt
 * shift elements within each page and pass one element across each page boundary. Every change
 * bumps a shared modification count, which the nested enumerator and serialization check to detect
 * changes made while they read. Clone, comparison, equality, hashing and the array and string
 * conversions walk the list through that enumerator, whose Current both reads and advances.
 */
using System;

namespace com.miletra.lists
{	
	/// <summary> List implemented with a page array.
	/// 
	/// </summary>
	[Serializable]
    public sealed class PagedArrayList : System.Collections.IList, System.ICloneable, System.IComparable, System.Runtime.Serialization.ISerializable
	{
        #region ISerializable 成员
        /// <summary>
        /// The size and page fields are excluded from default serialization, so the size and then
        /// each element are written here, each under a name built from its index. The deserializing
        /// constructor reads them back in the same form. An exception is thrown if the modification
        /// count differs once the loop ends.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo s,
            System.Runtime.Serialization.StreamingContext context)
        {
            int expectedModCount = _modCount;
            SupportClass.DefaultWriteObject(s, context, this);
            s.AddValue("com.miletra.lists.PagedArrayList.Size", _size);
            for (int i = 0; i < _size; i++)
            {
                s.AddValue("Item" + i, this[i]);
            }
            if (_modCount != expectedModCount)
                throw new System.Exception();
        }
        #endregion
        #region IEnumerable 成员

        /// <summary>
        /// Each call returns a fresh enumerator starting at index 0 and bound to the current
        /// modification count.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new MyIterator(this);
        }

        #endregion
        #region MyIterator Class
        /// <summary>
        /// Walks the pages in order and caches the current page array, so most reads skip the
        /// page-table lookup. MoveNext only tests whether elements remain, and Current returns the
        /// next element and advances. Reading Current twice per MoveNext therefore skips an
        /// element.
        /// </summary>
        private sealed class MyIterator : System.Collections.IEnumerator
        {
            /// <summary>
            /// Page that Current reads from; it is replaced when curPageOffset reaches PAGE_SIZE.
            /// </summary>
            public object[] curPageData;
            /// <summary>
            /// Slot in curPageData that the next Current read uses.
            /// </summary>
            public int curPageOffset;
            /// <summary>
            /// List index of the next element Current returns.
            /// </summary>
            public int cursor;
            /// <summary>
            /// Modification count this enumerator last agreed with.
            /// </summary>
            public int expectedModCount;
            /// <summary>
            /// Index of the element last returned by Current, or -1 after Reset or Remove; Remove
            /// uses it to know what to delete.
            /// </summary>
            public int lastRet;

            public MyIterator(PagedArrayList enclosingInstance)
            {
                InitBlock(enclosingInstance);
                Reset();
            }

            public object Current
            {
                get
                {
                    checkForComodification();
                    try
                    {
                        // Example: on the 257th read, i is 256 and curPageOffset is 256, so page
                        // 256 >> 8 = 1 is loaded and its slot 0 is returned.
                        int i = cursor++;
                        lastRet = i;

                        if (curPageOffset == PAGE_SIZE)
                        {
                            curPageData = (object[])Enclosing_Instance._pageEntry[lastRet >> PAGE_SHIFT];
                            curPageOffset = 0;
                        }
                        object[] array = curPageData;
                        int j = curPageOffset++;

                        return array[j];
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        // An index fault is reported as a modification error if the list changed,
                        // otherwise as ArgumentOutOfRangeException.
                        checkForComodification();
                        throw new System.ArgumentOutOfRangeException();
                    }
                }
            }

            public bool MoveNext()
            {
                // Does not move the cursor; Current does that.
                return cursor < Enclosing_Instance._size;
            }

            public void Reset()
            {
                cursor = 0;
                lastRet = -1;
                expectedModCount = Enclosing_Instance._modCount;
                // Page 0 is null after Clear with no later Add, but MoveNext is then false, so a
                // normal loop never reads it.
                curPageData = (object[])Enclosing_Instance._pageEntry[0];
                curPageOffset = 0;
            }

            private void InitBlock(PagedArrayList enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            /// <summary>
            /// Deletes the element last returned by Current through RemoveAt, moves the cursor back
            /// one to match the shifted indexes, and adopts the list's new modification count. A
            /// second call without a Current read in between throws, because lastRet is then -1.
            /// </summary>
            public void Remove()
            {
                if (lastRet == -1)
                    throw new System.SystemException();

                checkForComodification();

                Enclosing_Instance.RemoveAt(lastRet);
                if (lastRet < cursor)
                    cursor--;
                lastRet = -1;
                expectedModCount = Enclosing_Instance._modCount;
            }

            /// <summary>
            /// Throws when the list's modification count no longer matches the one recorded by this
            /// enumerator.
            /// </summary>
            public void checkForComodification()
            {
                if (Enclosing_Instance._modCount != expectedModCount)
                    throw new System.Exception();
            }

            private PagedArrayList enclosingInstance;
            public PagedArrayList Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
            }
        }
        #endregion

        /// <summary>
        /// Page geometry: an index maps to page index &gt;&gt; PAGE_SHIFT and slot index &amp;
        /// PAGE_OFFSET. For example, index 1000 is page 3, slot 232.
        /// </summary>
        private const int PAGE_SHIFT = 8;
        private const int PAGE_OFFSET = PAGE_SIZE - 1;
        private const int PAGE_SIZE = (1 << PAGE_SHIFT);		/* page size = 256 */

        /// <summary>
        /// Sets the logical length directly. Growing creates empty pages for the new range and, if
        /// the page table is too short, widens it to exactly the needed page count. Shrinking drops
        /// whole pages past the new end. Negative values are ignored and are not counted as a
        /// modification. Example: going from 300 to 600 gives startPage 2 and endPage 3, so page 2
        /// is created. Going from 600 to 100 nulls pages 2 and 1 and clears slots 100 to 255 of
        /// page 0.
        /// </summary>
        public int Size
        {
            set
            {
                if (value < 0)
                    return;
                else
                    _modCount++;

                // The number of pages in use is size / PAGE_SIZE rounded up, computed by adding
                // PAGE_OFFSET before shifting.
                int startPage = (_size + PAGE_OFFSET) >> PAGE_SHIFT;
                int endPage = (value + PAGE_OFFSET) >> PAGE_SHIFT;

                if (value > _size)	// expand list
                {
                    // Pages that already exist up to startPage are reused as they are. Slots past
                    // the old size were cleared when the list was cut.
                    if (endPage > _pageEntry.Length)
                    {
                        // need to expand the page entry pool with arraycopy
                        object[] copy = new object[endPage];
                        Array.Copy(_pageEntry, 0, copy, 0, _pageEntry.Length);
                        _pageEntry = copy;
                    }

                    // create new pages
                    for (int i = startPage; i < endPage; i++)
                        _pageEntry[i] = new object[PAGE_SIZE];
                }
                else			// cut the list
                {
                    // Drops the pages that are now unused and clears the tail of the last kept
                    // page.
                    for (int i = startPage - 1; i >= endPage; i--)
                        _pageEntry[i] = null;
                    // keep is the number of slots used in the last kept page. When keep is 0, that
                    // page is full or no page is kept, so nothing is cleared.
                    int keep = value & PAGE_OFFSET;
                    if (endPage > 0 && keep != 0)
                        Array.Clear((object[])_pageEntry[endPage - 1], keep, PAGE_SIZE - keep);
                }
                _size = value;
            }
        }

        /// <summary>
        /// Appends each element to a new list, so the clone has its own pages but refers to the
        /// same element objects; its modification count starts at 0.
        /// </summary>
        public object Clone()
        {
            PagedArrayList another = new PagedArrayList();
            System.Collections.IEnumerator iter = this.GetEnumerator();
            while (iter.MoveNext())
                another.Add(iter.Current);
            another._modCount = 0;
            return another;
        }

        /// <summary>
        /// Orders two PagedArrayLists by size and then element by element. This list sorts above
        /// null. Any other type is ordered by the difference of the two types' hash codes.
        /// </summary>
        public int CompareTo(System.Object another)
        {
            if (another is PagedArrayList)
                return internalCompare((PagedArrayList)another);
            else if (another == null)
                return 1;
            else return GetType().GetHashCode()
                - another.GetType().GetHashCode();
        }

        #region IList 成员

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        #endregion

        #region ICollection 成员

        public object SyncRoot
        {
            get { return this; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public int Count
        {
            get { return _size; }
        }
        
        /// <summary>
        /// Number of elements in use. It is excluded from default serialization and written
        /// separately by GetObjectData.
        /// </summary>
        [NonSerialized]
        private int _size;
		/// <summary>
		/// Incremented by every mutating call; enumerators and GetObjectData compare against it to
		/// detect changes during a walk.
		/// </summary>
		private int _modCount;
		
		/// <summary>
		/// Page table: entry p holds an object[PAGE_SIZE] page or null. It starts with room for 4
		/// pages (1024 elements).
		/// </summary>
		[NonSerialized]
        private object[] _pageEntry = new object[4];
        #endregion

        #region IList 成员

        /// <summary>
        /// Out-of-range indexes are ignored: get returns null and set does nothing, so a null
        /// result does not show that the index was valid. A valid set counts as a modification.
        /// </summary>
        public object this[int index]			// get or set Element
        {
            get
            {
                if (index < 0 || index >= _size)
                    return null;
                object[] part = (object[])_pageEntry[index >> PAGE_SHIFT];
                return part[index & PAGE_OFFSET];
            }
            set
            {
                if (index < 0 || index >= _size)
                    return;
                _modCount++;

                object[] part = (object[])_pageEntry[index >> PAGE_SHIFT];
                int i = index & PAGE_OFFSET;
                {
                    part[i] = value;
                }
            }
        }

        /// <summary>
        /// Drops every page but keeps the page table at its current length, so later Adds reuse the
        /// table without growing it.
        /// </summary>
        public void Clear()
        {
            _modCount++;
            _size = 0;
            for (int i = 0; i < _pageEntry.Length; ++i)
                _pageEntry[i] = null;
        }

        // 添加msg到尾部
        public int Add(object value)
        {
            // Appends at index _size. A nonzero slot means the last page has room. Slot 0 means a
            // new page is needed, and a full page table grows by about a quarter plus 4, for
            // example from 4 to 9 to 15 entries. Returns the new element's index.
            _modCount++;
            object[] curPage;
            int curSize = _size;
            int nextOffset = curSize >> PAGE_SHIFT, offset = curSize & PAGE_OFFSET;
            if (offset > 0)
                curPage = (object[])_pageEntry[nextOffset];
            else	// 空间不够了，需要添加新的页
            {
                if (nextOffset >= _pageEntry.Length)
                {
                    // need to expand the page entry pool with arraycopy
                    object[] copy = new object[_pageEntry.Length * 5 / 4 + 4];
                    Array.Copy(_pageEntry, 0, copy, 0, _pageEntry.Length);
                    _pageEntry = copy;
                }

                curPage = new object[PAGE_SIZE];
                _pageEntry[nextOffset] = curPage;
            }
            curPage[offset] = value;
            _size++;
            return _size - 1;
        }

        /// <summary>
        /// Appends a null to make room, shifts the elements from index to the end right by one, and
        /// stores value at index. An index outside 0 to Count is ignored. The modification count is
        /// bumped only by that Add.
        /// </summary>
        public void Insert(int index, object value)
        {
            if (index < 0 || index > _size)
                return;
            if (Add(null) < 0)
                return;
            int beginPageIndex = index >> PAGE_SHIFT, beginIndex = index & PAGE_OFFSET;
            // Computed after the Add, so these point at the new last slot.
            int endPageIndex = (_size - 1) >> PAGE_SHIFT, endIndex = (_size - 1) & PAGE_OFFSET;

            object[] beginPage = (object[])_pageEntry[beginPageIndex];
            object[] endPage = (object[])_pageEntry[endPageIndex];

            if (endPageIndex == beginPageIndex)	// 在同一页，移位插入
            {
                // Example: inserting at 2 into 5 elements gives endIndex 5, so slots 2 to 4 move
                // to 3 to 5 and slot 2 takes the value.
                Array.Copy(beginPage, beginIndex, beginPage, beginIndex + 1, endIndex - beginIndex);
                beginPage[beginIndex] = value;
                return;
            }
            else
            {
                // Across pages, each page's last element is saved before its shift and becomes
                // slot 0 of the next page. The end page shifts only its used slots.
                object carried = beginPage[PAGE_OFFSET];
                Array.Copy(beginPage, beginIndex, beginPage, beginIndex + 1, PAGE_OFFSET - beginIndex);
                beginPage[beginIndex] = value;
                beginPageIndex++;
                while (endPageIndex > beginPageIndex)
                {
                    beginPage = (object[])_pageEntry[beginPageIndex++];
                    object nextCarried = beginPage[PAGE_OFFSET];
                    Array.Copy(beginPage, 0, beginPage, 1, PAGE_OFFSET);
                    beginPage[0] = carried;
                    carried = nextCarried;
                }
                Array.Copy(endPage, 0, endPage, 1, endIndex);
                endPage[0] = carried;
            }
        }

        /// <summary>
        /// Removes only the first element equal to data (null matches null) and does nothing when
        /// no element matches.
        /// </summary>
        public void Remove(object data)
        {
            int index = IndexOf(data);
            if (index >= 0)
                RemoveAt(index);
        }

        #region delete
        /// <summary>
        /// Shifts every element after index left by one, working from the end page back toward the
        /// start page, and moves each page's slot 0 into the last slot of the page before it.
        /// Out-of-range indexes are ignored. Pages are not released, even when the last page
        /// becomes empty; a later Add replaces that page with a fresh one.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index < 0 || index >= _size)
                return;
            _modCount++;
            int beginPageIndex = index >> PAGE_SHIFT, beginIndex = index & PAGE_OFFSET;
            int endPageIndex = (_size - 1) >> PAGE_SHIFT, endIndex = (_size - 1) & PAGE_OFFSET;

            object[] beginPage = (object[])_pageEntry[beginPageIndex];
            object[] endPage = (object[])_pageEntry[endPageIndex];

            if (endPageIndex == beginPageIndex)	// 在同一页，移位删除
            {
                Array.Copy(beginPage, beginIndex + 1, beginPage, beginIndex, endIndex - beginIndex);
            }
            else
            {
                // The end page's first element is carried back into the last slot of the page
                // before it.
                object carried = endPage[0];
                Array.Copy(endPage, 1, endPage, 0, endIndex);
                endPageIndex--;
                while (endPageIndex > beginPageIndex)
                {
                    endPage = (object[])_pageEntry[endPageIndex--];
                    object nextCarried = endPage[0];
                    Array.Copy(endPage, 1, endPage, 0, PAGE_OFFSET);
                    endPage[PAGE_OFFSET] = carried;
                    carried = nextCarried;
                }
                Array.Copy(beginPage, beginIndex + 1, beginPage, beginIndex, PAGE_OFFSET - beginIndex);
                beginPage[PAGE_OFFSET] = carried;
            }
            // The old last slot is cleared.
            ((object[])_pageEntry[(_size - 1) >> PAGE_SHIFT])[(_size - 1) & PAGE_OFFSET] = null;
            _size--;
        }
        #endregion
        public bool Contains(object elem)
        {
            return IndexOf(elem) >= 0;
        }

        //查找下标
        public int IndexOf(object data)
        {
            // pageCount is the number of full pages before the last used page, and offset is the
            // number of used slots in that last page; an exact multiple of PAGE_SIZE counts as a
            // full last page. Example: size 300 gives 1 and 44, and size 256 gives 0 and 256. Size
            // 0 gives -1 and 0, so nothing is scanned and -1 is returned.
            int pageCount = ((_size + PAGE_OFFSET) >> PAGE_SHIFT) - 1;
            int offset = _size & PAGE_OFFSET;
            if (_size > 0 && offset == 0)
                offset = PAGE_SIZE;

            // Non-null data is matched with data.Equals(element); null matches only null slots, so
            // Equals is never called on null.
            if (data != null)
            {
                // full pages
                for (int i = 0; i < pageCount; ++i)
                {
                    object[] page = (object[])_pageEntry[i];
                    for (int j = 0; j < PAGE_SIZE; ++j)
                    {
                        if (data.Equals(page[j]))
                            return PAGE_SIZE * i + j;
                    }
                }

                // last page
                if (offset > 0)
                {
                    object[] page = (object[])_pageEntry[pageCount];
                    for (int j = 0; j < offset; ++j)
                    {
                        if (data.Equals(page[j]))
                            return PAGE_SIZE * pageCount + j;
                    }
                }
            }
            else
            {
                // full pages
                for (int i = 0; i < pageCount; ++i)
                {
                    object[] page = (object[])_pageEntry[i];
                    for (int j = 0; j < PAGE_SIZE; ++j)
                    {
                        if (page[j] == null)
                            return PAGE_SIZE * i + j;
                    }
                }

                // last page
                if (offset > 0)
                {
                    object[] page = (object[])_pageEntry[pageCount];
                    for (int j = 0; j < offset; ++j)
                    {
                        if (page[j] == null)
                            return PAGE_SIZE * pageCount + j;
                    }
                }
            }
            return -1;
        }

        #endregion

        /// <summary>
        /// No bounds check is done here; a destination that is too short fails inside
        /// Array.SetValue.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            // Copies every element, placing element i at index + i in the destination array.
            for (int i = 0; i < Count; i++)
            {
                array.SetValue(this[i], index + i);
            }
        }

        public bool isEmpty()
        {
            return _size == 0;
        }

        /// <summary>
        /// Appends c's elements in enumeration order and returns true when c had at least one
        /// element.
        /// </summary>
        public bool AddAll(System.Collections.ICollection c)
        {
            System.Collections.IEnumerator iter = c.GetEnumerator();
            while (iter.MoveNext())
                Add(iter.Current);
            return c.Count > 0;
        }

        /// <summary>
        /// Delegates ordering to SortList.listSort, passing this list.
        /// </summary>
        public void Sort()
        {
            SortList.listSort(this);
        }

        /// <summary>
        /// Scans from the end through the indexer, using Equals for a non-null elem and matching
        /// null slots otherwise.
        /// </summary>
        public int lastIndexOf(object elem)
        {
            if (elem != null)
            {
                for (int i = _size - 1;i>=0;i--)
                {
                    if (elem.Equals(this[i]))
                        return i;
                }
            }
            else
            {
                for (int i = _size - 1; i >= 0; i--)
                {
                    if (this[i] == null)
                        return i;
                }
            }
            return -1;
        }

		/// <summary>
		/// Shorter lists sort first. Lists of equal size are ordered by the first element pair that
		/// SearchList.compare finds different. Both enumerators advance in lockstep, with one
		/// Current read per MoveNext.
		/// </summary>
		private int internalCompare(PagedArrayList another)
		{
			if (_size != another._size) 
				return _size - another._size;
			
			System.Collections.IEnumerator _otherIter = another.GetEnumerator();
			System.Collections.IEnumerator _curIter = this.GetEnumerator();
			
			while (_curIter.MoveNext())
			{
				_otherIter.MoveNext();
				int ret = SearchList.compare(_curIter.Current, _otherIter.Current);
				if (ret != 0)
					return ret;
			}
			return 0;
		}
		
		/// <summary>
		/// Starts from size * 31, then for each element multiplies by 97 and adds the element's
		/// hash, with null adding nothing, so order matters. Example: [1, 2] of Int32 gives (62 *
		/// 97 + 1) * 97 + 2 = 583457. Overflow wraps in the default unchecked context.
		/// </summary>
		public int GetHashCode()
		{
			int hash = _size * 31;			
			System.Collections.IEnumerator iter = this.GetEnumerator();			
			while (iter.MoveNext())
			{
				hash *= 97;
				object elObj = iter.Current;
				if (null != elObj)
					hash += elObj.GetHashCode();
			}			
			return hash;			
		}

        /// <summary>
        /// True only for another PagedArrayList of the same size whose elements are pairwise equal
        /// by Equals, with null equal only to null. Unlike CompareTo, it does not use
        /// SearchList.compare.
        /// </summary>
        public bool equal(object another)
        {
            return another is PagedArrayList && internalEqual((PagedArrayList)another);
        }
		
		private bool internalEqual(PagedArrayList another)
		{
			if (_size != another._size) 
				return false;
			
			System.Collections.IEnumerator _otherIter = another.GetEnumerator();
			System.Collections.IEnumerator _curIter = this.GetEnumerator();
			
			while (_curIter.MoveNext())
			{
				_otherIter.MoveNext();
				object _curObj = _curIter.Current;
				object _otherObj = _otherIter.Current;
				if (_curObj == null)
				{
					if (_otherObj != null)
						return false;
				}
				else
				{
					if (!_curObj.Equals(_otherObj))
						return false;
					
				}
			}
			return true;
		}
		
		/// <summary>
		/// Returns a new array of the elements in order, with length Count.
		/// </summary>
		public object[] toArray()
		{
			object[] array = new object[_size];
			int i = 0;
			System.Collections.IEnumerator iter = this.GetEnumerator();
			while (iter.MoveNext())
			{
				array[i++] = iter.Current;
			}
			return array;
		}
		
		public System.Collections.ArrayList toArrayList()
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList(_size);
			System.Collections.IEnumerator iter = this.GetEnumerator();
			while (iter.MoveNext())
			{
				list.Add(iter.Current);
			}
			return list;
		}
		
		/// <summary>
		/// Joins the element strings with commas inside brackets and writes nothing for a null
		/// element; the trailing comma is removed when the list is non-empty. Example: 1, null, 3
		/// gives [1,,3], and an empty list gives [].
		/// </summary>
		public string toDataString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder(_size * 3);
			buf.Append('[');
			System.Collections.IEnumerator iter = this.GetEnumerator();
			while (iter.MoveNext())
			{
				object curObj = iter.Current;
				if (curObj != null)
				{
					buf.Append(curObj.ToString());
				}
				buf.Append(',');
			}
			if (_size > 0)
			{
				buf.Remove(buf.Length-1,1);
			}
			buf.Append(']');
			return buf.ToString();
		}

        public PagedArrayList()
		{
		}

		/// <param name="s">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		public PagedArrayList(System.Runtime.Serialization.SerializationInfo s,
			System.Runtime.Serialization.StreamingContext context)
		{
			// Rebuilds the list from the size and indexed items written by GetObjectData,
			// appending each through Add so the pages and page table are recreated.
			SupportClass.DefaultReadObject(s, context, this);
			int size = s.GetInt32("com.miletra.lists.PagedArrayList.Size");
			for (int i = 0; i < size; i++)
			{
				Add(s.GetValue("Item" + i, typeof(object)));
			}
		}

        #region destest
        /// <summary>
        /// Benchmarks ArrayList against PagedArrayList on 1000001 appends, ten full indexed read
        /// passes, IndexOf on every 2000th element, removals and insertions. It prints the elapsed
        /// milliseconds for each step and a message for each mismatch found.
        /// </summary>
        public static void test1()
        {
            int count1 = 1000001;
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            PagedArrayList pagedList = new PagedArrayList();
            long timeBegin;
            DateTime dt = DateTime.Now;
            // Ticks are 100-nanosecond units, so dividing by 10000 gives milliseconds. The same
            // offset is subtracted from both readings and cancels in the difference.
            timeBegin = (dt.Ticks - 621355968000000000) / 10000;
            for (int j = 0; j < count1; j++)
            {
                arrayList.Add(j);
            }
            Console.Out.Write("ArrayList Create: ");
            Console.Out.WriteLine((DateTime.Now.Ticks - 621355968000000000) / 10000 - timeBegin);

            DateTime dt1 = DateTime.Now;
            timeBegin = (dt1.Ticks - 621355968000000000L) / 10000;
            for (int j = 0; j < count1; j++)
            {
                pagedList.Add(j);
            }
            Console.Out.Write("PagedList Create: ");
            Console.Out.WriteLine((DateTime.Now.Ticks - 621355968000000000) / 10000 - timeBegin);

            DateTime dt2 = DateTime.Now;
            timeBegin = (dt2.Ticks - 621355968000000000) / 10000;
            for (int j = 0; j < 10; j++)
            {
                for (int i = 0; i < count1; i++)
                {
                    if ((int)arrayList[i] != i)
                        Console.Out.WriteLine("Error");
                }
            }

            Console.Out.Write("ArrayList Get: ");
            Console.Out.WriteLine((DateTime.Now.Ticks - 621355968000000000) / 10000 - timeBegin);

            DateTime dt3 = DateTime.Now;
            timeBegin = (dt3.Ticks - 621355968000000000L) / 10000;
            for (int j = 0; j < 10; j++)
            {
                for (int i = 0; i < count1; i++)
                {
                    if ((int)pagedList[i] != i)
                        Console.Out.WriteLine("Error");
                }
            }

            Console.Out.Write("PagedList Get: ");
            Console.Out.WriteLine((DateTime.Now.Ticks - 621355968000000000) / 10000 - timeBegin);

            DateTime dt4 = DateTime.Now;
            timeBegin = (dt4.Ticks - 621355968000000000L) / 10000;
            for (int i = 0; i < count1; i += 2000)
            {
                if (arrayList.IndexOf(arrayList[i]) != i)
                    Console.Out.WriteLine("Error");
            }

            Console.Out.Write("ArrayList indexOf: ");
            Console.Out.WriteLine((DateTime.Now.Ticks - 621355968000000000) / 10000 - timeBegin);

            DateTime dt5 = DateTime.Now;
            timeBegin = (dt5.Ticks - 621355968000000000) / 10000;
            for (int i = 0; i < count1; i += 2000)
            {
                if (pagedList.IndexOf(pagedList[i]) != i)
                    Console.Out.WriteLine("Error");
            }

            Console.Out.Write("PagedList indexOf: ");
            Console.Out.WriteLine((DateTime.Now.Ticks - 621355968000000000) / 10000 - timeBegin);

            DateTime dt6 = DateTime.Now;
            timeBegin = (dt6.Ticks - 621355968000000000) / 10000;
            for (int i = 0; i < count1; i += 3000)
            {
                arrayList.RemoveAt(i);
            }

            Console.Out.Write("ArrayList remove: ");
            Console.Out.WriteLine((DateTime.Now.Ticks - 621355968000000000) / 10000 - timeBegin);

            DateTime dt7 = DateTime.Now;
            timeBegin = (dt7.Ticks - 621355968000000000) / 10000;
            for (int i = 0; i < count1; i += 3000)
            {
                pagedList.Remove(i);
            }

            Console.Out.Write("PagedList remove: ");
            Console.Out.WriteLine((DateTime.Now.Ticks - 621355968000000000) / 10000 - timeBegin);

            // Compares the two lists element by element after the removals and prints a message
            // for each mismatch.
            for (int i = 0; i < arrayList.Count; i++)
            {
                if ((int)arrayList[i] != (int)pagedList[i])
                    Console.Out.WriteLine("PagedList remove Error!");
            }

            DateTime dt8 = DateTime.Now;
            timeBegin = (dt8.Ticks - 621355968000000000) / 10000;
            for (int i = 0; i < count1; i += 7000)
            {
                arrayList.Insert(i, i);
            }

            Console.Out.Write("ArrayList insert: ");
            Console.Out.WriteLine((DateTime.Now.Ticks - 621355968000000000) / 10000 - timeBegin);

            DateTime dt9 = DateTime.Now;
            timeBegin = (dt9.Ticks - 621355968000000000) / 10000;
            for (int i = 0; i < count1; i += 7000)
            {
                pagedList.Insert(i, i);
            }

            Console.Out.Write("PagedList insert: ");
            Console.Out.WriteLine((DateTime.Now.Ticks - 621355968000000000) / 10000 - timeBegin);
            for (int i = 0; i < arrayList.Count; i++)
            {
                if ((int)arrayList[i] != (int)pagedList[i])
                    Console.Out.WriteLine("PagedList insert Error!");
            }
        }

        /// <summary>
        /// Runs the benchmark and prints a completion line.
        /// </summary>
        [STAThread]
        public static void Main(System.String[] args)
        {
            test1();
            Console.Out.WriteLine("TEST FINISHED!!!");

        }
        #endregion                   
	}
}
