/*
 * Wraps one statistic. The constructor picks a StatUnit from the stat kind and data type, and
 * runStatistic feeds that unit the value reader's data whenever the optional condition reader
 * reads true. The item is also a DataReader, so its result can feed other readers. Static helpers
 * map data types to default kinds and map names or titles to kind codes, and ClearItem resets the
 * cached results of readers that are EvalItem instances.
 */
namespace com.miletra.expression.executors
{
	using AbstractData = com.miletra.expression.data.AbstractData;
	using BoolData = com.miletra.expression.data.BoolData;
	using ErrorData = com.miletra.expression.data.ErrorData;
	using DataReader = com.miletra.expression.common.DataReader;
	using BoolDataReaderLink = com.miletra.expression.common.BoolDataReaderLink;

	/// <summary>
	/// 统计项。
	/// <p>
	/// 该类的runStatistic()方法内会先调用条件取数项，
	/// 根据条件是否达成才调用值取数项做统计。
	/// </p>
	/// </summary>
	public class StatItem:StatUnit, DataReader
	{
		//----- public & protected members -----
		protected com.miletra.expression.common.DataReader _valueItem;      //值取数项
		/// <summary>
		/// Null means no condition; AppendCondition may replace this reader with a
		/// BoolDataReaderLink chain.
		/// </summary>
		protected com.miletra.expression.common.DataReader _conditionItem;  //条件取数项

        /// <summary>
        /// Every result, type and reset call is delegated to this unit. It is fixed at construction
        /// and is null when createStatUnit finds no match.
        /// </summary>
        protected readonly StatUnit _statUnit;
		/// <summary>
		/// An entry's index is the stat kind code that parseStatKind returns, so "AVG" gives 3 and
		/// "COUNT_N" gives 12. Plain names such as "FIRST" do not match the entries prefixed with
		/// "//". The titles share the same indexes, so "平均值" also gives 3.
		/// </summary>
		public static readonly string[] STAT_KIND_MODE_NAMES = new string[]{"", "SUM", "COUNT", "AVG", "MAX", "MIN", "//FIRST", "//LAST", "", "AVG_IZ", "COUNT_IZ", "AVG_N", "COUNT_N"};
		public static readonly string[] STAT_KIND_MODE_TITLES = new string[]{"", "合计", "计数", "平均值", "最大值", "最小值", "//第一个", "//最后一个", "", "非0平均值", "非0计数", "含空平均值", "含空计数"};

		/// <summary>
		/// 任一存在：其他版本的统计方式代码（13，本版本空缺的代码）。本版本没有它的统计单元，
		/// STAT_KIND_MODE_NAMES 也不产生它；ExpressionDataNode 按它判断结果类型。
		/// </summary>
		public const int KIND_ANY_EXISTS = 13;

		//----- public & protected implements -----

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="statKind"> 统计方式 </param>
		/// <param name="dataType"> 数据类型 </param>
		public StatItem(int statKind, int dataType)
		{
			// statKind and dataType are used only here; changing either needs a new item.
			_statUnit = createStatUnit(statKind, dataType);
		}

		//-- implements com.miletra.expression.common.DataReader --

		/// <summary>
		/// 结果数据类型
		/// </summary>
	    public int DataType => GetResultType();
        /// <summary>
		/// 读取结果数据
		/// </summary>
		public AbstractData readData() {
			return GetResult();
		}

        /// <summary>
        /// 计算顺序
        /// </summary>
        public int UID { get; set; }

		//-- implements com.miletra.expression.executors.StatUnit --

		/// <summary>
		/// 统计方式
		/// </summary>
		public int StatKind => _statUnit.StatKind;

		/// <summary>
		/// 获取结果的数据类型
		/// </summary>
		/// <returns> 结果数据类型 </returns>
        public int GetResultType()
		{
			return _statUnit.GetResultType();
		}

