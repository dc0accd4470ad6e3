/*
 * Exposes a string function that returns the Chinese unit wording for a number. It passes the
 * number's absolute value to ChineseNumberFormat.toChineseDigitUnit. The interpreted entry reads
 * one float argument, and the static overloads give the same conversion for double and decimal
 * inputs.
 */
using System;
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;

namespace com.miletra.expression.functions.str
{
	public sealed class ChineseDigitUnit : Function
	{
		public ChineseDigitUnit():base("ChineseDigitUnit", "计算中文数值单位", "字符函数")
		{
			Description = "返回数值表示的中文单位值";
			this.appendParameter("digitValue", "单位数值", AbstractData.TYPE_FLOAT);
		}
		
		public override int judgeResultType(NodeList parameters)
		{
			return AbstractData.TYPE_STRING;
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData data1 = parameters[0].GetResult(context);
			if( data1.isNull )
				return StringData.NULL;

			// The sign is dropped, so -1000 and 1000 give the same text. A null argument gives a
			// null string before any formatting happens.
			string result = com.miletra.text.ChineseNumberFormat.toChineseDigitUnit(System.Math.Abs(data1.AsFloat));
			return new StringData(result);
		}


        public static string callFunction(double value)
        {
            return com.miletra.text.ChineseNumberFormat.toChineseDigitUnit(System.Math.Abs(value));
        }

        public static string callFunction(decimal value)
        {
            // The absolute value is taken in decimal before the cast to double.
            return com.miletra.text.ChineseNumberFormat.toChineseDigitUnit((double)System.Math.Abs(value));
        }

		
		/// <summary>
		/// Returns its flag unchanged, so the result is null exactly when the argument is.
		/// </summary>
		public static bool isNullResult(bool value)
		{
			return value;
		}
	}
}
