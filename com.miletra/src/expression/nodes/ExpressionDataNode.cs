/*
 * Wraps a whole Expression as a dynamic data node. Without modifiers it evaluates the inner
 * formula directly and lists its fields. Once applySpecification finds a statistic modifier, the
 * node becomes a statistic: its value formula and optional condition are allocated separately, and
 * its result is read by UID from the global statistic readers.
 */
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.query;
using com.miletra.expression.parsing;
using com.miletra.expression.operators;
using com.miletra.expression.token;

namespace com.miletra.expression.nodes
{
	/// <summary>
	/// 此公式节点用于替换公式中的变量<br>
	/// 比如:现有公式为‘$expression’,如果我们更改变量值 $expression = 'DF0000'，公式结果则会变成’DF0000‘<br>
	/// 注：该替换节点存在于在对公式进行解析的过程中.<br>
	/// 用户亦可以自行替换公式中的变量，但此种方式不推荐，稳定性有欠缺。
	/// </summary>
	public class ExpressionDataNode : DynamicDataNode
	{
		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="expression">公式</param>
		public ExpressionDataNode(Expression expression)
				: base()
		{
			this._expression = expression;
		}

		public override int ChildCount
		{
			get
			{
				// A statistic node hides its inner formula from tree walks; its reads are reached
				// through StatisticInfo.valueNode instead.
				return _statisticInfo != null ? 0 : 1;
			}
		}

		public override Node GetChild(int index)
		{
			return _statisticInfo != null ? null : _expression;
		}

		public override string GetDescription(object getAider)
		{
			return "“" + _expression.GetDescription(getAider) + "”";
		}

		public override void applySpecification(NodeList specifications)
		{
			// 查找从特定时期修饰符
			com.miletra.period.PeriodModifier period = PeriodModifierParser.parsePeriodModifier(specifications);
			// Period modifiers cannot be applied to a formula.
			if (period != null)
			{
				throw new ExpressionException("不能为表达式设置时期属性");
			}

			// 查找统计修饰符
			bool hasSumFlag = false;
			int statKind = StatKinds.STAT_KIND_NONE;
			// Scanning from the end lets a string modifier be removed by index without shifting
			// positions still to be visited. Boolean constants set the sum flag and stay in the
			// list, void ones are dimension restrictions and are rejected, and at most one string
			// may name the statistic kind. Dynamic modifiers are left in place as conditions.
			for (int i = specifications.Count - 1; i >= 0; --i)
			{
				Node node = specifications[i];
				if (!node.ContainsDynamicData)
				{
					switch (node.GetResultType())
					{
						case AbstractData.TBoolean:
							hasSumFlag = true;
							continue;
						case AbstractData.TVoid:
							throw new ExpressionException(node.Token, "不能为表达式设置维度限定属性");
						case AbstractData.TString:
							if (statKind != StatKinds.STAT_KIND_NONE)
							{
								throw new ExpressionException(node.Token, "限定属性无法解析");
							}
							statKind = StatItem.parseStatKind(node.GetResult(null).AsString);
							specifications.remove(i);
							continue;
						default:
							throw new ExpressionException(node.Token, "限定属性无法解析");
					}
				}
			}
			if (hasSumFlag && statKind == StatKinds.STAT_KIND_NONE)
			{
				// With only a sum flag, the kind is the default for the formula's result type.
				int vt = _expression.GetResultType();
				statKind = StatItem.GetDefaultStatKind(vt);
				if (statKind == StatKinds.STAT_KIND_NONE)
				{
					throw new ExpressionException(Token, "数据类型不支持统计");
				}
			}

			if (statKind != StatKinds.STAT_KIND_NONE)
			{
				_statisticInfo = new StatisticInfo();
				_statisticInfo.statKind = statKind;
				_statisticInfo.valueNode = _expression;
				if (specifications.Count > 0)
				{
					// The remaining modifiers are chained with And from the right: [a, b, c]
					// becomes a And (b And c), and each And token spans from its left modifier to
					// the chain built so far.
					int i = specifications.Count - 1;
					Node c2 = specifications[i];
					while (i > 0)
					{
						--i;
						Token t = new Token(specifications[i].Token, c2.Token);
						OperatorNode and = new OperatorNode(t, new And());
						and.setOperand(specifications[i], c2);
						c2 = and;
					}
					_statisticInfo.condNode = new Expression(c2);
				}
			}
		}

		public override StatisticInfo StatisticInfo
		{
			get
			{
				return _statisticInfo;
			}
		}


		protected internal override void AllocQueryFields(QueryAllocator allocator)
		{
			// Inner and condition fields are always allocated; the statistic UID allocated here is
			// the key that GetResult uses.
			_expression.AllocAllQueryFields(allocator);
			if (_statisticInfo != null)
			{
				if (_statisticInfo.condNode != null)
				{
					_statisticInfo.condNode.AllocAllQueryFields(allocator);
				}
				_statisticInfo.UID = allocator.AllocStatisticUID();
			}
		}


		protected internal override void ListDynamicFields(QueryFields fields)
		{
			// A statistic's fields are not listed as this node's own.
			if (_statisticInfo == null)
			{
				fields.AddAll(_expression.QueryFields);
			}
		}

		public override int GetResultType()
		{
			// An any-exists statistic reports number; a non-statistic and other statistics
			// take the inner formula's type.
			return _statisticInfo == null || _statisticInfo.statKind != StatItem.KIND_ANY_EXISTS ? _expression.GetResultType() : AbstractData.TNumber;
		}

		public override AbstractData GetResult(ExprExecContext expExecContext)
		{
			// Statistic results are not computed here; they must already be available from the
			// global context's statistic readers under the UID allocated in AllocQueryFields.
			return _statisticInfo == null ? _expression.GetResult(expExecContext) : expExecContext.GlobalContext.StatItemReaders.GetStatResult(_statisticInfo.UID);
		}

		private Expression _expression;
		private StatisticInfo _statisticInfo;
	}
}
