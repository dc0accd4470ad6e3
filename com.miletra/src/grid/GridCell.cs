using System;
using System.IO;
using System.Text;

namespace com.miletra.grid
{
	using JavaReader = com.miletra.io.JavaReader;
	using JavaWriter = com.miletra.io.JavaWriter;
	using StreamException = com.miletra.io.StreamException;
	using Base64 = com.miletra.text.Base64;
	using DataConvert = com.miletra.text.DataConvert;
	using JqLib = com.miletra.util.JqLib;
	/// <summary>
	/// 表格内单个表格的读写。你不能new一个对象做为表格单元用，而只能从表格数据对象中用方法获得一个表格单元。
	/// 它提供的属性和方法基本上与表格数据对象的单元操作方法的非坐标部分相同，但是调用更方便，只要表格单元对象能
	/// 访问到表格数据对象，就可直接调用了。
	/// </summary>
	[Serializable]
	public partial class GridCell
	{
		/// <returns> 返回对象背景颜色值(Int、 RGB顺序)</returns>
		/// <summary> 设置对象背景颜色值(Int、 RGB顺序)
		/// </summary>
		/// <param name="色彩值">(Int、 RGB顺序)
		/// </param>
		public int BackColor
		{
			get
			{
				// The colour index is read as unsigned through byteToInt, so ids up to 0x7E stored
				// by the setter come back as the same number.
				int color = this.grid.cellColors().get_Renamed(byteToInt(data[0]));
				if (!this.grid.ReverseColorWhenGet)
					return color;
				return ReverseColor(color);
			}
			
			set
			{
				// RGB2BGR returns its argument unchanged, so the table stores the value in the
				// order the caller gave it.
				int iColor = RGB2BGR(value);
				int id = this.grid.cellColors().indexOf(iColor);
				// A colour not yet in the table is appended while the table holds fewer than 0x7F
				// entries; once full, index 0 is used, so the cell silently shows the table's
				// first colour.
				if (id < 0)
				{
					if (this.grid.cellColors().count() < 0x7f)
					{
						id = this.grid.cellColors().add(iColor);
					}
					else
					{
						id = 0;// 如果颜色表已经满了，只好用背景色第一个色彩
					}
				}
				data[0] = (byte) id;
				dataChanged();
			}
			
		}
		/// <returns> 返回背景风格，详见BackStyles
		/// </returns>
		/// <summary> 设置背景风格，详见BackStyles
		/// </summary>
		/// <param name="背景">风格，详见BackStyles
		/// </param>
		public int BackStyle
		{
			get
			{
				// Byte 2 holds the back style in its low six bits and the CanInput and CanModify
				// flags in bits 7 and 6; the setter keeps those two bits intact.
				return (int) data[2] & 0x3f;
			}
			
			set
			{
				data[2] = (byte) ((data[2] & (byte) 0xC0) | (((byte) value) & (byte) 0x3F));
				dataChanged();
			}
			
		}
		
		/// <returns> 返回底边色彩
		/// </returns>
		/// <summary> 设置底边色彩
		/// </summary>
		/// <param name="value">GridData.CellColors 色彩
		/// </param>
		public int BEdgeColor
		{
			get
			{
				// Byte 10 packs the bottom edge colour id in the high nibble and the bottom edge
				// style in the low nibble.
				int color = this.grid.edgeColors().get_Renamed((data[10] >> 4) & 0x0F);
				if (!this.grid.ReverseColorWhenGet)
					return color;
				return ReverseColor(color);
			}
			
			set
			{
				int iColor = RGB2BGR(value);
				int id = this.grid.edgeColors().indexOf(iColor);
				if (id < 0)
				{
					// Edge colour ids live in four bits, so the table takes at most 15 entries (0
					// to 14); beyond that index 0 is used.
					if (this.grid.edgeColors().count() < 0x0F)
					{
						id = this.grid.edgeColors().add(iColor);
					}
					else
					{
						id = 0;
					}
				}
				data[10] = (byte) (((int) data[10] & 0x0F) | (((int) id << 4) & 0xF0));
				dataChanged();
			}
			
		}
		
		/// <returns> 返回底边线条风格
		/// </returns>
		/// <summary> 设置底边线条风格
		/// </summary>
		/// <param name="value">线条风格，GridData.LineStyles
		/// </param>
		public int BEdgeStyle
		{
			get
			{
				return ((int) data[10]) & 0x0F;
			}
			
			set
			{
				data[10] = (byte) (((int) data[10] & 0xF0) | (value & 0x0F));
				dataChanged();
			}
			
		}
		
