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
            return parse(text, string.IsNullOrEmpty(format) ? DATE_FORMAT : format, format == null);
        }

        /// <summary>
        /// 按缺省格式把字符串转为日期时间，空串为DateTime.MinValue
        /// </summary>
        public static DateTime stringToTime(string text)
        {
            return parse(text, TIME_FORMAT, true);
        }

        private static DateTime parse(string text, string format, bool lenient)
        {
            if (text == null || text.Trim().Length == 0)
            {
                return DateTime.MinValue;
            }
            text = text.Trim();
            DateTime result;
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
