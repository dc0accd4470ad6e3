/*
 * Computes a double average of the values fed to statistic, with nulls skipped by default and
 * zeros optionally skipped. statistic updates a running total and count and clears the cached
 * result, which GetResult recomputes lazily.
 */
using com.miletra.expression.data;
using com.miletra.expression.common;

namespace com.miletra.expression.executors
{
	/// <summary>
	/// ?*
	/// </summary>
	public class FloatAvgUnit : StatUnit, DataReader
	{
		#region StatUnit ??

		private int count = 0;
		private AbstractData result = null;
		private double total = 0.0;

		private bool _ignoreNull;
		private bool _ignoreZero;

		/// <summary>
		/// 缺省忽略null,统计0,参与运算
		/// </summary>
		public FloatAvgUnit()
		{
			_ignoreNull = true;
			_ignoreZero = false;
		}

		/// <summary>
		/// 根据情况忽略null和0
		/// </summary>
		/// <param name="ignoreNull">为true忽略null</param>
		/// <param name="ignoreZreo">为true忽略0</param>
		public FloatAvgUnit(bool ignoreNull, bool ignoreZreo)
		{
			_ignoreNull = ignoreNull;
			_ignoreZero = ignoreZreo;
		}
		#endregion

		/// <summary>
		/// 统计函数类型 ?*
		/// </summary>
		public int StatKind
		{
			get
			{
				return StatKinds.STAT_KIND_AVG;
			}
		}

		public int GetResultType()
		{
			return AbstractData.FLOAT;
		}

		/// <summary>
		/// 得到结果
		/// </summary>
		public AbstractData GetResult()
		{
			if (result == null)
			{
				if (count > 0)
				{
                    result = new FloatData(total / count);
				}
                else
                {
                    // When nothing was counted the result is FloatData.NULL, which avoids a
                    // division by zero.
                    result = FloatData.NULL;
                }
			}

			return result;
		}

		/// <summary>
		/// 重置
		/// </summary>
		public void reset()
		{
			count = 0;
			total = 0.0;
			result = null;
		}

		/// <summary>
		/// 统计
		/// </summary>
		public void statistic( AbstractData data )
		{
			if (_ignoreNull && data.isNull)
			{
				return;
			}

            // The isNull check keeps a null that was not skipped from being tested as a zero. For
            // example, 3, 0, 5 averages to 8/3 normally but to 4 when zeros are ignored.
            if (_ignoreZero && !data.isNull && data.AsFloat == 0.0)
			{
				return;
			}

			count++;
			total += data.AsFloat;
			result = null;
		}
		
		public int DataType
		{
			get
			{
				return this.GetResultType();
			}
		}
		
		public AbstractData readData()
		{
			return GetResult();
		}	
	}
}
