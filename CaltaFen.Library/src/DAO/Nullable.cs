using System;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 字段是否可为空
    /// </summary>
    public enum Nullable
    {
        /// <summary>
        /// -1 means the column was not found, so callers must check for it before treating the
        /// value as true or false.
        /// </summary>
        FieldNotExist = -1,
        /// <summary>
        /// 可空
        /// </summary>
        IsNull = 0,

        /// <summary>
        /// 不可空
        /// </summary>
        NotNull = 1,

        /// <summary>
        /// The names the alter-table classes use for IsNull.
        /// </summary>
        Null = IsNull,
        Nullable = IsNull
    }
}
