/*
 * Callback receiving the current dimension values, the check expression and error text.
 */
namespace com.miletra.expression.executors
{
    public delegate void CheckErrorHandler(com.miletra.expression.common.INameValueProvider currentDimValues, com.miletra.expression.nodes.CheckExpression expression, string errorData);
}
