/*
 * Carries a cell's data type, flag, edit mode, format and property, either bound to a GridCell or
 * as standalone values. When built from a cell, getters read through to the cell and setters
 * update the cell as well as the local fields. The five-argument constructor leaves the cell null,
 * so only the fields are used. The DataType and EditMode setters reject out-of-range values before
 * changing anything.
 */
using System;

namespace com.miletra.grid
{
	
	[System.Serializable]
    public class CellDataProperty : CellDataPropertyIntf
	{
		private GridCell cell;
		private byte dataType;
		private byte dataFlag;
		private byte editMode;
		private byte dataFormat;
		private short dataProperty = 0;

		/// <summary>
		/// Binding constructor; the local fields start at zero and only mirror later setter values.
		/// </summary>
		public CellDataProperty(GridCell cell)
		{
			if (cell == null)
			{
				throw new System.ArgumentException("传入的cell为null");
			}
			this.cell = cell;
		}
		
		
		/// <summary>
		/// Standalone constructor; each int is narrowed by a plain cast with no range check, unlike
		/// the DataType and EditMode setters.
		/// </summary>
		public CellDataProperty(int dataType, int dataFlag, int editMode, int dataFormat, int dataProperty)
		{
			this.dataType = (byte) dataType;
			this.dataFlag = (byte) dataFlag;
			this.editMode = (byte) editMode;
			this.dataFormat = (byte) dataFormat;
			this.dataProperty = (short) dataProperty;
		}

        public byte DataType
		{
			get
			{
				if (this.cell != null)
				{
					return (byte)cell.DataType;
				}
				return dataType;
			}
			
			set
			{
				// Accepts 0 to 11 only, checked before the cell is touched.
				if (value < 0 || value > 11)
				{
					throw new System.ArgumentException("单元格数据类型被错误设置！");
				}
				if (this.cell != null)
				{
				    cell.DataType = value;
				}
				dataType = value;
			}
			
		}
		
		public byte DataFlag
		{
			get
			{
				if (this.cell != null)
				{
				    return (byte)cell.DataFlag;
				}
				return dataFlag;
			}
			
			set
			{
                if (this.cell != null)
                {
                    this.cell.DataFlag = value;
                }
                this.dataFlag = value;
			}
			
		}
		
		public byte EditMode
		{
			get
			{
				if (this.cell != null)
				{
				    return (byte) cell.EditMode;
				}
				return (editMode);
			}
			
			set
			{
				// Accepts 0 to 9 only, checked before the cell is touched.
				if (value < 0 || value > 9)
				{
					throw new System.ArgumentException("单元格编辑模式被错误设置！");
				}
				if (this.cell != null)
				{
					cell.EditMode = (value);
				}
				this.editMode = (byte) value;
			}
		}

        public byte DataFormat
		{
			get
			{
				if (cell != null)
				{
					return (byte)cell.DataFormat;
				}
				return dataFormat;
			}
			
			set
			{
				if (cell != null)
				{
					cell.DataFormat = value;
				}
				this.dataFormat = value;
			}
			
		}
		
		public short DataProperty
		{
			get
			{
				if (this.cell != null)
				{
					return (short) cell.DataProperty;
				}
				return this.dataProperty;
			}
			
			set
			{
                // When bound, only the cell is updated, so unlike the other setters the local
                // field keeps its earlier value.
                if (this.cell != null)
                {
                    cell.DataProperty = value;
                    return;
                }
                this.dataProperty = value;
			}
			
		}
	}
}
