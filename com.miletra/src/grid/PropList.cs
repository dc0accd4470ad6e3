/*
 * Keeps an ordered list of fixed-size byte records, each bufSize bytes long, that can be resized,
 * searched by content, and read from or written to a stream. The Count setter and loadFromStreamEx
 * allocate zero-filled buffers. set_Renamed copies into a buffer already in the list, and the save
 * methods write each buffer in list order.
 */
using System;
using com.miletra.io;

namespace com.miletra.grid
{

	using Serializable = System.SerializableAttribute;

	[@Serializable]
	public class PropList
	{
		private readonly int bufSize;
		private readonly System.Collections.IList list;

		public PropList(int bufferSize)
		{
			this.list = new System.Collections.ArrayList();
			this.bufSize = bufferSize;
		}

		public int Count
		{
			set
			{
				// Grows with new zero-filled buffers, then trims from the end; for example, going
				// from 5 records to 3 removes indexes 4 and 3.
				for (int i = this.list.Count; i < value; i++)
				{
					this.list.Add(new byte[this.bufSize]);
				}
				for (int i = this.list.Count - 1; i >= value; i--)
				{
					this.list.RemoveAt(i);
				}
			}
		}

		private bool compareData(byte[] b1, byte[] b2)
		{
			for (int i = 0; i < bufSize; i++)
			{
				if (b1[i] != b2[i])
				{
					return false;
				}
			}
			return true;
		}

		public byte[] get_Renamed(int index)
		{
			return (byte[])list[index];
		}

		public void set_Renamed(int index, byte[] value)
		{
			byte[] data = get_Renamed(index);
			// Copies into the stored buffer instead of replacing it, so arrays obtained earlier
			// from get_Renamed see the new bytes.
			for (int i = 0; i < bufSize; i++)
			{
				data[i] = value[i];
			}
		}

		public int indexOf(byte[] propData)
		{
			for (int i = 0; i < list.Count; i++)
			{
				byte[] data = (byte[])list[i];
				if (compareData(data, propData))
				{
					return i;
				}
			}
			return -1;
		}

		public int count()
		{
			return list.Count;
		}

		public void loadFromStream(JavaReader reader, int size)
		{
			list.Clear();
			// Reads whole records only: size 100 with bufSize 16 gives 6 records, and the last 4
			// bytes stay unread.
			for (int i = 0; i < size / bufSize; i++)
			{
				byte[] data = new byte[bufSize];
				reader.Read(data, 0, bufSize);
				list.Add(data);
			}
		}

		public void loadFromStreamEx(JavaReader reader, int bufStart, int bufLen)
		{
			// The record count comes from the full stream length, and the stream is rewound before
			// reading.
			int Count = (int)(reader.BaseStream.Length / bufLen);
			this.Count = Count;
			reader.BaseStream.Position = 0;
			for (int i = 0; i < Count; i++)
			{
				byte[] data = (byte[])list[i];
				reader.Read(data, bufStart, bufLen);
			}
		}

		public void saveToStream(JavaWriter writer)
		{
			for (int i = 0; i < list.Count; i++)
			{
				byte[] data = (byte[])list[i];
				writer.Write(data, 0, bufSize);
			}
		}

		public void saveToStreamEx(JavaWriter writer, int bufStart, int bufLen)
		{
			for (int i = 0; i < list.Count; i++)
			{
				byte[] data = (byte[])list[i];
				writer.Write(data, bufStart, bufLen);
			}
		}

		public void remove(int index)
		{
			list.RemoveAt(index);
		}

		[STAThread()]
		public static void Main(string[] args)
		{
		}
	} // class
} // namespace
