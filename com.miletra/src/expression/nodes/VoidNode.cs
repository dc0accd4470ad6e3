/*
 * Provides one shared placeholder node for a missing or omitted operand; it evaluates to
 * VoidData.VOID with type VOID.
 */
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.token;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.nodes {
	/// <summary>逻辑占位</summary>
	public class VoidNode : Node {
		/// <summary>缺位节点</summary>
		public static readonly VoidNode VOID = new VoidNode();
		/// <summary>省略对象</summary>
		public static readonly VoidNode Omitted = VOID;
		
		/// <summary>
		/// The private constructor keeps VOID, also exposed as Omitted, the only instance.
		/// </summary>
		private VoidNode() : base(new Token("")) {
		}
		
        public override void releaseParsingInfo() {
            //不能进行释放，因为可能是几个公用对象
        }
		
        public override int GetResultType() {
            return DataType.VOID;
        }
        
        public override AbstractData GetResult(ExprExecContext expExecContext) {
            return VoidData.VOID;
        }

        public override bool canConvertToSQL(int databaseType) {
            return true;
        }
	}
}
