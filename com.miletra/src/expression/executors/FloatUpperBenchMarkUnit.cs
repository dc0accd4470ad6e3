/*
 * Provides two statistics over non-null, non-zero doubles: the mean of the values above the
 * overall mean, and the mean of the values below it. Each statistic call appends to a list and
 * clears the cached result. GetResult sorts the list, takes the overall mean as the benchmark,
 * then walks from one end of the sorted list, summing the values beyond the benchmark.
 */
using System;
using System.Collections.Generic;
using com.miletra.expression.data;
using com.miletra.expression.common;

namespace com.miletra.expression.executors
{
    using com.miletra.text;

    using DateTypeUtil = AbstractData;

    /// <summary>
    /// 浮点型高于平均值部分的平均
    /// </summary>
    public class FloatUpperBenchMarkUnit : StatUnit, DataReader
    {
        /// <summary>
        /// Every accepted value is kept, because the benchmark is known only once all values are
        /// in.
        /// </summary>
        readonly List<double> _dataList = new List<double>(0);

        AbstractData result = null;

        #region StatUnit ??

        /// <summary>
        /// 统计函数类型 ?*
        /// </summary>
        public int StatKind
        {
            get
            {
                return StatKinds.STAT_KIND_UPPERBENCHMARK;
            }
        }

        public int GetResultType()
        {
            return DateTypeUtil.FLOAT;
        }

        /// <summary>
        /// 得到结果 需要及时处理
        /// </summary>
        public AbstractData GetResult()
        {
            if (result == null)
            {
                // Sorting lets the scan below stop at the first value that is not above the
                // benchmark.
                _dataList.Sort();
                int count = _dataList.Count;
                if (count == 0) return FloatData.NULL;

                double total = 0;
                for (int i = 0; i < count; i++)
                {
                    total += _dataList[i];
                }
                double benchMark = total / count;

                total = 0;
                for (int i = count - 1; i >= 0; i--)
                {
                    double temp = _dataList[i];
                    if (temp > benchMark)
                    {
                        total += temp;
                    }
                    else
                    {
                        // Values at indexes i+1 through the end are above the benchmark, so their
                        // number is count minus i minus 1. For 1, 2, 6 the mean is 3; the scan
                        // adds 6, stops at 2 with i at 1, and count becomes 1, giving 6.
                        count = count - i - 1;
                        break;
                    }
                }

                // When every value equals the mean, as with 4, 4, nothing lies above it and the
                // benchmark itself is returned.
                if (total == 0 && count == 0)
                {
                    return new FloatData(benchMark);
                }
                else if (count == 0)
                {
                    return FloatData.NULL;
                }

                result = new FloatData(total / count);
            }

            return result;
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void reset()
        {

        }

        /// <summary>
        /// 统计
        /// </summary>
        public void statistic(AbstractData data)
        {
            // Zeros and nulls are left out, so they affect neither the benchmark nor the result.
            if (!data.isNull && data.AsFloat != 0)
            {
                _dataList.Add(data.AsFloat);
                result = null;
            }
        }

        public int DataType
        {
            get
            {
                return DateTypeUtil.FLOAT;
            }
        }

        public AbstractData readData()
        {
            return GetResult();
        }

        #endregion
    }

    /// <summary>
    /// Mirror of FloatUpperBenchMarkUnit that averages the values below the overall mean, scanning
    /// the sorted list from the smallest value upward.
    /// </summary>
    public class FloatLowerBenchMarkUnit : StatUnit, DataReader
    {
        readonly List<double> _dataList = new List<double>(0);

        AbstractData result = null;

        #region StatUnit ??

        /// <summary>
        /// 统计函数类型 ?*
        /// </summary>
        public int StatKind
        {
            get
            {
                return StatKinds.STAT_KIND_LOWERBENCHMARK;
            }
        }

        public int GetResultType()
        {
            return DateTypeUtil.FLOAT;
        }

        /// <summary>
        /// 得到结果 需要及时处理
        /// </summary>
        public AbstractData GetResult()
        {
            if (result == null)
            {
                _dataList.Sort();
                int count = _dataList.Count;
                if (count == 0) return FloatData.NULL;

                double total = 0;
                for (int i = 0; i < count; i++)
                {
                    total += _dataList[i];
                }
                double benchMark = total / count;

                total = 0;
                for (int i = 0; i < count; i++)
                {
                    double temp = _dataList[i];
                    if (temp < benchMark)
                    {
                        total += temp;
                    }
                    else
                    {
                        // Values at indexes 0 through i-1 are below the benchmark, so i is their
                        // count. For 1, 2, 6 the mean is 3; the scan adds 1 and 2, stops at 6, and
                        // the result is 1.5.
                        count = i;
                        break;
                    }
                }

                if (total == 0 && count == 0)
                {
                    return new FloatData(benchMark);
                }
                else if (count == 0)
                {
                    return FloatData.NULL;
                }

                result = new FloatData(total / count);

            }

            return result;
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void reset()
        {

        }

        /// <summary>
        /// 统计
        /// </summary>
        public void statistic(AbstractData data)
        {
            // Same filter as the upper unit: nulls and zeros are not collected.
            if (!data.isNull && data.AsFloat != 0)
            {
                _dataList.Add(data.AsFloat);
                result = null;
            }
        }

        public int DataType
        {
            get
            {
                return DateTypeUtil.FLOAT;
            }
        }

        public AbstractData readData()
        {
            return GetResult();
        }

        #endregion
    }
}
