/*
 * Keeps the first value given after construction or reset. Until then the result is the null value
 * for dataType. The stored value is replaced only while it is null, so a null input does not stop
 * a later value from being kept. For example, the inputs null, 7, 9 give 7.
 */
using com.miletra.expression.common;
using com.miletra.expression.data;

namespace com.miletra.expression.executors
{
	public class FirstStatUnit : StatUnit, DataReader
	{
		public FirstStatUnit(int dataType)
		{
			this.dataType = dataType;
			result = AbstractData.getNullValue(dataType);
		}
		//统计项类型
		public int StatKind
		{
			get
			{
				return StatKinds.STAT_KIND_FIRST;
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
			// Resetting returns to the null value for dataType, so the next input is taken again.
			result = AbstractData.getNullValue(dataType);
		}
		
		//统计
		public void statistic(AbstractData data)
		{
			if (result.isNull)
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
