/*
 * Expression tree node that applies a Function to its parameter nodes. Result type, evaluation,
 * SQL checks and SQL generation are all handed to the function along with the parameter list, and
 * the parameters also serve as the node's children. The static InitNodeContext overloads walk a
 * tree depth-first to give each function node its context. releaseParsingInfo strips parse data
 * and swaps in running agents, and generateJavaCode emits statements that evaluate the parameters
 * and guard the call against null inputs.
 */
using System.Collections.Generic;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.functions;
using com.miletra.expression.parsing;
using com.miletra.expression.query;
using System.Text;
using CaltaFen.JavaLib.Util;
using System.IO;

namespace com.miletra.expression.nodes {
	public class FunctionNode  : Node {
		
		protected Function function;
		/// <summary>
		/// Parameters must be assigned before ChildCount or GetChild are used, since both index
		/// this list directly.
		/// </summary>
		protected NodeList parameters;

		public FunctionNode(com.miletra.expression.token.Token token, Function function) : base(token) {
			this.function = function;
		}
		
		/// <summary>
		/// 函数本身
		/// </summary>
		[JsConstruct(2)]
		public Function Function {
			get {
				return function;
			}
		}
		
		/// <summary>
		/// 参数列表
		/// </summary>
		[JsConstruct(3)]
		public NodeList Parameters {
			get {
				return parameters;
			}
			set {
				this.parameters = value;
			}
		}

		[JsConstruct(0, ParamType.Name, true)]
		public override string JsType {
			get {
				return "FunctionNode";
			}
		}

		public virtual void InitNode(GlobalParser globalParser) {
		}

		public virtual void InitContext(ExprGlobalContext context) {
		}

		public virtual void InitContext(NodeContainer nodeContainer, ExprGlobalContext context) {
		}
		
		/// <summary>
		/// Calls InitContext on this node if it is a function node, then recurses into every child.
		/// Each child is cast to NodeContainer, so every node in the tree must implement it.
		/// </summary>
		public static void InitNodeContext(NodeContainer exprNode,
				ExprGlobalContext context) {
			if (exprNode is FunctionNode) {
				((FunctionNode)exprNode).InitContext(context);
			}
			int l = exprNode.ChildCount;
			for (int i = 0; i < l; i++) {
				Node node = exprNode.GetChild(i);
				InitNodeContext((NodeContainer)node, context);
			}
		}
		
		/// <summary>
		/// Same walk as the overload above, but each function node is also handed the top of the
		/// tree.
		/// </summary>
		public static void InitNodeContext(NodeContainer topExprNode,
				NodeContainer exprNode, ExprGlobalContext context) {
			if (exprNode is FunctionNode) {
				((FunctionNode)exprNode).InitContext(topExprNode, context);
			}
			int l = exprNode.ChildCount;
			for (int i = 0; i < l; i++) {
				Node node = exprNode.GetChild(i);
				InitNodeContext(topExprNode, (NodeContainer)node, context);
			}
		}

		public override bool ContainsDynamicData {
			get {
                // A dynamic-result function makes the node dynamic without consulting the base
                // check.
                if (function.IsDynamicResult) {
                    return true;
                }
                return base.ContainsDynamicData;
			}
		}

		public override int GetResultType() {
			return function.judgeResultType(parameters);
		}

		public override int ChildCount {
			get {
				return parameters.Count;
			}
		}
		
		public override AbstractData GetResult(ExprExecContext expExecContext) {
			return function.callFunction(expExecContext, parameters);
		}
		
		public override Node GetChild(int index) {
			return parameters[index];
		}
		
		/// <summary>
		/// Builds the title followed by the parameter descriptions in full-width brackets. For
		/// example, title T with parameters a and b gives "T（a，b）". Omitted parameters are skipped.
		/// </summary>
		public override string GetDescription(object getAider) {
			string rs = function.Title + "（";
			if (parameters != null) {
				int l = parameters.Count;
				for (int i = 0; i < l; i++) {
					Node node = parameters[i];
					if (object.ReferenceEquals(node, VoidNode.Omitted))
						continue;
					if (i > 0) {
						rs += '，';
					}
					rs += node.GetDescription(getAider);
				}
			}
			rs += "）";
			return rs;
		}

