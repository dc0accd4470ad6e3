/*
 * Holds an ordered list of integers and loads or saves them as a run of 16-bit words.
 */
using System;
using System.Collections;
using com.miletra.io;

namespace com.miletra.grid
{

	using Serializable = System.SerializableAttribute;

	[@Serializable]
	public class WordList
	{
		/// <summary>
		/// 存放数据列表
		/// </summary>
		private readonly IList list;
		/// <summary>
		/// 构建缺省数据列表
		/// </summary>
		public WordList()
		{
			list = new System.Collections.ArrayList();
		}

		public int get_Renamed(int index)
		{
            // Entries are stored boxed, so the cast unboxes them.
            return (int)list[index];
		}

		public void set_Renamed(int index, int value)
		{
			list[index] = Convert.ToInt32(value);
		}

		public void add(int value)
		{
			list.Add(Convert.ToInt32(value));
		}

		public void add(int index, int value)
		{
			list.Insert(index, Convert.ToInt32(value));
		}

		public void delete(int index)
		{
			list.RemoveAt(index);
		}

		public void clear()
		{
			list.Clear();
		}

		public void loadFromStream(JavaReader reader, int size)
		{
			list.Clear();
			reader.BaseStream.Position = 0;
			// Rewinds to the stream start and reads size / 2 words, so a size of 7 yields 3
			// entries.
			for (int i = 0; i < size / 2; i++)
			{
				list.Add(Convert.ToInt32(reader.ReadWord()));
			}
		}

		public void saveToStream(JavaWriter writer)
		{
			// 逐行输出
			for (int i = 0; i < list.Count; i++)
			{
				// 写入基本信息
				int cv = (int)list[i];
				// Each entry goes out as one word, matching the size / 2 count that loadFromStream
				// reads back.
				writer.WriteWord(cv);
			}
		}
	} // class
} // namespace
