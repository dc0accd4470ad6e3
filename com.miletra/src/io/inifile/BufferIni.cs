using System;
using System.Collections;

namespace com.miletra.io.inifile
{
	/// <summary>
	/// 包含区段的 Ini 文件.
	/// 通过文件快的方式检索.
	/// 文件格式:
	/// int 区段数
	/// 区段表
	/// 数据表
	/// 扩展表
	/// </summary>
	public class BufferIni
	{
		/// <summary>
		/// 缓存
		/// </summary>
		private readonly IniBuffer iniBuffer;

		/// <summary>
		/// 区段列表
		/// </summary>
		private readonly IList list;

		/// <summary>
		/// 检索项指向
		/// </summary>
		private bool founded;

		/// <summary>
		/// 使用指定的缓存创建
		/// </summary>
		public BufferIni(IniBuffer aBuffer)
		{
			// Sections are kept sorted by ordinal name. find relies on this order.
			list = new System.Collections.ArrayList();
			this.iniBuffer = aBuffer;
		}

		/// <summary>
		/// 得到缓存
		/// </summary>
		/// <returns></returns>
		public IniBuffer buffer()
		{
			return (iniBuffer);
		}

		/// <summary>
		/// 加载区段列表信息
		/// </summary>
		public void readInfo()
		{
			list.Clear();
			// An outermost read must first open the entry; if that fails the list stays empty.
			// Nested reads skip this step and continue from the current position.
			if (!iniBuffer.reading() && !iniBuffer.gotoEntry(true))
			{
				return;
			}
			// Raising the read count makes the readInfo of each child ini see reading() as true,
			// so it does not reposition the buffer.
			iniBuffer.beginRead();
			try
			{
				// 加载区段信息
				int Count = iniBuffer.readInfoInteger();
				for (int i = 0; i < Count; i++)
				{
					Section section = new Section(iniBuffer.readInfoString(), iniBuffer);
					list.Add(section);
					// A section's keys are read right after its name. The on-disk order is: name,
					// keys (including nested inis), then the next section.
					section.readInfo();
				}
			}
			finally
			{
				iniBuffer.endRead();
			}
		}

		/// <summary>
		/// 输出区段列表信息
		/// </summary>
		public void writeInfo()
		{
			// Only the first beginWrite moves to the cursor. Nested writes from child inis keep
			// the current position.
			iniBuffer.beginWrite();
			try
			{
				// 输出区段列表
				int Count = count();
				// This order must mirror readInfo: the count, then for each section its name
				// followed by its keys.
				iniBuffer.writeInfoInteger(Count);
				for (int i = 0; i < Count; i++)
				{
					Section section = get_Renamed(i);
					iniBuffer.writeInfoString(section.name());
					// 输出节细节
					section.writeInfo();
				}
			}
			finally
			{
				iniBuffer.endWrite();
			}
			// Only the outermost writer flushes the entry. While writeCount is above zero, nested
			// calls return without flushing.
			if (!iniBuffer.writeing())
			{
				iniBuffer.writeEntry();
			}
		}

		/// <summary>
		/// 检索全区段列表项
		/// </summary>
		/// <param name="index">索引
		/// </param>
		/// <returns> 区段
		/// </returns>
		public Section get_Renamed(int index)
		{
            return (Section)list[index];
		}

		/// <summary>
		/// 区段列表总数
		/// </summary>
		/// <returns> 区段的个数
		/// </returns>
		public int count()
		{
			return (list.Count);
		}

		/// <summary>
		/// 清除所有的区段列表项, 清除流缓存(流指针指向开头)
		/// </summary>
		public virtual void clear()
		{
			list.Clear();
			// This also clears the underlying buffer, not only the section list.
			iniBuffer.Reset(); // 清除缓存
		}

		/// <summary>
		/// 更新流缓存
		/// </summary>
		public void update()
		{
			writeInfo();
		}

		/// <summary>
		/// 删除节表项
		/// </summary>
		/// <param name="section">名称
		/// </param>
		public void eraseSection(string section)
		{
			// find returns an insertion point even on a miss, so the founded flag guards the
			// removal.
			int p = find(section);
			if (founded)
			{
				list.RemoveAt(p);
			}
		}

		/// <summary>
		/// 删除节表项
		/// </summary>
		/// <param name="index">索引
		/// </param>
		public void eraseSection(int index)
		{
			list.RemoveAt(index);
		}

