/*
 * Declares a rewrite that takes an expression string and returns the modified string.
 */
namespace com.miletra.expression.nodes
{
    public interface IExpressionModifier
    {
        string ModifieExpression(string expression);
    }
}
