/*
 * Static string utilities: null-or-empty tests, recognising and mapping boolean words,
 * fixed-position reads and writes of flags and fields inside a string, splitting on a separator or
 * on ';' and ',', trimming, null-tolerant comparisons, quoting, character-class checks and space
 * padding. Many methods handle null through isNull, which also treats the text "null" in any case
 * as empty, so null, "" and "NULL" often behave alike. writeBool/readBool and
 * writeString/readString work in pairs over the same string: writes pad it so that a later read at
 * the same position finds the value. Constants supply SQL keyword fragments and separators.
 */
namespace com.miletra.text {
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Text;
    /**
 * string 工具类.
 * 方便高效地maipulate string实例.
 * {@link  String}
 * @see
 */
    public class StringHelper
    {// {{{

        //操作符
        public const string space = " ";
        /// <summary>
        /// Empty string used as the emptiness comparand by isEmpty, isNull and notNull, and as the
        /// value of empty split fields.
        /// </summary>
        public const string nullStr = "";
        public const string returnstr = "\v";//换行
        public const string breakstr = "\b";//分页

        /// <summary>
        /// Keyword fragments carry their own surrounding spaces so they can be joined directly,
        /// e.g. select + "a" + from + "t" + where + "x" + equal + "1" gives "select a from t where
        /// x=1".
        /// </summary>
        public const string select = "select ";
        public const string from = " from ";
        public const string where = " where ";
        public const string create = "create table ";
        public const string alter = "alter table ";
        public const string update = "update ";
        public const string set_Renamed = " set ";
        public const string drop = "drop table ";
        public const string insert = "insert into ";
        public const string delete = "delete from ";
        public const string comma = ",";
        public const string semicolon = ";";
        public const char SPACE = ' ';


        /// <summary>
        /// Logical operators are padded on both sides so conditions can be concatenated without
        /// adding spacing.
        /// </summary>
        public const string and = " and ";
        public const string or = " or ";
        public const string not = " not ";

        //分隔符
        public const string bias = "\\";
        public const string equal = "=";
        public const string interrogation = "?";
        public const string leftParenthesis = "(";
        public const string rightParenthesis = ")";

        //私有构造函数
        private StringHelper() { } // 构造函数;

        /**
         * 是否为空, null也算空
         * @param str 需要判断的char.
         * @return 是否为空判断结果
         */
        public static bool isEmpty(String value)
        {
            // Only null and "" count as empty here; unlike isNull, the text "null" is not empty.
            return (value == null || value.Equals(nullStr));
        }

