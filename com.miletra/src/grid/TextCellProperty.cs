/*
 * Reads a cell's flag byte and data property as text settings and applies them when parsing
 * entered text. Bit 0 holds MultiLine, bit 1 AllowMultiLine, bits 2-3 the character case, and
 * DataProperty the maximum length. parseShowText goes through the same path as parseEditText.
 */
using System;

namespace com.miletra.grid
{
	
	public class TextCellProperty : TextCellPropertyIntf, CellDataProcessorIntf
	{
		public CellDataPropertyIntf cellDataProperty;
		
		public TextCellProperty(GridCell cell) : this(new CellDataProperty(cell))
		{
		}
		
		public TextCellProperty(CellDataPropertyIntf dataProperty)
		{
			cellDataProperty = dataProperty;
		}
		
		public CellDataPropertyIntf CellDataProperty
		{
			get
			{
				return cellDataProperty;
			}
			
		}
		
		public string getEditText(string storeText)
		{
			return storeText;
		}
		
		public string getShowText(string storeText)
		{
			return storeText;
		}
		
		public string parseEditText(string editText)
		{
			// Null input throws ArgumentException; empty text returns at once, without case or
			// length handling.
			if (editText != null)
			{
				if (editText == "")
				{
					return "";
				}
				string result = null;
				// Case 1 upper-cases and case 2 lower-cases; 0 and any other value keep the text
				// as typed.
				switch (CharCase)
				{
					
					case 0:  result = editText;
						break;
					
					case 2:  result = editText.ToLower();
						break;
					
					case 1:  result = editText.ToUpper();
						break;
					
					default: result = editText;
						break;
					
				}
				int len = result.Length;
				int mLen = MaxLength;
				// MaxLength 0 means no limit; with MaxLength 5, "Hello World" becomes "Hello".
				if (mLen != 0 && len > mLen)
				{
					result = result.Substring(0, mLen);
				}
				return result;
			}
			throw new System.ArgumentException("不能解析指向null的字符串！");
		}
		
		public string parseShowText(string showText)
		{
			return parseEditText(showText);
		}
		
		public bool MultiLine
		{
			get
			{
				return ((cellDataProperty.DataFlag & 1) != 0);
			}
			
			set
			{
				if (value)
				{
					// Sets or clears only bit 0 and leaves the other flag bits untouched.
					cellDataProperty.DataFlag = (byte)(cellDataProperty.DataFlag | 1);
				}
				else
				{
					cellDataProperty.DataFlag = (byte)(cellDataProperty.DataFlag & (~ 1));
				}
			}
			
		}
		
		public bool AllowMultiLine
		{
			get
			{
				return ((cellDataProperty.DataFlag & 2) != 0);
			}
			
			set
			{
				if (value)
				{
					cellDataProperty.DataFlag = (byte)(cellDataProperty.DataFlag | 2);
				}
				else
				{
					cellDataProperty.DataFlag = (byte)(cellDataProperty.DataFlag & (~ 2));
				}
			}
			
		}
		
		public int CharCase
		{
			get
			{
				// Shifts out the two multiline bits, so a flag byte of 9 (bits 0 and 3) reads as
				// case 2.
				return ((cellDataProperty.DataFlag >> 2));
			}
			
			set
			{
				if (value >= 0 && value < 3)
				{
					// Example: value 2 gives bits 8. The mask ~12 clears bits 2-3 and keeps bits 0
					// and 1.
					int charCaseBits = (value & 3) << 2;
					cellDataProperty.DataFlag = (byte)((cellDataProperty.DataFlag & (~ 12)) | charCaseBits);
				}
				else
				{
					throw new System.ArgumentException("错误设置了文本大小写情况,只能在0-2之间！");
				}
			}
			
		}
		
		public int MaxLength
		{
			get
			{
				return cellDataProperty.DataProperty;
			}
			
			set
			{
				if (value >= 0)
				{
					// The length is stored in the data property as a short.
					cellDataProperty.DataProperty = (short)value;
				}
				else
				{
					throw new System.ArgumentException("不能设置文本的最大长度为负数！");
				}
			}
			
		}
	} // class
} // namespace
