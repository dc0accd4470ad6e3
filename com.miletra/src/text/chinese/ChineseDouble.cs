/*
 * Stores a number as plain Arabic decimal text and converts it to and from Chinese numerals.
 * valueOf reads an optional (负) sign and an optional 百分之 or 千分之 prefix, then splits the rest at 点
 * and hands each side to ChineseInt.valueOf. For percent or permille forms it then shifts the
 * decimal point left. parseToChinese goes the other way, splitting at '.', fitting the fraction to
 * frcLength and handing both sides to ChineseInt.parseToChinese. The percent and permille output
 * forms shift the point right first, and both point-moving helpers finish through removeExtraZero.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace com.miletra.text.chinese
{
    //
    // Summary:
    //     该类用来表示和中文数字形式的数值，比如“五万六千”
    [Serializable]
    public class ChineseDouble : ICloneable
    {

        /// <summary>
        /// ASCII and full-width spaces, passed to StringSplitor along with the input.
        /// </summary>
        private static readonly char[] INVALID_CHARS = { ' ', '　' };

        //
        // Summary:
        //     保存数值
        private readonly String dbValue;

        //
        // Summary:
        //     默认构造方法，数值为0
        public ChineseDouble()
        {
            dbValue = "0";
        }

        //
        // Summary:
        //     使用指定的阿拉伯数字创建一个ChineseDouble对象
        //
        // Parameters:
        //   value:
        //     指定的阿拉伯数字
        public ChineseDouble(double value)
        {
            // Up to 340 '#' places keep the text positional, with '.' as the separator whatever
            // the culture.
            dbValue = value.ToString("0." + new String('#', 340),
                            CultureInfo.InvariantCulture);
        }

        //
        // Summary:
        //     使用指定的阿拉伯数字字符串或中文数字创建一个ChineseDouble对象
        //
        // Parameters:
        //   value:
        //     阿拉伯数字字符串或中文数字形式的数值，无法解析时数值为0
        public ChineseDouble(String value)
        {
            // Arabic digit text is stored as given; anything else is read as Chinese, and any
            // exception from that yields 0.
            if (value != null && isDoubleString(value))
            {
                dbValue = value;
                return;
            }
            try
            {
                dbValue = valueOf(value);
            }
            catch (Exception)
            {
                dbValue = "0";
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
            return new ChineseDouble(dbValue);
        }

        //
        // Summary:
        //     以 double 类型返回该对象的数值
        //
        // Returns:
        //     此对象表示为 double 类型的数值
        public double doubleValue()
        {
            // Invariant culture, so the stored '.' parses in every locale.
            return Double.Parse(dbValue, CultureInfo.InvariantCulture);
        }

        //
        // Summary:
        //     以中文数字形式返回该对象的数值
        //
        // Returns:
        //     中文形式的数值
        //
        // Parameters:
        //   frcLength:
        //     根据frcLength的值把小数点后的小数修改为其长度为该值,如果frcLength的值为负则不使用该方式
        //
        //   showUnit:
        //     是否使用“十百千”等单位
        //
        //   useBigChar:
        //     是否使用大写字符形式
        public String chineseValue(
            int frcLength, bool showUnit, bool useBigChar)
        {
            return parseToChinese(dbValue, frcLength, showUnit, useBigChar);
        }

        //
        // Summary:
        //     解析指定的含有中文数字的字符串，可带“（负）”前缀及“百分之”“千分之”，小数点为“点”
        //
        // Returns:
        //     阿拉伯数字形式的数值
        //
        // Parameters:
        //   chineseNumber:
        //     指定的含有中文数字的字符串
        public static String valueOf(
            String chineseNumber)
        {
            // These are set when the text opens with (负), with 百分之/佰分之, or with 千分之/仟分之,
            // respectively.
            bool isFS = false;
            bool isBFZZ = false;
            bool isQFZZ = false;
            StringSplitor copy = new StringSplitor(chineseNumber,
                            INVALID_CHARS);
            char validChar = copy.NextValidChar;
            // Either ASCII or full-width parentheses may surround 负; any other character after the
            // opening one throws.
            if (validChar == '(' || validChar == '（')
            {
                validChar = copy.NextValidChar;
                if (validChar == '负')
                {
                    validChar = copy.NextValidChar;
                    if (validChar == ')' || validChar == '）')
                    {
                        isFS = true;
                    }
                    else
                    {
                        throw new NotValidChineseNumberException(
                         "字符'负'后面的字符无效，必须是')'这个字符！");
                    }
                }
                else
                {
                    throw new NotValidChineseNumberException(
                     "字符'('后面的字符无效，必须是'负'这个字符！");
                }
            }
            // Without a sign prefix, the character just read belongs to what follows, so the
            // reader is rolled back before probing for 百分之.
            if (!isFS)
            {
                copy.rollBack();
            }
            validChar = copy.NextValidChar;
            // 百 or 佰 must be followed by 分之, so a plain number beginning with 百 or 千 throws rather
            // than being read as a hundred or a thousand.
            if (validChar == '百' || validChar == '佰')
            {
                validChar = copy.NextValidChar;
                if (validChar == '分')
                {
                    validChar = copy.NextValidChar;
                    if (validChar == '之')
                    {
                        isBFZZ = true;
                    }
                    else
                    {
                        throw new NotValidChineseNumberException(
                        "字符'分'后面的字符无效，必须是'之'这个字符！");
                    }
                }
                else
                {
                    throw new NotValidChineseNumberException(
                        "字符'百'('佰')后面的字符无效，必须是'分'这个字符！");
                }
            }else if(validChar == '千' || validChar == '仟'){
                 validChar = copy.NextValidChar;
                if (validChar == '分')
                {
                    validChar = copy.NextValidChar;
                    if (validChar == '之')
                    {
                        isQFZZ = true;
                    }
                    else
                    {
                        throw new NotValidChineseNumberException(
                        "字符'分'后面的字符无效，必须是'之'这个字符！");
                    }
                }
                else
                {
                    throw new NotValidChineseNumberException(
                        "字符'千'('仟')后面的字符无效，必须是'分'这个字符！");
                }
            }
            if (!isBFZZ && !isQFZZ)
            {
                copy.rollBack();
            }
            StringBuilder sb = new StringBuilder();
            String chineseLeftPart = copy.Left;
            // Text before 点 is the integer part, and the text after it is passed whole to
            // ChineseInt.valueOf as the fraction digits. An empty integer side, as in 点五, becomes
            // 0.
            int dotPos = chineseLeftPart.IndexOf('点');
            if (dotPos != -1)
            {
                String point1 = chineseLeftPart.Substring(0, dotPos);
                String point2 = chineseLeftPart.Substring(
					dotPos + 1);
                if (point1.Equals(""))
                {
                    sb.Append("0");
                }
                else
                {
                    sb.Append(ChineseInt.valueOf(point1));
                }
                sb.Append(".");
                sb.Append(ChineseInt.valueOf(point2));
            }
            else
            {
                sb.Append(ChineseInt.valueOf(chineseLeftPart));
            }
            if (isBFZZ)
            {
                // Percent divides by 100 by moving the point two places left: "5" becomes "0.05"
                // and "20" becomes "0.2".
                sb = new StringBuilder(leftMoveDot(sb.ToString(), 2));
            }
            if (isQFZZ)
            {
                sb = new StringBuilder(leftMoveDot(sb.ToString(), 3));
            }
            if (isFS)
            {
                // The sign goes on last, after any shift.
                sb.Insert(0, "-");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Moves the decimal point count places left, adding a '.' when there is none and padding
        /// zeros on the left so at least one digit stays before the point. Trace of "5" with count
        /// 2: "5." has dotPos 1, so two zeros give "005."; removing the point and reinserting it at
        /// 1 gives "0.05".
        /// </summary>
        private static String leftMoveDot(String value,
			int count)
        {
            StringBuilder sb = new StringBuilder(value);
            int dotPos = value.IndexOf(".");
            if (dotPos == -1)
            {
                sb.Append(".");
                dotPos = sb.Length - 1;
            }
            if (count >= dotPos)
            {
                int appendCount = count + 1 - dotPos;
                for (int i = 0; i < appendCount; i++)
                {
                    sb.Insert(0, "0");
                    dotPos += 1;
                }
            }
            sb.Remove(dotPos, 1);
            sb.Insert(dotPos - count, ".");
            // removeExtraZero relies on the '.' that this method always inserts.
            removeExtraZero(sb);
            return sb.ToString();

        }

        //
        // Summary:
        //     把阿拉伯数字转化为中文数字
        //
        // Returns:
        //     中文数字形式的数值
        //
        // Parameters:
        //   value:
        //     阿拉伯数字形式的数值
        //
        //   frcLength:
        //     根据frcLength的值把小数点后的小数修改为其长度为该值,如果frcLength的值为负则不使用该方式
        //
        //   showUnit:
        //     是否用单位
        //
        //   useBigChar:
        //     是否使用大写
        public static String parseToChinese(
                    String value, int frcLength, bool showUnit, bool useBigChar)
        {
            // Only Arabic digit text, as judged by isDoubleString, is accepted; anything else
            // throws ArgumentException.
            if (isDoubleString(value))
            {
                bool isFS = false;
                if (value.StartsWith("-"))
                {
                    isFS = true;
                    value = value.Substring(1);
                }
                StringBuilder sb = new StringBuilder();
                int dotIndex = value.IndexOf('.');
                String left = null;
                String frc = null;
                if (dotIndex != -1)
                {
                    left = value.Substring(0, dotIndex);
                    frc = value.Substring(dotIndex + 1);
                }
                else
                {
                    left = value;
                    frc = "";
                }
                // A negative frcLength keeps the fraction as it is, zero drops the fraction and
                // its 点, and a positive value cuts or zero-pads it.
                if (frcLength >= 0)
                {
                    frc = getFrcPart(frc, frcLength);
                }
                // Only the integer side can use place units; the fraction is always spelled with
                // showUnit false.
                sb.Append(ChineseInt.parseToChinese(left, showUnit,
                                useBigChar));
                // An empty fraction, from a missing '.' or from frcLength 0, leaves out 点.
                if (!"".Equals(frc))
                {
                    sb.Append("点");
                    sb.Append(ChineseInt.parseToChinese(frc, false,
                                    useBigChar));
                }
                if (isFS)
                {
                    // The sign is written as a full-width (负) prefix, which valueOf reads back.
                    sb.Insert(0, "（负）");
                }
                return sb.ToString();
            }
            else
            {
                throw new ArgumentException("字符串\"" + value
                        + "\"不是一个阿拉伯数字字符串！");
            }
        }

        /// <summary>
        /// Truncates without rounding or pads with trailing zeros: "129" with 2 gives "12", and "5"
        /// with 3 gives "500".
        /// </summary>
        private static String getFrcPart(String frcPart,
			int frcLength)
        {
            int len = frcPart.Length;
            if (len >= frcLength)
            {
                return frcPart.Substring(0, frcLength);
            }
            else
            {
                StringBuilder sb = new StringBuilder(frcPart);
                for (int i = 0; i < frcLength - len; i++)
                {
                    sb.Append("0");
                }
                return sb.ToString();
            }
        }

        //
        // Summary:
        //     以百分数形式解析该对象的数值
        //
        // Returns:
        //     中文形式的百分数值
        //
        // Parameters:
        //   frcLength:
        //     根据frcLength的值把小数点后的小数修改为其长度为该值,如果frcLength的值为负则不使用该方式
        //
        //   showUnit:
        //     是否使用单位
        //
        //   useBigChar:
        //     是否使用大写字符形式
        public String getPercentForm(
			int frcLength, bool showUnit, bool useBigChar)
        {
            // The sign is moved outside so that the result reads (负) before 百分之.
            String value = dbValue;
            bool isFS = value.StartsWith("-");
            if (isFS)
            {
                value = value.Substring(1);
            }
            // toChineseUnit("100") gives 百 or 佰, so the text starts with 百分之 or 佰分之, followed by
            // the value times 100; for example, "0.05" becomes "5".
            String str = ChineseDigitUnit.toChineseUnit("100", useBigChar)
                        + "分之"
                        + parseToChinese(rightMoveDot(value, 2), frcLength,
                                        showUnit, useBigChar);
            if (isFS)
            {
                str = "（负）" + str;
            }
            return str;
        }

        //
        // Summary:
        //     以千分数形式解析该对象的数值
        //
        // Returns:
        //     中文形式的千分数值
        //
        // Parameters:
        //   frcLength:
        //     根据frcLength的值把小数点后的小数修改为其长度为该值,如果frcLength的值为负则不使用该方式
        //
        //   showUnit:
        //     是否使用单位
        //
        //   useBigChar:
        //     是否使用大写字符形式
        public String getPermillageForm(
			int frcLength, bool showUnit, bool useBigChar)
        {
            String value = dbValue;
            bool isFS = value.StartsWith("-");
            if (isFS)
            {
                value = value.Substring(1);
            }
            // Same as the percent form, with 千 or 仟 and a shift of three places: "0.125" becomes
            // "125".
            String str = ChineseDigitUnit.toChineseUnit("1000",
                        useBigChar)
                        + "分之"
                        + parseToChinese(rightMoveDot(value, 3), frcLength,
                                        showUnit, useBigChar);
            if (isFS)
            {
                str = "（负）" + str;
            }
            return str;
        }

        /// <summary>
        /// Moves the decimal point count places right, padding zeros on the right when the fraction
        /// is too short. Trace of "3" with count 2: "3." needs two zeros, "3.00" becomes "300.",
        /// and removeExtraZero drops the trailing point, leaving "300".
        /// </summary>
        private static String rightMoveDot(String value,
			int count)
        {
            StringBuilder sb = new StringBuilder(value);
            int dotPos = value.IndexOf(".");
            if (dotPos == -1)
            {
                sb.Append(".");
                dotPos = sb.Length - 1;
            }
            if (dotPos + count > sb.Length - 1)
            {
                int appendCount = dotPos + count + 1 - sb.Length;
                for (int i = 0; i < appendCount; i++)
                {
                    sb.Append("0");
                }
            }
            sb.Remove(dotPos, 1);
            sb.Insert(dotPos + count, ".");
            removeExtraZero(sb);
            return sb.ToString();

        }

        /// <summary>
        /// Expects a '.' in number, which leftMoveDot and rightMoveDot always supply. The first
        /// loop strips leading zeros while keeping one digit before the point, counting dotPos down
        /// with each removal so it keeps marking the point. The second loop strips trailing zeros
        /// and then the point itself if nothing follows it, but stops at the point so integer zeros
        /// survive. For example, "005.0" becomes "5".
        /// </summary>
        private static void removeExtraZero(StringBuilder number)
        {
            int dotPos = -1;
            for (int i = 0; i < number.Length; i++)
            {
                if (number[i] == '.')
                {
                    dotPos = i;
                    break;
                }
            }
            // i stays 0; the loop runs while more than one character precedes the point.
            for (int i = 0; i < dotPos - 1; dotPos--)
            {
                char c = number[0];
                if (c != '0')
                {
                    break;
                }
                number.Remove(0, 1);
            }
            for (int i = number.Length - 1; i >= dotPos; i--)
            {
                char c = number[i];
                if (c != '0' && c != '.')
                {
                    break;
                }
                number.Remove(number.Length - 1, 1);
            }

        }

        //
        // Summary:
        //     判定指定的字符串是否为阿拉伯数字形式的数值
        //
        // Returns:
        //     如果是则返回true,否则返回false
        //
        // Parameters:
        //   value:
        //     指定的字符串
        public static bool isDoubleString(String value)
        {
            // Splits at the first '.' and requires both sides to pass ChineseInt.isIntString.
            int dotIndex = value.IndexOf('.');
            if (dotIndex != -1)
            {
                String left = value.Substring(0, dotIndex);
                String right = value.Substring(dotIndex + 1);
                return ChineseInt.isIntString(left)
                            && ChineseInt.isIntString(right);
            }
            return ChineseInt.isIntString(value);
        }

        public override bool Equals(object o)
        {
            if (this == o)
            {
                return true;
            }
            if (!(o is ChineseDouble))
            {
                return false;
            }
            ChineseDouble other = (ChineseDouble)o;
            // Values compare as stored text, so "0.5" and "0.50" are not equal.
            return dbValue.Equals(other.dbValue);
        }

        public override int GetHashCode()
        {
            int result = 0;
            if (dbValue != null)
            {
                result ^= dbValue.GetHashCode();
            }
            return result;
        }

        public override string ToString()
        {
            // Shows every stored fraction digit, with place units and lowercase characters.
            return chineseValue(-1, true, false);
        }
    }
}
