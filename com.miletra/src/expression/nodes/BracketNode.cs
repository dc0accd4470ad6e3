using System.IO;
using System.Text;
using CaltaFen.JavaLib.Util;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.token;

namespace com.miletra.expression.nodes
{
	/// <summary>
	/// 节点：带括号的表达式
	/// </summary>
	public class BracketNode : Node
	{

		/// <summary>
		/// 括号内的表达式
		/// </summary>
		private Node mainNode;


		/// <summary>
		/// 构造函数
		/// 设置token
		///
		/// <p></p>
		/// 支持js版构造函数
		///
		/// </summary>
		/// <param name="token"> token </param>
		public BracketNode(Token token) : base(token)
		{
		}

		/// <summary>
		/// The JsConstruct attributes mark what the script-side constructor receives, by position.
		/// MainNode is given as argument 2.
		/// </summary>
		[JsConstruct(0, ParamType.Name, true)]
		public override string JsType
		{
			get
			{
				return "BracketNode";
			}
		}

		/// <summary>
		/// 获取括号内表达式的结果类型
		/// </summary>
		public override int GetResultType()
		{
			// The node has no type of its own. It reports whatever the inner expression reports.
			return mainNode.GetResultType();
		}

		/// <summary>
		/// 实现基类方法 </summary>
		/// <returns> 子节点数量 </returns>
		public override int ChildCount
		{
			get
			{
				// There is always exactly one child. GetChild ignores the index and returns
				// mainNode.
				return 1;
			}
		}

		/// <summary>
		/// 获取括号内表达式
		/// </summary>
		[JsConstruct(2)]
		public Node MainNode
		{
			get
			{
				return this.mainNode;
			}
			set
			{
				this.mainNode = value;
				// A null assignment is replaced by VoidNode.VOID, so the rest of the node never
				// has to check mainNode for null.
				if (value == null)
				{
					this.mainNode = VoidNode.VOID;
				}
			}
		}

		/// <summary>
		/// 获取节点表达式描述
		/// </summary>
		/// <returns> 描述字符串 </returns>
		public override string GetDescription(object getAider)
		{
			// Full-width brackets are used in the description text. The SQL output uses ASCII
			// brackets.
			return "" + '（' + mainNode.GetDescription(getAider) + '）';
		}

		/// <summary>
		/// 节点计算
		/// <p>
		/// 获取主节点的计算结果
		///
		/// </summary>
		/// <param name="expExecContext"> 表达式执行上下文 </param>
		/// <returns> 表达式计算结果 </returns>
		public override AbstractData GetResult(ExprExecContext expExecContext)
		{
			return this.mainNode.GetResult(expExecContext);
		}

		/// <summary>
		/// 由脚本调用时，获取所有子节点
		/// <p>
		/// 对于定制js自定义方法，需特别添加 </summary>
		/// <param name="index"> 子节点下标 </param>
		/// <returns> 括号内表达式 </returns>
		public override Node GetChild(int index)
		{
			return this.mainNode;
		}

		public override void releaseParsingInfo()
		{
			this._token = null;
			// The inner node is released first, so the dynamic node can hand over its running
			// agent in the next step.
			this.mainNode.releaseParsingInfo();

			// 如果是动态
			if (this.mainNode is DynamicDataNode)
			{
				DynamicDataNode dataNode = (DynamicDataNode) this.mainNode;
				// After parsing, a dynamic data node is replaced by its running agent, so
				// evaluation goes straight to it.
				this.mainNode = dataNode.getRunningAgent();
			}

		}

		public override void generateJavaCode(StreamWriter writer, string resultID, bool isAssign)
		{
			mainNode.generateJavaCode(writer, resultID, isAssign);
		}

		public override bool canConvertToSQL(int databaseType)
		{
			return this.mainNode.canConvertToSQL(databaseType);
		}

		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign)
		{
			// The brackets are kept in the SQL so the grouping stays the same inside larger
			// expressions.
			sqlBuffer.Append('(');
			this.mainNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			sqlBuffer.Append(')');
		}

		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull)
		{
			sqlBuffer.Append('(');
			this.mainNode.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
			sqlBuffer.Append(')');
		}
	}
}
