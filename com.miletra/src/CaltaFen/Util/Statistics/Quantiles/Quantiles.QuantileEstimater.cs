/*
 * Estimates the k-th q-quantile of a numeric sample by sorting it and interpolating linearly
 * between two neighbouring values. A static table maps each supported element type to a
 * QuantileEstimater subclass that casts the untyped Array to its typed form. The EstimateMethod is
 * turned, through the ToQuantileLocator visitor, into an inclusive or exclusive IQuantileLocator,
 * which converts n, q and k into a zero-based index plus a fraction. When the locator rejects the
 * arguments, the double path returns NaN and the decimal path returns null. Sorting is done in
 * place on the array passed in, and only after the position has been accepted.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.Util.Statistics.Quantiles
{
    partial class Quantiles
    {
        /// <summary>
        /// Base for the per-type estimators. The abstract Estimate takes an untyped Array whose
        /// runtime type must match the subclass's element type, because each override casts it
        /// directly and a mismatch throws InvalidCastException.
        /// </summary>
        private abstract class QuantileEstimater
        {
            /// <summary>
            /// Holds one shared estimator per supported element type, with the capacity sized to
            /// the eleven entries. InstanceFor looks types up here, so supporting a new numeric
            /// type needs both a subclass and an entry. Types such as bool, char or string have no
            /// entry.
            /// </summary>
            static readonly Dictionary<Type, QuantileEstimater> Type2QuantileEstimater
                = new Dictionary<Type, QuantileEstimater>(11)
                      {
                          { typeof(Byte), new ForByte() }
                          ,
                          { typeof(Double), new ForDouble() }
                          ,
                          { typeof(Single), new ForFloat() }
                          ,
                          { typeof(Int32), new ForInt() }
                          ,
                          { typeof(Int64), new ForLong() }
                          ,
                          { typeof(SByte), new ForSByte() }
                          ,
                          { typeof(Int16), new ForShort() }
                          ,
                          { typeof(UInt32), new ForUInt() }
                          ,
                          { typeof(UInt64), new ForULong() }
                          ,
                          { typeof(UInt16), new ForUShort() }
                          ,
                          { typeof(Decimal), new ForDecimal() }
                      };

            /// <summary>
            /// Returns the interpolated quantile as a double, or NaN when the locator rejects n, q
            /// or k. It sorts the sample in place as a side effect.
            /// </summary>
            internal abstract double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod);

            /// <summary>
            /// Decimal path shared by ForDecimal and the public EstimateDecimal overloads. It
            /// returns null instead of NaN when the position is rejected, and does all of the
            /// interpolation in decimal.
            /// </summary>
            internal static decimal? Estimate(decimal[] sample, int q, int k, EstimateMethod estimateMethod)
            {
                int n = sample.Length;
                int integerPart;
                double decimalPart;

                // The estimate method picks, through the visitor, either the inclusive or the
                // exclusive locator. Both locators only compute positions and never read the data.
                IQuantileLocator quantileLocator = estimateMethod.DoVisit(ToQuantileLocator.Instance);
                // On success, integerPart is the zero-based index of the lower value and
                // decimalPart is the fraction of the way to the next value.
                if (quantileLocator.Locate(n, q, k, out integerPart, out decimalPart))
                {
                    // Sorting comes after locating, so a rejected request leaves the array
                    // unsorted. The index arithmetic assumes ascending order.
                    Array.Sort(sample);

                    decimal integer = sample[integerPart];
                    // An exact hit needs no neighbour. This branch also covers an integerPart at
                    // the last index, where integerPart + 1 would be out of range.
                    if (decimalPart == 0)
                    {
                        return integer;
                    }
                    else
                    {
                        // Linear interpolation. For example, inclusive with n = 6, q = 4, k = 1:
                        // 1*5 = 5, 5/4 = 1 and 5%4 = 1, so the result is sample[1] + 0.25 *
                        // (sample[2] - sample[1]).
                        return integer + ((sample[integerPart + 1] - integer) * (decimal)decimalPart);
                    }
                }
                else
                {
                    // null signals a quantile that is undefined for these arguments, such as k
                    // outside the method's allowed range.
                    return null;
                }
            }

            /// <summary>
            /// Returns the shared estimator for an element type. An unsupported type raises
            /// ArgumentException rather than returning null.
            /// </summary>
            internal static QuantileEstimater InstanceFor(Type type)
            {
                QuantileEstimater instance;
                if (Type2QuantileEstimater.TryGetValue(type, out instance))
                {
                    return instance;
                }
                else
                {
                    throw new ArgumentException("给定的样本数据不是数字类型");
                }
            }

            /// <summary>
            /// Handles byte samples. The byte operands are promoted to int in the subtraction, so
            /// the difference is an int before it is multiplied by the double fraction.
            /// </summary>
            private class ForByte : QuantileEstimater
            {
                internal override double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod)
                {
                    byte[] typed = (byte[])sample;
                    int n = typed.Length;
                    int integerPart;
                    double decimalPart;

                    IQuantileLocator quantileLocator = estimateMethod.DoVisit(ToQuantileLocator.Instance);
                    if (quantileLocator.Locate(n, q, k, out integerPart, out decimalPart))
                    {
                        // Array.Sort on the untyped reference sorts the same array that typed
                        // refers to, so the typed reads below see the sorted order.
                        Array.Sort(sample);

                        byte integer = typed[integerPart];
                        if (decimalPart == 0)
                        {
                            return integer;
                        }
                        else
                        {
                            return integer + ((typed[integerPart + 1] - integer) * decimalPart);
                        }
                    }
                    else
                    {
                        // NaN here is the double counterpart of the decimal path's null.
                        return Double.NaN;
                    }
                }
            }

            /// <summary>
            /// Handles double samples. The subtraction and the interpolation are both done directly
            /// in double arithmetic.
            /// </summary>
            private class ForDouble : QuantileEstimater
            {
                internal override double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod)
                {
                    double[] typed = (double[])sample;
                    int n = typed.Length;
                    int integerPart;
                    double decimalPart;

                    IQuantileLocator quantileLocator = estimateMethod.DoVisit(ToQuantileLocator.Instance);
                    if (quantileLocator.Locate(n, q, k, out integerPart, out decimalPart))
                    {
                        Array.Sort(sample);

                        double integer = typed[integerPart];
                        if (decimalPart == 0)
                        {
                            return integer;
                        }
                        else
                        {
                            // Because the array is sorted, the upper neighbour is at least as
                            // large as the lower one, so the step added to the lower value is
                            // never negative.
                            return integer + ((typed[integerPart + 1] - integer) * decimalPart);
                        }
                    }
                    else
                    {
                        return Double.NaN;
                    }
                }
            }

            /// <summary>
            /// Handles float samples. The difference is taken in float precision and only widened
            /// to double by the multiplication with decimalPart.
            /// </summary>
            private class ForFloat : QuantileEstimater
            {
                internal override double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod)
                {
                    float[] typed = (float[])sample;
                    int n = typed.Length;
                    int integerPart;
                    double decimalPart;

                    IQuantileLocator quantileLocator = estimateMethod.DoVisit(ToQuantileLocator.Instance);
                    if (quantileLocator.Locate(n, q, k, out integerPart, out decimalPart))
                    {
                        Array.Sort(sample);

                        float integer = typed[integerPart];
                        if (decimalPart == 0)
                        {
                            return integer;
                        }
                        else
                        {
                            return integer + ((typed[integerPart + 1] - integer) * decimalPart);
                        }
                    }
                    else
                    {
                        return Double.NaN;
                    }
                }
            }

            /// <summary>
            /// Handles int samples. The difference of two ints is computed in int arithmetic and
            /// widened to double only at the multiplication.
            /// </summary>
            private class ForInt : QuantileEstimater
            {
                internal override double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod)
                {
                    int[] typed = (int[])sample;
                    int n = typed.Length;
                    int integerPart;
                    double decimalPart;

                    IQuantileLocator quantileLocator = estimateMethod.DoVisit(ToQuantileLocator.Instance);
                    if (quantileLocator.Locate(n, q, k, out integerPart, out decimalPart))
                    {
                        Array.Sort(sample);

                        int integer = typed[integerPart];
                        if (decimalPart == 0)
                        {
                            return integer;
                        }
                        else
                        {
                            return integer + ((typed[integerPart + 1] - integer) * decimalPart);
                        }
                    }
                    else
                    {
                        return Double.NaN;
                    }
                }
            }

            /// <summary>
            /// Handles long samples. The difference is computed in long arithmetic before it is
            /// multiplied by the double fraction.
            /// </summary>
            private class ForLong : QuantileEstimater
            {
                internal override double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod)
                {
                    long[] typed = (long[])sample;
                    int n = typed.Length;
                    int integerPart;
                    double decimalPart;

                    IQuantileLocator quantileLocator = estimateMethod.DoVisit(ToQuantileLocator.Instance);
                    if (quantileLocator.Locate(n, q, k, out integerPart, out decimalPart))
                    {
                        Array.Sort(sample);

                        long integer = typed[integerPart];
                        if (decimalPart == 0)
                        {
                            return integer;
                        }
                        else
                        {
                            return integer + ((typed[integerPart + 1] - integer) * decimalPart);
                        }
                    }
                    else
                    {
                        return Double.NaN;
                    }
                }
            }

            /// <summary>
            /// Handles sbyte samples. The operands are promoted to int for the subtraction, in the
            /// same way as in ForByte.
            /// </summary>
            private class ForSByte : QuantileEstimater
            {
                internal override double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod)
                {
                    sbyte[] typed = (sbyte[])sample;
                    int n = typed.Length;
                    int integerPart;
                    double decimalPart;

                    IQuantileLocator quantileLocator = estimateMethod.DoVisit(ToQuantileLocator.Instance);
                    if (quantileLocator.Locate(n, q, k, out integerPart, out decimalPart))
                    {
                        Array.Sort(sample);

                        sbyte integer = typed[integerPart];
                        if (decimalPart == 0)
                        {
                            return integer;
                        }
                        else
                        {
                            return integer + ((typed[integerPart + 1] - integer) * decimalPart);
                        }
                    }
                    else
                    {
                        return Double.NaN;
                    }
                }
            }

            /// <summary>
            /// Handles short samples. The operands are promoted to int for the subtraction.
            /// </summary>
            private class ForShort : QuantileEstimater
            {
                internal override double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod)
                {
                    short[] typed = (short[])sample;
                    int n = typed.Length;
                    int integerPart;
                    double decimalPart;

                    IQuantileLocator quantileLocator = estimateMethod.DoVisit(ToQuantileLocator.Instance);
                    if (quantileLocator.Locate(n, q, k, out integerPart, out decimalPart))
                    {
                        Array.Sort(sample);

                        short integer = typed[integerPart];
                        if (decimalPart == 0)
                        {
                            return integer;
                        }
                        else
                        {
                            return integer + ((typed[integerPart + 1] - integer) * decimalPart);
                        }
                    }
                    else
                    {
                        return Double.NaN;
                    }
                }
            }

            /// <summary>
            /// Handles uint samples. The subtraction is unsigned, so it relies on the ascending
            /// sort making the upper neighbour at least as large as the lower one.
            /// </summary>
            private class ForUInt : QuantileEstimater
            {
                internal override double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod)
                {
                    uint[] typed = (uint[])sample;
                    int n = typed.Length;
                    int integerPart;
                    double decimalPart;

                    IQuantileLocator quantileLocator = estimateMethod.DoVisit(ToQuantileLocator.Instance);
                    if (quantileLocator.Locate(n, q, k, out integerPart, out decimalPart))
                    {
                        Array.Sort(sample);

                        uint integer = typed[integerPart];
                        if (decimalPart == 0)
                        {
                            return integer;
                        }
                        else
                        {
                            return integer + ((typed[integerPart + 1] - integer) * decimalPart);
                        }
                    }
                    else
                    {
                        return Double.NaN;
                    }
                }
            }

            /// <summary>
            /// Handles ulong samples. As with uint, the unsigned subtraction depends on the sorted
            /// order to stay non-negative.
            /// </summary>
            private class ForULong : QuantileEstimater
            {
                internal override double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod)
                {
                    ulong[] typed = (ulong[])sample;
                    int n = typed.Length;
                    int integerPart;
                    double decimalPart;

                    IQuantileLocator quantileLocator = estimateMethod.DoVisit(ToQuantileLocator.Instance);
                    if (quantileLocator.Locate(n, q, k, out integerPart, out decimalPart))
                    {
                        Array.Sort(sample);

                        ulong integer = typed[integerPart];
                        if (decimalPart == 0)
                        {
                            return integer;
                        }
                        else
                        {
                            return integer + ((typed[integerPart + 1] - integer) * decimalPart);

                        }
                    }
                    else
                    {
                        return Double.NaN;
                    }
                }
            }

            /// <summary>
            /// Handles ushort samples. The operands are promoted to int for the subtraction.
            /// </summary>
            private class ForUShort : QuantileEstimater
            {
                internal override double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod)
                {
                    ushort[] typed = (ushort[])sample;
                    int n = typed.Length;
                    int integerPart;
                    double decimalPart;

                    IQuantileLocator quantileLocator = estimateMethod.DoVisit(ToQuantileLocator.Instance);
                    if (quantileLocator.Locate(n, q, k, out integerPart, out decimalPart))
                    {
                        Array.Sort(sample);

                        ushort integer = typed[integerPart];
                        if (decimalPart == 0)
                        {
                            return integer;
                        }
                        else
                        {
                            return integer + ((typed[integerPart + 1] - integer) * decimalPart);
                        }
                    }
                    else
                    {
                        return Double.NaN;
                    }
                }
            }

            /// <summary>
            /// Delegates to the static decimal path and converts its result to double, mapping null
            /// to NaN. The conversion to double can lose decimal precision.
            /// </summary>
            private class ForDecimal : QuantileEstimater
            {
                internal override double Estimate(Array sample, int q, int k, EstimateMethod estimateMethod)
                {
                    decimal? estimate = Estimate((decimal[])sample, q, k, estimateMethod);

                    return estimate.HasValue ? (double)estimate.Value : Double.NaN;
                }
            }

            /// <summary>
            /// Visitor that maps an EstimateMethod to a locator: OnInc gives the inclusive locator
            /// and OnExc gives the exclusive one.
            /// </summary>
            private struct ToQuantileLocator : EstimateMethod.IVisitor<IQuantileLocator>
            {
                internal static readonly ToQuantileLocator Instance = new ToQuantileLocator();

                public IQuantileLocator OnInc()
                {
                    return (_inc ?? (_inc = new IncLocator()));
                }

                public IQuantileLocator OnExc()
                {
                    return (_exc ?? (_exc = new ExcLocator()));
                }

                private IncLocator _inc;
                private ExcLocator _exc;

                /// <summary>
                /// Inclusive positioning at k*(n-1)/q over indices 0..n-1. It is valid for n &gt;
                /// 0, q &gt;= 1 and 0 &lt;= k &lt;= q, so k = 0 gives the minimum and k = q gives
                /// the maximum.
                /// </summary>
                private class IncLocator : IQuantileLocator
                {
                    public bool Locate(int n, int q, int k, out int integerPart, out double decimalPart)
                    {
                        if (((n <= 0)
                            || (((q < 1) || (k < 0)) || (k > q))))
                        {
                            integerPart = -1;
                            decimalPart = Double.NaN;
                            return false;
                        }
                        else
                        {
                            // Integer division gives the lower index and the remainder over q
                            // gives the fraction. For example, with n = 5, q = 4, k = 1: 4/4 = 1
                            // with remainder 0, so the result is exactly sample[1]. When the
                            // remainder is non-zero, k < q keeps the index at most n - 2, so an
                            // upper neighbour always exists.
                            integerPart = ((k * (n - 1)) / q);
                            decimalPart = (double)((k * (n - 1)) % q) / (double)q;
                            return true;
                        }
                    }
                }

                /// <summary>
                /// Exclusive positioning at the one-based rank k*(n+1)/q, converted to zero-based
                /// by subtracting one. It needs q &gt;= 2 and 0 &lt; k &lt; q, so k = 0 and k = q
                /// are rejected.
                /// </summary>
                private class ExcLocator : IQuantileLocator
                {
                    public bool Locate(int n, int q, int k, out int integerPart, out double decimalPart)
                    {
                        if (((n <= 0)
                            || (((q < 2) || (k < 1)) || (k >= q))))
                        {
                            integerPart = -1;
                            decimalPart = Double.NaN;
                            return false;
                        }
                        else
                        {
                            // For example, with n = 6, q = 4, k = 3: 21/4 = 5, so the index is 4,
                            // the remainder is 1 and the fraction is 0.25.
                            integerPart = ((k * (n + 1)) / q) - 1;
                            // A small sample can put the position before the first element. For
                            // example, with n = 2, q = 4, k = 1: 3/4 = 0, giving index -1, which
                            // is rejected.
                            if ((integerPart < 0) || (integerPart >= n))
                            {
                                integerPart = -1;
                                decimalPart = Double.NaN;
                                return false;
                            }

                            decimalPart = (double)((k * (n + 1)) % q) / (double)q;
                            // A fractional position at the last index would need a value past the
                            // end of the array, so it is rejected as well.
                            if ((decimalPart > 0) && (integerPart == (n - 1)))
                            {
                                integerPart = -1;
                                decimalPart = Double.NaN;
                                return false;
                            }
                            return true;
                        }
                    }
                }
            }

            /// <summary>
            /// Turns sample size n, number of parts q and part index k into a zero-based lower
            /// index and an interpolation fraction. On false, integerPart is -1 and decimalPart is
            /// NaN.
            /// </summary>
            private interface IQuantileLocator
            {
                bool Locate(int n, int q, int k, out int integerPart, out double decimalPart);
            }
        }
    }
}