		/// <summary>
		/// 删除键
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		public void deleteKey(string section, string ident)
		{
			int p = find(section);
			if (founded)
			{
				get_Renamed(p).deleteKey(ident);
			}
		}

		/// <summary>
		/// 删除素
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		public void writeNull(string section, string ident)
		{
			// A null value is a removed key. The section stays even if it becomes empty.
			deleteKey(section, ident);
		}

		/// <summary>
		/// 写入布尔
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void writeBoolean(string section, string ident, bool value)
		{
			// All write methods create a missing section at its sorted position.
			Section nsec = findCreateSection(section);
			nsec.writeBoolean(ident, value);
		}

		/// <summary>
		/// 写入浮点数
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void  writeDouble(string section, string ident, double value)
		{
			Section nsec = findCreateSection(section);
			nsec.writeDouble(ident, value);
		}

		/// <summary>
		/// 写入日期
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void writeDateTime(string section, string ident, long value)
		{
			Section nsec = findCreateSection(section);
			nsec.writeDateTime(ident, value);
		}

		/// <summary>
		/// 写入整数
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void writeInteger(string section, string ident, int value)
		{
			Section nsec = findCreateSection(section);
			nsec.writeInteger(ident, value);
		}

		/// <summary>
		/// 写入整数
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void writeLong(string section, string ident, long value)
		{
			Section nsec = findCreateSection(section);
			nsec.writeLong(ident, value);
		}

		/// <summary>
		/// 写入字符串
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="value">表结构
		/// </param>
		public void writeString(string section, string ident, string value)
		{
			Section nsec = findCreateSection(section);
			nsec.writeString(ident, value);
		}

		/// <summary>
		/// 写入流. 可能影响 Buffer 的流指针
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="stream">表结构
		/// </param>
		public void writeStream(string section, string ident, ReadWriteStream stream)
		{
			Section nsec = findCreateSection(section);
			nsec.writeStream(ident, stream);
		}

		/// <summary>
		/// 写入 Ini. 可能影响 Buffer 的流指针
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <returns>
		/// 表结构
		/// </returns>
		public BufferIni writeIni(string section, string ident)
		{
			Section nsec = findCreateSection(section);
			return nsec.writeIni(ident);
		}

		/// <summary>
		/// 该区段是否存在
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <returns> 真,假
		/// </returns>
		public bool sectionExists(string section)
		{
			// find is called only for the founded flag it sets.
			find(section);
			return (founded);
		}

		/// <summary>
		/// 该键是否存在
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <returns> 真,假
		/// </returns>
		public bool valueExists(string section, string ident)
		{
			return (findNode(section, ident) != null);
		}

		/// <summary>
		/// 该键值是否为空
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <returns> 真,假
		/// </returns>
		public bool isNull(string section, string ident)
		{
			// A missing key or a missing section counts as null; no separate null marker is
			// stored.
			return (!valueExists(section, ident));
		}

