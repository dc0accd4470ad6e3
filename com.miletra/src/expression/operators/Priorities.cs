/*
 * Constant priority values for operators. Multiply uses 70, Negate and Positizing 80, and Or 40,
 * values the operator constructors in this namespace set directly.
 */
namespace com.miletra.expression.operators
{
    /// <summary> 优先级常数类。提供运算符表达式中优先级常量，用于设置运算符优先级。
    /// </summary>
    public sealed class Priorities
    {
        public const byte Assign = 30;
        public const byte Logic = 40;
        public const byte Compare = 50;
        public const byte Plus = 60;
        public const byte Multiply = 70;
        public const byte Function = 90;
        public const byte Unitary = 80;
        public const byte Member = 100;

        private Priorities()
        {
            //空方法，防止这个类被实例化
        }
    }
}
