/*
 * Returns a new random GUID formatted as 32 hexadecimal digits, without hyphens or braces.
 */
using System;

namespace com.miletra.util
{
    /// <summary>
    /// 生成不重复的序号（用作临时目录名、任务号）
    /// </summary>
    public class OrderGenerator
    {
        /// <summary>
        /// 新的序号字符串：32位十六进制数字，可用作文件名
        /// </summary>
        public static string NewStringOrder()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
