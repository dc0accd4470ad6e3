/*
 * Hands out query tables, query fields and their numeric UIDs while a query is built, and keeps
 * them so that equal requests share objects. A table built from a request is compared with the
 * registered ones: an equal one is reused, otherwise the new one is registered and the alias
 * counter advances. Within a table, fields are keyed by name, so the same name yields the same
 * field and UID. Field and lookup UIDs come from one counter, preserved UIDs push that counter
 * forward, and traced fields can later be found by UID.
 */
using System;
using System.Collections.Generic;

using com.miletra.expression.common;
using com.miletra.period;

namespace com.miletra.expression.query {
	/**
	 * 查询表、查询字段、查询表达式分配器，
	 * 	给出特定的查询创建独立的实例，将查询集中维护于此
	 */
	public class QueryAllocator {

		/// <summary>
		/// Alias number for the next candidate table; it advances only when a table is actually
		/// registered.
		/// </summary>
		private int _nextTable = 1;
		/// <summary>
		/// Shared counter for field UIDs and lookup UIDs, starting at 1.
		/// </summary>
		private int _nextField = 1;
		private int _nextStatistic = 1;

		// <查询表 -> [<现象字段定义 -> 服务器字段>]>
		private readonly Dictionary<QueryTable, Dictionary<string, QueryField>> _tableFields = new Dictionary<QueryTable, Dictionary<string, QueryField>>(600);
		// <关键值UID -> [<取值UID -> 查询字段UID>]
		private readonly Dictionary<int, Dictionary<int, int>> _lookupUIDs = new Dictionary<int, Dictionary<int, int>>();

		// 需要通过表达式UID查找的查询字段，仅仅在生成查询语句时设置
		private readonly Dictionary<int, QueryField> _traceQueryFields = new Dictionary<int, QueryField>();

		/**
		 * 分配查询字段
		 */
		public QueryField AllocField(QueryFieldBuilder builder) {
			// The candidate takes the alias number it would get if new. When an equal table
			// already exists, the candidate is dropped and that number stays unused.
			QueryTable table = new QueryTable(_nextTable, builder);
			return AllocField(table, builder.FieldName, builder.DataType, 0, builder.IsLj);
		}

		/**
		 * 分配查询字段
		 */
		public QueryField AllocField(string tableName, string fieldName, int dataType, DimensionSet tableDimensions) {
			QueryTable table = new QueryTable(_nextTable, tableName, tableDimensions);
			return AllocField(table, fieldName, dataType, 0);
		}

		/**
		 * 分配查询字段
		 */
		public QueryField AllocField(QueryTable table, string fieldName, int dataType) {
			return AllocField(table, fieldName, dataType, 0);
		}

		/**
		 * 分配查询表达式
		 */
		public QuerySqlExpr AllocSqlExpr(QueryTable table, string sqlExpr, int dataType) {
			QueryField newField = AllocField(table, sqlExpr, dataType, 0);

			// The SQL text is registered as a field name, so the same expression in an equal table
			// gets the same UID, though each call returns a new QuerySqlExpr.
			return new QuerySqlExpr(newField.UID, table, sqlExpr, dataType);
		}

		/**
		 * 保留现有UID分配查询字段（用于远程查询重构查询语句）
		 */
		public QueryField PreserveField(QueryFieldBuilder builder, int uid) {
			// A new field takes the given UID. If the field already exists, it keeps its own UID
			// and is only traced under the given one.
			QueryTable table = new QueryTable(_nextTable, builder);

			return AllocField(table, builder.FieldName, builder.DataType, uid, builder.IsLj);
		}

