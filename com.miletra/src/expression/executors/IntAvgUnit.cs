/*
 * Averages inputs by their AsInt and returns the result as a float. The count and total are kept,
 * and the quotient is cached until the next counted value or a reset. With the defaults, the
 * inputs 2, 3, null give 2.5. When nothing has been counted the result is FloatData.NULL. With
 * _ignoreNull false, null inputs are counted and add their AsInt.
 */
using com.miletra.expression.common;
using com.miletra.expression.data;

namespace com.miletra.expression.executors
{
	public class IntAvgUnit : StatUnit, DataReader
	{
		public IntAvgUnit()
		{
			_ignoreNull = true;
			_ignoreZero = false;
		}
		
		public IntAvgUnit(bool ignoreNull, bool ignoreZreo)
		{
			_ignoreNull = ignoreNull;
			_ignoreZero = ignoreZreo;
		}
		
		//统计项类型
		public int StatKind
		{
			get
			{
				return StatKinds.STAT_KIND_AVG;
			}
		}
		
		//统计结果类型
		public int GetResultType()
		{
			return AbstractData.FLOAT;
		}
		
		//返回统计结果
		public AbstractData GetResult()
		{
			if (result == null)
			{
				// With count 0, FloatData.NULL is returned instead of dividing by zero.
				if (count > 0)
				{
					result = new FloatData(total / count);
				}
				else
				{
					result = FloatData.NULL;
				}
			}
			return result;
		}
		
		int count;
		AbstractData result;
		double total;
		bool _ignoreNull;
		bool _ignoreZero;
		
		//重置统计状态
		public void reset()
		{
			count = 0;
			total = 0;
			result = null;
		}
		
		//统计
		public void statistic(AbstractData data)
		{
			if (_ignoreNull && data.isNull)
			{
				return;
			}
			// The zero test compares only AsInt, for inputs of any type.
			if (_ignoreZero && !data.isNull && data.AsInt == IntData.ZERO.AsInt)
			{
				return;
			}
			count++;
			total += data.AsInt;
			result = null;
		}

		#region DataReader接口
		
		public int DataType
		{
			get
			{
				return GetResultType();
			}
		}
		
		public AbstractData readData()
		{
			return GetResult();
		}

		#endregion
	}
}
