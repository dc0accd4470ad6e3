/*
 * Stores a grid of objects as a list of rows, where each row is either null (all cells empty) or
 * an object array exactly colCount long. Cells are addressed by column then row, and a row array
 * is only allocated when a non-null value is first written into it. Column operations rebuild or
 * edit every allocated row array and adjust colCount. Row operations insert, remove or reorder
 * entries in the row list and adjust rowCount, so both counts must stay in step with the list and
 * the array widths.
 */
using System;
using System.Collections;

namespace com.miletra.util
{
	
	public class Matrix
	{
		public Matrix()
		{
		}
		
		public Matrix(int colCount, int rowCount)
		{
			reset(colCount, rowCount);
		}
		
		private int colCount = 0;

		public int ColCount
		{
			get { return colCount; }
			// Resizes every allocated row to the new width, keeping the first min(old, new) cells;
			// going from 5 to 3 columns keeps cells 0 to 2. Null rows stay null since they hold
			// nothing to resize.
			set
			{
				if (colCount == value)
					return ;
                
				int i;
				int colCopyCount = (colCount <= value) ? colCount : value;
				for (i = 0; i < rowCount; ++i)
				{
					object[] rowItems = (object[]) rowList[i];
					if (rowItems != null)
					{
						object[] newRowItems = new object[value];
						for (int j = 0; j < colCopyCount; ++j)
						{
							newRowItems[j] = rowItems[j];
						}
						rowList[i] = newRowItems;
					}
				}
				colCount = value;
			}
		}
		
		private int rowCount = 0;

		public int RowCount
		{
			get { return rowCount; }
			// Shrinking drops rows from the end and growing appends null (empty) rows, so existing
			// row arrays keep their positions.
			set
			{
				if (rowCount == value)
					return ;
				
				for (int i = rowCount - 1; i >= value; --i)
				{
					rowList.RemoveAt(i);
				}
				
				for (int i = rowCount; i < value; ++i)
				{
					rowList.Add(null);
				}
				rowCount = value;
			}
		}
		
		/// <summary>
		/// One entry per row: null for an all-empty row, otherwise an object array of colCount
		/// cells.
		/// </summary>
		private readonly ArrayList rowList = new ArrayList(0);
		
		public void  clear()
		{
			rowList.Clear();
			colCount = 0;
			rowCount = 0;
		}

		/// <summary>
		/// Clearing first leaves the ColCount setter no rows to resize, and RowCount then appends
		/// every row as null.
		/// </summary>
		public void reset(int newColCount, int newRowCount)
		{
			clear();
			ColCount = newColCount;
			RowCount = newRowCount;
		}
		
		public object getItem(int col, int row)
		{
			object[] rowItems = (object[]) rowList[row];
			if (rowItems != null)
				return rowItems[col];
			else
				return null;
		}
		
		public void setItem(int col, int row, object value)
		{
			object[] rowItems = (object[]) rowList[row];
			// Writing null into an unallocated row does nothing, so empty rows are not allocated
			// just to hold nulls.
			if (rowItems == null)
			{
				if (value == null)
					return ;
				rowItems = new object[colCount];
				rowList[row] = rowItems;
			}
			rowItems[col] = value;
		}
		
		public void insertCol(int index)
		{
			int i, j;
			object[] rowItems;
			object[] newRowItems;
			for (i = 0; i < rowCount; ++i)
			{
				rowItems = (object[]) rowList[i];
				if (rowItems != null)
				{
					newRowItems = new object[colCount + 1];
                    
					for (j = 0; j < index; ++j)
					{
						newRowItems[j] = rowItems[j];
					}
					// Cells from index onward shift right by one, leaving the new cell at index
					// null.
					for (j = index; j < colCount; ++j)
					{
						newRowItems[j + 1] = rowItems[j];
					}
                    
					rowList[i] = newRowItems;
				}
			}
			++colCount;
		}
		
