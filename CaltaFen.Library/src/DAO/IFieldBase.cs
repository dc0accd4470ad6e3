using System;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 字段基础接口
    /// </summary>
    public interface IFieldBase
    {
        /// <summary>
        /// 字段是否存在
        /// </summary>
        bool FieldExists(FieldItem fieldItem);

        /// <summary>
        /// 是否空
        /// </summary>
        Nullable IsNullable(FieldItem fieldItem);
    }
}
