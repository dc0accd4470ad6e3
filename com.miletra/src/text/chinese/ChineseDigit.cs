using System;

namespace com.miletra.text.chinese
{
    /// <summary>
    /// 中文数字（零到九，小写与大写）与阿拉伯数字的对应
    /// </summary>
    public class ChineseDigit
    {
        /// <summary>Indexed by digit value.</summary>
        private static readonly char[] SMALL_DIGIT = { '零', '一', '二', '三', '四', '五', '六', '七', '八', '九' };
        private static readonly char[] BIG_DIGIT = { '零', '壹', '贰', '叁', '肆', '伍', '陆', '柒', '捌', '玖' };

        /// <summary>
        /// 判断字符是否为中文数字（小写、大写或〇）
        /// </summary>
        public static bool isValidChineseDigit(char value)
        {
            return indexOf(value) >= 0;
        }

        /// <summary>
        /// 中文数字对应的阿拉伯数字
        /// </summary>
        public static int valueOf(char value)
        {
            int digit = indexOf(value);
            if (digit < 0)
            {
                throw new NotValidChineseDigitException("字符'" + value + "'不是中文数字！");
            }
            return digit;
        }

        /// <summary>
        /// 0到9对应的中文数字
        /// </summary>
        public static char toChineseChar(int digit, bool useBigChar)
        {
            if (digit < 0 || digit > 9)
            {
                throw new ArgumentException("只能转换0-9的数字：" + digit);
            }
            return useBigChar ? BIG_DIGIT[digit] : SMALL_DIGIT[digit];
        }

        private static int indexOf(char value)
        {
            // '〇' is taken as zero, but toChineseChar never returns it; it gives '零' instead.
            if (value == '〇')
            {
                return 0;
            }
            int i = Array.IndexOf(SMALL_DIGIT, value);
            // The index in either table is the digit value. '零' is at index 0 of both tables.
            return i >= 0 ? i : Array.IndexOf(BIG_DIGIT, value);
        }
    }
}