		public void insertCol(int index, int count)
		{
			int i, j;
			object[] rowItems;
			object[] newRowItems;
			for (i = 0; i < rowCount; ++i)
			{
				rowItems = (object[]) rowList[i];
				if (rowItems != null)
				{
					newRowItems = new object[colCount + count];
                    
					for (j = 0; j < index; ++j)
					{
						newRowItems[j] = rowItems[j];
					}
					for (j = index; j < colCount; ++j)
					{
						newRowItems[j + count] = rowItems[j];
					}
                    
					rowList[i] = newRowItems;
				}
			}
			colCount += count;
		}

		/// <summary>
		/// Inserts count columns at index, then fills each one down the rows from rowItems, where
		/// rowItems[j] is the value for row j; only the first min(rowCount, rowItems.Length) rows
		/// are filled, and setItem allocates rows as needed.
		/// </summary>
		public void insertCol(int index, int count, object[] rowItems)
		{
			insertCol(index, count);
			if (rowItems == null || rowItems.Length == 0)
				return ;

			int len = Math.Min(rowCount, rowItems.Length);
			if (len == 0)
				return ;

			for (int i = 0; i < count; ++i)
			{
				for (int j = 0; j < len; ++j)
				{
					setItem(index + i, j, rowItems[j]);
				}
			}
		}
		
		/// <summary>
		/// Inserts count copies of column index directly to its right; the row [a, b, c] with index
		/// 1 and count 2 becomes [a, b, b, b, c].
		/// </summary>
		public void duplicateCol(int index, int count)
		{
			int i, j;
			object[] rowItems;
			object[] newRowItems;
			for (i = 0; i < rowCount; ++i)
			{
				rowItems = (object[]) rowList[i];
				if (rowItems != null)
				{
					newRowItems = new object[colCount + count];
                    
					for (j = 0; j <= index; ++j)
					{
						newRowItems[j] = rowItems[j];
					}
					for (j = 1; j <= count; ++j)
					{
						newRowItems[index + j] = rowItems[index];
					}
					for (j = index + 1; j < colCount; ++j)
					{
						newRowItems[j + count] = rowItems[j];
					}
                    
					rowList[i] = newRowItems;
				}
			}
			colCount += count;
		}
		
		public void deleteCol(int index)
		{
			int i, j;
			object[] rowItems;
			object[] newRowItems;
			for (i = 0; i < rowCount; ++i)
			{
				rowItems = (object[]) rowList[i];
				if (rowItems != null)
				{
					newRowItems = new object[colCount - 1];
                    
					for (j = 0; j < index; ++j)
					{
						newRowItems[j] = rowItems[j];
					}
					for (j = index + 1; j < colCount; ++j)
					{
						newRowItems[j - 1] = rowItems[j];
					}
                    
					rowList[i] = newRowItems;
				}
			}
			--colCount;
		}

		public void deleteCol(int index, int count)
		{
			// Clamps count to the columns left from index; with 5 columns, index 3 and count 4,
			// only 2 columns are removed.
			int rightCount = (index + count > colCount) ? colCount - index : count;

			int i, j;
			object[] rowItems;
			object[] newRowItems;
			for (i = 0; i < rowCount; ++i)
			{
				rowItems = (object[]) rowList[i];
				if (rowItems != null)
				{
					newRowItems = new object[colCount - rightCount];
                    
					for (j = 0; j < index; ++j)
					{
						newRowItems[j] = rowItems[j];
					}
					for (j = index + rightCount; j < colCount; ++j)
					{
						newRowItems[j - rightCount] = rowItems[j];
					}
                    
					rowList[i] = newRowItems;
				}
			}
			colCount -= rightCount;
		}
		
		public void exchangeCol(int index1, int index2)
		{
			object o;
			object[] rowItems;
			for (int i = 0; i < rowCount; ++i)
			{
				rowItems = (object[]) rowList[i];
				if (rowItems == null)
					continue;
				o = rowItems[index1];
				rowItems[index1] = rowItems[index2];
				rowItems[index2] = o;
			}
		}
		
