namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 日期型字符串类型
    /// </summary>
    public enum DateFormatString
    {
        /// <summary>
        /// 【年月日时分秒】20121012080022
        /// </summary>
        yyyyMMddhhmmss = 1,

        /// <summary>
        /// 【年月日】20121012
        /// </summary>
        yyyyMMdd = 2
    }
}
