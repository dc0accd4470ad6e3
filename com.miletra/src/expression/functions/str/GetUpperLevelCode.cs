/*
 * Registers GETUPPERLEVELCODE, which takes a code, a width structure and an optional fixed-width
 * flag and returns the parent code. It shares GetLevelCodeNode with GETLEVELCODE;
 * createFunctionNode passes true to ExtractParameters, so the node has no level parameter and
 * reads the flag from the third argument.
 */
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;
using com.miletra.expression.token;
using com.miletra.expression.query;

namespace com.miletra.expression.functions.str {
	/// <summary>
	/// 格式：
	///		GETUPPERLEVELCODE(原始编码, 编码结构)
	/// 编码结构：
	///		2位,2位,2位,2位
	/// 根据原始编码如“00020001”和编码规则“2位,2位,2位,2位”，计算本级编码、上级编码
	/// </summary>
	public class GetUpperLevelCode : Function, FunctionNodeCreator {

		public GetUpperLevelCode() : base("GETUPPERLEVELCODE", "取上级编码", "字符函数") {
			this.Description = "根据编码结构获取上级编码";
			appendParameter("code", "原始编码", DataTypes.DATA_TYPE_STRING);
			appendParameter("structure", "编码结构", DataTypes.DATA_TYPE_STRING);
            appendParameter("sameWidth", "是否定长编码", DataTypes.DATA_TYPE_BOOL, true, false, "true");
		}

		public override int judgeResultType(NodeList parameters) {
			return DataTypes.DATA_TYPE_STRING;
		}

		public override AbstractData callFunction(ExprExecContext context,
				NodeList parameters) {
			// Placeholder result; the node created below overrides GetResult and does not call
			// this.
			return StringData.NULL;
		}

		/// <summary>
		/// No SQL form exists, so evaluation stays in memory.
		/// </summary>
		public override bool canConvertToSQL(int databaseType, NodeList parameters) {
			return false;
		}

		public FunctionNode createFunctionNode(Token token, Function function,
				NodeList parameters) {
			GetLevelCodeNode node = new GetLevelCodeNode(token, function);
			node.Parameters = parameters;
			node.ExtractParameters(true);
			return node;
		}
	}
}
