/*
 * An abstract expression node that reads or writes one stored data field, with subclasses
 * supplying ReadData and WriteData. During parsing, applySpecification consumes the node's
 * specification list. Period modifiers, simple equality restrictions and open or merge dimensions
 * go into the shared QueryFieldBuilder, while leftover conditions and statistic keywords become a
 * StatisticInfo or a CountDataNode related node. AllocQueryFields must run before evaluation,
 * because GetResult, assignData and the SQL generators use the allocated _queryFieldImpl. At run
 * time the value comes from the related node if there is one, then from the precomputed statistic
 * looked up by UID, and otherwise from a direct ReadData call.
 */
using System.Collections.Generic;
using System.Text;
using com.miletra.expression.common;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.parsing;
using com.miletra.expression.query;
using com.miletra.expression.tosql;
using com.miletra.period;

namespace com.miletra.expression.nodes
{
	/// <summary>
	/// 数据项节点
	/// </summary>
	public abstract class FieldDataNode : DynamicDataNode
	{
		/// <summary>
		/// Allocated query field, null until AllocQueryFields runs; a non-null value also marks
		/// that allocation already happened, so repeated allocation calls return early.
		/// </summary>
		protected virtual QueryField _queryFieldImpl { get; set; }
		/// <summary>
		/// 控制是否允许赋值
		/// </summary>
		private bool _mightBeWrite = false;
		/// <summary>
		/// 统计方式
		/// </summary>
		private StatisticInfo _statisticInfo = null;
		/// <summary>
		/// 关联值查找
		/// </summary>
		private DynamicDataNode _relatedNode = null;
		/// <summary>
		/// 数据项信息，用于定义取数方式
		/// 回调
		/// </summary>
		protected internal IQueryField _queryField = null;

		override public QueryField QueryField
		{
			get
			{
				// Yields null when the stored IQueryField is not a QueryField.
				return _queryField as QueryField;
			}
		}

		public IQueryField FieldQueryInfo
		{
			get
			{
				return _queryField;
			}
		}

		/// <summary>
		/// 用于建立查询字段映射关系表
		/// </summary>
		private QueryFieldBuilder _queryFieldBuilder = null;

		/// <summary>
		/// 构造过滤条件节点
		/// </summary>
		/// <param name="queryField">查询字段</param>
		protected FieldDataNode(QueryFieldBuilder queryField)
		{
			// Both fields point at one builder, so changes made through _queryFieldBuilder are
			// seen through _queryField and FieldQueryInfo.
			_queryField = queryField;
			_queryFieldBuilder = queryField;
		}

		[CaltaFen.JavaLib.Util.JsConstruct(0, CaltaFen.JavaLib.Util.ParamType.Name, true)]
		override public string JsType
		{
			get
			{
				return "FieldDataNode";
			}
		}

		[CaltaFen.JavaLib.Util.JsConstruct(1)]
		public string FieldCode
		{
			get
			{
				// With no query field this gives an empty string; the two properties below fall
				// back to NOTHING and an empty string in the same way.
				if (_queryField != null)
				{
					return _queryField.FieldName;
				}
				return string.Empty;
			}
		}

		[CaltaFen.JavaLib.Util.JsConstruct(2)]
		public int FieldDataType
		{
			get
			{
				if (_queryField != null)
				{
					return _queryField.DataType;
				}
				return DataType.NOTHING;
			}
		}

		[CaltaFen.JavaLib.Util.JsConstruct(3)]
		public string FieldTableCode
		{
			get
			{
				if (_queryField != null)
				{
					return _queryField.TableName;
				}
				return string.Empty;
			}
		}
		/// <summary>
		/// Subclasses read the field value for the context; GetResult and ReadDataForStat pass the
		/// allocated _queryFieldImpl.
		/// </summary>
		protected internal abstract AbstractData ReadData(ExprExecContext context, QueryField field);

