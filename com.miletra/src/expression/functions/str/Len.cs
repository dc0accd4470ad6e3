/*
 * Implements LEN$, which returns the number of UTF-16 characters in a string, so a Chinese
 * character counts as 1. For SQL it picks a character-count expression for each database, so that
 * the database result lines up with the in-memory count.
 */
using System.Text;
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;

namespace com.miletra.expression.functions.str
{
	using Node = com.miletra.expression.nodes.Node;
	
	/// <summary> 返回文本字符串的长度
	/// LEN(text)         text是一个字符串
	/// 返回结果是INTEGER类型
	/// </summary>
	public class Len:Function
	{
		public Len():base("LEN$", "长度", "字符函数")
		{
			Description = "返回文本字符串中的字符个数，汉字算作1个字符";
			this.appendParameter("text", "字符值", AbstractData.TYPE_STRING);
		}
		
		public override int judgeResultType(NodeList parameters)
		{
			return AbstractData.TYPE_INT;
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData data = parameters[0].GetResult(context);
			// A null text gives a null integer, not 0; an empty string gives 0.
			if( data.isNull )
				return IntData.NULL;

			string text = data.AsString;

			return new IntData(text.Length);
		}
		
		/// <summary>
		/// The result is null exactly when the text is null.
		/// </summary>
		public static bool isNullResult(bool text)
		{
			return text;
		}
		
		public override bool canConvertToSQL(int databaseType, NodeList parameters)
		{
			return parameters.canConvertToSQL(databaseType);
		}
		
		public override void  generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			Node textNode = parameters[0];
			// On SQL Server, LEN ignores trailing spaces, so a marker character is appended and
			// then subtracted to count characters like the in-memory result.
			if( databaseType == com.miletra.expression.tosql.DatabaseType.SQLSERVER )
			{
				sqlBuffer.Append("(LEN(");
				textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(" + 'x') - 1)");
			}
			else if( databaseType == com.miletra.expression.tosql.DatabaseType.MYSQL )
			{
				// MySQL's LENGTH counts bytes; CHAR_LENGTH counts characters.
				sqlBuffer.Append("CHAR_LENGTH(");
				textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(")");
			}
			else
			{
				// All other databases use plain LENGTH, with no adjustment for trailing spaces or
				// bytes.
				sqlBuffer.Append("LENGTH(");
				textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(")");
			}
		}
		
		public override void  generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			// Nullness follows the text parameter alone.
			parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
		}
	}
}