		/**
		 * 分配查询字段
		 */
		private QueryField AllocField(QueryTable table, string fieldName, int dataType, int preserveUID) {
			lock (this) {
				//
				// 补齐查询表的表名和维度
				//
				Dictionary<string, QueryField> fieldMap;
				// QueryTable equality ignores Alias and the dimension sets, so tables that differ
				// only there share one entry.
				if (!_tableFields.TryGetValue(table, out fieldMap)) {
					fieldMap = new Dictionary<string, QueryField>(47);
					_tableFields.Add(table, fieldMap);
					_nextTable++; // 仅仅添加了新表后，才改变表计数
				} else {
					// 与存在的表共用对象，方便作为 ==	
					// (通常表定义以及年度、时区的定义，都是	可能是单例的）
					IEnumerator<QueryField> e = fieldMap.Values.GetEnumerator(); e.MoveNext();
					table = e.Current.Table;
				}

				//
				// 添加查询字段
				//
				QueryField queryField;
				if (!fieldMap.TryGetValue(fieldName, out queryField)) {
					// A new field takes the preserved UID when one is given, otherwise the next
					// counter value.
					int uid = (preserveUID > 0) ? 
							preserveUID
							: _nextField++;
					queryField = new QueryField(uid, fieldName, table);
					queryField.DataType = dataType;
					fieldMap.Add(fieldName, queryField);
				}

				//
				// 保留查询字段：不受现有字段计数的影响
				//
				if (preserveUID > 0) {
					// Keeps the counter ahead of preserved UIDs, e.g. preserving 50 while the
					// counter is 10 sets it to 51, so later fields do not receive 50.
					if (preserveUID >= _nextField) {
						_nextField = preserveUID + 1;
					}
					// Traced under the preserved UID even when the field already existed with
					// another UID.
					_traceQueryFields[preserveUID] = queryField;
				}
				return queryField;
			}
		}
		/**
		 * 分配查询字段
		 */
		private QueryField AllocField(QueryTable table, string fieldName, int dataType, int preserveUID, bool isLj) {
			// Same steps as the four-argument overload but also records the join flag; the
			// builder-based AllocField and PreserveField use this one.
			lock (this) {
				//
				// 补齐查询表的表名和维度
				//
				Dictionary<string, QueryField> fieldMap;
				if (!_tableFields.TryGetValue(table, out fieldMap)) {
					fieldMap = new Dictionary<string, QueryField>(47);
					_tableFields.Add(table, fieldMap);
					_nextTable++; // 仅仅添加了新表后，才改变表计数
				} else {
					// 与存在的表共用对象，方便作为 ==	
					// (通常表定义以及年度、时区的定义，都是	可能是单例的）
					IEnumerator<QueryField> e = fieldMap.Values.GetEnumerator(); e.MoveNext();
					table = e.Current.Table;
				}

				//
				// 添加查询字段
				//
				QueryField queryField;
				if (!fieldMap.TryGetValue(fieldName, out queryField)) {
					int uid = (preserveUID > 0) ?
							preserveUID
							: _nextField++;
					queryField = new QueryField(uid, fieldName, table);
					queryField.DataType = dataType;
					queryField.IsLj = isLj;
					fieldMap.Add(fieldName, queryField);
				}

				//
				// 保留查询字段：不受现有字段计数的影响
				//
				if (preserveUID > 0) {
					if (preserveUID >= _nextField) {
						_nextField = preserveUID + 1;
					}
					_traceQueryFields[preserveUID] = queryField;
				}

				// 更新联表状态
				if (isLj) {
					// The flag is only ever set here, never cleared, so a later request without it
					// leaves an existing field marked.
					queryField.IsLj = true;
				}
				return queryField;
			}
		}

		/**
		 * 分配统计结果UID
		 */
		public int AllocStatisticUID() {
			// Runs outside the lock, unlike the field and lookup allocations.
			return _nextStatistic++;
		}

		/**
		 * 分配键值取值的查询UID
		 * 分配查询表达式UID
		 */
		public int AllocLookupUID(int keyUID, int valueUID) {
			lock (this) {
				Dictionary<int, int> valueUIDs;
				if (!_lookupUIDs.TryGetValue(keyUID, out valueUIDs)) {
					valueUIDs = new Dictionary<int, int>(2);
					_lookupUIDs.Add(keyUID, valueUIDs);
				}
				int lookupUID;
				// One UID per (key, value) pair: repeated calls with the same pair return the same
				// UID, drawn from the field counter.
				if (!valueUIDs.TryGetValue(valueUID, out lookupUID)) {
					lookupUID = _nextField++;
					valueUIDs.Add(valueUID, lookupUID);
				}
				return lookupUID;
			}
		}

