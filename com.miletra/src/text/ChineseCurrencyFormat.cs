/*
 * Spells a non-negative decimal number string as Chinese capital-digit currency text in 元, 角 and
 * 分. The string overload of format splits the integer digits into four-digit groups counted from
 * the right and spells each group with convertSimple. It then joins the groups with the 万, 亿 and 兆
 * level characters, putting 零 where zeros sit between them, and spells up to two decimal digits as
 * 角 and 分. convertSimple reports through the startZero field whether its group began with zeros,
 * so format must read that field right after each call. The double and long overloads wrap the
 * spelled text in the optional prefix and suffix.
 */
using System;
using System.Linq;
using System.Text;

namespace com.miletra.text
{
    //
    // Summary:
    //     货币中文显示格式
    [Serializable]
    public class ChineseCurrencyFormat : SupportClass.TextNumberFormat
    {

        /// <summary>
        /// Index 0 closes the integer part, index 1 follows the first decimal digit and index 2 the
        /// second.
        /// </summary>
        private static readonly char[] moneyUnits = { '元', '角', '分' };

      
        private static readonly char[] numberChars = { '零', '壹', '贰', '叁', '肆', '伍', '陆', '柒', '捌', '玖' };

       
        /// <summary>
        /// Group level characters: index 0 follows the second group (digits 5 to 8 from the right)
        /// and also the fourth, index 1 the third group, index 2 the fifth.
        /// </summary>
        private static readonly char[] numberLevels = { '万', '亿', '兆' };

 
        /// <summary>
        /// Place units for positions 1 to 3 inside a four-digit group; convertSimple reads index
        /// unitIndex - 1.
        /// </summary>
        private static readonly char[] numberUnits = { '拾', '佰', '仟', '万' };

        /// <summary>
        /// Written before the spelled amount by the double and long overloads only; null writes
        /// nothing, and the suffix below works the same way after the amount.
        /// </summary>
        private String prefix;

        /// <summary>
        /// Set by each convertSimple call: true when the group's most significant digits were zeros
        /// or the whole group was zero; format copies it into startZeroArr before the next call
        /// overwrites it.
        /// </summary>
        private bool startZero;

        private String suffix;

        /// <summary>
        /// Digits per group, matching the four-place step between 万 and 亿.
        /// </summary>
        private const int level_number_count = 4;

        /// <summary>
        /// Five groups of four digits, the most that the 万, 亿, 万亿 and 兆 levels can name; a longer
        /// integer part produces an error message instead of an amount.
        /// </summary>
        private const int max_int_count = 20;

        private const string zero_money_str = "零元整";
        //
        // Summary:
        //     缺省构造方法
        public ChineseCurrencyFormat()
            : base()
        {
            prefix = null;
            suffix = null;
        }

        //
        // Summary:
        //     构造方法
        //
        // Parameters:
        //   prefix:
        //     自定义格式前缀字符串
        //
        //   suffix:
        //     自定义格式后缀字符串
        public ChineseCurrencyFormat(
        String prefix, String suffix)
        {
            this.prefix = prefix;
            this.suffix = suffix;
        }

        //
        // Summary:
        //     返回自定义格式前缀
        //
        // Returns:
        //     自定义格式前缀
        //
        // Parameters:
        //   value:
        //     自定义格式前缀
        public String Prefix
        {
            get { return prefix; }
            set { this.prefix = value; }
        }

        //
        // Summary:
        //     返回自定义格式后缀
        //
        // Returns:
        //     自定义格式后缀
        //
        // Parameters:
        //   value:
        //     自定义格式后缀
        public String Suffix
        {
            get { return suffix; }
            set { this.suffix = value; }
        }

        //
        // Summary:
        //     不支持解析货币中文格式，始终返回null
        //
        // Parameters:
        //   source:
        //     要解析的字符串
        //
        //   parsePosition:
        //     解析的开始位置
        //
        // Returns:
        //     null
        public System.ValueType parse(
        String source, ref int parsePosition)
        {
            // Parsing is not supported: parsePosition is left unchanged and the result is always
            // null.
            return null;
        }

