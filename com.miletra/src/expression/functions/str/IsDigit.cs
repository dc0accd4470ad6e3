/*
 * Implements ISDIGIT, which answers TRUE when double.Parse accepts the whole string under the
 * current culture and FALSE when it throws. A null argument yields a null boolean.
 */
using System;
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;

namespace com.miletra.expression.functions.str
{
	/// <summary> 判断一个字符串中的内容是否都是数字(整数、小数和带正负号的数值)的表达式函数。
	/// ISDIGIT(字符串)
	/// 
	/// 返回值是布尔型
	/// </summary>
	public sealed class IsDigit:Function
	{
		public IsDigit():base("ISDIGIT", "是数字", "字符函数")
		{
			Description = "判断一个字符串是否仅包含数字";
			this.appendParameter("text", "字符串", AbstractData.TYPE_STRING);
		}
		
		public override int judgeResultType(NodeList parameters)
		{
			return AbstractData.TYPE_BOOL;
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData data1 = parameters[0].GetResult(context);
			if( data1.isNull )
				return BoolData.NULL;

			// double.Parse also accepts surrounding whitespace, a sign, an exponent and group
			// separators, so "1e3" and " -2.5 " both count as digits.
			try
			{
				double.Parse(data1.AsString);
				return BoolData.TRUE;
			}
            catch (Exception)
            {
                return BoolData.FALSE;
            }
		}
		
		
		/// <summary>
		/// The compiled form returns false for a null string, because the parse throws and the
		/// exception is caught.
		/// </summary>
		public static bool callFunction(string text)
		{
			try
			{
				double.Parse(text);
				return true;
			}
            catch (Exception)
            {
                return false;
            }
		}
		
		public static bool isNullResult(bool text)
		{
			return text;
		}
	}
}
