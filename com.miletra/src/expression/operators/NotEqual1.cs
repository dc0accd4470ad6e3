/*
 * Adds '<>' as a second sign for inequality with the same behaviour. Its JavaSign reports '!='
 * instead of '<>'.
 */
using com.miletra.expression.data;
using com.miletra.expression.nodes;

namespace com.miletra.expression.operators
{
    /// <summary> 不等于运算符NotEqual1。实现对数值或者日期类型数据的不等于比较运算。
    /// </summary>
    public sealed class NotEqual1 : NotEqual
    {
        public NotEqual1()
        {
            this.sign = "<>";
            this.title = "不等于";
        }

        public override string JavaSign
        {
            get { return "!="; }
        }
    }
}
