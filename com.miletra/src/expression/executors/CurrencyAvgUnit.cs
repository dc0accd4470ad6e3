/*
 * Computes a decimal average of the values fed to statistic, skipping nulls by default and zeros
 * when asked, and exposes it through both StatUnit and DataReader. statistic keeps a running total
 * and count and clears the cached result, and GetResult divides lazily and caches the value until
 * the next input or reset.
 */
using com.miletra.expression.data;
using com.miletra.expression.common;

namespace com.miletra.expression.executors
{
	public class CurrencyAvgUnit : StatUnit, DataReader
	{
		#region StatUnit ??

		private int count = 0;
		private AbstractData result = null;
        /// <summary>
        /// Running sum. With the default settings, feeding 2, null, 0 and 4 gives a total of 6 over
        /// a count of 3, so GetResult yields 2; when zeros are ignored it yields 3.
        /// </summary>
        private decimal total = 0;
		
		private bool _ignoreNull;
		private bool _ignoreZero;

		/// <summary>
		/// 缺省忽略null,统计0,参与运算
		/// </summary>
		public CurrencyAvgUnit()
		{
			_ignoreNull = true;
			_ignoreZero = false;
		}

		/// <summary>
		/// 根据情况忽略null和0
		/// </summary>
		/// <param name="ignoreNull">为true忽略null</param>
		/// <param name="ignoreZreo">为true忽略0</param>
		public CurrencyAvgUnit(bool ignoreNull, bool ignoreZreo)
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
			return AbstractData.CURRENCY;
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
                    result = new CurrencyData(total / count);
				}
                else
                {
                    // When nothing was counted the result is CurrencyData.NULL, which avoids a
                    // division by zero.
                    result = CurrencyData.NULL;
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
            total = 0;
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

            if (_ignoreZero && !data.isNull && data.AsCurrency == 0)
			{
				return;
			}

			count++;
            total = decimal.Add(total, data.AsCurrency);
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
