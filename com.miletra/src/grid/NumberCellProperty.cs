/*
 * Formats the number text stored in a cell for display and parses it back, driven by fields of the
 * wrapped CellDataPropertyIntf. DataFlag holds the decimal places, and DataProperty packs the
 * precision and the display flags. getShowText strips commas, scales for percent or per mille, and
 * rounds. It then writes either a Western number with optional grouping and sign style, or
 * Chinese-numeral text. parseShowText and parseEditText turn display or edit text back into a
 * plain formatted number.
 */
using System;
using System.Text;

namespace com.miletra.grid
{
	
	[Serializable]
	public class NumberCellProperty:NumberCellPropertyIntf, com.miletra.grid.CellDataProcessorIntf
	{
		public CellDataPropertyIntf cellDataProperty;
		
		public NumberCellProperty(CellDataPropertyIntf DataProperty)
		{
			cellDataProperty = DataProperty;
		}

        public NumberCellProperty(GridCell cell) : this(new CellDataProperty(cell))
		{
		}

        public CellDataPropertyIntf CellDataProperty
        {
			get
			{
				return cellDataProperty;
			}
		}
		
		public virtual string getEditText(string storeText)
		{
			return storeText;
		}
		
		public virtual string getShowText(string storeText)
		{
			// Null input throws and empty input returns empty; text that does not parse as a
			// double after comma removal comes back without its commas.
			if (storeText != null)
			{
                string result = null;
				
				if (storeText == string.Empty)
				{
				    result = string.Empty;
				}
				else
				{
					//先去文字转换
                    var sb = new StringBuilder();
					int i;
					for (i = 0; i < storeText.Length; i++)
					{
						char ch = storeText[i];
						if (ch != ',')
						{
							sb.Append(ch);
						}
					}
					storeText = sb.ToString();
					double number;
					try
					{
						number = double.Parse(storeText);
					}
					catch (System.FormatException)
					{
						return storeText;
					}
					
					// The sign is split off first so rounding and formatting work on the
					// magnitude, and brackets, a minus sign or the (负) prefix are added at the
					// end.
					bool negatived = number < 0;
					bool percent = IsPercent;
					bool thoundsMark = ThoundsMark;
					int decimalPlaces = Decimal;
					
					if (negatived)
						number = - number;
					// With percent on, ThoundsMark switches from percent to per mille. Example:
					// 0.1234 with four decimals becomes 12.34 with two decimals as percent, or
					// 123.4 with one decimal as per mille; the count never goes below 0.
					if (percent && !thoundsMark)
					{
						number *= 100;
						decimalPlaces = Math.Max(decimalPlaces - 2, 0);
					}
					if (percent)
					{
						if (thoundsMark)
						{
							number *= 1000;
							decimalPlaces = Math.Max(decimalPlaces - 3, 0);
						}
					}
					
					// Math.Round rounds midpoints to even by default, so 2.5 with no decimals
					// gives 2.
					number = trimDouble(number, decimalPlaces);
					
					if (!ChineseNumber)
					{
						// ThoundsMark also turns on digit grouping here, per mille mode included.
						// Example: -1500 with two decimals gives (1500.00) with BracketNegative,
						// otherwise -1500.00.
						result = formatNumberString(number, decimalPlaces, ThoundsMark);
						if (percent && !thoundsMark)
							result += "%";
						if (percent)
						{
							if (thoundsMark)
								result += "‰";
						}
						if (negatived)
						{
							if (BracketNegative)
								result = "(" + result + ")";
							else
								result = "-" + result;
						}
					}
					else
					{
						
						if (percent && !thoundsMark)
						{
							// The Chinese path divides the scale back out before handing the value
							// to ChineseDouble, and passes the reduced decimal count.
							var dbl = new com.miletra.text.chinese.ChineseDouble(number / 100);
							result = dbl.getPercentForm(decimalPlaces, true, BigChineseChar);
						}
						if (percent)
						{
							if (thoundsMark)
							{
								var dbl = new com.miletra.text.chinese.ChineseDouble(number / 1000);
								result = dbl.getPermillageForm(decimalPlaces, true, BigChineseChar);
							}
						}
						if (!percent)
						{
							var dbl = new com.miletra.text.chinese.ChineseDouble(number);
							if (!thoundsMark)
							{
								result = dbl.chineseValue(decimalPlaces, false, BigChineseChar);
							}
							else
							{
								result = dbl.chineseValue(decimalPlaces, true, BigChineseChar);
							}
						}
						if (negatived)
						{
							result = "（负）" + result;
						}
					}
				}
				return result;
			}
			else
			{
				throw new System.ArgumentException("不能解析指向null的字符串为数字！");
			}
		}

		
		/// <summary>
		/// Edit text is reformatted with Decimal places and never grouped.
		/// </summary>
		public virtual string parseEditText(string editText)
		{
			double number = double.Parse(editText);
			return formatNumberString(number, Decimal, false);
		}

