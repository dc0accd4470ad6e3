/*
 * Implements LOWERCASE, which lowercases a string with string.ToLower in memory and with LOWER in
 * SQL. A null input comes back as null in both the interpreted and the static form.
 */
using System;
using System.Text;
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;

namespace com.miletra.expression.functions.str
{
	/// <summary> 本函数根据给定的文本字符串，生成一个与其相等但是所有大写字母均转换成小写字母后的文本字符串。<p>
	/// 使用方式：
	/// 
	/// <code>
	/// LOWERCASE(string)
	/// 例如：LOWERCASE("ABC")则返回"abc"字符串。
	/// </code>
	/// 
	/// </summary>
	public sealed class LowerCase:Function
	{
		public LowerCase():base("LOWERCASE", "字符转小写", "字符函数")
		{
			Description = "将给定字符值中的所有大写字母转为小写字母";
			this.appendParameter("text", "字符值", AbstractData.TYPE_STRING);
		}
		
		public override int judgeResultType(NodeList parameters)
		{
			return AbstractData.TYPE_STRING;
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData data1 = parameters[0].GetResult(context);

			// Returns the same null data object it received, not a new null string.
			if (data1.isNull)
				return data1;

			// ToLower() follows the current culture, so casing can differ between cultures, for
			// example for 'I' under Turkish settings.
			return (new StringData(data1.AsString.ToLower()));
		}
		
		public static string callFunction(string text)
		{
			if (text == null)
				return null;

            return (text.ToLower());
		}
		
		public static bool isNullResult(bool value)
		{
			return value;
		}

        #region 转换为SQL语句
        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            return parameters.canConvertToSQL(databaseType);
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {
            Node textNode = parameters[0];

            sqlBuffer.Append("LOWER(");
            textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(")");
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {
            // Nullness follows the text parameter alone.
            parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }
        #endregion
    }
}
