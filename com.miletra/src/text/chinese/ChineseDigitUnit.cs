/*
 * Represents a power of ten used as a Chinese numeral unit, stored as the text "1" followed by
 * zeros. An instance can come from a long, whose digit count picks the power, or from an Arabic
 * digit string, whose length alone picks it. It can also come from Chinese unit characters read by
 * valueOf, which adds up the exponents 十/拾 1, 百/佰 2, 千/仟 3, 万 4 and 亿 8. toChineseUnit goes back
 * from the digit string to unit characters, and valueOf keeps its last input and result in two
 * static fields, returning the stored result when called again with the same text.
 */
using System;
using System.Linq;
using System.Text;

namespace com.miletra.text.chinese
{
    //
    // Summary:
    //     表示中文的单位
    //
    // Remarks:
    //     比如对应阿拉伯数字0.01为“百分之一”中的“百”，对应阿拉伯数字10000中的“一”。
    [Serializable]
    public class ChineseDigitUnit : ICloneable
    {
        /// <summary>
        /// Capital forms of 十, 百 and 千; same index as SMALL_UNIT, with exponent index + 1.
        /// </summary>
        private static readonly char[] BIG_UNIT = { '拾', '佰', '仟' };
        /// <summary>
        /// 万 and 亿, with exponents 4 and 8.
        /// </summary>
        private static readonly char[] LARGE_UNIT = { '万', '亿' };
        private static readonly char[] SMALL_UNIT = { '十', '百', '千' };
        //
        // Summary:
        //     保存最近一次调用valueOf方法时传进来的单位
        //
        // Remarks:
        //     作用是提高性能
        private static String bufferedUnit = null;

        //
        // Summary:
        //     保存最近一次调用valueOf方法是返回的阿拉伯数字
        //
        // Remarks:
        //     作用是提高性能
        private static String bufferedPower = null;

        //
        // Summary:
        //     表示对阿拉伯数字10取多少次方
        private readonly String power;

        //
        // Summary:
        //     默认的构造方法，此时单位为1
        public ChineseDigitUnit()
        {
            power = "1";
        }

        //
        // Summary:
        //     构造方法
        //
        // Parameters:
        //   power:
        //     数值，取与其位数相同的10的幂作为单位
        public ChineseDigitUnit(long power)
        {
            // Only the digit count matters and the sign is ignored: 12345 divides down in four
            // steps and gives "10000", while 0 through 9 give "1".
            if (power < 0)
            {
                power = -power;
            }
            long value = 1;
            while (power >= 10)
            {
                power /= 10;
                value *= 10;
            }
            this.power = Convert.ToString(value);
        }

        //
        // Summary:
        //     构造方法
        //
        // Parameters:
        //   unit:
        //     中文单位
        public ChineseDigitUnit(String unit)
        {
            if (unit != null && !unit.Equals(""))
            {
                bool isDigitString = ChineseDigitUnit.isDigitString(unit);
                if (isDigitString)
                {
                    // Digit text is read by length only, so "567" becomes "100".
                    StringBuilder sb = new StringBuilder("1");
                    for (int i = 0; i < unit.Length - 1; i++)
                    {
                        sb.Append("0");
                    }
                    power = sb.ToString();
                }
                else
                {
                    try
                    {
                        // Chinese unit text such as "百万" becomes "1000000"; a character that is
                        // not a unit surfaces as ArgumentException.
                        power = valueOf(unit);
                    }
                    catch (NotValidChineseDigitUnitException)
                    {
                        throw new ArgumentException("单位\"" + unit
                                    + "\"既不是一个有效的阿拉伯数字，也不是有效的中文数字单位！");
                    }
                }
            }
            else
            {
                // Null and empty text are rejected.
                throw new ArgumentException("字符串为null或者空字符串！");
            }
        }

        //
        // Summary:
        //     创建并返回对象的副本
        //
        // Returns:
        //     此对象的副本
        public Object Clone()
        {
            // power is a digit string, so the string constructor rebuilds a unit of the same
            // length.
            return new ChineseDigitUnit(power);
        }

        //
        // Summary:
        //     以 long 类型返回该对象的数值
        //
        // Returns:
        //     该对象的数值
        public long longValue()
        {
            // Int64.Parse throws OverflowException once power reaches 20 characters, for example
            // for 万亿亿, which is 10^20.
            return Int64.Parse(power);
        }

        //
        // Summary:
        //     以大写中文字符串返回表示此对象的数值
        //
        // Returns:
        //     数值的大写中文字符串
        //
        // Parameters:
        //   useBigChar:
        //     是否使用大写
        public String chineseValue(bool useBigChar)
        {
            return toChineseUnit(power, useBigChar);
        }