        /// <summary>
        /// Spells one group of at most four digits, walking from the rightmost digit so that
        /// unitIndex is the place value (0 ones, 1 拾, 2 佰, 3 仟) and inserting each piece at the
        /// front. A run of zeros becomes one 零 only when non-zero digits lie on both sides;
        /// trailing zeros add nothing. Example "1010": '0' is skipped, '1' gives 壹拾, the next '0'
        /// marks a gap, and the last '1' adds 零 and 仟, giving 壹仟零壹拾. An all-zero group returns an
        /// empty string.
        /// </summary>
        private String convertSimple(String number)
        {
            StringBuilder sb = new StringBuilder();
            bool startClearZero = false;
            bool lastNotZero = false;
            int unitIndex = 0;
            for (int i = number.Length - 1; i >= 0; i--)
            {
                char ch = number[i];
                if (ch == '0')
                {
                    startClearZero = true;
                }
                else
                {
                    // Both flags are needed: zeros to the right of every non-zero digit are
                    // dropped, and only inner gaps get 零.
                    if (lastNotZero && startClearZero)
                    {
                        sb.Insert(0, numberChars[0]);
                    }
                    if (unitIndex > 0)
                    {
                        sb.Insert(0, numberUnits[unitIndex - 1]);
                    }
                    sb.Insert(0, numberChars[ch - '0']);
                    lastNotZero = true;
                    startClearZero = false;
                }
                unitIndex++;
            }
            // Zeros at the left end of the group leave this true: "0500" sets it, "5000" does not.
            // format uses it to put 零 between this group and the next higher one.
            this.startZero = startClearZero;
            return sb.ToString();
        }

        //
        // Summary:
        //     格式化中文显示格式
        //
        // Parameters:
        //   number:
        //     数值
        //
        //   toAppendTo:
        //     输出字符
        public void format(String number,

        StringBuilder toAppendTo)
        {
            // Null or empty input appends nothing.
            if (number == null || number.Length == 0)
            {
                return;
            }
            else if (number[0] == '-')
            {
                // The minus sign is dropped, so a negative amount is spelled as its absolute
                // value.
                number = number.Substring(1);
            }
            if (number.Equals("0"))
            {
                toAppendTo.Append(zero_money_str);
                return;
            }
            // intCount is the number of integer digits: the position of '.', or the whole length
            // when there is none. For "12.05" it is 2.
            int intCount = number.IndexOf('.');
            if (intCount < 0)
            {
                intCount = number.Length;
            }
            String intPart;
            // A lone leading zero, as in "0.5", means there is no integer text, so only the 角/分
            // part is written.
            if (intCount == 1 && number[0] == '0')
            {
                intPart = null;
            }
            else
            {
                if (intCount > max_int_count)
                {
                    toAppendTo.Append("数值过大，转化失败");
                    return;
                }
                // Ceiling of intCount / 4; for example, 9 integer digits give (9 + 3) / 4 = 3
                // groups. The result is zero only when the text starts with '.'.
                int levelCount = (intCount + level_number_count - 1) /
                         level_number_count;
                if (levelCount > 0)
                {
                    String[] sArr = new String[levelCount];
                    bool[] startZeroArr = new bool[levelCount];
                    for (int i = 0; i < levelCount; i++)
                    {
                        // Group i covers the digits ending 4 * i places left of the decimal point.
                        // For "123456789", group 0 is "6789", group 1 is "2345", and group 2 is
                        // clipped to "1".
                        int tailIndex = intCount - level_number_count * i;
                        int headIndex = tailIndex - level_number_count < 0 ? 0 : tailIndex - level_number_count;
                        String numberStr = convertSimple(number.Substring(headIndex, tailIndex - headIndex));
                        // An empty spelling marks an all-zero group as null, which the joining
                        // steps below treat as absent.
                        sArr[i] = "".Equals(numberStr) ? null : numberStr;
                        startZeroArr[i] = startZero;
                    }
                    // Groups are joined from the lowest upward by inserting at the front.
                    // intContinue records that some lower group has already been written, which is
                    // when a 零 may be needed between levels.
                    StringBuilder intSb = new StringBuilder();
                    bool intContinue = false;
                    if (sArr[0] != null)
                    {
                        intSb.Insert(0, sArr[0]);
                        intContinue = true;
                    }
                    if (levelCount >= 2)
                    {
                        if (sArr[1] != null)
                        {
                            // A 零 separates 万 from the lower group when that group started with
                            // zeros: "10500" gives 壹万零伍佰.
                            if (intContinue && startZeroArr[0])
                            {
                                intSb.Insert(0, numberChars[0]);
                            }
                            intSb.Insert(0, numberLevels[0]);
                            intSb.Insert(0, sArr[1]);
                            intContinue = true;
                        }
                        if (levelCount >= 3)
                        {
                            if (sArr[2] != null)
                            {
                                // Before 亿, a 零 is also needed when the whole 万 group is empty but
                                // something lower was written: "100000005" gives 壹亿零伍.
                                if (intContinue && sArr[1] == null)
                                {
                                    intSb.Insert(0, numberChars[0]);
                                }
                                else if (intContinue && sArr[1] != null && startZeroArr[1])
                                {
                                    intSb.Insert(0, numberChars[0]);
                                }
                                intSb.Insert(0, numberLevels[1]);
                                intSb.Insert(0, sArr[2]);
                                intContinue = true;
                            }
                            // The fourth group (digits 13 to 16) is written as a count of 万亿. When
                            // the 亿 group is empty, its 亿 is added here, so "1000000000000" gives
                            // 壹万亿.
                            if (levelCount >= 4 && sArr[3] != null)
                            {
                                if (sArr[2] == null)
                                {
                                    if (intContinue && sArr[1] == null)
                                    {
                                        intSb.Insert(0, numberChars[0]);
                                    }
                                }
                                if (sArr[2] == null)
                                {
                                    intSb.Insert(0, numberLevels[1]);
                                }
                                intSb.Insert(0, numberLevels[0]);
                                intSb.Insert(0, sArr[3]);
                                intContinue = true;
                            }
                            // The fifth group, digits 17 to 20, is written before 兆.
                            if (levelCount >= 5 && sArr[4] != null)
                            {
                                if (intContinue && sArr[4] == null && sArr[3] == null)
                                {
                                    intSb.Insert(0, numberChars[0]);
                                }
                                if (sArr[4] != null)
                                {
                                    intSb.Insert(0, numberLevels[2]);
                                    intSb.Insert(0, sArr[4]);
                                }
                            }
                        }
                    }
                    intPart = intSb.ToString();
                }
                else
                {
                    intPart = null;
                }
            }
            String deciPart;
            // There is no decimal text when the string has no '.' (intCount equals the length) or
            // when the '.' is its last character.
            if (intCount >= number.Length - 1)
            {
                deciPart = null;
            }
            else
            {
                char decimal_1 = number[intCount + 1];
                // A single decimal digit counts as tenths, so for "3.5" decimal_2 reads as '0'.
                // Digits after the second are ignored.
                char decimal_2 = number.Length - 1 < intCount + 2 ? '0'
                         : number[intCount + 2];
                if (decimal_1 == '0' && decimal_2 == '0')
                {
                    deciPart = null;
                }
                else
                {
                    StringBuilder deciSb = new StringBuilder();
                    // There are three shapes: 0X gives 零X分, X0 gives X角, and XY gives X角Y分. For
                    // example, "12.05" ends with 零伍分.
                    if (decimal_1 == '0')
                    {
                        deciSb.Append(numberChars[0]);
                        deciSb.Append(numberChars[decimal_2 - '0']);
                        deciSb.Append(moneyUnits[2]);
                    }
                    else if (decimal_2 == '0')
                    {
                        deciSb.Append(numberChars[decimal_1 - '0']);
                        deciSb.Append(moneyUnits[1]);
                    }
                    else
                    {
                        deciSb.Append(numberChars[decimal_1 - '0']);
                        deciSb.Append(moneyUnits[1]);
                        deciSb.Append(numberChars[decimal_2 - '0']);
                        deciSb.Append(moneyUnits[2]);
                    }
                    deciPart = deciSb.ToString();
                }
            }
            // If both parts are empty the result is 零元整. Decimals alone give text such as 伍角 with
            // no 元, integers alone end with 元整, and both together give text such as 壹拾贰元零伍分.
            if (intPart == null && deciPart == null)
            {
                toAppendTo.Append(zero_money_str);
            }
            else if (intPart == null)
            {
                toAppendTo.Append(deciPart);
            }
            else if (deciPart == null)
            {
                toAppendTo.Append(intPart + "元整");
            }
            else
            {
                toAppendTo.Append(intPart);
                toAppendTo.Append("元");
                toAppendTo.Append(deciPart);
            }
        }

