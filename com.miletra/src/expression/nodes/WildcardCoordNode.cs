/*
 * A static coordinate node that starts as a null integer and whose value can be filled in later
 * through WildcardValue.
 */
using com.miletra.expression.data;
using com.miletra.expression.token;

namespace com.miletra.expression.nodes {
    /// <summary>
    /// 表示带维度中的通配符的一个维度坐标节点。
    /// </summary>
    public class WildcardCoordNode : StaticDataNode  {
        /// <summary>
        /// 表示带维度中的通配符的一个维度坐标节点。
        /// </summary>
        public WildcardCoordNode(Token token) : base(token, IntData.NULL) {
        }

        public IntData WildcardValue {
            // Replaces the inherited field, so every later GetResult call sees the new value.
            set => this.staticValue = value;
        }
    }
}
