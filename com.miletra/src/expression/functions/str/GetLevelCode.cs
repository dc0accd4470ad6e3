/*
 * Registers the GETLEVELCODE string function, which takes a code, a comma-separated width
 * structure, a level and an optional fixed-width flag. This object only declares the parameters
 * and a string result; createFunctionNode builds a GetLevelCodeNode in level mode, and that node
 * does the actual evaluation.
 */
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;
using com.miletra.expression.token;

namespace com.miletra.expression.functions.str {
	/// <summary>
	/// 格式：
	///		GETLEVELCODE(原始编码, 编码结构, 级次)
	///		GETLEVELCODE(原始编码, 编码结构, 级次, 是否定长编码)
	/// 编码结构：
	///		2位,2位,2位,2位
	/// 根据原始编码如“00020001”和编码规则“2位,2位,2位,2位”，
	/// 计算本级编码、上级编码以及各级编码
	/// </summary>
	public class GetLevelCode : Function, FunctionNodeCreator {

		public GetLevelCode() : base("GETLEVELCODE", "取级次码", "字符函数") {
			this.Description = "根据编码结构获取指定级次的编码";
			appendParameter("code", "原始编码", DataTypes.DATA_TYPE_STRING);
			appendParameter("structure", "编码结构", DataTypes.DATA_TYPE_STRING);
			appendParameter("level", "级次", DataTypes.DATA_TYPE_INT, false, false, "");
            appendParameter("sameWidth", "是否定长编码", DataTypes.DATA_TYPE_BOOL, true, false, "true");
		}

		public override int judgeResultType(NodeList parameters) {
			return DataTypes.DATA_TYPE_STRING;
		}

		/// <summary>
		/// Returns NULL because GetLevelCodeNode overrides GetResult, so the node built below never
		/// calls into this method.
		/// </summary>
		public override AbstractData callFunction(ExprExecContext context,
				NodeList parameters) {
			return StringData.NULL;
		}

		/// <summary>
		/// Always false, so this expression is computed in memory and never translated to SQL.
		/// </summary>
		public override bool canConvertToSQL(int databaseType, NodeList parameters) {
			return false;
		}

		public FunctionNode createFunctionNode(Token token, Function function,
				NodeList parameters) {
			GetLevelCodeNode node = new GetLevelCodeNode(token, function);
			node.Parameters = parameters;
			// false selects level mode, so the third argument is read as the level and the fourth
			// as the fixed-width flag.
			node.ExtractParameters(false);
			return node;
		}
	}
}