        /**
         * 是否为null 除了null还包含空字符串null对应的串
         * @param str 需要判断的char.
         * @return 是否为空判断结果
         */
        public static bool isNull(String value)
        {
            // The "null" text check is case-insensitive through ToUpper, so "null", "NULL" and
            // "Null" all report true, as do null and "".
            if (value == null || value.Equals(nullStr)|| value.ToUpper().Equals("null".ToUpper()))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断值是否是表示的是布尔值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool isBoolean(String value)
        {
            //boolean
            if (value.ToUpper().Equals("true".ToUpper()))
            {
                return true;
            }
            if (value.ToUpper().Equals("yes".ToUpper()))
            {
                return true;
            }
            //T,Y
            if (value.ToUpper().Equals("T".ToUpper()) ||
                value.ToUpper().Equals("Y".ToUpper()) ||
                value.ToUpper().Equals("1".ToUpper()) ||
                value.ToUpper().Equals("01".ToUpper()))
            {
                return true;
            }
            //chinese
            if (value.ToUpper().Equals("是".ToUpper()) ||
                value.ToUpper().Equals("对".ToUpper()) ||
                value.StartsWith("是"))
            {
                return true;
            }
            // Anything not matched above, such as "false", "no", "0" or "", is false. The Latin
            // spellings match case-insensitively, so "Yes" and "t" are true, and the Chinese check
            // also accepts any string that starts with the first literal.
            return false;
        }

        /// <summary>
        /// 取参数对应的布尔值字符，用于true表示，例如1或Y或T
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static String getTrueValue(String value) {
            // The input only picks the spelling family (true/false, yes/no, T/F, Y/N, 1/0, 01/00),
            // and the true member of that family is returned in fixed case, so "FALSE" gives
            // "true" and "no" gives "yes". Checks run in this order, and unrecognised input falls
            // through to "1".
            if (value.ToUpper().Equals("true".ToUpper()) ||
                value.ToUpper().Equals("false".ToUpper()))
            {
                return "true";
            }
            if (value.ToUpper().Equals("yes".ToUpper()) ||
                value.ToUpper().Equals("no".ToUpper()))
            {
                return "yes";
            }
            //T,Y
            if (value.ToUpper().Equals("T".ToUpper()) ||
                value.ToUpper().Equals("F".ToUpper()))
            {
                return "T";
            }
            if (value.ToUpper().Equals("Y".ToUpper()) ||
                value.ToUpper().Equals("N".ToUpper()))
            {
                return "Y";
            }
            //chinese
            if (value.ToUpper().Equals("是"))  //是
            {
                return "\u662F";
            }
            if (value.ToUpper().Equals("否"))  //否
            {
                return "\u662F";
            }
            // 1 0
            if (value.ToUpper().Equals("1".ToUpper()) ||
                value.ToUpper().Equals("0".ToUpper()))
            {
                return "1";
            }
            if (value.ToUpper().Equals("01".ToUpper()) ||
                value.ToUpper().Equals("00".ToUpper()))
            {
                return "01";
            }
            return "1";
        }

        /// <summary>
        /// 取参数对应的布尔值字符，用于false表示，例如0或N或F
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static String getFalseValue(String value){
            // Mirrors getTrueValue but returns the false member of the recognised family: "Y"
            // gives "N", "01" gives "00" and "True" gives "false". Unrecognised input falls
            // through to "0".
            if (value.ToUpper().Equals("true".ToUpper()) ||
                value.ToUpper().Equals("false".ToUpper()))
            {
                return "false";
            }
            if (value.ToUpper().Equals("yes".ToUpper()) ||
                value.ToUpper().Equals("no".ToUpper()))
            {
                return "no";
            }
            //T,Y
            if (value.ToUpper().Equals("T".ToUpper()) ||
                value.ToUpper().Equals("F".ToUpper()))
            {
                return "F";
            }
            if (value.ToUpper().Equals("Y".ToUpper()) ||
                value.ToUpper().Equals("N".ToUpper()))
            {
                return "N";
            }
            //chinese
            if (value.ToUpper().Equals("是"))  //是
            {
                return "\u5426";
            }
            if (value.ToUpper().Equals("否"))  //否
            {
                return "\u5426";
            }
            // 1 0
            if (value.ToUpper().Equals("1".ToUpper()) ||
                value.ToUpper().Equals("0".ToUpper()))
            {
                return "0";
            }
            if (value.ToUpper().Equals("01".ToUpper()) ||
                value.ToUpper().Equals("00".ToUpper()))
            {
                return "00";
            }
            return "0";
        }

        /**
         * 是否为不为空, null也算空,注意:返回相反的结果
         * @param str 需要判断的char.
         * @return 是否不为空的判断结果
         */
        public static bool notNull(String value)
        {
            // This is the negation of isEmpty, not of isNull: the text "null" counts as not null
            // here.
            if (value != null && !value.Equals(nullStr))
            {
                return true;
            }
            return false;
        }

        /**
         * bool值的读取
         * @param str 操作的字符串
         * @param index 读取的索引
         * @return bool值
         */
        public static bool readBool(String str, int index)
        {
            bool result = false;
            // Null input or an index that is negative or out of range reads as false. Only the
            // character '1' is true, so the '#' padding written by writeBool also reads as false.
            if ((str != null) && (str.Length > index) && index >= 0)
            {
                result = (str[index] == '1');
            }
            return result;
        }

        /**
         * bool值的写入
         * @param str 写操作的字符串
         * @param index 写索引
         * @param value 写值
         * @return 写入操作后的字符串
         */
        public static String writeBool(String str, int index, bool value)
        {
            System.Text.StringBuilder strTemp;
            if (str == null)
            {
                strTemp = new System.Text.StringBuilder();
            }
            else
            {
                strTemp = new System.Text.StringBuilder(str);
            }
            // A negative index returns the text unchanged, with null becoming "".
            if (index >= 0)
            {
                // Pads with '#' until the index exists: for "10" and index 4, j is 2 and three '#'
                // are appended to give "10###", so writing true yields "10##1".
                for (int i = 0, j = index - strTemp.Length; i <= j; ++i)
                {
                    strTemp.Append('#');
                }
                strTemp[index] = value ? '1' : '0';
            }
            return strTemp.ToString();
        }

        /**
         * 读取字符串子串
         * @param str 操作的字符串
         * @param beginIndex 读取的开始索引
         * @param length 要读取的子串的长度
         * @return 字符串子串读取操作结果字符串
         */
        public static String readString(String str, int beginIndex, int length)
        {
            // beginIndex + length can overflow to a negative end, which the end > beginIndex test
            // turns into null. A non-positive length, a null string or a start outside the string
            // also return null.
            int end = beginIndex + length;
            if ((str != null) && (str.Length > beginIndex) && (beginIndex >= 0) && (end > beginIndex))
            {
                // A read past the end is clamped: "abcdef" read from 4 for 5 gives end 9, clamped
                // to 6, returning "ef".
                end = (str.Length >= end) ? end : str.Length;
                return str.Substring(beginIndex, (end) - (beginIndex));
            }
            return null;
        }

        /**
         * 写入字符串子串
         * @param str 操作的字符串
         * @param beginIndex 要写入的位置索引
         * @param length 要写入的子串的长度
         * @param value 要写入的值
         * @return 字符串子串写入操作结果字符串
         */
        public static String writeString(String str, int beginIndex, int length, String value)
        {
            StringBuilder strTemp;
            if (str == null)
            {
                strTemp = new StringBuilder();
            }
            else
            {
                strTemp = new StringBuilder(str);
            }
            // A negative beginIndex returns the text unchanged, with null becoming "".
            if (beginIndex >= 0)
            {
                int i, j;
                // Pads with spaces so that the field from beginIndex for length characters exists:
                // for "ab", beginIndex 3 and length 4, i is 5, so five spaces are appended.
                for (i = beginIndex + length - strTemp.Length, j = 0; j < i; ++j)
                {
                    strTemp.Append(' ');
                }

                int valueLength = (value == null) ? 0 : value.Length;
                // The field is filled to exactly length characters: a shorter value is padded with
                // spaces and a longer one is truncated, so writing "xy" in that example gives "ab
                // xy  ".
                for (int m = 0; m < length; ++m)
                {
                    char strValue = (m < valueLength) ? value[m] : ' ';
                    strTemp[beginIndex + m] = (strValue);
                }
            }
            return strTemp.ToString();
        }

        /**
         * 将字符串转成String数组
         * @param str 要分割的字符串
         * @param split 分割符, 如 ","
         */
        public static String[] StringToStrArray(String str, String split)
        {
            String[] strArray = null;
            // Because isNull is used, null, "" and the text "null" in any case give a null result.
            // A separator that is null, empty or "null" returns the whole string as the only
            // element.
            if (isNull(str))
            {
                return strArray;
            }
            if (isNull(split))
            {
                strArray = new String[1];
                strArray[0] = str;
                return strArray;
            }
            IList list = new ArrayList();
            // 使用StringTokenizer进行分割
            SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(str, split);
            while (tokenizer.HasMoreTokens())
            {
                list.Add(tokenizer.NextToken());
            }
            // 若list.size()>0,则表示已经用分割符成功分割，将其放入strArray
            if (list.Count > 0)
            {
                strArray = new String[list.Count];
                for (int i = 0; i < strArray.Length; i++)
                {
                    strArray[i] = (String)list[i];
                }
            }
            else
            {
                // 如果list.size()=0，则表示未成功分割，说明字符串中没有参数值中的任一项
                strArray = new String[1];
                strArray[0] = str; // 分割失败，则将原字符串赋给strVector
                return strArray;
            }
            return strArray;
        }

        /**
        * 判断字符串按某方式分割的数组集合的内容是否每项相同但顺序不一样
        *
        * @param str1
        *            字符串
        * @param str2
        *            字符串
        * @return 布尔值
        */
        public static bool equalStringArray(String str1, String str2)
        {
            //不区分大小写
            bool matched = false;
            if (isNull(str1) && isNull(str2))
            {
                return true;
            }
            // Splits on ';' or ','; matching is case-sensitive and each matched slot of items2 is
            // overwritten with a marker so a duplicate cannot match twice.
            String[] items1 = StringToStrArray(str1);
            String[] items2 = StringToStrArray(str2);
            if (items1 == null && items2 == null)
            {
                return String.Equals(str1, str2);
            }
            // When exactly one side is null or "", the arrays cannot be compared, so the raw
            // strings decide, which then gives false because the other side is non-empty.
            if (items1 == null && items2 != null || items1 != null && items2 == null)
            {
                return String.Equals(str1, str2);
            }
            // Arrays with different item counts cannot be rearrangements of each other, so "a,b"
            // against "a,b,c" returns at once.
            if (items1.Length != items2.Length)
            {
                return false;
            }
            // Each item of items1 must find an unused equal item in items2. "a,b" therefore
            // matches "b,a", but "a,a" does not match "a,b": the first "a" uses up items2[0], and
            // the second finds only the marker and "b". The result is the match flag of the last
            // item checked.
            for (int i = 0; i < items1.Length; i++)
            {
                matched = false;
                for (int j = 0; j < items2.Length; j++)
                {
                    if (items1[i].Equals(items2[j]))
                    {
                        matched = true;
                        items2[j] = "_$#@_*&^#%^";
                        break;
                    }
                }
                if (!matched)
                {
                    break;
                }
            }
            return matched;
        }



        /**
        * 将字符串按某方式分割成常用的数组集合
        *
        * @param str
        *            字符串
        * @param split
        *            按某种方式分割
        * @return 数组集合
        */
        public static String[] StringToStrArray(String str, char split)
        {
            String[] strArray = null;
            int start = 0;
            // Null or "" returns null; a string without the separator comes back as the only
            // element.
            if (str == null || str.Equals(nullStr))
            {
                return null;
            }
            if (str.IndexOf(split) < 0)
            {
                strArray = new String[1];
                strArray[0] = (str);
                return strArray;
            }
            IList list = new ArrayList();
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                // Each separator closes the field that began at start, and an empty field between
                // adjacent separators is kept as "". For example "a,,b," with ',' gives "a", "",
                // "b", and ",a" gives "", "a".
                if (c == split)
                {
                    if (i - start > 0)
                    {
                        String ss = str.Substring(start, (i) - (start));
                        list.Add(ss);
                    }
                    else
                    {
                        list.Add(nullStr);
                    }
                    start = i + 1;
                }
            }
            // The text after the last separator is added only when it is non-empty, which is why a
            // trailing separator adds no final empty field.
            if (start > 0 && start < str.Length)
            {
                String ss = str.Substring(start, (str.Length) - (start));
                list.Add(ss);
            }
            if (list.Count > 0)
            {
                strArray = new String[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    strArray[i] = ((String)list[i]);
                }
            }
            return strArray;
        }

