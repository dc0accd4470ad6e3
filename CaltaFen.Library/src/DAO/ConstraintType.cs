/*
 * Enumerates the kinds of table constraint, with UnKnow as the zero default.
 */
using System;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 约束类型
    /// </summary>

    public enum ConstraintType
    {
       UnKnow = 0,
       PrimaryKey = 1,
       Unique = 2,
       Index = 4,
       DynamicIndex = 5,
       ForeignKey = 6
    }
}
