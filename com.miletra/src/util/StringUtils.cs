/*
 * Null-tolerant string helpers: an emptiness test, a replace that returns its input untouched when
 * it cannot act, and removal of doubled-quote escaping.
 */
namespace com.miletra.util
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public class StringUtils
    {
        /// <summary>
        /// null或空串
        /// </summary>
        public static bool isEmpty(string str)
        {
            return str == null || str.Length == 0;
        }

        /// <summary>
        /// 把text中所有的repl替换为with；text为null时返回null
        /// </summary>
        public static string replace(string text, string repl, string with)
        {
            // An empty repl would make string.Replace throw. Empty text, empty repl or a null with
            // therefore return text as it is.
            if (isEmpty(text) || isEmpty(repl) || with == null)
            {
                return text;
            }
            return text.Replace(repl, with);
        }

        /// <summary>
        /// 去掉两端的引号，并把中间重复的引号还原为一个（"a""b" 为 a"b）；
        /// 不是以该引号括起的字符串返回null
        /// </summary>
        public static string dequote(string text, char quote)
        {
            if (text == null || text.Length < 2 || text[0] != quote || text[text.Length - 1] != quote)
            {
                return null;
            }
            // Pairs are unescaped left to right without overlap, so three quotes inside become
            // two.
            string doubled = new string(quote, 2);
            return text.Substring(1, text.Length - 2).Replace(doubled, quote.ToString());
        }
    }
}
