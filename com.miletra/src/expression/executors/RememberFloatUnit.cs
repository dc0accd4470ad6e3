/*
 * Records every input as a double in arrival order and hands back the collected list wrapped in
 * ObjectData. The statistic kind is whatever the caller passed to the constructor.
 */
using System.Collections.Generic;
using com.miletra.expression.data;
using com.miletra.expression.common;

namespace com.miletra.expression.executors
{
    using DateTypeUtil = AbstractData;

    public class RememberFloatUnit : StatUnit, DataReader
    {
        /// <summary>
        /// Grows by one entry per statistic call, so its length matches the number of inputs.
        /// </summary>
        readonly List<double> _dataList = new List<double>(0);

        readonly int _statKind;

        public RememberFloatUnit(int statKind)
        {
            _statKind = statKind;
        }

        public int DataType
        {
            get { return DateTypeUtil.OBJECT; }
        }

        public AbstractData readData()
        {
            return GetResult();
        }

        #region StatUnit ??

        /// <summary>
        /// 统计函数类型 ?*
        /// </summary>
        public int StatKind
        {
            get
            {
                return _statKind;
            }
        }

        public int GetResultType()
        {
            return DateTypeUtil.OBJECT;
        }

        /// <summary>
        /// 得到结果 需要及时处理
        /// </summary>
        public AbstractData GetResult()
        {
            // A new ObjectData is created around the same list on every call.
            return new ObjectData(_dataList);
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
            if (data.isNull) {
                // Nulls become NaN instead of being dropped, so positions stay aligned with the
                // inputs; for example, 1, null, 3 records 1, NaN, 3.
                _dataList.Add(double.NaN);
            } else {
                _dataList.Add(data.AsFloat);
            }
        }

        #endregion
    }
}