		/// <summary>
		/// Takes out the cell at index1, shifts the cells in between toward its old place and puts
		/// it at index2; with index1 1 and index2 3, [a, b, c, d, e] becomes [a, c, d, b, e].
		/// </summary>
		public void moveCol(int index1, int index2)
		{
			if (index1 == index2)
				return ;

			object[] rowItems;
			for (int i = 0; i < rowCount; ++i)
			{
				rowItems = (object[]) rowList[i];
				if (rowItems != null)
				{
					object o = rowItems[index1];
					if (index1 > index2)
					{
						for (int j = index1 - 1; j >= index2; --j)
						{
							rowItems[j + 1] = rowItems[j];
						}
					}
					else if (index1 < index2)
					{
						for (int j = index1 + 1; j <= index2; ++j)
						{
							rowItems[j - 1] = rowItems[j];
						}
					}
					rowItems[index2] = o;
				}
			}
		}
		
		public void insertRow(int index)
		{
			// New rows are null entries, so they cost no array until a cell is set.
			rowList.Insert(index, null);
			++rowCount;
		}
		
		public void insertRow(int index, int count)
		{
			rowList.InsertRange(index, new object[count]);
			rowCount += count;
		}
		
		/// <summary>
		/// Each new row gets its own array filled from colItems and truncated to colCount, so later
		/// writes to one row do not affect the others.
		/// </summary>
		public void insertRow(int index, int count, object[] colItems)
		{
			if (colItems == null || colItems.Length == 0)
			{
				insertRow(index, count);
				return ;
			}

			int len = Math.Min(colCount, colItems.Length);
			object[][] rowItems = new object[count][];
			for (int i = 0; i < count; ++i)
			{
				rowItems[i] = new object[colCount];
				object[] newArr = rowItems[i];
				for (int j = 0; j < len; ++j)
				{
					newArr[j] = colItems[j];
				}
			}
			rowList.InsertRange(index, rowItems);
			rowCount += count;
		}
		
		/// <summary>
		/// Inserts count copies of the row at index right after it; each copy is a separate array
		/// holding the same cell references, and a null source row yields null copies.
		/// </summary>
		public void duplicateRow(int index, int count)
		{
			object[][] rowItems = new object[count][];
            
			object[] aRowItems;
			object[] arr;
			for (int i = 0; i < count; ++i)
			{
				aRowItems = (object[]) rowList[index];
				arr = null;
				if (aRowItems != null)
				{
					rowItems[i] = new object[colCount];
					arr = rowItems[i];
					for (int j = 0; j < colCount; ++j)
					{
						arr[j] = aRowItems[j];
					}
				}
			}
			rowList.InsertRange(index + 1, rowItems);
			rowCount += count;
		}
		
		public void deleteRow(int index)
		{
			rowList.RemoveAt(index);
			--rowCount;
		}
		
		public void deleteRow(int index, int count)
		{
			int lowCount = (index + count > rowCount) ? rowCount - index : count;

			// Removing from the highest index down keeps the remaining target indices valid as the
			// list shrinks.
			for (int i = index + lowCount - 1; i >= index; --i)
			{
				rowList.RemoveAt(i);
			}
			rowCount -= lowCount;
		}
		
		/// <summary>
		/// Swaps only the row references, so no cells are copied.
		/// </summary>
		public void exchangeRow(int index1, int index2)
		{
			object[] temp;

			temp = (object[]) rowList[index1];
			rowList[index1] = rowList[index2];
			rowList[index2] = temp;
		}
		
		/// <summary>
		/// Same shifting as moveCol, applied to entries in the row list rather than to cells.
		/// </summary>
		public void moveRow(int index1, int index2)
		{
			object[] toMove = (object[]) rowList[index1];
			if (index1 > index2)
			{
				for (int i = index1 - 1; i >= index2; --i)
				{
					rowList[i + 1] = rowList[i];
				}
			}
			else if (index1 < index2)
			{
				for (int i = index1 + 1; i <= index2; ++i)
				{
					rowList[i - 1] = rowList[i];
				}
			}
			rowList[index2] = toMove;
		}
	}
}
