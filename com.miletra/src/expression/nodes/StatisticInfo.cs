/*
 * Holds one statistic function's kind, an optional condition and its value expression, and exposes
 * the two expressions as child nodes.
 */
namespace com.miletra.expression.nodes {
	/// <summary>统计函数信息</summary>
    public class StatisticInfo : NodeContainer {
        /// <summary>隐式变量唯一标识</summary>
        public int UID;
        /// <summary>统计类型</summary>
        public int statKind;
        /// <summary>条件</summary>
        public Expression condNode;
        /// <summary>结果</summary>
        public Expression valueNode;

		/// <summary>子节点数量</summary>
        public override int ChildCount {
            get {
                // Without a condition only the value counts as a child, so a statistic with no
                // condNode reports 1 child, reached at index 0.
                return condNode == null ? 1 : 2;
            }
        }
		
        /// <summary>
        /// 根据子节点的索引获得下级子节点
        /// </summary>
		/// <param name="index">子节点的索引</param>
		/// <returns>对应的节点</returns>
        public override Node GetChild(int index) {
            switch (index) {
                case 1: { return condNode; }
                case 0: { return valueNode; }
            }
            return null;
        }
    }
}
