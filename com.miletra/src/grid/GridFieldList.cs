/*
 * Keeps the merged-cell regions of a grid in two synchronized forms: a list of CellField
 * rectangles and a Matrix that maps each (column, row) cell to the rectangle covering it.
 * addMergeRect is the single entry point for adding regions; it checks for conflicts, stamps the
 * matrix and drops older regions it overwrites. The row and column edit methods shift or resize
 * the stored rectangles first and then apply the same edit to the matrix. Regions round-trip
 * through a stream as four 32-bit integers each.
 */
using com.miletra.io;
using com.miletra.util;
using System.Collections;

namespace com.miletra.grid
{
	/// <summary>
	/// 合并区管理
	/// 一共有三种数据
	/// 1、用链表保存所有区域的数据
	/// 2、用一个二维矩阵保存每一个单元格所属的合并块
	/// </summary>
	[System.Serializable]
	public class GridFieldList 
	{
		/// <summary>
		/// Holds every merged region; its order is the order saveToStream writes.
		/// </summary>
		private IList list;
		private GridData parent;
		/// <summary>
		/// Indexed as (column, row); a null cell means it belongs to no merged region.
		/// </summary>
		private com.miletra.util.Matrix rectMaps; //每一个单元格的归属的合并矩形
		/// <summary>
		/// Scratch set used only inside addMergeRect; keys are the displaced regions and values are
		/// unused.
		/// </summary>
		private Hashtable tmpRects; //用来比较哪些合并块需要移除
		
		/// <summary>
		/// Chains to the parameterless constructor so the collections exist before the parent is
		/// stored.
		/// </summary>
		public GridFieldList(GridData aParent):this()
		{
			parent = aParent;
		}

		public GridFieldList()
		{
			list = new ArrayList();
			rectMaps = new com.miletra.util.Matrix();
			tmpRects = new Hashtable();
		}

		public GridData Parent
		{
			get
			{
				return parent;
			}
		}

		/// <summary>
		/// 获得合并区的个数。
		/// </summary>
		/// <returns>个数</returns>
		public int count()
		{
			return list.Count;
		}

		public CellField get_Renamed(int index)
		{
			return (CellField)list[index];
		}

		/// <summary>
		/// Clears the matrix cells using the region's own bounds, so the region must still carry
		/// the coordinates it was stamped with.
		/// </summary>
		public void remove(int index)
		{
			object aField = list[index];
			list.RemoveAt(index);
			CellField cField = (CellField)aField;
			for (int i = cField.left; i <= cField.right; i++)
			{
				for (int j = cField.top; j <= cField.bottom; j++)
				{
					rectMaps.setItem(i, j, null);
				}
			}
		}


		/// <summary>
		/// 根据col、row找到对应的合并块
		/// </summary>
		/// <param name="col">列</param>
		/// <param name="row">行</param>
		/// <returns>某个合并块</returns>
		public CellField getMergeRect(int col, int row)
		{
			// Only the upper bounds are checked, so a lookup past the grown matrix gives null
			// rather than failing.
			if (col >= rectMaps.ColCount || row >= rectMaps.RowCount)
			{  //超出矩阵范围了
				return null;
			}
			return (CellField)rectMaps.getItem(col, row);
		}

