using System;

namespace com.miletra.text
{
    /// <summary>
    /// Base64编码（grid数据、图象、链接单元格）
    /// </summary>
    /// <remarks>
    /// The grid strings made here go to ini files, services and the grid control's SetWebGrid,
    /// and come back through base64ToGrid; nothing in the program reads them with another
    /// alphabet, so this is the standard one (A-Z a-z 0-9 + /, '=' padding, no line breaks).
    /// </remarks>
    public class Base64
    {
        /// <summary>
        /// 字节数组编码为Base64字符串
        /// </summary>
        public static string byteArrayToBase64(byte[] a)
        {
            return Convert.ToBase64String(a);
        }

        /// <summary>
        /// Base64字符串解码为字节数组（忽略空白）
        /// </summary>
        public static byte[] base64ToByteArray(string s)
        {
            return Convert.FromBase64String(s);
        }
    }
}