		/// <summary>
		/// Called only from assignData, after assignTest has allowed writing.
		/// </summary>
		protected internal abstract void WriteData(ExprExecContext context, QueryField field, AbstractData data);

		/// <summary>
		/// 修改时重要优化，针对（求和）方式对同比求和进行OPENTABLE扩展提供性能优化
		/// 这里修改后的数据缓存变为同比项基本一次查询的方式，但势必统计对象多了，
		/// 期望整体数据缓存性能好一些。
		/// </summary>
		public void ModifyStatNodeToSumMerge(DimensionSet masterDimensions)
		{
			// Only a plain SUM with no condition is rewritten; COUNT, MAX, MIN and conditional
			// sums keep their statistic.
			if (_statisticInfo == null || _statisticInfo.statKind != StatKinds.STAT_KIND_SUM || _statisticInfo.condNode != null)
			{
				return;
			}
			int dataType = _statisticInfo.valueNode.GetResultType();
			// Only numeric value types (NUMBER, FLOAT, DISCRETE) take part in the merge.
			if (dataType != DataType.NUMBER && dataType != DataType.FLOAT && dataType != DataType.DISCRETE)
			{
				return;
			}
			QueryFieldBuilder qBuilder = this._queryFieldBuilder;

			DimensionSet slaveDimensions = qBuilder.OpenDimensions;
			// Each open dimension of this field that the master lacks becomes a merge dimension;
			// for example, open {A, B} against master {A} makes B a merge dimension.
			for (int i = 0, size = slaveDimensions.Count; i < size; ++i)
			{
				string slaverDim = slaveDimensions[i];
				if (!masterDimensions.Contains(slaverDim))
				{
					qBuilder.SetMergeDimension(slaverDim);
				}
			}
			// With the statistic cleared, GetResult reads the merged field directly through
			// ReadData instead of asking the statistic readers.
			_statisticInfo = null;
		}

		public virtual string GetFieldDesc(object getAider)
		{
			// Produces text such as TABLE[FIELD] from the table and field names.
			return _queryField.TableName + "[" + _queryField.FieldName + "]";
		}

		public override string GetDescription(object getAider)
		{
			// A statistic condition is put in front and the statistic kind title, indexed by
			// statKind, is added after the field text.
			string fd = GetFieldDesc(getAider);
			if (_statisticInfo != null)
			{
				if (_statisticInfo.condNode != null)
				{
					fd = string.Format("当{0}时，", _statisticInfo.condNode.GetDescription(getAider)) + fd;
				}
				fd += ("的" + StatItem.STAT_KIND_MODE_TITLES[_statisticInfo.statKind]);
			}
			return fd;
		}

		public override LocalParser getSubstituteParser()
		{
			return new DynamicDataDimensionParser(this);
		}

		public void setNodeSpecification(PeriodModifier periodModifier,
			NameValueSet dimensionRestriction)
		{
			// Unlike setNodeSpecificationIfHasPeriod below, this merges the period modifier even
			// when the table has no "时期" dimension.
			_queryFieldBuilder.CombinePeriodModifier(periodModifier);
			_queryFieldBuilder.CombineRestriction(dimensionRestriction);
		}

		public void setNodeSpecificationIfHasPeriod(PeriodModifier periodModifier,
			NameValueSet dimensionRestriction)
		{
			QueryFieldBuilder qBuilder = _queryFieldBuilder;
			// The period modifier is merged only when the table has the "时期" dimension; the
			// restriction is merged in every case.
			if (qBuilder.TableDimensions.Contains("时期"))
			{
				qBuilder.CombinePeriodModifier(periodModifier);
			}
			qBuilder.CombineRestriction(dimensionRestriction);
		}

		public void SetDimensionTranslate(string dimension, string tranalateField)
		{
			_queryFieldBuilder.SetDimensionTranslate(dimension, tranalateField);
		}