		/// <summary>
		/// 获取结果值
		/// </summary>
		/// <returns> 统计结果 </returns>
		public AbstractData GetResult()
		{
			return _statUnit.GetResult();
		}

		/// <summary>
		/// 重新复位以便重新统计
		/// </summary>
		public virtual void reset()
		{
			// Virtual, and AnalStatItem overrides it with an empty body, while ResetAll below is
			// not virtual and always resets the unit.
			_statUnit.reset();
		}
		/// <summary>
		/// 重新复位以便重新统计
		/// </summary>
		internal void ResetAll()
		{
			_statUnit.reset();
		}

		/// <summary>
		/// 统计指定数据
		/// </summary>
		/// <param name="value"> 统计数据 </param>
		public void statistic(AbstractData value)
		{
			_statUnit.statistic(value);
		}

		//-- members ---

		/// <summary>
		/// 根据数据取数项设置数据源
		/// </summary>
		/// <param name="valueItem">  值取数项 </param>
		/// <param name="conditionItem">  条件取数项 </param>
		public void setDataSource(com.miletra.expression.common.DataReader valueItem, com.miletra.expression.common.DataReader conditionItem)
		{
			_valueItem = valueItem;
			_conditionItem = conditionItem;
		}
		/// <summary>
		/// 根据数据取数项设置数据源
		/// </summary>
		/// <param name="valueItem">  值取数项 </param>
		public void setDataSource(com.miletra.expression.common.DataReader valueItem)
		{
			// This overload leaves any existing condition in place.
			_valueItem = valueItem;
		}

		/// <summary>
		/// 增加统计条件
		/// </summary>
		/// <param name="newCondition"> 新的统计条件 </param>
		public void AppendCondition(DataReader newCondition)
		{
		    // The first condition is stored as it is; a second wraps both in a BoolDataReaderLink,
		    // and each later one is added to that same link.
		    if (_conditionItem == null)
		    {
		        _conditionItem = newCondition;
		        return;
		    }
		    var linkCondition = _conditionItem as BoolDataReaderLink;
		    if (linkCondition != null)
		    {
		        linkCondition.AddLink(newCondition);
		    }
		    else
		    {
		        var link = new BoolDataReaderLink(_conditionItem);
		        link.AddLink(newCondition);
		        _conditionItem = link;
		    }
		}

		/// <summary>
		/// 根据数据取数项做一次统计
		/// </summary>
		public void runStatistic()
		{
			// With no condition every call counts. Otherwise the condition is read first, and the
			// value reader is read only when it yields true.
			if (_conditionItem == null || _conditionItem.readData().AsBool)
			{
				_statUnit.statistic(_valueItem.readData());
			}
		}

		/// <summary>
		/// 根据数据类型获得缺省的统计方式
		/// </summary>
		/// <param name="dataType"> 数据类型 </param>
		/// <returns> 统计方式 </returns>
		public static int GetDefaultStatKind(int dataType)
		{
			// Numeric, currency and integer data default to summing; boolean, date, time and
			// string data default to the minimum; any other type gets no statistic.
			switch(dataType)
			{
				case com.miletra.expression.data.AbstractData.BOOL:
				case com.miletra.expression.data.AbstractData.DATE:
				case com.miletra.expression.data.AbstractData.TTime:
					return StatKinds.STAT_KIND_MIN;
				case com.miletra.expression.data.AbstractData.NUMERIC:
				case com.miletra.expression.data.AbstractData.CURRENCY:
				case com.miletra.expression.data.AbstractData.INT:
					return StatKinds.STAT_KIND_SUM;
				case com.miletra.expression.data.AbstractData.STRING:
					return StatKinds.STAT_KIND_MIN;
				default:
					return StatKinds.STAT_KIND_NONE;
			}
		}

