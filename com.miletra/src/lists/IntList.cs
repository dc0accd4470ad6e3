/*
 * A growable list of int values kept in an array whose length Resize rounds up in blocks, with
 * _count marking how many leading slots are in use. Growth goes through the Count or Capacity
 * setters; Add, Insert, AddAll and Assign call the Count setter before writing into the new slots.
 * RemoveAt, RemoveAll and Clear only move elements or lower _count, leaving the array as it is.
 * Set operations, duplicate removal and sorting work in place, and the Find methods run a binary
 * search that expects the list sorted ascending, for example by SortList.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace com.miletra.lists
{
	public sealed class IntList : ICloneable
	{
		private int _count;
		/// <summary>
		/// Slots at and beyond _count may hold old values, so every reader stops at _count rather
		/// than at _data.Length.
		/// </summary>
		private int[] _data;

		public IntList() { }
		public IntList(int capacity) { Capacity = capacity; }

		public int this[int index] { get { return _data[index]; } set { _data[index] = value; } }
		public int Count {
			get { return _count; }
			set
			{
                // Zero or a negative value only clears the count; the buffer is kept for reuse.
                if (value <= 0)
                {
                    Clear();
                    return;
                }
                if (value != _count)
                {
                    // A new array from Resize is already zeroed, so only growth inside the
                    // existing buffer needs the explicit zeroing below, which wipes values left
                    // there by an earlier shrink.
                    if (_data == null || _data.Length < value)
                    {
                        _data = Resize(_data, value);
                    }
                    else if (value > _count)
                    {
                        for (int i = _count; i < value; i++) _data[i] = 0;
                    }
                    _count = value;
                }
			}
		}
		public int Capacity {
			get { return _data.Length; }
			// Requests below _count are ignored, and Resize rounds the size up, so the resulting
			// length can exceed the value asked for.
			set { if (value >= _count) _data = Resize(_data, value); }
		}
		public bool IsEmpty { get { return _count == 0; } }

		public void Reset() { _count = 0; _data = null; }
		public void Clear() { _count = 0; }
		public object Clone()
		{
			// MemberwiseClone copies _count, and the clone then gets its own array sized exactly
			// to _count, so the two lists never share storage.
			IntList list = (IntList) this.MemberwiseClone();
			list._data = new int[_count];
			Copy(_data, list._data, _count);
			return list;
		}
		public void Assign(IntList source)
		{
			if (source == null || object.ReferenceEquals(source, this)) return;
			// Setting Count first makes sure _data is long enough before the copy; an empty source
			// clears this list.
			Count = source.Count;
			Copy(source._data, _data, _count);
		}
		/// <summary>
		/// Keeps the first occurrence of each value in its original order, compacting in place;
		/// {3,1,3,2,1} becomes {3,1,2}.
		/// </summary>
		public void RemoveDuplicated()
		{
			int i, j = 0;
			HashSet<int> hashSet = new HashSet<int>();
			for (i = 0; i < _count; i++) {
				int a = _data[i];
				if (!hashSet.Contains(a)) {
					hashSet.Add(a);
					if (j < i) _data[j] = a;
					j++;
				}
			}
			_count = j;
		}
		public void AddAll(IntList another) {
			if (another == null) return;
			// Both counts are read before Count grows the buffer, so appending a list to itself
			// copies its original n elements once, giving 2n.
			int index = _count, added = another._count;
			Count = _count + added;
			for (int i = 0; i < added; i++) _data[index + i] = another._data[i];
		}
		public void Subtract(IntList another) { // 差集，避免元素重复，保留 this 独有的
			if (another == null) return;
			// Walking backwards means RemoveAt only shifts elements that were already checked, so
			// none is skipped.
			for (int i = _count - 1; i >= 0; i--) {
				if (another.IndexOf(_data[i]) >= 0) RemoveAt(i);
			}
		}
		public void Multiply(IntList another) { // 交集，避免元素重复
			if (another == null) return;
			for (int i = _count - 1; i >= 0; i--) {
				if (another.IndexOf(_data[i]) < 0) RemoveAt(i);
			}
		}
        public int[] ToArray() { var data = new int[_count]; Copy(_data, data); return data; }
        /// <summary>
        /// Copies as many leading elements as fit after toIndex and returns how many were written.
        /// </summary>
        public int ToArray(int[] data, int toIndex)
        {
            var cnt = data.Length - toIndex;
            if (cnt > _count) cnt = _count;
            for (int i = 0; i < cnt; i++) data[toIndex + i] = _data[i];
            return cnt;
        }
        public bool Equals(IntList another) {
			if (_count != another._count) return false;
			for (int i = 0; i < _count; i++) if (_data[i] != another._data[i]) return false;
			return true;
		}
		public override bool Equals(object another) {
            if (!(another is IntList)) return false;
            return Equals((IntList)another);
		}
		public override int GetHashCode() {
			// XOR ignores order, but lists equal under Equals have the same count and elements, so
			// they still hash the same.
			int a = _count * 0xBC486;
			for (int i = 0; i < _count; i++) a ^= _data[i];
			return a;
		}
		public override string ToString()
		{
			// Produces text such as "{1, 2, 3}"; Count * 6 is only an initial capacity guess.
			StringBuilder sb = new StringBuilder(Count * 6);
			sb.Append('{');
			for (int i = 0; i < _count; i++) {
				sb.Append(_data[i]);
				if (i < _count - 1) sb.Append(", ");
			}
			sb.Append("}");
			return sb.ToString();
		}

		public void Add(int value) { Count = _count + 1; _data[_count - 1] = value; }
		public void Insert(int index, int value) {
			Count = _count + 1;
			// After growing by one, elements from index onward shift right by one; index == old
			// count simply appends.
			for (int i = _count - 1; i > index; i--) _data[i] = _data[i - 1];
			_data[index] = value;
		}
		public int IndexOf(int value) {
			for (int i = 0; i < _count; i++) if (_data[i] == value) return i;
			return -1;
		}
		public void Remove(int value) {
			int index = IndexOf(value);
			if (index  >= 0) RemoveAt(index);
		}
		public void RemoveAll(int value)
		{
			int i, j = 0;
			for (i = 0; i < _count; i++) {
				int a = _data[i];
				if (a != value) {
					if (j < i) _data[j] = a;
					j++;
				}
			}
			_count = j;
		}
		public void RemoveAt(int index) { for (int i = index; i < _count - 1; i++) _data[i] = _data[i + 1]; _count--; }
		public void Exchange(int index1, int index2) {
			if (index1 != index2) {
				int a = _data[index1];
				_data[index1] = _data[index2];
				_data[index2] = a;
            }
		}
        /// <summary>
        /// Shifts the elements between the two positions by one and drops the moved value at
        /// toIndex; {a,b,c,d} with Move(0,2) becomes {b,c,a,d}.
        /// </summary>
        public void Move(int fromIndex, int toIndex)
        {
            if (fromIndex > toIndex) {
				int v = _data[fromIndex];
				for (int i = fromIndex; i > toIndex; i--) _data[i] = _data[i -  1];
				_data[toIndex] = v;
            }
            else if (fromIndex < toIndex) {
                int v = _data[fromIndex];
                for (int i = fromIndex; i < toIndex; i++) _data[i] = _data[i + 1];
                _data[toIndex] = v;
            }
        }
		public int First {
            get { return _data[0]; }
            set { _data[0] = value; }
		}
		public int Last {
            get { return _data[_count - 1]; }
            set { _data[_count - 1] = value; }
		}
		public void Push(int value) { Add(value); }
        /// <summary>
        /// Only the count drops, so the popped value stays in the buffer until overwritten.
        /// </summary>
        public int Pop() { return _data[--_count]; }

        public void SortList() {
            QuickSort(_data, 0, _count - 1);
        }

        // 二分查找，查找优化（防止大批量重复元素的最差情况）
        public bool Find(int value, out int index)
        {
            // On a miss, left ends at the insertion point that keeps the order; in {1,3,5},
            // searching 4 ends with index 2. dif starts at -1 so an empty list returns false with
            // index 0.
            int left = 0, right = _count - 1;
            int middle, dif = -1;
            while (left <= right) {
                middle = (left + right) >> 1;
                dif = value - _data[middle];
                if (dif > 0) {
                    left = middle + 1;
                }
                else if (dif < 0) {
                    right = middle - 1;
                }
                else {
                    left = middle;
                    break;
                }
            }
            index = left;
            return dif == 0;
            // 平均情况最优
        }
        public bool FindFirst(int value, out int index)
        {
            int left = 0, right = _count - 1;
            int middle, dif = -1;
            while (left <= right) {
                middle = (left + right) >> 1;
                dif = value - _data[middle];
                if (dif > 0) {
                    left = middle + 1;
                }
                else if (dif < 0) {
                    right = middle - 1;
                }
                else {
                    // On a match the search keeps the middle and narrows leftward until left meets
                    // it, so index is the first equal element; in {2,2,2} it returns 0.
                    right = middle;
                    if (left == middle) break;
                }
            }
            index = left;
            return dif == 0;
            // 平均情况最差，最差情况最优
            // 需要返回查找到的第1个元素，否则可能变更原有的顺序
        }
        public bool FindLast(int value, out int index)
        {
            int left = 0, right = _count - 1;
            int middle, dif = -1;
            while (left <= right) {
                // Rounding middle up lets left = middle still make progress, so the search
                // converges on the last equal element; in {2,2,3}, searching 2 returns index 1.
                middle = (left + right + 1) >> 1;
                dif = value - _data[middle];
                if (dif > 0) {
                    left = middle + 1;
                }
                else if (dif < 0) {
                    right = middle - 1;
                }
                else {
                    left = middle;
                    if (right == middle) break;
                }
            }
            index = left;
            return dif == 0;
            // 平均情况最差，最差情况最优
            // 需要返回查找到的最后1个元素，否则可能变更原有的顺序
        }

        public void Adjust(int index, int adjustAmount) { _data[index] += adjustAmount; }
		/// <summary>
		/// Both bounds are inclusive, as in the ranged getTotal.
		/// </summary>
		public void Fill(int fromIndex, int toIndex, int fillValue) { for (int i = fromIndex; i <= toIndex; i++) _data[i] = fillValue; }
		public void SetSmaller(int index, int value) { if (value < _data[index]) _data[index] = value; }
		public void SetLarger(int index, int value) { if (value > _data[index]) _data[index] = value; }
		public int getTotal() { int a = 0; for (int i = 0; i < _count; i++) a += _data[i]; return a; }
		public int getTotal(int fromIndex, int toIndex) { int a = 0; for (int i = fromIndex; i <= toIndex; i++) a += _data[i]; return a; }
		public void adjustGreater(int compareValue, int adjustValue) { for (int i = 0; i < _count; i++) if (_data[i] > compareValue) _data[i] += adjustValue; }
        
		#region 静态成员
		public static int[] Resize(int[] data, int newSize)
		{
			// Sizes are rounded up to multiples of 64 below 256, 256 below 4096, and 4096 above; 5
			// becomes 64, 300 becomes 512, 5000 becomes 8192.
			if (newSize < 256) newSize = (newSize + 63) & ~63;
			else if (newSize < 4096) newSize = (newSize + 255) & ~255;
			else newSize = (newSize + 4095) & ~4095;
			int[] d = new int[newSize];
			// Copy takes the shorter of the two lengths, so a smaller newSize drops the trailing
			// elements.
			if (data != null) Copy(data, d);
			return d;
		}
		public static void Copy(int[] src, int[] dst)
		{
			if (src == null || dst == null) return;
			int count = src.Length;
			if (count > dst.Length) count = dst.Length;
			for (int i = 0; i < count; i++) dst[i] = src[i];
		}
        public static void Copy(int[] src, int[] dst, int count)
        {
			if (src == null || dst == null) return;
            // The count is clamped to both arrays, so a larger request copies only what exists and
            // fits.
            if (count > src.Length) count = src.Length;
            if (count > dst.Length) count = dst.Length;
            for (int i = 0; i < count; i++) dst[i] = src[i];
        }
        /// <summary>
        /// Bounds are inclusive; an empty list passes right = -1 and the loop never runs.
        /// </summary>
        public static void QuickSort(int[] data, int left, int right) {
			int i, j;
			int v;
			while (left < right) {
				i = left;
				j = right;
				// Hoare-style partition around the middle element, leaving data[left..j] no
				// greater and data[i..right] no smaller than the pivot.
				v = data[(left + right) >> 1];
				do {
					while (v > data[i]) ++ i;
					while (v < data[j]) --j;
					if (i <= j) {  // 交换指定的成员
						int temp = data[i];
						data[i] = data[j];
						data[j] = temp;
						++i;
						--j;
					}
				} while (i <= j);
				// Only the left part recurses, and the right part is handled by looping again with
				// left = i.
				if (left < j) QuickSort(data, left, j);
				left = i;
				// tail recursive
			}
		}
		#endregion
		
	} // IntList
} // namespace