		override public void applySpecification(NodeList specifications)
		{
			QueryFieldBuilder qBuilder = this._queryFieldBuilder;
			// The period modifier is parsed from the whole list first, and it is an error if the
			// table has no "时期" dimension to apply it to.
			qBuilder.CombinePeriodModifier(PeriodModifierParser.parsePeriodModifier(specifications));
			if (qBuilder.PeriodModifier != null && !qBuilder.TableDimensions.Contains("时期"))
			{
				throw new ExpressionException(this.Token, string.Format("存储表{0}没有时期维度，不能设置时期属性", _queryField.TableName));
			}

			bool hasRestriction = false;
			int statKind = StatKinds.STAT_KIND_NONE;

			// Walking backwards lets specifications.remove(i) drop consumed nodes without shifting
			// the indexes still to be visited.
			for (int i = specifications.Count - 1; i >= 0; --i)
			{
				Node node = specifications[i];
				int rt = node.GetResultType();
				// The result type picks each node's role: BOOL is a filter condition, NOTHING an
				// open or merge marker, STRING the "LJ" flag or a statistic keyword, NUMBER a
				// statistic code, and any other type is rejected.
				switch (rt)
				{
					case DataType.BOOL:
					{
						System.Collections.ArrayList restrict = new System.Collections.ArrayList();
						node.listDimensionRestrictNodes(restrict);
						for (int j = 0; j < restrict.Count; j++)
						{
							// Every dimension named in a condition must exist on the table, or
							// parsing fails.
							if (!qBuilder.TableDimensions.Contains(((DimensionRestrictNode)restrict[j]).Dimension))
							{
								throw new ExpressionException(node.Token,
										"不存在维度“" + ((DimensionRestrictNode)restrict[j]).Dimension
												+ "”，过滤条件无效");
							}
						}
						bool restrictionAdded = false;
						// A condition of the form dimension = constant, with its single dimension
						// reference as the left operand, becomes a fixed builder restriction and
						// leaves the list; for example, a dimension equal to "A" becomes
						// AddRestriction(dimension, "A").
						if (restrict.Count == 1 && node is OperatorNode)
						{
							OperatorNode restrictEqualNode = (OperatorNode)node;
							if (restrictEqualNode.Operator.isEqual() && restrictEqualNode.Operand1 == restrict[0] && !restrictEqualNode.Operand2.ContainsDynamicData)
							{
								// Any ExpressionException here, including the one raised for a
								// non-null AddRestriction message, is swallowed, so the node stays
								// in the list as a general condition.
								try
								{
									// Operand2 has no dynamic data, so it is evaluated with a null
									// context.
									string valueStr = restrictEqualNode.Operand2.GetResult(null).AsString;
									string restrictAddRet = qBuilder.AddRestriction(((DimensionRestrictNode)restrict[0]).Dimension , valueStr);
									if (restrictAddRet != null)
									{
										throw new ExpressionException(node.Token , restrictAddRet);
									}
									specifications.remove(i);
									restrictionAdded = true;
								}
								catch (ExpressionException)
								{
								}
							}
						}
						// Conditions that stay in the list later form the statistic's condNode and
						// force a default statistic kind.
						if (!restrictionAdded)
						{
							hasRestriction = true;
						}
						break;
					}
				case DataType.NOTHING:
					if (node.ContainsDynamicData)
					{
						throw new ExpressionException(node.Token, "限定属性无法解析");
					}
					// Dimension nodes flagged full-open or sum-merge become builder settings and
					// leave the list; other NOTHING nodes stay in it.
					if ((node is DimensionRestrictNode) && ((DimensionRestrictNode)node).IsFullOpen)
					{
						string dimension = ((DimensionRestrictNode)node).Dimension;
						string errText = qBuilder.SetOpenDimension(dimension);
						if (errText != null)
						{
							throw new ExpressionException(node.Token, errText);
						}
						specifications.remove(i);
					}
					else if ((node is DimensionRestrictNode) && ((DimensionRestrictNode)node).IsSumMerge)
					{
						string dimension = ((DimensionRestrictNode)node).Dimension;
						string errText = qBuilder.SetMergeDimension(dimension);
						if (errText != null)
						{
							throw new ExpressionException(node.Token, errText);
						}
						specifications.remove(i);
					}
					break;
				case DataType.STRING:
					if (node.ContainsDynamicData)
					{
						throw new ExpressionException(node.Token, "限定属性无法解析");
					}
					// "LJ" sets the builder's IsLj, which makes the node read-only and not
					// convertible; any other string is parsed as a statistic kind.
					if ("LJ" == node.GetResult(null).AsString)
					{
						qBuilder.IsLj = true;
					}
					else
					{
						// This second check rejects a statistic kind when one was already set by
						// an earlier node.
						if (node.ContainsDynamicData || statKind != StatKinds.STAT_KIND_NONE)
						{
							throw new ExpressionException(node.Token, "限定属性无法解析");
						}
						statKind = StatItem.parseStatKind(node.GetResult(null).AsString);
					}
					specifications.remove(i);
					break;
				case DataType.NUMBER:
					if (node.ContainsDynamicData || statKind != StatKinds.STAT_KIND_NONE)
					{
						throw new ExpressionException(node.Token, "限定属性无法解析");
					}
					// 外部配置，不可以使用InterfaceExcuter.Discrete_**
					switch (node.GetResult(null).AsInt)
					{
						case 0:
							statKind = StatKinds.STAT_KIND_SUM;
							break;
						case 1:
							statKind = StatKinds.STAT_KIND_COUNT;
							break;
						case 2:
							statKind = StatKinds.STAT_KIND_MAX;
							break;
						case 3:
							statKind = StatKinds.STAT_KIND_MIN;
							break;
						default:
							throw new ExpressionException(node.Token, "限定属性无法解析");
					}
					specifications.remove(i);
					break;
				default:
					throw new ExpressionException(node.Token, "限定属性无法解析");
				}
			}

			// Leftover conditions with no explicit kind use the field type's default kind, and it
			// is an error if the type has none.
			if (hasRestriction && statKind == StatKinds.STAT_KIND_NONE)
			{
				int queryType = _queryField.DataType;
				statKind = StatItem.GetDefaultStatKind(queryType);
				if (statKind == StatKinds.STAT_KIND_NONE)
				{
					throw new ExpressionException(Token, "数据类型不支持统计");
				}
			}

			// A COUNT with no remaining conditions on a field with a sum-merge dimension becomes a
			// CountDataNode related node; returning here keeps _statisticInfo null, which the
			// RelatedNode setter requires.
			if (statKind == StatKinds.STAT_KIND_COUNT && specifications.Count == 0 && qBuilder.HasSumMerge())
			{
				RelatedNode = new CountDataNode(this);
				return;
			}

			if (statKind != StatKinds.STAT_KIND_NONE)
			{
				this._statisticInfo = new StatisticInfo();
				_statisticInfo.statKind = statKind;
				// 支持累计值缓存
				_statisticInfo.valueNode = new Expression(new FieldDataNodeForStat(this));
				if (specifications.Count > 0)
				{
					// Remaining conditions are joined with AND nested to the right: for [c0, c1,
					// c2] the result is c0 AND (c1 AND c2), and each new token spans the left
					// operand's token and the condition built so far.
					int index = specifications.Count - 1;
					Node condNode = specifications[index];
					while (index > 0)
					{
						index--;
						com.miletra.expression.token.Token newToken = new com.miletra.expression.token.Token(specifications[index].Token, condNode.Token);
						OperatorNode newNode = new OperatorNode(newToken, new com.miletra.expression.operators.And());
						newNode.setOperand(specifications[index], condNode);
						condNode = newNode;
					}
					_statisticInfo.condNode = new Expression(condNode);
				}
			}
		}

