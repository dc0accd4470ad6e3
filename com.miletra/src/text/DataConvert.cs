using System;
using System.Globalization;

namespace com.miletra.text
{
    /// <summary>
    /// 日期、时间与字符串之间的转换
    /// </summary>
    public class DataConvert
    {
        /// <summary>日期的缺省格式</summary>
        public const string DATE_FORMAT = "yyyy-MM-dd";

        /// <summary>日期时间的缺省格式</summary>
        public const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 按格式（null为缺省格式）把日期转为字符串
        /// </summary>
        public static string dateToString(DateTime date, string format)
        {
            return date.ToString(string.IsNullOrEmpty(format) ? DATE_FORMAT : format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 按格式（null为缺省格式）把日期时间转为字符串
        /// </summary>
        public static string timeToString(DateTime time, string format)
        {
            return time.ToString(string.IsNullOrEmpty(format) ? TIME_FORMAT : format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 按缺省格式把字符串转为日期，空串为DateTime.MinValue
        /// </summary>
        public static DateTime stringToDate(string text)
        {
            return stringToDate(text, null);
        }

        /// <summary>
        /// 按格式把字符串转为日期；格式为null时也接受其他常见写法
        /// </summary>
        public static DateTime stringToDate(string text, string format)
        {
            // Only a null format is lenient. An empty format also uses DATE_FORMAT, but it throws
            // when the text does not match that format exactly.
            return parse(text, string.IsNullOrEmpty(format) ? DATE_FORMAT : format, format == null);
        }

        /// <summary>
        /// 按缺省格式把字符串转为日期时间，空串为DateTime.MinValue
        /// </summary>
        public static DateTime stringToTime(string text)
        {
            // Always lenient: a text that does not match TIME_FORMAT falls back to DateTime.Parse.
            return parse(text, TIME_FORMAT, true);
        }

        /// <summary>
        /// 按格式把字符串转为日期时间；格式为null时按缺省格式并接受其他常见写法，
        /// 区域为null时按固定区域
        /// </summary>
        public static DateTime stringToTime(string text, string format, IFormatProvider provider)
        {
            if (provider == null)
            {
                return parse(text, string.IsNullOrEmpty(format) ? TIME_FORMAT : format, format == null);
            }
            if (text == null || text.Trim().Length == 0)
            {
                return DateTime.MinValue;
            }
            // With a provider, both a null and an empty format parse freely, and a given format
            // must match exactly or ParseExact throws.
            return string.IsNullOrEmpty(format) ? DateTime.Parse(text.Trim(), provider) : DateTime.ParseExact(text.Trim(), format, provider);
        }

        /// <summary>
        /// 把字符串转为浮点数（小数点为“.”，可带千分位和科学计数）；不是数值时抛出FormatException
        /// </summary>
        public static double stringToFloat(string text)
        {
            // A null text throws NullReferenceException from Trim, not FormatException.
            return double.Parse(text.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 把字符串转为布尔值：true/yes/T/Y/1/是/对 等为true，其余（含null、空串）为false
        /// </summary>
        public static bool stringToBool(string text)
        {
            return text != null && text.Trim().Length > 0 && StringHelper.isBoolean(text.Trim());
        }

        /// <summary>
        /// 把数值转为字符串；trimZero为true时去掉小数末尾的0（3.0为“3”，1.50为“1.5”），
        /// 否则按最短往返格式
        /// </summary>
        public static string formatNumber(double number, bool trimZero)
        {
            if (trimZero)
            {
                // Digits past the 15th decimal are rounded off.
                string text = number.ToString("0.###############", CultureInfo.InvariantCulture);
                // A negative value that rounds to zero at 15 decimals may format as "-0", so it is
                // given as "0".
                return text == "-0" ? "0" : text;
            }
            // "R" round-trips: parsing the text gives back the same double.
            return number.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 按小数位数（四舍五入、补足0）和是否使用千分位把数值转为字符串
        /// </summary>
        public static string formatNumber(double number, int decimals, bool grouping)
        {
            SupportClass.TextNumberFormat format = new SupportClass.TextNumberFormat();
            format.GroupingUsed = grouping;
            format.setMaximumFractionDigits(decimals);
            format.setMinimumFractionDigits(decimals);
            return format.FormatDouble(number);
        }

        /// <summary>
        /// 把整数转为定长字符串，不足位数时前补0（5、3为“005”）
        /// </summary>
        public static string toFixedString(int value, int length)
        {
            // The value is widened to long before Abs, because Math.Abs(int.MinValue) throws
            // OverflowException. The sign is not counted in length: -5 with length 3 gives "-005".
            string text = System.Math.Abs((long)value).ToString(CultureInfo.InvariantCulture).PadLeft(length, '0');
            return value < 0 ? "-" + text : text;
        }

        private static DateTime parse(string text, string format, bool lenient)
        {
            if (text == null || text.Trim().Length == 0)
            {
                return DateTime.MinValue;
            }
            text = text.Trim();
            DateTime result;
            // An exact match under the invariant culture comes first. Lenient callers then take
            // any form DateTime.Parse reads, and that still throws FormatException when nothing
            // fits.
            if (DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }
            if (lenient)
            {
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            }
            throw new FormatException("\"" + text + "\"不符合日期格式" + format);
        }
    }
}
