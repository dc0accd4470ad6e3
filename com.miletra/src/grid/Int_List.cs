/*
 * Wraps an IntList with index-based accessors, bulk insert and delete, sorting, and a raw binary
 * save and load.
 */
using System;
using System.Collections;
using JavaReader = com.miletra.io.JavaReader;
using JavaWriter = com.miletra.io.JavaWriter;
using ArrayList = System.Collections.ArrayList;
using IntList = com.miletra.lists.IntList;

namespace com.miletra.grid
{
	
	public class Int_List : System.ICloneable
	{
        /// <summary>
        /// The memberwise copy would share the inner list, so its reference is replaced with a
        /// clone of that IntList.
        /// </summary>
        public System.Object Clone()
        {
            Int_List rtList = (Int_List)this.MemberwiseClone();
            rtList.list = (IntList)this.list.Clone();
            return rtList;
        }
        private IntList list = new IntList();

        public int get_Renamed(int index)
        {
            return list[index];
        }
        public int indexOf(int value)
        {
            return list.IndexOf(value);
        }
        public void set_Renamed(int index, int value)
        {
            list[index] = value;
        }

        /// <summary>
        /// Appends the value and returns its index, so the third add returns 2.
        /// </summary>
        public int add(int value)
        {
            list.Add(value);
            return list.Count - 1;
        }

        /// <summary>
        /// Inserts insCount copies of insValue, each at the same index, so they end up side by side
        /// starting at index.
        /// </summary>
        public void insert(int index, int insCount, int insValue)
        {
            for (int i = 0; i < insCount; i++)
            {
                list.Insert(index, insValue);
            }
        }
        /// <summary>
        /// Removes delCount items starting at index by removing at that same position again and
        /// again.
        /// </summary>
        public void delete(int index, int delCount)
        {
            for (int i = 0; i < delCount; i++)
            {
                list.RemoveAt(index);
            }
        }
        /// <summary>
        /// Writes only the values, with no count, so loadFromStream must get the byte size from its
        /// caller.
        /// </summary>
        public void saveToStream(JavaWriter writer)
        {
            for (int i = 0; i < list.Count; i++)
            {
                writer.Write(list[i]);
            }
        }
        public void loadFromStream(JavaReader reader, int size)
        {
            // size is a byte count of four-byte ints. A size of 12 gives 3 values, and a leftover
            // such as the last two bytes of size 14 is dropped.
            list.Count = size / 4;
            for (int i = 0, count = list.Count; i < count; i++)
            {
                list[i] = reader.ReadInt32();
            }
        }
        public int count()
        {
            return list.Count;
        }
        public void clear()
        {
            list.Clear();
        }
        public int[] toArray()
        {
            return list.ToArray();
        }

        public void sort()
        {
            list.SortList();
        }
    } //Int_List
}