		public override void ListQueryFieldBuilder(List<QueryFieldBuilder> queryFieldBuilders)
		{
		}

		public override StatisticInfo StatisticInfo
		{
			get
			{
				return _statisticInfo;
			}
		}

		override public DynamicDataNode RelatedNode
		{
			get
			{
				return _relatedNode;
			}
			set
			{
				// A related node cannot be set once a statistic exists.
				if (_statisticInfo != null)
				{
					throw new ExpressionException(this.Token, "有统计方式时不支持关联值查找");
				}
				this._relatedNode = value;
			}
		}

		override public bool MightBeWrite
		{
			get
			{
				return _mightBeWrite;
			}
		}

		override public bool assignTest()
		{
			// Only plain field reads are writable: a related node, a statistic, the LJ flag or a
			// sum merge each make the node read-only.
			if (_relatedNode != null)
			{
				return false;
			}
			if (_statisticInfo != null)
			{
				return false;
			}
			if (_queryField.IsLj)
			{
				return false;
			}
			if (_queryField.HasSumMerge())
			{
				// 求和只读(alloc数据项的locator时不写, read=true)
				return false;
			}
			_mightBeWrite = true;
			return true;
		}

		override protected internal void AllocQueryFields(QueryAllocator allocator)
		{
			if (_queryFieldImpl != null) // 已经alloc过了
			{
				return;
			}
			// Allocates this field, then the related node and the statistic's value and condition
			// expressions, and gives the statistic the UID that GetResult uses.
			_queryFieldImpl = allocator.AllocField(_queryField as QueryFieldBuilder);
			if (_relatedNode != null)
			{
				_relatedNode.AllocAllQueryFields(allocator);
			}
			if (_statisticInfo != null)
			{
				_statisticInfo.valueNode.AllocAllQueryFields(allocator);
				if (_statisticInfo.condNode != null)
				{
					_statisticInfo.condNode.AllocAllQueryFields(allocator);
				}
				_statisticInfo.UID = allocator.AllocStatisticUID();
			}
		}

