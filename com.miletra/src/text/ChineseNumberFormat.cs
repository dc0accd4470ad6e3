/*
 * Adapts the ChineseInt and ChineseDouble converters to number-format calls. parse takes the
 * fractional path when the text contains 点 or 分之 and the integer path otherwise. When conversion
 * throws one of the two handled exception types, parse writes the stack trace to standard error
 * and returns null, and the one-argument parse turns that null into a FormatException. The format
 * overloads pass useCapital, and for doubles decimal_Renamed, through to the converters, while
 * toChineseDigitUnit separately maps a magnitude to its unit word.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using com.miletra.text.chinese;

namespace com.miletra.text
{
    //
    // Summary:
    //     中文数字格式化类须遵循的规则
    [Serializable]
    public class ChineseNumberFormat : SupportClass.TextNumberFormat
    {
        // Summary:
        //     小数点后的长度
        private int decimal_Renamed;
        //
        // Summary:
        //     是否使用大写
        private bool useCapital;

        //
        // Summary:
        //     缺省构造方法
        public ChineseNumberFormat()
        {
            useCapital = false;
            // Two fraction digits, unless the three-argument constructor or the Decimal setter
            // sets another count.
            decimal_Renamed = 2;
        }

        //
        // Summary:
        //     构造方法
        //
        // Parameters:
        //   useCapital:
        //     是否使用大写
        public ChineseNumberFormat(bool useCapital)
        {
            this.useCapital = useCapital;
            decimal_Renamed = 2;
        }

        //
        // Summary:
        //     构造方法
        //
        // Parameters:
        //   useCapital:
        //     是否使用大写
        //
        //   decimal:
        //     小数点后的长度
        public ChineseNumberFormat(
            bool useCapital, int decimal_Renamed)
        {
            this.useCapital = useCapital;
            this.decimal_Renamed = decimal_Renamed;
        }
        //
        // Summary:
        //     返回是否使用中文大写
        //
        // Returns:
        //     true返回大写
        //
        // Parameters:
        //   value:
        //     是否使用中文大写
        public bool UseCapital
        {
            get { return useCapital; }
            set { this.useCapital = value; }
        }

        //
        // Summary:
        //     返回小数点后保留的长度
        //
        // Returns:
        //     小数点后保留的长度
        //
        // Parameters:
        //   value:
        //     小数点后保留的长度
        public int Decimal
        {
            get { return decimal_Renamed; }
            set
            {
                // There is no range check here; a negative value makes format keep every fraction
                // digit, since ChineseDouble.parseToChinese only trims or pads for lengths of zero
                // or more.
                this.decimal_Renamed = value;
            }
        }

        //
        // Summary:
        //     解析中文数字显示格式
        //
        // Parameters:
        //   source:
        //     要解析的字符串
        //
        // Returns:
        //     解析后的数值
        public System.ValueType parse(
                    String source)
        {
            // The one-element array only supplies a ref target; the two-argument parse never moves
            // it, so the error message always ends with 0.
            int[] dummy = { 0 };
            System.ValueType ret = parse(source, ref dummy[0]);
            if (ret == null)
            { // unparseable
                throw new System.FormatException(
                         "无法解析数值: \"" + source + "\"" + dummy[0]);
            }
            return ret;
        }

        //
        // Summary:
        //     解析中文数字显示格式
        //
        // Parameters:
        //   source:
        //     要解析的字符串
        //
        // Returns:
        //     解析后的数值，无法解析时返回null
        //
        // Parameters:
        //   parsePosition:
        //     解析decimal的开始位子
        public System.ValueType parse(
        String source, ref int parsePosition)
        {
            if (source == null)
            {
                return null;
            }
            // 点 marks a decimal point and 分之 a percent or permille form, both read by
            // ChineseDouble; everything else is read as an integer.
            if (source.IndexOf("点") != -1
                    || source.IndexOf("分之") != -1)
            {
                try
                {
                    // Only the two listed exception types are caught; others, such as a
                    // FormatException from Double.Parse, reach the caller.
                    return Double.Parse(
                            ChineseDouble.valueOf(source));
                }
                catch (NotValidChineseNumberException e)
                {
                    SupportClass.WriteStackTrace(e, Console.Error);
                    return null;
                }
                catch (NoValidCharException e)
                {
                    SupportClass.WriteStackTrace(e, Console.Error);
                    return null;
                }
            }
            else
            {
                try
                {
                    return Int64.Parse(ChineseInt.valueOf(source));
                }
                catch (NotValidChineseNumberException e)
                {
                    SupportClass.WriteStackTrace(e, Console.Error);
                    return null;
                }
                catch (NoValidCharException e)
                {
                    SupportClass.WriteStackTrace(e, Console.Error);
                    return null;
                }
            }
        }

        //
        // Summary:
        //     把数值格式化为中文数字
        //
        // Parameters:
        //   number:
        //     数值
        //
        //   toAppendTo:
        //     toAppendTo
        //
        //
        // Returns:
        //     输出数值
        public StringBuilder format(
            double number, StringBuilder toAppendTo)
        {
            // Plain positional text with '.' as separator; enough '#' places to cover the
            // smallest double so no exponent form appears.
            String str = ChineseDouble.parseToChinese(
                    number.ToString("0." + new String('#', 340), CultureInfo.InvariantCulture), decimal_Renamed, false, useCapital);
            // The fraction was cut or zero-padded to decimal_Renamed digits without rounding: with
            // 2, 3.149 keeps "14", and 3 gets "00".
            toAppendTo.Append(str);
            return toAppendTo;
        }

        //
        // Summary:
        //     把数值格式化为中文数字
        //
        // Parameters:
        //   number:
        //     数值
        //
        //   toAppendTo:
        //     toAppendTo
        //
        //
        // Returns:
        //     输出数值
        public StringBuilder format(
            long number, StringBuilder toAppendTo)
        {
            // Integer text goes through with showUnit false, the same setting the double overload
            // uses.
            String str = ChineseInt.parseToChinese(
                    number.ToString(), false, useCapital);
            toAppendTo.Append(str);
            return toAppendTo;
        }

        /// <summary>
        /// The index is the power of ten: 0 is empty, 4 is 万, 8 is 亿, 12 is 万亿 and 13 is 兆.
        /// </summary>
        private static String[] chDigitUnits = { "", "十", "百", "千", "万",
                    "十万", "百万", "千万", "亿", "十亿", "百亿", "千亿", "万亿", "兆" };

        //
        // Summary:
        //     得到对应的中文语义单位
        //
        // Returns:
        //     中文语义单位
        //
        // Parameters:
        //   unitValue:
        //     单位值
        public static String toChineseDigitUnit(double unitValue)
        {
            // Rounds to the nearest whole number first, so 99.6 counts as 100 and gives 百.
            return toChineseDigitUnit((long)(Math.Round(unitValue)));
        }

        //
        // Summary:
        //     得到对应的中文语义单位
        //
        // Returns:
        //     中文语义单位
        //
        // Parameters:
        //   unitValue:
        //     单位值
        public static String toChineseDigitUnit(
        long unitValue)
        {
            // power counts the digits after the first: 12345 leaves the loop with power 4 and
            // yields 万, while 1000000 yields 百万. Values below 10, negatives included, give the
            // empty string, and values with more than 14 digits give null.
            int power = 0;
            while (unitValue >= 10)
            {
                unitValue /= 10;
                power++;
            }
            if (power < chDigitUnits.Length)
            {
                return chDigitUnits[power];
            }
            return null;
        }
    }
}
