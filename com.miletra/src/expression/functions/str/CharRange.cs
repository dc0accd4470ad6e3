/*
 * Implements the CHARRANGE function, which tests each character of a string against two character
 * bounds and yields a boolean. The function object registers the three parameters and hands node
 * creation to the nested node class. That class reads and checks both bounds once, when the node
 * is built, so each later evaluation only walks the input string. Each bound must be a single
 * ASCII character and must hold no dynamic data, because bounds are evaluated without an execution
 * context.
 */
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;
using com.miletra.expression.token;

namespace com.miletra.expression.functions.str
{
	using Node = com.miletra.expression.nodes.Node;
	
	
	/// <summary> 检查给定字符串中的所有字符是否都在指定的ASCII区间内
	/// CharRange(字符串, 目标区间的最小ASCII码值, 目标区间的最大ASCII码值)
	/// 结果值是BOOL型。
	/// 
	/// </summary>
    internal sealed class CharRange : Function, FunctionNodeCreator
	{
		/// <summary>
		/// Keeps the two bounds as fields, so evaluation never re-reads the second and third
		/// parameters.
		/// </summary>
		private sealed class CharRangeNode : FunctionNode
		{
			private readonly char _bound1;
			private readonly char _bound2;
			
			public CharRangeNode(Token token, Function function, NodeList parameters):base(token, function)
			{
				this.parameters = parameters;
				
				// Each bound must be exactly one character; an empty string or "ab" is rejected
				// with an ExpressionException while the node is being built.
				string argString = GetArgumentX(1);
				if( argString.Length != 1 )
					throw new ExpressionException("作为字符边界的第二个参数的值只能是一个字符。");
				
				char low = argString[0];
				if( ! IsAscii(low) )
					throw new ExpressionException("作为字符边界的第二个参数的值不是ASCII字符。");
				_bound1 = low;
				
				argString = GetArgumentX(2);
				if( argString.Length != 1 )
					throw new ExpressionException("作为字符边界的第三个参数的值只能是一个字符。");
				
				char high = argString[0];
				if( ! IsAscii(high) )
					throw new ExpressionException("作为字符边界的第三个参数的值不是ASCII字符。");
				_bound2 = high;
			}


            /// <summary>
            /// ASCII here means a code of at most 127, so a bound such as 'é' (233) is rejected.
            /// </summary>
            private static bool IsAscii(char ch)
            {
                return (int)ch <= 127;
            }

            /// <summary>
            /// Evaluates a bound parameter at node-build time with a null context. This works only
            /// because parameters holding dynamic data are rejected just before, and the value is
            /// then read as a string.
            /// </summary>
            private string GetArgumentX(int argIndex)
			{
				Node node = parameters[argIndex];
				
				if( node.ContainsDynamicData )
					throw new ExpressionException(node.Token, "相应参数中不应包含动态数据（指标、坐标等）");
				return node.GetResult(null).AsString;
			}
			
			
			public override int GetResultType()
			{
				return AbstractData.TYPE_BOOL;
			}
			
			public override AbstractData GetResult(ExprExecContext expExecContext)
			{
				string str = parameters[0].GetResult(expExecContext).AsString;
				// A null string and an empty string both give TRUE, since there is no character
				// that could fail.
				int strLen = (str == null)? 0 : str.Length;
				if( strLen == 0 )
					return BoolData.TRUE;
				
				char low = _bound1;
				char high = _bound2;
				
				// Returns FALSE at the first character that fails the test below, and TRUE only
				// when no character fails.
				for( int index = 0; index < strLen; index++ )
				{
					char c = str[index];
					if( c >= low ? c > high : c < high )
						return BoolData.FALSE;
				}
				return BoolData.TRUE;
			}
		}
		
		
		public CharRange():base("CHARRANGE", "检查字符范围", "字符函数")
		{
			Description = "检查指定的字符串中的字符是否都在指定的字符区间内";
			this.appendParameter("STR", "要检查的字符串", AbstractData.TYPE_UNKNOWN);
			this.appendParameter("MinChar", "目标字符区间的最小值", AbstractData.TYPE_STRING, false, true, null);
			this.appendParameter("MaxChar", "目标字符区间的最大值", AbstractData.TYPE_STRING, false, true, null);
		}

        public override int judgeResultType(NodeList parameters)
		{
			return AbstractData.TYPE_BOOL;
		}
		
		public FunctionNode createFunctionNode(Token token, Function function, NodeList parameters)
		{
			return new CharRangeNode(token, function, parameters);
		}
	}
}
