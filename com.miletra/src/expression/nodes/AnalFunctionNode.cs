/*
 * Implements a statistic function node for analysis pages. The function's parameters are statistic
 * sources that are fed row by row, not evaluated as ordinary children. `StatItems` lazily builds
 * one statistic item per source, using the function code as the statistic kind. For each row,
 * `statistic` passes the value of source i to item i. `GetResult` reads the accumulated items at
 * the end: a `MultStatFunction` receives all of them, and any other function returns only the
 * first item's result.
 */
using System.Collections.Generic;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.functions;
using com.miletra.expression.functions.stat;
using com.miletra.expression.token;

namespace com.miletra.expression.nodes {
	/// <summary>
	/// 分析页面的统计函数节点（SUM、COUNT、AVG、LIST、标杆等，见 functions.stat）。
	/// 参数是统计的来源，不是普通的子节点：每分析一行，statistic 把各来源的值计入各自的统计项
	/// （统计方式即函数代码）；取值时普通统计函数返回第一个统计项的结果，
	/// 多项统计函数（MultStatFunction）由函数按全部统计项计算。
	/// </summary>
	public class AnalFunctionNode : FunctionNode {
		// 函数代码与统计方式（StatKinds）相同
		public const int FUNCCODE_SUM = StatKinds.STAT_KIND_SUM;
		public const int FUNCCODE_COUNT = StatKinds.STAT_KIND_COUNT;
		public const int FUNCCODE_AVG = StatKinds.STAT_KIND_AVG;
		public const int FUNCCODE_MAX = StatKinds.STAT_KIND_MAX;
		public const int FUNCCODE_MIN = StatKinds.STAT_KIND_MIN;
		public const int FUNCCODE_FIRST = StatKinds.STAT_KIND_FIRST;
		public const int FUNCCODE_LAST = StatKinds.STAT_KIND_LAST;
		public const int FUNCCODE_LIST = StatKinds.STAT_KIND_LIST;
		public const int FUNCCODE_AVG_IGNOREZERO = StatKinds.STAT_KIND_AVG_IGNOREZERO;
		public const int FUNCCODE_COUNT_IGNOREZERO = StatKinds.STAT_KIND_COUNT_IGNOREZERO;
		public const int FUNCCODE_AVG_INCLUDE_NULL = StatKinds.STAT_KIND_AVG_NULL;
		public const int FUNCCODE_COUNT_INCLUDENULL = StatKinds.STAT_KIND_COUNT_NULL;
		public const int FUNCCODE_AVG_RATE = StatKinds.STAT_KIND_AVG_RATE;
		public const int FUNCCODE_UPPERBENCHMARK = StatKinds.STAT_KIND_UPPERBENCHMARK;
		public const int FUNCCODE_LOWERBENCHMARK = StatKinds.STAT_KIND_LOWERBENCHMARK;
		public const int FUNCCODE_UPPERBENCHMARK_RATE = StatKinds.STAT_KIND_UPPERBENCHMARK_RATE;
		public const int FUNCCODE_LOWERBENCHMARK_RATE = StatKinds.STAT_KIND_LOWERBENCHMARK_RATE;

		/// <summary>
		/// Doubles as the statistic kind passed to each item; the parameterless constructor leaves
		/// it at 0.
		/// </summary>
		private readonly int _funcCode;
		private readonly int _resultType;
		/// <summary>
		/// Built on first access and then kept, so it accumulates across every `statistic` call;
		/// nothing in this class resets it.
		/// </summary>
		private StatItemSet _statItems;

		/// <summary>
		/// 没有参数的统计（如 LIST()）：没有函数代码，也没有统计来源
		/// </summary>
		public AnalFunctionNode() : base(null, null) {
			// With an empty parameter list, `StatItems` stays empty, and `GetResult` returns
			// `VoidData.VOID`.
			_resultType = DataType.VOID;
			parameters = new NodeList();
		}

		public AnalFunctionNode(int funcCode, int resultType, Token token, Function function) : base(token, function) {
			_funcCode = funcCode;
			_resultType = resultType;
		}

		/// <summary>函数代码（统计方式）</summary>
		public int FuncCode {
			get { return _funcCode; }
		}

		public override int GetResultType() {
			return _resultType;
		}

		/// <summary>统计来源不作为子节点</summary>
		public override int ChildCount {
			// Tree walks therefore never reach the sources; they are reachable only through
			// `GetAnalSourceNodes`.
			get { return 0; }
		}

		public override Node GetChild(int index) {
			return null;
		}

		/// <summary>统计来源含动态数据时，统计结果也是动态的</summary>
		public override bool ContainsDynamicData {
			get {
				foreach (Node source in GetAnalSourceNodes()) {
					if (source.ContainsDynamicData) {
						return true;
					}
				}
				// With no dynamic source, the result depends on the function's flag, and a null
				// function counts as not dynamic.
				return function != null && function.IsDynamicResult;
			}
		}

		/// <summary>统计结果取自统计项，不能转换成SQL或JavaScript</summary>
		public override bool canConvertToSQL(int databaseType) {
			return false;
		}

		public override bool canConvertToJS() {
			return false;
		}

		/// <summary>
		/// 统计来源节点（各参数）
		/// </summary>
		public List<Node> GetAnalSourceNodes() {
			List<Node> nodes = new List<Node>();
			// A null parameter list yields an empty list. Each call builds a new list, so callers
			// may change it freely.
			for (int i = 0, n = parameters == null ? 0 : parameters.Count; i < n; i++) {
				nodes.Add(parameters[i]);
			}
			return nodes;
		}

		/// <summary>
		/// 各来源的统计项，按来源的顺序
		/// </summary>
		public StatItemSet StatItems {
			get {
				if (_statItems == null) {
					_statItems = new StatItemSet();
					foreach (Node source in GetAnalSourceNodes()) {
						// Each item takes the source's result type at the time the items are
						// built. Sources added after the first access get no item.
						_statItems.AddStatItem(_funcCode, source.GetResultType());
					}
				}
				return _statItems;
			}
		}

		/// <summary>
		/// 把当前行各来源的值计入统计
		/// </summary>
		public void statistic(ExprExecContext context) {
			List<Node> sources = GetAnalSourceNodes();
			StatItemSet statItems = StatItems;
			for (int i = 0; i < sources.Count; i++) {
				// Pairs by index, which relies on `StatItems` having been built from the same
				// sources in the same order.
				statItems[i].statistic(sources[i].GetResult(context));
			}
		}

		public override AbstractData GetResult(ExprExecContext context) {
			if (StatItems.Count == 0) {
				return VoidData.VOID;
			}
			if (function is MultStatFunction) {
				return ((MultStatFunction)function).callFunction(context, StatItems);
			}
			// Only the first item is read: for an ordinary function with sources a and b, both are
			// accumulated but only a's result is returned.
			return StatItems[0].GetResult();
		}
	}
}