		override protected internal void ListDynamicFields(QueryFields fields)
		{
			// Statistic nodes do not list their field here; the FieldDataNodeForStat in the value
			// expression lists it.
			if(_statisticInfo == null)
			{
				fields.Add(_queryFieldImpl);
			}			
		}

		override public int GetResultType()
		{
			if (_relatedNode != null)
			{
				return _relatedNode.GetResultType();
			}
			// COUNT is numeric whatever the field's own type.
			if (_statisticInfo != null && _statisticInfo.statKind == StatKinds.STAT_KIND_COUNT)
			{
				return DataType.NUMBER;
			}
			return _queryField.DataType;
		}

		override public AbstractData GetResult(ExprExecContext expExecContext)
		{
			if (_relatedNode != null)
			{
				return _relatedNode.GetResult(expExecContext);
			}
			if (_statisticInfo != null)
			{
				// The statistic value is computed elsewhere and fetched by the UID given in
				// AllocQueryFields.
				return expExecContext.GlobalContext.StatItemReaders.GetStatResult(_statisticInfo.UID);
			}
			return ReadData(expExecContext, _queryFieldImpl);
		}

		override public void assignData(ExprExecContext context, AbstractData newValue)
		{
			// Throws unless assignTest returned true earlier.
			if (!_mightBeWrite)
			{
				throw new ExpressionException("数据项不允许赋值");
			}
			WriteData(context, _queryFieldImpl, newValue);
		}

		internal AbstractData ReadDataForStat(ExprExecContext context)
		{
			// Reads the field directly, skipping the related-node and statistic branches of
			// GetResult.
			return ReadData(context, _queryFieldImpl);
		}

