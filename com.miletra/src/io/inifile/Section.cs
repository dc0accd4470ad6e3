using System;
using System.Collections;

namespace com.miletra.io.inifile
{
	/// <summary>
	/// Ini 区段
	/// </summary>
	public class Section
	{
		/// <summary>
		/// 所依靠的缓存
		/// </summary>
		private readonly IniBuffer buffer;

		/// <summary>
		/// 键列表
		/// </summary>
		private readonly IList list;

		/// <summary>
		/// 区段名称
		/// </summary>
		private readonly string sectionName;

		/// <summary>
		/// 检索项指向
		/// </summary>
		private bool founded;

		/// <summary>
		/// 所依靠的缓存
		/// </summary>
		/// <param name="aName">区段名称
		/// </param>
		/// <param name="aBuffer">缓存
		/// </param>
		public Section(string aName, IniBuffer aBuffer)
		{
			sectionName = aName;
			this.buffer = aBuffer;
			// Keys are kept sorted by ordinal name. find relies on this order.
			list = new System.Collections.ArrayList();
		}

		/// <summary>
		/// 区段名称
		/// </summary>
		/// <returns> 名称
		/// </returns>
		public string name()
		{
			return sectionName;
		}

		/// <summary>
		/// 键列表的数量
		/// </summary>
		/// <returns> 数量
		/// </returns>
		public int count()
		{
			return (list.Count);
		}

		/// <summary>
		/// 检索键列表项
		/// </summary>
		/// <param name="index">索引
		/// </param>
		/// <returns> 区段
		/// </returns>
		public Ident get_Renamed(int index)
		{
			return (Ident)list[index];
		}

		/// <summary>
		/// 加载区段键列表信息
		/// </summary>
		public void  readInfo()
		{
			// Clearing first makes a reload replace the keys instead of adding to them.
			clear();
			// Each key's header is its name, a type byte and an int position. An Ini key is
			// followed directly by its child's header.
			int Count = buffer.readInfoInteger();
			for (int i = 0; i < Count; i++)
			{
				Ident ident = new Ident();
				ident.name = buffer.readInfoString();
				ident.type = buffer.readInfoByte();
				ident.position = buffer.readInfoInteger();
				list.Add(ident);
				if (ident.type == Ident.IdentType_Ini)
				{
					// The child shares this buffer, so its header is read from the current
					// position.
					ident.child = new BufferIni(buffer);
					ident.child.readInfo();
				}
			}
		}

		/// <summary>
		/// 输出区段键列表信息
		/// </summary>
		public void  writeInfo()
		{
			int Count = count();
			buffer.writeInfoInteger(Count);
			for (int i = 0; i < Count; i++)
			{
				Ident ident = get_Renamed(i);
				buffer.writeInfoString(ident.name);
				// 输出类型
				buffer.writeInfoByte(ident.type);
				// 输出存储位置
				buffer.writeInfoInteger(ident.position);
				// The child header follows its key record directly. This order must match
				// readInfo.
				if (ident.child != null)
				{
					ident.child.writeInfo();
				}
			}
		}

		/// <summary>
		/// 清除所有的区段键列表项
		/// </summary>
		public void  clear()
		{
			list.Clear();
		}

		/// <summary>
		/// 删除区段中的键
		/// </summary>
		/// <param name="index">索引
		/// </param>
		public void  deleteKey(int index)
		{
			list.RemoveAt(index);
		}

		/// <summary>
		/// 删除区段中的键
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		public void deleteKey(string ident)
		{
			// Removing keeps the remaining keys in sorted order.
			int p = find(ident);
			if (founded)
			{
				list.RemoveAt(p);
			}
		}

		/// <summary>
		/// 删除区段中的键
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		public void writeNull(string ident)
		{
			deleteKey(ident);
		}

		/// <summary>
		/// 写入布尔
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void writeBoolean(string ident, bool value)
		{
			Ident nident = findNodeCreate(ident);
			// The position is repointed to where the buffer stored the new value, and any child
			// ini is dropped.
			nident.type = Ident.IdentType_Boolean;
			nident.child = null;
			nident.position = buffer.writeBoolean(value);
		}

		/// <summary>
		/// 写入浮点数
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void  writeDouble(string ident, double value)
		{
			Ident nident = findNodeCreate(ident);
			nident.type = Ident.IdentType_Double;
			nident.child = null;
			nident.position = buffer.writeDouble(value);
		}

		/// <summary>
		/// 写入日期
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void  writeDateTime(string ident, long value)
		{
			// A date is stored as type Long, so readLong and readDateTime return the same value.
			writeLong(ident, value);
		}

		/// <summary>
		/// 写入整数
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void  writeInteger(string ident, int value)
		{
			Ident nident = findNodeCreate(ident);
			nident.type = Ident.IdentType_Integer;
			nident.child = null;
			nident.position = buffer.writeInteger(value);
		}

		/// <summary>
		/// 写入整数
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void writeLong(string ident, long value)
		{
			Ident nident = findNodeCreate(ident);
			nident.type = Ident.IdentType_Long;
			nident.child = null;
			nident.position = buffer.writeLong(value);
		}

		/// <summary>
		/// 写入字符串
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void  writeString(string ident, string value)
		{
			// A null string deletes the key, so a later readString returns the default.
			if (value == null)
			{
				deleteKey(ident);
			}
			else
			{
				Ident nident = findNodeCreate(ident);
				nident.type = Ident.IdentType_String;
				nident.child = null;
				nident.position = buffer.writeString(value);
			}
		}

