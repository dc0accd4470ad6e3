/*
 * Converts between column/row numbers and spreadsheet-style cell names using bijective base 26
 * (A=1 to Z=26, AA=27). It also maps common true-like strings to a bool.
 */
using System;
using System.Text;

namespace com.miletra.util
{
    /// <summary>
    /// 表格坐标与布尔值的通用转换
    /// </summary>
    public class JqLib
    {
        /// <summary>
        /// 列号、行号转为"A1"形式：第1列为A，第27列为AA，行号照写
        /// </summary>
        public static string colRowToString(int col, int row)
        {
            StringBuilder sb = new StringBuilder();
            // Each step takes (value-1)%26 as the last letter and (value-1)/26 as the remaining
            // prefix. Column 28 gives 27%26=1 → 'B', then 27/26=1 → 'A', so "AB". A column of 0 or
            // less yields only the row number.
            for (int value = col; value > 0; value = (value - 1) / 26)
            {
                sb.Insert(0, (char)('A' + (value - 1) % 26));
            }
            sb.Append(row);
            return sb.ToString();
        }

        /// <summary>
        /// "A1"形式转为{列号, 行号}，不区分大小写
        /// </summary>
        public static int[] stringToColRow(string pos)
        {
            if (pos == null)
            {
                throw new ArgumentNullException("pos");
            }
            pos = pos.Trim().ToUpper();
            int i = 0, col = 0;
            while (i < pos.Length && pos[i] >= 'A' && pos[i] <= 'Z')
            {
                col = col * 26 + (pos[i] - 'A' + 1);
                i++;
            }
            // Rejects input with no leading letters or with nothing after them. int.Parse then
            // throws on a non-numeric tail such as "A1B".
            if (i == 0 || i == pos.Length)
            {
                throw new FormatException("无效的单元格位置：" + pos);
            }
            return new int[] { col, int.Parse(pos.Substring(i)) };
        }

        /// <summary>
        /// 字符串是否表示真："true"、"t"、"yes"、"y"、"1"、"是"、"真"（不区分大小写）
        /// </summary>
        public static bool isBoolTrue(string value)
        {
            if (value == null)
            {
                return false;
            }
            switch (value.Trim().ToLower())
            {
                case "true":
                case "t":
                case "yes":
                case "y":
                case "1":
                case "是":
                case "真":
                    return true;
                default:
                    return false;
            }
        }
    }
}