		/**
		 * 跟踪查询字段
		 */
		public void TraceQueryField(QueryField queryField) {
			lock (this) {
				// A later trace with the same UID replaces the earlier field.
				_traceQueryFields[queryField.UID] = queryField;
			}
		}

		/**
		 * 查询字段
		 */
		public QueryField GetTracedQueryField(int uid) {
			QueryField result;
			_traceQueryFields.TryGetValue(uid, out result);
			return result;
		}

		/**
		 * 通过名字查询查询表
		 */
		public QueryTable GetTableByAlias(string tableAlias) {
			// Linear scan over the registered tables; returns null when no alias matches.
			foreach (QueryTable table in _tableFields.Keys) {
				if (table.Alias == tableAlias) {
					return table;
				}
			}
			return null;
		}

		/// <summary>
		/// 扩展联表取值字段
		/// </summary>
        public List<QueryField> ExpandLjQueryField(QueryField queryField, String currentPeriod, bool isTimePoint) {
			List<QueryField> newFields = new List<QueryField>(12);

			// Each new field copies queryField's table name, field name, type, dimensions,
			// restriction and period modifier, then adds a modifier fixed to one period of the
			// current year, and is allocated through AllocField(builder).
			PeriodWrapper period = new PeriodWrapper(currentPeriod);
			PeriodModifier modifier = new PeriodModifier();
			modifier.periodFlag = 1;
			modifier.periodType = period.Type;
			int currentYear = period.Year;

			// 获取到的年月日都为空或0， 则按时点取值的逻辑合并
			if (isTimePoint) {
				// The time-point result holds two fields: the current period's, then the field of
				// the last period priorPeriod reaches before the year changes. Fields for the
				// periods in between are still allocated and registered but not returned.
				QueryFieldBuilder builder1 = new QueryFieldBuilder(queryField.TableName
						, queryField.FieldName
						, queryField.DataType
						, queryField.Table.TableDimensions);
				builder1.CombineRestriction(queryField.Table.DimensionRestriction);
				builder1.CombinePeriodModifier(queryField.Table.PeriodModifier);
				modifier.periodModifier = period.Period;
				builder1.CombinePeriodModifier(modifier);
				QueryField newField = AllocField(builder1);
				newFields.Add(newField);//当前时点
				// If priorPeriod leaves the year at once, the loop below does not run, and the
				// current period's field is added a second time.
				period.priorPeriod();;
				while (period.Year == currentYear) {//上一年年初时点
					QueryFieldBuilder builder = new QueryFieldBuilder(queryField.TableName
							, queryField.FieldName
							, queryField.DataType
							, queryField.Table.TableDimensions);
					builder.CombineRestriction(queryField.Table.DimensionRestriction);
					builder.CombinePeriodModifier(queryField.Table.PeriodModifier);
					modifier.periodModifier = period.Period;
					builder.CombinePeriodModifier(modifier);
					newField = AllocField(builder);
					period.priorPeriod();;
				}
				newFields.Add(newField);
			} else {
				// One field per period, from the current period back through each earlier period
				// that priorPeriod reaches within the same year, newest first.
				while (period.Year == currentYear) {
					QueryFieldBuilder builder1 = new QueryFieldBuilder(queryField.TableName
							, queryField.FieldName
							, queryField.DataType
							, queryField.Table.TableDimensions);
					builder1.CombineRestriction(queryField.Table.DimensionRestriction);
					builder1.CombinePeriodModifier(queryField.Table.PeriodModifier);
					modifier.periodModifier = period.Period;
					builder1.CombinePeriodModifier(modifier);
					QueryField newField = AllocField(builder1);
					newFields.Add(newField);
					period.priorPeriod();;
				}
			}
			return newFields;
		}

	}
}