		/// <summary>
		/// 判断某个区域加入是否可以合并
		/// </summary>
		/// <param name="field">区域</param>
		/// <returns>true可以，false非法</returns>
		public bool checkCanMerge(CellField field)
		{
			for (int i = field.left; i <= field.right; i++)
			{
				for (int j = field.top; j <= field.bottom; j++)
				{
					CellField cField = getMergeRect(i, j);
					if (cField != null)
					{
						// A result of -2 or 1 from compareField against any covered cell rejects
						// the whole region; other results allow it to replace the existing one.
						int v = CellField.compareField(cField, field);
						if (v == -2 || v == 1)
						{
							return false;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 加入某个合并块到合并块集合中。
		/// </summary>
		/// <param name="field">区域</param>
		/// <returns>true成功，false失败</returns>
		public bool addMergeRect(CellField field)
		{
			if (checkCanMerge(field))
			{
				tmpRects.Clear();
				//如果这个区域的右边界已经超出了范围
				if (rectMaps.ColCount <= field.right)
				{
					rectMaps.ColCount = field.right + 1;
				}
				//如果这个区域的下边界已经超出了范围
				if (rectMaps.RowCount <= field.bottom)
				{
					rectMaps.RowCount = field.bottom + 1;
				}
				for (int i = field.left; i <= field.right; i++)
				{
					for (int j = field.top; j <= field.bottom; j++)
					{
						CellField cField = (CellField)rectMaps.getItem(i, j);
						// Each previous owner is recorded once, however many of its cells are
						// overwritten.
						if (cField != null && !tmpRects.ContainsKey(cField))
						{
							tmpRects.Add(cField, string.Empty);
						}
						rectMaps.setItem(i, j, field);
					}
				}
				if (tmpRects.Count > 0)
				{
					IEnumerator enums = tmpRects.Keys.GetEnumerator();
					while (enums.MoveNext())
					{
						// Regions whose cells were taken over are dropped from the list before the
						// new one is appended.
						list.Remove(enums.Current);
					}
					tmpRects.Clear();
				}
				list.Add(field);
				return true;
			}
			return false;
		}

		/// <summary>
		/// 从合并块集合中去掉和这个合并块有交集的区域。
		/// </summary>
		/// <param name="field">区域</param>
		/// <returns></returns>
		public int removeMergeRect(CellField field)
		{
			int k = 0;
			int amount = count();
			// Walks backward so that remove(i) does not shift entries not yet visited; every
			// region with a compareField result other than 2 is removed and counted.
			for (int i = amount - 1; i >= 0; i--)
			{
				int v = CellField.compareField(get_Renamed(i), field);
				if (v != 2)
				{
					remove(i);
					k++;
				}
			}
			return k;
		}

		/// <summary>
		/// 删除指定行
		/// </summary>
		/// <param name="startRow">起始行</param>
		/// <param name="count">删除行数</param>
		public void delRows(int startRow, int count)
		{
			int from = startRow;
			// Deleted rows are the inclusive range from..to, e.g. startRow 3 and count 2 give rows
			// 3..4.
			int to = startRow + count - 1;
			for (int i = list.Count - 1; i >= 0; i--)
			{
				CellField field = get_Renamed(i);
				// r1..r2 is the overlap of the region with the deleted rows; it is empty when r2 <
				// r1.
				int r1 = field.top < from ? from : field.top;
				int r2 = field.bottom < to ? field.bottom : to;
				if (r2 >= r1)
				{
					// Shrinks by the deleted rows at or above the old bottom. Example: rows 4..8
					// with rows 3..4 deleted give r1 = r2 = 4, bottom 8 - 2 = 6 and top 3.
					field.bottom = field.bottom - (r2 - from + 1);
					field.top = field.top < from ? field.top : from;
					// A region lying wholly inside the deleted rows, e.g. rows 3..4, ends with
					// bottom 2 below top 3 and is removed.
					if (field.bottom < field.top)
					{
						remove(i);
					}
				}
				else if (field.top > to)
				{
					field.top = field.top - count;
					field.bottom = field.bottom - count;
				}
			}
			// The matrix is only touched when the deletion starts inside its current rows.
			if (startRow < rectMaps.RowCount)
			{
				rectMaps.deleteRow(startRow, count);
			}
		}

		/// <summary>
		/// 删除列
		/// </summary>
		/// <param name="startCol">起始列</param>
		/// <param name="count">删除列数</param>
		public void delCols(int startCol, int count)
        	{
			int from = startCol;
			int to = startCol + count - 1;
			
			for (int i = list.Count - 1; i >= 0; i--)
			{
				CellField field = get_Renamed(i);
				int r1 = field.left < from ? from : field.left;
				int r2 = field.right < to ? field.right : to;
				if (r2 >= r1)
				{
					field.right = field.right - (r2 - from + 1);
					field.left = field.left < from ? field.left : from;
				}
				// This check runs for every region, not only those that overlap the deleted
				// columns.
				if (field.right < field.left)
				{
					remove(i);
				}
				else if (field.left > to)
				{
					field.left = field.left - count;
					field.right = field.right - count;
				}
			}
			if (startCol < rectMaps.ColCount)
			{
				rectMaps.deleteCol(startCol, count);
			}
        	}

		/// <summary>
		/// 插入行
		/// </summary>
		/// <param name="startRow">起始行</param>
		/// <param name="count">插入行数</param>
		public void insertRows(int startRow, int count)
		{
			object[] tmp = null;
			IList deletedFields = new ArrayList();
			for (int i = 0; i < list.Count; i++)
			{
				CellField field = get_Renamed(i);
				// A region the new rows split strictly (top < startRow <= bottom) grows by count,
				// and its columns are recorded in tmp, indexed by column.
				if (startRow > field.top && startRow <= field.bottom)
				{
					field.bottom = field.bottom + count;
					if (tmp == null)
					{ 
						tmp = new object[rectMaps.ColCount];
					}
					for (int j = field.left; j <= field.right; j++)
					{						
						tmp[j] = field;
					}
				} 
				else if (startRow <= field.top)
				{
					field.top = field.top + count;
					field.bottom = field.bottom + count;
				}
				else if (startRow == field.bottom + 1 && field.right > field.left)
				{
					deletedFields.Add(field);
				}
			}

			// Skipped when the matrix has no rows or the insertion starts beyond its last row.
			if (rectMaps.RowCount > 0 && startRow <= rectMaps.RowCount)
			{
				rectMaps.insertRow(startRow, count, tmp);
			}
			for (int i = 0; i < deletedFields.Count; i++)
			{
				CellField field = (CellField)deletedFields[i];
				for (int j = startRow; j < startRow + count; j++)
				{
					// Example: columns 1..3 ending at row 5 with two rows inserted at 6 add merges
					// over columns 1..3 in rows 6 and 7; these go through addMergeRect after the
					// matrix has been shifted.
					addMergeRect(new CellField(field.left, j, field.right, j));
				}
			}
		}

		/// <summary>
		/// 插入列
		/// </summary>
		/// <param name="startCol">起始列</param>
		/// <param name="count">插入列数</param>
		public void insertCols(int startCol, int count)
		{
			object[] tmp = null;
			IList deletedFields = new ArrayList();
			for (int i = 0; i < list.Count; i++)
			{
				CellField field = get_Renamed(i);
				if (startCol > field.left && startCol <= field.right)
				{
					field.right = field.right + count;
					if (tmp == null)
					{ 
						// Indexed by row, and sized from the matrix as it was before the
						// insertion.
						tmp = new object[rectMaps.RowCount];
					}
					for (int j = field.top; j <= field.bottom; j++)
					{						
						tmp[j] = field;
					}
				}
				else if (startCol <= field.left)
				{
					field.left = field.left + count;
					field.right = field.right + count;
				}
				else if (startCol == field.right + 1 && field.top < field.bottom)
				{
					deletedFields.Add(field);
				}
			}

			if (rectMaps.ColCount > 0 && startCol <= rectMaps.ColCount)
			{
				rectMaps.insertCol(startCol, count, tmp);
			}
			for (int i = 0; i < deletedFields.Count; i++)
			{
				CellField field = (CellField)deletedFields[i];
				for (int j = startCol; j < startCol + count; j++)
				{
					addMergeRect(new CellField(j, field.top, j, field.bottom));
				}
			}			
		}

		/// <summary>
		/// 扩充行
		/// </summary>
		/// <param name="startRow">起始行</param>
		/// <param name="count">扩充行数</param>
		public void extendRows(int startRow, int count)
		{
			for (int i = 0; i < list.Count; i++)
			{
				CellField field = get_Renamed(i);
				// Unlike insertRows, a region that starts on startRow grows instead of moving
				// down, and the matrix row at startRow is duplicated instead of filled from tmp.
				if (startRow >= field.top && startRow <= field.bottom)
				{
					field.bottom = field.bottom + count;
				}
				else if (startRow < field.top)
				{
					field.top = field.top + count;
					field.bottom = field.bottom + count;
				}
			}
			if (rectMaps.RowCount > 0 && startRow < rectMaps.RowCount)
			{
				rectMaps.duplicateRow(startRow, count);
			}
		}

		/// <summary>
		/// 扩充列
		/// </summary>
		/// <param name="startCol">起始列</param>
		/// <param name="count">扩充列数</param>
		public void extendCols(int startCol, int count)
		{
			for (int i = 0; i < list.Count; i++)
			{
				CellField field = get_Renamed(i);
				if (startCol >= field.left && startCol <= field.right)
				{
					field.right = field.right + count;
				}
				else if (startCol < field.left)
				{
					field.left = field.left + count;
					field.right = field.right + count;
				}
			}
			if (rectMaps.ColCount > 0 && startCol < rectMaps.ColCount)
			{
				rectMaps.duplicateCol(startCol, count);
			}
		}

		/// <summary>
		/// 在指定列范围内找区域
		/// </summary>
		/// <param name="from">起始列</param>
		/// <param name="to">结束列</param>
		/// <returns>找到的区域</returns>
		public IList findFieldsInCols(int  from,  int  to)
		{
			IList tmp = new ArrayList();
			for (int i = 0; i < list.Count; i++)
			{
				CellField field = get_Renamed(i);
				// Only regions lying wholly inside from..to are returned; regions that only partly
				// overlap are left out.
				if (field.left >= from && field.right <= to)
				{
					tmp.Add(field);
				}
			}
			return tmp;
		}

		/// <summary>
		/// 在指定行范围内找区域
		/// </summary>
		/// <param name="from">起始行</param>
		/// <param name="to">结束行</param>
		/// <returns>找到的区域</returns>
		public IList findFieldsInRows(int  from,  int  to)
		{
			IList  tmp = new ArrayList();
			for (int i = 0; i < list.Count; i++)
			{
				CellField field = get_Renamed(i);
				if (field.top >= from && field.bottom <= to)
				{
					tmp.Add(field);
				}
			}
			return tmp;
		}

		public void loadFromStream(JavaReader reader, int size)
		{
			// Both forms are cleared first, so a null reader leaves the list empty.
			list.Clear();
			rectMaps.clear();
			if (reader == null)
			{
				return;
			}
			reader.BaseStream.Position = 0;
			// Each record is 16 bytes, e.g. size 40 reads two records and ignores the trailing 8
			// bytes.
			for (int i = 0; i < size / 16; i++)
			{
				CellField rect = new CellField();
				rect.left = reader.ReadInt32();
				rect.top = reader.ReadInt32();
				rect.right = reader.ReadInt32();
				rect.bottom = reader.ReadInt32();
				if (!isValidRect(rect))
				{
					continue;
				}
				// Loaded regions pass the same conflict checks as regions added by other callers,
				// so overlapping records can replace one another or be rejected.
				addMergeRect(rect);
			}
		}

		private static bool isValidRect(CellField rect)
		{
			// Keeping right and bottom below int.MaxValue means the +1 in addMergeRect cannot
			// overflow.
			return rect.left >= 0 && rect.top >= 0
				&& rect.right >= rect.left && rect.bottom >= rect.top
				&& rect.right < int.MaxValue && rect.bottom < int.MaxValue;
		}

		public void saveToStream(JavaWriter writer)
		{
			// Writes no count, so the reader must be given the byte length, which is four times
			// four bytes per region.
			for (int i = 0; i < list.Count; i++)
			{
				CellField field = (CellField)list[i];
				writer.Write(field.left);
				writer.Write(field.top);
				writer.Write(field.right);
				writer.Write(field.bottom);
			}
		}

		private class AnonymousClassComparator : System.Collections.IComparer
		{
			private GridFieldList enclosingInstance;

			public AnonymousClassComparator(GridFieldList enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}

			public GridFieldList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			/// <summary>
			/// Orders regions by left, then top, then right, then bottom.
			/// </summary>
			public int Compare(System.Object o1, System.Object o2)
			{
				CellField field1 = (CellField) o1;
				CellField field2 = (CellField) o2;
				int v = field1.left - field2.left;
				if (v != 0)
				{
					return v;
				}
				v = field1.top - field2.top;
				if (v != 0)
				{
					return v;
				}
				v = field1.right - field2.right;
				if (v != 0)
				{
					return v;
				}
				return field1.bottom - field2.bottom;
			}
			private void  InitBlock(GridFieldList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
		}
	}
}
