/*
 * Provides base visitors for both IDataVisitor interfaces in which every visit method throws
 * NotSupportedException, so a subclass overrides only the int, float or currency cases it handles
 * and any other case fails when visited. The two-parameter form passes a caller-supplied object
 * through to each visit.
 */
using System;

namespace com.miletra.expression.data {
    /// <summary>
    /// 数据访问接口(支持T类型的返回值)
    /// </summary>
    public abstract class AbstractDataVisitor<T> : IDataVisitor<T> {
        /// <summary>
        /// 执行整数类型的访问
        /// </summary>
        public virtual T OnInt(int value) {
            throw new NotSupportedException("Unsupported to visit int value.");
        }

        /// <summary>
        /// 执行浮点类型的访问
        /// </summary>
        public virtual T OnFloat(double value) {
            throw new NotSupportedException("Unsupported to visit float value.");
        }

        /// <summary>
        /// 执行定点类型的访问
        /// </summary>
        public virtual T OnCurrency(decimal value) {
            throw new NotSupportedException("Unsupported to visit currency value.");
        }
    }

    /// <summary>
    /// 数据访问器(支持TResult返回值类型，TUserObj访问附加对象的信息)
    /// </summary>
    public abstract class AbstractDataVisitor<TResult, TUserObj> : IDataVisitor<TResult, TUserObj> {
        /// <summary>
        /// 执行整数类型的访问
        /// </summary>
        public virtual TResult OnInt(int value, TUserObj userObj) {
            throw new NotSupportedException("Unsupported to visit int value.");
        }

        /// <summary>
        /// 执行浮点类型的访问
        /// </summary>
        public virtual TResult OnFloat(double value, TUserObj OnFloat) {
            // The second parameter, named OnFloat, carries the TUserObj that the sibling methods
            // call userObj.
            throw new NotSupportedException("Unsupported to visit float value.");
        }

        /// <summary>
        /// 执行定点类型的访问
        /// </summary>
        public virtual TResult OnCurrency(decimal value, TUserObj userObj) {
            throw new NotSupportedException("Unsupported to visit currency value.");
        }
    }
}
