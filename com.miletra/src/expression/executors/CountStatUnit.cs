/*
 * Counts the values passed one at a time to statistic, and can skip nulls and numeric zeros. The
 * count is exposed as an integer result through the stat-unit members and also through the
 * DataReader members. The result object is built on demand and cached until the next counted value
 * or a reset clears it.
 */
using com.miletra.expression.common;
using com.miletra.expression.data;

namespace com.miletra.expression.executors
{
	public class CountStatUnit : StatUnit, DataReader
	{
		/// <summary>
		/// The default counts zeros but skips nulls.
		/// </summary>
		public CountStatUnit()
		{
			_ignoreNull = true;
			_ignoreZero = false;
		}
		
		public CountStatUnit(bool ignoreNull, bool ignoreZreo)
		{
			_ignoreNull = ignoreNull;
			_ignoreZero = ignoreZreo;
		}
		
		public int StatKind
		{
			get
			{
				return StatKinds.STAT_KIND_COUNT;
			}
		}
		
		public int GetResultType()
		{
			return DataTypes.Int;
		}
		
		public AbstractData GetResult()
		{
			if (result == null)
			{
				result = new IntData(count);
			}
			return result;
		}
		
		int count;
		AbstractData result;
		
		public void reset()
		{
			count = 0;
			result = null;
		}
		
		bool _ignoreNull;
		bool _ignoreZero;
		
		public void statistic(AbstractData data)
		{
			// With _ignoreNull false, null values are counted.
			if (_ignoreNull && data.isNull)
			{
				return;
			}
			// The zero test applies only to Int, Float and Currency values; a value of any other
			// type is counted even when _ignoreZero is set. For example, the inputs 0, 5, null
			// with both flags true give a count of 1.
			if (_ignoreZero && !data.isNull)
			{
				switch (data.dataType)
				{
					case DataTypes.Int:
						if (data.AsInt == IntData.ZERO.AsInt)
						{
							return;
						}
						break;
					case DataTypes.Float:
						if (data.AsFloat == 0)
						{
							return;
						}
						break;
					case DataTypes.Currency:
						if (data.AsCurrency == 0m)
						{
							return;
						}
						break;
				}
			}
			count++;
			// Dropping the cached result makes the next GetResult build a new IntData from the
			// updated count.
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
