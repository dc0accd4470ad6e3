/*
 * Describes a data region as an interned dimension set, a collection of table aliases and a
 * period-modifier flag, and orders regions by those three in that order. The first constructor
 * interns a DimensionCollection through DimensionSet.ValueOf; the second takes an existing set and
 * marks the region with 99.
 */
using System;
using com.miletra.expression.common;

namespace com.miletra.expression.query
{
    /// <summary>
    /// 描述数据集的类
    /// </summary>
    /// <remarks>FBI中对维度集合的描述非常关键，本类描述维度结合的所有必要信息。
    /// 当取数下发给FAS时，FAS正是利用这个信息来寻找下一个取数的目标。</remarks>
    public class DataRegion : IComparable<DataRegion>
    {
        /// <summary>
        /// 构造1个DataRegion
        /// </summary>
        /// <param name="dimensions">用于描述数据区域的维度集合，参见<see cref="DimensionSet" /></param>
        /// <param name="tableAliases">包括的所有表格的集合，参见<see cref="NameSet" /></param>
        /// <param name="hasPeriodModifier">包含的所有表中，时期属性的具有情况，99表示不检查时期属性</param>
        public DataRegion(DimensionCollection dimensions, INameCollection tableAliases, int hasPeriodModifier)
        {
            // Interning means that regions built from equal collections share one DimensionSet
            // instance.
            Dimensions = DimensionSet.ValueOf(dimensions);
            TableAliases = tableAliases;
            HasPeriodModifier = hasPeriodModifier;
        }

        /// <summary>
        /// 构造1个DataRegion
        /// </summary>
        /// <param name="dimensions">用于描述数据区域的维度集合，参见<see cref="DimensionSet" /></param>
        /// <param name="tableAliases">包括的所有表格的集合，参见<see cref="NameSet" /></param>
        public DataRegion(DimensionSet dimensions, INameCollection tableAliases)
        {
            Dimensions = dimensions;
            TableAliases = tableAliases;
            // 99 marks the period modifier as not checked.
            HasPeriodModifier = 99;
        }

        /// <summary>
        /// 内部使用，描述包含的所有的表中，时期属性的具有情况
        /// </summary>
        /// <value>
        /// 99：内部保留，不进行检查
        /// </value>
        public int HasPeriodModifier { get; private set; }

        /// <summary>只读，描述数据区域中完整的维度集合</summary>
        public DimensionSet Dimensions { get; private set; }

        /// <summary>只读，描述按照1，2，3的顺序排列的表集合</summary>
        public INameCollection TableAliases { get; private set; }

        /// <summary>
        /// 比较两个数据集合
        /// </summary>
        /// <param name="another">要比较的另一个数据集合</param>
        /// <returns>如果本对象等于参数，返回0；否则返回其他值，该数字没有绝对意义，只表示大小关系</returns>
        public int CompareTo(DataRegion another)
        {
            // The period flag is compared first, so a region with flag 0 sorts before one with
            // flag 1 whatever its dimensions. Ties fall to DimensionSet.CompareTo and then to the
            // alias collection's own CompareTo.
            int comparison = HasPeriodModifier - another.HasPeriodModifier;
            if (comparison == 0)
                comparison = Dimensions.CompareTo(another.Dimensions);
            if (comparison == 0)
                comparison = TableAliases.CompareTo(another.TableAliases);
            return comparison;
        }
    }
}
