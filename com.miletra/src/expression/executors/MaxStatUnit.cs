/*
 * Keeps the largest value given, starting from the null value for dataType. An input replaces the
 * held value when the held value's compareTo reports it smaller. Whether the starting null value
 * loses to the first input depends on AbstractData.compareTo.
 */
using com.miletra.expression.common;
using com.miletra.expression.data;

namespace com.miletra.expression.executors
{
	public class MaxStatUnit : StatUnit, DataReader
	{
		public MaxStatUnit(int dataType)
		{
			this.dataType = dataType;
			result = AbstractData.getNullValue(dataType);
		}
		
		//统计项类型
		public int StatKind
		{
			get
			{
				return StatKinds.STAT_KIND_MAX;
			}
		}
		
		//统计结果类型
		public int GetResultType()
		{
			return dataType;
		}
		
		//返回统计结果
		public AbstractData GetResult()
		{
			return result;
		}
		
		int dataType;
		AbstractData result;
		
		//重置统计状态
		public void reset()
		{
			result = AbstractData.getNullValue(dataType);
		}
		
		//统计
		public void statistic(AbstractData data)
		{
			// When two values compare equal, the earlier one is kept.
			if (result.compareTo(data) < 0)
			{
				result = data;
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