		/// <summary>
		/// 在表中检索区段
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <returns> 项目索引
		/// </returns>
		public int find(string section)
		{
			// Binary search by ordinal comparison, which needs list kept sorted. On a hit the
			// search keeps narrowing, so L ends on the lowest matching index. On a miss, L is the
			// insertion point: for names A, C, E, searching D returns 2. founded is shared state
			// read right after the call.
			founded = false;
			int L = 0;
			int H = list.Count - 1;
			int I;
			int C;
			while (L <= H)
			{
				I = (L + H) / 2;
				C = string.CompareOrdinal(get_Renamed(I).name(), section);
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
		/// 检索区段
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <returns> 区段
		/// </returns>
		public Section findSection(string section)
		{
			int p = find(section);
			if (founded)
			{
				return (get_Renamed(p));
			}
			return null;
		}

		/// <summary>
		/// 检索区段, 如果不存在则创建
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <returns> 区段
		/// </returns>
		public Section findCreateSection(string section)
		{
			int p = find(section);
			if (founded)
			{
				return (get_Renamed(p));
			}
			// Inserting at p keeps the sort order that find depends on.
			Section Section = new Section(section, iniBuffer);
			list.Insert(p, Section);
			return Section;
		}

		/// <summary>
		/// 检索区段键
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <returns> 键结构
		/// </returns>
		public Ident findNode(string section, string ident)
		{
			Ident node = null;
			Section sec = findSection(section);
			if (sec != null)
			{
				node = sec.findNode(ident);
			}
			return node;
		}

		/// <summary>
		/// 检索区段, 如果不存在则创建
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <returns> 键结构
		/// </returns>
		public Ident findCreateNode(string section, string ident)
		{
			Section sec = findCreateSection(section);
			return sec.findNodeCreate(ident);
		}

		/// <summary>
		/// 读取 Ini
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <returns> 表结构
		/// </returns>
		public BufferIni readIni(string section, string ident)
		{
			Section sec = findSection(section);
			if (sec == null)
			{
				return null;
			}
			// Returns null when the key is missing or is not of Ini type.
			return sec.readIni(ident);
		}

		/// <summary>
		/// 读取布尔
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 读取的值
		/// </returns>
		public bool readBoolean(string section, string ident, bool defValue)
		{
			bool result;
			Section sec = findSection(section);
			if (sec == null)
			{
				result = defValue;
			}
			else
			{
				result = sec.readBoolean(ident, defValue);
			}
			return result;
		}

		/// <summary>
		/// 读取浮点数
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 读取的值
		/// </returns>
		public double readDouble(string section, string ident, double defValue)
		{
			Section sec = findSection(section);
			if (sec == null)
				return defValue;
			else
				return sec.readDouble(ident, defValue);
		}

		/// <summary>
		/// 读取日期
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 读取的值
		/// </returns>
		public long readDateTime(string section, string ident, long defValue)
		{
			Section sec = findSection(section);
			if (sec == null)
				return defValue;
			else
				return sec.readDateTime(ident, defValue);
		}

		/// <summary>
		/// 读取整数
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 读取的值
		/// </returns>
		public int readInteger(string section, string ident, int defValue)
		{
			Section sec = findSection(section);
			if (sec == null)
				return defValue;
			else
				return sec.readInteger(ident, defValue);
		}

		/// <summary>
		/// 读取整数
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 读取的值
		/// </returns>
		public long readLong(string section, string ident, long defValue)
		{
			Section sec = findSection(section);
			if (sec == null)
				return defValue;
			else
				return sec.readLong(ident, defValue);
		}

		/// <summary>
		/// 读取字符串
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="defValue">缺省值
		/// </param>
		/// <returns> 读取的值
		/// </returns>
		public string readString(string section, string ident, string defValue)
		{
			Section sec = findSection(section);
			if (sec == null)
				return defValue;
			else
				return sec.readString(ident, defValue);
		}

		/// <summary>
		/// 读取流
		/// </summary>
		/// <param name="section">节名称
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		/// <param name="stream">输出流
		/// </param>
		public void readStream(string section, string ident, ReadWriteStream stream)
		{
			Section sec = findSection(section);
			if (sec != null)
			{
				sec.readStream(ident, stream);
			}
		}

		/// <summary>
		/// 从流中加载区段和键等信息. 直接读取, 加载结果与 ini 文件类似
		/// </summary>
		/// <param name="aStream">流
		/// </param>
		public void loadFromStream(ReadWriteStream aStream)
		{
			iniBuffer.loadFromStream(aStream);
			// The stream is loaded into the buffer first; the header is then parsed from that
			// buffer.
			readInfo();
		}

		/// <summary>
		/// 输出区段和键等信息到流中. 直接写出, 输出结果与 ini 文件类似
		/// </summary>
		/// <param name="aStream">流
		/// </param>
		public void saveToStream(ReadWriteStream aStream)
		{
			// The header is written into the buffer first, so the saved stream holds the current
			// sections and keys.
			writeInfo();
			iniBuffer.saveToStream(aStream);
		}

		/// <summary>
		/// 从文件中加载区段和键等信息. 直接读取, 加载结果与 ini 文件类似
		/// </summary>
		/// <param name="fileName">文件名
		/// </param>
        public void loadFromFile(string fileName) {
            try
            {
                iniBuffer.loadFromFile(fileName);
                readInfo();
            }
            catch (System.Exception e)
            {
                // Errors are printed to standard error and not rethrown, so a failed load returns
                // normally.
                SupportClass.WriteStackTrace(e, System.Console.Error);
            }
        }
		/// <summary>
		/// 输出区段和键等信息到文件中. 直接写出, 输出结果与 ini 文件类似
		/// </summary>
		/// <param name="fileName">文件名
		/// </param>
        public void saveToFile(string fileName) {
            try
            {
                // The header is written before saving, so the file reflects the in-memory keys.
                update();
                iniBuffer.saveToFile(fileName);
            }
            catch (System.Exception e)
            {
                // Errors are printed to standard error and then rethrown, so the caller learns of a
                // failed save.
                SupportClass.WriteStackTrace(e, System.Console.Error);
                throw;
            }
        }
	}
}
