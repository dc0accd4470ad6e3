/*
 * Builds small SQL text pieces: single quotes, parentheses and a precision,scale pair. The quoting
 * and parenthesis helpers all delegate to Pack, and the comma comes from SqlBuilderConsts.Comma.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CaltaFen.Library.DAO
{
    public class Decorate
    {
        /// <summary>
        /// 单引号修饰
        /// </summary>
        public static string AddQuote(string original)
        {
            return Decorate.Pack(original, "'", "'");
        }

        /// <summary>
        /// 添加小括号()
        /// </summary>
        public static string AddParenthesis(string precision, string scale)
        {
            // Example: AddParenthesis("10", "2") goes through AddPrecision to "10,2" and then Pack
            // to "(10,2)".
            return AddParenthesis(AddPrecision(precision, scale));
        }

        /// <summary>
        /// 添加小括号()
        /// </summary>
        public static string AddParenthesis(string original)
        {
            return Decorate.Pack(original, "(", ")");
        }

        /// <summary>
        /// 前后缀修饰符
        /// </summary>
        public static string Pack(string original, string prefix, string suffix)
        {
            // Null parts append nothing, so Pack(null, "(", ")") returns "()".
            StringBuilder originalBuilder = new StringBuilder();

            originalBuilder.Append(prefix);
            originalBuilder.Append(original);
            originalBuilder.Append(suffix);

            return originalBuilder.ToString();
        }

        public static string AddPrecision(string precision, string scale)
        {
            StringBuilder result = new StringBuilder();

            result.Append(precision);
            result.Append(SqlBuilderConsts.Comma);
            result.Append(scale);
            return result.ToString();
        }

        /// <summary>
        /// 去掉最后的逗号
        /// </summary>
        public static string RemoveLastComma(string str)
        {
            // Removes only the last comma, wherever it sits: "a,b," gives "a,b" and "a,b" gives
            // "ab"; a comma at index 0 is kept, and a null str throws.
            string result = str;
            if (result.Length > 0)
            {
                int commaIndex = result.LastIndexOf(SqlBuilderConsts.Comma);
                if (commaIndex > 0)
                {
                    result = result.Remove(commaIndex, 1);
                }
            }
            return result;
        }
    }
}
