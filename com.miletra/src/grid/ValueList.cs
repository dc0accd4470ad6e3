/*
 * Stores cell values with their column and row, and reads and writes them in a two-part stream
 * layout. Values whose column or row exceeds 0xFFFF are also kept in _ExtList. Saving writes the
 * other values with 16-bit coordinates in a first block and the listed ones with 32-bit
 * coordinates in a trailing block, and loading rebuilds both lists from those blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.miletra.io;

namespace com.miletra.grid
{

	using Serializable = System.SerializableAttribute;

	[@Serializable]
	public class ValueList
	{
		/// <summary>
		/// 存放数据列表
		/// </summary>
		private readonly IList list;
		/// <summary>
		/// 存放行列坐标大于 USHORT_MAX 的 CellValue
		/// </summary>
		private readonly List<CellValue> _ExtList;
		/// <summary>
		/// 构建缺省数据列表
		/// </summary>
		public ValueList()
		{
			list = new System.Collections.ArrayList();
            _ExtList = new List<CellValue>();
		}

		public string get_Renamed(int index)
		{
			return ((CellValue)list[index]).Value;
		}

		public void add(CellValue cv)
		{
			this.list.Add(cv);
			// The value always goes into the main list; a large coordinate also records it in
			// _ExtList, so saving can route it to the extended block.
			if (cv.col > 0xFFFF || cv.row > 0xFFFF)
				this._ExtList.Add(cv);
		}

		public int col(int index)
		{
			return ((CellValue)list[index]).col;
		}

		public int row(int index)
		{
			return ((CellValue)list[index]).row;
		}

		public int count()
		{
			return list.Count;
		}

		public CellValue find(int col, int row)
		{
			// Linear scan that returns the first match, or null when no value has both
			// coordinates.
			for (int i = 0; i < list.Count; i++)
			{
				CellValue cv = (CellValue)list[i];
				if ((cv.col == col) && (cv.row == row))
				{
					return cv;
				}
			}
			return null;
		}

		public void loadFromStream(JavaReader reader)
		{
			list.Clear();
			_ExtList.Clear();
			// 读入数据项列表
			int size = reader.ReadInt32();
			for (int i = 0; i < size; i++)
			{
				CellValue cv = new CellValue();
				// 读入
				cv.col = reader.ReadWord();
				cv.row = reader.ReadWord();
                cv.Value = reader.ReadStringByWordSize();  // 读入特殊字符串,带有字节长度,但不保存到扩充表
				// 加入
				list.Add(cv);
			}
            // The extended block is optional: it is read only when at least 4 bytes remain for its
            // count.
            if ((reader.BaseStream.Position + 4) <= reader.BaseStream.Length)
            {
                size = reader.ReadInt32();
                for (int i = 0; i < size; i++)
                {
                    CellValue cv = new CellValue();
                    // 读入
                    cv.col = reader.ReadInt32();
                    cv.row = reader.ReadInt32();
                    cv.Value = reader.ReadStringByWordSize();  // 读入特殊字符串,带有字节长度
                    // 加入
                    list.Add(cv);
                    _ExtList.Add(cv);
                }
            }
		}

		public void saveToStream(JavaWriter writer)
		{
            if( writer.BaseStream is System.IO.MemoryStream ) {
                // Pre-sizes a MemoryStream at 16 bytes per entry; for 100 values, 3 of them
                // extended, that adds 1648 bytes beyond the current length. A negative total is
                // replaced with 4096.
                int capacity = list.Count * 16;
                if (_ExtList.Count > 0)
                    capacity += _ExtList.Count * 16;
                //预估容量计算方式: 每项取16字节
                if (capacity < 0) capacity = 1024 * 4;
                ((System.IO.MemoryStream)writer.BaseStream).Capacity = (int)writer.BaseStream.Length + capacity;
            }
			// 输出数据个数
			writer.Write(list.Count - _ExtList.Count);
			// 逐行输出
			for (int i = 0; i < list.Count; i++)
			{
				// 写入基本信息
				CellValue cv = (CellValue)list[i];
                if (cv.col > 0xFFFF || cv.row > 0xFFFF)
                    continue; // 如果超出 USHORT_MAX 行列坐标, 则输出到扩充值
				writer.WriteWord(cv.col);
				writer.WriteWord(cv.row);
                writer.WriteStringWithWordSize(cv.Value);  // 带有字节长度,但不保存到扩充表
			}
            // Example: 10 values with 2 at column 70000 write a count of 8 and eight short
            // records, then a count of 2 and two long records.
            if (_ExtList.Count > 0)
            {
                writer.Write(_ExtList.Count);
                for (int i = 0; i < _ExtList.Count; i++)
                {
                    CellValue cv = _ExtList[i];
                    writer.Write(cv.col);
                    writer.Write(cv.row);
                    writer.WriteStringWithWordSize(cv.Value);  // 带有字节长度,但不保存到扩充表
                }
            }
		}
	} // class
} // namespace