        //
        // Summary:
        //     格式化中文显示格式
        //
        // Parameters:
        //   number:
        //     数值
        //
        //   toAppendTo:
        //     输出字符
        //
        //
        // Returns:
        //     输出字符
        public StringBuilder format(
            double number, StringBuilder toAppendTo)
        {
            if (prefix != null)
            {
                toAppendTo.Append(prefix);
            }
            // The "0.##" pattern rounds to at most two decimals, drops trailing zeros and uses '.'
            // whatever the culture. For example, 1234.567 becomes "1234.57", spelled 壹仟贰佰叁拾肆元伍角柒分.
            format(number.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture), toAppendTo);
            if (suffix != null)
            {
                toAppendTo.Append(suffix);
            }
            return toAppendTo;
        }

        //
        // Summary:
        //     格式化中文显示格式
        //
        // Parameters:
        //   number:
        //     数值
        //
        //   toAppendTo:
        //     输出字符
        //
        //
        // Returns:
        //     输出字符
        public StringBuilder format(long number, StringBuilder toAppendTo)
        {
            if (prefix != null)
            {
                toAppendTo.Append(prefix);
            }
            // A long has at most 19 digits, so it never reaches the 20-digit limit.
            format(Convert.ToString(number), toAppendTo);
            if (suffix != null)
            {
                toAppendTo.Append(suffix);
            }
            return toAppendTo;
        }
    }
}