        /**
         * 构造一个重复char的字符串
         * @param c 要重复的char
         * @param length 要重复的次数
         * @return 构造好的字符串
         */
        public static String stringOfChar(char c, int length)
        {
            // A zero length gives "". A negative length is rejected by the StringBuilder capacity
            // argument with ArgumentOutOfRangeException.
            StringBuilder sb = new StringBuilder(length);
            for (int i = 0; i < length; i++)
            {
                sb.Append(c);
            }
            return sb.ToString();
        }


        /**
          * 将字符串按';'或','做分隔符分割成常用的数组集合
          * @param str 要分割的字符串
          * @return 数组集合
          */
        public static String[] StringToStrArray(String str)
        {
            String[] strArray = null;
            int start = 0;
            if (str == null || str.Equals(nullStr))
            {
                return null;
            }
            // Same algorithm as the char overload, but both ';' and ',' act as separators, so
            // "a;b,c" gives three items and "a;;" gives "a" and "".
            if (str.IndexOf(';') < 0 && str.IndexOf(',') < 0)
            {
                strArray = new String[1];
                strArray[0] = str;
                return strArray;
            }
            IList list = new ArrayList();
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (c == ';' || c == ',')
                {
                    if (i - start > 0)
                    {
                        String ss = str.Substring(start, (i) - (start));
                        list.Add(ss);
                    }
                    else
                    {
                        list.Add(nullStr);
                    }
                    start = i + 1;
                }
            }
            if (start > 0 && start < str.Length)
            {
                String ss = str.Substring(start, (str.Length) - (start));
                list.Add(ss);
            }
            if (list.Count > 0)
            {
                strArray = new String[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    strArray[i] = ((String)list[i]);
                }
            }
            return strArray;
        }

