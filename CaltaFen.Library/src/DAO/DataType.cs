using System;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 数据类型
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// Values look like JDBC type codes (for example 12 for string), not sequential. Unknown is
        /// 1111, not 0, so a default(DataType) of 0 is not a defined member.
        /// </summary>
        Unknown = 1111,

        /// <summary>
        /// 浮点型
        /// </summary>
        Float = 1,

        /// <summary>
        /// 整型
        /// </summary>
        Int = 4,

        /// <summary>
        /// 双精度浮点型
        /// </summary>
        Double = 2,

        /// <summary>
        /// 日期型，oracle不支持
        /// </summary>
        Date = 91,

        /// <summary>
        /// 日期和时间
        /// </summary>
        DateTime = 93,

        /// <summary>
        /// 字符串型
        /// </summary>
        String = 12,

        /// <summary>
        /// 逻辑型
        /// </summary>
        Bool = -7,

        /// <summary>
        /// 数据流(varbinary、blob) 
        /// </summary>
        Blob = -4,

        /// <summary>
        /// 长文本(varchar2、Text)
        /// </summary>
        LongText = -1,

        /// <summary>
        /// Guid类型
        /// </summary>
        Guid = 16,
        
        /// <summary>
        /// 时间戳
        /// </summary>
        Timestamp = 32
    }
}
