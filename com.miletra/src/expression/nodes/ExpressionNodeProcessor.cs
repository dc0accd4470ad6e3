/*
 * Callback applied to one expression node with a parameter of the caller's type.
 */
namespace com.miletra.expression.nodes
{
    public delegate void ExpressionNodeProcessor<T>(com.miletra.expression.nodes.Node node, T procParam);
}