		public override bool canConvertToSQL(int databaseType)
		{
			// Conversion is allowed only for plain reads without a related node, statistic or LJ
			// flag; canConvertToJS below applies the same checks.
			if (_relatedNode != null)
			{
				return false;
			}
			if (_statisticInfo != null)
			{
				return false;
			}
			if (_queryField.IsLj)
			{
				return false;
			}
			return true;
		}

		override public bool canConvertToJS()
		{
			if (_relatedNode != null)
			{
				return false;
			}
			if (_statisticInfo != null)
			{
				return false;
			}
			if (_queryField.IsLj)
			{
				return false;
			}
			return true;
		}

		override public void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign)
		{
			bool nvlNum = false;
			bool nvlStr = false;
			if (useNvlCalc)
			{
				// Null wrapping applies only when asked for, and only to numeric and string
				// fields; other types are emitted bare.
				if (_queryField.DataType == DataType.NUMBER || _queryField.DataType == DataType.FLOAT || _queryField.DataType == DataType.DISCRETE)
				{
					nvlNum = true;
				}
				if (_queryField.DataType == DataType.STRING)
				{
					nvlStr = true;
				}
			}
			// With null handling, numeric fields default to 0 and strings to '__null__'. The
			// function name depends on the database type: Oracle uses Nvl, MySQL IfNull, SQL Server
			// IsNull, and any other type throws.
			if (nvlNum || nvlStr)
			{
				if (databaseType == DatabaseType.Oracle)
				{
					sqlBuffer.Append("Nvl(");
				}
				else if (databaseType == DatabaseType.MySQL)
				{
					sqlBuffer.Append("IfNull(");
				}
				else if (databaseType == DatabaseType.SQLServer)
				{
					sqlBuffer.Append("IsNull(");
				}
				else
				{
					throw new System.NotSupportedException("数据库不支持空值转换");
				}
			}
			// The column is written as alias.field, using the allocated table's alias; for
			// example, a numeric field on Oracle becomes Nvl(alias.field,0).
			DatabaseType.appendSQLObject(databaseType, sqlBuffer, _queryFieldImpl.Table.Alias);
			sqlBuffer.Append('.');
			DatabaseType.appendSQLObject(databaseType, sqlBuffer, _queryField.FieldName);
			if (nvlNum)
			{
				sqlBuffer.Append(",0)");
			}
			else if (nvlStr)
			{
				sqlBuffer.Append(",'__null__')");
			}
		}

		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull)
		{
			// Emits (alias.field Is Null) with no null wrapping.
			sqlBuffer.Append("(");
			DatabaseType.appendSQLObject(databaseType, sqlBuffer, _queryFieldImpl.Table.Alias);
			sqlBuffer.Append('.');
			DatabaseType.appendSQLObject(databaseType, sqlBuffer, _queryField.FieldName);
			sqlBuffer.Append(" Is Null)");
		}
	}

	/// <summary>
	/// 数据项节点（统计使用)
	/// </summary>
	public class FieldDataNodeForStat : DynamicDataNode
	{
		/// <summary>
		/// Owning node whose QueryField, data type and ReadDataForStat this wrapper forwards to.
		/// </summary>
		private readonly FieldDataNode _ownerNode;

		public FieldDataNodeForStat(FieldDataNode ownerNode)
		{
			_ownerNode = ownerNode;
		}

		public override QueryField QueryField
		{
			get
			{
				return _ownerNode.QueryField;
			}
		}

		override protected internal void ListDynamicFields(QueryFields fields)
		{
			// Adds the owner's QueryField, which the owner's own ListDynamicFields leaves out when
			// it has a statistic.
			fields.Add(_ownerNode.QueryField);
		}

		override public int GetResultType()
		{
			return _ownerNode.FieldQueryInfo.DataType;
		}

		override public AbstractData GetResult(ExprExecContext expExecContext)
		{
			// A direct read; the owner's GetResult would return the statistic itself.
			return _ownerNode.ReadDataForStat(expExecContext);
		}
	}
}
