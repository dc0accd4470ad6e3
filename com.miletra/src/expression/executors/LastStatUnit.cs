/*
 * Keeps the last non-null value given. The result starts as the null value for dataType and
 * returns to it on reset. For example, the inputs 4, 6, null give 6. The result is protected and
 * statistic is virtual, so a subclass can replace the rule for which input is kept.
 */
using com.miletra.expression.common;
using com.miletra.expression.data;

namespace com.miletra.expression.executors
{
	public class LastStatUnit : StatUnit, DataReader
	{
		public LastStatUnit(int dataType)
		{
			this.dataType = dataType;
			result = AbstractData.getNullValue(dataType);
		}
		
		//统计项类型
		public int StatKind
		{
			get
			{
				return StatKinds.STAT_KIND_LAST;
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
		protected AbstractData result;
		
		//重置统计状态
		public void reset()
		{
			result = AbstractData.getNullValue(dataType);
		}
		
		//统计
		public virtual void statistic(AbstractData data)
		{
			// Null inputs are ignored, so a trailing null does not erase the value held.
			if (!data.isNull)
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
