using System;
using System.Text;
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;

namespace com.miletra.expression.functions.str
{
	
	using ChineseNumberFormat = com.miletra.text.ChineseNumberFormat;
	
	/// <summary> 将数值转换成中文数字表示的函数。
	/// ChineseStr(数值, 是否大写, 小数位数)
	/// 
	/// 参数可以作省略处理：
	/// ChineseStr(数值, 是否大写, 小数位数) 最大立
	/// ChineseStr(数值, 是否大写) 默认小数位数为0
	/// ChineseStr(数值) 默认小数位数为0，默认大写
	/// </summary>
	public sealed class ChineseStr:Function
	{
		/// <summary>
		/// The value is required. The capital flag and the decimal count may be omitted, with
		/// declared defaults "true" and "0".
		/// </summary>
		public ChineseStr():base("CHINESESTR", "中文数值", "字符函数")
		{
			Description = "将数值转换成中文文本";
			appendParameter("value", "数值", AbstractData.TYPE_FLOAT);
			appendParameter("capital", "是否大写", AbstractData.TYPE_BOOL, true, false, "true");
			appendParameter("decimal", "小数位", AbstractData.TYPE_INT, true, false, "0");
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
			if( data1.isNull )
				return StringData.NULL;

			// An omitted capital argument arrives as VoidData.VOID. That case gives true here,
			// matching the declared default of "true".
			bool capital = Object.ReferenceEquals(data2, VoidData.VOID) || data2.AsBool;
			ChineseNumberFormat format = new ChineseNumberFormat(capital);
			// An omitted decimal count means 0, so 12.7 formats with no fractional part.
			format.Decimal = (Object.ReferenceEquals(data3, VoidData.VOID))? 0 : data3.AsInt;
			StringBuilder buffer = new StringBuilder();
			format.format(data1.AsFloat, buffer);

			return new StringData(buffer.ToString());
		}
	}
}