		/// <summary>
		/// 写入流. 可能影响 Buffer 的流指针
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="stream">表结构
		/// </param>
		public void writeStream(string ident, ReadWriteStream stream)
		{
			try
			{
				// Only the bytes from the stream's current position to its end are stored. With
				// length 100 and position 40, 60 bytes are stored.
				int size = (int)(stream.DataStream.Length - stream.DataStream.Position);
				Ident nident = findNodeCreate(ident);
				nident.type = Ident.IdentType_Stream;
				nident.child = null;
				// The key's position points at the int size. The data follows it, and readStream
				// reads the data from position + 4.
				nident.position = buffer.writeInteger(size);
				buffer.writeStream(stream, size);
			}
			catch (System.Exception e)
			{
				// Errors are printed to standard error and then rethrown, so the caller learns of a
				// failed write. A stream whose size cannot be read leaves the key as it was.
				SupportClass.WriteStackTrace(e, System.Console.Error);
				throw;
			}
		}

		/// <summary>
		/// 写入 Ini. 可能影响 Buffer 的流指针
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <returns>
		/// 表结构
		/// </returns>
		public BufferIni writeIni(string ident)
		{
			Ident nident = findNodeCreate(ident);
			nident.type = Ident.IdentType_Ini;
			// An existing child is kept, so repeated calls return the same ini.
			if (nident.child == null)
			{
				nident.child = new BufferIni(buffer);
			}
			return nident.child;
		}

		/// <summary>
		/// 在表中检索键
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <returns> 项目索引
		/// </returns>
		public int find(string ident)
		{
			// The same binary search as BufferIni.find. On a miss it returns the insertion point,
			// and founded reports a hit.
			founded = false;
			int L = 0;
			int H = list.Count - 1;
			int I;
			int C;
			while (L <= H)
			{
				I = (L + H) / 2;
				C = string.CompareOrdinal(get_Renamed(I).name, ident);
				if (C < 0)
				{
					L = I + 1;
				}
				else
				{
					H = I - 1;
					if (C == 0)
					{
						founded = true;
						L = I;
					}
				}
			}
			return L;
		}

		/// <summary>
		/// 检索区段键
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <returns> 键结构
		/// </returns>
		public Ident findNode(string ident)
		{
			int p = find(ident);
			if (founded)
			{
				return get_Renamed(p);
			}
			return null;
		}

		/// <summary>
		/// 检索区段键, 如果不存在则创建
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <returns> 键结构
		/// </returns>
		public Ident findNodeCreate(string ident)
		{
			int p = find(ident);
			if (founded)
			{
				return get_Renamed(p);
			}
			else
			{
				Ident ident2 = new Ident();
				ident2.name = ident;
				// Inserting at p keeps the sort order that find depends on.
				list.Insert(p, ident2);
				return ident2;
			}
		}

		/// <summary>
		/// 该键值是否为空
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <returns> 真,假
		/// </returns>
		public bool isNull(string ident)
		{
			Ident ident1 = findNode(ident);
			return ident1 == null;
		}

		/// <summary>
		/// 读取 Ini
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <returns> 表结构
		/// </returns>
		public BufferIni readIni(string ident)
		{
			int p = find(ident);
			if (founded)
			{
				// Returns null when the key exists but is not of Ini type.
				return (get_Renamed(p).child);
			}
			return null;
		}

		/// <summary>
		/// 读取布尔
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 表结构
		/// </returns>
		public bool readBoolean(string ident, bool defValue)
		{
			Ident line = findNode(ident);
			if (line != null)
			{
				// Reads from the stored position without checking the key's type.
				return buffer.readBoolean(line.position);
			}
			return defValue;
		}

		/// <summary>
		/// 读取浮点数
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 读取的值
		/// </returns>
		public double readDouble(string ident, double defValue)
		{
			Ident line = findNode(ident);
			if (line != null)
				return buffer.readDouble(line.position);
			else
				return defValue;
		}

		/// <summary>
		/// 读取日期
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 读取的值
		/// </returns>
		public long readDateTime(string ident, long defValue)
		{
			return readLong(ident, defValue);
		}

		/// <summary>
		/// 读取整数
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 读取的值
		/// </returns>
		public int readInteger(string ident, int defValue)
		{
			Ident line = findNode(ident);
			if (line != null)
				return buffer.readInteger(line.position);
			else
				return defValue;
		}

		/// <summary>
		/// 读取整数
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 读取的值
		/// </returns>
		public long readLong(string ident, long defValue)
		{
			Ident line = findNode(ident);
			if (line != null)
				return buffer.readLong(line.position);
			else
				return defValue;
		}

		/// <summary>
		/// 读取字符串
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 读取的值
		/// </returns>
		public string readString(string ident, string defValue)
		{
			Ident line = findNode(ident);
			if (line != null)
				return buffer.readString(line.position);
			else
				return defValue;
		}

		/// <summary>
		/// 读取流
		/// </summary>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="stream">输出流
		/// </param>
		public void  readStream(string ident, ReadWriteStream stream)
		{
			Ident line = findNode(ident);
			if (line != null)
			{
				try
				{
					int size = buffer.readInteger(line.position);
					// The data starts after the 4-byte int size.
					buffer.readStream(stream, line.position + 4, size);
				}
				catch (System.Exception e)
				{
					SupportClass.WriteStackTrace(e, System.Console.Error);
				}
			}
		}
	} // class
} // namespace
