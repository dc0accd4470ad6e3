/*
 * Offers the same OR under the word OR, which reports needSpace as true, unlike '||'.
 */
namespace com.miletra.expression.operators
{
    /// <summary> 逻辑或运算符Or1。实现逻辑类型数据进行逻辑或运算。
    /// </summary>
    public sealed class Or1 : Or
    {
        public Or1()
        {
            this.sign = "OR";
        }

        public override bool needSpace()
        {
            return true;
        }
    }
}