		public virtual string parseShowText(string showText)
		{
			string newStr = "";
			if (!ChineseNumber)
			{
				newStr = showText;
			}
			else
			{
				try
				{
					newStr = com.miletra.text.chinese.ChineseDouble.valueOf(showText);
				}
				catch (System.Exception)
				{
					throw new System.ArgumentException("中文数值有错误，解析失败");
				}
			}
			// double.Parse with default styles accepts the current culture's grouping separators
			// and surrounding white space; the result is reformatted with the cell's Decimal and
			// grouping setting.
			double number = double.Parse(newStr);
			return formatNumberString(number, Decimal, ThoundsMark);
		}

        public int Decimal
        {
            get { return cellDataProperty.DataFlag; }
            set
            {
                // Negative values are clamped to 0, and values above 15 throw.
                if (value <= 15)
                {
                    if (value < 0) value = 0;
                    cellDataProperty.DataFlag = (byte) value;
                }
                else
                {
                    throw new System.ArgumentException("错误设置了数字的小数位数，应该在0-15之间！");
                }
            }
        }
		
		public int Precision
		{
			get => cellDataProperty.DataProperty & 31;
		    set
			{
				// The low five bits of DataProperty hold the precision, so 32 passes the check but
				// is stored as 32 & 31, which is 0.
				if (value >= 0 && value <= 32)
				{
					int v = value & 31;
					cellDataProperty.DataProperty = (short) ((cellDataProperty.DataProperty & ~ 31) | v);
				}
				else
				{
					throw new System.ArgumentException("错误设置了数字的精度，应该在0-32之间！");
				}
			}
		}

        public bool ThoundsMark
        {
			// Bit 15 is the sign bit of the short DataProperty; the matching setter is the
			// separate ThoundsMarks property, whose cast stores the bit as a negative short.
			get => !((cellDataProperty.DataProperty & 32768) == 0);
		}

        public bool ThoundsMarks
        {
			set
			{
				if (value)
				{
					cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty | 32768);
				}
				else
				{
					cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty & ~ 32768);
				}
			}
		}

        public bool BracketNegative
        {
			get => !((cellDataProperty.DataProperty & 16384) == 0);
		    set
			{
				if (value)
				{
					cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty | 16384);
				}
				else
				{
					cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty & ~ 16384);
				}
			}
		}

        public bool WarningNegative
        {
			get => !((cellDataProperty.DataProperty & 8192) == 0);
		    set
			{
				if (value)
				{
					cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty | 8192);
				}
				else
				{
					cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty & ~ 8192);
				}
			}
		}

        public bool ChineseNumber
        {
			get => !((cellDataProperty.DataProperty & 4096) == 0);
		    set
			{
				if (value)
				{
					cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty | 4096);
				}
				else
				{
					cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty & ~ 4096);
				}
			}
		}

        public bool BigChineseChar
        {
			get => !((cellDataProperty.DataProperty & 2048) == 0);
		    set
			{
				if (value)
				{
					cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty | 2048);
				}
				else
				{
					cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty & ~ 2048);
				}
			}
		}

        public bool IsPercent
        {
			// Bit 1024 means percent only for Number cells, since CurrencyCellProperty reuses it
			// for its currency box; the setter ignores other data types.
			get => cellDataProperty.DataType == CellDataTypes.Number && ((cellDataProperty.DataProperty & 1024) != 0);
		    set
			{
				if (cellDataProperty.DataType == CellDataTypes.Number)
				{
					if (value)
					{
						cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty | 1024);
					}
					else
					{
						cellDataProperty.DataProperty = (short) (cellDataProperty.DataProperty & ~ 1024);
					}
				}
			}
		}

        private static double trimDouble(double source, int frcLength)
		{
			if (frcLength < 0)
				frcLength = 0;
			return System.Math.Round(source, frcLength);
		}
		
		/// <summary>
		/// Minimum and maximum fraction digits are set to the same count so the formatter is asked
		/// for exactly that many decimals; grouping is on only when thoundsMark is true.
		/// </summary>
		private static string formatNumberString(double number, int decimals, bool thoundsMark)
		{
			var df = new SupportClass.TextNumberFormat {GroupingUsed = false};
			if (thoundsMark)
			{
				df.GroupingUsed = true;
			}
			if (decimals >= 0)
			{
				df.setMaximumFractionDigits(decimals);
				df.setMinimumFractionDigits(decimals);
			}
			return df.FormatDouble(number);
		}
	}
}
