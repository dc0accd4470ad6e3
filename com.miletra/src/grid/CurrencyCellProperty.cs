/*
 * Extends number formatting with a currency unit. The unit index sits in the low four bits of the
 * cell's DataFormat, and the display style sits in bits 8 and 9 of DataProperty. getShowText lets
 * the base class format the number, then adds the unit's sign, code or title before or after it
 * with a space between. parseShowText strips that same affix and hands the rest to the base
 * parser. The three static tables are parallel, so one index picks the sign, code and title of the
 * same currency.
 */
using System;

namespace com.miletra.grid
{
	
	[Serializable()]
	public class CurrencyCellProperty:NumberCellProperty, com.miletra.grid.CurrencyCellPropertyIntf
	{
		/// <summary>
		/// Parallel tables of ten entries each; UnitIndex selects the same position in all three,
		/// and the UnitIndex setter only accepts 0 to 9, which matches their length.
		/// </summary>
		public static readonly string[] CURRENCY_UNIT_NAMES = new string[]{"", "CNY", "USD", "EUR", "JPY", "HKD", "GBP", "CHF", "SUR", "CAD"};
		public static readonly string[] CURRENCY_UNIT_SIGNS = new string[]{"", "￥", "＄", "EUR", "J.￥", "HK＄", "￡", "SF.", "Rbs.", "Can.＄"};
		public static readonly string[] CURRENCY_UNIT_TITLES = new string[]{"", "人民币元", "美元", "欧元", "日圆", "港元", "英镑", "瑞士法郎", "俄罗斯卢布", "加拿大元"};

        /// <summary>
        /// Wraps the cell in a new CellDataProperty so every flag read and write goes to that
        /// cell's format fields.
        /// </summary>
        public CurrencyCellProperty(GridCell cell) : this(new CellDataProperty(cell))
		{
		}
		
		public CurrencyCellProperty(CellDataPropertyIntf DataProperty):base(DataProperty)
		{
		}
		
		public string UnitString
		{
			get => CURRENCY_UNIT_SIGNS[UnitIndex];
		}
		
		public override string getShowText(string storeText)
		{
			string result = base.getShowText(storeText);
			
			int localUnit = UnitIndex;
			if (localUnit >= 0)
			{
				// Example: unit 2 with show type 2 turns a base result of 1,234.50 into 1,234.50
				// USD, while show type 0 gives ＄ 1,234.50.
				switch (UnitShowType)
				{
					
					case 0: 
						result = CURRENCY_UNIT_SIGNS[localUnit] + " " + result;
						break;
					
					case 1: 
						result = CURRENCY_UNIT_NAMES[localUnit] + " " + result;
						break;
					
					case 2: 
						result = result + " " + CURRENCY_UNIT_NAMES[localUnit];
						break;
					
					case 3: 
						result = CURRENCY_UNIT_TITLES[localUnit] + " " + result;
						break;
					}
			}
			return result;
		}
		
		public override string parseShowText(string showText)
		{
			string pureNumber = null;
			int localUnit = UnitIndex;
			int showType = UnitShowType;
			string localSplitChar = null;
			switch (showType)
			{
				
				case 0: 
					localSplitChar = CURRENCY_UNIT_SIGNS[localUnit];
					// The space that getShowText puts after a prefix stays in pureNumber;
					// double.Parse in the non-Chinese base path accepts that leading white space.
					if (showText.StartsWith(localSplitChar))
					{
						pureNumber = showText.Substring(localSplitChar.Length);
					}
					else
					{
						throw new System.ArgumentException("开头的货币符号和定义的货币符号不符！");
					}
					break;
				
				case 1: 
					localSplitChar = CURRENCY_UNIT_NAMES[localUnit];
					if (showText.StartsWith(localSplitChar))
					{
						pureNumber = showText.Substring(localSplitChar.Length);
					}
					else
					{
						throw new System.ArgumentException("开头的货币英文缩写和定义的货币符号不符！");
					}
					break;
				
				case 2: 
					localSplitChar = CURRENCY_UNIT_NAMES[localUnit];
					if (showText.EndsWith(localSplitChar))
					{
						pureNumber = showText.Substring(0, showText.Length - localSplitChar.Length);
					}
					else
					{
						throw new System.ArgumentException("尾部的货币英文缩写和定义的货币符号不符！");
					}
					break;
				
				case 3: 
					localSplitChar = CURRENCY_UNIT_TITLES[localUnit];
					if (showText.StartsWith(localSplitChar))
					{
						pureNumber = showText.Substring(localSplitChar.Length);
					}
					else
					{
						throw new System.ArgumentException("开头的货币名称和定义的货币符号不符！");
					}
					break;
				
				default: 
					pureNumber = showText;
					break;
				
			}

            return base.parseShowText(pureNumber);
		}

        public int UnitIndex
        {
            get
            {
                // Only the low four bits are the unit; the setter below writes the whole
                // DataFormat byte, so any higher bits are cleared when a unit is set.
                int i = cellDataProperty.DataFormat;
                return i & 0x0F;
            }
            set
            {
                if (value < 0 || value >= 10)
                {
                    throw new System.ArgumentException("货币符号被错误设置,只能在0-9之间!");
                }
                cellDataProperty.DataFormat = (byte)value;
            }
        }

        public int UnitShowType
        {
            get
            {
                // Bits 8 and 9 of DataProperty hold the show type: 0 is sign before, 1 is code
                // before, 2 is code after, 3 is title before.
                return (cellDataProperty.DataProperty & 0x00000300) >> 8;
            }
            set
            {
                if (value < 0 || value > 3)
                {
                    throw new System.ArgumentException("显示类型被错误设置,应该被设置到0-3之间!");
                }
                value = value & 3;
                // Clears the two bits, then ORs the new type in; for value 3 this sets 0x300 and
                // leaves every other flag as it was.
                cellDataProperty.DataProperty = (short)((cellDataProperty.DataProperty & ~0x00000300) | (value << 8));
            }
        }

        public string UnitTitle
        {
            get => CURRENCY_UNIT_TITLES[UnitIndex];
            set
            {
                int i = 0;
                bool notFound = false;
                // Exact, case-sensitive match against the titles; the flag turns true on a match,
                // and i is then the index handed to UnitIndex, whose setter checks the range
                // again.
                while (!notFound && i < CURRENCY_UNIT_TITLES.Length)
                {
                    if (value.Equals(CURRENCY_UNIT_TITLES[i]))
                    {
                        notFound = true;
                        break;
                    }
                    i++;
                }
                if (notFound)
                {
                    UnitIndex = i;
                    return;
                }
                throw new System.ArgumentException("没有这样的货币单位!");
            }
        }

        public bool ShowCurrencyBox
        {
			// Bit 1024 is shared with NumberCellProperty.IsPercent, and the data type check
			// decides which meaning applies, so the box flag reads false and cannot be set unless
			// the cell is of Currency type.
			get => cellDataProperty.DataType == CellDataTypes.Currency && ((cellDataProperty.DataProperty & 1024) != 0);
		    set
			{
				if (cellDataProperty.DataType == CellDataTypes.Currency)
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
	}
}
