/*
 * Column and row pair for a single cell that cannot be changed once built. It is made from
 * numbers, from another position, or from a cell reference string parsed by JqLib, and is printed
 * back through JqLib. Equality compares column and row. A console Main builds two positions and
 * prints their coordinates, text form, hash codes and whether they are equal.
 */
using System;
using com.miletra.util;

namespace com.miletra.grid
{
	
	[System.Serializable]
    public class CellPostion : ICloneable
	{
		/// <summary> 列号，从0开始 </summary>
		private int col = - 1;
		/// <summary> 行号，从0开始 </summary>
		private int row = - 1;
		
		public CellPostion(int aCol, int aRow)
		{
			col = aCol;
			row = aRow;
		}

		public CellPostion(string posStr)
		{
			// Relies on JqLib returning the column at index 0 and the row at index 1.
			int[] colRow = JqLib.stringToColRow(posStr);
			col = colRow[0];
			row = colRow[1];
		}
		
		public CellPostion(CellPostion pos)
		{
			col = pos.col;
			row = pos.row;
		}
		
		/// <summary> 获取列号，从0开始 </summary>
		public int Col
		{
			get
			{
				return col;
			}			
		}
		
		/// <summary> 获取行号，从0开始 </summary>
		public int Row
		{
			get
			{
				return row;
			}			
		}
		
		public System.Object Clone()
		{
			return new CellPostion(col, row);
		}
		
		public override int GetHashCode()
		{
			// Shifts the column left by 8 + row bits, e.g. (1,2) gives 1 << 10 = 1024.
			return col << (8 + row);
		}
		
		public override System.String ToString()
		{
			return JqLib.colRowToString(col, row);
		}
		
		public override bool Equals(System.Object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null || this == null)
			{
				return false;
			}
			if (!(obj is CellPostion))
			{
				return false;
			}

            return col == ((CellPostion) obj).col && row == ((CellPostion) obj).row;
		}
		[STAThread]
		public static void  Main(System.String[] args)
		{
			CellPostion cp1 = new CellPostion("A2");
			System.Console.Out.WriteLine(cp1.Col.ToString() + "," + cp1.Row.ToString() + ":" + cp1.ToString());
			System.Console.Out.WriteLine("hashcode: " + cp1.GetHashCode());
			CellPostion cp2 = new CellPostion(1, 2);
			System.Console.Out.WriteLine(cp2.Col.ToString() + "," + cp2.Row.ToString() + ":" + cp2.ToString());
			System.Console.Out.WriteLine("hashcode: " + cp2.GetHashCode());
			if (cp1.Equals(cp2))
			{
				System.Console.Out.WriteLine("c1=c2");
			}
		}
	}
}
