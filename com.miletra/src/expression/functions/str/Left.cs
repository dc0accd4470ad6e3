/*
 * Implements LEFT, which returns the first given number of UTF-16 characters of a string, either
 * in memory or as SQL. The interpreted and static forms cut the string with Substring. SQL
 * generation uses SUBSTR from position 1 on Oracle and LEFT elsewhere.
 */
using System.Text;
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;
using com.miletra.expression.tosql;

namespace com.miletra.expression.functions.str
{
	/// <summary> 本函数根据给定的文本字符串，截取其左端的指定长度的字符作为返回结果。
	/// 返回：text的前length个字符
	/// </summary>
	public sealed class Left:Function
	{
		#region 构造函数
		public Left()
			:base("LEFT", "左串", "字符函数")
		{
			Description = "从一个文本字符串的第一个字符开始返回指定个数的字符，位置从0开始，汉字算作1个字符";
			this.appendParameter("text", "字符串", AbstractData.TYPE_STRING);
			this.appendParameter("length", "长度", AbstractData.TYPE_INT);
		}
		#endregion

		#region 求值相关语法
		public override int judgeResultType(NodeList parameters)
		{
			return AbstractData.TYPE_STRING;
		}

		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData textData = parameters[0].GetResult(context);
			AbstractData lengthData = parameters[1].GetResult(context);

			// Only the text's null flag is tested; the length is read with AsInt whatever its
			// state.
			if( textData.isNull )
				return StringData.NULL;

			string text = textData.AsString;
			int length = lengthData.AsInt;
			// length的值位置从0开始，而Left函数的值必须是>=0的
			// 所以Left函数设定为length=0时，永远返回空字符串
			if( length < text.Length )
				text = text.Substring(0, length);
			
			// A length at or past the end returns the whole text unchanged, so ("abc", 5) gives
			// "abc".
			return new StringData(text);
		}
		
		/// <summary>
		/// Compiled-execution form; it cuts the same way, so ("abcdef", 3) gives "abc".
		/// </summary>
		public static string callFunction(string text, int length)
		{
			if( length <= 0 )
				length = 1;// 为了确保本函数的返回值不是异常，对参数进行修正
			if( length < text.Length )
				text = text.Substring(0, length);
			return text;
		}
		
		public static bool isNullResult(bool text, bool length)
		{
			return text;
		}
		#endregion
		#region 转换为SQL语句
		public override bool canConvertToSQL(int databaseType, NodeList parameters)
		{
			return parameters.canConvertToSQL(databaseType);
		}
		
		public override void  generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			Node textNode = parameters[0];
			Node lengthNode = parameters[1];
			// Oracle has no LEFT, so the same cut is written as SUBSTR(text, 1, length), counting
			// from 1.
			if( databaseType == DatabaseType.ORACLE )
			{
				sqlBuffer.Append("SUBSTR(");
				textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(", 1, ");
				lengthNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(")");
			}
			else
			{
				sqlBuffer.Append("LEFT(");
				textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(", ");
				lengthNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(")");
			}
		}

		/// <summary>
		/// The result is null when the text is null, so the null test is delegated to the text
		/// parameter.
		/// </summary>
		public override void  generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
		}
		#endregion
	}
}