		/// <returns> 返回是否禁止写入
		/// </returns>
		/// <deprecated> 此方法在以后的版本中将不可使用。
		/// </deprecated>
		public bool CanInput
		{
			get
			{
				return getBit(2, 7);
			}
			
			set
			{
				setBit(2, 7, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回单元格是否可改写
		/// </returns>
		/// <summary> 设置单元格是否可改写
		/// </summary>
		/// <param name="value">true为可改写，false否则
		/// </param>
		public bool CanModify
		{
			get
			{
				return getBit(2, 6);
			}
			
			set
			{
				setBit(2, 6, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回单元格是否可读
		/// </returns>
		/// <summary> 设置单元格是否可读
		/// </summary>
		/// <param name="value">true为可读，false否则
		/// </param>
		public bool CanRead
		{
			get
			{
				return getBit(4, 7);
			}
			
			set
			{
				setBit(4, 7, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回单元格是否可选中
		/// </returns>
		/// <summary> 设置单元格是否可选中
		/// </summary>
		/// <param name="value">true为选中，false否则
		/// </param>
		public bool CanSelect
		{
			get
			{
				return getBit(4, 6);
			}
			
			set
			{
				setBit(4, 6, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回单元格是否可写
		/// </returns>
		/// <summary> 设置单元格是否可写
		/// </summary>
		/// <param name="value">true为可写，false否则
		/// </param>
		public bool CanWrite
		{
			get
			{
				return getBit(5, 7);
			}
			
			set
			{
				setBit(5, 7, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回数据类型，见GridData.CellDataTypes
		/// </returns>
		/// <summary> 设置数据类型，见GridData.CellDataTypes
		/// </summary>
		/// <param name="value">数据类型，见GridData.CellDataTypes
		/// </param>
		public int DataType
		{
			get
			{
				// Byte 3 packs the data type in the high nibble and the edit mode in the low
				// nibble, so each is limited to 0 to 15.
				return ((int) data[3] >> 4) & 0x0F;
			}
			
			set
			{
				data[3] = (byte) ((((int) data[3]) & 0x0F) | ((value << 4) & 0xF0));
				dataChanged();
			}
			
		}
		/// <returns> 返回编辑后光标是否自动跳到下一单元格
		/// </returns>
		/// <summary> 设置编辑后光标是否自动跳到下一单元格
		/// </summary>
		/// <param name="onoff">true为跳到下一单元格，false否则
		/// </param>
		public bool EditJumpNext
		{
			get
			{
				return getBit(5, 6);
			}
			
			set
			{
				setBit(5, 6, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回编辑掩码
		/// </returns>
		/// <summary> 设置编辑掩码
		/// </summary>
		/// <param name="value">编辑掩码
		/// </param>
		public string EditMask
		{
			get
			{
				return null;
			}
			
			set
			{
			}
			
		}
		/// <returns> 返回当前单元格编辑样式，也就是数值的显示样式
		/// </returns>
		/// <summary> 设置当前单元格编辑样式，也就是数值的显示样式
		/// </summary>
		/// <param name="value">编辑样式
		/// </param>
		public int EditMode
		{
			get
			{
				return (int) data[3] & 0x0F;
			}
			
			set
			{
				data[3] = (byte) ((((int) data[3]) & 0xF0) | ((int) value & 0x0F));
				dataChanged();
			}
			
		}
		/// <returns> 返回是否空格
		/// </returns>
		/// <summary> 设置是否空格
		/// </summary>
		/// <param name="value">true为空格，false否则
		/// </param>
		public bool EmptyCell
		{
			get
			{
				return getBit(6, 7);
			}
			
			set
			{
				setBit(6, 7, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回是否自动适应字体大小
		/// </returns>
		/// <summary> 设置是否自动适应字体大小
		/// </summary>
		/// <param name="value">true为自动话应，false不适应
		/// </param>
		public bool FitFontSize
		{
			get
			{
				return getBit(6, 6);
			}
			
			set
			{
				setBit(6, 6, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回表格字体加粗
		/// </returns>
		/// <summary> 设置表格字体加粗
		/// </summary>
		/// <param name="onoff">true为加粗，false否则
		/// </param>
		public bool FontBold
		{
			get
			{
				return getBit(7, 7);
			}
			
			set
			{
				setBit(7, 7, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回表格字体色彩，值为颜色表（GridData.CellColors）的ID值。
		/// </returns>
		/// <summary> 设置表格字体色彩，值为颜色表（GridData.CellColors）的ID值。
		/// </summary>
		/// <param name="value">表格字体色彩，值为颜色表（GridData.CellColors）的ID值。
		/// </param>
		public int FontColor
		{
			get
			{
				int id = (int) data[6] & 0x3F;
				int color = this.grid.fontColors().get_Renamed(id);
				if (!this.grid.ReverseColorWhenGet)
					return color;
				return ReverseColor(color);
			}
			
			set
			{
				int iColor = RGB2BGR(value);
				int id = this.grid.fontColors().indexOf(iColor);
				if (id < 0)
				{
					// Font colour ids use six bits; when the table is full the id falls back to
					// 0x3F, not 0 as the other tables do.
					if (this.grid.fontColors().count() < 0x3f)
					{
						id = this.grid.fontColors().add(iColor);
					}
					else
					{
						id = 0x3f;
					}
				}
				// The top two bits of byte 6 are kept; bits 7 and 6 of byte 6 are the EmptyCell
				// and FitFontSize flags.
				data[6] = (byte) (((int) data[6] & 0xC0) | (int) (id & 0x3F));
				dataChanged();
			}
			
		}
		/// <returns> 返回字体高度（以象素计）
		/// </returns>
		/// <summary> 设置字体高度（以象素计）
		/// </summary>
		/// <param name="value">字体高度（以象素计）
		/// </param>
		public int FontHeight
		{
			get
			{
				// Converts points to pixels at 96 dpi with integer division, e.g. 9 pt gives 12
				// px, and 10 pt gives 13 px.
				return FontSize * 96 / 72;
			}
			
			set
			{
				// Integer division truncates, so a round trip can lose a unit: 13 px becomes 9 pt,
				// which reads back as 12 px.
				FontSize = value * 72 / 96;
			}
			
		}
		/// <returns> 返回表格字体是否为斜体
		/// </returns>
		/// <summary> 设置表格字体是否为斜体
		/// </summary>
		/// <param name="onoff">true为斜体，false否则
		/// </param>
		public bool FontItalic
		{
			get
			{
				return getBit(7, 6);
			}
			
			set
			{
				setBit(7, 6, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回表格字体名称
		/// </returns>
		/// <summary> 设置表格字体名称
		/// </summary>
		/// <param name="value">表格字体名称
		/// </param>
		public string FontName
		{
			get
			{
				int id = (int) data[4] & 0x3F;
				// Font name id is the low six bits of byte 4; the top two bits are left untouched
				// by the setter.
				return this.grid.fontNames().getFont(id);
			}
			
			set
			{
				int id = this.grid.fontNames().indexOfFont(value);
				// Unknown font names are added while fewer than 63 are stored; after that the cell
				// falls back to font id 0.
				if (id == - 1)
				{
					if (this.grid.fontNames().count() < 0x3F)
					{
						id = this.grid.fontNames().addFont(value);
					}
					else
					{
						id = 0;
					}
				}
				data[4] = (byte) (((int) data[4] & 0xC0) | (int) (id & 0x3F));
				dataChanged();
			}
			
		}
		/// <returns> 返回表格字体大小
		/// </returns>
		/// <summary> 设置表格字体大小
		/// </summary>
		/// <param name="value">表格字体大小
		/// </param>
		public int FontSize
		{
			get
			{
				int id = (int) data[5] & 0x3F;
				return this.grid.fontSizes().get_Renamed(id);
			}
			
			set
			{
				int iValue = value;
				int id = this.grid.fontSizes().indexOf(iValue);
				if (id < 0)
				{
					if (this.grid.fontSizes().count() < 0x3f)
					{
						id = this.grid.fontSizes().add(iValue);
					}
					else
					{
						id = 0;
					}
				}
				data[5] = (byte) (((int) data[5] & 0xC0) | (int) (id & 0x3F));
				dataChanged();
			}
			
		}
		/// <returns> 返回表格字体是否加删除线
		/// </returns>
		/// <summary> 设置表格字体是否加删除线
		/// </summary>
		/// <param name="onoff">true为加删除线，false否则
		/// </param>
		public bool FontStrikeOut
		{
			get
			{
				return getBit(7, 5);
			}
			
			set
			{
				setBit(7, 5, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回表格字体是否加下划线
		/// </returns>
		/// <summary> 设置表格字体是否加下划线
		/// </summary>
		/// <param name="onoff">true为下划线，false否则
		/// </param>
		public bool FontUnderLine
		{
			get
			{
				return getBit(7, 4);
			}
			
			set
			{
				setBit(7, 4, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回单元格数据横向对齐方式
		/// </returns>
		/// <summary> 设置单元格数据横向对齐方式
		/// </summary>
		/// <param name="value">1居左,2居中,3居右
		/// </param>
		public int HorzAlign
		{
			get
			{
				return (int) data[7] & 7;
			}
			
			set
			{
				data[7] = (byte) (((int) data[7] & 0xF8) | (value & 7));
				dataChanged();
			}
			
		}
		/// <returns> 返回本单元格编辑时候使用的输入法模式参考GridData中ImeModes接口的定义
		/// </returns>
		/// <summary> 设置本单元格编辑时候使用的输入法模式参考GridData中ImeModes接口的定义
		/// </summary>
		/// <param name="value">本单元格编辑时候使用的输入法模式参考GridData中ImeModes接口的定义
		/// </param>
		public int ImeMode
		{
			get
			{
				return (int) data[11] & 7;
			}
			
			set
			{
				data[11] = (byte) (((int) data[11] & 0xF8) | (value & 7));
				dataChanged();
			}
			
		}
		/// <returns> 返回单元格数据缩进量
		/// </returns>
		/// <summary> 设置单元格数据缩进量
		/// </summary>
		/// <param name="value">单元格数据缩进量
		/// </param>
		public int Indent
		{
			get
			{
				return (int) data[1] & 0x0F;
			}
			
			set
			{
				data[1] = (byte) (((int) data[1] & 0xF0) | (value & 0x0F));
				dataChanged();
			}
			
		}
		/// <returns> 返回是否自动折行
		/// </returns>
		/// <summary> 设置是否自动折行
		/// </summary>
		/// <param name="value">true为自动折行，false不
		/// </param>
		public bool MultiLine
		{
			get
			{
				return getBit(8, 7);
			}
			
			set
			{
				setBit(8, 7, value);
				dataChanged();
			}
			
		}
		/// <returns> true为只读，false为可以修改
		/// </returns>
		public bool ReadOnly
		{
			get
			{
				// A cell counts as read only when either the modify flag or the write flag is
				// cleared.
				return !CanModify || !CanWrite;
			}
			
		}
		/// <returns> 返回右边线条色彩值,线条色彩，Int、RGB顺序
		/// </returns>
		/// <summary> 设置右边线条色彩值
		/// </summary>
		/// <param name="value">线条色彩，Int、RGB顺序
		/// </param>
		public int REdgeColor
		{
			get
			{
				int id = ((int) data[9] >> 4) & 0x0F;
				int color = this.grid.edgeColors().get_Renamed(id);
				if (!this.grid.ReverseColorWhenGet)
					return color;
				return ReverseColor(color);
			}
			
			set
			{
				int iColor = RGB2BGR(value);
				int id = this.grid.edgeColors().indexOf(iColor);
				if (id < 0)
				{
					if (this.grid.edgeColors().count() < 0x0F)
					{
						id = this.grid.edgeColors().add(iColor);
					}
					else
					{
						id = 0;
					}
				}
				data[9] = (byte) (((int) data[9] & 0x0F) | (((int) id << 4) & 0xF0));
				dataChanged();
			}
			
		}
		/// <returns> 返回右边线条风格，见GridData.LineStyles
		/// </returns>
		/// <summary> 设置右边线条风格，见GridData.LineStyles
		/// </summary>
		/// <param name="value">右边线条风格，见GridData.LineStyles
		/// </param>
		public int REdgeStyle
		{
			get
			{
				return ((int) data[9]) & 0x0F;
			}
			
			set
			{
				data[9] = (byte) (((int) data[9] & 0xF0) | (value & 0x0F));
				dataChanged();
			}
			
		}
		/// <returns> 返回显示模式
		/// </returns>
		/// <summary> 设置显示模式
		/// </summary>
		/// <param name="value">显示模式
		/// </param>
		public string ShowFormat
		{
			get
			{
				return null;
			}
			
			set
			{
			}
			
		}
		/// <returns> 返回表头区风格
		/// </returns>
		/// <summary> 设置表头区风格
		/// </summary>
		/// <param name="onoff">true为是表头区，false为普通区域
		/// </param>
		public bool SilverHead
		{
			get
			{
				return getBit(8, 6);
			}
			
			set
			{
				// Returning early when the flag is unchanged avoids rewriting the colours, borders
				// and style of the cell and its neighbours.
				if (getBit(8, 6) == value)
					return;
				setBit(8, 6, value);
				if (value)
				{
					// 银幕区
					BackColor = unchecked((int)0xFF00000F);
					BackStyle = BackStyles.TLRaised;
					
					// Left and top edges are stored on the neighbouring cells, so these calls
					// write into the cell to the left and the cell above.
					setLEdgeColor(0x808080);
					REdgeColor = 0x808080;
					setTEdgeColor(0x808080);
					BEdgeColor = 0x808080;
				}
				else
				{
					// 普通区
					BackColor = unchecked((int)0xFF000005);
					BackStyle = BackStyles.Auto;
					
					setLEdgeColor(unchecked((int)0xFF00000F));
					REdgeColor = unchecked((int)0xFF00000F);
					setTEdgeColor(unchecked((int)0xFF00000F));
					BEdgeColor = unchecked((int)0xFF00000F);
				}
				dataChanged();
			}
			
		}
		/// <returns> 返回垂直方向上对齐方式
		/// </returns>
		/// <summary> 设置垂直方向上对齐方式
		/// </summary>
		/// <param name="value">垂直对齐方式代码
		/// </param>
		public int VertAlign
		{
			get
			{
				return (int) data[8] & 7;
			}
			
			set
			{
				data[8] = (byte) (((int) data[8] & 0xF8) | (value & 7));
				dataChanged();
			}
			
		}
		/// <returns> 返回垂直显示字符
		/// </returns>
		/// <summary> 设置垂直显示字符
		/// </summary>
		/// <param name="onoff">true为垂直显示字符，false为普通为水平显示字符
		/// </param>
		public bool VertText
		{
			get
			{
				return getBit(8, 5);
			}
			
			set
			{
				setBit(8, 5, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回单元格是否自动折行
		/// </returns>
		/// <summary> 设置单元格是否自动折行
		/// </summary>
		/// <param name="onoff">true为自动折行，false为不
		/// </param>
		public bool WrapLine
		{
			get
			{
				return getBit(8, 4);
			}
			
			set
			{
				setBit(8, 4, value);
				dataChanged();
			}
			
		}
		/// <returns> 返回布尔型值
		/// </returns>
		/// <summary> 设置布尔型值
		/// </summary>
		/// <param name="newValue">布尔型值
		/// </param>
		public bool Boolean
		{
			get
			{
				return JqLib.isBoolTrue(this.grid.getCellData(col, row));
			}
			
			set
			{
				this.grid.setCellData(col, row, System.Convert.ToString(value));
			}
			
		}
		/// <returns> 返回日期型值
		/// </returns>
		/// <summary> 设置日期型值
		/// </summary>
		/// <param name="newValue">日期型值
		/// </param>
		public System.DateTime Date
		{
			get
			{
				return DataConvert.stringToDate(this.grid.getCellData(col, row));
			}
			
			set
			{
				string s = DataConvert.dateToString(value, null);
				this.grid.setCellData(col, row, s);
			}
			
		}
		/// <returns> 返回日期时间型值
		/// </returns>
		/// <summary> 设置日期时间型值
		/// </summary>
		/// <param name="newValue">日期时间型值
		/// </param>
		public System.DateTime DateTime
		{
			get
			{
				return DataConvert.stringToTime(this.grid.getCellData(col, row));
			}
			
			set
			{
				string s = DataConvert.timeToString(value, null);
				this.grid.setCellData(col, row, s);
			}
			
		}
		/// <returns> 返回浮点型值
		/// </returns>
		/// <summary> 设置浮点型值
		/// </summary>
		/// <param name="newValue">浮点型值
		/// </param>
		public double Float
		{
			get
			{
                string val = this.grid.getCellData(col, row);
				if (val == null)
					return 0.0;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < val.Length; i++)
                {
                    char c = val[i];
                    // Every character other than digits, '.' and '-' is dropped, so "1,234.5"
                    // parses as 1234.5; a string like "1-2" still reaches Double.Parse and throws.
                    if (char.IsDigit(c) || c == '.' || c == '-')
                        sb.Append(c);
                }
                // Text with no usable characters reads as 0 rather than throwing.
                if (sb.Length == 0)
                    return 0.0;
                return (double)System.Double.Parse(sb.ToString());
			}
			
			set
			{
				this.grid.setCellData(col, row, System.Convert.ToString(value));
			}
			
		}
		/// <returns> 返回32位整数值
		/// </returns>
		/// <summary> 设置32位整数值
		/// </summary>
		/// <param name="newValue">32位整数值
		/// </param>
		public int Integer
		{
			get
			{
				string val = this.grid.getCellData(col, row);
				if (val == null)
					return 0;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < val.Length; i++)
                {
                    char c = val[i];
                    // Digits after the first '.' are ignored, so "12.9" reads as 12; separators
                    // such as ',' are skipped, so "1,234" reads as 1234.
                    if (char.IsDigit(c) || c == '-')
                        sb.Append(c);
                    else if (c == '.')
                        break;
                }
                if (sb.Length == 0)
                    return 0;
                return System.Int32.Parse(sb.ToString());
			}
			
			set
			{
				this.grid.setCellData(col, row, System.Convert.ToString(value));
			}
			
		}
		/// <returns> 返回字符串值
		/// </returns>
		/// <summary> 设置字符串值
		/// </summary>
		/// <param name="s">字符串值
		/// </param>
		public string String
		{
			get
			{
				return this.grid.getCellData(col, row);
			}
			
			set
			{
				this.grid.setCellData(col, row, value);
			}
			
		}
		/// <returns> 返回时间型值
		/// </returns>
		/// <summary> 设置时间型值
		/// </summary>
		/// <param name="newValue">时间型值
		/// </param>
		public double Time
		{
			get
			{
				return Float;
			}
			
			set
			{
				this.grid.setCellData(col, row, System.Convert.ToString(value));
			}
			
		}
		/// <returns> 返回单元格的下边位置,相当于get_GetCellField().bottom
		/// </returns>
		public int CellBottom
		{
			get
			{
				CellField f = this.grid.expandCell(col, row);
				return f.bottom;
			}
			
		}
		/// <returns> 返回单元格数据。总之是将所有数据都当作字符串处理
		/// </returns>
		/// <summary> 设置单元格数据。总之是将所有数据都当作字符串处理
		/// </summary>
		/// <param name="value">单元格数据。总之是将所有数据都当作字符串处理
		/// </param>
		public string CellData
		{
			get
			{
				return this.grid.getCellData(col, row);
			}
			
			set
			{
				this.grid.setCellData(col, row, value);
			}
			
		}
		/// <returns> 返回单元格所在的展开区域
		/// </returns>
		public CellField CellField
		{
			get
			{
				return this.grid.expandCell(col, row);
			}
			
		}
		/// <returns> 当前单元格的高度
		/// </returns>
		public int CellHeight
		{
			get
			{
				CellField f = this.grid.expandCell(col, row);
				int iResult = 0;
				// Despite the loop variable's name it runs over rows top to bottom, summing the
				// heights of every row the merged area covers.
				for (int aCol = f.top; aCol <= f.bottom; aCol++)
				{
					iResult += this.grid.getRowHeights(aCol);
				}
				return iResult;
			}
			
		}
		/// <returns> 返回单元格的左边位置,相当于get_GetCellField().left
		/// </returns>
		public int CellLeft
		{
			get
			{
				return this.grid.expandCell(col, row).left;
			}
			
		}
		/// <returns> 返回单元格的右边位置，相当于get_GetCellField().right
		/// </returns>
		public int CellRight
		{
			get
			{
				return this.grid.expandCell(col, row).right;
			}
			
		}
		/// <returns> 返回单元格的上边位置，相当于get_GetCellField().top
		/// </returns>
		public int CellTop
		{
			get
			{
				return this.grid.expandCell(col, row).top;
			}
			
		}
		/// <returns> 当前单元格的宽度
		/// </returns>
		public int CellWidth
		{
			get
			{
				CellField f = this.grid.expandCell(col, row);
				int iResult = 0;
				// The loop runs over columns left to right, summing the widths of every column in
				// the merged area.
				for (int aRow = f.left; aRow <= f.right; aRow++)
				{
					iResult += this.grid.getColWidths(aRow);
				}
				return iResult;
			}
			
		}
		/// <returns> 当前单元格的坐标
		/// </returns>
		/// <summary> 设置当前单元格的坐标,注意不是真正移动单元格，只是改变坐标对象指向的单元格
		/// </summary>
		/// <param name="value">当前单元格的坐标
		/// </param>
		public int ColNum
		{
			get
			{
				return col;
			}
			
			set
			{
				col = value;
			}
			
		}
		/// <returns> 返回单元格的展开列数，如果是无效单元格，返回0
		/// </returns>
		public int ColSpan
		{
			get
			{
				CellField f = this.grid.expandCell(col, row);
				// Only the top left cell of a merged area reports a span; every other covered cell
				// reports 0.
				if (f.left != col || f.top != row)
					return 0;
				return f.right - f.left + 1;
			}
			
		}
		/// <returns> 返回当前单元格的宽度
		/// </returns>
		/// <summary> 设置当前单元格的宽度
		/// </summary>
		/// <param name="value">当前单元格的宽度
		/// </param>
		public int ColWidth
		{
			get
			{
				return this.grid.getColWidths(col);
			}
			
			set
			{
				this.grid.setColWidths(col, value);
			}
			
		}
		/// <returns> 是否存在展开区域
		/// </returns>
		/// <summary> 设置是否存在展开区域,此属性为优化代码考虑，展开不存在时，不用判断其他单元格状态。
		/// 且相同的展开区域，所有投影单元格的展开属性设置是相同的
		/// </summary>
		/// <param name="value">是否存在展开区域
		/// </param>
		public bool HasConjection
		{
			get
			{
				CellField f = this.grid.expandCell(col, row);
				return (!(f.left == f.right) || !(f.top == f.bottom));
			}
			
			set
			{
			}
			
		}
		/// <returns> 返回当前单元格是否有数据
		/// </returns>
		/// <summary> 设置当前单元格为空或者为字串""
		/// </summary>
		/// <param name="value">当前单元格是否有数据
		/// </param>
		public bool IsNull
		{
			get
			{
				return this.grid.getCellData(col, row) == null;
			}
			
			set
			{
				// true stores null and false stores an empty string, so IsNull reads back false
				// after setting it to false.
				if (value)
					this.grid.setCellData(col, row, null);
				else
					this.grid.setCellData(col, row, "");
			}
			
		}
		/// <returns> 是否为Null或者Integer==0
		/// </returns>
		public bool IsZero
		{
			get
			{
				// The non-short-circuit '|' always evaluates Integer as well; on null text that
				// returns 0, so the result is still true.
				return IsNull | Integer == 0;
			}
			
		}
		/// <returns> 返回当前单元格的高度
		/// </returns>
		/// <summary> 设置当前单元格的高度
		/// </summary>
		/// <param name="value">当前单元格的高度
		/// </param>
		public int RowHeight
		{
			get
			{
				return this.grid.getRowHeights(row);
			}
			
			set
			{
				this.grid.setRowHeights(row, value);
			}
			
		}
		/// <returns> 当前单元格的坐标
		/// </returns>
		/// <summary> 设置当前单元格的坐标,注意不是真正移动单元格，只是改变坐标对象指向的单元格
		/// </summary>
		/// <param name="value">当前单元格的坐标
		/// </param>
		public int RowNum
		{
			get
			{
				return row;
			}
			
			set
			{
				row = value;
			}
			
		}
		/// <returns> 获得某一单元格的展开行数。
		/// </returns>
		public int RowSpan
		{
			get
			{
				CellField f = this.grid.expandCell(col, row);
				if (f.left != col || f.top != row)
					return 0;
				return f.bottom - f.top + 1;
			}
			
		}
		/// <returns> 返回此单元格是否是一个可见的单元格
		/// </returns>
		/// <summary> 设置此单元格是否是一个可见的单元格
		/// </summary>
		/// <param name="value">此单元格是否是一个可见的单元格
		/// </param>
		public bool Visible
		{
			get
			{
				CellField f = this.grid.expandCell(col, row);
				return (f.left == col && f.top == row);
			}
			
			set
			{
			}
			
		}
		/// <returns> 输出方式，缺省为全部输出
		/// </returns>
		public int OutputKind
		{
			get
			{
				return (((int) data[11] >> 4) & 3);
			}
			
			set
			{
				// Output kind takes bits 4 and 5 of byte 11, leaving the IME mode in bits 0 to 2
				// and the other bits untouched.
				data[11] = (byte) (((int) data[11] & 0xCF) | ((value << 4) & 0x30));
				dataChanged();
			}
			
		}
		/// <returns> 返回得到的Css Class
		/// </returns>
		/// <summary> 设置Css Class
		/// </summary>
		/// <param name="value">Css Class
		/// </param>
		public string CssClass
		{
			get
			{
				return this.grid.getCellClass(col, row);
			}
			
			set
			{
				this.grid.setCellClass(col, row, value);
			}
			
		}
		/// <returns> 本单元格引用的图象字符串，如果不是图象单元格返回null
		/// </returns>
		/// <summary> 图象形式实际上是JPG:Base64字符串的形式
		/// </summary>
		/// <param name="value">设置代表某个图象的引用,当引用为null时象素指定的数据类型
		/// </param>
		public string ImageReference
		{
			get
			{
				string refv = CellData;
				// A prefix before ':' matching a known image type makes this return null, so only
				// non-image text counts as a reference.
				if (refv != null && refv.IndexOf(':') > 0)
				{
					string flg = refv.Substring(0, refv.IndexOf(':'));
					flg = flg.ToUpper();
					if (flg.Equals("JPG") || flg.Equals("BMP") || flg.Equals("GIF") || flg.Equals("WMF") || flg.Equals("PNG") || flg.Equals("JPEG"))
					{
						// 是图像串，就返回null
						refv = null;
					}
				}
				return refv;
			}
			
			set
			{
				DataType = CellDataTypes.Graphic;
				CellData = value;
			}
			
		}
		/// <returns> 本单元图象类型， 如为非图象单元格返回null，合法数据:JPG BMP GIF WMF PNG JPEG等
		/// </returns>
		public string ImageType
		{
			get
			{
				string refv = CellData;
				if (refv == null)
				{
					return null;
				}
				int p = refv.IndexOf(':');
				if (p >= 0)
				{
					string vType = refv.Substring(0, p);
					return vType.ToUpper();
				}
				else
				{
					return null;
				}
			}
			
		}
		/// <returns> 返回状态，见GridData.CellFlags (缺省为正常状态)
		/// </returns>
		/// <summary> 设置状态见GridData.CellFlags (缺省为正常状态)
		/// </summary>
		/// <param name="value">状态(仅	NORMAL,READ_ONLY 两种状态，和grid.Parent.ReadOnly共同作用)
		/// </param>
		public int DataFlag
		{
			get
			{
				return data[12] & 0x0F;
			}
			
			set
			{
				data[12] = (byte) (((int) data[12] & 0xF0) | (value & 0x0F));
				dataChanged();
			}
			
		}
		/// <returns> 返回格式
		/// </returns>
		/// <summary> 设置格式
		/// </summary>
		/// <param name="value">格式
		/// </param>
		public int DataFormat
		{
			get
			{
				return (((int) data[12] >> 4) & 0x0F);
			}
			
			set
			{
				data[12] = (byte) (((int) data[12] & 0x0F) | ((value & 0x0F) << 4));
				dataChanged();
			}
			
		}
		/// <returns> 返回数据特性
		/// </returns>
		/// <summary> 设置数据特性
		/// </summary>
		/// <param name="value">数据特性
		/// </param>
		public int DataProperty
		{
			get
			{
				int value_;
				value_ = (int) data[14];
				// The data property is a 16-bit value stored little-endian in bytes 13 (low) and
				// 14 (high); e.g. bytes 0x34, 0x12 give 0x1234.
				value_ = (value_ << 8) + ((int) data[13]);
				return value_;
			}
			
			set
			{
				// Only bits 8 to 15 survive the cast, so values above 0xFFFF lose their upper
				// bits.
				data[14] = (byte)SupportClass.URShift(value, 8);
				data[13] = (byte) ((int) value & 0xFF);
				dataChanged();
			}
			
		}
		/// <returns> 返回当前单元格关联脚本
		/// </returns>
		/// <summary> 设置当前单元格关联脚本
		/// </summary>
		/// <param name="value">当前单元格关联脚本
		/// </param>
		public string Script
		{
			get
			{
				return this.grid.getCellScript(col, row);
			}
			
			set
			{
				this.grid.setCellScript(col, row, value);
			}
			
		}
		/// <returns> 当前单元格的宽度
		/// </returns>
		public int Width
		{
			get
			{
				int w = 0;
				CellField cf = this.grid.expandCell(col, row);
				for (int i = cf.left; i <= cf.right; i++)
				{
					w += this.grid.getColWidths(i);
				}
				return w;
			}
			
		}
		/// <returns> 当前单元格的高度
		/// </returns>
		public int Height
		{
			get
			{
				int h = 0;
				CellField cf = this.grid.expandCell(col, row);
				for (int i = cf.top; i <= cf.bottom; i++)
				{
					h += this.grid.getRowHeights(i);
				}
				return h;
			}
			
		}
		/// <returns> 单元格数据的编辑形式（将存储形式转化为编辑形式，编辑形式数据参见getCellData方法）
		/// </returns>
		/// <summary> 单元格数据的编辑形式（将显示形式转化为存储形式，显示形式数据参见setCellData方法）
		/// </summary>
		/// <param name="单元格数据的编辑形式">（将显示形式转化为存储形式，显示形式数据参见setCellData方法）
		/// </param>
		public string EditText
		{
			get
			{
				string data = CellData;
				if (data == null)
					return null;
				int type = DataType;
				// The property object is built from the same packed fields; types other than 1, 2
				// and 3 return the stored text unchanged.
				CellDataPropertyIntf info = new CellDataProperty(DataType, DataFlag, EditMode, DataFormat, DataProperty);
				switch (type)
				{
					
					case CellDataTypes.Text: 
						return (new TextCellProperty(info)).getEditText(data);
					
					case CellDataTypes.Number: 
						return (new NumberCellProperty(info)).getEditText(data);
					
					case CellDataTypes.Currency: 
						return (new CurrencyCellProperty(info)).getEditText(data);
					
					default: 
						return data;
					
				}
			}
			
			set
			{
				CellData = parseEditText(value);
			}
			
		}
		/// <returns> 返回当前对象的显示文本
		/// </returns>
		/// <summary> 设置当前对象的显示文本,采用默认设置
		/// </summary>
		/// <param name="value">当前对象的显示文本
		/// </param>
		public string ShowText
		{
			get
			{
				// An empty cell shows the placeholder text regardless of what data is stored.
				if (EmptyCell)
				{
					return EmptyCellValue;
				}
				string data = CellData;
				if (data == null)
					return null;
				int type = DataType;
				CellDataPropertyIntf info = new CellDataProperty(DataType, DataFlag, EditMode, DataFormat, DataProperty);
				switch (type)
				{
					
					case CellDataTypes.Text: 
						return (new TextCellProperty(info)).getShowText(data);
					
					case CellDataTypes.Number: 
						return (new NumberCellProperty(info)).getShowText(data);
					
					case CellDataTypes.Currency: 
						return (new CurrencyCellProperty(info)).getShowText(data);
					
					default: 
						return data;
					
				}
			}
			
			set
			{
				CellData = parseShowText(value);
			}
			
		}
		
		private const string EmptyCellValue = "——";
		public GridData grid;
		private int col;
		private byte[] data;
		private int row;
		
		public GridCell()
		{
			InitBlock();
		}
		
		public byte[] PropData
		{
			get
			{
				return data;
			}
			
		}
		
		private int ReverseColor(int color)
		{
			if (color < 0)
				return color;
			// Swaps the low and high bytes, turning 0x112233 into 0x332211; negative values pass
			// through because they carry a flag in the top bit.
			return (((color & 0xFF) << 16) | (color & 0xFF00) | ((color & 0xFF0000) >> 16));
		}
		
		public virtual void  dataChanged()
		{
			// do nothing
		}
		
		public static int BGR2RGB(int color)
		{
			return color;
		}
		
		public static int RGB2BGR(int color)
		{
			return color;
		}
		
		private bool getBit(int bytePos, int bitPos)
		{
			return (((data[bytePos] >> bitPos) & 1) > 0);
		}
		
		private void  setBit(int bytePos, int bitPos, bool value)
		{
			byte bit = (byte) (1 << bitPos);
			if (value)
				data[bytePos] = (byte) (data[bytePos] | bit);
			else
				data[bytePos] = (byte) (data[bytePos] & ~ bit);
		}
		
		private static int byteToInt(byte b)
		{
			// A C# byte is unsigned, so this test is always true and the value is returned as 0 to
			// 255.
			if (b >= 0)
				return b;
			return (int) (127 + System.Math.Abs((short) b));
		}
		
		/// <summary> 初始化单元格以后只供内部调用的方法
		/// </summary>
		/// <param name="g">此单元格所在的表格
		/// </param>
		/// <param name="aCol">此单元格横坐标
		/// </param>
		/// <param name="aRow">此单元格的纵坐标
		/// </param>
		public void  init(GridData g, int aCol, int aRow)
		{
			init(g, aCol, aRow, g.getCellPropData(aCol, aRow));
		}
		
		/// <summary> 初始化单元格以后只供内部调用的方法
		/// </summary>
		/// <param name="g">此单元格所在的表格
		/// </param>
		/// <param name="aCol">此单元格横坐标
		/// </param>
		/// <param name="aRow">此单元格的纵坐标
		/// </param>
		public void  init(GridData g, int aCol, int aRow, byte[] celldata)
		{
			// Exactly 20 bytes are copied, so celldata must hold at least 20 bytes or this throws.
			for (int i = 0; i < 20; i++)
				data[i] = celldata[i];
			this.grid = g;
			col = aCol;
			row = aRow;
		}
		
		/// <summary> 返回背景线条边框，见GridData.BackStyles类中的定义
		/// </summary>
		/// <returns> 背景线条边框
		/// </returns>
		public bool getBackLines(int cellBackStyle)
		{
			if ((cellBackStyle < 0) || (cellBackStyle > 3))
				return false;
			// Back line flags sit in bits 4 to 7 of byte 1, one per style 0 to 3; Indent uses bits
			// 0 to 3 of the same byte.
			return getBit(1, (cellBackStyle + 4));
		}
		
		/// <summary> 返回字体类型，见GridData.FontStyles类中的定义
		/// </summary>
		/// <returns> 字体类型
		/// </returns>
		public bool getFontStyle(int fontStyle)
		{
			if ((fontStyle < 0) || (fontStyle >= 4))
				return false;
			// The flags are the bits of FontBold, FontItalic, FontUnderLine and FontStrikeOut in
			// byte 7: 7, 6, 4 and 5.
			return getBit(7, fontStyle < 2 ? 7 - fontStyle : fontStyle + 2);
		}
		
		/// <returns> 色彩值(Int、 RGB顺序)
		/// </returns>
		/// <summary> 取得单元格的左侧边线
		/// </summary>
		public int getLEdgeColor()
		{
			// Column 0 has no left neighbour, so the left edge reads as 0 there.
			if (col == 0)
				return 0;
			return this.grid.getCellEx(col - 1, row).REdgeColor;
		}
		
		/// <returns> 线条风格，GridData.LineStyles
		/// </returns>
		/// <summary> 取得单元格左侧边线风格
		/// </summary>
		public int getLEdgeStyle()
		{
			if (col == 0)
				return 0;
			return this.grid.getCellEx(col - 1, row).REdgeStyle;
		}
		
		/// <returns> 色彩值(Int、 RGB顺序)
		/// </returns>
		/// <summary> 取得单元格的上边线
		/// </summary>
		public int getTEdgeColor()
		{
			if (row == 0)
				return 0;
			return this.grid.getCellEx(col, row - 1).BEdgeColor;
		}
		
		/// <returns> 线条风格，GridData.LineStyles
		/// </returns>
		/// <summary> 取得单元格上边线风格
		/// </summary>
		public int getTEdgeStyle()
		{
			if (row == 0)
				return 0;
			return this.grid.getCellEx(col, row - 1).BEdgeStyle;
		}
		
		/// <summary> 设置背景线条边框，见GridData.BackStyles类中的定义
		/// </summary>
		public void  setBackLines(int cellBackStyle, bool value)
		{
			if (cellBackStyle >= 0 && cellBackStyle <= 3)
				setBit(1, cellBackStyle + 4, value);
			dataChanged();
		}
		
		/// <summary> 设置字体类型，见GridData.FontStyles类中的定义
		/// </summary>
		public void  setFontStyle(int fontStyle, bool value)
		{
			if (fontStyle >= 0 && fontStyle < 4)
				setBit(7, fontStyle < 2 ? 7 - fontStyle : fontStyle + 2, value);
			dataChanged();
		}
		
		/// <summary> 设置单元格左侧边线
		/// </summary>
		/// <param name="value">色彩值(Int、 RGB顺序)
		/// </param>
		public virtual void  setLEdgeColor(int value)
		{
			if (col == 0)
				return ;
			GridCell cell = this.grid.getCellEx(col - 1, row);
			cell.REdgeColor = value;
			// The neighbour is written back to the grid, so the change does not depend on the
			// returned cell sharing storage with the grid.
			this.grid.setCell(col - 1, row, cell);
		}
		
		/// <summary> 设置单元格左侧边线风格
		/// </summary>
		/// <param name="value">线条风格，GridData.LineStyles
		/// </param>
		public virtual void  setLEdgeStyle(int value)
		{
			if (col == 0)
				return ;
			GridCell cell = this.grid.getCellEx(col - 1, row);
			cell.REdgeStyle = value;
			this.grid.setCell(col - 1, row, cell);
		}
		
		/// <summary> 设置单元格上方边线
		/// </summary>
		/// <param name="value">色彩值(Int、 RGB顺序)
		/// </param>
		public virtual void  setTEdgeColor(int value)
		{
			if (row == 0)
				return ;
			GridCell cell = this.grid.getCellEx(col, row - 1);
			cell.BEdgeColor = value;
			this.grid.setCell(col, row - 1, cell);
		}
		
		/// <summary> 设置单元格上边线风格
		/// </summary>
		/// <param name="value">线条风格，GridData.LineStyles
		/// </param>
		public virtual void  setTEdgeStyle(int value)
		{
			if (row == 0)
				return ;
			GridCell cell = this.grid.getCellEx(col, row - 1);
			cell.BEdgeStyle = value;
			this.grid.setCell(col, row - 1, cell);
		}
		
		/// <summary> 返回图象数据
		/// </summary>
		public byte[] getImageData()
		{
			string refv = CellData;
			if (refv == null)
			{
				return null;
			}
			int p = refv.IndexOf(':');
			if (p >= 0)
			{
				// Everything after the first ':' is taken as Base64, whatever the prefix is.
				string base64 = refv.Substring(p + 1);
				return Base64.base64ToByteArray(base64);
			}
			else
			{
				return null;
			}
		}
		
		/// <summary> 设置图象数据，方式是在单元格里存放了JPG:Base64字符串
		/// </summary>
		/// <param name="data">图象数据
		/// </param>
		/// <param name="imgExtension">图象类型，null或者空串为JPG
		/// </param>
		public void  setImageData(byte[] data, string imgExtension)
		{
			string vType = (imgExtension == null || imgExtension.Length == 0)?"JPG":imgExtension.ToUpper();
			string cellText = vType + ":" + Base64.byteArrayToBase64(data);
			DataType = CellDataTypes.Graphic;
			CellData = cellText;
		}
		
		/// <returns> 返回字符串数组，长度为3 [0]为单元格数据,无论如何都是非空的；[1]为引用；[2]为引用的目标
		/// </returns>
        public string[] getLinkInformation()
        {
            return DecodeLinkInformation(CellData);
        }

		/// <returns> 返回字符串数组，长度为3 [0]为单元格数据,无论如何都是非空的；[1]为引用；[2]为引用的目标
		/// </returns>
		public static string[] DecodeLinkInformation(string linkValue)
		{
			string[] result = new string[3];
			if (linkValue != null)
			{
				// Values of five characters or fewer cannot carry the "LINK:" prefix plus a
				// payload and are taken as plain text.
				if (linkValue.Length <= 5)
				{
					result[0] = linkValue;
				}
				else
				{
					string prefix = linkValue.Substring(0, 5).ToUpper();
					if (!prefix.Equals("LINK:"))
					{
						result[0] = linkValue;
					}
					else
					{
						byte[] data = Base64.base64ToByteArray(linkValue.Substring(5));
						MemoryStream ms = new MemoryStream(data, false);
						try
						{
							JavaReader reader = new JavaReader(ms, Encoding.UTF8);
							try
							{
								result[0] = reader.ReadStringBySize();
								result[1] = reader.ReadStringBySize();
								result[2] = reader.ReadStringBySize();
							}
							finally
							{
								reader.Close();
							}
						}
						catch (System.Exception ex)
						{
							result[0] = linkValue;
							result[1] = null;
							result[2] = null;
							SupportClass.WriteStackTrace(ex, Console.Error);
						}
					}
				}
			}
			return result;
		}
		
		/// <summary> 使用GridData.CellDataTypes.Link类型
		/// </summary>
		/// <param name="text">单元格数据,如果为null，保存的文本也是null
		/// </param>
		/// <param name="reference">引用,如果为null，不编码
		/// </param>
		/// <param name="target">引用的目标,如果为null，不编码
		/// </param>
		public void  setLinkInformation(string text, string reference, string target)
		{
			DataType = CellDataTypes.HotLink;
			string linkValue = EncodeLinkInformation(text, reference, target);
			CellData = linkValue;
		}
		
		/// <summary> 使用GridData.CellDataTypes.Link类型
		/// </summary>
		/// <param name="text">单元格数据,如果为null，保存的文本也是null
		/// </param>
		/// <param name="reference">引用,如果为null，不编码
		/// </param>
		/// <param name="target">引用的目标,如果为null，不编码
		/// </param>
		public static string EncodeLinkInformation(string text, string reference, string target)
		{
			MemoryStream bas = new MemoryStream(1024);
			try
			{
				JavaWriter writer = new JavaWriter(bas, Encoding.UTF8);
				try
				{
					writer.WriteStringWithSize(text);
					writer.WriteStringWithSize(reference);
					writer.WriteStringWithSize(target);
				}
				finally
				{
					writer.Close();
				}
				// GetBuffer returns the whole backing array, which can be longer than the bytes
				// written, so the encoded string may carry trailing zero bytes.
				string data = Base64.byteArrayToBase64(bas.GetBuffer());
				return "LINK:" + data;
			}
			catch (StreamException ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
				return null;
			}
		}
		
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			sb.Append(col);
			sb.Append(",");
			sb.Append(row);
			sb.Append("]:");
			sb.Append(CellData);
			return sb.ToString();
		}
		
		
		public string parseEditText(string editText)
		{
			int type = DataType;
			CellDataPropertyIntf info = new CellDataProperty(DataType, DataFlag, EditMode, DataFormat, DataProperty);
			switch (type)
			{
				
				case CellDataTypes.Text: 
					return (new TextCellProperty(info)).parseEditText(editText);
				
				case CellDataTypes.Number: 
					return (new NumberCellProperty(info)).parseEditText(editText);
				
				case CellDataTypes.Currency: 
					return (new CurrencyCellProperty(info)).parseEditText(editText);
				
				default: 
					return editText;
				
			}
		}
		
		public string parseShowText(string showText)
		{
			int type = DataType;
			if (showText == null)
				return showText;
			CellDataPropertyIntf info = new CellDataProperty(DataType, DataFlag, EditMode, DataFormat, DataProperty);
			switch (type)
			{
				
				case CellDataTypes.Text: 
					return (new TextCellProperty(info)).parseShowText(showText);
				
				case CellDataTypes.Number: 
					return (new NumberCellProperty(info)).parseShowText(showText);
				
				case CellDataTypes.Currency: 
					return (new CurrencyCellProperty(info)).parseShowText(showText);
				
				default: 
					return showText;
				
			}
		}
		
		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;
			// this is never null inside an instance method, so only the obj test has effect here.
			if (this == null || obj == null)
				return false;
			if (!(obj is GridCell))
				return false;
			byte[] d = ((GridCell) obj).PropData;
			if (data.Length != d.Length)
				return false;
			for (int i = 0; i < data.Length; i++)
			{
				if (data[i] != d[i])
					return false;
			}
			return true;
		}
		
		public override int GetHashCode()
		{
			int code = 0;
			for (int i = 0; i < data.Length; i++)
			{
				// The hash folds all 20 packed bytes, matching Equals, which also compares only
				// those bytes and ignores position and value.
				code = (37 * code) + data[i];
			}
			return code;
		}
		
		public NumberCellPropertyIntf toNumberCell()
		{
			return new NumberCellProperty(this);
		}
		
		public TextCellPropertyIntf toTextCell()
		{
			return new TextCellProperty(this);
		}
		
		public CurrencyCellPropertyIntf toCurrencyCell()
		{
			return new CurrencyCellProperty(this);
		}

		private void  InitBlock()
		{
			data = new byte[20];
		}
	}
	
}
