/*
 * Concatenates the string form of each non-null input, each followed by a semicolon. statistic
 * appends and clears the cached result, and GetResult rebuilds the string when needed.
 */
using System.Text;
using com.miletra.expression.data;
using com.miletra.expression.common;

namespace com.miletra.expression.executors
{
	/// <summary>
	/// 字符型求和
	/// </summary>
	public class StringSumUnit : StatUnit, DataReader
	{
		#region StatUnit ??
		/// <summary>
		/// Stays NULL until a non-null value arrives, so an empty run reports NULL rather than an
		/// empty string.
		/// </summary>
		private AbstractData result = StringData.NULL;

		private StringBuilder total = new StringBuilder(255);
		#endregion

		/// <summary>
		/// 统计函数类型
		/// </summary>
		/// <returns>统计函数类型</returns>
		public int StatKind
		{
			get
			{
				return StatKinds.STAT_KIND_SUM;
			}
		}
		
		public int GetResultType()
		{
			return AbstractData.STRING;
		}
		
		/// <summary>
		/// 得到结果 需要及时处理
		/// </summary>
		public AbstractData GetResult()
		{
			if (result == null)
			{
				result = new StringData(total.ToString());
			}

			return result;
		}

		/// <summary>
		/// 重置
		/// </summary>
		public void reset()
		{
			total.Length = 0;
			result = StringData.NULL;
		}

		/// <summary>
		/// 统计
		/// </summary>
		public void statistic( AbstractData data )
		{
			if (!data.isNull)
			{
				total.Append(data.AsString);
				// The separator goes after every item, so a and b produce a;b; with a trailing
				// semicolon.
				total.Append(';');
				result = null;
			}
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