        /**
            * 去掉全部指定字符
            * @param str 要去掉指定字符的字符串
            * @return 去掉指定字符后的字符串
           */
        public static String trimAll(String str, char c)
        {
            // Null, "" and the text "null" return null; otherwise every occurrence of c is
            // dropped, e.g. "a b c" with ' ' gives "abc".
            if (isNull(str))
            {
                return null;
            }
            StringBuilder builder = new StringBuilder(str.Length);
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] != c)
                {
                    builder.Append(str[i]);
                }
            }
            return builder.ToString();
        }

        /**
         * 去掉全部空格
         * @param str 要去掉空格的字符串
         * @return 去掉空格后的字符串
        */
        public static String trimAll(String str)
        {
            // Only the ASCII space is removed, not tabs or other whitespace.
            return StringHelper.trimAll(str, ' ');
        }

        /**
         * 去掉先导空格
         * @param str 要去掉空格的字符串
         * @return 去掉空格后的字符串
        */
        public static String trimL(String str)
        {
            if (isNull(str))
            {
                return null;
            }
            if (str.Length == 0)
            {
                return str;
            }
            // Only the ASCII space counts, so a leading tab stops trimming. The scan starts at 1
            // because index 0 is already known to be a space.
            if (str[0] != ' ')
            {
                return str;
            }
            // If the string is all spaces the loop finds no break, firstNonSpace stays at the length
            // and all chars are cut, so "   " returns "".
            int firstNonSpace = str.Length;
            for (int i = 1; i < str.Length; i++)
            {
                if (str[i] != ' ')
                {
                    firstNonSpace = i;
                    break;
                }
            }
            return str.Substring(firstNonSpace);
        }

        /**
         * 去掉后导空格
         * @param str 要去掉空格的字符串
         * @return 去掉空格后的字符串
        */
        public static String trimR(String str)
        {
            if (isNull(str))
            {
                return null;
            }
            int len = str.Length;
            if (len == 0)
            {
                return str;
            }
            // Only trailing ' ' characters are removed: for "ab  " the scan goes back from index
            // 2, finds 'b' at 1 and returns "ab".
            if (str[len - 1] != ' ')
            {
                return str;
            }
            // For an all-space string lastNonSpace stays -1, so "   " returns "".
            int lastNonSpace = -1;
            for (int i = len - 2; i >= 0; i--)
            {
                if (str[i] != ' ')
                {
                    lastNonSpace = i;
                    break;
                }
            }
            return str.Substring(0, lastNonSpace + 1);
        }

        /**
        * 去掉两边导空格
        * @param str 要去掉空格的字符串
        * @return 去掉空格后的字符串
        */
        public static String trimLR(String str)
        {
            if (isNull(str))
            {
                return null;
            }
            // Unlike trimL and trimR, String.Trim removes all leading and trailing whitespace,
            // including tabs and newlines.
            return str.Trim();
        }

        /**
         * 判断两个字符串是否相等
         * @param str1 字符串1
         * @param str2 字符串2
         * @return 判断结果
         */
        public static bool safeEquals(String str1, String str2)
        {
            // Null, "" and the text "null" in any case all become "", so safeEquals(null, "NULL")
            // is true; other values are compared exactly and case-sensitively.
            str1 = isNull(str1) ? "" : str1;
            str2 = isNull(str2) ? "" : str2;
            return str1.Equals(str2);
        }

        /**
         * 忽略大小写判断两个字符串是否相等
         * @param str1 字符串1
         * @param str2 字符串2
         * @return 判断结果
         */
        public static bool safeEqualsIgnoreCase(String str1, String str2)
        {
            str1 = isNull(str1) ? "" : str1;
            str2 = isNull(str2) ? "" : str2;
            // Case is folded on both sides with the culture-sensitive ToUpper before an exact
            // comparison.
            return str1.ToUpper().Equals(str2.ToUpper());
        }

        /**
         * 判断两个字符串大小
         * @param str1 字符串1
         * @param str2 字符串2
         * @return 判断结果
         */
        public static int safeCompare(String str1, String str2)
        {
            str1 = isNull(str1) ? "" : str1;
            str2 = isNull(str2) ? "" : str2;
            // Ordinal comparison orders by UTF-16 code unit, so "B" sorts before "a", and
            // null-like values sort as "" ahead of any other text.
            return String.CompareOrdinal(str1,str2);
        }

        /**
         * 忽略大小写判断两个字符串大小
         * @param str1 字符串1
         * @param str2 字符串2
         * @return 判断结果
         */
        public static int safeCompareIgnoreCase(String str1, String str2)
        {
            str1 = isNull(str1) ? "" : str1;
            str2 = isNull(str2) ? "" : str2;
            // The boolean overload of String.Compare uses the current culture, so unlike
            // safeCompare the order is linguistic rather than ordinal.
            return String.Compare(str1, str2, true);	// To ignore case.
        }

        /**
         * 判断子串是否存在于源字符串
         * @param str 源字符串
         * @param subStr 子串字符串
         * @return 判断结果
         */
        public static int safeIndexOf(String str, String subStr)
        {
            str = isNull(str) ? "" : str;
            subStr = isNull(subStr) ? "" : subStr;
            // An empty or null-like subStr becomes "", for which IndexOf returns 0; a null-like
            // str gives -1 for any non-empty subStr.
            return str.IndexOf(subStr);
        }

        /**
         * 忽略大小写判断子串是否存在于源字符串
         * @param str 源字符串
         * @param subStr 子串字符串
         * @return 判断结果
         */
        public static int safeIndexOfIgnoreCase(String str, String subStr)
        {
            // Both sides are lower-cased with the current culture before searching, so searching
            // "ABC" for "bc" returns 1.
            str = isNull(str) ? "" : str.ToLower();	// To ignore case.
            subStr = isNull(subStr) ? "" : subStr.ToLower();
            return str.IndexOf(subStr);
        }

        /**
             *在字符串两端用指定引号引用
             *
             * @param s
             *            要引用的字符串
             * @param quote
             *            指定引号
             * @return 要引用的字符串
             */
        public static String quote(String s, char quote)
        {
            // Null and "" are returned unchanged, without quotes. Otherwise embedded quote
            // characters are doubled, so "it's" quoted with '\'' becomes "'it''s'".
            if (isEmpty(s))
            {
                return s;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(quote);
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == quote)
                {
                    sb.Append(quote); sb.Append(quote);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            sb.Append(quote);
            return sb.ToString();
        }
        /** 判断是字符串否由字母数字下划线构成
         * @param s    字符串
         * @return    布尔值
         */
        public static bool isSymbol(String s)
        {
            if (s == null || s.Length == 0)
            {
                return false;
            }
            for (int i = 0; i < s.Length; i++)
            {
                // Char.IsLetterOrDigit accepts any Unicode letter or digit, so Chinese characters
                // pass; null and "" return false.
                if (!Char.IsLetterOrDigit(s[i]) && '_' != s[i])
                {
                    return false;
                }
            }
            return true;
        }

        /** 判断是否是一个基本意义上的标识符：以字母或下划线开头且只由字母数字下划线构成
         * @param s   字符串
         * @return    布尔值
         */
        public static bool isIdentifier(String s)
        {
            if (s == null || s.Length == 0)
            {
                return false;
            }
            for (int i = 0; i < s.Length; i++)
            {
                if (!Char.IsLetterOrDigit(s[i]) && '_' != s[i])
                {
                    return false;
                }
            }
            // The character check is the same as in isSymbol; the added rule applies only to the
            // first character, so "_a1" is true and "1a" is false.
            return Char.IsLetter(s[0]) || '_' == s[0];
        }

        /**
         *判断是否是一个整数
         * @param s    要判断的字符串
         * @return    true：是整数   false: 非整数
         */
        public static bool isNumberString(String s)
        {
            if (String.IsNullOrEmpty(s))
            {
                return false;
            }
            // Surrounding whitespace is ignored, and spaces after an optional sign are skipped, so
            // " - 12 " is accepted.
            s = s.Trim(); //去除空格干扰

            int begin = 0;
            int length = s.Length;

            //判断正负数标志：正数标志可以缺省
            char flagChar = s[begin];
            if (flagChar == '+' || flagChar == '-')
            {
                begin++;
                for (; (begin < length && s[begin] == ' '); begin++)
                {
                    ;
                }
            }

            //判断是否都是数字
            bool hasNumberChar = false;
            // Only ASCII digits are allowed and at least one is required, so "+" alone and "1.5"
            // are false. There is no range check: a digit string longer than any integer type
            // still returns true.
            while (begin < length)
            {
                flagChar = s[begin++];
                if (flagChar < '0' || flagChar > '9')
                {
                    return false;
                }
                else
                {
                    hasNumberChar = true;
                }
            }
            return hasNumberChar;
        }
        public static bool isRegularString(String s)
        {
            if (s == null || s.Length == 0) return false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                // A character fails if it is a Unicode space separator, or if its code is below
                // 255 and it is not a letter or digit. So "a_b" and "a b" are false, while higher
                // characters such as CJK punctuation pass.
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.SpaceSeparator || (c < 255 && !Char.IsLetterOrDigit(c)))
                {
                    return false;
                }
            }
            return true;
        }

        /**判断字符串中是否包含空格字符
         * @param s  判断的字符串
         */
        public static bool hasSpaceChar(String s)
        {
            for (int i = 0; i < s.Length; i++)
            {
                // Only the SpaceSeparator category counts, such as ' ' and the ideographic space;
                // tab and newline are control characters and are not detected.
                if (CharUnicodeInfo.GetUnicodeCategory(s[i]) == UnicodeCategory.SpaceSeparator)
                {
                    return true;
                }

            }
            return false;
        }
        /// <summary>
        /// 排除字符串中的指定字符 , 可用于检查字符串是否为空
        /// </summary>
        /// <param name="str"></param>
        /// <param name="ch"></param>
        /// <returns></returns>
        public static String strExclude(String str, char ch)
        {
            if (str == null)
                return null;
            // The output buffer is sized to the input and cur counts the kept characters, so
            // removing '-' from "a-b-c" gives "abc". Unlike the isNull-based methods, the text
            // "null" is processed normally.
            char[] res = new char[str.Length];
            int cur = 0;
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (c != ch)
                    res[cur++] = c;
            }
            return new String(res, 0, cur);
        }

        public static bool charIsInCharSet(char value, char[] chrSet)
        {
            // Linear scan; an empty set never matches.
            for (int i = 0; i < chrSet.Length; i++)
            {
                if (value == chrSet[i])
                    return true;
            }
            return false;
        }


        public static String strExclude(String str, char[] chs)
        {
            if (str == null)
                return null;
            // A null set returns the input itself; an empty set returns an equal new string.
            if (chs == null)
                return str;

            char[] res = new char[str.Length];
            int cur = 0;
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (!charIsInCharSet(c, chs))
                    res[cur++] = c;
            }
            return new String(res, 0, cur);
        }

        //list空格字符串
        private static readonly String[] SpaceStrings = { "", //length:0
                                                 " " , 
                                                 "  ",
                                                 "   ",
                                                 "    ",
                                                 "     ",
                                                 "      ",
                                                 "       ",
                                                 "        ",
                                                 "         ",
                                                 "          ",
                                                 "           ",
                                                 "            ",
                                                 "             ",
                                                 "              ",
                                                 "               ",
                                                 "                ",
                                                 "                 ",
                                                 "                  ",
                                                 "                   ",
                                                 "                    ",
                                                 "                     ",
                                                 "                      ",
                                                 "                       ",
                                                 "                        ",
                                                 "                         ",
                                                 "                          ",
                                                 "                           ",
                                                 "                            ",
                                                 "                             " //length:29
        };
        /// <summary>
        /// 获得指定长度的空格字符串
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public static String getSpaceString(int length)
        {
            // SpaceStrings is indexed by length, so lengths 0 to 29 return a cached instance and
            // longer lengths build a new string of spaces.
            if (length < SpaceStrings.Length)
                return SpaceStrings[length];

            char[] chs = new char[length];
            for (int i = 0; i < chs.Length; i++)
            {
                chs[i] = ' ';
            }
            return new String(chs);
        }



    }// }}}
}
