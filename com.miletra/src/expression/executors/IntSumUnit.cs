/*
 * Sums the AsInt of non-null inputs into an int total. Until the first non-null value arrives, the
 * result stays IntData.NULL rather than 0. For example, 4, null, 5 gives 9.
 */
using com.miletra.expression.common;
using com.miletra.expression.data;

namespace com.miletra.expression.executors
{
	public class IntSumUnit : StatUnit, DataReader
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
			return AbstractData.INT;
		}
		
		//返回统计结果
		public AbstractData GetResult()
		{
			if (result == null)
			{
				result = new IntData(total);
			}
			return result;
		}
		
		int total;
		AbstractData result = IntData.NULL;
		
		//重置统计状态
		public void reset()
		{
			total = 0;
			result = IntData.NULL;
		}
		
		//统计
		public void statistic(AbstractData data)
		{
			if (!data.isNull)
			{
				total += data.AsInt;
				// Clearing the cache makes GetResult wrap the new total in a fresh IntData.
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