		/// <summary>
		/// 创建真正执行统计的统计器
		/// </summary>
		/// <param name="statKind"> 统计方式 </param>
		/// <param name="dataType"> 数据类型 </param>
		/// <returns> 统计执行器 </returns>
		public static StatUnit createStatUnit(int statKind, int dataType)
		{
			// Sums exist only for integer, numeric, currency and string data, and the three
			// average kinds only for integer, numeric and currency data. Every other combination,
			// such as SUM of DATE or AVG of STRING, falls through to null. Count, benchmark and
			// rate kinds ignore the data type, while list, min, max, first and last pass it on
			// unchecked.
			switch(statKind)
			{
				case StatKinds.STAT_KIND_COUNT:
					return new com.miletra.expression.executors.CountStatUnit();
				case StatKinds.STAT_KIND_COUNT_IGNOREZERO:
					return new com.miletra.expression.executors.CountStatUnit(true, true);
				case StatKinds.STAT_KIND_COUNT_NULL:
					return new CountStatUnit(false, false);
				case StatKinds.STAT_KIND_LIST:
					return new com.miletra.expression.executors.ListStatUnit(dataType);
				case StatKinds.STAT_KIND_UPPERBENCHMARK:
					return new com.miletra.expression.executors.FloatUpperBenchMarkUnit();
				case StatKinds.STAT_KIND_LOWERBENCHMARK:
					return new com.miletra.expression.executors.FloatLowerBenchMarkUnit();
				case StatKinds.STAT_KIND_MIN:
					return new com.miletra.expression.executors.MinStatUnit(dataType);
				case StatKinds.STAT_KIND_MAX:
					return new com.miletra.expression.executors.MaxStatUnit(dataType);
				case StatKinds.STAT_KIND_FIRST:
					return new com.miletra.expression.executors.FirstStatUnit(dataType);
				case StatKinds.STAT_KIND_LAST:
					return new com.miletra.expression.executors.LastStatUnit(dataType);
				case StatKinds.STAT_KIND_SUM:
					switch(dataType)
					{
						case com.miletra.expression.data.AbstractData.INT:
							return new com.miletra.expression.executors.IntSumUnit();
						case com.miletra.expression.data.AbstractData.NUMERIC:
							return new com.miletra.expression.executors.FloatSumUnit();
						case com.miletra.expression.data.AbstractData.CURRENCY:
							return new com.miletra.expression.executors.CurrencySumUnit();
						case com.miletra.expression.data.AbstractData.STRING:
							return new com.miletra.expression.executors.StringSumUnit();
					}
					break;
				case StatKinds.STAT_KIND_AVG:
					switch(dataType)
					{
						case com.miletra.expression.data.AbstractData.STRING:
							break;
						case com.miletra.expression.data.AbstractData.INT:
							return new com.miletra.expression.executors.IntAvgUnit();
						case com.miletra.expression.data.AbstractData.NUMERIC:
							return new com.miletra.expression.executors.FloatAvgUnit();
						case com.miletra.expression.data.AbstractData.CURRENCY:
							return new com.miletra.expression.executors.CurrencyAvgUnit();
					}
					break;
				case StatKinds.STAT_KIND_AVG_IGNOREZERO:
					switch(dataType)
					{
						case com.miletra.expression.data.AbstractData.STRING:
							break;
						case com.miletra.expression.data.AbstractData.INT:
							return new com.miletra.expression.executors.IntAvgUnit(true, true);
						case com.miletra.expression.data.AbstractData.NUMERIC:
							return new com.miletra.expression.executors.FloatAvgUnit(true, true);
						case com.miletra.expression.data.AbstractData.CURRENCY:
							return new com.miletra.expression.executors.CurrencyAvgUnit(true, true);
					}
					break;
				case StatKinds.STAT_KIND_AVG_NULL:
					switch(dataType)
					{
						case com.miletra.expression.data.AbstractData.STRING:
							break;
						case com.miletra.expression.data.AbstractData.INT:
							return new com.miletra.expression.executors.IntAvgUnit(false, false);
						case com.miletra.expression.data.AbstractData.NUMERIC:
							return new com.miletra.expression.executors.FloatAvgUnit(false, false);
						case com.miletra.expression.data.AbstractData.CURRENCY:
							return new com.miletra.expression.executors.CurrencyAvgUnit(false, false);
					}
					break;
				case StatKinds.STAT_KIND_AVG_RATE:
					return new RememberFloatUnit(StatKinds.STAT_KIND_AVG_RATE);
				case StatKinds.STAT_KIND_UPPERBENCHMARK_RATE:
					return new RememberFloatUnit(StatKinds.STAT_KIND_UPPERBENCHMARK_RATE);
				case StatKinds.STAT_KIND_LOWERBENCHMARK_RATE:
					return new RememberFloatUnit(StatKinds.STAT_KIND_LOWERBENCHMARK_RATE);
			}
			return null;
		}