		public bool CalcAssignTest() {
			return function.IsAssign();
		}
		
		public virtual string GetExecuteIdentifier() {
			return null;
		}
		
		public virtual void GetReadFieldUIDs(HashSet<int> uids) {
		}
		
		public virtual void GetWriteFieldUIDs(HashSet<int> uids) {
		}

		/// <summary>
		/// Drops the token and releases each parameter recursively. Dynamic-data parameters are
		/// then replaced by their running agents, so later evaluation goes through those agents.
		/// </summary>
		public override void releaseParsingInfo() {
			_token = null;
			if (parameters != null) {
				int l = parameters.Count;
				for (int i = 0; i < l; i++) {
					Node node = parameters[i];
					node.releaseParsingInfo();
					if (node is DynamicDataNode) {
						parameters.replace(i,
							((DynamicDataNode)node).getRunningAgent());
					}
				}
			}
		}

		/// <summary>
		/// For each parameter, declares a value variable v&lt;ID&gt; and a null flag n&lt;ID&gt;,
		/// then lets the parameter write its own code into them.
		/// </summary>
		public override void generateJavaCode(StreamWriter writer, string resultID, bool isAssign) {
			int l;
			int i;
			Node node;
			for (i = 0, l = parameters.Count; i < l; i++) {
				node = parameters[i];
				writer.Write(DataTypes.getRawType(node.GetResultType()));
				writer.Write("  v");
				writer.Write(node.ID);
				writer.Write(";");

				writer.Write("bool  n");
				writer.Write(node.ID);
				writer.Write(";\n");

				node.generateJavaCode(writer, node.ID, isAssign);
			}
            // Functions with a Void result skip the null guard and emit only the call statement.
            bool checkNull = GetResultType() != DataTypes.Void;
            if (checkNull) {
                // With parameters of IDs 3 and 4 and resultID 7, this writes "n7 = <node
                // type>.isNullResult(n3,n4);" and opens "if (!n7) {" before assigning v7.
                writer.Write("n");
                writer.Write(resultID);
                writer.Write(" = ");
                writer.Write(this.GetType().FullName);
                writer.Write(".isNullResult(");

                for (int j = 0, n = parameters.Count; j < n; j++) {
                    writer.Write("n");
                    writer.Write(parameters[j].ID);
                    if (j < n - 1) {
                        writer.Write(',');
                    }
                }

                writer.Write(");\n");

                writer.Write("if (!n");
                writer.Write(resultID);
                writer.Write(") {\n");

                writer.Write("v");
                writer.Write(resultID);
                writer.Write(" = ");
            }
			writer.Write(this.GetType().FullName);
			writer.Write(".callFunction(");

            for (int j = 0, n = parameters.Count; j < n; j++) {
				writer.Write("v");
				writer.Write(parameters[j].ID);
				if (j < n - 1) {
					writer.Write(',');
				}
			}
			
			writer.Write(");\n");
			
            if (checkNull) {
                // When the null check is true, the result gets the raw default for the result type
                // instead of the function call.
                writer.Write("} else {\n");

                writer.Write("v");
                writer.Write(resultID);
                writer.Write(" = ");
                writer.Write(DataTypes.getRawDefault(GetResultType()));
                writer.Write(";\n");

                writer.Write("}\n");
            }
		}

		public override bool canConvertToSQL(int databaseType) {
			return function.canConvertToSQL(databaseType, parameters);
		}

		public override bool canConvertToJS() {
			return function.canConvertToJS(parameters);
		}

		public override bool canConvertToInterfaceJS() {
			return function.canConvertToInterfaceJS(parameters);
		}

		public override void generateSQLExpression(int databaseType,
				StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign) {
			function.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign, parameters);
		}

		public override void generateSQLIsNull(int databaseType,
				StringBuilder sqlBuffer,
				bool fixNvlCalcNull) {
			function.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull, parameters);
		}
	}
}
