/*
 * Implements MONEYSTR, which turns a numeric amount into Chinese currency text through
 * ChineseCurrencyFormat, wrapped in an optional prefix and suffix. A null amount gives a null
 * string. Omitted optional arguments fall back to the defaults registered in the constructor.
 */
using System.Text;
using CaltaFen.JavaLib.Util;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.executors;
using java = com.miletra.expression;
using com.miletra.text;

namespace com.miletra.expression.functions.str
{
	/// <summary>
	/// 函数：返回金额的中文表达方式
	/// </summary>
	public sealed class MoneyStr : Function
	{
		public MoneyStr() : base("MONEYSTR", "中文金额", "字符函数")
		{
			this.Description = "将金额转换成金额中文文本";
			appendParameter("money", "金额数值", DataTypes.Float);
			appendParameter("prefix", "输出前缀", DataTypes.String, true, true, "null");
			appendParameter("suffix", "输出后缀", DataTypes.String, true, true, "整");
		}

		public override int judgeResultType(NodeList parameters)
		{
			return DataType_Fields.TYPE_STRING;
		}


		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData monetaryValueData = parameters[0].GetResult(context);
			AbstractData prefixData = parameters[1].GetResult(context);
			AbstractData suffixData = parameters[2].GetResult(context);
			if (monetaryValueData.isNull)
			{
				return StringData.NULL;
			}
			// A missing prefix becomes null, and a missing suffix becomes "整", the same default
			// registered for the suffix parameter.
			string prefix = object.ReferenceEquals(prefixData, VoidData.VOID) ? null : prefixData.AsString;
			string suffix = object.ReferenceEquals(suffixData, VoidData.VOID) ? "整" : suffixData.AsString;
			ChineseCurrencyFormat format = new ChineseCurrencyFormat(prefix, suffix);
			StringBuilder buf = new StringBuilder();
			// The formatter appends into buf, and the buffer's text becomes the result.
			format.format(monetaryValueData.AsFloat, buf);
			return new StringData(buf.ToString());
		}
	}


}
