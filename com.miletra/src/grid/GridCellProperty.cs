/*
 * Batches edits to one cell so several property changes reach the grid in one write. Every base
 * setter calls dataChanged, which applies at once only when no update block is open. Left and top
 * edges are stored in the neighbouring cells, so inside a block they are held in four pending
 * fields. applyChange writes this cell and then those pending edges, and cancelUpdate reloads the
 * cell's bytes from the grid.
 */
using System;

namespace com.miletra.grid
{
	/// <summary>
	/// 表格单元的临时修改属性，当需要同时修改表格单元的多个属性的使用，这样修改会很快。
	/// 在调用此对象的任何属性之前，首先要调用beginUpdate方法开始对象是否可用，并进入更新状态，而此后所有的对于此
	/// 对象的操作行为都会被推迟，直到调用endUpdate方法后，这些修改才会被真正执行，否则调用applyChange方法也可以
	/// 直接执行，但是此后此对象的所有修改都会立刻被执行。
	/// 如果取消了上述修改可以调用cancelUpdate方法，这样此对象将忽视以前所有的修改。但是修改后直接写入的修改是不能被取消的。
	/// 此对象允许多次调用beginUpdate，共用修改状态，其实它同时只有一层修改状态，所以在beginUpdate必须有头有尾
	/// </summary>
	[Serializable]
	public sealed class GridCellProperty:GridCell
	{
		/// <summary>
		/// Marks a pending edge field as holding no deferred value.
		/// </summary>
		private const int NullValue = 0x08000000;
		private bool modifed = false;
		private int refCount = 0;
		
		/// <summary>
		/// Called by every base setter after its bytes change; when refCount is 0 the change is
		/// written to the grid immediately.
		/// </summary>
		public override void  dataChanged()
		{
			modifed = true;
			if (refCount == 0)
				applyChange();
		}
		
		/// <summary> 将这些对表格单元的修改更改到表格中
		/// </summary>
		public void  applyChange()
		{
			if (modifed)
			{
				if (grid != null)
				{
					// Writes this cell's own bytes first. Left and top edges live in the right and
					// bottom bytes of the neighbouring cells, so the base setters write them
					// afterwards by fetching, changing and storing those neighbours.
					grid.setCell(this);
				}
				if (lEdgeColor != NullValue)
				{
					base.setLEdgeColor(lEdgeColor);
					lEdgeColor = NullValue;
				}
				if (lEdgeStyle != NullValue)
				{
					base.setLEdgeStyle(lEdgeStyle);
					lEdgeStyle = NullValue;
				}
				if (tEdgeColor != NullValue)
				{
					base.setTEdgeColor(tEdgeColor);
					tEdgeColor = NullValue;
				}
				if (tEdgeStyle != NullValue)
				{
					base.setTEdgeStyle(tEdgeStyle);
					tEdgeStyle = NullValue;
				}
				modifed = false;
			}
		}
		
		/// <summary> 开始对表格单元进行操作，对此对象的操作会被推迟到endUpdate方法调用时应用,可以多次调用这些调用会被重用
		/// </summary>
		public void  beginUpdate()
		{
			// Nested calls share one pending state: begin, begin, end leaves refCount at 1, so
			// nothing is applied until the second end.
			refCount++;
		}
		
		/// <summary> beginUpdate对应方法，当refCount==0时应用更改
		/// </summary>
		public void  endUpdate()
		{
			refCount--;
			if (refCount == 0)
				applyChange();
		}
		
		/// <summary> 取消之前所有修改,beginUpdate对应方法，
		/// </summary>
		public void  cancelUpdate()
		{
			refCount--;
			if (modifed)
			{
				// Reloads the bytes stored in the grid at the same coordinates, which drops every
				// change made since the last apply.
				init(grid, ColNum, RowNum);
				lEdgeColor = NullValue;
				lEdgeStyle = NullValue;
				tEdgeColor = NullValue;
				tEdgeStyle = NullValue;
				modifed = false;
			}
		}
		
		/// <summary> 设置单元格左侧边线
		/// </summary>
		/// <param name="value">色彩值(Int、 RGB顺序)
		/// </param>
		public override void  setLEdgeColor(int value)
		{
			if (refCount == 0)
			{
				base.setLEdgeColor(value);
				return ;
			}
			// Held until applyChange, because writing now would change the neighbouring cell
			// immediately.
			lEdgeColor = value;
			modifed = true;
		}
		
		/// <summary> 设置单元格左侧边线风格
		/// </summary>
		/// <param name="value">线条风格，GridData.LineStyles
		/// </param>
		public override void  setLEdgeStyle(int value)
		{
			if (refCount == 0)
			{
				base.setLEdgeStyle(value);
				return ;
			}
			lEdgeStyle = value;
			modifed = true;
		}
		
		/// <summary> 设置单元格上方边线
		/// </summary>
		/// <param name="value">色彩值(Int、 RGB顺序)
		/// </param>
		public override void  setTEdgeColor(int value)
		{
			if (refCount == 0)
			{
				base.setTEdgeColor(value);
				return ;
			}
			tEdgeColor = value;
			modifed = true;
		}
		
		/// <summary> 设置单元格上边线风格
		/// </summary>
		/// <param name="value">线条风格，GridData.LineStyles
		/// </param>
		public override void  setTEdgeStyle(int value)
		{
			if (refCount == 0)
			{
				base.setTEdgeStyle(value);
				return ;
			}
			tEdgeStyle = value;
			modifed = true;
		}

		private int lEdgeColor = NullValue;
		private int lEdgeStyle = NullValue;
		private int tEdgeColor = NullValue;
		private int tEdgeStyle = NullValue;
		public GridCellProperty()
		{
		}
	}
}