		/// <summary>
		/// 是否是统计方式
		/// </summary>
		/// <param name="statKind"> 统计方式的名称或标题 </param>
		/// <returns> 是否统计方式 </returns>
		public static bool IsStatKind(string statKind)
		{
			if(statKind == null)
			{
				return false;
			}
			// Names are upper-cased before comparison, so "sum" matches "SUM".
			statKind = statKind.ToUpper();
			for(int i = 0; i < STAT_KIND_MODE_NAMES.Length; ++i)
			{
				if(statKind.Equals(STAT_KIND_MODE_NAMES[i]))
				{
					return true;
				}
			}
			for(int i = 0; i < STAT_KIND_MODE_TITLES.Length; ++i)
			{
				if(statKind.Equals(STAT_KIND_MODE_TITLES[i]))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// 解析统计方式
		/// </summary>
		/// <param name="statKind"> 统计方式的名称或标题 </param>
		/// <returns> 统计方式值 </returns>
		public static int parseStatKind(string statKind)
		{
			// Unlike IsStatKind, a null name maps to 0 here instead of false, while an unmatched
			// non-null name throws ExpressionException quoting the upper-cased text.
			if(statKind == null)
			{
				return 0;
			}
			statKind = statKind.ToUpper();
			for(int i = 0; i < STAT_KIND_MODE_NAMES.Length; ++i)
			{
				if(statKind.Equals(STAT_KIND_MODE_NAMES[i]))
				{
					return i;
				}
			}
			for(int i = 0; i < STAT_KIND_MODE_TITLES.Length; ++i)
			{
				if(statKind.Equals(STAT_KIND_MODE_TITLES[i]))
				{
					return i;
				}
			}
			throw new ExpressionException("“" + statKind + "”不是有效的统计方式");
		}

		/// <summary>
		/// Replaces the cached results of EvalItem readers with the null value of their node's
		/// result type. This covers the value reader, a condition that is itself an EvalItem, and
		/// each EvalItem in a BoolDataReaderLink chain walked through NextItem; readers of other
		/// types are left untouched.
		/// </summary>
		public void ClearItem()
		{
			var valueItem = this._valueItem as EvalItem;
			var conditionItem = this._conditionItem as EvalItem;
			if (valueItem != null)
			{
				valueItem.EvalResult = AbstractData.getNullValue(valueItem.EvalNode.GetResultType());
			}
			if (conditionItem != null)
			{
				conditionItem.EvalResult = AbstractData.getNullValue(conditionItem.EvalNode.GetResultType());
			}
			var conditionLink = this._conditionItem as BoolDataReaderLink;
			if (conditionLink != null)
			{
				for (var linkItem = conditionLink; linkItem != null; linkItem = linkItem.NextItem)
				{
					var item = linkItem.OwnItem;
					var linkItemEval = item as EvalItem;
					if (linkItemEval != null)
					{
						linkItemEval.EvalResult = AbstractData.getNullValue(linkItemEval.EvalNode.GetResultType());
					}
				}
			}
		}
	}
}
