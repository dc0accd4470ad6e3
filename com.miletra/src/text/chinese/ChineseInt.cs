/*
 * Holds an integer as decimal text and converts between that form and Chinese numerals. The string
 * constructor keeps decimal text as it is and otherwise calls valueOf, which reads either classic
 * text with digit units or a plain run of digit characters, with an optional (负) prefix; any
 * failure there gives the value 0. parseToChinese goes the other way: it splits the digits into
 * groups of four from the right and writes each group with smallIntToChineseString and a unit
 * built by getUnit. Equality and hashing use the stored text.
 */
using System;
using System.Text;
using System.Collections;


namespace com.miletra.text.chinese
{
	/// <summary>
	/// 与数字相关的操作类
	/// </summary>
	[Serializable]
	public class ChineseInt:ICloneable
	{
		/// <summary>
		/// Decimal text, possibly with a leading minus; equality compares this text, so 007 and 7
		/// are different values.
		/// </summary>
		private String intValue;


		/// <summary>
		/// 构造器
		/// </summary>
		public ChineseInt()
		{
			intValue = "0";
		}

		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="value">长整数</param>
		public ChineseInt(long value)
		{
			intValue = Convert.ToString(value);
		}
		/// <summary>
		/// 构造器
		/// </summary>
		/// <param name="value">阿拉伯数字字符串或者汉语数字字符串</param>
		public ChineseInt(String value)
		{
			if (isIntString(value))
			{
				intValue = value;
			}
			else
			{
				try
				{
					// Any exception from valueOf leaves the value 0 instead of propagating.
					intValue = ChineseInt.valueOf(value);
				}
				catch (System.Exception)
				{
					intValue = "0";
				}
			}
		}


		/// <summary>
		/// Clone实现
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Copies the stored text exactly, so the clone equals the original even for text such
			// as 007.
			return new ChineseInt(this.intValue);
		}


		/**
		 * 获取整数值
		 */
		public long longValue()
		{
			// Throws when the text is beyond the range of long.
			return Int64.Parse(intValue);
		}


		/// <summary>
		/// 将该字符串转换成汉语数字字符串
		/// </summary>
		/// <param name="showUnit">显示单位</param>
		/// <param name="useBigChar">使用大写中文</param>
		/// <returns></returns>
		public String chineseValue(bool showUnit, bool useBigChar)
		{
			return ChineseInt.parseToChinese(intValue, showUnit, useBigChar);
		}


		/**
		 * 解析字符串中的汉语数字
		 * @param value 含有汉语数字的字符串
		 * @return 仅含数字的字符串（例如：-1234）
		 * @throws NotValidChineseNumberException
		 */
		public static String valueOf(String value)
		{
			bool isNegative = false;

			//去除掉字符串中的空格
			StringSplitor splitor = new StringSplitor(value, INVALID_CHARS);

			char c = splitor.NextValidChar;
			// Both ASCII and full-width parentheses are accepted around 负, matching the (负) prefix
			// that parseToChinese writes.
			if (c == '(' || c == '（')
			{
				c = splitor.NextValidChar;
				if (c == '负')
				{
					c = splitor.NextValidChar;
					if (c == ')' || c == '）')
					{
						isNegative = true;
					}
					else
					{
						throw new NotValidChineseNumberException("字符'负'后面的字符无效，必须是')'！");
					}
				}
				else
				{
					throw new NotValidChineseNumberException("字符'('后面的字符无效，必须是'负'！");
				}
			}

			if (!isNegative)
			{
				// Without a prefix, the first character is read again as the start of the number.
				splitor.rollBack();
			}

			bool hasChineseDigitUnit = false;
			c = splitor.NextValidChar;
			// The second character decides the style: a digit followed by a unit, as in 三百, is
			// parsed as classic text; otherwise, as in 一二三, each digit is read on its own.
			if (ChineseDigit.isValidChineseDigit(c))
			{
				c = splitor.NextValidChar;
				if (ChineseDigitUnit.isValidChineseDigitUnit(Convert.ToString(c)))
				{
					hasChineseDigitUnit = true;
				}

				// Both look-ahead characters are stepped back so that the loops below start at the
				// first digit.
				splitor.rollBack();
				splitor.rollBack();

				long result = 0;
				if (hasChineseDigitUnit)
				{
					//classic style
					int ldata = 0;
					long high = 0, highUnit = 0;
					while (splitor.hasValidChar())
					{
						c = splitor.NextValidChar;
						if (ChineseDigit.isValidChineseDigit(c))
						{
							try
							{
								ldata = ChineseDigit.valueOf(c);
							}
							catch (NotValidChineseDigitException)
							{
								throw new NotValidChineseNumberException("存在非法字符\"" + c + "\"！");
							}
							// A digit is held in ldata until a unit scales it, and only a digit in
							// the last place is added bare; for 一百零五 that gives 100 and then 5,
							// with 零 overwritten by 五.
							if (!splitor.hasValidChar())
							{
								result += ldata;
							}
						}
						else if (ChineseDigitUnit.isValidChineseDigitUnit(Convert.ToString(c)))
						{
							// A large unit scales everything read since the last larger unit, e.g. "三百万" gives (300) *
							// 10000 = 3000000.
							if (ChineseDigitUnit.isLargeUnit(c))
							{
								result += ldata;
								ldata = 0;
								try
								{
									long unitValue = Int64.Parse(ChineseDigitUnit.valueOf(Convert.ToString(c)));
									// A unit at least as large as the previous large unit scales
									// the whole total, while a smaller one scales only what came
									// after it. Taking 亿 as 100000000, 三亿五千万 gives 300000000, then
									// 300005000, then 300000000 + 5000 * 10000 = 350000000.
									if (unitValue >= highUnit)
									{
										result *= unitValue;
									}
									else
									{
										result = high + (result - high) * unitValue;
									}
									high = result;
									highUnit = unitValue;
								}
								catch (NotValidChineseDigitUnitException)
								{
									throw new NotValidChineseNumberException("存在非法字符\"" + c + "\"！");
								}
							}
							else
							{
								try
								{
									// A small unit multiplies only the held digit before adding
									// it, so 五千 adds 5000.
									result += (ldata * Int64.Parse(ChineseDigitUnit.valueOf(Convert.ToString(c))));
								}
								catch (NotValidChineseDigitUnitException)
								{
									throw new NotValidChineseNumberException("存在非法字符\"" + c + "\"！");
								}
								ldata = 0;
							}
						}
						else
						{
							throw new NotValidChineseNumberException("存在非法的字符\"" + c + "\"！");
						}
					}
				}
				else
				{
					//money style
					StringBuilder Buffer = new StringBuilder();
					// In this style any character that is not a digit is passed over, so 一二三
					// becomes 123.
					while (splitor.hasValidChar())
					{
						c = splitor.NextValidChar;
						if (ChineseDigit.isValidChineseDigit(c))
						{
							try
							{
								Buffer.Append(ChineseDigit.valueOf(c));
							}
							catch (NotValidChineseDigitException)
							{
								throw new NotValidChineseNumberException("存在非法字符\"" + c + "\"！");
							}
						}
					}
					// A digit run beyond the range of long makes Int64.Parse throw.
					result = Int64.Parse(Buffer.ToString());
				}
				if (isNegative)
				{
					result = -result;
				}
				return Convert.ToString(result);
			}
			else
			{
				throw new NotValidChineseNumberException("开头的字符\"" + c + "\"不是数字！");
			}
		}


