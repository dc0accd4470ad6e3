/*
 * A word form of And: the sign is AND instead of &&, while the title, priority, evaluation and SQL
 * output are inherited unchanged.
 */
using com.miletra.expression.data;
namespace com.miletra.expression.operators {
    /// <summary>
    /// “且”1运算符。逻辑值AND运算，两个运算数都要求是逻辑量。
    /// </summary>
    public sealed class And1 : And {
        /// <summary>
        /// 设置符号和优先级。
        /// </summary>
        public And1() {
            this.sign = "AND";
        }

        public override bool needSpace() {
            return true;
        }
    }
}
