/*
 * Sums non-null inputs as decimal currency; statistic adds to the total and drops the cached
 * result, and GetResult rebuilds that result on demand.
 */
using com.miletra.expression.data;
using com.miletra.expression.common;

namespace com.miletra.expression.executors
{
	/// <summary>
	/// 币种型求和
	/// </summary>
	public class CurrencySumUnit : StatUnit, DataReader
	{
		#region StatUnit ??
		private decimal total = 0;


		/// <summary>
		/// Starts as NULL so that a unit which saw no non-null input reports NULL rather than zero;
		/// reset restores this value.
		/// </summary>
		private AbstractData result = CurrencyData.NULL;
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
			return AbstractData.CURRENCY;
		}
		
		/// <summary>
		/// 得到结果，需要及时处理
		/// </summary>
		public AbstractData GetResult()
		{
			if (result == null)
			{
                // Rebuilt only after an input has changed the total; for example, 1.5 then 2.5
                // gives 4.
                result = new CurrencyData(total);                 
			}

			return result;
		}

		/// <summary>
		/// 重置
		/// </summary>
		public void reset()
		{
			total = 0;
			result = CurrencyData.NULL;
		}

		/// <summary>
		/// 统计
		/// </summary>
		public void statistic( AbstractData data )
		{
			if (!data.isNull)
			{
                total = total + data.AsCurrency;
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
