/*
 * Keeps the smallest value given. A null reference marks that no value has arrived yet, so the
 * first input is taken without calling compareTo. GetResult replaces an empty result with the null
 * value for dataType and caches it.
 */
using com.miletra.expression.common;
using com.miletra.expression.data;

namespace com.miletra.expression.executors
{
	public class MinStatUnit : StatUnit, DataReader
	{
		public MinStatUnit(int dataType)
		{
			this.dataType = dataType;
			result = null;
		}
		
		//统计项类型
		public int StatKind
		{
			get
			{
				return StatKinds.STAT_KIND_MIN;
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
			if (result == null)
			{
				result = AbstractData.getNullValue(dataType);
			}
			return result;
		}
		
		int dataType;
		AbstractData result;
		
		//重置统计状态
		public void reset()
		{
			result = null;
		}
		
		//统计
		public void statistic(AbstractData data)
		{
			// A later input replaces the held value only when it compares strictly smaller, so
			// among equal values the earlier one is kept.
			if (result == null || result.compareTo(data) > 0)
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
