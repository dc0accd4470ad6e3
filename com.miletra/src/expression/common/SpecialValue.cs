/*
 * Wraps a name string as a marker value, and takes its equality, hashing, ordering and text from
 * that string.
 */
using System;

namespace com.miletra.expression.common
{
    /// <summary>
    /// 特殊值，通常在取数、维度集合计算中出现，例如一个维度没有确切值。
    /// <br>在取数的时候可以产生筛选表达式的一个特殊条件</br>
    /// </summary>
    public class SpecialValue : IComparable
    {
        /// <summary>构造被包装的特殊值</summary>
        /// <param name="value">特殊值的名称</param>
        public SpecialValue(String value)
        {
            _strValue = value;
        }

        /// <summary>
        /// 比较两个对象
        /// </summary>
        /// <remarks>主要用于维度集合的比较，维度集成比较时要求不允许特殊值参加</remarks>
        /// <param name="another">另一个要比较的对象</param>
        /// <returns>排序顺序</returns>
        public int CompareTo(Object another)
        {
            // Two special values are ordered by String.Compare on their names, which is
            // culture-sensitive. Any special value sorts after null. Against other types, the
            // difference of the two Type objects' hash codes decides the order.
            if (another is SpecialValue)
                return String.Compare(_strValue, ((SpecialValue)another)._strValue);
            else if (another == null)
                return 1;
            else
                return GetType().GetHashCode() - another.GetType().GetHashCode();
        }

        /// <summary>
        /// 比较两个对象
        /// </summary>
        /// <param name="another">另一个要比较的对象</param>
        /// <returns>如果指定对象等于当前对象，则为true；否则为false。</returns>
        public override bool Equals(Object another)
        {
            // Any object that is not a SpecialValue, including null, is unequal.
            return another is SpecialValue
                       ? String.Compare(_strValue, ((SpecialValue)another)._strValue) == 0
                       : false;
        }

        /// <summary>
        /// 为对象产生哈希值
        /// </summary>
        /// <returns>哈希值</returns>
        public override int GetHashCode()
        {
            // The hash comes from the wrapped string, so values with the same name hash alike.
            return _strValue.GetHashCode();
        }

        /// <summary>
        /// 返回特殊值的字串名称
        /// </summary>
        /// <returns>字串名称</returns>
        public override string ToString()
        {
            return _strValue;
        }

        /// <summary>保存被包装的特殊值</summary>
        private readonly string _strValue;
    }
}
