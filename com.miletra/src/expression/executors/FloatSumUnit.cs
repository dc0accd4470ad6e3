/*
 * Sums the AsFloat of non-null inputs into a double. Until the first non-null value arrives, the
 * result is FloatData.NULL rather than 0. For example, null, null gives NULL, while 2.5, null, 1
 * gives 3.5.
 */
using com.miletra.expression.common;
using com.miletra.expression.data;

namespace com.miletra.expression.executors
{
	public class FloatSumUnit : StatUnit, DataReader
	{
		//统计项类型
		public int StatKind
		{
			get
			{
				return StatKinds.STAT_KIND_SUM;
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
				result = new FloatData(total);
			}
			return result;
		}
		
		double total;
		AbstractData result = FloatData.NULL;
		
		//重置统计状态
		public void reset()
		{
			total = 0.0;
			result = FloatData.NULL;
		}
		
		//统计
		public void statistic(AbstractData data)
		{
			if (!data.isNull)
			{
				total += data.AsFloat;
				// Clearing the cache makes GetResult wrap the new total in a fresh FloatData.
				result = null;
			}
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
