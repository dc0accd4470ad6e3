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
    }
}
