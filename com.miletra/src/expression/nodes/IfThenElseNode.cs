/*
 * An IF … THEN … ELSE expression node. setIfThenElse checks the branches and fills a missing one
 * with a static null placeholder of the other branch's type, so all three children are set after
 * it succeeds. Evaluation runs the condition and then only the chosen branch. The SQL, Java and JS
 * generators and the convertibility checks treat a branch as void when it is a static node of
 * NOTHING type. releaseParsingInfo swaps dynamic children for their running agents.
 */
using System.IO;
using System.Linq;
using System.Text;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.token;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.nodes
{
	/// <summary>
	/// 分支节点
	/// 语法为(IF MONEY>0 THEN 1 ELSE 2)
	/// </summary>
	public class IfThenElseNode : Node
	{
		[JsConstruct(0, ParamType.Name, true)]
		public override string JsType
		{
			get { return "IfThenElseNode"; }
		}

		/// <summary>
		/// if子节点
		/// </summary>
		private Node ifNode;
		/// <summary>
		/// then子节点
		/// </summary>
		private Node thenNode;
		/// <summary>
		/// else子节点
		/// </summary>
		private Node elseNode;

		/// <summary>
		/// Children stay null until setIfThenElse is called, so it must come before evaluation or
		/// code generation.
		/// </summary>
		public IfThenElseNode(Token token) : base(token)
		{
		}

		[JsConstruct(2)]
		public Node IfNode { get { return ifNode; } }

		/// <summary>
		/// The property getters give null for a void branch, while GetChild returns the stored
		/// node.
		/// </summary>
		[JsConstruct(3)]
		public Node ThenNode { get { return IsThenVoid() ? null : thenNode; } }

		[JsConstruct(4)]
		public Node ElseNode { get { return IsElseVoid() ? null : elseNode; } }

		public bool IsThenVoid()
		{
			// A branch counts as void only when it is a StaticDataNode whose result type is
			// NOTHING.
			return thenNode is StaticDataNode && thenNode.GetResultType() == DataType.NOTHING;
		}

		public bool IsElseVoid()
		{
			return elseNode is StaticDataNode && elseNode.GetResultType() == DataType.NOTHING;
		}

		/// <summary>
		/// 返回结果的数据类型
		/// </summary>
		/// <returns>结果的数据类型
		/// </returns>
		public override int GetResultType()
		{
			// Uses the else type unless else is void, then the then type; with both branches
			// given, setIfThenElse has already required the two types to match.
			if (!IsElseVoid())
			{
				return elseNode.GetResultType();
			}

			return thenNode.GetResultType();
		}

		public override int ChildCount
		{
			get
			{
				return 3;
			}
		}
		public override string GetDescription(object getAider)
		{
			string desc = ("如果" + ifNode.GetDescription(getAider) + "，那么，" + thenNode.GetDescription(getAider));
			// Any static else node, a filled-in placeholder or a literal, is left out of the
			// description.
			if (!(elseNode is StaticDataNode))
			{
				desc += ("，否则，" + elseNode.GetDescription(getAider));
			}
			return desc;
		}

		/// <summary>
		/// 设置if then else node
		/// </summary>
		/// <param name="ifNode">if条件节点</param>
		/// <param name="thenNode">then子节点</param>
		/// <param name="elseNode">else子节点</param>
		public void setIfThenElse(Node ifNode, Node thenNode, Node elseNode)
		{
			// At least one branch must be given; null and VoidNode.VOID both count as missing.
			if (thenNode == null || ReferenceEquals(thenNode, VoidNode.VOID))
			{
				if (elseNode == null || ReferenceEquals(elseNode, VoidNode.VOID))
				{
					throw new ExpressionException("IF语句的THEN和ELSE部分不能同时为空");
				}
			}

			if (thenNode == null || ReferenceEquals(thenNode, VoidNode.VOID))
			{
				// The missing then branch becomes a null value of the else type; for example, a
				// NUMBER else gives a null NUMBER then, while a BOOL else gives TRUE.
				int dataType = elseNode.GetResultType();
				AbstractData nullHolder = AbstractData.getNullValue(dataType);
				// 为配合SQL的布尔类型，直接使用就是布尔型数据
				if (nullHolder.dataType == DataType.BOOL)
				{
					nullHolder = BoolData.TRUE;
				}
				thenNode = new StaticDataNode(Token.Empty, nullHolder);
			}
			else if (elseNode == null || ReferenceEquals(elseNode, VoidNode.VOID))
			{
				int dataType = thenNode.GetResultType();
				AbstractData nullHolder = AbstractData.getNullValue(dataType);
				if (nullHolder.dataType == DataType.BOOL)
				{
					nullHolder = BoolData.TRUE;
				}
				elseNode = new StaticDataNode(Token.Empty, nullHolder);
			}
			else if (elseNode.GetResultType() != thenNode.GetResultType())
			{
				throw new ExpressionException("IF语句的THEN和ELSE部分返回值必须相同");
			}

			// Fields are set only after every check passes, so a thrown error leaves the node
			// unchanged.
			this.ifNode = ifNode;
			this.thenNode = thenNode;
			this.elseNode = elseNode;
		}

		/// <summary>
		/// 供子类实现自己的表达式处理逻辑，表达式计算返回的数据为调用此方法返回的值
		/// </summary>
		/// <param name="context">执行上下文</param>
		/// <returns> 执行表达式的结果
		/// </returns>
		override public AbstractData GetResult(ExprExecContext context)
		{
			// Only the selected branch is evaluated; the condition's result is read through
			// AsBool.
			if (ifNode.GetResult(context).AsBool)
			{
				return thenNode.GetResult(context);
			}
			else
			{
				return elseNode.GetResult(context);
			}
		}

		override public Node GetChild(int index)
		{
			if (index == 0)
			{
				return ifNode;
			}
			else if (index == 1)
			{
				return thenNode;
			}
			else if (index == 2)
			{
				return elseNode;
			}
			// Indexes outside 0 to 2 give null.
			return null;
		}

		override public void releaseParsingInfo()
		{
			// Each child releases its own parsing info first, and dynamic children are then
			// replaced by their running agents.
			_token = null;
			ifNode.releaseParsingInfo();
			if (ifNode is DynamicDataNode)
			{
				ifNode = ((DynamicDataNode)ifNode).getRunningAgent();
			}
			thenNode.releaseParsingInfo();
			if (thenNode is DynamicDataNode)
			{
				thenNode = ((DynamicDataNode)thenNode).getRunningAgent();
			}
			elseNode.releaseParsingInfo();
			if (elseNode is DynamicDataNode)
			{
				elseNode = ((DynamicDataNode)elseNode).getRunningAgent();
			}
		}

		public override void generateJavaCode(StreamWriter writer, string resultID, bool isAssign)
		{
			// Declares a value flag v<ID> and a null flag n<ID> for the condition, generates the
			// condition, then emits if/else; a NOTHING result passes a null resultID because there
			// is no value to store.
			writer.Write("bool  v");
			writer.Write(ifNode.ID);
			writer.Write(";");
			writer.Write("bool  n");
			writer.Write(ifNode.ID);
			writer.Write(";\n");
			ifNode.generateJavaCode(writer, ifNode.ID, isAssign);
			if (GetResultType() == DataType.NOTHING)
			{
				writer.Write("if (v");
				writer.Write(ifNode.ID);
				writer.Write(") {");
				thenNode.generateJavaCode(writer, null , isAssign);
				writer.Write("} else {");
				elseNode.generateJavaCode(writer, null, isAssign);
				writer.Write("}");
			}
			else
			{
				writer.Write("if (v");
				writer.Write(ifNode.ID);
				writer.Write(") {");
				thenNode.generateJavaCode(writer, resultID, isAssign);
				writer.Write("} else {");
				elseNode.generateJavaCode(writer, resultID, isAssign);
				writer.Write("}");
			}
		}

		override public bool canConvertToSQL(int databaseType)
		{
			if (!ifNode.canConvertToSQL(databaseType))
			{
				return false;
			}
			// Void branches are skipped, since they emit no SQL.
			if (!IsThenVoid() && !thenNode.canConvertToSQL(databaseType))
			{
				return false;
			}
			if (!IsElseVoid() && !elseNode.canConvertToSQL(databaseType))
			{
				return false;
			}
			return true;
		}

		override public bool canConvertToJS()
		{
			if (!ifNode.canConvertToJS())
			{
				return false;
			}
			if (!IsThenVoid() && !thenNode.canConvertToJS())
			{
				return false;
			}
			if (!IsElseVoid() && !elseNode.canConvertToJS())
			{
				return false;
			}
			return true;
		}

		public override bool canConvertToInterfaceJS()
		{
			// Unlike the SQL and JS checks, one convertible non-void branch is enough here and the
			// condition is not checked.
			if (ThenNode != null && (IsThenVoid() || thenNode.canConvertToInterfaceJS()))
			{
				return true;
			}
			if (ElseNode != null && (IsElseVoid() || elseNode.canConvertToInterfaceJS()))
			{
				return true;
			}
			return false;
		}

		override public void generateSQLExpression(
				int databaseType,
				StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign)
		{
			bool thenVoid = IsThenVoid();
			// The condition counts as true only when it holds and is not null. For a void then
			// branch, the test is negated and the else expression becomes the THEN result, giving
			// CASE WHEN NOT((c) AND NOT (c Is Null)) THEN else END.
			sqlBuffer.Append("(CASE WHEN ");
			if (thenVoid) sqlBuffer.Append("NOT(");
			sqlBuffer.Append("(");
			ifNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, false);
			sqlBuffer.Append(") AND NOT (");
			ifNode.generateSQLIsNull(databaseType, sqlBuffer, useNvlCalc);
			sqlBuffer.Append(")");
			if (thenVoid) sqlBuffer.Append(")");
			sqlBuffer.Append(" THEN ");
			if (thenVoid)
			{
				elseNode.generateSQLExpression(databaseType,
						sqlBuffer, useNvlCalc, isAssign);
			}
			else
			{
				thenNode.generateSQLExpression(databaseType,
						sqlBuffer, useNvlCalc, isAssign);
				// A void else adds no ELSE, so the CASE yields SQL NULL when the condition fails.
				if (!IsElseVoid())
				{
					sqlBuffer.Append(" ELSE ");
					elseNode.generateSQLExpression(databaseType,
							sqlBuffer, useNvlCalc, isAssign);
				}
			}
			sqlBuffer.Append(" END)");
		}

		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull)
		{
			// Same CASE shape as generateSQLExpression, but each branch emits its own null test in
			// place of its value.
			bool thenVoid = IsThenVoid();
			sqlBuffer.Append("(CASE WHEN ");
			if (thenVoid) sqlBuffer.Append("NOT(");
			sqlBuffer.Append("(");
			ifNode.generateSQLExpression(databaseType, sqlBuffer, fixNvlCalcNull, false);
			sqlBuffer.Append(") AND NOT (");
			ifNode.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
			sqlBuffer.Append(")");
			if (thenVoid) sqlBuffer.Append(")");
			sqlBuffer.Append(" THEN ");
			if (thenVoid)
			{
				elseNode.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
			}
			else
			{
				thenNode.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
				if (!IsElseVoid())
				{
					sqlBuffer.Append(" ELSE ");
					elseNode.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
				}
			}
			sqlBuffer.Append(" END)");
		}
	}
}
