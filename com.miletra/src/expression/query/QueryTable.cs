/*
 * Describes one table of a generated query: its name and alias, its dimensions, an optional period
 * modifier, an optional dimension restriction and a join flag. Equals and GetHashCode use the
 * name, period modifier, restriction and join flag, but not the alias or the dimension sets, which
 * lets QueryAllocator fold equal requests into one table. The restriction helpers treat any
 * special dimension value other than the sum-merge and no-strict markers as a dimension
 * translation.
 */
using System;

using com.miletra.expression.common;
using com.miletra.period;

namespace com.miletra.expression.query {

	/**
	 * 查询表对象
	 */
	public sealed class QueryTable {

		/**
		 * 表别名
		 */
		public string Alias {
			get;
			private set;
		}

		/**
		 * 表名
		 */
		public string TableName {
			get;
			private set;
		}

		/**
		 * 表定义的维度集合
		 */
		public DimensionSet TableDimensions {
			get;
			private set;
		}

		/**
		 * 表开放的维度
		 */
		public DimensionSet OpenDimensions {
			get;
			private set;
		}

		/**
		 * 期间修饰
		 */
		public PeriodModifier PeriodModifier {
			get;
			private set;
		}

		/**
		 * 维度的取值限定
		 */
		public DimValueSet DimensionRestriction {
			get;
			private set;
		}

		/**
		 * 是否为联表查询
		 */
		public bool IsLj {
			// IsLj takes part in Equals and GetHashCode, so its value decides which registered
			// table a request matches.
			get;
			set;
		}

		/**
		 * 构造查询表对象（通常在 AllocField， AllocSqlExpr， 以及 QueryFieldBuilder 中调用）
		 */
		public QueryTable(int uid, QueryFieldBuilder queryBuilder) {
			// The alias is "t" plus the number, e.g. 3 gives "t3".
			Alias = "t" + uid;
			TableName = queryBuilder.TableName;
			TableDimensions = queryBuilder.TableDimensions;
			OpenDimensions = queryBuilder.OpenDimensions;
			PeriodModifier = queryBuilder.PeriodModifier;
			IsLj = queryBuilder.IsLj;
			DimensionRestriction = queryBuilder.DimensionRestriction;
		}

		/**
		 * 构造查询表对象（通常在 AllocField， AllocSqlExpr 中调用）
		 */
		public QueryTable(int uid, string tableName, DimensionSet tableDimensions) {
			Alias = "t" + uid;
			TableName = tableName;
			TableDimensions = tableDimensions;
			// A table built from a name and dimensions opens all of its dimensions and has no
			// modifier or restriction, so IsSimple is true and IsLj is false.
			OpenDimensions = tableDimensions;
			PeriodModifier = null;
			DimensionRestriction = null;
		}

		/**
		 * 判断维度是否为特定表的定义的维度
		 *  特别说明：这个检查需要先确保维度名已经规范化到大写，并且已经去除前导的'!'
		 */
		public bool IsTableDimension(string dimension) {
			return (TableDimensions.IndexOf(dimension) >= 0);
		}

		/**
		 * 查询表对象是否为简单查询（没有任何修饰和限定）
		 */
		public bool IsSimple {
			get { return PeriodModifier == null && DimensionRestriction == null; }
		}

		/**
		 * 指示查询是否带有汇总维度 （在生成查询语句、以及分析数据时需要）
		 */
		public bool HasSumMerge() {
			return DimensionRestriction != null && DimensionRestriction.HasSumMerge();
		}

		/**
		 * 指示查询是否带有维度转换 （GRP／MSS查询需要要检查和拒绝维度转换）
		 */
		public bool HasDimensionTranslate() {
			if (DimensionRestriction == null) {
				return false;
			}
			for (int i = 0, c = DimensionRestriction.Dimensions.Count; i < c; i++) {
				object limitValue = DimensionRestriction[i];
				// The two markers are matched by reference and skipped; any other SpecialValue
				// counts as a translation.
				if (limitValue is SpecialValue) {
					if (object.ReferenceEquals(limitValue, DimValueSet.SumMergeDimValue)
							|| object.ReferenceEquals(limitValue, DimValueSet.NoStrictDimValue))
					{
						continue;
					}
					return true;
				}
			}
			return false;
		}

		/**
		 * 获取查询表的维度转换定义
		 */
		public string GetDimensionTranslate(out string dimension) {
			dimension = null;
			if (DimensionRestriction == null) {
				return null;
			}
			for (int i = 0, c = DimensionRestriction.Dimensions.Count; i < c; i++) {
				object limitValue = DimensionRestriction[i];
				if (limitValue is SpecialValue) {
					if (object.ReferenceEquals(limitValue, DimValueSet.SumMergeDimValue)
							|| object.ReferenceEquals(limitValue, DimValueSet.NoStrictDimValue))
					{
						continue;
					}
					// Returns the first translation found, giving its dimension name through the
					// out parameter and the value's text as the result; when there is none, both
					// are null.
					dimension = DimensionRestriction.Dimensions[i];
					return limitValue.ToString();
				}
			}
			return null;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is QueryTable))
			{
				return false;
			}

			QueryTable other = (QueryTable) obj;
			if (IsLj != other.IsLj)
			{
				return false;
			}
			if (!TableName.Equals(other.TableName))
			{
				return false;
			}
			if (PeriodModifier == null)
			{
				if (other.PeriodModifier != null)
				{
					return false;
				}
			}
			else if (!PeriodModifier.Equals(other.PeriodModifier))
			{
				return false;
			}
			if (DimensionRestriction == null)
			{
				return other.DimensionRestriction == null;
			}
			else
			{
				return DimensionRestriction.Equals(other.DimensionRestriction);
			}
		}

		public override int GetHashCode()
		{
			int hash = TableName.GetHashCode();
			if (PeriodModifier != null)
			{
				hash ^= PeriodModifier.GetHashCode();
			}
			if (DimensionRestriction != null)
			{
				hash ^= DimensionRestriction.GetHashCode();
			}
			// XORs the same fields that Equals compares, so equal tables hash alike; Alias is left
			// out, as it is in Equals.
			hash ^= IsLj.GetHashCode();
			return hash;
		}

	}
}
