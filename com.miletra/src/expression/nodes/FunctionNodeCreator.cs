/*
 * Declares a factory that turns a token, a Function and a list of parameter nodes into a
 * FunctionNode.
 */
using com.miletra.expression.functions;
using com.miletra.util;
using com.miletra.expression.query;
using com.miletra.expression.token;

namespace com.miletra.expression.nodes
{
    public interface FunctionNodeCreator
    {
		FunctionNode createFunctionNode(Token token, 
				Function function,
				NodeList parameters);
    }
}
