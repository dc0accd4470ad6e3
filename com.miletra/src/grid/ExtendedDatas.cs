/*
 * Keeps named byte arrays in a hashtable and reads or writes them as a run of length-prefixed name
 * and data pairs; saveToStream writes the layout that loadFromStream reads back.
 */
using System;
using com.miletra.io;

namespace com.miletra.grid
{
	public class ExtendedDatas
	{
		
		public byte[] getData(System.String name)
		{
			// Returns null for an unknown name, since the Hashtable indexer yields null for a
			// missing key.
			return (byte[]) extDatas[name];
		}
		
		public void setData(System.String name, byte[] data)
		{
			// Null or empty data removes the name, so setData never stores an empty array.
			if (data == null || data.Length == 0)
			{
				extDatas.Remove(name);
				return ;
			}
			extDatas[name] = data;
		}
		
		public void clear()
		{
			extDatas.Clear();
		}
		
		public bool contains(System.String name)
		{
			return extDatas.ContainsKey(name);
		}
		
		public void  loadFromStream(JavaReader reader, int size)
		{
			clear();

		    // An empty block (size 0) comes with no reader.
		    while (size > 0 && reader.BaseStream.Position < size)
		    {
		        // size is compared with the stream's absolute Position, so it marks where the
		        // block ends; checkLength rejects a negative length, or one that runs past that
		        // end, before anything is allocated.
		        int count = checkLength(reader.ReadInt32(), size - reader.BaseStream.Position);
		        string name = reader.ReadStringData(count);

		        count = checkLength(reader.ReadInt32(), size - reader.BaseStream.Position);
		        byte[] data = new byte[count];
		        reader.Read(data, 0, count);

				extDatas[name] = data;
		    }
		}
		
		public void saveToStream(JavaWriter writer)
		{
			System.Collections.IDictionaryEnumerator it = extDatas.GetEnumerator();
			while (it.MoveNext())
			{
				System.String name = (System.String) it.Key;
				writer.Write(name.Length);
				writer.WriteStringData(name);
				byte[] data = (byte[]) it.Value;
				writer.Write(data.Length);
				writer.Write(data, 0, data.Length);
			}
		}
		private static int checkLength(int count, long remaining)
		{
			if (count < 0 || count > remaining)
			{
				throw new System.IO.InvalidDataException("扩展数据长度超出范围！");
			}
			return count;
		}

		private readonly System.Collections.Hashtable extDatas = new System.Collections.Hashtable();
	}
}