        //
        // Summary:
        //     返回指定中文单位对应的阿拉伯数字
        //
        // Parameters:
        //   value:
        //     中文单位
        //
        // Returns:
        //     阿拉伯数字形式的单位
        public static String valueOf(String value)
        {
            // Repeating the last input skips the scan. A null value throws NullReferenceException
            // here.
            if (value.Equals(bufferedUnit))
            {
                return bufferedPower;
            }
            // Exponents add up, so units can be stacked: "百万" is 2 + 4 = 6 and "万亿" is 4 + 8 = 12.
            // An empty string gives exponent 0, which is "1".
            long power = 0;
            for (int i = 0; i < value.Length; i++)
            {
                char unitValue = value[i];
                int usedUnitIndex = -1;
                for (int j = 0; j < SMALL_UNIT.Length; j++)
                {
                    if (unitValue == SMALL_UNIT[j])
                    {
                        usedUnitIndex = j;
                        break;
                    }
                }
                if (usedUnitIndex != -1)
                {
                    power += usedUnitIndex + 1;
                    usedUnitIndex = -1;
                    continue;
                }
                for (int j = 0; j < BIG_UNIT.Length; j++)
                {
                    if (unitValue == BIG_UNIT[j])
                    {
                        usedUnitIndex = j;
                        break;
                    }
                }
                if (usedUnitIndex != -1)
                {
                    power += usedUnitIndex + 1;
                    usedUnitIndex = -1;
                    continue;
                }
                for (int j = 0; j < LARGE_UNIT.Length; j++)
                {
                    if (unitValue == LARGE_UNIT[j])
                    {
                        usedUnitIndex = j;
                        break;
                    }
                }
                if (usedUnitIndex != -1)
                {
                    power += 4 * (usedUnitIndex + 1);
                    usedUnitIndex = -1;
                    continue;
                }
                // Throwing here leaves the cache untouched, so it only holds units that scanned
                // without error.
                throw new NotValidChineseDigitUnitException(
                        "字符" + unitValue + "不是一个合法的中文数字单位！");
            }
            StringBuilder sb = new StringBuilder("1");
            for (int i = 0; i < power; i++)
            {
                sb.Append("0");
            }
            // Stored only after a successful scan; both fields are static, so every caller shares
            // the cache.
            bufferedUnit = value;
            bufferedPower = sb.ToString();
            return sb.ToString();
        }

        //
        // Summary:
        //     将阿拉伯数字指数值形式转换为小写或者大写的中文单位
        //
        // Returns:
        //     中文单位
        //
        // Parameters:
        //   power:
        //     阿拉伯数字形式的指数值
        //
        //   useBigChar:
        //     是否使用大写
        public static String toChineseUnit(
			String power, bool useBigChar)
        {
            if (isDigitString(power))
            {
                // The digit count is exponent + 1. 亿 (8 places) and 万 (4 places) are peeled off
                // first, and a remainder of 2 to 4 picks 十, 百 or 千. For example, "1000000" has
                // length 7: one 万 leaves 3, giving 百万. Length 13 gives 亿, then 万, leaving 1, which
                // is 万亿, and "1" gives the empty string.
                int powerValue = power.Length;

                StringBuilder sb = new StringBuilder();
                while (powerValue > 8)
                {
                    sb.Insert(0, LARGE_UNIT[1]);
                    powerValue -= 8;
                }
                while (powerValue > 4)
                {
                    sb.Insert(0, LARGE_UNIT[0]);
                    powerValue -= 4;
                }
                if (powerValue > 1)
                {
                    if (!useBigChar)
                    {
                        sb.Insert(0, SMALL_UNIT[powerValue - 2]);
                    }
                    else
                    {
                        sb.Insert(0, BIG_UNIT[powerValue - 2]);
                    }
                }
                return sb.ToString();
            }
            else
            {
                throw new ArgumentException("字符串\"" + power
                        + "\"不是一个阿拉伯数字字符串！");
            }
        }

        //
        // Summary:
        //     判断指定的字符串是否为一个阿拉伯数字
        //
        // Returns:
        //     如果是则返回true,否则返回false
        //
        // Parameters:
        //   value:
        //     指定的字符串
        public static bool isDigitString(String value)
        {
            // char.IsDigit accepts any Unicode decimal digit, not only ASCII, and an empty string
            // passes.
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (!char.IsDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        //
        // Summary:
        //     判断指定的字符串是否为一个有效的中文单位
        //
        // Returns:
        //     如果是则返回true,否则返回false
        //
        // Parameters:
        //   value:
        //     指定的字符串
        public static bool isValidChineseDigitUnit(
			String value)
        {
            try
            {
                // A successful check also refreshes the valueOf cache.
                valueOf(value);
                return true;
            }
            catch (NotValidChineseDigitUnitException)
            {
                return false;
            }
        }

        //
        // Summary:
        //     判断是否为财务里边的大写单位
        //
        // Returns:
        //     如果是则返回true，否则返回false
        //
        // Parameters:
        //   value:
        //     字符
        public static bool isLargeUnit(char value)
        {
            // Only 万 and 亿 count; 十, 百, 千 and their capital forms do not.
            for (int i = 0; i < LARGE_UNIT.Length; i++)
            {
                if (value == LARGE_UNIT[i])
                {
                    return true;
                }
            }
            return false;
        }

        public override bool Equals(Object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (!(obj is ChineseDigitUnit))
            {
                return false;
            }
            ChineseDigitUnit other = (ChineseDigitUnit)obj;
            // Units are equal when their digit strings match, which GetHashCode mirrors.
            return power.Equals(other.power);
        }

        public override int GetHashCode()
        {
            int result = 0;
            if (power != null)
            {
                result ^= power.GetHashCode();
            }
            return result;
        }

        public override string ToString()
        {
            // Lowercase unit characters, for example "百" for "100".
            return chineseValue(false);
        }
    }
}
