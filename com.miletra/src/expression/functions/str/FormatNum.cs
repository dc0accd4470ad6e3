/*
 * Implements FORMATNUM, which turns a number into text with a chosen count of decimals, optional
 * thousands grouping and a minimum count of integer digits. The interpreted entry fills omitted
 * arguments with 0 decimals, grouping on and one integer digit. That entry and the static
 * overloads all go through formatNumber, which picks one of three formatters depending on the
 * minimum integer digits, the decimals and grouping.
 */
using System;
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;

namespace com.miletra.expression.functions.str
{
	using DataConvert = com.miletra.text.DataConvert;
	
	/// <summary>* 按指定的格式将数值格式化成字符的表达式函数。
	/// FORMATNUM(数值, 小数位数, 是否插入千分位, 最小整数位数)
	/// 
	/// 参数可以作省略处理：
	/// FORMATNUM(数值, 小数位数, 是否插入千分位)，最小整数位数固定为1。
	/// FORMATNUM(数值, 小数位数) 默认是插入千分位
	/// FORMATNUM(数值) 默认小数位数为0个，插入千分位
	/// </summary>
	public sealed class FormatNum:Function
	{
		public FormatNum():base("FORMATNUM", "格式化数值", "字符函数")
		{
			Description = "将数值格式化为字符串";
			appendParameter("value", "数值", AbstractData.TYPE_FLOAT);
			appendParameter("decimal", "小数位", AbstractData.TYPE_INT, true, false, "0");
			appendParameter("thousand", "千分位", AbstractData.TYPE_BOOL, true, false, "true");
			appendParameter("minIntLen", "最小整数位数", AbstractData.TYPE_INT, true, false, "1");
		}
		
		public override int judgeResultType(NodeList parameters)
		{
			return AbstractData.TYPE_STRING;
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData data1 = parameters[0].GetResult(context);
			AbstractData data2 = parameters[1].GetResult(context);
			AbstractData data3 = parameters[2].GetResult(context);
			AbstractData data4 = parameters[3].GetResult(context);

			if( data1.isNull )
				return StringData.NULL;

			// An omitted argument arrives as the VoidData.VOID instance, so reference checks
			// select the defaults; an explicit value is used as given.
			int decimals = (Object.ReferenceEquals(data2, VoidData.VOID))? 0 : data2.AsInt;
			bool grouping = Object.ReferenceEquals(data3, VoidData.VOID) || data3.AsBool;
			int intDigits = (Object.ReferenceEquals(data4, VoidData.VOID))? 1 : data4.AsInt;
			
			string result = formatNumber(data1.AsFloat, decimals, grouping, intDigits);
			return new StringData(result);
		}


        public static string formatNumber(double number, int decimals, bool grouping, int intDigits)
		{
			string buffer;
			
			// When at most one integer digit is required, no padding is needed, so the plain
			// formatter handles decimals and grouping alone.
			if( intDigits <= 1 )
			{
				buffer = DataConvert.formatNumber(number, decimals, grouping);
			}
			else
			{
				// For whole numbers without grouping the value is cast to int, which truncates
				// toward zero: 7.9 with intDigits 3 is passed on as 7.
				if( decimals == 0 && ! grouping )
				{
					buffer = DataConvert.toFixedString((int) number, intDigits);
				}
				else
				{
					// Otherwise a number format is configured. Setting both fraction limits to
					// decimals fixes the fraction length, so 5.25 with decimals 1 and intDigits 3
					// asks for one fraction digit and at least three integer digits.
					SupportClass.TextNumberFormat format = SupportClass.TextNumberFormat.getTextNumberInstance(); ;
					
					format.setMaximumFractionDigits(decimals);
					format.setMinimumFractionDigits(decimals);
					format.setMinimumIntegerDigits(intDigits);
					format.GroupingUsed = grouping;
					buffer = format.FormatDouble(number);
				}
			}
			
			return buffer;
		}

        public static string callFunction(double number, int decimals, bool thousand, int minIntLen)
        {
            return formatNumber(number, decimals, thousand, minIntLen);
        }

        public static string callFunction(decimal number, int decimals, bool thousand, int minIntLen)
        {
            return formatNumber((double)number, decimals, thousand, minIntLen);
        }

		/// <summary>
		/// Only the value's null flag matters; null formatting options do not make the result null.
		/// </summary>
		public static bool isNullResult(bool number, bool decimals, bool thousand, bool minIntLen)
		{
			return number;
		}
	}
}