		/// <summary>
		/// 将阿拉伯数字字符串解析成汉语数字字符串
		/// </summary>
		/// <param name="value">要解析的值</param>
		/// <param name="showUnit">是否显示单位</param>
		///  <param name="useBigChar">是否使用大写中文</param>
		/// <returns></returns>
		public static String parseToChinese(String value, bool showUnit, bool useBigChar)
		{
			// Accepts decimal text only; Chinese text here throws ArgumentException.
			if (value != null && !value.Equals("") && isIntString(value))
			{
				bool isNegative = false;
				if (value.StartsWith("-"))
				{
					isNegative = true;
					value = value.Substring(1);
				}
				ArrayList digits = new ArrayList();

				int i, eachDigit;
				for (i = 0; i < value.Length; i++)
				{
					// Only the characters 0 to 9 become digits; anything else in the text is
					// skipped.
					eachDigit = value[i] - '0';
					if (eachDigit >= 0 && eachDigit <= 9)
					{
						digits.Add(eachDigit);
					}
				}
				StringBuilder ChineseBuffer = new StringBuilder();
				if (!showUnit)
				{
					// Without units each digit maps to one character, so 105 becomes three
					// characters with a zero in the middle.
					for (int j = 0; j < digits.Count; j++)
					{
						int ldata = (int) digits[j];
						ChineseBuffer.Append(ChineseDigit.toChineseChar(ldata, useBigChar));
					}
				}
				else
				{
					int n = digits.Count;

					int smallInt = 0;

					int u = 0;

					// n counts the digits left from the current group upward; because the loop
					// runs while n >= 0, one extra group may be read, and it is skipped because it
					// is zero.
					while (n >= 0)
					{
						smallInt = getSmallInt(digits, u);

						if (smallInt != 0)
						{
							// Groups are built from the lowest up and inserted at the front;
							// getUnit(u*4) gives 1, 10000 and 100000000 for groups 0, 1 and 2.
							ChineseBuffer.Insert(0, (smallIntToChineseString(smallInt, useBigChar) + ChineseDigitUnit.toChineseUnit(getUnit(u*4), useBigChar)));
						}
						// A group below 1000 that has higher digits reads a zero first. For 10050,
						// the low group 50 gets a zero in front and group 1 then adds one
						// ten-thousand. For 100000001, the zero middle group is skipped and only
						// one zero appears.
						if (smallInt < 1000 && smallInt > 0 && n - 4 >= 0)
						{
							ChineseBuffer.Insert(0, ChineseDigit.toChineseChar(0, useBigChar));
						}
						n = n - 4;
						u++;
					}
					// An input of 0 or -0 leaves no groups, so a single zero character is written.
					if (ChineseBuffer.Length == 0)
					{
						ChineseBuffer.Append(ChineseDigit.toChineseChar(0, useBigChar));
					}
				}
				if (isNegative)
				{
					// The same (负) prefix that valueOf accepts, so the text can be read back.
					ChineseBuffer.Insert(0, "(负)");
				}
				return ChineseBuffer.ToString();
			}
			else
			{
				throw new System.ArgumentException("字符串\"" + value + "\"不是合法的阿拉伯数字字符串！");
			}
		}

