/*
 * Offers the same negation under the word NOT, which reports needSpace as true, unlike the '!'
 * sign.
 */
namespace com.miletra.expression.operators
{
    /// <summary> 逻辑反运算符Not1。对逻辑类型数据进行逻辑反运算。
    /// </summary>
    public sealed class Not1 : Not
    {
        public Not1()
        {
            this.sign = "NOT";
        }

        public override bool needSpace()
        {
            return true;
        }
    }
}
