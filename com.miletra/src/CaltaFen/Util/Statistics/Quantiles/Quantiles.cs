/*
 * Public entry points for quantile estimation. Each overload returns NaN or null for a null
 * sample, throws for a null estimateMethod, turns the sequence into an array through
 * EnumerableHelper, and returns NaN or null for an empty array. The double overloads choose a
 * typed estimator from the element type, while the decimal overloads use the decimal path and keep
 * decimal precision.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CaltaFen.Util.Statistics.Quantiles
{
    /// <summary>
    /// 分位数计算.
    /// </summary>
    public static partial class Quantiles
    {
        /// <summary>
        /// 估算.
        /// </summary>
        /// <typeparam name="T">
        /// 样本值类型:
        /// byte
        /// , double
        /// , float
        /// , int
        /// , long
        /// , sbyte
        /// , short
        /// , uint
        /// , ulong
        /// , ushort
        /// .
        /// </typeparam>
        /// <param name="sample">样本</param>
        /// <param name="q_tile">等分</param>
        /// <param name="k_th">第 k <paramref name="q_tile"/></param>
        /// <param name="estimateMethod">估算方式</param>
        public static double Estimate<T>(IEnumerable<T> sample, int q_tile, int k_th, EstimateMethod estimateMethod)
            where T : struct, IConvertible
        {
            // A null sample yields NaN rather than an exception, while a null estimateMethod
            // throws just below.
            if (sample == null)
            {
                return Double.NaN;
            }
            if (estimateMethod == null)
            {
                throw new ArgumentNullException("estimateMethod");
            }

            T[] data = EnumerableHelper.ToArray<T>(sample);
            // Empty input is caught here and returns NaN before any estimator is chosen.
            if (data.Length == 0)
            {
                return Double.NaN;
            }

            // T's constraint also admits types such as bool, char or DateTime, which have no
            // estimator and make InstanceFor throw ArgumentException.
            QuantileEstimater quantileEstimater = QuantileEstimater.InstanceFor(typeof(T));

            // Invalid q_tile or k_th values are not checked here; the locator rejects them and the
            // result is NaN.
            return quantileEstimater.Estimate(data, q_tile, k_th, estimateMethod);
        }

        /// <summary>
        /// 估算
        /// </summary>
        /// <param name="sample">样本</param>
        /// <param name="q_tile">等分</param>
        /// <param name="k_th">第 k <paramref name="q_tile"/></param>
        /// <param name="estimateMethod">估算方式</param>
        public static decimal? EstimateDecimal(IEnumerable<decimal> sample, int q_tile, int k_th, EstimateMethod estimateMethod)
        {
            if (sample == null)
            {
                return null;
            }
            if (estimateMethod == null)
            {
                throw new ArgumentNullException("estimateMethod");
            }

            decimal[] data = EnumerableHelper.ToArray<decimal>(sample);
            if (data.Length == 0)
            {
                return null;
            }

            // Stays in decimal throughout. A q_tile or k_th that the locator does not accept gives
            // null.
            return QuantileEstimater.Estimate(data, q_tile, k_th, estimateMethod);
        }

        /// <summary>
        /// 估算.
        /// <para>算法内部对数字类型使用等效类型值进行运算</para>
        /// </summary>
        /// <param name="sample">样本</param>
        /// <param name="q_tile">等分</param>
        /// <param name="k_th">第 k <paramref name="q_tile"/></param>
        /// <param name="estimateMethod">估算方式</param>
        public static double Estimate(IEnumerable sample, int q_tile, int k_th, EstimateMethod estimateMethod)
        {
            if (sample == null)
            {
                return Double.NaN;
            }
            if (estimateMethod == null)
            {
                throw new ArgumentNullException("estimateMethod");
            }

            Type type;
            // The element type comes back from the helper rather than from a type parameter, and
            // it selects the estimator.
            Array data = EnumerableHelper.ToArray(sample, out type);
            if (data.Length == 0)
            {
                return Double.NaN;
            }

            QuantileEstimater quantileEstimater = QuantileEstimater.InstanceFor(type);

            return quantileEstimater.Estimate(data, q_tile, k_th, estimateMethod);
        }

        /// <summary>
        /// 估算
        /// </summary>
        /// <param name="sample">样本</param>
        /// <param name="q_tile">等分</param>
        /// <param name="k_th">第 k <paramref name="q_tile"/></param>
        /// <param name="estimateMethod">估算方式</param>
        public static decimal? EstimateDecimal(IEnumerable sample, int q_tile, int k_th, EstimateMethod estimateMethod)
        {
            if (sample == null)
            {
                return null;
            }
            if (estimateMethod == null)
            {
                throw new ArgumentNullException("estimateMethod");
            }

            Type type;
            Array data = EnumerableHelper.ToArray(sample, out type);
            if (data.Length == 0)
            {
                return null;
            }
            // The type check comes after the empty check, so an empty sequence of any type returns
            // null instead of throwing.
            if (type != typeof(decimal))
            {
                throw new ArgumentException("给定的样本数据不是decimal类型", "sample");
            }

            return QuantileEstimater.Estimate((decimal[])data, q_tile, k_th, estimateMethod);
        }
    }
}
