/*
 * Defines exactly two estimate methods, Inc and Exc, that callers tell apart through a visitor
 * instead of comparing values: DoVisit on each instance calls the matching OnInc or OnExc and
 * returns its result.
 */
using System;

namespace CaltaFen.Util.Statistics.Quantiles
{
    /// <summary>
    /// 分位数估算方式：Inc 包含两端（k 可取 0 到 q），Exc 不含两端（k 取 1 到 q-1）.
    /// </summary>
    public abstract class EstimateMethod
    {
        /// <summary>
        /// 按估算方式分别处理.
        /// </summary>
        public interface IVisitor<T>
        {
            T OnInc();
            T OnExc();
        }

        /// <summary>包含两端.</summary>
        public static readonly EstimateMethod Inc = new IncMethod();

        /// <summary>不含两端.</summary>
        public static readonly EstimateMethod Exc = new ExcMethod();

        /// <summary>
        /// The private constructor allows only the subclasses nested here, so a visitor needs just
        /// OnInc and OnExc.
        /// </summary>
        private EstimateMethod()
        {
        }

        /// <summary>
        /// 调用 visitor 中与本方式对应的方法.
        /// </summary>
        public abstract T DoVisit<T>(IVisitor<T> visitor);

        private sealed class IncMethod : EstimateMethod
        {
            public override T DoVisit<T>(IVisitor<T> visitor)
            {
                return visitor.OnInc();
            }
        }

        private sealed class ExcMethod : EstimateMethod
        {
            public override T DoVisit<T>(IVisitor<T> visitor)
            {
                return visitor.OnExc();
            }
        }
    }
}