		/**
		 * 按第i组从ArrayList得到对应的int,含四个元素
		 * @param digits ArrayList
		 * @param i 组号
		 * @return digit of int value
		 */
		private static int getSmallInt(ArrayList digits, int i)
		{
			int value = 0;
			// Group i counts from the right: k starts at the ones digit of the group and j is its
			// power of ten, so for the digits 1 2 3 4 5, group 0 is 2345 and group 1 is 1.
			for (int j = 0, k = digits.Count - i*4 - 1; j < 4 && k >= 0; k--, j++)
			{
				int eachDigit = (int) digits[k];
				value = (int) (value + eachDigit*Math.Pow(10, j));
			}

			return value;
		}


		/**
		 * 将小于10000的int值转化为字符串
		 * @param value int大小要在0-9999之间
		 * @return String
		 */
		private static String smallIntToChineseString(int value, bool useBigChar)
		{
			if (value >= 0 && value < 10000)
			{
				int[] digits = new int[4];
				int i = 3;
				// Fills the array from the right and leaves the leading places at zero, so 105
				// becomes 0,1,0,5.
				while (value != 0)
				{
					digits[i] = value%10;
					value = value/10;
					i--;
				}

				StringBuilder buf = new StringBuilder();

				bool beginning = true; //开始时的"0"不读
				bool prezero = false;
				for (int j = 0; j < digits.Length; j++)
				{
					if (digits[j] != 0)
					{
						// getUnit(3 - j) gives 1000, 100, 10 or 1 for the thousands through ones
						// place.
						buf.Append(ChineseDigit.toChineseChar(digits[j], useBigChar) + ChineseDigitUnit.toChineseUnit(getUnit(3 - j), useBigChar));
						beginning = false;
						prezero = false;
					}
					else if (!beginning)
					{
						// Inside the number a zero is written once per run and only if a nonzero
						// digit follows, so 1005 reads 一千零五 and 1500 reads 一千五百 with no zero.
						bool next_is_zero = true;
						for (int k = j + 1; k < 4; k++)
						{
							if (digits[k] != 0)
							{
								next_is_zero = false;
								break;
							}
						}
						if (!next_is_zero && !prezero)
						{
							buf.Append(ChineseDigit.toChineseChar(0, useBigChar));
							prezero = true;
						}
					}
				}
				return buf.ToString();
			}
			else
			{
				throw new System.ArgumentException("只能解析0-9999的整数");
			}
		}


		/// <summary>
		/// 判断输入字符串是否仅表示阿拉伯数字
		/// </summary>
		/// <param name="value">输入字符串</param>
		/// <returns>若为数字串，返回true否则返回false</returns>
		public static bool isIntString(String value)
		{
			// One leading minus is removed before the rest is checked by
			// ChineseDigitUnit.isDigitString.
			if (value.StartsWith("-"))
			{
				value = value.Substring(1);
			}
			return ChineseDigitUnit.isDigitString(value);
		}


		/// <summary>
		/// 得到unit
		/// </summary>
		/// <param name="i"></param>
		private static String getUnit(int i)
		{
			// Builds 1 followed by i zeros, so getUnit(4) is 10000; this is the form passed to
			// ChineseDigitUnit.toChineseUnit.
			StringBuilder unit = new StringBuilder("1");

			for (int j = 0; j < i; j++)
			{
				unit.Append("0");
			}

			return(unit.ToString());
		}

		/// <summary>
		/// 判断两个ChineseInt是否相同
		/// </summary>
		/// <param name="o">要比较的对象</param>
		/// <returns>相同返回true,否则false</returns>
		public override bool Equals(object o)
		{
			if (o == this)
				return true;
			if (! (o is ChineseInt))
				return false;
			ChineseInt v = (ChineseInt) o;

			return intValue.Equals(v.intValue);
		}

		/// <summary>
		/// 查找对象的散列值
		/// </summary>
		/// <returns>对象的散列值</returns>
		public override int GetHashCode()
		{
			int result = 0;

			if (intValue != null)
				result ^= intValue.GetHashCode();

			return result;
		}

		/// <summary>
		/// 查找对象的字符串形式
		/// </summary>
		/// <returns>对象的字符串形式</returns>
		public override string ToString()
		{
			// Uses units and the ordinary characters, not the big written forms.
			return chineseValue(true, false);
		}

		/// <summary>
		/// Ordinary and full-width spaces, which valueOf steps over.
		/// </summary>
		static readonly Char[] INVALID_CHARS = new Char[2] {' ', '　'};
	}

}
